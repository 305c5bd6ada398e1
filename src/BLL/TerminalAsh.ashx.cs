/*
 * Serves HTTP requests about weather terminals, with the work chosen by the action, id and
 * sendaction request values. It returns map data and status counts as JSON, deletes a terminal by
 * id, and sends a message to one phone, to every phone in a table, or to phones picked by area or
 * rank level. Each branch is its own if, so a request carrying several of these values runs every
 * matching branch in turn and writes their outputs one after another. The message branches take
 * the sender from the session values username and ranklevel and pass a phone list to
 * SocketListen.BtnSendMsgToAll.
 */
using EVRIRIX.BLL;
using EVRIRIX.DAL;
using EVRIRIX.Model;
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using System.Data.SqlClient;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// TerminalAsh 的摘要说明
    /// </summary>
    public class TerminalAsh : IHttpHandler, IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            // HttpRequest's indexer looks in the query string, form, cookies and server variables.
            // A missing key gives null, which matches no action string, so that branch is skipped.
            string action = context.Request["action"];
            string id = context.Request["id"];
            string sendaction = context.Request["sendaction"];

            //给气象终端地图界面提供数据
            if (action == "getDataForMap")
            {
                DataTable dt = SqlHelper.GetDataTable("TerminalGetDataForMap");

                List<Terminal> ter = new List<Terminal>();
                foreach (DataRow dr in dt.Rows)
                {
                    ter.Add(new Terminal()
                    {
                        Phone = Convert.ToString(dr["Phone"]),
                        TownName = Convert.ToString(dr["TownName"]),
                        Leader = Convert.ToString(dr["Leader"]),
                        LeaderPhone = Convert.ToString(dr["LeaderPhone"]),
                        Statuss = Convert.ToString(dr["Statuss"]),
                        Lng = Convert.ToDouble(dr["Lng"]),
                        Lat = Convert.ToDouble(dr["Lat"]),
                        AddDate = dr["AddDate"].ToString().Split(' ')[0]
                    });
                }

                JavaScriptSerializer jsonSerialize = new JavaScriptSerializer();
                context.Response.Write(jsonSerialize.Serialize(ter));
            }

            // This check does not depend on action, so any request with a non-empty id goes to the
            // delete. Convert.ToInt32 throws FormatException if id is not numeric.
            if (!string.IsNullOrEmpty(id))
            {
                int result = 0;
                int termId = Convert.ToInt32(id);
                string zhiLingSql = "TerminalDeleteById";
                SqlParameter[] zhiLingParams = {
                                                   new SqlParameter("@Id",SqlDbType.Int)

                                               };
                zhiLingParams[0].Value = termId;
                result = TerminalBLL.DeleteTerminalData(zhiLingSql, zhiLingParams);
                if (result > 0)
                {
                    // Redirect with true ends the response, so no later branch runs after a delete
                    // that affected rows. When the result is 0, nothing is written and the checks
                    // below still run.
                    context.Response.Redirect("../HN_Terminal/TerminalMgrPC.aspx", true);
                }
            }


            if (sendaction == "sendMsg")
            {
                // The username and ranklevel session entries must exist, because ToString on a
                // missing entry throws NullReferenceException. The single phone is wrapped in a
                // list so that the same sender method serves single and group sends.
                string userName = context.Session["username"].ToString();
                string ranklevel = context.Session["ranklevel"].ToString();
                string message = context.Request["sendMsg"];
                string phone = context.Request["phone"];
                List<string> phones = new List<string>();
                phones.Add(phone);
                string sendTimes = context.Request["sendTimes"];
                SocketListen.BtnSendMsgToAll(phones, userName, message, sendTimes, ranklevel);
                context.Response.Write("ok");
            }

            //群发信息
            if (action == "sendMsgGroup")
            {
                string userName = context.Session["username"].ToString();
                string ranklevel = context.Session["ranklevel"].ToString();
                string message = context.Request["sendMsg"];
                string sendTimes = context.Request["sendTimes"];
                string zhiLingSql = "TerminalGetPhoneForSendMsg";
                DataTable dt = TerminalBLL.GetTerminalTable(zhiLingSql);
                List<string> phones = new List<string>();
                // With no rows, no message is sent and no "ok" is written, so the response body
                // stays empty.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        phones.Add(dr["Phone"].ToString().Trim());
                    }
                    SocketListen.BtnSendMsgToAll(phones, userName, message, sendTimes, ranklevel);
                    context.Response.Write("ok");
                }
            }

            if (action == "sendMsgGroups")
            {
                string userName = context.Session["username"].ToString();
                string ranklevel = context.Session["ranklevel"].ToString();
                string areaCode = context.Request["areaCode"];
                string message = context.Request["sendMsg"];
                string sendTimes = context.Request["sendTimes"];
                // This reads the same session key as ranklevel. It is used only when areaCode is
                // "1"; any other areaCode, including null, is looked up as an area code.
                string rankLevel = context.Session["ranklevel"].ToString();
                List<string> phones;
                if (areaCode == "1")
                {
                    phones = TerminalBLL.GetPhonesByRankLevel(rankLevel);
                }
                else
                {
                    phones = TerminalBLL.GetPhonesByAreaCode(areaCode);
                }
                SocketListen.BtnSendMsgToAll(phones, userName, message, sendTimes, ranklevel);
                context.Response.Write("ok");
            }
            if (action == "GetTerminalListByRankLevel")
            {
                string selfCode = context.Request["selfCode"];
                List<Terminal> ter = TerminalBLL.GetTerminlListByRankLevel(selfCode);
                JavaScriptSerializer jsonSerialize = new JavaScriptSerializer();
                context.Response.Write(jsonSerialize.Serialize(ter));
            }
            if (action == "GetTerminalTongJiData")
            {
                string selfCode = context.Request["selfCode"];
                // For example, "4301" becomes "4301%", and a missing selfCode becomes "%" because
                // null plus a string gives just the string.
                selfCode = selfCode+ "%";
                // Indexes 0 to 2 hold the total, online and offline counts for "0", and indexes 3
                // to 5 hold the same counts for "1". The result is serialized as a JSON array of
                // six integers.
                int[] counts = new int[6] ;

                counts[0] = TerminalBLL.GetNumberALLByRankLevel(selfCode, "0");
                counts[1] = TerminalBLL.GetNumberByStatusAndCounty("在线", selfCode, "0");
                counts[2] = TerminalBLL.GetNumberByStatusAndCounty("离线", selfCode, "0");
                counts[3] = TerminalBLL.GetNumberALLByRankLevel(selfCode, "1");
                counts[4] = TerminalBLL.GetNumberByStatusAndCounty("在线", selfCode, "1");
                counts[5] = TerminalBLL.GetNumberByStatusAndCounty("离线", selfCode, "1");

                JavaScriptSerializer jsonSerialize = new JavaScriptSerializer();
                context.Response.Write(jsonSerialize.Serialize(counts));
            }
        }

        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler instance for each request
                // instead of reusing one.
                return false;
            }
        }
    }
}
