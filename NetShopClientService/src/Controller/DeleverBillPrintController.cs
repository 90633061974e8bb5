/*
 * Reads and writes the delivery-bill print settings through the service field inherited from
 * LogisiticsBillPrintController, and loads an order's goods through a new
 * LogisiticsBillDetailService on each call, either as a DataTable or as a DTO list.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 发货单打印Controller
    /// </summary>
    public class DeleverBillPrintController : LogisiticsBillPrintController
    {
        /// <summary>
        /// 读取发货单打印设置
        /// </summary>
        public void OnGetSettings(ref LogisiticsBillPrintSettingDTO dto, ref Exception ex)
        {
            // Failures come back through ex instead of being thrown; on success ex is left as
            // passed in, and on failure dto keeps its prior value.
            try
            {
                dto = service.ReadPrintCnt();
            }
            catch (Exception e)
            {
                ex = e;
            }
        }

        /// <summary>
        /// 保存发货单打印设置
        /// </summary>
        public void OnWriteSettings(LogisiticsBillPrintSettingDTO dto)
        {
            // Unlike reading, saving catches nothing, so any exception reaches the caller.
            service.WritePrintCnt(dto);
        }

        /// <summary>
        /// 订单的商品
        /// </summary>
        public void BindOrderGoodsList(string orderCode, ref DataTable dtGoods, int sysId)
        {
            dtGoods = new LogisiticsBillDetailService().GetGoodsByBillId(orderCode, sysId);
        }

        public void BindOrderGoodsList(string orderCode, ref List<LoginsiticsBillProDTO> lstGoods, int sysId)
        {
            lstGoods = new LogisiticsBillDetailService().GetGoodsByBillCode(orderCode, sysId);
        }
    }
}
