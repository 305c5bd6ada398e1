/*
 * Offers a button that calls SocketListen.StartListen on the loopback address, port 8888, then
 * shows a confirmation label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.DAL
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            SocketListen.StartListen("127.0.0.1", 8888);
            // The label is set only after StartListen returns, so an exception from that call
            // leaves the label unchanged.
            Label1.Text = "启动成功";
        }

        protected void Button2_Click(object sender, EventArgs e)
        {

        }
    }
}
