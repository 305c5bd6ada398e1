namespace EVRIRIX.GPRS
{
    public partial class Map
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox sendMsg;
        protected global::System.Web.UI.WebControls.TextBox sendTimes;
    }
}
