namespace NetShopEngine
{
    /// <summary>
    /// 数据操作类型（基础数据表 sys_dataOpeType 的一行）：某种内容在某个方向上的一种具体操作，
    /// 如 product_add（上传新增商品）、order_consign（订单发货）
    /// </summary>
    public class DataOpeType
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }

        /// <summary>
        /// 操作方向（采集、上传）
        /// </summary>
        public OpeTypeEnum OpeType { get; set; }

        /// <summary>
        /// 同一内容、同一方向下的操作值
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 操作编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 操作名称
        /// </summary>
        public string Name { get; set; }
    }
}
