namespace EVRIRIX.HN_DATA
{
    public partial class DataStatistics
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
