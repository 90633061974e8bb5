using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 查询订单(V2)
    /// </summary>
    [Serializable]
    public class DetailDealInfo
        {
        /// <summary>
        /// 京东支付所需的交易标识
        /// </summary>
        [XmlElement("bdealId")]
        public string BdealId { get; set; }    
        /// <summary>
        /// 订单ID
        /// </summary>
        [XmlElement("dealId")]
        public string DealId { get; set; }
        /// <summary>
        /// 用户uin
        /// </summary>
        [XmlElement("buyerId")]
        public string BuyerId { get; set; }
        /// <summary>
        /// 合作商ID
        /// </summary>
        [XmlElement("cooperatorId")]
        public long CooperatorId { get; set; }
        /// <summary>
        /// 付款时间（预付：表示付款时间，货到付款：货到付款生单的时间）
        /// </summary>
        [XmlElement("dealPayTime")]
        public string DealPayTime { get; set; }
        /// <summary>
        /// 卖家发货时间
        /// </summary>
        [XmlElement("dealConsignTime")]
        public string DealConsignTime { get; set; }
        /// <summary>
        /// 确认收货时间
        /// </summary>
        [XmlElement("dealEndTime")]
        public string DealEndTime { get; set; }
        /// <summary>
        /// 支付方式 11：预付 22 ：货到付款
        /// </summary>
        [XmlElement("dealPayType")]
        public string DealPayType { get; set; }
        /// <summary>
        /// 财付通订单ID
        /// </summary>
        [XmlElement("cftDealId")]
        public string CftDealId { get; set; }
        /// <summary>
        /// 订单生成时间
        /// </summary>
        [XmlElement("dealGenTime")]
        public string DealGenTime { get; set; }
        /// <summary>
        /// 订单最后更新时间
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }
        /// <summary>
        /// 生单时间
        /// </summary>
        [XmlElement("dealCheckTime")]
        public string DealCheckTime { get; set; }
        /// <summary>
        /// 交易类型 1 表示是网购单
        /// </summary>
        [XmlElement("dealType")]
        public string DealType { get; set; }
        /// <summary>
        /// * 订单状态见附录,指父订单的状态
        /// </summary>
        [XmlElement("dealState")]
        public string dealState  { get; set; }
        /// <summary>
        /// 订单状态描述
        /// </summary>
        [XmlElement("dealStateDesc")]
        public string DealStateDesc { get; set; }
        /// <summary>
        /// 订单协商版本号（web3.0 使用）
        /// </summary>
        [XmlElement("dealCheckVersion")]
        public long DealCheckVersion { get; set; }
        /// <summary>
        /// 成功,失败或订单错误描述
        /// </summary>
        [XmlElement("dealCheckDesc")]
        public string DealCheckDesc { get; set; }
        /// <summary>
        /// 商品总价,单位为分
        /// </summary>
        [XmlElement("itemTotalFee")]
        public long ItemTotalFee { get; set; }
        /// <summary>
        /// 商品总价+运费,单位为分
        /// </summary>
        [XmlElement("dealTotalFee")]
        public long DealTotalFee { get; set; }
        /// <summary>
        /// 优惠金额，单位分
        /// </summary>
        [XmlElement("mailPromotionFee")]
        public long MailPromotionFee { get; set; }
        /// <summary>
        /// 合作商订单号
        /// </summary>
        [XmlElement("spBillno")]
        public string SpBillno { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        [XmlElement("refundShippingFee")]
        public long RefundShippingFee { get; set; }
        /// <summary>
        /// Read alongside SubPackFlag and PackageList when an order is split into packages. Like
        /// every long field in this class it is not nullable, so a missing element reads as 0 and
        /// cannot be told apart from a real 0. The same holds for the fee fields, which are counts
        /// of fen: 13900 reads as 139.00 yuan, and an absent fee also reads as 0.
        /// </summary>
        [XmlElement("subPackageVersion")]
        public long SubPackageVersion { get; set; }
        /// <summary>
        /// 订单应付运费价格，单位为分
        /// </summary>
        [XmlElement("dealShippingFee")]
        public long DealShippingFee { get; set; }
        /// <summary>
        /// 广州 -- 1  成都 -- 4 济南 --8  武汉 -- 2 沈阳 -- 16 上海 --
        /// </summary>
        [XmlElement("recvRegionId")]
        public long RecvRegionId { get; set; }
        /// <summary>
        /// 收货人姓名
        /// </summary>
        [XmlElement("recvName")]
        public string RecvName { get; set; }
        /// <summary>
        /// 收货人手机号
        /// </summary>
        [XmlElement("recvMobile")]
        public string RecvMobile { get; set; }
        /// <summary>
        /// 固定电话号码
        /// </summary>
        [XmlElement("recvPhone")]
        public string RecvPhone { get; set; }
        /// <summary>
        /// 收货人邮编
        /// </summary>
        [XmlElement("recvPostCode")]
        public string RecvPostCode { get; set; }
        /// <summary>
        /// 详细地址
        /// </summary>
        [XmlElement("recvAddress")]
        public string RecvAddress { get; set; }
        /// <summary>
        /// 希望收货日期
        /// </summary>
        [XmlElement("expectRecvDate")]
        public string ExpectRecvDate { get; set; }
        /// <summary>
        /// 希望收货时间
        /// </summary>
        [XmlElement("expectRecvTime")]
        public string ExpectRecvTime { get; set; }
        /// <summary>
        /// 是否需要发票 (1 ：不需要，2：需要)
        /// </summary>
        [XmlElement("haveInvoice")]
        public long HaveInvoice { get; set; }
        /// <summary>
        /// 发票抬头
        /// </summary>
        [XmlElement("invoiceTitle")]
        public string InvoiceTitle { get; set; }
        /// <summary>
        /// 配送方识别码
        /// </summary>
        [XmlElement("expressCompanyId")]
        public string ExpressCompanyId { get; set; }
        /// <summary>
        /// 配送方名称
        /// </summary>
        [XmlElement("expressName")]
        public string ExpressName { get; set; }
        /// <summary>
        /// * 合作商物流单号
        /// </summary>
        [XmlElement("expressDealId")]
        public string ExpressDealId { get; set; }
        /// <summary>
        /// 运输天数,前台可以根据该字段填写预计到达时间(商家回写物流信息时的请求的时间加上该天数计算，方便买家指定送货时间)
        /// </summary>
        [XmlElement("expArriveDays")]
        public long ExpArriveDays { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [XmlElement("sendDesc")]
        public string SendDesc { get; set; }
        /// <summary>
        /// 买家留言
        /// </summary>
        [XmlElement("wdealBuyerRemark")]
        public string WdealBuyerRemark { get; set; }
        /// <summary>
        /// 商家对订单备注信息
        /// </summary>
        [XmlElement("sellerMark")]
        public string SellerMark { get; set; }
        /// <summary>
        /// 配送类型
        /// </summary>
        [XmlElement("transportType")]
        public string TransportType { get; set; }
        /// <summary>
        /// 1自建物流2第三方物流3平邮
        /// </summary>
        [XmlElement("transportTypeDesc")]
        public string TransportTypeDesc { get; set; }
        /// <summary>
        /// 合作商确认收货时间,实际收货时间由synRecvAutoToCFT字段控制为此时间的后24小时,如果accountType为cft此接口最晚发货时间为2014-07-20(包含20日创单该字段为空),加入此接口原因20日前全部走微财通,20日后包含20日走三期财付通
        /// </summary>
        [XmlElement("coopConfirmRecvTime")]
        public string CoopConfirmRecvTime { get; set; }
        /// <summary>
        /// Partner shipping time, kept as text like every timestamp in this class. Nothing is
        /// parsed or converted on read, so a missing element leaves it null rather than a default
        /// date. Comparing it with DealConsignTime or CoopConfirmRecvTime needs both values parsed
        /// first, in whatever format the server sends.
        /// </summary>
        [XmlElement("coopConsignTime")]
        public string CoopConsignTime { get; set; }
        /// <summary>
        /// 订单发货仓库
        /// </summary>
        [XmlElement("realStorehouseId")]
        public long RealStorehouseId { get; set; }
        /// <summary>
        /// 第三方物流类型,1京东物流 2宅急送 3德邦 4顺丰 5中通...
        /// </summary>
        [XmlElement("fouthPartyLogisticsType")]
        public long FouthPartyLogisticsType { get; set; }
        /// <summary>
        /// 交易详情
        /// </summary>
        [XmlArray("tradeList"), XmlArrayItem("tradeInfo")]
        public List<TradeInfo> TradeList { get; set; }
        /// <summary>
        /// 异常订单列表
        /// </summary>
        [XmlArray("abnormalGoodsList"), XmlArrayItem("abnormalGoodsInfo")]
        public List<AbnormalGoodsInfo> AbnormalGoodsList { get; set; }
        /// <summary>
        /// 拆单状态码
        /// </summary>
        [XmlElement("subPackFlag")]
        public long SubPackFlag { get; set; }
        /// <summary>
        /// 拆单详情 , 订单在一定的状态下可能会被拆分成多个退款单、配送单，配送单中 复制单所用的字段。
        /// </summary>
        [XmlArray("packageList"), XmlArrayItem("packageInfo")]
        public List<PackageInfo> PackageList { get; set; }
    }
}
