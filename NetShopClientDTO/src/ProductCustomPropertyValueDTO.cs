using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// One custom property value of a product on a platform.
    /// </summary>
    public class ProductCustomPropertyValueDTO
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public int itemId { get; set; }
        /// <summary>
        /// 商城平台Id
        /// </summary>
        public int sysId { get; set; }
        /// <summary>
        /// 属性Id
        /// </summary>
        public int customPropertyId { get; set; }
        /// <summary>
        /// 属性名
        /// </summary>
        public string customPropertyName { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string customPropertyValue { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime modifyTime { get; set; }
    }
}
