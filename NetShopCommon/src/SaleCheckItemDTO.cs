/*
 * Holds one line of a sales document as settable properties; nothing links Amount to Price and
 * Nums, and Nums is a double, so fractional quantities fit.
 */
using System;

namespace NetShop.Common
{
    public class SaleCheckItemDTO
    {
        public int Id { get; set; }//序号
        public int SaleCheckId { get; set; }//销售单序号
        public int ItemId { get; set; }//货物序号
        public string UnitName { get; set; }//计量单位
        public string DetailInfo { get; set; }//商品详细情况
        public double Nums { get; set; }//数量
        public decimal Amount { get; set; }//金额
        public string Remark { get; set; }//备注
        public DateTime ModifyTime { get; set; }
        public decimal Price { get; set; }//单价
    }
}
