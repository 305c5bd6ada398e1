namespace EVRIRIX.DataCenter
{
    public partial class AddUser
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
