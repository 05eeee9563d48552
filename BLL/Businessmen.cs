using System;
using System.Data;
using FenveVex.Model;
using LTP.Common;

namespace FenveVex.BLL
{
	/// <summary>
	/// 商家表
	/// </summary>
	public class Businessmen
	{
		private readonly FenveVex.IDAL.IBusinessmen dal=FenveVex.DALFactory.DataAccess.CreateBusinessmen();
		public Businessmen()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BID)
		{
			return dal.Exists(BID);
		}

        public int GetMaxPID()
        {
            
           return dal.GetMaxPID();
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(FenveVex.Model.Businessmen model)
		{
			
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(FenveVex.Model.Businessmen model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int BID)
		{
			
			dal.Delete(BID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public FenveVex.Model.Businessmen GetModel(int BID)
		{
			
			return dal.GetModel(BID);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public FenveVex.Model.Businessmen GetModelByCache(int BID)
		{
			
			string CacheKey = "BusinessmenModel-" + BID;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// Only a cache miss reaches the data layer. A null result is never cached, so repeated
			// lookups of an absent id always hit it.
			if (objModel == null)
			{
				// A failed load reaches the caller, while a failure in caching still returns the
				// loaded model.
				try
				{
					objModel = dal.GetModel(BID);
					if (objModel != null)
					{
						int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
						// The expiry passed is now plus ModelCache minutes, read from config on
						// each insert. For example, 30 means 30 minutes ahead.
						LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch { if (objModel == null) throw; }
			}
			return (FenveVex.Model.Businessmen)objModel;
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
			return GetList("");
		}

		#endregion  ExtensionMethod
	}
}
