namespace NetShop.Synch
{
    /// <summary>
    /// Holds a property value together with its alias and image address.
    /// </summary>
    public class PropertyAliasDTO
    {
        /// <summary>
        /// 属性值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 属性值别名
        /// </summary>
        public string Alias { get; set; }

        /// <summary>
        /// 属性值图片地址
        /// </summary>
        public string ImageUrl { get; set; }
    }
}
