namespace EVRIRIX.VALTAVIO
{
    public partial class MapArea
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
