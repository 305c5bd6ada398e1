namespace EVRIRIX.DataCenterJS
{
    public partial class HistoryInfor1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ObjectDataSource ObjectDataSource1;
        protected global::System.Web.UI.WebControls.ListView ListView1;
    }
}
