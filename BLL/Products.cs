/*
 * Routes product additions, updates, lookups and list queries to a data-access object created by
 * the factory with each instance. Each method returns the data layer's result unchanged, and there
 * is no delete operation here.
 */
using System.Data;
using FenveVex.Model;
namespace FenveVex.BLL
{
	/// <summary>
	/// 珠宝管理
	/// </summary>
	public class Products
	{
        private readonly FenveVex.IDAL.IProducts dal = FenveVex.DALFactory.DataAccess.CreateProducts();
		public Products()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(FenveVex.Model.Products model)
		{
			return dal.Add(model);
		}


        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
		{
			// The condition text reaches the data layer exactly as the caller supplied it.
			return dal.GetList(strWhere);
		}
		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public FenveVex.Model.Products GetModel(int PID)
        {

            return dal.GetModel(PID);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(FenveVex.Model.Products model)
        {
            dal.Update(model);
        }

		#endregion  ExtensionMethod
	}
}
