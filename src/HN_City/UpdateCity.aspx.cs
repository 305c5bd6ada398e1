/*
 * Edit page for one city chosen by the id query value. On first load it copies the name, code and
 * coordinates from CityBLL into the text boxes; add_Click parses them back into an HCity, saves
 * it, and returns to CityMgr.aspx on success or shows an error in Label1.
 */
using System;
using System.Web.UI;
using EVRIRIX.BLL;

namespace EVRIRIX.HN_City
{
    public partial class UpdateCity : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                var id = Convert.ToInt32(Request["id"]);
                var mod = new CityBLL().GetCityById(id);
                // An unknown id leaves the form empty rather than failing.
                if (mod == null) return;
                txtCityName.Text = mod.Name;
                txtCityCode.Text = mod.SelfCode;
                txtLng.Text = mod.Lng.ToString();
                txtLat.Text = mod.Lat.ToString();
            }
        }

        /// <summary>
        /// Clears the form in place, without reloading the stored values or leaving the page.
        /// </summary>
        protected void reset_Click(object sender, ImageClickEventArgs e)
        {
            txtCityName.Text = "";
            txtCityCode.Text = "";
            txtLng.Text = "";
            txtLat.Text = "";
        }

        protected void add_Click(object sender, ImageClickEventArgs e)
        {
            var id = Convert.ToInt32(Request["id"]);
            var mod = new Model.HCity
                {
                    ID = id,
                    Name = txtCityName.Text.Trim(),
                    SelfCode = txtCityCode.Text.Trim(),
                    Lng = Convert.ToDouble(txtLng.Text.Trim()),
                    Lat = Convert.ToDouble(txtLat.Text.Trim())
                };
            var bll = new CityBLL();
            var i = bll.UpdateCity(mod);
            // Any return value above zero counts as success.
            if (i > 0)
            {
                Response.Redirect("CityMgr.aspx");
            }
            else
            {
                Label1.Text = "更新数据失败！";
            }
        }
    }
}
