using SelneNo.Response;
using System.Collections.Generic;
using SelneNo.Domain;

namespace SelneNo.Request
{
    /// <summary>
    /// addSKU Request Api.
    /// </summary>
	public class AddSKURequest : ObdeVioRequest<AddSKUResponse>
	{

    
    
	    /// <summary>
	    /// 合作商Id
	    /// </summary>
	    public long? CooperatorId { get; set; }

        /// <summary>
        /// 1,自定义商品编号，并发唯一性 平台并未使用,仅展示,商品修改不变。
        /// </summary>
	    public string ItemID { get; set; }
    
        /// <summary>
        /// 2,商品标题(最大长度30个字符，60个字节)  允许支持中文
        /// </summary>
	    public string SkuTitle { get; set; }
    
        /// <summary>
        /// 3,商品二级标题(最大长度20个，40个字节) 
        /// </summary>
	    public string SkufrontTitle { get; set; }
    
        /// <summary>
        /// 4,商品卖点
        /// </summary>
	    public string SkuSubtitle { get; set; }
    
        /// <summary>
        /// 5,一组规格属性列表 格式 attName1:attvalue1|attName2：attvalue2|...商品属性对应数据中心传输4_sku_attr.csv文件里的商品属性部分内容。
        /// </summary>
	    public string Attr { get; set; }
    
        /// <summary>
        /// 6,类别编号
        /// </summary>
	    public long? ClassId { get; set; }
    
        /// <summary>
        /// 7,购买数量限制（单位：件）一单限制购买单个商品的数量,如果为0则为不限制
        /// </summary>
	    public long? BuyLimit { get; set; }
    
        /// <summary>
        /// 8,买家承担运费 0:否 1:是 不传为否
        /// </summary>
	    public long? SellerPayFreight { get; set; }
    
        /// <summary>
        /// 9,本地编码（最大长度20个字符，40个字节）
        /// </summary>
	    public string SkuLocalCode { get; set; }
    
        /// <summary>
        /// 10,厂方码(最大长度20个字符，40个字节)
        /// </summary>
	    public string ProducerBarCode { get; set; }
    
        /// <summary>
        /// 11,条码信息(最大长度20个字符，40个字节)
        /// </summary>
	    public string SkuBarcode { get; set; }
    
        /// <summary>
        /// 12,市场价(单位：分)
        /// </summary>
	    public long? MarketPrice { get; set; }
    
        /// <summary>
        /// 13,商品库存信息列表 stock_skuNum|speName1:speValue1|speName2:speValue2|...
        /// </summary>
	    public List<string> StockInfo { get; set; }

        /// <summary>
        /// 14,扩展库存
        /// </summary>
        public List<string> ExStockInfo { get; set; }
    
        /// <summary>
        /// 15,尺码
        /// </summary>
	    public long? Size { get; set; }
    
        /// <summary>
        /// 16,重量（单位：克）
        /// </summary>
	    public long? Weight { get; set; }
    
        /// <summary>
        /// 17,商品搜索查价词(单位：分)
        /// </summary>
	    public long? SkuSearchfactor { get; set; }
    
        /// <summary>
        /// 18,增值税税率
        /// </summary>
	    public long? SkuVatrate { get; set; }
    
        /// <summary>
        /// 19,请求礼品0否1是 默认为0
        /// </summary>
	    public long? Present { get; set; }
    
        /// <summary>
        /// 20,搜索关键词，不同关键词之间用 ' ', 最大支持长度为256字节。
        /// </summary>
	    public string SkuKeywords { get; set; }
    
        /// <summary>
        /// 21,自定义类目名称 多个自定义类目名称用分号分割(最大6个名称)
        /// </summary>
	    public string CustomCategory { get; set; }
    
        /// <summary>
        /// 22,退换货（1否0是 暂不支持用户业务层面退换商品，提供该功能接入会导致结算金额有差异）
        /// </summary>
	    public long? CannotReturned { get; set; }
    
        /// <summary>
        /// 23,6天无理由退货（1否0是）此商品是否必须适用 6天无理由退货规则
        /// </summary>
	    public long? CannotChange { get; set; }
    
        /// <summary>
        /// 24,是否是二手商品 0否1是 不传默认为0
        /// </summary>
	    public long? Secondhand { get; set; }
    
        /// <summary>
        /// 25,是否包邮 (0否 1是，当是包邮商品的时候,所有的运费都会变成0)
        /// </summary>
	    public long? NoPostage { get; set; }
    
        /// <summary>
        /// 26,是否支持开具普通发票 0 否 1 是 不传默认0
        /// </summary>
	    public long? PlainInvoiceFlag { get; set; }
    
        /// <summary>
        /// 27,是否支持增值发票 0 否 1是 不传默认0
        /// </summary>
	    public long? VatInvoiceFlag { get; set; }
    
        /// <summary>
        /// 28,商品的多种价格策略组合(json)
        /// </summary>
	    public string ApiMultPriceRuleInfo { get; set; }
    


        #region IApiRequest Members

        /// <summary>
        /// Creating an SKU needs both the scalar parameters and the repeated stock lists below. The
        /// base class has to send both sets for the request to be complete.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/addSKU.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // Scalar fields go through ObdeVioDictionary. StockInfo and ExStockInfo are left out
            // here and sent through GetListParameters, because each list entry is its own value
            // under the same key.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            // ItemID is only for display. It stays the same when the item is modified and is not
            // used by the platform.
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("itemID", this.ItemID);
            parameters.Add("skuTitle", this.SkuTitle);
            parameters.Add("skufrontTitle", this.SkufrontTitle);
            parameters.Add("skuSubtitle", this.SkuSubtitle);
            parameters.Add("attr", this.Attr);
            parameters.Add("classId", this.ClassId);
            // buyLimit set to 0 means no limit, not a ban on buying.
            parameters.Add("buyLimit", this.BuyLimit);
            // Set to 1, this means the buyer pays the freight. The name reads the opposite way.
            parameters.Add("sellerPayFreight", this.SellerPayFreight);
            parameters.Add("skuLocalCode", this.SkuLocalCode);
            parameters.Add("producerBarCode", this.ProducerBarCode);
            parameters.Add("skuBarcode", this.SkuBarcode);
            parameters.Add("marketPrice", this.MarketPrice);
            parameters.Add("size", this.Size);
            parameters.Add("weight", this.Weight);
            parameters.Add("skuSearchfactor", this.SkuSearchfactor);
            parameters.Add("skuVatrate", this.SkuVatrate);
            parameters.Add("present", this.Present);
            parameters.Add("skuKeywords", this.SkuKeywords);
            parameters.Add("customCategory", this.CustomCategory);
            // These two flags are inverted in the same way as in ModifySKURequest: 0 allows
            // returns or exchanges and 1 forbids them.
            parameters.Add("cannotReturned", this.CannotReturned);
            parameters.Add("cannotChange", this.CannotChange);
            parameters.Add("secondhand", this.Secondhand);
            parameters.Add("noPostage", this.NoPostage);
            parameters.Add("plainInvoiceFlag", this.PlainInvoiceFlag);
            parameters.Add("vatInvoiceFlag", this.VatInvoiceFlag);
            // ApiMultPriceRuleInfo is a JSON string that is passed through unchanged.
            parameters.Add("apiMultPriceRuleInfo", this.ApiMultPriceRuleInfo);
            return parameters;
        }

        /// <summary>
        /// A null list is left out entirely rather than sent as empty. An empty but non-null list
        /// is still added under its key.
        /// </summary>
        public override IDictionary<string, IList<string>> GetListParameters()
        {
            IDictionary<string, IList<string>> listParameters = new Dictionary<string, IList<string>>();
            if (this.StockInfo != null)
            {
                // Each StockInfo entry takes the form "stock_skuNum|speName1:speValue1|...". The
                // list is added as the same object, not copied, so changes made after this call
                // are still seen.
                listParameters.Add("stockInfo", this.StockInfo);
            }
            if (this.ExStockInfo != null)
            {
                listParameters.Add("exStockInfo", this.ExStockInfo);
            }
            return listParameters;
        }
        #endregion
	}
}
