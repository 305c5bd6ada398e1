/*
 * Serves plain-text responses from the action and id request values. GetCityLists writes every
 * city as JSON, and GetOneCity writes the city whose code matches the session rank level. A
 * positive id deletes that city and then redirects to the city management page. The action and id
 * checks are separate ifs, so one request can both write JSON and delete.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// City 的摘要说明
    /// </summary>
    public class City : IHttpHandler,IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            string action = context.Request["action"];
            // Convert.ToInt32 turns a missing id into 0, so requests that only give an action skip
            // the delete. Non-numeric text throws FormatException.
            int id = Convert.ToInt32(context.Request["id"]);

            //表示这是来获取城市列表请求
            if (action == "GetCityLists")
            {
                CityBLL cb = new CityBLL();
                List<HCity> list = cb.GetCityListAll();
                
                JavaScriptSerializer jsn = new JavaScriptSerializer();
                context.Response.Write(jsn.Serialize(list));
            }

            //表示是登录之后，在主界面直接获取的一种城市信息
            if (action == "GetOneCity")
            {
                // The session must already hold ranklevel. Only its first three characters form
                // the city code: "12345" looks up "123", while "12" is used whole.
                string rankLevel = context.Session["ranklevel"].ToString();
                if (rankLevel.Length > 3)
                {
                    rankLevel = rankLevel.Substring(0, 3);
                }
                HCity hc = new CityBLL().GetCityBySelfCode(rankLevel);
                JavaScriptSerializer jsn = new JavaScriptSerializer();
                context.Response.Write(jsn.Serialize(hc));

            }
            //利用id来进行删除
            if (id > 0)
            {
                int result = new CityBLL().DeleteCityById(id);
                // When no row is affected, nothing is written and the response body stays empty.
                if (result > 0)
                {
                    context.Response.Redirect("../HN_City/CityMgr.aspx");
                }
            }
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
