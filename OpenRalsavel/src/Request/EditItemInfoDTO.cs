using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// Data for editing an item. Every value-type field is nullable, so "not set" stays distinct
    /// from 0. Prices and flags are whole numbers (long?), never fractions. StockInfo holds stock
    /// entries as plain strings, while StockJsonList holds them as StockInfoDTO objects.
    /// RedPacketSupport uses 1 to mean supported.
    /// </summary>
    public class EditItemInfoDTO
    {
        /// <summary>
        /// 卖家uin
        /// </summary>
        public long? SellerUin { get; set; }
        /// <summary>
        /// 商品拍拍编码
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 商品本地编码
        /// </summary>
        public string ItemLocalCode { get; set; }
        /// <summary>
        /// 商品标题
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 商品所在城市ID
        /// </summary>
        public long? CityId { get; set; }
        /// <summary>
        /// 商品所在省份ID
        /// </summary>
        public long? ProvinceId { get; set; }
        /// <summary>
        /// 商品所在国家ID
        /// </summary>
        public long? CountryId { get; set; }
        /// <summary>
        /// 商品属性串
        /// </summary>
        public string Attr { get; set; }
        /// <summary>
        /// 商品属性2串（暂时支持坏新二手属性）
        /// </summary>
        public string Attr2 { get; set; }
        /// <summary>
        /// The category id is text, while the leaf class id ClassId is numeric.
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// 叶子类目id
        /// </summary>
        public long? ClassId { get; set; }
        /// <summary>
        /// 促销主题
        /// </summary>
        public string Theme { get; set; }
        /// <summary>
        /// 商品有效期
        /// </summary>
        public long? ValidDuration { get; set; }
        /// <summary>
        /// 自动重发
        /// </summary>
        public long? AutoReload { get; set; }
        /// <summary>
        /// 商品限购数量
        /// </summary>
        public long? BuyLimit { get; set; }
        /// <summary>
        /// 卖家包邮
        /// </summary>
        public long? SellerPayFreight { get; set; }
        /// <summary>
        /// 运费模版ID
        /// </summary>
        public long? FreightId { get; set; }
        /// <summary>
        /// 平邮价
        /// </summary>
        public long? MailPrice { get; set; }
        /// <summary>
        /// 快递费
        /// </summary>
        public long? ExpressPrice { get; set; }
        /// <summary>
        /// 快递费，EMS价格
        /// </summary>
        public long? EmsPrice { get; set; }
        /// <summary>
        /// 商品货号
        /// </summary>
        public string ProductCode { get; set; }
        /// <summary>
        /// 是否二手
        /// </summary>
        public long? SecondHandItem { get; set; }
        /// <summary>
        /// 是否保修商品
        /// </summary>
        public long? WarrantyItem { get; set; }
        /// <summary>
        /// 是否发票
        /// </summary>
        public long? InvoiceItem { get; set; }
        /// <summary>
        /// 退货承诺
        /// </summary>
        public long? GuaranteeCompensation { get; set; }
        /// <summary>
        /// 7天退款
        /// </summary>
        public long? Guarantee7Days { get; set; }
        /// <summary>
        /// 14天退款
        /// </summary>
        public long? Guarantee14Days { get; set; }
        /// <summary>
        /// 市场价
        /// </summary>
        public long? MarketPrice { get; set; }
        /// <summary>
        /// QQ会员专享折扣
        /// </summary>
        public long? QQVipDiscount { get; set; }
        /// <summary>
        /// 橱窗推荐
        /// </summary>
        public long? WindowItem { get; set; }
        /// <summary>
        /// 尺码说明
        /// </summary>
        public long? SizeTableId { get; set; }
        /// <summary>
        /// 关联商品
        /// </summary>
        public long? RelatedItems { get; set; }
        /// <summary>
        /// 是否红包商品
        /// </summary>
        public long? RedPacketSupport { get; set; }//1支持
        /// <summary>
        /// 多库存信息列表
        /// </summary>
        public IList<string> StockInfo { get; set; }
        /// <summary>
        /// 库存信息JSON列表
        /// </summary>
        public IList<StockInfoDTO> StockJsonList { get; set; }
    }
}
