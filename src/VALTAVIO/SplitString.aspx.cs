/*
 * A button splits a fixed literal on "js", ignoring case, and shows the first piece.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text.RegularExpressions;

namespace EVRIRIX.VALTAVIO
{
    public partial class SplitString : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            
            string s = "aaajsbbbjsccc";

            // Regex.Split turns "aaajsbbbjsccc" into "aaa", "bbb" and "ccc", so the label shows
            // "aaa". With IgnoreCase, "JS" would split the same way.
            string[] s_array = System.Text.RegularExpressions.Regex.Split(s, "js", RegexOptions.IgnoreCase);

            Label1.Text = s_array[0];  

        }
    }
}
