using System;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 订单查询条件数据传输类
    /// </summary>
    public class OrderQueryDTO
    {
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// 订单类型
        /// </summary>
        public int BillType { get; set; }
        /// <summary>
        /// 订单编号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 下单会员ID
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        /// 创建起始时间
        /// </summary>
        public DateTime TradeTimeStart { get; set; }
        /// <summary>
        /// 创建结束时间
        /// </summary>
        public DateTime TradeTimeEnd { get; set; }
        /// <summary>
        /// 付款起始时间
        /// </summary>
        public DateTime PayTimeStart { get; set; }
        /// <summary>
        /// 付款结束时间
        /// </summary>
        public DateTime PayTimeEnd { get; set; }
        /// <summary>
        /// 发货起始时间
        /// </summary>
        public DateTime DeliveryTimeStart { get; set; }
        /// <summary>
        ///发货结束时间
        /// </summary>
        public DateTime DeliveryTimeEnd { get; set; }
        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string ReceiverName { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// 是否评价
        /// </summary>
        public int AppraiseState { get; set; }

        /// <summary>
        /// 退款状态
        /// </summary>
        public int RefundState { get; set; }
        
        /// <summary>
        /// 订单备注状态
        /// </summary>
        public int OrderRemarkFlag { get; set; }

        /// <summary> 
        /// 商家编码
        /// </summary> 
        public string ProductSku { get; set; }

        /// <summary>
        /// 收件人地址
        /// </summary>
        public string ReceiverStreetAddress { get; set; }
        /// <summary>
        /// 收件人固定电话
        /// </summary>
        public string ReceiverPhone { get; set; }
        /// <summary>
        /// 收件人手机号
        /// </summary>
        public string ReceiverMobile { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string LogisticsNo { get; set; }
       
    }
}
