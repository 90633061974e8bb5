using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// VerifyShopCategoryResponse Data Structure.
    /// </summary>
    public class VerifyShopCategoryResponse : ObdeVioResponse
    {

        /// <summary>
        /// 店铺ID
        /// </summary>
        [XmlElement("shopId")]
        public long ShopId { get; set; }

        /// <summary>
        /// 有效的类别ID列表
        /// </summary>
        [XmlArray("validIdList"),XmlArrayItem("validId")]
        public List<long> ValidIdList { get; set; }

    }
}
