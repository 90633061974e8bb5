/*
 * Backs the order list screen. The grid is loaded through Exc, which offers two codes: the second
 * passes true for QQ shops to the same service query. The other methods are direct calls for
 * logistics numbers, counts, grid column settings, deletion, invoices, print flags, export,
 * refreshing chosen orders and reading an order's system. Apart from SaveLogisticsNo and
 * OnRefresh, each method forwards once to the service made in the constructor. Several results
 * come back through ref parameters rather than return values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单列表Controller。ExcCode：GetBindingGrid / GetBindingGridForQQ（订单查询条件）→ [订单表]
    /// </summary>
    public class OrderListController : BaseController
    {
        private OrderListService service;

        public OrderListController()
        {
            this.service = new OrderListService();
        }

        public string GetLogisticsNoRule(int sysShipCompanyId)
        {
            return service.GetLogisticsNoRule(sysShipCompanyId);
        }

        public void SaveLastMailNo(string logistNum, int sysShipCompanyId)
        {
            service.SaveLastMailNo(logistNum, sysShipCompanyId);
        }

        public void SaveLogisticsNo(List<OrderSaveMessageDTO> lstDTO)
        {
            // Each DTO is saved by its own service call. If one throws, the loop stops, and DTOs
            // saved before it stay saved.
            foreach (OrderSaveMessageDTO dto in lstDTO)
            {
                service.SaveLogisticsNo(dto);
            }
        }

        public Entity GetShipCompany(int sysShipCompanyId)
        {
            return service.GetShipCompany(sysShipCompanyId);
        }

        /// <summary>
        /// Counts without the QQ flag. The overload below passes isQQShop and pairs with the
        /// GetBindingGridForQQ query.
        /// </summary>
        public int GetOrderByOrderListDTOCount(OrderListDTO orderlistdto)
        {
            return service.GetOrderByOrderListDTOCount(orderlistdto);
        }

        public int GetOrderByOrderListDTOCount(OrderListDTO orderlistdto, bool isQQShop)
        {
            return service.GetOrderByOrderListDTOCount(orderlistdto, isQQShop);
        }

        /// <summary>
        /// gridViewId is passed by reference so the service can write back the grid's id.
        /// </summary>
        public DataTable GetGridViewColumns(string controlName, string fileName, ref int gridViewId)
        {
            return service.GetGridViewColumns(controlName, fileName, ref gridViewId);
        }

        public void newDownload(IList<DownloadTaskDTO> IDownloadTaskDTO)
        {
            service.newDownload(IDownloadTaskDTO);
        }

        /// <summary>
        /// ids is passed as a single string.
        /// </summary>
        public void DelOrders(string ids)
        {
            service.DelOrders(ids);
        }

        public void UpdateInvoice(List<string> ids)
        {
            service.UpdateInvoice(ids);
        }

        public string GetSysShipCompany(int id)
        {
            return service.GetSysShipCompany(id);
        }

        public int GetDeliveryAddressIdById(int orderid)
        {
            return service.GetDeliveryAddressIdById(orderid);
        }

        /// <summary>
        /// 导出订单：每个订单商品一行，列为导出设置中选中的项
        /// </summary>
        public DataTable GetExportExcelOrder(string ids, int tabIndex)
        {
            return service.GetExportExcelOrder(ids, tabIndex);
        }

        public DataTable GetBillOrderPros(string ordercode)
        {
            return service.GetBillOrderPros(ordercode);
        }

        /// <summary>
        /// This overload takes a string of ids; the one below takes an ArrayList of order codes.
        /// Both set the delivery-print flag.
        /// </summary>
        public void ModifyIsDeliveryPrint(string ids)
        {
            service.ModifyIsDeliveryPrint(ids);
        }

        public void ModifyIsDeliveryPrint(ArrayList orderCodes)
        {
            service.ModifyIsDeliveryPrint(orderCodes);
        }

        public bool CanAppraise(string id)
        {
            return service.CanAppraise(id);
        }
    

        /// <summary>
        /// 重新读取指定订单（逗号分隔的订单Id）
        /// </summary>
        public void OnRefresh(string ids, ref DataTable dt)
        {
            // Two steps in order: fetch only the listed orders, then add the extra columns the
            // grid needs. The result replaces dt rather than merging into it.
            dt = service.DataOrderAddColumn(service.GetSpecialOrders(ids));
        }

        public void OnSaveGridColumns(string columnName, bool visible)
        {
            service.SaveGridColumns(columnName, visible);
        }

        /// <summary>
        /// 当前订单所属系统
        /// </summary>
        public void OnChangeButtonState(object shopId, ref int sysId)
        {
            // sysId is passed by reference, so the caller's value is sent in and the service may
            // overwrite it.
            service.GetSysId(shopId, ref sysId);
        }

        /// <summary>
        /// 当前订单的下单时间和所属系统
        /// </summary>
        public void OnChangeButtonState(object shopId, object billId, ref DateTime billDate, ref int sysId)
        {
            // This overload also fills billDate from the bill id. Both values come back by
            // reference.
            service.GetSysId(shopId, billId, ref billDate, ref sysId);
        }

        /// <summary>
        /// 订单详情页面地址
        /// </summary>
        public void OnCheckOrderDetail(DataRow row, ref string url)
        {
            // The URL is built by the service from the row's data and overwrites url.
            url = service.GetUrl(row);
        }

        /// <summary>
        /// 标记为已打印快递单
        /// </summary>
        public void ModifyPrint(string ids)
        {
            // Sets the print flag for the order ids in the string; the overload below does the
            // same for an ArrayList of order codes.
            service.ModifyIsPrint(ids);
        }

        public void ModifyPrint(ArrayList orderCodes)
        {
            service.ModifyIsPrint(orderCodes);
        }

        protected override IList<object> Exc(string excCode, object[] args)
        {
            if (excCode == "GetBindingGrid")
            {
                // The query object is cast from args[0] and the order table is the only element
                // returned.
                return new List<object> { service.GetOrderByOrderListDTO((OrderListDTO)args[0]) };
            }
            if (excCode == "GetBindingGridForQQ")
            {
                // Same query as GetBindingGrid, with true passed for QQ shops.
                return new List<object> { service.GetOrderByOrderListDTO((OrderListDTO)args[0], true) };
            }
            return base.Exc(excCode, args);
        }
    }
}
