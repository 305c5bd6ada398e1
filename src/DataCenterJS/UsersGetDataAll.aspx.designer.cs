namespace EVRIRIX.DataCenterJS
{
    public partial class UsersGetDataAll
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ListView LvUsers;
    }
}
