/*
 * Reads and writes user records through stored procedures, converting between DataRows and Users
 * objects. Two static helpers pass a procedure name and a SqlParameter array to SqlHelper. The
 * instance methods build typed parameters, call one of the helpers, and then either map rows with
 * the private ToModel or report the affected-row count. That count comes back as an int from
 * AddNewUser and as a bool from the update and delete methods. The class holds no fields, so calls
 * need no particular order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EVRIRIX.Model;

namespace EVRIRIX.DAL
{
    /// <summary>
    /// 和Users相关表的数据库操作类
    /// </summary>
    public class UsersDAL
    {
        /// <summary>
        /// 根据存储过程名返回数据表
        /// </summary>
        /// <param name="procName"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(string procName, params SqlParameter[] paras)

        {
            // Static, so any procedure can be run without an instance. Every read in this class
            // goes through it except GetUserListByRankLevel, which calls SqlHelper directly.
            DataTable dt = SqlHelper.GetDataTable(procName, paras);

            return dt;
        }

        public static int ExecNonQuery(string procName, params SqlParameter[] paras)
        {
            // Every write method here uses this helper and turns the count into its own return
            // form.
            int i = SqlHelper.ExecNonQuery(procName, paras);

            return i;
        }

        /// <summary>
        /// 添加新管理员
        /// </summary>
        /// <param name="user">Users对象</param>
        /// <returns>受影响行数</returns>
        public int AddNewUser(Users user)
        {
            string procName = "UsersAdd";
            // Indexes 0 to 8 below must follow this declaration order. AddDate and ErrTimes are
            // taken from the object, so the caller sets their starting values.
            SqlParameter[] paras ={
                                  new SqlParameter("@UserName",SqlDbType.NVarChar,50),
                                  new SqlParameter("@Password",SqlDbType.NVarChar,50),
                                  new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                                  new SqlParameter("@RankName",SqlDbType.NVarChar,50),
                                  new SqlParameter("@RankLevel",SqlDbType.VarChar,100),
                                  new SqlParameter("@TouchMethod",SqlDbType.NVarChar,100),
                                  new SqlParameter("@AddDate",SqlDbType.DateTime),
                                  new SqlParameter("@ErrTimes",SqlDbType.Int),
                                  new SqlParameter("@Notes",SqlDbType.NVarChar,500)
                                 };
            paras[0].Value = user.UserName;
            // The password is sent exactly as held in user.Password; nothing in this class changes
            // it.
            paras[1].Value = user.Password;
            paras[2].Value= user.TrueName;
            paras[3].Value = user.RankName;
            paras[4].Value = user.RankLevel;
            paras[5].Value = user.TouchMethod;
            paras[6].Value= user.AddDate;
            paras[7].Value = user.ErrTimes;
            paras[8].Value = user.Notes;

            int n = ExecNonQuery(procName, paras);

            return n;
        }

        /// <summary>
        /// 根据id更新user的资料
        /// </summary>
        /// <param name="user"></param>
        /// <returns>成功：true；失败：false</returns>
        public  bool  UPdateUserById(Users user)
        {
            string procName = "UsersUpdateById";
            // Password, AddDate and ErrTimes are not parameters, so this update keeps them. The
            // password is changed only through UpdateUserPassword.
            SqlParameter[] paras ={
                                  new SqlParameter("@Id",SqlDbType.Int),
                                  new SqlParameter("@UserName",SqlDbType.NVarChar,50),
                                  new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                                  new SqlParameter("@RankName",SqlDbType.NVarChar,50),
                                  new SqlParameter("@RankLevel",SqlDbType.VarChar,100),
                                  new SqlParameter("@TouchMethod",SqlDbType.NVarChar,100),
                                  new SqlParameter("@Notes",SqlDbType.NVarChar,500)
                                };
            paras[0].Value = user.ID;
            paras[1].Value = user.UserName;
            paras[2].Value = user.TrueName;
            paras[3].Value = user.RankName;
            paras[4].Value = user.RankLevel;
            paras[5].Value = user.TouchMethod;
            paras[6].Value = user.Notes;
            int i = ExecNonQuery(procName, paras);
            // Any positive count is success; a count of 0 gives false.
            return i > 0;

        }

        /// <summary>
        /// 根据id删除用户
        /// </summary>
        /// <param name="id">用户id</param>
        /// <returns>成功true，失败false</returns>
        public bool DeleteUserById(int id)
        {
            string procName = "UsersDeleteById";
            SqlParameter[] paras ={
                                  new SqlParameter("@Id",SqlDbType.Int)                                 
                                 };
            paras[0].Value = id;
            int i = ExecNonQuery (procName,paras);
            // As with the update, only a positive affected-row count returns true.
            return i> 0;
        }

        /// <summary>
        /// 把datarow转化为Users的model
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private  static  Users  ToModel(DataRow dr)
        {
            // Each named column must be in the result set, or the DataRow indexer throws. Id,
            // AddDate and ErrTimes go through Convert, which throws on DBNull. The string columns
            // become empty strings when DBNull, so a null Notes reads back as an empty string.
            Users user = new Users();
            user.ID = Convert.ToInt32(dr["Id"]);
            user.UserName = dr["UserName"].ToString();
            user.Password = dr["Password"].ToString();
            user.TrueName = dr["TrueName"].ToString();
            user.RankName = dr["RankName"].ToString();
            user.RankLevel = dr["RanKLevel"].ToString();
            user.TouchMethod = dr["TouchMethod"].ToString();
            user.AddDate = Convert.ToDateTime(dr["AddDate"]);
            user.ErrTimes =Convert.ToInt32(dr["ErrTimes"]);
            user.Notes = dr["Notes"].ToString();
            return user;

        }

        /// <summary>
        /// 根据id查询该管理员的信息
        /// </summary>
        /// <param name="id">用户id</param>
        /// <returns>成功返回user的Model，失败返回null</returns>
        public Users GetUserDataById(int id)
        {
            string procName = "UsersGetDataById";
            SqlParameter[] paras =
            {
                new SqlParameter("@Id",SqlDbType.Int)
            };
            paras[0].Value = id;

            DataTable dt = GetDataTable(procName, paras);
            // Zero rows and more than one row both give null, the same rule GetUserByUserName
            // uses.
            if (dt.Rows.Count != 1)
            {
                return null;
            }

            DataRow dr = dt.Rows[0];
            Users user = ToModel(dr);

            return user;

        }

        /// <summary>
        /// 根据username查询对应的管理员
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns>返回对应的Users对象</returns>
        public Users  GetUserByUserName(string username)
        {
            string procName = "UsersGetDataByUserName";
            SqlParameter[] paras =
            {
                new SqlParameter("@UserName",SqlDbType.NVarChar,50)
            };
            paras[0].Value = username;

            DataTable dt = GetDataTable(procName, paras);
            // If two rows share a user name, neither is returned. The caller sees null, just as
            // for an unknown name.
            if (dt.Rows.Count == 1)
            {
                DataRow dr = dt.Rows[0];
                Users user = ToModel(dr);
                return user;
            }
            return null;
        }


        /// <summary>
        /// 更新user对象的password
        /// </summary>
        /// <param name="user">user对象</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool UpdateUserPassword(Users user)
        {
            // Starts false and is set true only when the procedure reports at least one affected
            // row. This gives the same result as the i > 0 used by the other update methods.
            bool result = false;

            string procName = "UsersUpdatePassword";
            SqlParameter[] paras = 
            {
                new SqlParameter("@Id",SqlDbType.Int),
                new SqlParameter("@Password", SqlDbType.NVarChar, 50)
            };

            paras[0].Value = user.ID;
            paras[1].Value = user.Password;
            int i = ExecNonQuery(procName, paras);
            if (i > 0)
            {
                result = true;
            }

            return result;


        }

        /// <summary>
        /// 获取所有的user model
        /// </summary>
        /// <returns>对应的user的list</returns>
        public List<Users> GetUsersListAll()
        {
            string procName = "UserGetDataAll";

            // Called with no parameters. An empty result gives an empty list, never null.
            DataTable dt = GetDataTable(procName);
            List<Users> list = new List<Users>();

            foreach (DataRow dr in dt.Rows)
            {
                list.Add(ToModel(dr));
            }

            return list;

        }

        /// <summary>
        /// 根据USerLevel字符串，获得对应的user model的list
        /// </summary>
        /// <param name="ranklevel">ranklevel字符串</param>
        /// <returns>对应的Users List</returns>
        public List<Users> GetUserListByRankLevel(string ranklevel)
        {
            string procName = "UsersGetDataListByRankLevel";
            SqlParameter[] paras =
            {
                new SqlParameter("@RankLevel",SqlDbType.VarChar,100)
            };
            paras[0].Value = ranklevel;
            // Calls SqlHelper directly instead of the class's GetDataTable wrapper; both pass the
            // same arguments.
            DataTable dt = SqlHelper.GetDataTable(procName, paras);
            // No matching rows gives null rather than an empty list, unlike GetUsersListAll.
            // Callers must check for null before they iterate.
            if (dt.Rows.Count > 0)
            {
                List<Users> list = new List<Users>();
                foreach (DataRow dr in dt.Rows)
                {
                    list.Add(ToModel(dr));
                }

                return list;
            }
            return null;

        }

    }
}
