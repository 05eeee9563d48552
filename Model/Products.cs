/*
 * Stores one record's fields behind plain get/set properties with no validation; Amount takes any
 * int, and the string fields stay null until set.
 */
using System;
namespace FenveVex.Model
{
	/// <summary>
	/// 实体类Products 。
	/// </summary>
	public class Products
	{
		/// <summary>
		/// PID and CID default to 0 until assigned.
		/// </summary>
		private int _PID;
		private int _CID;
		private string _ProductName;
		private string _Unit;
		private int _Amount;
		/// <summary>
		/// Nullable, so an unrecorded add time reads as null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _AddTime;
		private string _AddUser;
		public Products()
		{}
		#region Model
		public int PID
		{
			set{ _PID=value;}
			get{return _PID;}
		}
		public int CID
		{
			set{ _CID=value;}
			get{return _CID;}
		}
		public string ProductName
		{
			set{ _ProductName=value;}
			get{return _ProductName;}
		}
		public string Unit
		{
			set{ _Unit=value;}
			get{return _Unit;}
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
