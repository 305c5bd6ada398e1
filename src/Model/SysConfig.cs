using System;

namespace EVRIRIX.Model
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SysConfig
    {
        /// <summary>
        /// Plain holder that stores values as given, with no checks. An unset Port is 0 and an
        /// unset AddDate is DateTime.MinValue.
        /// </summary>
        private int id;                    //配置号
        private string ip;                 //服务器IP
        private Int32 port;                 //端口
        private DateTime addDate;          //添加时间

        /// <summary>
        /// 配置号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 服务器IP
        /// </summary>
        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        public Int32 Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// 添加日期
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

    }
}
