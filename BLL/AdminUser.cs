/*
 * Runs staff account actions through the data layer: adding accounts, deleting them by ID,
 * checking a login and listing every account.
 */
using System.Data;
using FenveVex.Model;

namespace FenveVex.BLL
{
    /// <summary>
    /// 管理员
    /// </summary>
    public class AdminUser
    {
        private readonly FenveVex.IDAL.IAdminUser dal = FenveVex.DALFactory.DataAccess.CreateAdminUser();
        public AdminUser()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(FenveVex.Model.AdminUser model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int ID)
        {
            dal.Delete(ID);
        }
        /// <summary>
        /// 用户名和加密后的密码是否匹配
        /// </summary>
        public bool ValidateLogin(string UserName, string Pwd)
        {
            // Pwd must already be in its DESEncrypt form, because the data layer compares it as
            // given with the stored column; the result is true when at least one row matches both
            // values.
            return dal.ValidateLogin(UserName, Pwd);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // An empty condition makes the data layer add no WHERE clause, so every account row is
            // returned.
            return dal.GetList("");
        }

        #endregion  ExtensionMethod
    }
}
