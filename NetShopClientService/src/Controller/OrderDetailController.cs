/*
 * Connects the order detail view to OrderDetailService. It forwards saves of the seller message,
 * the item short title and the invoice title, and loads the order detail as a single DataSet. Each
 * method is a single pass-through call.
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

        public void SaveShortTitle(OrderItemShortNameDTO DTO)
        {
            service.SaveShortTitle(DTO);
        }

        public void saveInvoiceTitle(LoginsiticsBillProDTO billProDTO)
        {
            service.saveInvoiceTitle(billProDTO);
        }
    

        /// <summary>
        /// 订单详情（订单、订单商品等）
        /// </summary>
        public void BindDetail(string orderId, out DataSet dsDetail)
        {
            // The out DataSet holds whatever the service returns for this order id.
            dsDetail = service.GetOrderDetail(orderId);
        }
    }
}
