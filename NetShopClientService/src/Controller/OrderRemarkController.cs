/*
 * Backs the single-order remark form. OnLoad fills the remark DTO and the order's product table by
 * reference. OnCommmit saves the remark. It reports through ref parameters whether saving was
 * allowed and any exception thrown, instead of throwing to the caller.
 */
using System;
using System.Data;

using NetShop.Client.DTO;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 订单备注Controller
    /// </summary>
    public class OrderRemarkController : BaseController
    {
        private OrderRemarkService service;

        public OrderRemarkController()
        {
            this.service = new OrderRemarkService();
        }

        /// <summary>
        /// 加载订单备注和订单商品
        /// </summary>
        public void OnLoad(OrderRemarkDTO dto, ref OrderRemarkDTO orderRemarkDTO, ref DataTable dtProduct)
        {
            // Both reads use the incoming dto, and each overwrites its ref parameter.
            orderRemarkDTO = service.GetOrderRemark(dto);
            dtProduct = service.GetOrderProduct(dto);
        }

        /// <summary>
        /// 保存订单备注；enableSave 为 false 表示订单正在上传，不能保存
        /// </summary>
        public void OnCommmit(OrderRemarkDTO dto, bool isUpload, ref Exception ex, ref bool enableSave)
        {
            try
            {
                // If the save throws, enableSave keeps its incoming value and the exception goes
                // to ex, so callers must check ex as well as enableSave.
                enableSave = service.SaveOrderRemark(dto, isUpload);
            }
            catch (Exception e)
            {
                ex = e;
            }
        }
    }
}
