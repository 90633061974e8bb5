using System;

namespace NetShop.Common
{
    /// <summary>
    /// One SKU line of an after-sales bill, linked by SaleCheckId to the bill and SaleCheckItemId
    /// to its item row.
    /// </summary>
    public class SaleCheckItemSkuDTO
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 售后单ID
        /// </summary>
        public int SaleCheckId { get; set; }
        /// <summary>
        /// 售后单子表ID
        /// </summary>
        public int SaleCheckItemId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 商品SKUID
        /// </summary>
        public int ItemSkuId { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public int Nums { get; set; }
        /// <summary>
        /// 商品卖价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 商品总额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 退款理由
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// 成本单价
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 成本总额
        /// </summary>
        public decimal CostAmount { get; set; }
    }
}
