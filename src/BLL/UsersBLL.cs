/*
 * Hashes passwords and forwards user reads, inserts and updates to a new UsersDAL per call. GetMD5
 * is the one member with logic of its own: the login page hashes the typed password with it and
 * compares the result to the stored value, so its output format must match what is stored. The
 * test helper stores passwords with the database's MD5 function.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// 用户业务层：直接调用 UsersDAL 并原样返回结果
    /// </summary>
    public class UsersBLL
    {
        /// <summary>
        /// 密码加密：UTF-8 字节的 MD5，32 位小写十六进制
        /// </summary>
        public static string GetMD5(string str)
        {
            // The using block disposes the hash object once the hex string is built.
            using (MD5 md5 = MD5.Create())
            {
                // The string is hashed as UTF-8 bytes, so Chinese characters hash by their
                // multi-byte UTF-8 form; a null str throws inside GetBytes.
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in bytes)
                {
                    // "x2" writes each byte as two lowercase hex digits, so 0x0A becomes "0a". The
                    // 16 MD5 bytes therefore give a 32-character string.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        public int AddNew(Users user)
        {
            int result = new DAL.UsersDAL().AddNewUser(user);
            return result;
        }

        public bool UpdateUserById(Users user)
        {
            // The DAL method is spelled UPdateUserById; its bool goes back unchanged.
            bool result = new DAL.UsersDAL().UPdateUserById(user);
            return result;
        }

        public Users GetUserDataById(int id)
        {
            Users user = new DAL.UsersDAL().GetUserDataById(id);
            return user;
        }

        public Users GetUserByUserName(string username)
        {
            Users user = new DAL.UsersDAL().GetUserByUserName(username);
            return user;
        }

        /// <summary>
        /// The Users object is passed as given; GetMD5 is not applied here, so the caller must put
        /// the value in the form the DAL expects.
        /// </summary>
        public bool UpateUserPassword(Users user)
        {
            bool result = new DAL.UsersDAL().UpdateUserPassword(user);
            return result;
        }

        public List<Users> GetUsersListAll()
        {
            List<Users> list = new DAL.UsersDAL().GetUsersListAll();
            return list;
        }

        public List<Users> GetUserListByRankLevel(string ranklevel)
        {
            List<Users> list = new DAL.UsersDAL().GetUserListByRankLevel(ranklevel);
            return list;
        }
    }
}
