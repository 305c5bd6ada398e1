/*
 * Two buttons call EquipOnLineDAL directly, without going through the BLL, using a fixed phone
 * number and today's date. Button1 inserts with status "1" and Button2 updates hour 6. Label1
 * changes only when the returned count is above zero.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EVRIRIX.HN_DATA
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Model.EquipOnline model = new Model.EquipOnline();
            model.Phone = "13600000000";
            // The date is kept and the time dropped, so every click on the same day sends the same
            // Phone and DateAdd pair.
            model.DateAdd = DateTime.Now.ToString("yyyy-MM-dd");
            model.OnLine00 = 1;

            int result= new DAL.EquipOnLineDAL().AddDataOnTime00(model, "1");
            if(result>0)
            {
                Label1.Text = "插入成功";
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            Model.EquipOnline model = new Model.EquipOnline();
            model.Phone = "13600000000";
            model.DateAdd = DateTime.Now.ToString("yyyy-MM-dd");

            int hournum = 6;

            int result = new DAL.EquipOnLineDAL().UpdateOnHour(model, hournum);
            // A count of 0 or less leaves Label1 as it was, so a failed update shows no message.
            if (result > 0)
            {
                Label1.Text = "插入成功";
            }

        }
    }
}
