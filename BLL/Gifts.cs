/*
 * Reads gifts through the data layer, either one gift by its GID or the whole gift table.
 */
using System.Data;
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// 礼品
    /// </summary>
    public class Gifts
    {
        private readonly FenveVex.IDAL.IGifts dal = FenveVex.DALFactory.DataAccess.CreateGifts();
        public Gifts()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public FenveVex.Model.Gifts GetModel(int GID)
        {
            // Returns null when no gift has this GID.
            return dal.GetModel(GID);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return dal.GetList("");
        }

        #endregion  ExtensionMethod
    }
}
