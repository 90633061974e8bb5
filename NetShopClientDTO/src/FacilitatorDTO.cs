namespace NetShop.Client.DTO {
    /// <summary>
    /// Service provider usage summary. Del is an int flag, not a bool.
    /// </summary>
    public class FacilitatorDTO {
        /// <summary>
        /// 服务商ID
        /// </summary>
        public int FacilitatorId { get; set; }

        /// <summary>
        /// 服务商名称
        /// </summary>
        public string FacilitatorName { get; set; }

        /// <summary>
        /// 有效天数
        /// </summary>
        public int ValidCount { get; set; }

        /// <summary>
        /// 失效天数
        /// </summary>
        public int InvalidCount { get; set; }

        /// <summary>
        /// 登录次数
        /// </summary>
        public int TotalAccessTime { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int Del { get; set; }
    }
}
