using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 商品属性传输类
    /// </summary>
    public class ProductPropertyDTO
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
        /// 店铺ID
        /// </summary>
        public int shopId{ get; set; }
        /// <summary>
        /// 系统类型ID
        /// </summary>
        public int sysId{ get; set; }
        /// <summary>
        /// 属性ID
        /// </summary>
        public int propertyId { get; set; }
        /// <summary>
        /// 属性的名字
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime modifyTime { get; set; }
        /// <summary>
        /// 是否修改为销售属性
        /// </summary>
        public int isSellPro{ get; set; }
    }
}
