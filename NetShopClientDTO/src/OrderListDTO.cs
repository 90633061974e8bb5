using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 订单数据DTO
    /// </summary>
    public class OrderListDTO
    {
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 交易日期
        /// </summary>
        public int TradeTimeDays { get; set; }

        /// <summary>
        /// 店铺Id
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 自定义排序字段
        /// </summary>
        public string ColunmSortSQl { get; set; }

        /// <summary>
        /// 出库单状态
        /// </summary>
        public int KcSaleCheckState { get; set; }

        /// <summary>
        /// 是否为有库存订单如果为false则为异常订单
        /// </summary>
        public bool isStockOrderState { get; set; }

        /// <summary>
        /// 账单ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 交易订单状态
        /// </summary>
        public NetShop.OperateUtil.OrderTypeEnum OrderType
        {
            // Reads and writes the backing field declared below.
            get { return _OrderType; }
            set { _OrderType = value; }
        }

        /// <summary>
        /// 线上订单状态 添加/编辑 交易用
        /// </summary>
        public NetShop.OperateUtil.OnlineOrderTypeEnum OnlineOrderType
        {
            get { return _OnlineOrderType; }
            set { _OnlineOrderType = value; }
        }

        /// <summary>
        /// 退款单record状态
        /// </summary>
        public NetShop.OperateUtil.InRefundmentOptEnum InRefundmentOpt
        {
            get { return _InRefundmentOpt; }
            set { _InRefundmentOpt = value; }
        }

        /// <summary>
        /// Backing fields start at Undefined. Field initializers run before any constructor, so
        /// declaring them after the properties changes nothing.
        /// </summary>
        private NetShop.OperateUtil.OrderTypeEnum _OrderType = NetShop.OperateUtil.OrderTypeEnum.Undefined;
        private NetShop.OperateUtil.OnlineOrderTypeEnum _OnlineOrderType = NetShop.OperateUtil.OnlineOrderTypeEnum.Undefined;
        private NetShop.OperateUtil.InRefundmentOptEnum _InRefundmentOpt = NetShop.OperateUtil.InRefundmentOptEnum.Undefined;

        /// <summary>
        /// 页码
        /// </summary>
        public int Pageindex { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// 订单id,供edit用的
        /// </summary>
        public string Ids { get; set; }

        /// <summary>
        /// 订单查询DTO（用来存储各种条件）
        /// </summary>
        public OrderQueryDTO OrderQueryDTO { get; set; }
    }
}
