/*
 * Stores one gift exchange record through the data layer and returns the new record's key.
 */
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// 礼品交换记录
    /// </summary>
    public class ChangeHistory
    {
        private readonly FenveVex.IDAL.IChangeHistory dal = FenveVex.DALFactory.DataAccess.CreateChangeHistory();
        public ChangeHistory()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(FenveVex.Model.ChangeHistory model)
        {
            return dal.Add(model);
        }
        #endregion  BasicMethod
    }
}
