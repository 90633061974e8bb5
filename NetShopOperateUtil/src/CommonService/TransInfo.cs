namespace NetShop.OperateUtil.CommonService
{
    /// <summary>
    /// 传输类
    /// </summary>
    class TransInfo
    {
        /// <summary>
        /// 属性ID
        /// </summary>
        public string Pid { get; set; }
        /// <summary>
        /// 属性值ID
        /// </summary>
        public string Vid { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 属性值关系表ID
        /// </summary>
        public string PropertyId { get; set; }
        /// <summary>
        /// 自定义属性值ID
        /// </summary>
        public string CustProValueId { get; set; }
    }
}
