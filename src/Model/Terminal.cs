/*
 * Plain property bag for a terminal, with each property backed by one private field. The terminal
 * pages read it into their forms, rebuild it on save and page through lists of it. Status and
 * category come from HTML select values, coordinates from parsed text, and rank level from the
 * session.
 */
namespace EVRIRIX.Model
{
	/// <summary>
	/// 终端
	/// </summary>
	public class Terminal
	{
		#region Model

        private int _id;
        private string _phone;
        private string _townname;
        /// <summary>
        /// Holds either a group's AreaCode or, for the ungrouped choice, the user's rank level
        /// itself, depending on the drop-down item that was picked.
        /// </summary>
        private string _areacode;
        private string _leader;
        private string _leaderphone;
        /// <summary>
        /// Stores the status select's value as text, with no set of allowed values enforced here.
        /// </summary>
        private string _statuss;
        /// <summary>
        /// Longitude and latitude are doubles parsed from text boxes; invalid text fails during
        /// parsing, before it reaches this object.
        /// </summary>
        private double _lng;
        private double _lat;
        /// <summary>
        /// Set from Session["ranklevel"] on every save, so the last editor's level replaces the
        /// stored one.
        /// </summary>
        private string _ranklevel;
        private string _category;
        /// <summary>
        /// Kept as a string, unlike the DateTime AddDate in Users and HCity. The edit page never
        /// assigns it.
        /// </summary>
        private string _adddate;
        private string _notes;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string Phone
        {
            set { _phone = value; }
            get { return _phone; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string TownName
        {
            set { _townname = value; }
            get { return _townname; }
        }
        /// <summary>
        /// 分组编码
        /// </summary>
        public string AreaCode
        {
            set { _areacode = value; }
            get { return _areacode; }
        }
        /// <summary>
        /// 负责人
        /// </summary>
        public string Leader
        {
            set { _leader = value; }
            get { return _leader; }
        }
        /// <summary>
        /// 负责人电话
        /// </summary>
        public string LeaderPhone
        {
            set { _leaderphone = value; }
            get { return _leaderphone; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string Statuss
        {
            set { _statuss = value; }
            get { return _statuss; }
        }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng
        {
            set { _lng = value; }
            get { return _lng; }
        }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat
        {
            set { _lat = value; }
            get { return _lat; }
        }
        /// <summary>
        /// 级别
        /// </summary>
        public string RankLevel
        {
            set { _ranklevel = value; }
            get { return _ranklevel; }
        }
        /// <summary>
        /// 目标类型
        /// </summary>
        public string Category
        {
            set { _category = value; }
            get { return _category; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public string AddDate
        {
            set { _adddate = value; }
            get { return _adddate; }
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
