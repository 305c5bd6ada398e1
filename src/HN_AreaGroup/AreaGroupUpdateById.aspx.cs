/*
 * Edit page for one area group chosen by the id query value: it fills the form from AreaGroupBLL
 * on first load and saves the edited name and notes back through UpdateById.
 */
using System;
using System.Web.UI;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_AreaGroup
{
    public partial class AreaGroupUpdateById : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToInt32 returns 0 when the id parameter is absent.
            var id = Convert.ToInt32(Request["id"]);
            // Filling only on the first request keeps the user's edits from being overwritten on
            // postback.
            if (!IsPostBack)
            {
                var mod = new AreaGroupBLL().GetDataById(id);
                txtGroupName.Text = mod.Name;
                txtNotes.Text = mod.Notes;
            }
        }

        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("AreaGroupMgr.aspx");
        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            var id = Convert.ToInt32(Request["id"]);
            var mod = new Model.AreaGroup
                {
                    ID = id,
                    Name = txtGroupName.Text,
                    Notes = txtNotes.Text
                };
            var bll = new AreaGroupBLL();
           int i= bll.UpdateById(mod);
           // The page returns to the list only when UpdateById reports a value above zero;
           // otherwise it stays without any message.
           if (i > 0)
           {
               Response.Redirect("AreaGroupMgr.aspx");
           }
        }
    }
}
