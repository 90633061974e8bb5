using System;
using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Full order record passed between screens. Non-nullable fees default to 0 and nullable fields
    /// to null, so null means not set rather than zero. totalFee is product total plus postFee, for
    /// example 100 + 10 = 110. The cur* fields hold the current bill's values beside the original
    /// ones.
    /// </summary>
    public class OrderPropertyDTO
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 账单类型
        /// </summary>
        public int billType { get; set; }
        /// <summary>
        /// 商铺Id
        /// </summary>
        public int shopId { get; set; }
        /// <summary>
        /// 订单编码
        /// </summary>
        public string orderCode { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public int state { get; set; }
        /// <summary>
        /// 交易时间
        /// </summary>
        public DateTime? tradeTime { get; set; }
        /// <summary>
        /// 买家昵称
        /// </summary>
        public string buyerNick { get; set; }
        /// <summary>
        /// 买家姓名
        /// </summary>
        public string buyerName { get; set; }
        /// <summary>
        /// 买家地址
        /// </summary>
        public string buyerAddress { get; set; }
        /// <summary>
        /// 买家邮编
        /// </summary>
        public string buyerZip { get; set; }
        /// <summary>
        /// 买家联系电话
        /// </summary>
        public string buyerPhone { get; set; }
        /// <summary>
        /// 买家Email
        /// </summary>
        public string buyerEmail { get; set; }
        /// <summary>
        /// 买家IM类型
        /// </summary>
        public int? buyerIMType { get; set; }
        /// <summary>
        /// 买家IM账号
        /// </summary>
        public string buyerIMAccount { get; set; }
        /// <summary>
        /// 买家留言
        /// </summary>
        public string buyerMessage { get; set; }
        /// <summary>
        /// 物流类型
        /// </summary>
        public int? shippingType { get; set; }
        /// <summary>
        /// 订单邮费
        /// </summary>
        public decimal postFee { get; set; }
        /// <summary>
        /// 订单总额(商品总价+邮费) 
        /// </summary>
        public decimal totalFee { get; set; }
        /// <summary>
        /// 订单实付额
        /// </summary>
        public decimal payment { get; set; }
        /// <summary>
        /// 当前账单邮费
        /// </summary>
        public decimal? curPostFee { get; set; }
        /// <summary>
        /// 当前账单总额
        /// </summary>
        public decimal? curTotalFee { get; set; }
        /// <summary>
        /// 当前账单实付额
        /// </summary>
        public decimal? curPayment { get; set; }
        /// <summary>
        /// 支付账户类型
        /// </summary>
        public int? payAcountType { get; set; }
        /// <summary>
        /// 支付账户
        /// </summary>
        public string payAcount { get; set; }
        /// <summary>
        /// 交易号
        /// </summary>
        public string tradeCode { get; set; }
        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime? payTime { get; set; }
        /// <summary>
        /// 接受人姓名
        /// </summary>
        public string receiverName { get; set; }
        /// <summary>
        /// 省市区
        /// </summary>
        public string receiverDistrict { get; set; }
        /// <summary>
        /// 市区域Id
        /// </summary>
        public int? receiverDistrictID { get; set; }
        /// <summary>
        /// 街道地址
        /// </summary>
        public string receiverStreetAddress { get; set; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string receiverZip { get; set; }
        /// <summary>
        /// 收货人电话
        /// </summary>
        public string receiverPhone { get; set; }
        /// <summary>
        /// 收货人手机
        /// </summary>
        public string receiverMobile { get; set; }
        /// <summary>
        /// 物流方式类型
        /// </summary>
        public int? logisticsType { get; set; }
        /// <summary>
        /// 物流公司
        /// </summary>
        public string logisticsCompany { get; set; }
        /// <summary>
        /// 物流公司Id
        /// </summary>
        public int? logisticsCompanyId { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string logisticsNo { get; set; }
        /// <summary>
        /// 物流配送地址
        /// </summary>
        public string deliveryAddress { get; set; }
        /// <summary>
        /// 物流配送地址Id
        /// </summary>
        public int? deliveryAddressId { get; set; }
        /// <summary>
        /// 物流揽件地址
        /// </summary>
        public string logisticsPickupAddress { get; set; }
        /// <summary>
        /// 物流揽件地址Id
        /// </summary>
        public int? logisticsPickupAddressId { get; set; }
        /// <summary>
        /// 发货时间
        /// </summary>
        public DateTime? deliveryTime { get; set; }
        /// <summary>
        /// 预计送达时间
        /// </summary>
        public DateTime? expectedArriveTime { get; set; }
        /// <summary>
        /// 卖家备注信息
        /// </summary>
        public string sellerMessage { get; set; }
        /// <summary>
        /// 收货时间
        /// </summary>
        public DateTime? receiptTime { get; set; }
        /// <summary>
        /// 评价状态
        /// </summary>
        public int? appraiseState { get; set; }
        /// <summary>
        /// 投诉状态
        /// </summary>
        public int? complainState { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? modifyTime { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete { get; set; }
        /// <summary>
        /// 订单备注标识
        /// </summary>
        public int? orderRemarkFlag { get; set; }
        /// <summary>
        /// 订单备注
        /// </summary>
        public string orderRemark { get; set; }
        /// <summary>
        /// 操作码
        /// </summary>
        public string operateTypes { get; set; }
        /// <summary>
        /// 平台操作人姓名
        /// </summary>
        public string renrafenUserName { get; set; }
        /// <summary>
        /// 详细URL
        /// </summary>
        public string detailUrl { get; set; }
        /// <summary>
        /// 实际邮费
        /// </summary>
        public decimal? realPostFee { get; set; }

        /// <summary>
        /// Buyer-side free text fields 1 to 3, with no fixed meaning here.
        /// </summary>
        public string buyerCustom1 { get; set; }

        public string buyerCustom2 { get; set; }

        public string buyerCustom3 { get; set; }

        /// <summary>
        /// Seller-side free text fields 1 to 3, likewise.
        /// </summary>
        public string salerCustom1 { get; set; }

        public string salerCustom2 { get; set; }

        public string salerCustom3 { get; set; }
        /// <summary>
        /// 发货单内容
        /// </summary>
        public string deliveryCopy { get; set; }

        /// <summary>
        /// Print flags stored as nullable int; null is distinct from 0.
        /// </summary>
        public int? isPrinted { get; set; }

        public int? isDeliveryPrinted { get; set; }

        /// <summary>
        /// Buyer memo, kept apart from buyerMessage.
        /// </summary>
        public string buyerMemo { get; set; }

        public string sellerCompany { get; set; }
        /// <summary>
        /// 发货限期(线上发货天数)
        /// </summary>
        public int? deliveryDays { get; set; }
        /// <summary>
        /// 出库单Id
        /// </summary>
        public int? kcSaleCheckId { get; set; }
        /// <summary>
        /// Code, check-in id, check-in code and state of the stock documents tied to this order,
        /// beside kcSaleCheckId.
        /// </summary>
        public string kcSaleCheckCode { get; set; }
        public int? kcSaleCheckInId { get; set; }
        public string kcSaleCheckInCode { get; set; }
        public int? KcSaleCheckState { get; set; }
        /// <summary>
        /// 网单打印物流单号
        /// </summary>
        public string deliveryPrintNo { get; set; }

        /// <summary>
        /// Order lines. The list is null until a caller assigns one; this class never creates it.
        /// </summary>
        public System.Collections.Generic.List<OrderProductPropertyDTO> orderProducts { get; set; }
    }
}
