using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// AddShopCategoryResponse Data Structure.
    /// </summary>
    public class AddShopCategoryResponse : ObdeVioResponse
    {

        /// <summary>
        /// 分类ID
        /// </summary>
        [XmlElement("categoryId")]
        public long CategoryId { get; set; }

    }
}
