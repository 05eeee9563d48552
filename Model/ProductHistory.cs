/*
 * Holds one record's values as plain get/set properties over private fields, with no checks, so
 * State and Amount accept any int, including negatives.
 */
using System;
namespace FenveVex.Model
{
	/// <summary>
	/// 实体类ProductHistory 。
	/// </summary>
	public class ProductHistory
	{
		/// <summary>
		/// The int fields start at 0 until assigned.
		/// </summary>
		private int _id;
		private int _pID;
		private int _state;
		private string _remark;
		private int _Amount;
		/// <summary>
		/// Nullable, so a missing add time stays null instead of DateTime.MinValue.
		/// </summary>
		private DateTime? _AddTime;
		private string _AddUser;
		public ProductHistory()
		{}
		#region Model
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public int PID
		{
			set{ _pID=value;}
			get{return _pID;}
		}
		public int State
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public int Amount
		{
			set{ _Amount=value;}
			get{return _Amount;}
		}
		public DateTime? AddTime
		{
			set{ _AddTime=value;}
			get{return _AddTime;}
		}
		public string AddUser
		{
			set{ _AddUser=value;}
			get{return _AddUser;}
		}
		#endregion Model

	}
}
