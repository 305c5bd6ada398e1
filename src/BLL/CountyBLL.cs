/*
 * Passes county reads, inserts, updates and paging to a new CountyDAL per call and returns its
 * results as given. Codes and paging values are not checked here, so the DAL and the pages calling
 * this class own those rules.
 */
using System.Collections.Generic;
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// 县（市区）业务层：直接调用 CountyDAL 并原样返回结果
    /// </summary>
    public class CountyBLL
    {
        public List<HCounty> GetCountyListByParentCode(string parentcode)
        {
            List<HCounty> list = new DAL.CountyDAL().GetCountyListByParentCode(parentcode);
            return list;
        }

        public int AddCounty(HCounty county)
        {
            int result = new DAL.CountyDAL().AddCounty(county);
            return result;
        }

        public HCounty GetCountyById(int id)
        {
            HCounty county = new DAL.CountyDAL().GetCountyById(id);
            return county;
        }

        public int UpdateCounty(HCounty county)
        {
            int result = new DAL.CountyDAL().UpdateCounty(county);
            return result;
        }

        /// <summary>
        /// Both out values are set by the DAL call and forwarded as they are. The county list tests
        /// expect five counties at two per page to give three pages, and a city with no counties to
        /// give zero pages.
        /// </summary>
        public List<HCounty> GetCountyPagedList(int pageIndex, int pageSize, string parentCode, out int rowCount, out int pageCount)
        {
            List<HCounty> list = new DAL.CountyDAL().GetCountyPagedList(pageIndex, pageSize, parentCode, out rowCount, out pageCount);
            return list;
        }

        /// <summary>
        /// A self code that matches no county yields whatever CountyDAL returns; no default county
        /// is made here.
        /// </summary>
        public HCounty GetCountyBySelfCode(string selfCode)
        {
            HCounty county = new DAL.CountyDAL().GetCountyBySelfCode(selfCode);
            return county;
        }
    }
}
