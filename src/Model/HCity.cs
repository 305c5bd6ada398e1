/*
 * Plain property bag for a city: id, name, parent and own codes, date added, and coordinates. The
 * City handler serialises it to JSON, and the city management page binds lists of it.
 */
using System;
namespace EVRIRIX.Model
{
	/// <summary>
	/// 城市类
	/// </summary>
	public class HCity
	{
		#region Model

        private int _id;
        private string _name;
        private string _parentcode;
        /// <summary>
        /// GetOneCity looks cities up by this code, using the first three characters of the session
        /// rank level.
        /// </summary>
        private string _selfcode;
        /// <summary>
        /// Remains DateTime.MinValue unless it is assigned.
        /// </summary>
        private DateTime _dateadd;
        /// <summary>
        /// Longitude and latitude are plain doubles, with no range check in this class.
        /// </summary>
        private double _lng;
        private double _lat;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string ParentCode
        {
            set { _parentcode = value; }
            get { return _parentcode; }
        }
        public string SelfCode
        {
            set { _selfcode = value; }
            get { return _selfcode; }
        }
        public DateTime DateAdd
        {
            set { _dateadd = value; }
            get { return _dateadd; }
        }
        public double Lng
        {
            set { _lng = value; }
            get { return _lng; }
        }
        public double Lat
        {
            set { _lat = value; }
            get { return _lat; }
        }
		#endregion Model

	}
}
