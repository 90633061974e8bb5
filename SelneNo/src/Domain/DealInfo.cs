using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SelneNo.Domain
{
    /// <summary>
    /// 我的订单
    /// </summary>
    [Serializable]
    public class DealInfo
    {
        /// <summary>
        /// c端订单号
        /// </summary>
        [XmlElement("bdealId")]
        public string BdealId { get; set; }

        /// <summary>
        /// 批发订单号
        /// </summary>
        [XmlElement("dealId")]
        public string DealId { get; set; }

        /// <summary>
        /// 买家ID
        /// </summary>
        [XmlElement("buyerId")]
        public String BuyerId { get; set; }

        /// <summary>
        /// Partner id as a long; it stays 0 if the reply omits it. Money fields in this class are
        /// in fen, so an ItemTotalFee of 1999 is 19.99 yuan, and DealTotalFee is goods plus
        /// optional shipping and delivery. DealPayType, DealType and dealState hold numeric codes
        /// as strings, so compare them as text, such as "40". Times are unparsed "yyyy-MM-dd
        /// HH:mm:ss" strings.
        /// </summary>
        [XmlElement("cooperatorId")]
        public long CooperatorId { get; set; }

        /// <summary>
        /// 订单支付方式
        /// 1 财付通
        /// 2 网银
        /// 9 货到付款
        /// 16 新财付通
        /// </summary>
        [XmlElement("dealPayType")]
        public String DealPayType { get; set; }

        /// <summary>
        /// 财付通的订单号
        /// </summary>
        [XmlElement("cftDealId")]
        public string CftDealId { get; set; }

        /// <summary>
        /// 订单生成时间
        /// 格式为：yyyy-MM-dd HH:mm:ss
        /// </summary>
        [XmlElement("dealGenTime")]
        public string DealGenTime { get; set; }

        /// <summary>
        /// 最后修改时间
        /// 格式为：yyyy-MM-dd HH:mm:ss
        /// </summary>
        [XmlElement("lastUpdateTime")]
        public string LastUpdateTime { get; set; }

        /// <summary>
        /// 订单类型
        /// 1C2C
        /// 2B2C
        /// 3C2B3C
        /// </summary>
        [XmlElement("dealType")]
        public String DealType { get; set; }

        /// <summary>
        /// 订单状态（注 40平台处理成功 50部分成功 10501订单部分取消）
        /// 注：pop订单在京东处理成功后整单状态变为40平台订单成功，浦发卡支付返回39
        /// 10 下单成功 20订单生成 31支付成功
        /// 33加密传输机构下单成功 34加密传输机构下单失败
        /// 39银行处理中 40平台订单成功 41订单完成
        /// 42交易取消（已退款） 50部分成功 60 全部取消
        /// 10501订单部分取消10502订单已取消过     99交易失败
        /// </summary>
        [XmlElement("dealState")]
        public string dealState { get; set; }

        /// <summary>
        /// 订单状态描述
        /// 10 下单成功, 20 订单生成, 31 支付成功，
        /// 33 加密传输机构下单成功, 34 加密传输机构下单失败
        /// 39 银行处理中, 40平台订单成功, 41订单完成
        /// 42 交易取消（已退款）,50部分成功,60 全部取消
        /// 10501 订单部分取消
        /// 10502 订单已取消过, 99 交易失败
        /// </summary>
        [XmlElement("dealStateDesc")]
        public string DealStateDesc { get; set; }

        /// <summary>
        /// 下单时DealCheck类的版本代码
        /// </summary>
        [XmlElement("dealCheckVersion")]
        public long DealCheckVersion { get; set; }

        /// <summary>
        /// 下单的校验码信息描述
        /// 由于0,101,1001依赖于DealCheck类的不同版本
        /// </summary>
        [XmlElement("dealCheckDesc")]
        public string DealCheckDesc { get; set; }

        /// <summary>
        /// 总商品费
        /// 单位（分）
        /// </summary>
        [XmlElement("itemTotalFee")]
        public long ItemTotalFee { get; set; }

        /// <summary>
        /// 实际总费用
        /// 实际总费用＝商品费用（item_total_fee）＋运费(可选)（mail_charge_fee）＋配送费(可选)
        /// </summary>
        [XmlElement("dealTotalFee")]
        public long DealTotalFee { get; set; }

        /// <summary>
        /// 促销折扣费用 单位（分）
        /// </summary>
        [XmlElement("mailPromotionFee")]
        public long MailPromotionFee { get; set; }

        /// <summary>
        /// 买家内容，长度不超过200
        /// </summary>
        [XmlElement("wdealbuyerremark")]
        public string Wdealbuyerremark { get; set; }

        /// <summary>
        /// 支付单号
        /// </summary>
        [XmlElement("spBillno")]
        public String SpBillno { get; set; }

        /// <summary>
        /// 退运费金额
        /// </summary>
        [XmlElement("refundShippingFee")]
        public long RefundShippingFee { get; set; }

        /// <summary>
        /// 订单拆包版本
        /// </summary>
        [XmlElement("subPackageVersion")]
        public long SubPackageVersion { get; set; }

        /// <summary>
        /// trade订单信息
        /// </summary>
        [XmlArray("tradeList"), XmlArrayItem("tradeInfo")]
        public List<TradeInfo> TradeList { get; set; }

        /// <summary>
        /// 异常订单商品列表
        /// 出现订单下单成功，但沙漏订单生成失败的情况
        /// </summary>
        [XmlArray("abnormalGoodsList"), XmlArrayItem("abnormalGoodsInfo")]
        public List<AbnormalGoodsInfo> AbnormalGoodsList { get; set; }

        /// <summary>
        /// 订单包裹列表
        /// </summary>
        [XmlArray("packageList"), XmlArrayItem("packageInfo")]
        public List<PackageInfo> PackageList { get; set; }

    }
}
