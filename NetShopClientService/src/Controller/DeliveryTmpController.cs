/*
 * Forwards delivery-bill template work to a DeliveryTmpService held by the controller: listing
 * system templates, loading the template list by a nullable show flag, saving one template and
 * deleting by id. Nothing is caught here, so service exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 发货单模板Controller
    /// </summary>
    public class DeliveryTmpController : BaseController
    {
        private DeliveryTmpService service;

        public DeliveryTmpController()
        {
            this.service = new DeliveryTmpService();
        }

        public List<DeliveryTemplateDTO> GetSystemTmpList(bool? isSystemTmp)
        {
            return service.GetSystemTmpList(isSystemTmp);
        }

        /// <summary>
        /// A null show value is passed through as is; how it filters is left to the service.
        /// </summary>
        public void OnLoadTmp(bool? show, out List<DeliveryTemplateDTO> lstTmpDTO)
        {
            lstTmpDTO = service.GetDeliveryTmpList(show);
        }

        public void OnSave(DeliveryTemplateDTO deliveryTemplateDTO)
        {
            service.Save(deliveryTemplateDTO);
        }

        public void OnDelete(int templateId)
        {
            service.Delete(templateId);
        }
    }
}
