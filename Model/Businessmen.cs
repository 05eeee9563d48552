/*
 * Holds one record's values in private fields behind plain get/set properties with no checks or
 * logic, so whatever is assigned, including null strings, is returned unchanged.
 */
using System;
namespace FenveVex.Model
{
	/// <summary>
	/// 实体类Businessmen 。
	/// </summary>
	public class Businessmen
	{
		/// <summary>
		/// Sets nothing, so the int fields start at 0 and the string fields at null until callers
		/// assign the properties.
		/// </summary>
		public Businessmen()
		{}
		#region Model
		private int _bid;
		private int _pid;
		private string _bname;
		private string _btel;
		private string _bmobile;
		/// <summary>
		/// Nullable, so an unknown join time can be stored as null instead of DateTime.MinValue.
		/// </summary>
		private DateTime? _bjointime;
		private string _bremark;
		private string _baddress;
		private string _brecommender;
		private string _bmail;
		private string _bcontact;

		public int BID
		{
			set{ _bid=value;}
			get{return _bid;}
		}
		public int PID
		{
			set{ _pid=value;}
			get{return _pid;}
		}
		public string BName
		{
			set{ _bname=value;}
			get{return _bname;}
		}
		public string BTel
		{
			set{ _btel=value;}
			get{return _btel;}
		}
		public string BMobile
		{
			set{ _bmobile=value;}
			get{return _bmobile;}
		}
		public string BMail
		{
			set{ _bmail=value;}
			get{return _bmail;}
		}
		public DateTime? BJoinTime
		{
			set{ _bjointime=value;}
			get{return _bjointime;}
		}
		public string BRemark
		{
			set{ _bremark=value;}
			get{return _bremark;}
		}
		public string BAddress
		{
			set{ _baddress=value;}
			get{return _baddress;}
		}
		public string BRecommender
		{
			set{ _brecommender=value;}
			get{return _brecommender;}
		}
		public string BContact
		{
			set{ _bcontact=value;}
			get{return _bcontact;}
		}
		#endregion Model

	}
}
