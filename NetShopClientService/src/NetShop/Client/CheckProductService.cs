/*
 * Returns the sys_sysEnumItem rows for one sysId whose enumTypeCode equals the number parsed from
 * yflx; long.Parse throws when yflx is not numeric text.
 */
using System.Data;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public class CheckProductService
    {
        public DataTable GetShipWayValue(int sysId,string yflx)
        {
            Entity ety = new Entity("sys_sysEnumItem");

            long enumTypeCode = long.Parse(yflx);

            return ety.FindDtByWhere("sysId =" + sysId +" and enumTypeCode="+enumTypeCode);
        }


      
    }
}
