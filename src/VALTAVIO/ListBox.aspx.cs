/*
 * Fills the LB list box with a fixed "选择所有" item whose value is "00". It then adds one item whose
 * text is a new LItems's Name and whose value is its Age.
 */
using EVRIRIX.Model;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.VALTAVIO
{
    public partial class ListBox : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            LB.Items.Add(new ListItem("选择所有", "00"));
            LItems items = new LItems();
            ListItem items2 = new ListItem(items.Name, items.Age.ToString());
            LB.Items.Add(items2);

        }
    }
}
