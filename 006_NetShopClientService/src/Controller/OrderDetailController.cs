using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单详情Controller
    /// </summary>
    public class OrderDetailController : BaseController
    {
        private OrderDetailService service;

        public OrderDetailController()
        {
            this.service = new OrderDetailService();
        }

        public void SaveMessage(OrderSaveMessageDTO dto)
        {
            service.SaveMessage(dto);
        }

        public void SaveShortTitle(LoginsiticsBillProDTO billProDTO, int shopid)
        {
            service.SaveShortTitle(billProDTO, shopid);
        }

        public void SaveShortTitle(OrderItemShortNameDTO DTO)
        {
            service.SaveShortTitle(DTO);
        }

        public void saveInvoiceTitle(LoginsiticsBillProDTO billProDTO)
        {
            service.saveInvoiceTitle(billProDTO);
        }
    }
}
