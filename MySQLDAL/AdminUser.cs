/*
 * Adds a login check to the AdminUser table's shared operations.
 */
using System;
using FenveVex.DBUtility;
using MySqlConnector;

namespace FenveVex.MySQLDAL
{
    public class AdminUser : TableDal<FenveVex.Model.AdminUser>, FenveVex.IDAL.IAdminUser
    {
        public AdminUser() : base("AdminUser", "ID")
        { }

        /// <summary>
        /// 用户名和（已加密的）密码是否匹配
        /// </summary>
        public bool ValidateLogin(string UserName, string Pwd)
        {
            // Both values travel as parameters, so quotes in the user name or password cannot
            // change the query.
            object count = DbHelper.GetSingle("SELECT COUNT(*) FROM AdminUser WHERE UserName=@UserName AND Pwd=@Pwd",
                new MySqlParameter("@UserName", UserName), new MySqlParameter("@Pwd", Pwd));
            // Convert.ToInt32 accepts whatever numeric type the driver returns for COUNT. Any
            // match above zero, duplicates included, means true.
            return Convert.ToInt32(count) > 0;
        }
    }
}
