/*
 * Adds label, company, template and system-name lookups for advanced bill printing, all forwarded
 * to the protected service that the base constructor creates.
 */
using System.Data;

using NetShop.Client.DTO;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 快递单高级打印Controller
    /// </summary>
    public class LogisiticsBillAdvancedPrintController : LogisiticsBillPrintController
    {
        public LoginsiticsLabelShowDTO LableGetShow(int shipTemplateId)
        {
            return service.LableGetShow(shipTemplateId);
        }

        public int GetShipCompanyIdByOrderId(int orderId)
        {
            return service.GetShipCompanyIdByOrderId(orderId);
        }

        public DataTable GetTemplateStaticInfos(int shipTemplateId)
        {
            return service.GetTemplateStaticInfos(shipTemplateId);
        }

        public string GetSysNameBySysId(int sysId)
        {
            // The controller's GetSysNameBySysId maps to the service's GetSysNameByID.
            return service.GetSysNameByID(sysId);
        }
    }
}
