/*
 * Every member is a static pass-through to the static TerminalDAL, so terminal queries, counts,
 * inserts, updates and paging all go straight to the data layer with their arguments unchanged.
 * Nothing is held between calls. The two generic members take a stored-procedure name and
 * parameters from the caller, so whoever calls them picks the procedure.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// 终端业务层：与 TerminalDAL 一样是静态类，直接调用并原样返回结果
    /// </summary>
    public static class TerminalBLL
    {
        /// <summary>
        /// procName and paras go through unchanged; any output parameter values are whatever the
        /// DAL leaves in the same SqlParameter objects after the call.
        /// </summary>
        public static DataTable GetTerminalTable(string procName, params SqlParameter[] paras)
        {
            DataTable dt = DAL.TerminalDAL.GetTerminalTable(procName, paras);
            return dt;
        }

        public static int DeleteTerminalData(string procName, params SqlParameter[] paras)
        {
            int result = DAL.TerminalDAL.DeleteTerminalData(procName, paras);
            return result;
        }

        /// <summary>
        /// The BLL name differs from the DAL's UpdateStatusByPhone; the phone and status strings
        /// are passed through without trimming or checking.
        /// </summary>
        public static int UpdateTerminalStatusByPhone(string phone, string status)
        {
            int result = DAL.TerminalDAL.UpdateStatusByPhone(phone, status);
            return result;
        }

        /// <summary>
        /// The count is returned as the DAL computes it; a rank level or category with no matching
        /// rows is not treated specially here.
        /// </summary>
        public static int GetNumberByStatusAndCounty(string status, string ranklevel, string category)
        {
            int count = DAL.TerminalDAL.GetNumberByStatusAndCounty(status, ranklevel, category);
            return count;
        }

        public static int GetNumberALLByRankLevel(string ranklevel, string category)
        {
            int count = DAL.TerminalDAL.GetNumberALLByRankLevel(ranklevel, category);
            return count;
        }

        public static List<Terminal> GetTerminlListByRankLevel(string ranklevel)
        {
            List<Terminal> list = DAL.TerminalDAL.GetTerminlListByRankLevel(ranklevel);
            return list;
        }

        /// <summary>
        /// The Terminal table adapter calls TerminalDAL.InsertTerminalData directly and does not
        /// pass through this method.
        /// </summary>
        public static int InsertTerminalData(Terminal tm)
        {
            int result = DAL.TerminalDAL.InsertTerminalData(tm);
            return result;
        }

        /// <summary>
        /// rowCount and pageCount are set by the DAL and forwarded, as in the county paging
        /// wrapper.
        /// </summary>
        public static List<Terminal> TerminalPagedRankLevel(int pageIndex, int pageSize, string townName, string rankLevel, out int rowCount, out int pageCount)
        {
            List<Terminal> list = DAL.TerminalDAL.TerminalPagedRankLevel(pageIndex, pageSize, townName, rankLevel, out rowCount, out pageCount);
            return list;
        }

        /// <summary>
        /// GetPhonesByRankLevel and GetPhonesByAreaCode differ only in the filter value handed to
        /// the DAL; both return its list unchanged.
        /// </summary>
        public static List<string> GetPhonesByRankLevel(string ranklevel)
        {
            List<string> phones = DAL.TerminalDAL.GetPhonesByRankLevel(ranklevel);
            return phones;
        }

        public static List<string> GetPhonesByAreaCode(string areacode)
        {
            List<string> phones = DAL.TerminalDAL.GetPhonesByAreaCode(areacode);
            return phones;
        }

        public static Terminal GetDataById(int id)
        {
            Terminal tm = DAL.TerminalDAL.GetDataById(id);
            return tm;
        }

        public static int UpdateTerminalById(Terminal tm)
        {
            int result = DAL.TerminalDAL.UpdateTerminalById(tm);
            return result;
        }
    }
}
