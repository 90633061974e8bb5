using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品简称Controller
    /// </summary>
    public class OrderItemShortNameController : BaseController
    {
        private OrderItemShortNameService service;

        public OrderItemShortNameController()
        {
            this.service = new OrderItemShortNameService();
        }

        public void SaveOrUpdateItemShortName(OrderItemShortNameDTO dto)
        {
            service.SaveOrUpdateItemShortName(dto);
        }

        public void DelItemShortName(int id)
        {
            service.DelItemShortName(id);
        }
    }
}
