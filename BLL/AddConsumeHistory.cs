/*
 * Passes a member's deposit and spending records from the pages to the data layer; Add returns the
 * new record's key, which the data layer reads with LAST_INSERT_ID.
 */
using System.Data;
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// 充值消费记录
    /// </summary>
    public class AddConsumeHistory
    {
        private readonly FenveVex.IDAL.IAddConsumeHistory dal = FenveVex.DALFactory.DataAccess.CreateAddConsumeHistory();
        public AddConsumeHistory()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(FenveVex.Model.AddConsumeHistory model)
        {
            return dal.Add(model);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere goes after WHERE exactly as given and must not be null, since the data
            // layer trims it; an empty or blank text returns every row.
            return dal.GetList(strWhere);
        }

        #endregion  ExtensionMethod
    }
}
