namespace NetShop.Client.DTO
{
    /// <summary>
    /// A custom logistics entry copied from a base entry through BaseTmpId. Del and Show follow the
    /// same meaning as in the template DTOs.
    /// </summary>
    public class DeliveryTemplateDTO
    {
        /// <summary>
        /// 自定义物流ID
        /// </summary>
        public int TmpId{ get; set; }
        /// <summary>
        /// 自定义物流名称
        /// </summary>
        public string TmpName { get; set; }
        /// <summary>
        /// 自定义物流Code
        /// </summary>
        public string TmpCode { get; set; }
        /// <summary>
        /// 原自定义物流ID
        /// </summary>
        public int BaseTmpId { get; set; }
        /// <summary>
        /// 原自定义物流名称
        /// </summary>
        public string BaseTmpName { get; set; }
        /// <summary>
        /// 是否是系统的自定义物流
        /// </summary>
        public bool IsSystemTmp { get; set; }
        /// <summary>
        /// 删除标识
        /// </summary>
        public int Del { get; set; }
        /// <summary>
        /// 显示标志
        /// </summary>
        public bool Show { get; set; }

    }
}
