using System;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// api.Spu object data.
    /// </summary>
    [Serializable]
    public class GetSpu_Stock : ObdeVioResponse 
    {
        

        /// <summary>
        /// Get or set stockId
        /// </summary>
        [XmlElement("stockId")]
        public long StockId { get; set; }

        /// <summary>
        /// Get or set storeHouseId
        /// </summary>
        [XmlElement("storeHouseId")]
        public long StoreHouseId { get; set; }

        /// <summary>
        /// Get or set skuId
        /// </summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        /// <summary>
        /// Get or set cooperatorId 签约者ID
        /// </summary>
        [XmlElement("cooperatorId")]
        public long CooperatorId { get; set; }

        /// <summary>
        /// Get or set stockCode 商家自编码 最大60个字符 
        /// </summary>
        [XmlElement("stockCode")]
        public string StockCode  { get; set; }

        /// <summary>
        /// Get or set barCode 商家条码 限30个字符
        /// </summary>
        [XmlElement("barCode")]
        public string BarCode  { get; set; }

        /// <summary>
        /// Get or set  stockPrice 库存价格 单位:分
        /// </summary>
        [XmlElement("stockPrice")]
        public long  StockPrice { get; set; }

        /// <summary>
        /// Get or set stockPrePrice 预售价 单位:分
        /// </summary>
        [XmlElement("stockPrePrice")]
        public long  StockPrePrice { get; set; }

        /// <summary>
        /// Get or set stockCostPrice 库存成本价 单位:分
        /// </summary>
        [XmlElement("stockCostPrice")]
        public long  StockCostPrice { get; set; }

        /// <summary>
        /// Get or set stockOrgNum 实物库存数量
        /// </summary>
        [XmlElement("stockOrgNum")]
        public long  StockOrgNum { get; set; }

        /// <summary>
        /// Get or set stockVirtualNum 虚拟库存数量限值
        /// </summary>
        [XmlElement("stockVirtualNum")]
        public long  StockVirtualNum { get; set; }

        /// <summary>
        /// Get or set stockRealNum 实物库存数量
        /// </summary>
        [XmlElement("stockRealNum")]
        public long  StockRealNum { get; set; }

        /// <summary>
        /// Get or set promotionLockNum 促销锁定数量
        /// </summary>
        [XmlElement("promotionLockNum")]
        public long  PromotionLockNum { get; set; }

        /// <summary>
        /// Get or set  normalSellingLock 普通未支付订单锁定数
        /// </summary>
        [XmlElement("normalSellingLock")]
        public long  NormalSellingLock { get; set; }

        /// <summary>
        /// Get or set promotionSellingLock 促销未支付订单锁定量
        /// </summary>
        [XmlElement("promotionSellingLock")]
        public long  PromotionSellingLock { get; set; }

        /// <summary>
        /// Get or set stockEstimateDispatch 商品预计出库时间
        /// </summary>
        [XmlElement("stockEstimateDispatch")]
        public string StockEstimateDispatch  { get; set; }

        /// <summary>
        /// Get or set stockState 出售状态0-草稿 1-可售 2-停售 3-尾品削价
        /// </summary>
        [XmlElement("stockState")]
        public long StockState { get; set; }

        /// <summary>
        /// Get or set stockLimitArea 限定的地区, 每个省级地区用竖线分割，每个省内的市用逗号分割. 省级区域编码+"@"+市区编码（1,2,3,4……）
        /// </summary>
        [XmlElement("stockLimitArea")]
        public string StockLimitArea  { get; set; }

        /// <summary>
        /// Get or set stockLimitRule 规则
        /// </summary>
        [XmlElement("stockLimitRule")]
        public string StockLimitRule  { get; set; }

        /// <summary>
        /// Get or set orderNum 订单进度中订单数
        /// </summary>
        [XmlElement("orderNum")]
        public long  OrderNum { get; set; }

        /// <summary>
        /// Get or set soldNum 已售件数
        /// </summary>
        [XmlElement("soldNum")]
        public long  SoldNum { get; set; }

        /// <summary>
        /// Get or set stockAddTime 库存上架时间
        /// </summary>
        [XmlElement("stockAddTime")]
        public string StockAddTime  { get; set; }

        /// <summary>
        /// Get or set stockLastUpdateTime 最后更新时间
        /// </summary>
        [XmlElement("stockLastUpdateTime")]
        public string StockLastUpdateTime  { get; set; }

        /// <summary>
        /// Get or set stockPayedNum 已付款订单锁定量
        /// </summary>
        [XmlElement("stockPayedNum")]
        public string StockPayedNum  { get; set; }

        /// <summary>
        /// Get or set stockProPayedNum 促销已付款订单锁定量
        /// </summary>
        [XmlElement("stockProPayedNum")]
        public string StockProPayedNum  { get; set; }

        /// <summary>
        /// Get or set stockRealSynNum 实物同步源库存
        /// </summary>
        [XmlElement("stockRealSynNum")]
        public string StockRealSynNum  { get; set; }

        /// <summary>
        /// Get or set stockPromotionDesc 库存推荐词 20~40个汉字
        /// </summary>
        [XmlElement("stockPromotionDesc")]
        public string StockPromotionDesc  { get; set; }        

    }
}
