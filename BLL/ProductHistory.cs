/*
 * Passes product-history additions and queries straight to a data-access object obtained from the
 * factory when the instance is built. The class offers adding, listing and single-record lookup,
 * with no update or delete, and applies no validation of its own, so callers get exactly what the
 * data layer returns.
 */
using System.Data;
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// ProductHistory
    /// </summary>
    public class ProductHistory
    {
        private readonly FenveVex.IDAL.IProductHistory dal = FenveVex.DALFactory.DataAccess.CreateProductHistory();
        public ProductHistory()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(FenveVex.Model.ProductHistory model)
        {
          
          return  dal.Add(model);
        }


        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Supplies an empty condition string to GetList.
            return GetList("");
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public FenveVex.Model.ProductHistory GetModel(int ID)
        {
            
            return dal.GetModel(ID);
        }
        #endregion  ExtensionMethod
    }
}
