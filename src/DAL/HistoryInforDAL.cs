/*
 * Runs stored procedures for send-history records and turns their rows into HistoryInfor objects.
 * Two pass-through helpers hand any procedure name and parameters to SqlHelper. InsertDataMessage
 * writes one message record, and GetDataPagedRankLevel reads one page for a RankLevel and returns
 * the total row and page counts through output parameters. Rows are mapped by ToModel, whose
 * column names must match the paged procedure's result set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;

namespace EVRIRIX.DAL
{
    public class HistoryInforDAL
    {
        /// <summary>
        /// 通用方法，根据传入不同存储过程名称和参数，执行存储过程，返回查询结果
        /// </summary>
        /// <param name="procName"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static DataTable GetHistroyTable(string procName, params SqlParameter[] paras)
        {
            // Static, so it can be called without an instance; the DataTable comes back as
            // SqlHelper built it, with no mapping.
            DataTable dt = SqlHelper.GetDataTable(procName, paras);

            return dt;
        }

        /// <summary>
        /// 通用方法，根据传入存储过程名称和参数，更新数据
        /// </summary>
        /// <param name="procName"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public int ExecNoQuery(string procName, params SqlParameter[] paras)
        {
            // Unlike GetHistroyTable this is an instance method, so callers need a HistoryInforDAL
            // object to use it.
            int result = SqlHelper.ExecNonQuery(procName, paras);

            return result;
        }

        /// <summary>
        /// 描述信息记录
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private HistoryInfor ToModel(DataRow dr)
        {
            HistoryInfor his = new HistoryInfor();

            // IsSuccess is kept as the column's string form, not a bool, so callers compare text;
            // Id and DateAdd throw on DBNull while the string columns become empty strings.
            his.ID = Convert.ToInt32(dr["Id"]);
            his.Phone = dr["Phone"].ToString();
            his.UserName = dr["UserName"].ToString();
            his.IsSuccess = dr["IsSuccess"].ToString();
            his.Information = dr["Information"].ToString();
            his.DateAdd = Convert.ToDateTime(dr["DateAdd"]);
            his.RankLevel = dr["RankLevel"].ToString();

            return his;
        }

        /// <summary>
        /// 插入一条短信记录
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="username"></param>
        /// <param name="information"></param>
        /// <param name="ranklevel"></param>
        /// <returns></returns>
        public static int InsertDataMessage(string phone, string username, string information, 
            string isSuccess, string ranklevel)
        {
            //定义存储过程
            string procName = "HistoryInforInsertMessages";

            //定义参数
            SqlParameter[] paras = { 
                               new SqlParameter("@Phone",SqlDbType.VarChar,100),
                               new SqlParameter("@UserName",SqlDbType.NVarChar,50),
                               new SqlParameter("@Information",SqlDbType.NVarChar,500),
                               new SqlParameter("@IsSuccess",SqlDbType.NVarChar,50),
                               new SqlParameter("@RankLevel",SqlDbType.VarChar,100)
                               };

            //为参数赋值
            paras[0].Value = phone;
            // Index order matches the declared parameters: 0 phone, 1 username, 2 information, 3
            // isSuccess, 4 ranklevel.
            paras[1].Value = username;
            paras[2].Value = information;
            paras[3].Value = isSuccess;
            paras[4].Value = ranklevel;

            //执行存储过程
            int result = SqlHelper.ExecNonQuery(procName, paras);

            return result;
        }

        /// <summary>
        /// 获取指定行政区域的查询记录，根据指定页和页大小来获取数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="rankLevel"></param>
        /// <returns></returns>
        public List<HistoryInfor> GetDataPagedRankLevel(int pageIndex, int pageSize, string rankLevel,
            out int rowCount, out int pageCount)
        {
            //初始化out变量
            rowCount = 0;
            // Both out values must be set before any return path, so they start at 0 and stay 0
            // when no rows come back.
            pageCount = 0;

            //定义存储过程
            string procName = "HistoryInforGetAllListPaged";

            //定义参数
            SqlParameter[] paras = { 
                                   new SqlParameter("@PageIndex",SqlDbType.Int),
                                   new SqlParameter("@PageSize",SqlDbType.Int),
                                   new SqlParameter("@RankLevel",SqlDbType.VarChar,100),
                                   new SqlParameter("@RowCount",SqlDbType.Int),
                                   new SqlParameter("@PageCount",SqlDbType.Int)
                                   };
            //为参数赋值
            paras[0].Value = pageIndex;
            paras[1].Value = pageSize;
            paras[2].Value = rankLevel;
            paras[3].Value = rowCount;
            // Output direction lets the procedure write the totals back into these parameter
            // objects; the initial 0 values are only placeholders.
            paras[3].Direction = ParameterDirection.Output;
            paras[4].Value = pageCount;
            paras[4].Direction = ParameterDirection.Output;

            //执行存储过程
            DataTable dt = SqlHelper.GetDataTable(procName, paras);

            //查询结果不为空
            if (dt.Rows.Count > 0)
            {
                List<HistoryInfor> agList = new List<HistoryInfor>();

                //遍历数据集DataTable，将每条记录添加的泛类List中
                foreach(DataRow dr in dt.Rows)
                {
                    agList.Add(ToModel(dr));
                }

                //给两个out变量赋值
                rowCount = Convert.ToInt32(paras[3].Value);
                pageCount = Convert.ToInt32(paras[4].Value);

                //返回
                return agList;
            }
            else
            {
                // An empty page, such as a pageIndex past the last page, returns null with
                // rowCount and pageCount left at 0, even if the procedure set them.
                return null;
            }
        }
    }
}
