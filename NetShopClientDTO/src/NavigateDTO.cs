namespace NetShop.Client.DTO {
    /// <summary>
    /// One configuration entry, addressed by group, section and key.
    /// </summary>
    public class NavigateDTO {
        /// <summary>
        /// 节点分组
        /// </summary>
        public string SectionGroup { get; set; }
        /// <summary>
        /// 节点名称
        /// </summary>
        public string Section { get; set; }
        /// <summary>
        /// 配置项名
        /// </summary>
        public string ConfigKey { get; set; }
        /// <summary>
        /// 配置项
        /// </summary>
        public string ConfigValue { get; set; }
    }
}
