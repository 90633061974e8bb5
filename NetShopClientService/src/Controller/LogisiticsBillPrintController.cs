/*
 * Wraps logistics bill printing calls so that no exception escapes. Each On* method makes one
 * service call inside try; on failure it stores the exception in the caller's ref parameter and
 * leaves the other ref result untouched. ex is never reset on success, so callers should pass null
 * and check it after each call. Most calls use the shared service field; the template list and the
 * bill lookup create a new service for each call.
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
    /// 快递单打印Controller
    /// </summary>
    public class LogisiticsBillPrintController : BaseController
    {
        /// <summary>
        /// Protected so that LogisiticsBillAdvancedPrintController reuses this same instance.
        /// </summary>
        protected LogisiticsBillPrintService service;

        public LogisiticsBillPrintController()
        {
            this.service = new LogisiticsBillPrintService();
        }

        /// <summary>
        /// 保存打印后的快递单信息（物流公司、运单号、发货地址、发货时间）到订单
        /// </summary>
        public void OnEditLogisticsDetail(LogisiticsBillDetailDTO billDetailDTO, ref Exception ex)
        {
            try
            {
                service.EditLogisticsBill(billDetailDTO);
            }
            catch (Exception e)
            {
                // ex is written only on failure.
                ex = e;
            }
        }

        /// <summary>
        /// 获取快递单模板的打印设置
        /// </summary>
        public void OnGetLogisticsTemplate(string shipCompanyTempleteName, ref DataSet ds, ref Exception ex)
        {
            try
            {
                ds = service.GetLogisticsTemplate(shipCompanyTempleteName);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }

        /// <summary>
        /// 获取显示的快递单模板
        /// </summary>
        public void OnGetLgstTmpDTO(ref List<LogisticsTemplateDTO> lstLgstTmpDTO, ref Exception ex)
        {
            try
            {
                // Passing true asks for displayed templates only, the same argument OnLoadTmp uses
                // when all is false.
                lstLgstTmpDTO = new LogisticsTemplateService().GetLgstTmpDTO(true);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }

        /// <summary>
        /// 获取订单
        /// </summary>
        public void OnBindData(int billId, ref Entity ent, ref Exception ex)
        {
            try
            {
                // ent is replaced only when the lookup succeeds; on failure it keeps whatever the
                // caller passed in.
                ent = new LogisiticsBillDetailService().GetSingleRowBillEntityById(billId);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }

        /// <summary>
        /// 获取发货地址
        /// </summary>
        public void OnGetDeliveryAddress(string deliveryAddressId, string shopId, ref DataTable dtAddress, ref Exception ex)
        {
            try
            {
                // Both ids are passed on as the caller's strings, with no conversion.
                dtAddress = service.GetDeliveryAddress(deliveryAddressId, shopId);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }
    }
}
