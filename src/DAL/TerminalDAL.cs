/*
 * A static data-access layer for terminal records that only builds SqlParameter arrays, hands a
 * stored procedure name plus those parameters to SqlHelper, and maps what comes back. Reads go
 * through SqlHelper.GetDataTable and are turned into Model.Terminal objects by the shared ToModel
 * mapper, or into trimmed phone strings. Writes go through SqlHelper.ExecNonQuery and return its
 * count. Counts go through SqlHelper.ExecuteScalar and Convert.ToInt32. The two paging methods
 * also read output parameters, and they return null instead of an empty list when no rows come
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;


/// <summary>
/// 设备数据库操作
/// </summary>
namespace EVRIRIX.DAL
{
    /// <summary>
    /// Holds no state of its own, so every method can be called in any order. Each call builds a
    /// fresh parameter array, and none is reused between calls.
    /// </summary>
    public static class TerminalDAL
    {

        /// <summary>
        /// Passes the procedure name and parameters straight through, so the caller decides which
        /// procedure runs and what columns the table holds. No ToModel mapping is applied here.
        /// </summary>
        public static DataTable GetTerminalTable(string procName, params SqlParameter[] paras)
        {
           DataTable dt = SqlHelper.GetDataTable(procName, paras);
           return dt;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="procname">存储过程名称</param>
        /// <param name="paras">参数</param>
        /// <returns>执行是否成功</returns>
        public static int InsertTerminalData(string procname, params SqlParameter[] paras)
        {
            // Same pass-through as ExecNonQuery below. The int is whatever SqlHelper.ExecNonQuery
            // reports, not a separate success flag.
            int res = SqlHelper.ExecNonQuery(procname, paras);
            return res;
        }
        /// <summary>
        /// 删除设备信息，及根据设备phone和status删除互动表里的记录
        /// </summary>
        /// <param name="procName">存储过程名字</param>
        /// <param name="paras">参数</param>
        /// <returns>执行状态</returns>
        public static int DeleteTerminalData(string procName, params SqlParameter[] paras)
        {
            // No delete logic lives here. Which rows go, including any related records, is decided
            // by the procedure named in procName.
            int res = SqlHelper.ExecNonQuery(procName, paras);
            return res;
        }
        /// <summary>
        /// 执行增、删、改语句或者其他非返回查询结果集语句
        /// </summary>
        /// <param name="procName">存储过程名字</param>
        /// <param name="paras">参数</param>
        /// <returns>返回影响行数</returns>
        public static int ExecNonQuery(string procName, params SqlParameter[] paras)
        {
            // This public wrapper is also what UpdateStatusByPhone calls, so both share the same
            // SqlHelper path.
            int res = SqlHelper.ExecNonQuery(procName, paras);
            return res;
        }

        /// <summary>
        /// 根据电话号码修改状态
        /// </summary>
        /// <param name="phone">电话号码</param>
        /// <param name="status">状态</param>
        /// <returns>影响行数</returns>
        public static int UpdateStatusByPhone(string phone, string status)
        {
           
            // The parameter names here (including the spelling @Statuss) must match the
            // procedure's declared parameters exactly, or the call fails at execution.
            const string procName = "TerminalUpdateStatusByPhone";
            SqlParameter[] paras = { new SqlParameter("@Phone", SqlDbType.VarChar, 50),
                                     new SqlParameter("@Statuss", SqlDbType.NVarChar, 50)
                                   };
            // A phone longer than the declared size of 50 is cut to 50 characters by SqlParameter
            // before it is sent, so a too-long value silently targets a different string.
            paras[0].Value = phone;
            paras[1].Value = status;
            int i = ExecNonQuery(procName, paras);
            return i;
        }

        /// <summary>
        /// 根据状态查询统计数字（正常在线 正常离线 超时离线 未接入）
        /// </summary>
        /// <param name="status">状态</param>
        /// <returns>统计数</returns>
        public static int GetNumberByStatus(string status)
        {
            const string procName = "TerminalGetDataForTongji";

            SqlParameter[] paras = { new SqlParameter("@Statuss", SqlDbType.NVarChar, 50) 
                                   };
            paras[0].Value = status;
            // Convert.ToInt32 turns a null scalar (no row returned) into 0, but a DBNull from the
            // procedure makes it throw InvalidCastException.
            int count = Convert.ToInt32(SqlHelper.ExecuteScalar(procName, paras));
            return count; 
        }

        /// <summary>
        /// 根据状态和镇管户等级进行统计
        /// </summary>
        /// <param name="status">状态</param>
        /// <param name="ranklevel">镇管户等级</param>
        /// <param name="category">类型</param>
        /// <returns></returns>
        public static int GetNumberByStatusAndCounty(string status ,string  ranklevel , string category)
        {
            const string procName = "TerminalGetDataByCountyForTongJi";

            SqlParameter[] paras = { new SqlParameter("@Statuss", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@RankLevel", SqlDbType.VarChar, 100),
                                     new SqlParameter("@Category", SqlDbType.VarChar, 50)
                                   };
            paras[0].Value = status;
            paras[1].Value = ranklevel;
            paras[2].Value = category;
            // The three filters are sent in array order @Statuss, @RankLevel, @Category. The
            // values are assigned by index, so reordering the array without reordering these
            // assignments swaps the filters.
            int count = Convert.ToInt32(SqlHelper.ExecuteScalar(procName, paras));
            return count;
        }

        /// <summary>
        /// 根据级别和类型统计设备总数
        /// </summary>
        /// <param name="ranklevel">级别</param>
        /// <param name="category">类型</param>
        /// <returns></returns>
        public static int GetNumberALLByRankLevel(string ranklevel, string category)
        {
            const string procName = "TerminalGetCountByRankLevelForTongJi";

            SqlParameter[] paras = { new SqlParameter("@RankLevel", SqlDbType.VarChar, 100),
                                     new SqlParameter("@Category", SqlDbType.VarChar, 50)
                                   };
            paras[0].Value = ranklevel;
            paras[1].Value = category;
            // Same scalar-to-int path as above: a null result gives 0, and a non-numeric or DBNull
            // result throws.
            int count = Convert.ToInt32(SqlHelper.ExecuteScalar(procName, paras));
            return count;
        }



        /// <summary>
        /// 数据转换类
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>Terminal model</returns>
        private static EVRIRIX.Model.Terminal ToModel(DataRow dr)
        {
            // Every list or single-record read in this class funnels through here, so the
            // procedures behind them must all return these same column names. A missing column
            // makes the DataRow indexer throw ArgumentException.
            EVRIRIX.Model.Terminal terminal = new Model.Terminal();
            // Convert.ToInt32 on a DBNull cell throws, so Id must never be NULL in returned rows.
            // The same holds for Lng and Lat below.
            terminal.ID = Convert.ToInt32(dr["Id"]);
            // For the text columns, a DBNull cell becomes an empty string through ToString, so
            // NULL and empty text cannot be told apart after mapping.
            terminal.Phone = dr["Phone"].ToString();
            terminal.TownName = dr["TownName"].ToString();
            terminal.AreaCode = dr["AreaCode"].ToString();
            terminal.Leader = dr["Leader"].ToString();
            terminal.LeaderPhone = dr["LeaderPhone"].ToString();
            terminal.Statuss = dr["Statuss"].ToString();
            terminal.Lng = Convert.ToDouble(dr["Lng"]);
            terminal.Lat = Convert.ToDouble(dr["Lat"]);
            terminal.RankLevel = dr["RankLevel"].ToString();
            terminal.Category = dr["Category"].ToString();
            // The date cell is rendered with the current culture's ToString, and only the text
            // before the first space is kept, dropping the time part. If the cell is NULL, or the
            // culture's format has no space, the whole string (possibly empty) is kept.
            terminal.AddDate = dr["AddDate"].ToString().Split(' ')[0];
            terminal.Notes = dr["Notes"].ToString();
            return terminal;
        }

        /// <summary>
        /// 根据等级查找镇管户
        /// </summary>
        /// <param name="ranklevel">一级或者二级</param>
        /// <returns>Terminal List</returns>
        public static List<EVRIRIX.Model.Terminal> GetTerminlListByRankLevel(string ranklevel)
        {
            // An empty result gives an empty list, not null, unlike the paging methods further
            // down.
            List<EVRIRIX.Model.Terminal> ls = new List<Model.Terminal>();
            string procName = "TerminalGetDataByRankLevel";
            SqlParameter[] paras = { new SqlParameter("@RankLevel", SqlDbType.VarChar, 100) };
            paras[0].Value = ranklevel;
            DataTable table = SqlHelper.GetDataTable(procName, paras);
            foreach (DataRow dr in table.Rows)
            {
                ls.Add(ToModel(dr));
            }
            return ls;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="tm">Terminal model</param>
        /// <returns>影响的记录数</returns>
        public static int InsertTerminalData(EVRIRIX.Model.Terminal tm)
        {
            // The model overload of InsertTerminalData, picked by overload resolution when a
            // Terminal is passed. The params overload above is used when a procedure name comes
            // first.
            int i = 0;
            string procname = "TerminalInserIntoData";
            // Sizes given here also cap the sent values: text longer than its declared size (for
            // example Notes past 500 characters) is truncated, not rejected.
            SqlParameter[] paras = { new SqlParameter("@Phone", SqlDbType.VarChar, 50),
                                     new SqlParameter("@TownName", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@AreaCode", SqlDbType.VarChar, 50),
                                     new SqlParameter("@Leader", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@LeaderPhone", SqlDbType.VarChar, 50),
                                     new SqlParameter("@Statuss", SqlDbType.VarChar, 50),
                                     new SqlParameter("@Lng", SqlDbType.Float),
                                     new SqlParameter("@Lat", SqlDbType.Float),
                                     new SqlParameter("@RankLevel", SqlDbType.VarChar, 100),
                                     new SqlParameter("@Category", SqlDbType.VarChar, 50),
                                     new SqlParameter("@AddDate", SqlDbType.DateTime),
                                     new SqlParameter("@Notes", SqlDbType.NVarChar, 500)
                                   };

            // A null property is sent as SQL NULL by SqlHelper.
            paras[0].Value = tm.Phone;
            paras[1].Value = tm.TownName;
            paras[2].Value = tm.AreaCode;
            paras[3].Value = tm.Leader;
            paras[4].Value = tm.LeaderPhone;
            paras[5].Value = tm.Statuss;
            // Lng and Lat travel as SqlDbType.Float, so the doubles keep full precision.
            paras[6].Value = tm.Lng;
            paras[7].Value = tm.Lat;
            paras[8].Value = tm.RankLevel;
            paras[9].Value = tm.Category;
            // AddDate is text in the model (ToModel assigns it a string), so it is converted to
            // DateTime when the command runs. Text that does not parse as a date makes the call
            // fail.
            paras[10].Value = tm.AddDate;
            paras[11].Value = tm.Notes;

            // The number returned is whatever SqlHelper.ExecNonQuery reports for the procedure,
            // and no check of it happens here.
            i = SqlHelper.ExecNonQuery(procname, paras);
            return i;
        }

        /// <summary>
        /// 分页函数
        /// </summary>
        /// <param name="pageNumber">页数（第几页）</param>
        /// <param name="pageSize">页大小（每页条数）</param>
        /// <returns>TErminal List</returns>
        public static List<EVRIRIX.Model.Terminal> GetDataByPage(int pageNumber, int pageSize)
        {
            List<EVRIRIX.Model.Terminal> ls = new List<Model.Terminal>();
            // This call returns only the rows of one page and no total. The total comes separately
            // from GetTerminalAllCount, so a caller computing a page count needs both calls.
            string procname = "TerminalGetDataForPaged";
            SqlParameter[] paras = { new SqlParameter("@pageNumber", SqlDbType.Int),
                                     new SqlParameter("@pageSize", SqlDbType.Int)
                                   };
            paras[0].Value = pageNumber;
            paras[1].Value = pageSize;

            // Rows are mapped in the order the procedure returns them, so page ordering is decided
            // in the procedure.
            DataTable table = SqlHelper.GetDataTable(procname, paras);
            foreach (DataRow dr in table.Rows)
            {
                ls.Add(ToModel(dr));
            }
            return ls;
        }

        public static int GetTerminalAllCount()
        {
            int count = 0;
            string procname = "TerminalGetDataForPagedCount";
            // An empty array is passed because the count procedure takes no parameters. The scalar
            // then goes through the same Convert.ToInt32 path as the other counts.
            SqlParameter[] paras = { };
            count = Convert.ToInt32(SqlHelper.ExecuteScalar(procname, paras));
            return count;
        }

        /// <summary>
        /// 获取私养户的电话列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetPhoneForSendMsgToSiYang()
        {
            string procName = "TerminalJSGetPhone";
            // Uses the GetDataTable overload without parameters, so this procedure is expected to
            // take none.
            DataTable table = SqlHelper.GetDataTable(procName);
            List<string> phones = new List<string>();
            foreach (DataRow dr in table.Rows)
            {
                // Trim strips padding around each phone, for example trailing spaces from a
                // fixed-width column. Duplicates are kept as returned, and a NULL phone becomes an
                // empty entry.
                phones.Add(dr["Phone"].ToString().Trim());
            }
            return phones;
        }

        /// <summary>
        /// 分页函数
        /// </summary>
        /// <param name="pageIndex">页数（第几页）</param>
        /// <param name="pageSize">页大小（每页条数）</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="rowCount">查询的记录数</param>
        /// <param name="pageCount">页数</param>
        /// <returns>TErminal List</returns>
        public static List<EVRIRIX.Model.Terminal> TerminalPagingList(int pageIndex, int pageSize, string strWhere, out int rowCount, out int pageCount)
        {
            // Out parameters must be assigned before the method returns, so they start as
            // placeholders. Both are overwritten on every path below.
            rowCount = 1;
            pageCount = 1;
            const string procName = "TerminalPaging";
            //1.创建并传参
            SqlParameter[] paras = {
                new SqlParameter("@PageIndex",SqlDbType.Int),
                 new SqlParameter("@PageSize",SqlDbType.Int),
                 new SqlParameter("@strWhere",SqlDbType.NVarChar,100),
                 new SqlParameter("@RowCount",SqlDbType.Int),
                  new SqlParameter("@PageCount",SqlDbType.Int),
                   
            };
            paras[0].Value = pageIndex;
            paras[1].Value = pageSize;
            // strWhere is sent as a parameter value, not spliced into this command text. How it
            // filters is decided by the procedure.
            paras[2].Value = strWhere;
            // @RowCount and @PageCount are marked Output, so their values are filled by the
            // procedure. The values set here are only placeholders until then.
            paras[3].Value = rowCount;
            paras[3].Direction = ParameterDirection.Output;//取返回结果
            paras[4].Value = pageSize;
            paras[4].Direction = ParameterDirection.Output;//取返回结果
            // The output parameters are read only after the table has been fetched, because their
            // values are available only once the result has been consumed.
            DataTable table = SqlHelper.GetDataTable(procName, paras);

            // The output counts are copied only when at least one row came back. Otherwise both
            // are forced to 0, whatever the procedure reported.
            if (table.Rows.Count > 0)//表里有数据
            {
                List<EVRIRIX.Model.Terminal> ls = new List<Model.Terminal>();
                foreach (DataRow dr in table.Rows)
                {
                    ls.Add(ToModel(dr));
                }
                // For example, a procedure reporting 45 rows in pages of 10 would yield rowCount
                // 45 and pageCount 5. Both numbers come from the procedure, not from a calculation
                // here.
                rowCount = Convert.ToInt32(paras[3].Value);//总记录数
                pageCount = Convert.ToInt32(paras[4].Value);//总页数

                return ls;
            }
            else//没有数据
            {
                rowCount = 0;//总记录数
                pageCount = 0;//总页数
                // Callers must check for null here rather than for an empty list. Iterating the
                // result directly throws NullReferenceException when the filter matches nothing.
                return null;
            }

        }



        /// <summary>
        /// 分页函数(镇管户分页函数)
        /// </summary>
        /// <param name="pageIndex">页数（第几页）</param>
        /// <param name="pageSize">页大小（每页条数）</param>
        /// <returns>TErminal List</returns>
        public static List<EVRIRIX.Model.Terminal> TerminalPagedRankLevel(int pageIndex, int pageSize, string townName, string rankLevel, out int rowCount, out int pageCount)
        {
            // Same output-parameter pattern as TerminalPagingList, but the filters are the town
            // name and rank level instead of a free-form condition.
            rowCount = 0;
            pageCount = 0;
            const string procName = "TerminalPagingRankLevel";
            //1.创建并传参
            SqlParameter[] paras = {
                new SqlParameter("@PageIndex",SqlDbType.Int),
                 new SqlParameter("@PageSize",SqlDbType.Int),
                 new SqlParameter("@TownName", SqlDbType.NVarChar, 50),
                 new SqlParameter("@RankLevel", SqlDbType.VarChar, 100),
                 new SqlParameter("@RowCount",SqlDbType.Int),
                  new SqlParameter("@PageCount",SqlDbType.Int),
                   
            };
            paras[0].Value = pageIndex;
            paras[1].Value = pageSize;
            paras[2].Value = townName;
            paras[3].Value = rankLevel;
            // The output parameters sit at indexes 4 and 5 here, not 3 and 4 as in
            // TerminalPagingList, because two filter parameters come first. The reads further down
            // must use the same indexes.
            paras[4].Value = rowCount;
            paras[4].Direction = ParameterDirection.Output;//取返回结果
            paras[5].Value = pageSize;
            paras[5].Direction = ParameterDirection.Output;//取返回结果
            // Again the counts are read only after GetDataTable returns, for the same reason as in
            // TerminalPagingList.
            DataTable table = SqlHelper.GetDataTable(procName, paras);

            if (table.Rows.Count > 0)//表里有数据
            {
                List<EVRIRIX.Model.Terminal> ls = new List<Model.Terminal>();
                foreach (DataRow dr in table.Rows)
                {
                    ls.Add(ToModel(dr));
                }
                // Counts are taken from the procedure only when rows exist. On an empty page they
                // are reset to 0 below.
                rowCount = Convert.ToInt32(paras[4].Value);//总记录数
                pageCount = Convert.ToInt32(paras[5].Value);//总页数

                return ls;
            }
            else//没有数据
            {
                rowCount = 0;//总记录数
                pageCount = 0;//总页数
                // As in TerminalPagingList, no matching rows gives null, not an empty list.
                return null;
            }

        }

        /// <summary>
        /// 根据级别获取电话列表
        /// </summary>
        /// <param name="ranklevel"></param>
        /// <returns></returns>
        public static List<string> GetPhonesByRankLevel(string ranklevel)
        {
            //1.定义存储过程名称
            const string procName = "TerminalGetPhonesByRankLevel";
            //2.创建参数，并赋值
            SqlParameter[] paras = { new SqlParameter("@RankLevel",SqlDbType.VarChar,100)
                                   };
            // The rank level is sent as VarChar(100), so a longer value is truncated before the
            // procedure sees it.
            paras[0].Value = ranklevel;
            DataTable dt = SqlHelper.GetDataTable(procName, paras);
            List<string> phones = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                // Each phone is trimmed, and duplicates or empty entries pass through unchanged.
                phones.Add(dr["Phone"].ToString().Trim());
            }
            return phones;
        }

        /// <summary>
        /// 通过行政区划代码获取电话列表
        /// </summary>
        /// <param name="areacode">行政区域代码</param>
        /// <returns></returns>
        public static List<string> GetPhonesByAreaCode(string areacode)
        {
            //1.定义存储过程名称
            const string procName = "TerminalGetPhonesByAreaCode";
            //2.创建参数，并赋值
            SqlParameter[] paras = { new SqlParameter("@AreaCode", SqlDbType.VarChar, 100)
                                   };
            // The procedure parameter for the area code is declared with size 100 here, larger
            // than the 50 used by the model insert.
            paras[0].Value = areacode;
            DataTable dt = SqlHelper.GetDataTable(procName, paras);
            List<string> phones = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                // The same trimming as the other phone-list readers, so all three return phones in
                // one form.
                phones.Add(dr["Phone"].ToString().Trim());
            }
            return phones;
        }

        /// <summary>
        /// 根据Phone修改网格码
        /// </summary>
        /// <param name="phone">手机号码</param>
        /// <param name="areaCode">网格码</param>
        /// <returns></returns>
        public static int UpateAreaCodeByPhone(string phone, string areaCode)
        {
           //1.定义存储过程名称
            const string procName = "TerminalUpdateByAreaCode";
            //2.创建参数，并赋值
            SqlParameter[] paras = { new SqlParameter("@Phone", SqlDbType.VarChar, 50),
                                     new SqlParameter("@AreaCode", SqlDbType.VarChar, 100)
                                   };
            paras[0].Value = phone;
            paras[1].Value = areaCode;
            // The count from ExecNonQuery is returned as is, so a caller can look for 0 to detect
            // that no row was updated, when the procedure reports counts.
            int i = SqlHelper.ExecNonQuery(procName, paras);
            return i;
        }

        /// <summary>
        /// 通过Id获取镇管户信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static EVRIRIX.Model.Terminal GetDataById(int id)
        {
            const string procName = "TerminalGetDataById";

            SqlParameter[] paras = { new SqlParameter("@Id", SqlDbType.Int) };
            paras[0].Value = id;
            // The row goes through ToModel like every other read, so the same NULL rules for Id,
            // Lng and Lat apply.
            DataTable table = SqlHelper.GetDataTable(procName, paras);
            // If no row has this Id, null is returned. If several rows come back, only the first is used.
            if (table.Rows.Count == 0) return null;
            DataRow dr = table.Rows[0];
            EVRIRIX.Model.Terminal tm = ToModel(dr);
            return tm;
        }

        /// <summary>
        /// 通过Id修改信息
        /// </summary>
        /// <param name="tm"></param>
        /// <returns></returns>
        public static int UpdateTerminalById(EVRIRIX.Model.Terminal tm)
        {
            const string procName = "TerminalUpdateById";
            
            // AddDate has no parameter in this update, so the stored add date is left to the
            // procedure and never comes from the model here. @Id selects the row, and the other
            // fields are written from tm.
            SqlParameter[] paras = { new SqlParameter("@Id", SqlDbType.Int),
                                     new SqlParameter("@Phone", SqlDbType.VarChar, 50),
                                     new SqlParameter("@TownName", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@AreaCode", SqlDbType.VarChar, 100),
                                     new SqlParameter("@Leader", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@LeaderPhone", SqlDbType.VarChar, 50),
                                     new SqlParameter("@Statuss", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@Lng", SqlDbType.Float),
                                     new SqlParameter("@Lat", SqlDbType.Float),
                                     new SqlParameter("@RankLevel", SqlDbType.VarChar, 100),
                                     new SqlParameter("@Category", SqlDbType.NVarChar, 50),
                                     new SqlParameter("@Notes", SqlDbType.NVarChar, 500)
                                   };
            // tm.ID must hold an existing record's Id, for example a value read back through
            // GetDataById, or the procedure finds nothing to update.
            paras[0].Value = tm.ID;
            paras[1].Value = tm.Phone;
            paras[2].Value = tm.TownName;
            paras[3].Value = tm.AreaCode;
            paras[4].Value = tm.Leader;
            paras[5].Value = tm.LeaderPhone;
            paras[6].Value = tm.Statuss;
            paras[7].Value = tm.Lng;
            paras[8].Value = tm.Lat;
            paras[9].Value = tm.RankLevel;
            paras[10].Value = tm.Category;
            paras[11].Value = tm.Notes;

            // The same rules as the insert apply: values longer than the declared sizes are
            // truncated, and the count returned is whatever SqlHelper.ExecNonQuery reports.
            int i = SqlHelper.ExecNonQuery(procName, paras);
            return i;
        }
    }
}
