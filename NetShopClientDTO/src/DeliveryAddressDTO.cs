namespace NetShop.Client.DTO {
    /// <summary>
    /// Delivery address. ShopId and IsDefault are strings here, so convert them before comparing
    /// with int or bool values elsewhere.
    /// </summary>
    public class DeliveryAddressDTO {
        /// <summary>
        ///商铺编号 
        /// </summary>
        public string ShopId { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 省份
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        public string StreetAddress { get; set; }
        /// <summary>
        /// 邮编
        /// </summary>
        public string Zip { get; set; }
        /// <summary>
        /// 固定电话
        /// </summary>
        public string Telephone { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Local row id.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Combined address text, kept beside the split fields.
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 是否是默认
        /// </summary>
        public string IsDefault { get; set; }
        /// <summary>
        /// Display name of this address entry.
        /// </summary>
        public string DeliveryName { get; set; }
        /// <summary>
        /// Free custom fields with no fixed meaning here.
        /// </summary>
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string Custom3 { get; set; }
    }
}
