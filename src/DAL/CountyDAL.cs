/*
 * Reads and writes county records by calling stored procedures through SqlHelper. Each method
 * builds a SqlParameter array and fills its values by position. It then either loads a DataTable,
 * whose rows ToModel turns into HCounty objects, or runs a non-query and hands back the integer
 * SqlHelper returns. The class keeps no fields, so calls share no state and need no fixed order.
 * Readers differ when nothing matches: the list by parent code comes back empty, while the
 * single-record lookups and the paged list return null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;
namespace EVRIRIX.DAL
{
    /// <summary>
    /// Holds no data of its own, so one instance can be shared or a new one made for each call.
    /// </summary>
    public class CountyDAL
    {

        /// <summary>
        /// 数据转为实体类的方法
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public HCounty ToModel(DataRow dr)
        {
            HCounty temp = new HCounty();
            // Columns are read by name, so every procedure whose rows reach this method must
            // return id, Name, ParentCode, SelfCode, DateAdd, Lng and Lat, or the lookup throws.
            temp.ID = Convert.ToInt32(dr["id"]);
            // ToString turns a DBNull into an empty string, so the text fields come back empty
            // rather than null when the column holds NULL.
            temp.Name = dr["Name"].ToString();
            temp.ParentCode = dr["ParentCode"].ToString();
            temp.SelfCode = dr["SelfCode"].ToString();
            // Unlike the text columns, a NULL here or in id, Lng or Lat makes the Convert call
            // throw InvalidCastException, so these columns must always hold values.
            temp.DateAdd = Convert.ToDateTime(dr["DateAdd"]);

            temp.Lng = Convert.ToDouble(dr["Lng"]);

            temp.Lat = Convert.ToDouble(dr["Lat"]);

            return temp;

        }

        /// <summary>
        /// 通过ParentCode 找到平级的数据。所有子孙的数据
        /// </summary>
        /// <param name="parentcode"></param>
        /// <returns></returns>
        public List<HCounty> GetCountyListByParentCode(string parentcode)
        {
            string proc = "CountyGetDataByParentCode";
            SqlParameter[] parms = {
                                    new SqlParameter("@ParentCode",SqlDbType.VarChar,100)
                                   };
            parms[0].Value = parentcode;
            // The list is created before the query, so a parent code with no rows yields an empty
            // list, never null, unlike GetCountyById and the paged list.
            List<HCounty> list = new List<HCounty>();
            DataTable dt = SqlHelper.GetDataTable(proc, parms);
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(ToModel(dr));
            }
            return list;
        }

        /// <summary>
        /// 添加县（市区）
        /// </summary>
        /// <param name="county"></param>
        /// <returns></returns>
        public int AddCounty(HCounty county)
        {
            string proc = "CountyInsertData";
            SqlParameter[] parms = { 
                                       new SqlParameter("@Name",SqlDbType.NVarChar,50),
                                       new SqlParameter("@ParentCode",SqlDbType.VarChar,100),
                                       new SqlParameter("@SelfCode",SqlDbType.VarChar,100),
                                       new SqlParameter("@DateAdd",SqlDbType.DateTime),
                                        new SqlParameter("@Lng",SqlDbType.Float),
                                        new SqlParameter("@Lat",SqlDbType.Float)
                                   };
            // Values are set by index, so they must follow the array's order above: Name,
            // ParentCode, SelfCode, DateAdd, Lng, Lat.
            parms[0].Value = county.Name;
            parms[1].Value = county.ParentCode;
            parms[2].Value = county.SelfCode;
            parms[3].Value = county.DateAdd;
            parms[4].Value = county.Lng;
            parms[5].Value = county.Lat;
            // The result is passed back unchecked; judging success is left to the caller, as
            // UpdateSysConfig does with res > 0.
            int res = SqlHelper.ExecNonQuery(proc, parms);
            return res;

        }

        /// <summary>
        /// 通过主键ID删除县(市区)级
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int DeleteCountyById(int id)
        {
            string proc = "CountyDeleteById";
            SqlParameter[] parms = {
                                       new SqlParameter("@Id",SqlDbType.Int)
                                   };
            parms[0].Value = id;
            int res = SqlHelper.ExecNonQuery(proc, parms);
            return res;
        }

        /// <summary>
        /// 根据主键ID获取实体类
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public HCounty GetCountyById(int id)
        {
            string proc = "CountyGetDataById";
            SqlParameter[] parms = {
                                       new SqlParameter("@Id",SqlDbType.Int)
                                   };
            parms[0].Value = id;
            DataTable dt = SqlHelper.GetDataTable(proc, parms);
            // Only the first row is mapped. No row gives null.
            if (dt.Rows.Count != 0)
            {
                DataRow dr = dt.Rows[0];
                HCounty county = ToModel(dr);
                return county;

            }
            return null;
        }

        /// <summary>
        /// 修改县级(市区)
        /// </summary>
        /// <param name="county"></param>
        /// <returns></returns>
        public int UpdateCounty(HCounty county)
        {
            string proc = "CountyUpdateData";
            SqlParameter[] parms = { 
                                        new SqlParameter("@Id",SqlDbType.Int),
                                       new SqlParameter("@Name",SqlDbType.NVarChar,50),
                                       new SqlParameter("@ParentCode",SqlDbType.VarChar,100),
                                       new SqlParameter("@SelfCode",SqlDbType.VarChar,100),
                                          new SqlParameter("@Lng",SqlDbType.Float),
                                        new SqlParameter("Lat",SqlDbType.Float)
                                   };
            // Here index 0 is Id, which shifts every other value one place compared with
            // AddCounty; DateAdd is not among these parameters, so this call sends no date.
            parms[0].Value = county.ID;
            parms[1].Value = county.Name;
            parms[2].Value = county.ParentCode;
            parms[3].Value = county.SelfCode;
            parms[4].Value = county.Lng;
            parms[5].Value = county.Lat;
            int res = SqlHelper.ExecNonQuery(proc, parms);
            return res;
        }

        /// <summary>
        /// 获取县(市区)分页数据
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="rowCount"></param>
        /// <param name="pageCount"></param>
        /// <returns></returns>
        public List<HCounty> GetCountyPagedList(int pageIndex, int pageSize,string parentCode, out int rowCount, out int pageCount)
        {
             // Out parameters must be assigned on every path, so both start at 0 and stay 0 when
             // the page has no rows.
             rowCount = 0;
            pageCount = 0;
            string proc = "CountyPaging";
            List<HCounty> list = null;
            SqlParameter[] parms ={
                                      new SqlParameter("@PageIndex",SqlDbType.Int),
                                      new SqlParameter("@PageSize",SqlDbType.Int),
                                      new SqlParameter("@ParentCode",SqlDbType.VarChar,100),
                                      new SqlParameter("@RowCount",SqlDbType.Int),
                                      new SqlParameter("@PageCount",SqlDbType.Int)
                                  };
            parms[0].Value = pageIndex;
            parms[1].Value = pageSize;
            parms[2].Value = parentCode;
            parms[3].Value = rowCount;
            // Marking these two as Output lets the procedure hand the row and page totals back
            // through the same parameter objects.
            parms[3].Direction = ParameterDirection.Output;
            parms[4].Value = pageCount;
            parms[4].Direction = ParameterDirection.Output;

            DataTable dt = SqlHelper.GetDataTable(proc, parms);
            if (dt.Rows.Count>0)
            {
                list = new List<HCounty>();
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(ToModel(dr));
                }
                // The totals are read only after GetDataTable has run, because the procedure sets
                // output values while it executes, and only on the path where rows came back.
                rowCount = Convert.ToInt32(parms[3].Value);
                pageCount = Convert.ToInt32(parms[4].Value);
                return list;
               
            }
            // An empty page returns null rather than an empty list, with rowCount and pageCount
            // left at 0, so callers must check for null.
            return null;
               
        }
        /// <summary>
        /// 通过编号获取一个实体类
        /// </summary>
        /// <param name="selfCode"></param>
        /// <returns></returns>
        public HCounty GetCountyBySelfCode(string selfCode)
        {
            string proc = "CountyGetDataBySelfCode";
            SqlParameter[] parms = { 
                                       new SqlParameter("@Selfcode",SqlDbType.VarChar,100)
                                   };
            parms[0].Value = selfCode;
            DataTable dt = SqlHelper.GetDataTable(proc, parms);
            // A code that matches several rows still yields only the first; no match gives null.
            if (dt.Rows.Count>0)
            {
                HCounty county = ToModel(dt.Rows[0]);
                return county;
            }
            return null;

        }
    }
}
