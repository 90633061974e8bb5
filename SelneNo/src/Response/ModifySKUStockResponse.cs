using System;
using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// 指定地域SKU库存修改接口返回值
    /// </summary>
    public class ModifySKUStockResponse : ObdeVioResponse
    {
        /// <summary>
        /// SKU的ID号
        /// 例子：5990200
        /// 限制：long
        /// </summary>
        [XmlElement("skuCode")]
        public long SkuCode { get; set; }

        /// <summary>
        /// 库存ID
        /// </summary>
        [XmlElement("stockhouseId")]
        public long StockhouseId { get; set; }

        /// <summary>
        /// 库存编码
        /// </summary>
        [XmlElement("stockLocalcode")]
        public String StockLocalcode { get; set; }

        /// <summary>
        /// 库存"商家编码"
        /// </summary>
        [XmlElement("stockLocalBarcode")]
        public string StockLocalBarcode { get; set; }

    }
}
