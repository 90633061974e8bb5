using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
	/// <summary>
	/// Sku Data Structure.
	/// </summary>
	[Serializable]
	public class Sku 
	{

        ///<summary>
        ///商家id
        ///</summary>
        [XmlElement("cooperatorId")]
        public long CooperatorId { get; set; }

        ///<summary>
        ///商家名称
        ///</summary>
        [XmlElement("cooperatorName")]
        public string CooperatorName { get; set; }

        ///<summary>
        ///IMASTER自身编码
        ///</summary>
        [XmlElement("interCode")]
        public string InterCode { get; set; }

        ///<summary>
        ///商品spu名称
        ///</summary>
        [XmlElement("title")]
        public string Title { get; set; }

        ///<summary>
        ///条形码
        ///</summary>
        [XmlElement("barCode")]
        public string BarCode { get; set; }

        ///<summary>
        ///类目id
        ///</summary>
        [XmlElement("categoryId")]
        public long CategoryId { get; set; }

        ///<summary>
        ///SKU对应的interCode的SPU的自增ID，不会重复
        ///</summary>
        [XmlElement("itemId")]
        public long ItemId { get; set; }

        ///<summary>
        ///主图最近更新的时间的时间戳
        ///</summary>
        [XmlElement("mainLogoLastupdateTime")]
        public long MainLogoLastupdateTime { get; set; }

        ///<summary>
        ///尺码表id
        ///</summary>
        [XmlElement("sizeTableId")]
        public long SizeTableId { get; set; }

        ///<summary>
        ///skuAddTime
        ///</summary>
        [XmlElement("skuAddTime")]
        public string SkuAddTime { get; set; }

        ///<summary>
        ///产品创建时间
        ///</summary>
        [XmlElement("addTime")]
        public string AddTime { get; set; }

        ///<summary>
        ///购买限制量
        ///</summary>
        [XmlElement("skuBuyLimit")]
        public long SkuBuyLimit { get; set; }

        ///<summary>
        ///skuCategoryAttr
        ///</summary>
        [XmlElement("skuCategoryAttr")]
        public string SkuCategoryAttr { get; set; }

        ///<summary>
        ///ERP编码
        ///</summary>
        [XmlElement("skuCode")]
        public string SkuCode { get; set; }

        ///<summary>
        ///sku自定义属性
        ///</summary>
        [XmlElement("skuCustomizeAttr")]
        public string SkuCustomizeAttr { get; set; }

        ///<summary>
        ///customizeAttr
        ///</summary>
        [XmlElement("customizeAttr")]
        public string CustomizeAttr { get; set; }

        ///<summary>
        ///skuHash
        ///</summary>
        [XmlElement("skuHash")]
        public string SkuHash { get; set; }

        ///<summary>
        ///关键词
        ///</summary>
        [XmlElement("skuKeyword")]
        public string SkuKeyword { get; set; }

        ///<summary>
        ///产品最近下架时间
        ///</summary>
        [XmlElement("skuLastDownTime")]
        public long SkuLastDownTime { get; set; }

        ///<summary>
        ///产品最近上架时间
        ///</summary>
        [XmlElement("skuLastUpTime")]
        public long SkuLastUpTime { get; set; }

        ///<summary>
        ///商品最近一次修改时间
        ///</summary>
        [XmlElement("skuLastUpdateTime")]
        public long SkuLastUpdateTime { get; set; }

        ///<summary>
        ///主标题
        ///</summary>
        [XmlElement("skuLeadTitle")]
        public string SkuLeadTitle { get; set; }

        ///<summary>
        ///skuMainLogo
        ///</summary>
        [XmlElement("skuMainLogo")]
        public long SkuMainLogo { get; set; }

        ///<summary>
        ///商户类目
        ///</summary>
        [XmlElement("skuOrginCategoryAttr")]
        public string SkuOrginCategoryAttr { get; set; }

        ///<summary>
        ///优惠描述
        ///</summary>
        [XmlElement("skuPromotDesc")]
        public string SkuPromotDesc { get; set; }

        ///<summary>
        ///skuProperty
        ///</summary>
        [XmlElement("skuProperty")]
        public string SkuProperty { get; set; }

        ///<summary>
        ///市场价
        ///</summary>
        [XmlElement("skuReferPrice")]
        public long SkuReferPrice { get; set; }

        ///<summary>
        ///销售属性字符串
        ///</summary>
        [XmlElement("skuSaleAttrDesc")]
        public string SkuSaleAttrDesc { get; set; }

        ///<summary>
        ///销售排序的权值，数字越大越靠前
        ///</summary>
        [XmlElement("skuSearchFactor")]
        public long SkuSearchFactor { get; set; }

        ///<summary>
        ///商品快照序号
        ///</summary>
        [XmlElement("skuSnapVersion")]
        public long SkuSnapVersion { get; set; }

        ///<summary>
        ///skuState
        ///</summary>
        [XmlElement("skuState")]
        public long SkuState { get; set; }

        ///<summary>
        ///产品状态：AUDIT审核中、RELEASE上市、DOWN下市、DELETE已删除
        ///</summary>
        [XmlElement("state")]
        public string state { get; set; }

        ///<summary>
        ///副标题
        ///</summary>
        [XmlElement("skuSubTitle")]
        public string SkuSubTitle { get; set; }

        ///<summary>
        ///税率
        ///</summary>
        [XmlElement("skuVatrate")]
        public long SkuVatrate { get; set; }

        ///<summary>
        ///体积
        ///</summary>
        [XmlElement("skuVolume")]
        public long SkuVolume { get; set; }

        ///<summary>
        ///原：商品体积||计算运费用
        ///</summary>
        [XmlElement("volume")]
        public long Volume { get; set; }

        ///<summary>
        ///skuWeight
        ///</summary>
        [XmlElement("skuWeight")]
        public long SkuWeight { get; set; }

        ///<summary>
        ///sku自增ID
        ///</summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

        ///<summary>
        ///sku标题
        ///</summary>
        [XmlElement("skuTitle")]
        public string SkuTitle { get; set; }

        ///<summary>
        ///属性
        ///</summary>
        [XmlElement("attr")]
        public string Attr { get; set; }

        ///<summary>
        ///分类ID
        ///</summary>
        [XmlElement("classId")]
        public long ClassId { get; set; }

        ///<summary>
        ///限购数量
        ///</summary>
        [XmlElement("buyLimit")]
        public long BuyLimit { get; set; }

        ///<summary>
        ///ERP编码
        ///</summary>
        [XmlElement("skuLocalCode")]
        public string SkuLocalCode { get; set; }

        ///<summary>
        ///产品条码
        ///</summary>
        [XmlElement("producerBarCode")]
        public string ProducerBarCode { get; set; }

        ///<summary>
        ///条码
        ///</summary>
        [XmlElement("skuBarcode")]
        public string SkuBarcode { get; set; }

        ///<summary>
        ///市场价：原skuReferPrice
        ///</summary>
        [XmlElement("marketPrice")]
        public long MarketPrice { get; set; }

        ///<summary>
        ///零售价，商品价格
        ///</summary>
        [XmlElement("price")]
        public long Price { get; set; }

        ///<summary>
        ///重量：计算运费用，原：skuWeight
        ///</summary>
        [XmlElement("weight")]
        public long Weight { get; set; }

        ///<summary>
        ///产品每条信息的唯一标识 / 平台颗粒度
        ///</summary>
        [XmlElement("spuId")]
        public long SpuId { get; set; }

        ///<summary>
        ///商品类目属性（商家后台类目ID以冒号分隔形式返回，如 23:123 ）
        ///</summary>
        [XmlElement("shopCategoryAttr")]
        public string ShopCategoryAttr { get; set; }

        ///<summary>
        ///最近更新时间
        ///</summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        ///<summary>
        ///商品的所有属性
        ///</summary>
        [XmlElement("itemAttr")]
        public string ItemAttr { get; set; }

        ///<summary>
        ///商品的销售属性，例如颜色，容量等
        ///</summary>
        [XmlElement("skuSaleAttr")]
        public string SkuSaleAttr { get; set; }

        ///<summary>
        ///销售属性
        ///</summary>
        [XmlElement("saleAttr")]
        public string SaleAttr { get; set; }

        ///<summary>
        ///主图片URL地址
        ///</summary>
        [XmlElement("imageUrl")]
        public string ImageUrl { get; set; }

        ///<summary>
        ///是否有发票
        ///</summary>
        [XmlElement("hasInvoice")]
        public string HasInvoice { get; set; }

        ///<summary>
        ///是否有增值发票
        ///</summary>
        [XmlElement("hasVatInvoice")]
        public string HasVatInvoice { get; set; }

        ///<summary>
        ///是否可退款
        ///</summary>
        [XmlElement("canRefund")]
        public string CanRefund { get; set; }

        ///<summary>
        /// ApiStock array.
        ///</summary>
        [XmlArray("stockList")]
        [XmlArrayItem("apiStock")]
        public List<Stock> StockList { get; set; }
	}
}
