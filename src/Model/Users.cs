/*
 * Plain property bag for a user account: login name, password, real name, rank name and level,
 * contact method, date added, error count and notes. UsersGetDataAll binds lists of it to a list
 * view.
 */
using System;
namespace EVRIRIX.Model
{
	/// <summary>
	/// 用户信息
	/// </summary>
	public class Users
	{
		#region Model

        private int _id;
        private string _username;
        /// <summary>
        /// Holds whatever string is assigned; this class does no hashing or checking.
        /// </summary>
        private string _password;
        private string _truename;
        private string _rankname;
        /// <summary>
        /// Kept as a string, matching the ranklevel session value that other pages treat as text.
        /// </summary>
        private string _ranklevel;
        private string _touchmethod;
        /// <summary>
        /// Remains DateTime.MinValue unless it is assigned.
        /// </summary>
        private DateTime _adddate;
        /// <summary>
        /// An int that defaults to 0 until it is set.
        /// </summary>
        private int _errtimes;
        private string _notes;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string UserName
        {
            set { _username = value; }
            get { return _username; }
        }
        public string Password
        {
            set { _password = value; }
            get { return _password; }
        }
        public string TrueName
        {
            set { _truename = value; }
            get { return _truename; }
        }
        public string RankName
        {
            set { _rankname = value; }
            get { return _rankname; }
        }
        public string RankLevel
        {
            set { _ranklevel = value; }
            get { return _ranklevel; }
        }
        public string TouchMethod
        {
            set { _touchmethod = value; }
            get { return _touchmethod; }
        }
        public DateTime AddDate
        {
            set { _adddate = value; }
            get { return _adddate; }
        }
        public int ErrTimes
        {
            set { _errtimes = value; }
            get { return _errtimes; }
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
