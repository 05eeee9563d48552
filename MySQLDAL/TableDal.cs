using System;
using System.Data;
using System.Linq;
using System.Reflection;
using FenveVex.DBUtility;
using MySqlConnector;

namespace FenveVex.MySQLDAL
{
    /// <summary>
    /// The common data access of one table. The table and its columns carry the names of the model
    /// class and its properties; the key column is filled by the database on insert.
    /// </summary>
    public abstract class TableDal<T> where T : new()
    {
        private readonly string table;
        private readonly string key;

        protected TableDal(string table, string key)
        {
            this.table = table;
            this.key = key;
        }

        /// <summary>
        /// The model's properties other than the key.
        /// </summary>
        private PropertyInfo[] Columns
        {
            get { return typeof(T).GetProperties().Where(p => p.Name != key).ToArray(); }
        }

        private static MySqlParameter[] Parameters(T model, PropertyInfo[] columns)
        {
            return columns.Select(p => new MySqlParameter("@" + p.Name, p.GetValue(model, null) ?? DBNull.Value)).ToArray();
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int id)
        {
            return Convert.ToInt32(DbHelper.GetSingle("SELECT COUNT(*) FROM `" + table + "` WHERE `" + key + "`=@id", new MySqlParameter("@id", id))) > 0;
        }

        /// <summary>
        /// 增加一条数据，返回新记录的编号
        /// </summary>
        public int Add(T model)
        {
            PropertyInfo[] columns = Columns;
            string sql = "INSERT INTO `" + table + "` (" + string.Join(",", columns.Select(p => "`" + p.Name + "`")) +
                ") VALUES (" + string.Join(",", columns.Select(p => "@" + p.Name)) + "); SELECT LAST_INSERT_ID();";
            return Convert.ToInt32(DbHelper.GetSingle(sql, Parameters(model, columns)));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(T model)
        {
            PropertyInfo[] columns = Columns;
            string sql = "UPDATE `" + table + "` SET " + string.Join(",", columns.Select(p => "`" + p.Name + "`=@" + p.Name)) +
                " WHERE `" + key + "`=@" + key;
            DbHelper.ExecuteSql(sql, Parameters(model, typeof(T).GetProperties()));
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int id)
        {
            DbHelper.ExecuteSql("DELETE FROM `" + table + "` WHERE `" + key + "`=@id", new MySqlParameter("@id", id));
        }

        /// <summary>
        /// 得到一个对象实体，没有该记录时为null
        /// </summary>
        public T GetModel(int id)
        {
            DataTable dt = DbHelper.Query("SELECT * FROM `" + table + "` WHERE `" + key + "`=@id", new MySqlParameter("@id", id)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return default(T);
            }
            T model = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                object value = dt.Rows[0][p.Name];
                if (value != DBNull.Value)
                {
                    p.SetValue(model, Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType), null);
                }
            }
            return model;
        }

        /// <summary>
        /// 获得数据列表：strWhere is put after WHERE as given; empty means every row.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            string sql = "SELECT * FROM `" + table + "`";
            if (strWhere.Trim() != "")
            {
                sql += " WHERE " + strWhere;
            }
            return DbHelper.Query(sql);
        }

        /// <summary>
        /// The next number of a numbering column: the largest + 1, 1 for an empty table.
        /// </summary>
        protected int NextNumber(string column)
        {
            return Convert.ToInt32(DbHelper.GetSingle("SELECT IFNULL(MAX(`" + column + "`),0)+1 FROM `" + table + "`"));
        }
    }
}
