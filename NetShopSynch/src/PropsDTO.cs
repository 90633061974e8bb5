namespace NetShop.Synch
{
    /// <summary>
    /// 主要用于自动下载宝贝后自动下载商品属性
    /// </summary>
    public class PropsDTO
    {
        /// <summary>
        /// 卖家自行指定的类目属性列表
        /// </summary>
        public string ProKey { get; set; }
        /// <summary>
        /// 类目属性值ID
        /// </summary>
        public string PropertyValue { get; set; }
        /// <summary>
        /// 类目属性名字
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// 类目属性值名字
        /// </summary>
        public string PropertyValueName { get; set; }

        /// <summary>
        /// 类目属性ValueName
        /// </summary>
        public string PropertyValueAndName { get; set; }
    }
}
