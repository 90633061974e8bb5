using System;

namespace NetShop.Client.DTO {
    /// <summary>
    /// One sales-property row of a product, with its price, quantity and code.
    /// </summary>
    public  class ProductSellPropertyDTO {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 产品Id
        /// </summary>
        public int itemId { get; set; }
        /// <summary>
        /// 商铺Id
        /// </summary>
        public int shopId { get; set; }
        /// <summary>
        /// 商城平台ID
        /// </summary>
        public int sysId { get; set; }
        /// <summary>
        /// 产品销售属性
        /// </summary>
        public string sellProInfos { get; set; }
        /// <summary>
        /// 产品价格
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// 产品数量
        /// </summary>
        public int nums { get; set; }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 备注说明
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime modifyTime { get; set; }
    }
}
