namespace EVRIRIX.HN_City
{
    public partial class CityMgr
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater RpCity;
    }
}
