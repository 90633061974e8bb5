using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// AddSKUDetailResponse Data Structure.
    /// </summary>
    public class AddSKUDetailResponse : ObdeVioResponse
    {

        /// <summary>
        /// 商品的skuId，当创建成功后返回
        /// </summary>
        [XmlElement("skuId")]
        public long SkuId { get; set; }

    }
}
