/*
 * Reads and updates the single system configuration record, which holds an IP and port, and offers
 * two static pass-throughs that run any named procedure through SqlHelper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;

namespace EVRIRIX.DAL
{
    public class SysConfinDAL
    {
        public  static DataTable GetSysConfigTable(string procName, params SqlParameter [] paras)
        {
            DataTable dt = SqlHelper.GetDataTable(procName, paras);
            return dt;
        }

        public static int ExecNoQuery(string procName, params SqlParameter[] paras)
        {
            int iResult = SqlHelper.ExecNonQuery(procName, paras);
            return iResult;
        }
        /// <summary>
        /// 一些系统配置信息获
        /// </summary>
        /// <returns></returns>
        public static SysConfig ReturnSysCofing()
        {
            SysConfig sysconfig = new SysConfig();
            string proc = "SysConfigGetData";


            DataTable dt = SqlHelper.GetDataTable(proc);
            // Exactly one row is required: zero rows or several both give null, so callers must
            // handle a missing configuration.
            if (dt.Rows.Count!=1)
            {
                return null;
            }

            DataRow dr = dt.Rows[0];
            sysconfig.Id = Convert.ToInt32(dr["Id"]);
            sysconfig.Ip = dr["Ip"].ToString();
            // A NULL Id or Port throws InvalidCastException, while a NULL Ip becomes an empty
            // string.
            sysconfig.Port = Convert.ToInt32(dr["Port"]);
            return sysconfig;
        }

        /// <summary>
        /// 修改端口或IP地址
        /// </summary>
        /// <returns></returns>
        public static bool UpdateSysConfig(SysConfig sc)
        {
            string proc = "SysConfigUpdateData";
            // Only Ip and Port are sent, with no Id, so which row changes is left to the
            // procedure.
            SqlParameter[] parms = {
                                        new SqlParameter("@Ip",SqlDbType.VarChar,50),
                                         new SqlParameter("@Port",SqlDbType.Int)
                                  };
            parms[0].Value = sc.Ip;
            parms[1].Value = sc.Port;

            int res =SqlHelper.ExecNonQuery(proc, parms);
            // Any result above zero counts as success; zero or a negative result gives false.
            if (res > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
