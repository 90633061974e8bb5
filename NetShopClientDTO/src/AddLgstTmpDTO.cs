/*
 * Holds the input for adding a logistics template: flat template fields, a label list and a nested
 * LogisticsTemplateDTO that repeats many of the same values.
 */
using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 新增物流单模板数据传输实体类
    /// </summary>
    public class AddLgstTmpDTO
    {
        /// <summary>
        /// 物流模板ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Plays the role of LogisticsTemplateDTO.LogisticsCode, but nothing here copies one into
        /// the other.
        /// </summary>
        public string LogisticsCompanyCode { get; set; }

        /// <summary>
        /// 快递公司ID
        /// </summary>
        public int ShipCompanyId { get; set; }

        /// <summary>
        /// 背景路径
        /// </summary>
        public string BackgroundImage { get; set; }

        /// <summary>
        /// 老的路径
        /// </summary>
        public string OldBackgroundImage { get; set; }

        /// <summary>
        /// 物流模板名称
        /// </summary>
        public string LogisticsName { get; set; }

        /// <summary>
        /// Width and Height are kept as text, as in LogisticsTemplateDTO, so no number is parsed or
        /// checked here.
        /// </summary>
        public string Width { get; set; }
        public string Height { get; set; }

        /// <summary>
        /// 是否使用系统的
        /// </summary>
        public bool IsSystemTemplate { get; set; }

        /// <summary>
        /// These mirror the same-named members of LogisticsTemplateDTO and LablesDTO.
        /// </summary>
        public bool IsBase { get; set; }
        public int PrototypeId { get; set; }
        public int Del { get; set; }

        /// <summary>
        /// Stays null until a caller assigns a list.
        /// </summary>
        public List<LablesDTO> LablesDTOs { get; set; }


        public LogisticsTemplateDTO LogisticsTemplateDTO { get; set; }

    }
}
