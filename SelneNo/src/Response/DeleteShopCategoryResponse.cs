using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// DeleteShopCategoryResponse Data Structure.
    /// </summary>
    public class DeleteShopCategoryResponse : ObdeVioResponse
    {

        /// <summary>
        /// 分类ID
        /// </summary>
        [XmlElement("categoryId")]
        public long CategoryId { get; set; }

    }
}
