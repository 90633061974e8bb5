using SelneNo.Response;
using System.Collections.Generic;
using SelneNo.Domain;

namespace SelneNo.Request
{
    /// <summary>
    /// modifySKU Request Api. 修改商品信息 商品修改后销售属性和支持退换货属性未同步刷新，请等待1分钟商品信息才能完全更新。
    /// </summary>
	public class ModifySKURequest : ObdeVioRequest<ModifySKUResponse>
	{

    
    
	    /// <summary>
	    /// 合作商Id
	    /// </summary>
	    public long? CooperatorId { get; set; }

        /// <summary>
        /// 1,skuId（skuId对应数据中心传输4_sku.csv）
        /// </summary>
	    public long? SkuId { get; set; }
    
        /// <summary>
        /// 2,商品标题(最大长度30个字符，60个字节) 允许支持中文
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
        /// 6,购买数量限制（单位：件）一次最多能买的商品数量，默认不限制数量
        /// </summary>
	    public long? BuyLimit { get; set; }
    
        /// <summary>
        /// 7,买家承担运费 0:否 1:是 不传为否
        /// </summary>
	    public long? SellerPayFreight { get; set; }
    
        /// <summary>
        /// 8,本地编码（最大长度20个字符，40个字节）
        /// </summary>
	    public string SkuLocalCode { get; set; }
    
        /// <summary>
        /// 9,厂方码(最大长度20个字符，40个字节)
        /// </summary>
	    public string ProducerBarCode { get; set; }
    
        /// <summary>
        /// 10,条码信息(最大长度20个字符，40个字节)
        /// </summary>
	    public string SkuBarcode { get; set; }
    
        /// <summary>
        /// 11,市场价(单位：分)
        /// </summary>
	    public long? MarketPrice { get; set; }
    
        /// <summary>
        /// 12,尺码
        /// </summary>
	    public long? Size { get; set; }
    
        /// <summary>
        /// 13,重量（单位：克）
        /// </summary>
	    public long? Weight { get; set; }
    
        /// <summary>
        /// 14,商品搜索用词 (单位：分)
        /// </summary>
	    public long? SkuSearchfactor { get; set; }
    
        /// <summary>
        /// 15,增值税税率）
        /// </summary>
	    public long? SkuVatrate { get; set; }
    
        /// <summary>
        /// 16,请求礼品0否1是 默认为0
        /// </summary>
	    public long? Present { get; set; }
    
        /// <summary>
        /// 17,搜索关键词，不同关键词之间用 ' ', 最大支持长度为256字节。
        /// </summary>
	    public string SkuKeywords { get; set; }
    
        /// <summary>
        /// 18,自定义类目名称 多个自定义类目名称用；分割(最大6个名称)
        /// </summary>
	    public string CustomCategory { get; set; }
    
        /// <summary>
        /// 19,退换货（1否0是 暂不支持用户业务层面退换商品，提供该功能接入会导致结算金额有差异）
        /// </summary>
	    public long? CannotReturned { get; set; }
    
        /// <summary>
        /// 20,6天无理由退货（1否0是）此商品是否必须适用 6天无理由退货规则
        /// </summary>
	    public long? CannotChange { get; set; }
    
        /// <summary>
        /// 21,是否是二手商品 0否1是 不传默认为0
        /// </summary>
	    public long? Secondhand { get; set; }
    
        /// <summary>
        /// 22,是否包邮 (0否 1是，当是包邮商品的时候,所有的运费都会变成0)
        /// </summary>
	    public long? NoPostage { get; set; }
    
        /// <summary>
        /// 23,是否支持开具普通发票 0 否 1 是 不传默认0
        /// </summary>
	    public long? PlainInvoiceFlag { get; set; }
    
        /// <summary>
        /// 24,是否支持增值发票 0 否 1是 不传默认0
        /// </summary>
	    public long? VatInvoiceFlag { get; set; }
    


        #region IApiRequest Members

        /// <summary>
        /// Changes to sale attributes and to the return flags take about a minute to show up after
        /// a successful call.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/item/modifySKU.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // Unlike AddSKURequest, this request has no stock lists and no ClassId or ItemID. The
            // SKU is picked by SkuId and only the fields listed here are sent.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("skuId", this.SkuId);
            parameters.Add("skuTitle", this.SkuTitle);
            parameters.Add("skufrontTitle", this.SkufrontTitle);
            parameters.Add("skuSubtitle", this.SkuSubtitle);
            // Attr is a single string of name:value pairs joined with "|", for example
            // "颜色:红|尺码:L". The client does not build or check this format.
            parameters.Add("attr", this.Attr);
            parameters.Add("buyLimit", this.BuyLimit);
            // Despite its name, sellerPayFreight set to 1 means the buyer pays the freight, and
            // leaving it unset means no.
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
            // cannotReturned and cannotChange are inverted flags: 0 means the item is allowed and
            // 1 means it is not. Copying the 0/1 sense from the other flags here would flip their
            // meaning.
            parameters.Add("cannotReturned", this.CannotReturned);
            parameters.Add("cannotChange", this.CannotChange);
            parameters.Add("secondhand", this.Secondhand);
            // Setting noPostage to 1 zeroes every freight charge on the item, whatever the freight
            // fields say.
            parameters.Add("noPostage", this.NoPostage);
            parameters.Add("plainInvoiceFlag", this.PlainInvoiceFlag);
            parameters.Add("vatInvoiceFlag", this.VatInvoiceFlag);
            return parameters;
        }

        #endregion
	}
}
