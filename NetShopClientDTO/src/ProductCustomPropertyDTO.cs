using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// A custom property name tied to one item and system.
    /// </summary>
    public class ProductCustomPropertyDTO
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public int itemId { get; set; }
        /// <summary>
        /// 系统类型ID
        /// </summary>
        public int sysId{ get; set; }
        /// <summary>
        /// 自定义属性Name
        /// </summary>
        public string customPropertyName{ get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime modifyTime { get; set; }
    }
}
