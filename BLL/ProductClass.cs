/*
 * Forwards create, update, delete and list calls for product-class records to a data-access
 * object, adding no checks or caching of its own. Each instance gets its own data-access object
 * from the factory at construction and uses it for every call.
 */
using System.Data;
using FenveVex.Model;
namespace FenveVex.BLL
{
	/// <summary>
	/// 珠宝类别
	/// </summary>
	public class ProductClass
	{
		private readonly FenveVex.IDAL.IProductClass dal=FenveVex.DALFactory.DataAccess.CreateProductClass();
		public ProductClass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(FenveVex.Model.ProductClass model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(FenveVex.Model.ProductClass model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int CID)
		{
			
			dal.Delete(CID);
		}
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public FenveVex.Model.ProductClass GetModel(int CID)
		{
			
			return dal.GetModel(CID);
		}
		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Calls GetList with an empty condition string, which is passed on unchanged to the
			// data layer.
			return GetList("");
		}

		#endregion  ExtensionMethod
	}
}
