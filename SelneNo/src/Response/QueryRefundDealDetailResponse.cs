using System.Collections.Generic;
using System.Xml.Serialization;
using SelneNo.Domain;

namespace SelneNo.Response
{
    /// <summary>
    /// QueryRefundDealDetailResponse Data Structure.
    /// </summary>
    public class QueryRefundDealDetailResponse : ObdeVioResponse
    {

        /// <summary>
        /// 订单编号
        /// </summary>
        [XmlElement("dealId")]
        public string DealId { get; set; }

        /// <summary>
        /// 买家qq号
        /// </summary>
        [XmlElement("buyerId")]
        public string BuyerId { get; set; }

        /// <summary>
        /// 合作商id
        /// </summary>
        [XmlElement("cooperatorId")]
        public string CooperatorId { get; set; }

        /// <summary>
        /// 订单支付类型｛1--财付通，3--线下｝
        /// </summary>
        [XmlElement("dealPayType")]
        public string DealPayType { get; set; }

        /// <summary>
        /// 财付通交易单号
        /// </summary>
        [XmlElement("cftDealId")]
        public string CftDealId { get; set; }

        /// <summary>
        /// 生成时间
        /// </summary>
        [XmlElement("dealGenTime")]
        public string DealGenTime { get; set; }

        /// <summary>
        /// 支付时间
        /// </summary>
        [XmlElement("dealPayTime")]
        public string DealPayTime { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        [XmlElement("dealCheckTime")]
        public string DealCheckTime { get; set; }

        /// <summary>
        /// 发货时间
        /// </summary>
        [XmlElement("dealConsignTime")]
        public string DealConsignTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [XmlElement("dealEndTime")]
        public string DealEndTime { get; set; }

        /// <summary>
        /// 最后一次更新时间
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 订单类型
        /// </summary>
        [XmlElement("dealType")]
        public string DealType { get; set; }

        /// <summary>
        /// 订单状态
        /// </summary>
        [XmlElement("dealState")]
        public string DealState { get; set; }

        /// <summary>
        /// 订单状态描述
        /// </summary>
        [XmlElement("dealStateDesc")]
        public string DealStateDesc { get; set; }

        /// <summary>
        /// 订单属性信息
        /// </summary>
        [XmlArray("dealProperty"), XmlArrayItem("propertyInfo")]
        public List<string> DealProperties { get; set; }

        /// <summary>
        /// 订单审核使用的版本号
        /// </summary>
        [XmlElement("dealCheckVersion")]
        public long DealCheckVersion { get; set; }

        /// <summary>
        /// 订单审核结果描述
        /// </summary>
        [XmlElement("dealCheckDesc")]
        public string DealCheckDesc { get; set; }

        /// <summary>
        /// 订单总费用，单位：分
        /// </summary>
        [XmlElement("dealTotalFee")]
        public long DealTotalFee { get; set; }

        /// <summary>
        /// 商品总费用, 单位分
        /// </summary>
        [XmlElement("itemTotalFee")]
        public long ItemTotalFee { get; set; }

        /// <summary>
        /// 订单包邮付运费
        /// </summary>
        [XmlElement("dealShippingFee")]
        public long DealShippingFee { get; set; }

        /// <summary>
        /// 收货地址编码
        /// </summary>
        [XmlElement("recvRegionId")]
        public long RecvRegionId { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [XmlElement("recvName")]
        public string RecvName { get; set; }

        /// <summary>
        /// 收件人手机号码
        /// </summary>
        [XmlElement("recvMobile")]
        public string RecvMobile { get; set; }

        /// <summary>
        /// 收件人电话号码
        /// </summary>
        [XmlElement("recvPhone")]
        public string RecvPhone { get; set; }

        /// <summary>
        /// 收件人邮编
        /// </summary>
        [XmlElement("recvPostCode")]
        public string RecvPostCode { get; set; }

        /// <summary>
        /// 收件人详细地址
        /// </summary>
        [XmlElement("recvAddress")]
        public string RecvAddress { get; set; }
        /// <summary>
        /// 是否需要发票 需要：1 不需要：0
        /// </summary>
        [XmlElement("haveInvoice")]
        public long HaveInvoice { get; set; }

        /// <summary>
        ///发票抬头
        /// </summary>
        [XmlElement("invoiceTitle")]
        public string InvoiceTitle { get; set; }
        
        /// <summary>
        /// 物流公司Id
        /// </summary>
        [XmlElement("expressCompanyId")]
        public string ExpressCompanyId { get; set; }

        /// <summary>
        /// 物流公司名称
        /// </summary>
        [XmlElement("expressName")]
        public string ExpressName { get; set; }

        /// <summary>
        /// 物流运单号
        /// </summary>
        [XmlElement("expressDealId")]
        public string ExpressDealId { get; set; }

        /// <summary>
        /// 预计到货时间
        /// </summary>
        [XmlElement("expArriveDays")]
        public string ExpArriveDays { get; set; }

        /// <summary>
        /// 发货备注
        /// </summary>
        [XmlElement("sendDesc")]
        public string SendDesc { get; set; }

        /// <summary>
        /// 运输方式，free:自提，express:快递，post：邮递 
        /// </summary>
        [XmlElement("transportType")]
        public string TransportType { get; set; }

        /// <summary>
        /// 取件确认时间
        /// </summary>
        [XmlElement("coopConfirmRecvTime")]
        public string CoopConfirmRecvTime { get; set; }

        /// <summary>
        /// 合作商确认发货的时间
        /// </summary>
        [XmlElement("coopConsignTime")]
        public string CoopConsignTime { get; set; }

        /// <summary>
        /// 要求退回运费
        /// </summary>
        [XmlElement("refundShippingFee")]
        public long RefundShippingFee { get; set; }

        /// <summary>
        /// 订单交易记录
        /// </summary>
        [XmlArray("tradeList"), XmlArrayItem("tradeInfo")]
        public List<TradeInfo> TradeList { get; set; }

        /// <summary>
        /// 异常商品列表
        /// </summary>
        [XmlArray("abnormalGoodsList"), XmlArrayItem("abnormalGoodsInfo")]
        public List<AbnormalGoodsInfo> AbnormalGoodsList { get; set; }
    }
}
