/*
 * Runs MariaDB stored procedures on behalf of a data layer written against SqlParameter. Each
 * public call goes through Run, which opens a new connection for that one call. CreateCommand
 * copies every SqlParameter into a MySqlParameter in the same order. After the command runs,
 * CopyOutput writes non-input values back into the caller's SqlParameter objects by position. The
 * three public call methods differ only in the delegate that executes the command. IP and Port
 * read the system configuration again on every access.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using MySqlConnector;

namespace EVRIRIX.DAL
{
    /// <summary>
    /// 数据库帮助类：DAL 写成 SQL Server 的 SqlParameter 与存储过程名，
    /// 这里把它们复制成 MySqlParameter，在 MariaDB 上执行同名存储过程，执行后把输出参数的值写回
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Read once, when the class is first used; the config file must hold a connection string
        /// named EVRIRIX.
        /// </summary>
        private static readonly string connStr = ConfigurationManager.ConnectionStrings["EVRIRIX"].ConnectionString;

        /// <summary>
        /// 终端服务器IP（系统参数表）
        /// </summary>
        public static string IP
        {
            // Each read queries the system parameters again, so a changed row takes effect on the
            // next read, and reading IP and Port together costs two queries.
            get { return SysConfinDAL.ReturnSysCofing().Ip; }
        }

        /// <summary>
        /// 终端服务器端口（系统参数表）
        /// </summary>
        public static int Port
        {
            get { return SysConfinDAL.ReturnSysCofing().Port; }
        }

        private static MySqlCommand CreateCommand(MySqlConnection conn, string procName, SqlParameter[] paras)
        {
            MySqlCommand cmd = new MySqlCommand(procName, conn);
            cmd.CommandType = CommandType.StoredProcedure;
            foreach (SqlParameter p in paras)
            {
                // A null Value becomes DBNull.Value, so an unset parameter is sent as SQL NULL
                // rather than being left out.
                MySqlParameter mp = new MySqlParameter(p.ParameterName, p.Value ?? DBNull.Value);
                // Copying Direction is what makes output and return parameters come back from the
                // server for CopyOutput to collect.
                mp.Direction = p.Direction;
                cmd.Parameters.Add(mp);
            }
            return cmd;
        }

        private static void CopyOutput(MySqlCommand cmd, SqlParameter[] paras)
        {
            for (int i = 0; i < paras.Length; i++)
            {
                // This relies on cmd.Parameters[i] being the copy of paras[i]. That holds because
                // CreateCommand adds them in the same order, so reordering that loop would write
                // values to the wrong parameters.
                if (paras[i].Direction != ParameterDirection.Input)
                {
                    paras[i].Value = cmd.Parameters[i].Value;
                }
            }
        }

        /// <summary>
        /// 打开连接执行存储过程，执行后把输出参数的值写回
        /// </summary>
        private static T Run<T>(string procName, SqlParameter[] paras, Func<MySqlCommand, T> execute)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                MySqlCommand cmd = CreateCommand(conn, procName, paras);
                // The connection is opened only after the command is built, and it closes when the
                // using block ends, even if execute throws.
                conn.Open();
                T result = execute(cmd);
                // Output values exist only after execution, so the copy must follow execute(cmd);
                // if execute throws, nothing is written back.
                CopyOutput(cmd, paras);
                return result;
            }
        }

        /// <summary>
        /// 执行存储过程，返回结果集
        /// </summary>
        public static DataTable GetDataTable(string procName, params SqlParameter[] paras)
        {
            return Run(procName, paras, cmd =>
            {
                DataTable dt = new DataTable();
                // The adapter runs the command on the already open connection; the using in Run
                // closes it afterwards.
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            });
        }

        /// <summary>
        /// 执行存储过程，返回影响行数
        /// </summary>
        public static int ExecNonQuery(string procName, params SqlParameter[] paras)
        {
            return Run(procName, paras, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 执行存储过程，返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string procName, params SqlParameter[] paras)
        {
            // Returns null when the procedure yields no rows.
            return Run(procName, paras, cmd => cmd.ExecuteScalar());
        }
    }
}
