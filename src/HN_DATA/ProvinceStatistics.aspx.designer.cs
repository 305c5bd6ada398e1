namespace EVRIRIX.HN_DATA
{
    public partial class ProvinceStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
