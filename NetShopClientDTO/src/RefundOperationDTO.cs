using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 退款操作DTO
    /// </summary>
    public class RefundOperationDTO
    {
        /// <summary>
        /// Both operation types are looked up by code once, at construction. The setters are
        /// private, so every instance carries the same pair and callers cannot replace them.
        /// </summary>
        public RefundOperationDTO()
        {
            // The refund action itself.
            DataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode("order_selleragreebuyer");
            // The message sent along with the refund. Changing either code string changes the
            // lookup for every instance.
            DataOpeType2 = DataOpeTypeGetter.GetDataOpeTypeByCode("order_addmessage");
        }

        /// <summary>
        /// 退款操作类型
        /// </summary>
        public DataOpeType DataOpeType { get; private set; }

        /// <summary>
        /// 退款发消息DataOpeType2
        /// </summary>
        public DataOpeType DataOpeType2 { get; private set; }

        /// <summary>
        /// 账单表码
        /// </summary>
        public int orderID { get; set; }

        /// <summary>
        /// 退款记录ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 退款单号ID
        /// </summary>
        public int refundID { get; set; }

        /// <summary>
        /// 退款单号编号
        /// </summary>
        public string refundCode { get; set; }
        /// <summary>
        /// 账单订单号
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 退款操作类型
        /// </summary>
        public int refundOptType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 退款的商家地址
        /// </summary>
        public string sellerAddress { get; set; }
        /// <summary>
        /// 退款的商家地址id
        /// </summary>
        public int sellerAddressId { get; set; }
        /// <summary>
        /// 账单详细连接
        /// </summary>
        public string DetailUrl{get;set;}
        /// <summary>
        /// 商家id
        /// </summary>
        public int ShopID { get; set; }
    }
}
