using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// One line of an order. Most values are nullable, so null means absent rather than zero. The
    /// cur* fields keep current values beside the originals.
    /// </summary>
    public class OrderProductPropertyDTO
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 账单表Id
        /// </summary>
        public int bill_order_id { get; set; }
        /// <summary>
        /// 账单编码
        /// </summary>
        public string orderCode { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public int? productId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string productName { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string productGUID { get; set; }
        /// <summary>
        /// 商品线上Id
        /// </summary>
        public string productOnlineKey { get; set; }
        /// <summary>
        /// 商品详细条件
        /// </summary>
        public string productSellProperty { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string photo { get; set; }
        /// <summary>
        /// 商品退货
        /// </summary>
        public int? productState { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal? price { get; set; }
        /// <summary>
        /// 商品数量
        /// </summary>
        public int? nums { get; set; }
        /// <summary>
        /// 商品调价数
        /// </summary>
        public decimal? adjustFee { get; set; }
        /// <summary>
        /// 商品总额数
        /// </summary>
        public decimal? totalPrice { get; set; }
        /// <summary>
        /// 商品修改时间
        /// </summary>
        public DateTime? modifyTime { get; set; }
        /// <summary>
        /// 当前商品状态
        /// </summary>
        public int? curProductState { get; set; }
        /// <summary>
        /// 当前商品总额
        /// </summary>
        public decimal? curTotalPrice { get; set; }
        /// <summary>
        /// 当前商品调价
        /// </summary>
        public decimal? curAdjustFee { get; set; }
        /// <summary>
        /// Stored as int.
        /// </summary>
        public int shortTitle { get; set; }

        /// <summary>
        /// Product outer code; skuOuterCode below is per SKU.
        /// </summary>
        public string outerCode { get; set; }

        /// <summary>
        /// Online key of the SKU.
        /// </summary>
        public string skuOnlineKey { get; set; }

        public string skuOuterCode { get; set; }

        /// <summary>
        /// Invoice fields carried with the line.
        /// </summary>
        public string invoiceRequirement { get; set; }

        public string buyerSelectedInvoiceCategory { get; set; }

        public string invoiceTitle { get; set; }

        public string invoiceInformation { get; set; }
    }
}
