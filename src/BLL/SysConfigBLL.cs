/*
 * Reads and saves the single system-parameter record through the static SysConfinDAL, with no
 * instance state of its own.
 */
using EVRIRIX.Model;

namespace EVRIRIX.BLL
{
    /// <summary>
    /// 系统参数业务层：直接调用 SysConfinDAL 并原样返回结果
    /// </summary>
    public class SysConfigBLL
    {
        public SysConfig ReturnSysConfig()
        {
            SysConfig sc = DAL.SysConfinDAL.ReturnSysCofing();
            return sc;
        }

        public bool UpdateSysConfig(SysConfig sc)
        {
            bool result = DAL.SysConfinDAL.UpdateSysConfig(sc);
            return result;
        }
    }
}
