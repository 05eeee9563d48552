/*
 * Handles member records through the data layer: the next member number, adding and updating
 * members, one lookup by MID and the full list.
 */
using System.Data;
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// 会员表
    /// </summary>
    public class Membership
    {
        private readonly FenveVex.IDAL.IMembership dal = FenveVex.DALFactory.DataAccess.CreateMembership();
        public Membership()
        { }
        #region  BasicMethod

        /// <summary>
        /// 下一个会员编号
        /// </summary>
        public int GetMaxMNumber()
        {
            // This is the largest stored MNumber plus 1, or 1 for an empty table; with 3 and 7
            // stored it returns 8. It must be fetched before Add when a new member needs a number.
            return dal.GetMaxMNumber();
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(FenveVex.Model.Membership model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(FenveVex.Model.Membership model)
        {
            dal.Update(model);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public FenveVex.Model.Membership GetModel(int MID)
        {
            // Returns null when no member has this MID.
            return dal.GetModel(MID);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty condition returns every member row.
            return dal.GetList("");
        }

        #endregion  ExtensionMethod
    }
}
