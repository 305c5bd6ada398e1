/*
 * Binds every user to the LvUsers list view, only on the first request and not on postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVRIRIX.Model;
using EVRIRIX.BLL;

namespace EVRIRIX.DataCenterJS
{
    public partial class UsersGetDataAll : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                UsersBLL us = new UsersBLL();
                LvUsers.DataSource = us.GetUsersListAll();
                LvUsers.DataBind();
            }
        }
    }
}
