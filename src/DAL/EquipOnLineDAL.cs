/*
 * Runs three named SQL commands through SqlHelper, each keyed by a record's Phone and DateAdd sent
 * as VarChar(50). The first sends a status flag and the second sends an hour number; both return
 * the count from ExecNonQuery. The third reads a single value with ExecuteScalar and converts it
 * to an int.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace EVRIRIX.DAL
{
    public class EquipOnLineDAL
    {
        /// <summary>
        /// 定时插入0点数据
        /// </summary>
        /// <param name="eo"></param>
        /// <returns></returns>
        public int AddDataOnTime00(Model.EquipOnline eo,string flage)
        {
            string cmdText = "EquipOnLineAddData00";
            SqlParameter[] pram =
            { 
            new SqlParameter("@Phone",SqlDbType.VarChar,50),
            new SqlParameter("@DateAdd",SqlDbType.VarChar,50),
            new SqlParameter("@Status",SqlDbType.VarChar,50)
            };
            // A null Phone or DateAdd is sent as SQL NULL by SqlHelper.
            pram[0].Value = eo.Phone;
            // DateAdd travels as text, so its format must match what the stored rows use; WebForm1
            // sends yyyy-MM-dd.
            pram[1].Value = eo.DateAdd;
            // flage is sent as @Status as it is given, and WebForm1 passes "1".
            pram[2].Value = flage;
            int result=SqlHelper.ExecNonQuery(cmdText, pram);
            return result;


        }

        public int UpdateOnHour(Model.EquipOnline eo,int hourNum)
        {
            string cmdText = "EquipOnLineUpdateOneHour";
            SqlParameter[] pram =
            { 
            new SqlParameter("@Phone",SqlDbType.VarChar,50),
            new SqlParameter("@DateAdd",SqlDbType.VarChar,50),
             new SqlParameter("@HourNum",SqlDbType.Int)
            };
            pram[0].Value = eo.Phone;
            pram[1].Value = eo.DateAdd;
            // @HourNum is sent as an Int, and the command itself picks which hour to change from
            // it; WebForm1 passes 6.
            pram[2].Value = hourNum;
            int result = SqlHelper.ExecNonQuery(cmdText, pram);
            return result;
        }

        /// <summary>
        /// 查询数据库是否有对应的电话和日期的数据
        /// </summary>
        /// <param name="eo"></param>
        /// <returns>返回1代表有数据，0表示无数据</returns>
        public int IsHavePhoneAndDateAdd(Model.EquipOnline eo)
        {
            string cmdText = "EquipOnlineIsHavePhoneAndDateAdd";
            SqlParameter[] pram =
            { 
            new SqlParameter("@Phone",SqlDbType.VarChar,50),
            new SqlParameter("@DateAdd",SqlDbType.VarChar,50),
            };
            pram[0].Value = eo.Phone;
            pram[1].Value = eo.DateAdd;
            // Convert.ToInt32 gives 0 when the scalar is a null reference, so no returned row
            // reads as "no data". A DBNull value would throw instead.
            int result = Convert.ToInt32(SqlHelper.ExecuteScalar(cmdText, pram));
            return result;

        }

    }
}
