/*
 * Carries parameters for opening a trade document page: five status enums, the user control type
 * to open, and an order query DTO. The enum properties are thin wrappers over private fields, so
 * setting one changes nothing else.
 */
using System;
using NetShop.OperateUtil;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 用来向单据页面传参的模型
    /// </summary>
    public class TradeDTO
    {
        /// <summary>
        /// Each backing field starts at its enum's Undefined member, so a fresh instance reports
        /// every status as Undefined until a caller assigns it.
        /// </summary>
        private NetShop.OperateUtil.TradeTypeEnum _TradeType = NetShop.OperateUtil.TradeTypeEnum.Undefined;
        /// <summary>
        /// Matches the Undefined default used for OrderType in OrderListDTO.
        /// </summary>
        private NetShop.OperateUtil.OrderTypeEnum _OrderType = NetShop.OperateUtil.OrderTypeEnum.Undefined;
        private NetShop.OperateUtil.ComplainTypeEnum _ComplainType = NetShop.OperateUtil.ComplainTypeEnum.Undefined;
        private NetShop.OperateUtil.OnlineOrderTypeEnum _OnlineOrderType = NetShop.OperateUtil.OnlineOrderTypeEnum.Undefined;
        /// <summary>
        /// Also Undefined by default, like the four fields above.
        /// </summary>
        private NetShop.OperateUtil.InRefundmentOptEnum _InRefundmentOpt = NetShop.OperateUtil.InRefundmentOptEnum.Undefined;
        
        /// <summary>
        /// 交易订单标识  交易订单和线上订单的交易订单
        /// </summary>
        public NetShop.OperateUtil.TradeTypeEnum TradeType
        {
            get { return _TradeType; }
            // Stores the value as given, with no validation or side effects.
            set { _TradeType = value; }
        }
        /// <summary>
        /// 交易订单状态
        /// </summary>
        public NetShop.OperateUtil.OrderTypeEnum OrderType
        {
            get { return _OrderType; }
            set { _OrderType = value; }
        }
        /// <summary>
        /// 交易订单投诉状态 线上订单不用
        /// </summary>
        public NetShop.OperateUtil.ComplainTypeEnum ComplainType
        {
            get { return _ComplainType; }
            set { _ComplainType = value; }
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
        /// 判断打开页面的类型
        /// </summary>
        public Type UserControlType { get; set; }
        /// <summary>
        /// 退款单record状态
        /// </summary>
        public NetShop.OperateUtil.InRefundmentOptEnum InRefundmentOpt
        {
            get { return _InRefundmentOpt; }
            set { _InRefundmentOpt = value; }
        }

        /// <summary>
        /// 订单查询DTO
        /// </summary>
        public OrderQueryDTO OrderQueryDTO { get; set; }
    }
}
