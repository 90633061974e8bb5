namespace NetShop.Client
{
    /// <summary>
    /// Flags that choose which product fields print on a logistics label. Bools default to false,
    /// so a fresh instance shows none of them.
    /// </summary>
    public class LoginsiticsLabelShowDTO
    {
        /// <summary>
        /// 是否显示产品名-包含颜色规格
        /// </summary>
        public bool proNameIsShow { get; set; }
        /// <summary>
        /// 是否显示产品名-不含颜色规格
        /// </summary>
        public bool proShortNameIsShow { get; set; }
        /// <summary>
        /// 是否显示产品编码
        /// </summary>
        public bool proCodeIsShow { get; set; }
        /// <summary>
        /// 是否显示产品属性
        /// </summary>
        public bool ProSellPropertyIsShow { get; set; }
        /// <summary>
        /// 是否显示产品数量
        /// </summary>
        public bool proNumsIsShow { get; set; }
    }
}
