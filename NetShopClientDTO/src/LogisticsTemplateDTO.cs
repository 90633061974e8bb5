using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// A label template with its labels. The offsets are doubles that shift every label, while
    /// Width and Height stay strings.
    /// </summary>
    public class LogisticsTemplateDTO
    {
        /// <summary>
        /// 物流模板ID
        /// </summary>
        public int LogisticsId { get; set; }
        /// <summary>
        /// 物流模板Code
        /// </summary>
        public string LogisticsCode { get; set; }
        /// <summary>
        /// 物流公司ID
        /// </summary>
        public int ShipCompanyId { get; set; }
        /// <summary>
        /// 模板宽度
        /// </summary>
        public string Width { get; set; }
        /// <summary>
        /// 模板高度
        /// </summary>
        public string Height { get; set; }
        /// <summary>
        /// 模板背景
        /// </summary>
        public string BackgroundImage { get; set; }
        /// <summary>
        /// 是否使用系统模板
        /// </summary>
        public bool IsSystemTemplate { get; set; }
        /// <summary>
        /// 是否是原来的模板
        /// </summary>
        public bool IsBase { get; set; }
        /// <summary>
        /// 原模板ID
        /// </summary>
        public int PrototypeId { get; set; }
        /// <summary>
        /// 删除标志
        /// </summary>
        public int Del { get; set; }
        /// <summary>
        /// 横坐标偏移量
        /// </summary>
        public double LeftOffset { get; set; }
        /// <summary>
        /// 竖坐标偏移量
        /// </summary>
        public double TopOffset { get; set; }
        /// <summary>
        /// 是否修改显示
        /// </summary>
        public bool Show { get; set; }
        /// <summary>
        /// 关联标签表
        /// </summary>
        public List<LablesDTO> ListLabels { get; set; }
    }
}
