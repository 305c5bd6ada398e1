/*
 * Lists every city in the RpCity repeater on the first request. Deletion happens through the City
 * handler, which redirects back here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EVRIRIX.Model;
using EVRIRIX.BLL;
namespace EVRIRIX.HN_City
{
    public partial class CityMgr : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataBindCityList();
            }
        }
        /// <summary>
        /// 搜索所有市级数据
        /// </summary>
        private void DataBindCityList()
        {
            List<HCity> list = new CityBLL().GetCityListAll();
            // Only a null list shows the no-data message. An empty, non-null list binds an empty
            // repeater without any text.
            if (list != null)
            {
                RpCity.DataSource = list;
                RpCity.DataBind();
            }
            else
            {
                Label1.Text = "城市列表无数据";
            }
        }
    }
}
