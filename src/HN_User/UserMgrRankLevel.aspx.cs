/*
 * Lists users for the session's ranklevel with "%" appended and binds them to the RpUsers repeater
 * on the first load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_User
{
    public partial class UserMgrRankLevel : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; the "%" suffix turns a session value such as "4101"
            // into "4101%" before the lookup, and a missing session entry makes ToString throw.
            if (!IsPostBack)
            {
                //从会话中取得Ranklevel值
                string ranklevel = Session["ranklevel"].ToString() + "%";

                //获取县用户对象
                List<Users> ulist = new UsersBLL().GetUserListByRankLevel(ranklevel);

                RpUsers.DataSource = ulist;
                // DataBind on the page binds every control on it, including RpUsers, whose
                // DataSource is set just above.
                this.DataBind();
            }
        }
    }
}
