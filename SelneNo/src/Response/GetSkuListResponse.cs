using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// 批发商按SKU时间戳获取商品信息列表接口返回值
    /// </summary>
    public class GetSkuListResponse : ObdeVioResponse
    {
        /// <summary>
        /// 返回记录总数
        /// </summary>
        [XmlElement("totalNum")]
        public long TotalNum { get; set; }

        /// <summary>
        /// 商品信息列表
        /// </summary>
        [XmlArray("skuList"), XmlArrayItem("sku")]
        public List<SkuList_Sku> SkuList { get; set; } 
    }
}
