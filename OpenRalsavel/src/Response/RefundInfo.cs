using System;
using Open.Ralsavel.Response;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// One refund entry of a deal, filled by XmlSerializer. The long and decimal members are not
    /// nullable, so a missing element reads as 0 and cannot be told apart from a real zero.
    /// RefundState stays a string, so codes keep their leading zero: "01" to "06" as the comment
    /// lists them. Per the comments, RefundToBuyer and RefundToSeller are decimals in fen. RefundId
    /// must be sent back unchanged to SetDealRefundInfo in the forward flow. Time fields are kept
    /// as raw strings and are not parsed here. Flag fields such as RefundReqitemFlag and
    /// TimeoutItemFlag use 0 for no and 1 for yes.
    /// </summary>
    [Serializable]
    public class RefundInfo
    {
        /// <summary>
        /// 子订单号
        /// </summary>
        [XmlElement("dealSubCode")]
        public string DealSubCode { get; set; }
        /// <summary>
        /// 退款单号;正向流程：需要在 SetDealRefundInfo 接口传过去（原退款ID）
        /// </summary>
        [XmlElement("refundId")]
        public long RefundId { get; set; }
        /// <summary>
        /// 买家退款请求时间;（客户下单时间 SetDealRefundInfo接口RefundDesc Iscode=0, 客户修改申请时间=SetDealRefundInfo接口RefundDesc Iscode=4能看到）
        /// </summary>
        [XmlElement("refundReqTime")]
        public string RefundReqTime { get; set; }
        /// <summary>
        /// 退款状态 01 申请退款；（反向流程：退款状态为 申请退款） 02 卖家同意退款；（反向流程：退款状态为 卖家同意退款） 03 卖家未同意退款，维权等待 04 撤消退款；（反向流程：退款状态为 退款关闭）05 退款完成（反向流程：退款状态为 退款完成 ）06 卖家已赔付；（反向流程：退款状态为 退款完成 ）
        /// </summary>
        [XmlElement("refundState")]
        public string RefundState { get; set; }
        /// <summary>
        /// 退款状态描述
        /// </summary>
        [XmlElement("refundStateDesc")]
        public string RefundStateDesc { get; set; }
        /// <summary>
        /// 退款单状态 1  正常(退款单状态码返回1时客户)
        /// </summary>
        [XmlElement("refundItemState")]
        public long RefundItemState { get; set; }
        /// <summary>
        /// 买家是否上传图片 0：无 1：有
        /// </summary>
        [XmlElement("refundReqitemFlag")]
        public long RefundReqitemFlag { get; set; }
        /// <summary>
        /// 退款银额
        /// </summary>
        [XmlElement("refundToBuyerNum")]
        public long RefundToBuyerNum { get; set; }
        /// <summary>
        /// 退款给买家的金额;类型:小数,单位分 ;
        /// </summary>
        [XmlElement("refundToBuyer")]
        public decimal RefundToBuyer { get; set; }
        /// <summary>
        /// 退款给卖家金额;类型:小数,单位分;
        /// </summary>
        [XmlElement("refundToSeller")]
        public decimal RefundToSeller { get; set; }
        /// <summary>
        /// 退款原因
        /// </summary>
        [XmlElement("refundReasonType")]
        public long RefundReasonType { get; set; }
        /// <summary>
        /// 卖家同意时间
        /// </summary>
        [XmlElement("sellerAgreeGivebackTime")]
        public string SellerAgreeGivebackTime { get; set; }
        /// <summary>
        /// 买家消息时间（买家申请物流判定)，各种维权处理时长时间计算会用到
        /// </summary>
        [XmlElement("buyerConsignmentTime")]
        public string BuyerConsignmentTime { get; set; }
        /// <summary>
        /// 退款关闭时间
        /// </summary>
        [XmlElement("refundEndTime")]
        public string RefundEndTime { get; set; }
        /// <summary>
        /// 最近操作时间
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }
        /// <summary>
        /// 卖家拒绝维权时间
        /// </summary>
        [XmlElement("sellerRefuseTime")]
        public string SellerRefuseTime { get; set; }
        /// <summary>
        /// 是否超时判断 0：否 1：是
        /// </summary>
        [XmlElement("timeoutItemFlag")]
        public long TimeoutItemFlag { get; set; }
        /// <summary>
        /// 买家退款描述
        /// </summary>
        [XmlElement("refundReasonDesc")]
        public string RefundReasonDesc { get; set; }
        /// <summary>
        /// 拼拼物流物流编号（有这个说明用了拼拼物流）
        /// </summary>
        [XmlElement("buyerConsignmentWuliu")]
        public string BuyerConsignmentWuliu { get; set; }
        /// <summary>
        /// 买家寄回的物流
        /// </summary>
        [XmlElement("buyerConsignmentDesc")]
        public string BuyerConsignmentDesc { get; set; }
        /// <summary>
        /// 商家退货地址
        /// </summary>
        [XmlElement("sellerRefundAddr")]
        public string SellerRefundAddr { get; set; }
        /// <summary>
        /// 卖家处理信息
        /// </summary>
        [XmlElement("sellerAgreeMsg")]
        public string SellerAgreeMsg { get; set; }
        /// <summary>
        /// 卖家退款处理详情;字符串 最多支持120字;
        /// </summary>
        [XmlElement("sellerAgreeItemMsg")]
        public string SellerAgreeItemMsg { get; set; }
    }
}
