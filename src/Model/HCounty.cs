/*
 * A plain data holder for an area record: a name, its own code, its parent's code, and a longitude
 * and latitude. There is no constructor, so unset fields keep their defaults. P_CLEDSatistics
 * reads Name for the chart labels and SelfCode for the per-county counts from a list fetched by
 * parent code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace EVRIRIX.Model
{
	/// <summary>
	/// HCounty:实体类
	/// </summary>
	public class HCounty
	{
		#region Model
		private int _id;
		private string _name;
		private string _parentCode;
		private string _selfCode;
		private DateTime _dateadd;
		private double _lng;
		private double _lat;
		/// <summary>
		/// 自动编号
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 地区名称
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 上级地区编号
		/// </summary>
		public string ParentCode
		{
			set{ _parentCode=value;}
			get{return _parentCode;}
		}
		/// <summary>
		/// 自身地区编号
		/// </summary>
		public string SelfCode
		{
			// P_CLEDSatistics passes this code as-is, with no wildcard, to count one county's
			// terminals.
			set{ _selfCode=value;}
			get{return _selfCode;}
		}
		/// <summary>
		/// 时间
		/// </summary>
		public DateTime DateAdd
		{
			set{ _dateadd=value;}
			get{return _dateadd;}
		}
		/// <summary>
		/// 经度
		/// </summary>
		public double Lng
		{
			// Stays 0.0 until set, the same as Lat.
			set{ _lng=value;}
			get{return _lng;}
		}
		/// <summary>
		/// 纬度
		/// </summary>
		public double Lat
		{
			set{ _lat=value;}
			get{return _lat;}
		}
		#endregion Model

	}
}
