using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 批量发货输入DTO
    /// </summary>
    public class BatchLogisticsUclDTO
    {
        /// <summary>
        /// 区县Id
        /// </summary>
        public int DistrictId { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        public string ReceiverInfo { get; set; }

        /// <summary>
        /// 预计送达时间
        /// </summary>
        public int ExpectedArriveTime { get; set; }

        /// <summary>
        /// 物流单号
        /// </summary>
        public string LogisticsNumber { get; set; }

        /// <summary>
        /// 邮政物流发货地Id
        /// </summary>
        public int DeliveryAddressId { get; set; }

        /// <summary>
        /// 邮政物流发货地
        /// </summary>
        public string DeliveryAddress { get; set; }

        /// <summary>
        /// 公司Id
        /// </summary>
        public int ShipCompanyId { get; set; }

        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string LogisticsCompany { get; set; }

        /// <summary>
        /// 物流方式
        /// </summary>
        public LogisticsTypeEnum LogisticsType { set; get; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// true-有送货单false-没有送货单
        /// </summary>
        public bool IsLogistics { get; set; }

        /// <summary>
        /// 送货单商品DTO
        /// </summary>
        public DeliveryProductDTO dto { get; set; }
    }
}
