using System.Xml.Serialization;

namespace SelneNo.Response
{
    /// <summary>
    /// 搭配购后台接口 编辑搭配套餐
    /// </summary>
    public class ModifyCollocationStoreResponse : ObdeVioResponse
    {
        /// <summary>
        /// 更新成功的搭配套餐ID
        /// </summary>
        [XmlElement("collocationId")]
        public long CollocationId { get; set; }
        /// <summary>
        /// 更新成功的搭配套餐对应商品图片库
        /// </summary>
        [XmlElement("storeHouseId")]
        public long StoreHouseId { get; set; }
    }
}
