/*
 * Maps city rows between the database and HCity objects by running stored procedures through
 * SqlHelper. Read methods run a named procedure, get back a DataTable and turn each row into an
 * HCity with the private ToModel. Write methods fill an array of typed SqlParameters by index and
 * return the affected-row count from SqlHelper.ExecNonQuery. No state is kept between calls, so
 * each method stands on its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;

namespace EVRIRIX.DAL
{
    public class CityDAL
    {
        /// <summary>
        /// 返回city的table
        /// </summary>
        /// <param name="procName">程序名</param>
        /// <param name="paras">参数</param>
        /// <returns>返回Table</returns>
        public DataTable GetCityTable(string procName, params SqlParameter[] paras)
        {
            // Passes the procedure name and parameters straight to SqlHelper. GetCitiesListAll
            // calls it with no parameters, so paras is an empty array.
            DataTable dt = SqlHelper.GetDataTable(procName, paras);

            return dt;
        }


        /// <summary>
        /// 把datarow转化为city的model
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private HCity ToModel(DataRow dr)
        {
            // Column names must match the procedure's result set. Id, DateAdd, Lng and Lat go
            // through Convert, which throws on a DBNull value. Name and SelfCode become an empty
            // string when DBNull. ParentCode is not read, so a returned HCity leaves it at its
            // default.
            HCity city = new HCity();
            city.ID = Convert.ToInt32(dr["Id"]);
            city.Name = dr["Name"].ToString();
            city.SelfCode = dr["SelfCode"].ToString();
            city.DateAdd = Convert.ToDateTime(dr["DateAdd"]);
            city.Lng = Convert.ToDouble(dr["Lng"]);
            city.Lat = Convert.ToDouble(dr["Lat"]);

            return city;

        }

        /// <summary>
        /// 获得所有city的list
        /// </summary>
        /// <returns></returns>
        public List<HCity> GetCitiesListAll()
        {
            string procName = "CityGetDataAll";

            // An empty result gives an empty list, never null.
            DataTable dt = GetCityTable(procName);
            List<HCity> list = new List<HCity>();
            
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(ToModel(dr));
            }

            return list;

        }

        /// <summary>
        /// 根据selfcode获得相应的city对象
        /// </summary>
        /// <param name="selfCode"></param>
        /// <returns>返回对应的city model</returns>
        public HCity GetCityBySelfCode(string selfCode)
        {
            string procName = "CityGetDataBySelfCode";


            SqlParameter[] paras ={
                                            new SqlParameter("@SelfCode",SqlDbType.VarChar,100)
                                        };
            paras[0].Value = selfCode;

            DataTable dt = SqlHelper.GetDataTable(procName, paras);
            // Exactly one row is required. Zero rows and two or more rows with the same SelfCode
            // both give null, so a caller cannot tell a missing code from a repeated one.
            if (dt.Rows.Count==1)
            {
                DataRow dr = dt.Rows[0];
                HCity city = ToModel(dr);
                return city;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 向数据库添加city
        /// </summary>
        /// <param name="city">City对象</param>
        /// <returns>返回受影响行数</returns>
        public int AddCity(HCity city)
        {
            string procName = "CityInsertData";

            // The Value assignments below index by this declaration order, 0 for Name through 5
            // for Lat. Inserting a parameter means shifting every later index.
            SqlParameter[] paras ={
                                  new SqlParameter("@Name", SqlDbType.NVarChar,50),
                                  new SqlParameter("@ParentCode",SqlDbType.VarChar,100),
                                  new SqlParameter("@SelfCode",SqlDbType.VarChar,100),
                                  new SqlParameter("@DateAdd",SqlDbType.DateTime),
                                  new SqlParameter("@Lng",SqlDbType.Float),
                                  new SqlParameter("@Lat",SqlDbType.Float)
                                 };
            // Values are passed as they stand; SqlHelper sends a null string as SQL NULL.
            paras[0].Value = city.Name;
            paras[1].Value = city.ParentCode;
            paras[2].Value = city.SelfCode;
            paras[3].Value = city.DateAdd;
            paras[4].Value = city.Lng;
            paras[5].Value = city.Lat;

            // SqlHelper's count is returned unchanged, and the caller decides what a zero means.
            int i = SqlHelper.ExecNonQuery(procName, paras);

            return i;
        }

        public int DeleteCityById(int id)
        {
            string procName = "CityDeleteById";

            SqlParameter[] paras ={
                                    new SqlParameter("@Id",SqlDbType.Int)
                                  };
            paras[0].Value = id;
            // The count is returned as an int rather than turned into a bool, as
            // UsersDAL.DeleteUserById does.
            int i = SqlHelper.ExecNonQuery(procName, paras);
            return i;

        }

        //根据city的Id获得cityModel
        public HCity GetCityById(int id)
        {
            string proName="CityGetDataById";

            SqlParameter[] paras ={
                                   new SqlParameter("@Id",SqlDbType.Int)
                                  };
            paras[0].Value = id;
            DataTable dt = SqlHelper.GetDataTable(proName, paras);
            // No row with this Id gives null.
            if (dt.Rows.Count == 0) return null;
            // Unlike GetCityBySelfCode, several matching rows are not rejected; the first one is
            // used.
            DataRow dr = dt.Rows[0];
            HCity city = ToModel(dr);
            return city;
        }

        public int UpdateCity(HCity city)
        {
            string procName = "CityUpdateData";
            // Only Id, Name, SelfCode, Lng and Lat are sent. DateAdd and ParentCode are not
            // parameters here, so this call cannot change them. paras[0] carries city.ID and the
            // rest follow in declaration order.
            SqlParameter[] paras ={
                                   new SqlParameter("@Id",SqlDbType.Int),
                                   new SqlParameter("@Name",SqlDbType.NVarChar,50),
                                   new SqlParameter("@SelfCode",SqlDbType.VarChar,100),
                                   new SqlParameter("@Lng",SqlDbType.Float),
                                   new SqlParameter("@Lat",SqlDbType.Float),
                                 };
            paras[0].Value = city.ID;
            paras[1].Value = city.Name;
            paras[2].Value = city.SelfCode;
            paras[3].Value = city.Lng;
            paras[4].Value = city.Lat;
            int i = SqlHelper.ExecNonQuery(procName, paras);
            return i;
        }


    }
}
