using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using SelneNo.Response;
using SelneNo.Domain;


namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: http://api.buy.qq.com/item/modifySKUStock.xhtml
    /// </summary>
    public class ModifySKUStockRequest : ObdeVioRequest<ModifySKUStockResponse>
    {
        /// <summary>
        /// API调用URL
        /// </summary>
        public override string GetApiName()
        {
            // Changes the stock record of one SKU in one warehouse; skuId and stockhouseId
            // together pick the record.
            return "http://api.buy.qq.com/item/modifySKUStock.xhtml";
        }
    
        /// <summary>
        /// 请求参数
        /// </summary>
        /// <returns></returns>
        public override IDictionary<string, string> GetParameters()
        {
            // Keys are the exact form field names the endpoint reads, and several differ in case
            // from their property names, for example stocklimitrule and stockestimatedispatch, so
            // copy them as they are.
            ObdeVioDictionary txtParams=new ObdeVioDictionary();
            txtParams.Add("cooperatorId", this.CooperatorId);
            txtParams.Add("skuId", this.SkuId);
	    txtParams.Add("stockhouseId", this.StockhouseId);
            txtParams.Add("stockLocalcode", this.StockLocalcode);
	    txtParams.Add("stockLocalBarcode", this.StockLocalBarcode);
            // PrimeCost and Price are whole numbers; the stock data read back states prices in
            // fen, so 12.50 yuan would be 1250.
            txtParams.Add("primeCost", this.PrimeCost);
	    txtParams.Add("price", this.Price);
            // StockCount is the physical stock count; VirtualStockCount further down is a separate
            // figure with its own dispatch time.
            txtParams.Add("stockCount", this.StockCount);
	    // RestrictedAreas is a plain string; the stock data read back lists provinces separated by
	    // vertical bars, cities by commas, and joins province and city codes with @.
	    txtParams.Add("restrictedAreas", this.RestrictedAreas);
            txtParams.Add("stocklimitrule", this.Stocklimitrule);
	    // StockSaleState is a string; the stock data read back gives 0 draft, 1 on sale, 2
	    // stopped, 3 clearance.
	    txtParams.Add("stockSaleState", this.StockSaleState);
            txtParams.Add("stockestimatedispatch", this.Stockestimatedispatch);
	    txtParams.Add("virtualStockCount", this.VirtualStockCount);
            txtParams.Add("virtualStockestimatedispatch", this.VirtualStockestimatedispatch);
	    txtParams.Add("stockPromotDesc", this.StockPromotDesc);
            // The four yes-or-no switches from here on are nullable numbers, not booleans, so each
            // can also be left unset.
            txtParams.Add("vatInvoice", this.VatInvoice);
	    txtParams.Add("b2b2cCoupon", this.B2b2cCoupon);
            // The key is spelled coopertorCoupon, and the endpoint reads it under that spelling.
            txtParams.Add("coopertorCoupon", this.CoopertorCoupon);
	    txtParams.Add("plainInvoice", this.PlainInvoice);
			
            return txtParams;
        }
    
    	///<summary>
    	/// cooperatorId (签约者ID。由QQBUY提供给合作伙伴。)
    	///</summary>
    	public Nullable<long> CooperatorId { get; set; }
    
    	///<summary>
    	/// skuId skuId
    	///</summary>
    	public Nullable<long> SkuId { get; set; }
    
    	///<summary>
    	/// stockhouseId 仓库ID
    	///</summary>
    	public Nullable<long> StockhouseId { get; set; }
    
    	///<summary>
    	/// stockLocalcode 自编码
    	///</summary>
    	public string StockLocalcode { get; set; }
    
    	///<summary>
    	/// stockLocalBarcode 商家自有条码
    	///</summary>
    	public string StockLocalBarcode { get; set; }
    
    	///<summary>
    	/// primeCost 库存成本价
    	///</summary>
    	public Nullable<long> PrimeCost { get; set; }
    
    	///<summary>
    	/// price 库存售价
    	///</summary>
    	public Nullable<long> Price { get; set; }
    
    	///<summary>
    	/// stockCount 库存数量
    	///</summary>
    	public Nullable<long> StockCount { get; set; }
    
    	///<summary>
    	/// restrictedAreas 限购地区
    	///</summary>
    	public string RestrictedAreas { get; set; }
    
    	///<summary>
    	/// stocklimitrule 购限购规则
    	///</summary>
    	public string Stocklimitrule { get; set; }
    
    	///<summary>
    	/// stockSaleState 通过枚举设置
    	///</summary>
    	public string StockSaleState { get; set; }
    
    	///<summary>
    	/// stockestimatedispatch 库存预计出库时间
    	///</summary>
    	public string Stockestimatedispatch { get; set; }
    
    	///<summary>
    	/// virtualStockCount 虚拟库存数
    	///</summary>
    	public Nullable<long> VirtualStockCount { get; set; }
    
    	///<summary>
    	/// virtualStockestimatedispatch 虚拟库存预计出库时间
    	///</summary>
    	public string VirtualStockestimatedispatch { get; set; }
    
    	///<summary>
    	/// stockPromotDesc 库存推荐词
    	///</summary>
    	public string StockPromotDesc { get; set; }
    
    	///<summary>
    	/// vatInvoice 是否支持增票
    	///</summary>
    	public Nullable<long> VatInvoice { get; set; }
    
    	///<summary>
    	/// b2b2cCoupon 是否支持B2B2C优惠券
    	///</summary>
    	public Nullable<long> B2b2cCoupon { get; set; }
    
    	///<summary>
    	/// coopertorCoupon 是否支持合作方优惠
    	///</summary>
    	public Nullable<long> CoopertorCoupon { get; set; }
    
    	///<summary>
    	/// plainInvoice 是否支持普票
    	///</summary>
    	public Nullable<long> PlainInvoice { get; set; }
    

    }
}
