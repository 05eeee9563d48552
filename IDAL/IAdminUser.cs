using System.Data;

namespace FenveVex.IDAL
{
    /// <summary>
    /// 接口层管理员
    /// </summary>
    public interface IAdminUser
    {
        /// <summary>
        /// Add returns the new record's key.
        /// </summary>
        int Add(FenveVex.Model.AdminUser model);
        void Delete(int ID);
        DataSet GetList(string strWhere);
        bool ValidateLogin(string UserName, string Pwd);
    }
}
