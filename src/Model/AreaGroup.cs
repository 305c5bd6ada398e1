/*
 * A plain data holder for an area group, with six properties backed by private fields and no
 * checks in any setter. AreaGroupAdd fills every property except ID and passes the object to
 * AreaGroupBLL.AddNewGroup, so ID stays 0 on a new record.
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
    /// AreaGroup:实体类
    /// </summary>
    public class AreaGroup
    {
        /// <summary>
        /// Sets no values, so ID starts at 0, the strings start as null, and DateAdd starts as
        /// DateTime.MinValue.
        /// </summary>
        public AreaGroup()
        { }
        #region Model
        private int _id;
        private string _name;
        private string _areacode;
        private string _ranklevel;
        private DateTime _dateadd;
        private string _notes;
        /// <summary>
        /// 自动编号
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 组名
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 地区代码
        /// </summary>
        public string AreaCode
        {
            // AreaGroupAdd sets this to the rank level plus "000" for the first group, or to the
            // previous maximum plus one.
            set { _areacode = value; }
            get { return _areacode; }
        }
        /// <summary>
        /// 等级(县级-4位；市级-2位)
        /// </summary>
        public string RankLevel
        {
            // The setter accepts any string; the length rule in the summary is not checked here.
            set { _ranklevel = value; }
            get { return _ranklevel; }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime DateAdd
        {
            // AreaGroupAdd stores the server's local time here.
            set { _dateadd = value; }
            get { return _dateadd; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Notes
        {
            set { _notes = value; }
            get { return _notes; }
        }
        #endregion Model

    }
}
