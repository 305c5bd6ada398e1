/*
 * Reads a new terminal's details from the form, builds a Terminal and passes it to TerminalBLL for
 * insertion, returning to the terminal list page on success; reset clears the text inputs and the
 * status selection.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EVRIRIX.BLL;
using EVRIRIX.Model;

namespace EVRIRIX.DataCenterJS
{
    public partial class TerminalInsertData : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            // The category, city and county selections and the hidden fields are not cleared.
            txtPhone.Text = "";
            txtTownName.Text = "";
            txtLeader.Text = "";
            txtLeaderPhone.Text = "";
            txtStatus.Value = "";
            txtLng.Text = "";
            txtLat.Text = "";
            txtNotes.Text = "";

        }
        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            int result = 0;
            Terminal ter = new Terminal();
            ter.Phone = txtPhone.Text.Trim();
            ter.TownName = txtTownName.Text.Trim();
            ter.AreaCode = "000";
            ter.Leader = txtLeader.Text.Trim();
            ter.LeaderPhone = txtLeaderPhone.Text.Trim();
            ter.Statuss = txtStatus.Value;
            ter.Lng = Convert.ToDouble(txtLng.Text.Trim());
            ter.Lat = Convert.ToDouble(txtLat.Text.Trim());
            ter.RankLevel = HidCounty.Value;
            ter.Category = txtCatgeory.Value;
            // Stored as text in the server culture's short date format.
            ter.AddDate = DateTime.Now.ToShortDateString();
            ter.Notes = txtNotes.Text.Trim();
            result = TerminalBLL.InsertTerminalData(ter);
            // Only a positive result counts as success; zero or below keeps the user here with a
            // message.
            if (result > 0)
            {
                Response.Redirect("../HN_Terminal/TerminalMgrPC.aspx",true);
            }
            else
            {
                Label1.Text = "插入失败";
            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("../HN_Terminal/TerminalMgrPC.aspx", true);
        }
    }
}
