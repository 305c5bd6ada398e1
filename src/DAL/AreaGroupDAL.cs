/*
 * Maps area-group rows to AreaGroup objects and wraps six stored procedures (max code lookup,
 * insert, list by RankLevel, delete, fetch and update by Id), each through SqlHelper. Every public
 * method follows the same steps: name the procedure, build a SqlParameter array, fill values by
 * array index, then call SqlHelper. The read methods pass each returned DataRow through ToModel,
 * so the column names in ToModel must match what those procedures select. No state is kept between
 * calls, and each method stands alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;

namespace EVRIRIX.DAL
{
    public class AreaGroupDAL
    {
        /// <summary>
        /// 将数据行转换为区域分组对象
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private AreaGroup ToModel(DataRow dr)
        {
            // Columns are read by name, so a result set without any of these six columns makes the
            // indexer throw.
            AreaGroup group = new AreaGroup();

            // Id and DateAdd go through Convert and throw on a DBNull value, while the string
            // columns use ToString, which turns DBNull into an empty string.
            group.ID = Convert.ToInt32(dr["Id"]);
            group.Name = dr["Name"].ToString();
            group.AreaCode = dr["AreaCode"].ToString();
            group.RankLevel = dr["RankLevel"].ToString();
            group.DateAdd = Convert.ToDateTime(dr["DateAdd"]);
            group.Notes = dr["Notes"].ToString();

            return group;
        }

        /// <summary>
        /// 获取指定行政区域下最大的分组代码，没有记录时返回-1
        /// </summary>
        /// <param name="ranklevel"></param>
        /// <returns></returns>
        public int GetAreaCodeMax(string ranklevel)
        {
            //定义存储过程
            string procName = "AreaGroupGetAreaCodeMax";

            //定义参数
            SqlParameter[] paras = {
                                   new SqlParameter("@RankLevel",SqlDbType.VarChar,100)
                                   };

            //为参数赋值
            paras[0].Value = ranklevel;

            //执行存储过程
            object max = SqlHelper.ExecuteScalar(procName, paras);

            // Only DBNull.Value is mapped to -1 here; any other object, including null, goes to
            // Convert.ToInt32, which returns 0 for null.
            if (max == DBNull.Value)
            {
                // The -1 sentinel sits below any code the Convert branch can return from a
                // non-negative column value, e.g. a table max of 7 returns 7 while no value
                // returns -1.
                return -1;
            }
            else
            {
                return Convert.ToInt32(max);
            }
        }

        /// <summary>
        /// 添加一个区域分组
        /// </summary>
        /// <param name="ag"></param>
        /// <returns></returns>
        public int AddNewGroup(AreaGroup ag)
        {
            //定义存储过程
            string procName = "AreaGroupAddData";

            //定义参数
            SqlParameter[] paras = {
                                   new SqlParameter("@Name",SqlDbType.NVarChar,500),
                                   new SqlParameter("@AreaCode",SqlDbType.VarChar,100),
                                   new SqlParameter("@RankLevel",SqlDbType.VarChar,100),
                                   new SqlParameter("@DateAdd",SqlDbType.DateTime),
                                   new SqlParameter("@Notes",SqlDbType.NVarChar,500)
                                   };

            //为参数赋值
            paras[0].Value = ag.Name;
            // Values are assigned by position, so index 1 must stay @AreaCode, 2 @RankLevel and so
            // on; reordering the array above means reordering these lines too.
            paras[1].Value = ag.AreaCode;
            paras[2].Value = ag.RankLevel;
            paras[3].Value = ag.DateAdd;
            paras[4].Value = ag.Notes;

            //执行存储过程
            int result = SqlHelper.ExecNonQuery(procName, paras);

            // The count from ExecNonQuery is passed back unchanged for the caller to judge
            // success.
            return result;
        }

        /// <summary>
        /// 获取指定行政区域的区域分组列表，没有记录时返回null
        /// </summary>
        /// <param name="ranklevel"></param>
        /// <returns></returns>
        public List<AreaGroup> GetListByRankLevel(string ranklevel)
        {
            //定义存储过程
            string procName = "AreaGroupGetListByRankLevel";

            //定义参数
            SqlParameter[] paras = {
                                   new SqlParameter("@RankLevel",SqlDbType.VarChar,100)
                                   };

            //为参数赋值
            paras[0].Value = ranklevel;

            //执行存储过程
            DataTable dt = SqlHelper.GetDataTable(procName, paras);

            //查询结果不为空
            if (dt.Rows.Count > 0)
            {
                // The list is only created when at least one row came back, so an empty result
                // gives null rather than an empty list and callers must check for null.
                List<AreaGroup> agList = new List<AreaGroup>();

                //遍历数据集DataTable，将每条记录添加的泛类List中
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row is converted in result-set order, so the list keeps whatever
                    // ordering the procedure returns.
                    agList.Add(ToModel(dr));
                }

                return agList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据编号删除区域分组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteDataById(int id)
        {
            //定义存储过程
            string procName = "AreaGroupDeleteDataById";

            //定义参数
            SqlParameter[] paras = {
                                   new SqlParameter("@Id",SqlDbType.Int)
                                   };

            //为参数赋值
            paras[0].Value = id;

            //执行存储过程
            int result = SqlHelper.ExecNonQuery(procName, paras);

            return result;
        }

        /// <summary>
        /// 根据编号获取区域分组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AreaGroup GetDataById(int id)
        {
            //定义存储过程
            string procName = "AreaGroupGetDataById";

            //定义参数
            SqlParameter[] paras = {
                                   new SqlParameter("@Id",SqlDbType.Int)
                                   };

            //为参数赋值
            paras[0].Value = id;

            //执行存储过程
            DataTable dt = SqlHelper.GetDataTable(procName, paras);

            // Only the first row is used; if no row matches the Id, Rows[0] throws instead of
            // returning null.
            AreaGroup ag = ToModel(dt.Rows[0]);

            return ag;
        }

        /// <summary>
        /// 根据编号更新区域分组的名称和备注
        /// </summary>
        /// <param name="ag"></param>
        /// <returns></returns>
        public int UpdateById(AreaGroup ag)
        {
            //定义存储过程
            string procName = "AreaGroupUpdateDataById";

            //定义参数
            SqlParameter[] paras = {
                                   new SqlParameter("@Id",SqlDbType.Int),
                                   new SqlParameter("@Name",SqlDbType.NVarChar,50),
                                   new SqlParameter("@Notes",SqlDbType.NVarChar,500)
                                   };

            //为参数赋值
            paras[0].Value = ag.ID;
            // Only Id, Name and Notes are sent, so AreaCode, RankLevel and DateAdd on the passed
            // object never change through this method.
            paras[1].Value = ag.Name;
            paras[2].Value = ag.Notes;

            //执行存储过程
            int result = SqlHelper.ExecNonQuery(procName, paras);

            return result;
        }
    }
}
