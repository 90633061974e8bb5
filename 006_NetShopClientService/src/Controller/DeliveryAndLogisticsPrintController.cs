using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 发货单、快递单打印Controller
    /// </summary>
    public class DeliveryAndLogisticsPrintController : BaseController
    {
        private DeliveryAndLogisticsPrintService service;

        public DeliveryAndLogisticsPrintController()
        {
            this.service = new DeliveryAndLogisticsPrintService();
        }

        public DeliveryAddressDTO GetDeliveryAddressDto(int deliveryaddressId)
        {
            return service.GetDeliveryAddressDto(deliveryaddressId);
        }

        public int GetLogisticsCompanyIdBy(int sysShipCompanyId)
        {
            return service.GetLogisticsCompanyIdBy(sysShipCompanyId);
        }

        public DeliveryAddressDTO GetDefaultDeliveryAddressDto(int shopId)
        {
            return service.GetDefaultDeliveryAddressDto(shopId);
        }

        public Entity GetSysLogisticsCompanyBy(int shipCompanyId, int sysId)
        {
            return service.GetSysLogisticsCompanyBy(shipCompanyId, sysId);
        }
    }
}
