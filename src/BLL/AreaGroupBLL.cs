/*
 * Forwards each area-group request to a new AreaGroupDAL made for that call and hands back its
 * value untouched. No state is kept between calls, and no argument is checked here, so the DAL
 * alone decides what a null rank level or an unknown id produces.
 */
using System.Collections.Generic;
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// 区域分组业务层：直接调用 AreaGroupDAL 并原样返回结果
    /// </summary>
    public class AreaGroupBLL
    {
        public int GetAreaCodeMax(string ranklevel)
        {
            int result = new DAL.AreaGroupDAL().GetAreaCodeMax(ranklevel);
            return result;
        }

        /// <summary>
        /// The int is the DAL's own result; success is not judged here, so a caller must read it as
        /// the DAL reports it.
        /// </summary>
        public int AddNewGroup(AreaGroup ag)
        {
            int result = new DAL.AreaGroupDAL().AddNewGroup(ag);
            return result;
        }

        public List<AreaGroup> GetListByRankLevel(string ranklevel)
        {
            List<AreaGroup> list = new DAL.AreaGroupDAL().GetListByRankLevel(ranklevel);
            return list;
        }

        public AreaGroup GetDataById(int id)
        {
            AreaGroup ag = new DAL.AreaGroupDAL().GetDataById(id);
            return ag;
        }

        public int UpdateById(AreaGroup ag)
        {
            int result = new DAL.AreaGroupDAL().UpdateById(ag);
            return result;
        }
    }
}
