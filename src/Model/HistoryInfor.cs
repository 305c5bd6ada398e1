/*
 * Holds one history record as plain data, with every property reading and writing its own private
 * field, no validation, and no other behaviour.
 */
using System;

namespace EVRIRIX.Model
{
    public class HistoryInfor
    {
        /// <summary>
        /// Until set, the ID is 0 and every string field is null.
        /// </summary>
        private int _id;
        private string _phone;
        private string _username;
        private string _information;
        /// <summary>
        /// The success flag is kept as a string, not a bool, so callers compare text.
        /// </summary>
        private string _issuccess;
        /// <summary>
        /// Until assigned, DateAdd holds DateTime.MinValue.
        /// </summary>
        private DateTime _dateadd;
        private string _ranklevel;
        public int ID { get => _id; set => _id = value; }
        public string Phone { get => _phone; set => _phone = value; }
        public string UserName { get => _username; set => _username = value; }
        public string Information { get => _information; set => _information = value; }
        public string IsSuccess { get => _issuccess; set => _issuccess = value; }
        public DateTime DateAdd { get => _dateadd; set => _dateadd = value; }
        public string RankLevel { get => _ranklevel; set => _ranklevel = value; }
    }
}
