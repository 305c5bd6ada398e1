/*
 * Each method creates a new EquipOnLineDAL, passes the record and any extra argument through
 * unchanged, and returns its integer result. No checks are added in this layer.
 */
namespace EVRIRIX.BLL
{
    public class EquipOnlineBLL
    {
        public int AddDataOnTime00(Model.EquipOnline eo,string flage)
        {

           int result= new DAL.EquipOnLineDAL().AddDataOnTime00(eo, flage);
            return result;
        }

        public int UpdateOnHour(Model.EquipOnline eo,int hourNum)
        {
            int result = new DAL.EquipOnLineDAL().UpdateOnHour(eo,hourNum);
            return result;
        }

        /// <summary>
        /// Passes on the DAL's existence check, which is documented as 1 for found and 0 for not
        /// found.
        /// </summary>
        public int IsHavePhoneAndDateAdd(Model.EquipOnline eo)
        {
            int result = new DAL.EquipOnLineDAL().IsHavePhoneAndDateAdd(eo);
            return result;
        }

    }
}
