/*
 * Exposes fixed series text with zero online and offline counts for two categories; Page_Load
 * computes nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.HN_DATA
{
    public partial class XinXiangShi : System.Web.UI.Page
    {
        public string returnValue = "[{name: '在线数量',data: [0,0]}, {name: '离线数量',data: [0,0]}]";
        public string xAxisCategories = "['辉县', '卫辉' ]";


        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
