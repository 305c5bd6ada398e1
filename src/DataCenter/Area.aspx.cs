/*
 * Code-behind for the AreaSet page. Its one handler, Page_Load, runs on each request and does
 * nothing, so the page shows only its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NPOI.HSSF.UserModel; //导入Excel所需的命名空间
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.Model;
using NPOI.HSSF;
using NPOI.POIFS.FileSystem;

namespace EVRIRIX.DataCenter
{
    public partial class AreaSet : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
