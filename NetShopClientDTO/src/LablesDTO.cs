namespace NetShop.Client.DTO
{
    /// <summary>
    /// One label on a shipping-label template, owned by LogisticsTemplateId. Font size, height,
    /// location and label size are kept as strings, so their units and format are set by whoever
    /// reads them.
    /// </summary>
    public class LablesDTO
    {
        /// <summary>
        /// 物流公司模板Id
        /// </summary>
        public int LogisticsTemplateId { get; set; }
        /// <summary>
        /// 标签名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 加粗
        /// </summary>
        public bool FontBold { get; set; }
        /// <summary>
        /// 格式
        /// </summary>
        public string FontCharset { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string FontColorRGB { get; set; }
        /// <summary>
        /// 高
        /// </summary>
        public string FontHeight { get; set; }
        /// <summary>
        /// 斜体
        /// </summary>
        public bool FontItalic { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public string FontName { get; set; }
        /// <summary>
        /// 删除线
        /// </summary>
        public bool FontStrikeout { get; set; }
        /// <summary>
        /// 下划线
        /// </summary>
        public bool FontUnderLine { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// 标签大小
        /// </summary>
        public string LabelSize { get; set; }
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool Show { get; set; }
        /// <summary>
        /// 是否是系统模板
        /// </summary>
        public bool IsBase { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        public int Del { get; set; }
        /// <summary>
        /// 原发货模板ID
        /// </summary>
        public int PrototypeId { get; set; }
        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string LogisticsCompany { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// An empty constructor leaves every string null and every flag false, so callers must set
        /// each field they rely on.
        /// </summary>
        public LablesDTO()
        { }
    }
}
