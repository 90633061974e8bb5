namespace Open.Ralsavel.Request
{
    /// <summary>
    /// Request data for fetching an SPU. At least one of ProductCode or ProductId must be set, and
    /// the two optional flags stay null unless details are wanted.
    /// </summary>
    public class GetSpuDTO
    {
        /// <summary>
        /// 商品Spu外部标识 （productCode和productId至少填写一个）
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// 商品Spu-Id （productCode和productId至少填写一个）
        /// </summary>
        public long? ProductId { get; set; }

        /// <summary>
        /// 是否解析商品属性
        /// </summary>
        public int? NeedParseAttr { get; set; }

        /// <summary>
        /// 是否返回商品详细信息  (low性能警告，如无必要禁用此功能) 值为0或者null的时候不返回商品详情，为了保证接口性能
        /// </summary>
        public int? NeedDetailInfo { get; set; }
    }
}
