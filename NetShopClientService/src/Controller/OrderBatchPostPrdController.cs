/*
 * Exposes to the batch-shipping form the service calls it needs. These are shipping-company lists,
 * order and order-product lookups, address text, related send-goods records and two ways to save
 * deliveries. Apart from the second SaveDelivery overload, each method forwards its arguments
 * unchanged to the one service instance made in the constructor. That overload chains two service
 * calls. First it saves the deliveries, then it passes the result to the upload-task step, which
 * splits orders into new pending uploads and orders that already have an upload task.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单批量发货Controller
    /// </summary>
    public class OrderBatchPostPrdController : BaseController
    {
        /// <summary>
        /// The single service instance every method forwards to.
        /// </summary>
        private OrderBatchPostPrdService service;

        public OrderBatchPostPrdController()
        {
            this.service = new OrderBatchPostPrdService();
        }

        /// <summary>
        /// Companies are read per system id; GetQQShipCompany and GetSelfCreateLogistics below take
        /// no system id.
        /// </summary>
        public DataTable GetShipCompany(int sysid)
        {
            return service.GetShipCompany(sysid);
        }

        public Entity GetOrderInfo(string orderCode)
        {
            return service.GetOrderInfo(orderCode);
        }

        public DataTable GetOrderProduct(string orderCode)
        {
            return service.GetOrderProduct(orderCode);
        }

        /// <summary>
        /// The text is written into addressStr by reference. The returned bool is the service's
        /// result.
        /// </summary>
        public bool GetAddressInfo(int districtId, ref string addressStr)
        {
            return service.GetAddressInfo(districtId, ref addressStr);
        }

        public string GetDetailAddressInfo(int deliveryAddressId)
        {
            return service.GetDetailAddressInfo(deliveryAddressId);
        }

        /// <summary>
        /// Looks orders up by id; GetOrderBillsByCodes below does the same by order code. Both take
        /// untyped ArrayLists.
        /// </summary>
        public List<DataRow> GetOrderBillsByids(ArrayList orderIds)
        {
            return service.GetOrderBillsByids(orderIds);
        }

        /// <summary>
        /// orderIds is passed by reference, so the service can write back to the caller.
        /// </summary>
        public bool SaveDelivery(IList<string> orderCodeList, IList<string> sellerMessageList, BatchLogisticsUclDTO logisticsDTO, ref string orderIds)
        {
            return service.SaveDelivery(orderCodeList, sellerMessageList, logisticsDTO, ref orderIds);
        }

        /// <summary>
        /// 保存发货信息，返回需要创建上传任务的待上传数据；dicUploadState 为已有上传任务的订单及其上传状态
        /// </summary>
        public List<WaitUploadDataDTO> SaveDelivery(List<OrderSaveMessageDTO> orderList, string shopName, int sysId, out Dictionary<int, UploadStateEnum> dicUploadState)
        {
            List<WaitUploadDataDTO> newWaitDtoList;
            // Order matters: the deliveries are saved first, and their result is what GetOrderTask
            // works on. GetOrderTask fills newWaitDtoList and returns the state of orders that
            // already have tasks, so one call feeds both outputs.
            dicUploadState = service.GetOrderTask(service.SaveDelivery(orderList, shopName), out newWaitDtoList, sysId);
            return newWaitDtoList;
        }

        public DataTable GetSendGoodsRelOrder(string orderCode)
        {
            return service.GetSendGoodsRelOrder(orderCode);
        }

        /// <summary>
        /// The lookup depends on both the order state and the related order code.
        /// </summary>
        public Entity GetOrderRel(int orderState, string orderCodeRel)
        {
            return service.GetOrderRel(orderState, orderCodeRel);
        }

        public int GetShopIdByOrderCode(string orderCode)
        {
            return service.GetShopIdByOrderCode(orderCode);
        }

        public Entity GetBillSendGoodsRelOrder(string orderCode)
        {
            return service.GetBillSendGoodsRelOrder(orderCode);
        }

        /// <summary>
        /// The parameter name is kept as it stands and is passed straight through as the operation
        /// record id.
        /// </summary>
        public Entity GetBillSendGoodsOperation(int bill_sendGoodsOperation_id)
        {
            return service.GetBillSendGoodsOperation(bill_sendGoodsOperation_id);
        }

        public Entity GetBillDeliveryAddress(int shopId)
        {
            return service.GetBillDeliveryAddress(shopId);
        }

        public List<DataRow> GetOrderBillsByCodes(ArrayList codes)
        {
            return service.GetOrderBillsByCodes(codes);
        }

        public DataTable GetQQShipCompany()
        {
            return service.GetQQShipCompany();
        }

        public DataTable GetSelfCreateLogistics()
        {
            return service.GetSelfCreateLogistics();
        }
    }
}
