using System;
using System.Configuration;
using System.Data;
using MySqlConnector;

namespace FenveVex.DBUtility
{
    /// <summary>
    /// Runs SQL against MariaDB with the "FenveVex" connection string of web.config. Values travel
    /// as parameters; each call opens and closes its own connection.
    /// </summary>
    public abstract class DbHelper
    {
        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["FenveVex"].ConnectionString; }
        }

        private static T Execute<T>(string sql, MySqlParameter[] parameters, Func<MySqlCommand, T> run)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return run(cmd);
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
        {
            return Execute(sql, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object GetSingle(string sql, params MySqlParameter[] parameters)
        {
            return Execute(sql, parameters, cmd => cmd.ExecuteScalar());
        }

        /// <summary>
        /// 执行查询，返回DataSet
        /// </summary>
        public static DataSet Query(string sql, params MySqlParameter[] parameters)
        {
            return Execute(sql, parameters, cmd =>
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds;
            });
        }
    }
}
