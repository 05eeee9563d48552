/*
 * Holds an int CID and a string ClassName as plain get/set properties; ClassName stays null until
 * assigned.
 */
namespace FenveVex.Model
{
	/// <summary>
	/// 实体类ProductClass 。
	/// </summary>
	public class ProductClass
	{
		private int _cid;
		private string _ClassName;
		public ProductClass()
		{}
		#region Model
		public int CID
		{
			set{ _cid=value;}
			get{return _cid;}
		}
		public string ClassName
		{
			set{ _ClassName=value;}
			get{return _ClassName;}
		}
		#endregion Model

	}
}
