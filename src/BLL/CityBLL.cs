/*
 * Passes city lookups, deletes and updates to a fresh CityDAL on each call and returns its results
 * as they come. Nothing is cached, so two calls in a row reach the data layer twice.
 */
using System.Collections.Generic;
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// 城市业务层：直接调用 CityDAL 并原样返回结果
    /// </summary>
    public class CityBLL
    {
        public List<HCity> GetCityListAll()
        {
            // The BLL name GetCityListAll maps onto the DAL's GetCitiesListAll; the list is not
            // sorted or filtered here.
            List<HCity> list = new DAL.CityDAL().GetCitiesListAll();
            return list;
        }

        public HCity GetCityBySelfCode(string selfCode)
        {
            HCity city = new DAL.CityDAL().GetCityBySelfCode(selfCode);
            return city;
        }

        public HCity GetCityById(int id)
        {
            HCity city = new DAL.CityDAL().GetCityById(id);
            return city;
        }

        /// <summary>
        /// The count comes straight from the DAL and is not turned into a success flag, so callers
        /// compare it themselves.
        /// </summary>
        public int DeleteCityById(int id)
        {
            int result = new DAL.CityDAL().DeleteCityById(id);
            return result;
        }

        public int UpdateCity(HCity city)
        {
            int result = new DAL.CityDAL().UpdateCity(city);
            return result;
        }
    }
}
