using System;
using NetShopEngine;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// 订单发货数据传输类
    /// </summary>
    public class DeliveryProductDTO
    {
        /// <summary>
        /// The constructor sets the "order_consign" operation. Unlike in OrderRemarkDTO the setter
        /// is public, so a caller can replace it.
        /// </summary>
        public DeliveryProductDTO()
        {
            // This resolves on every construction, even when the value is overwritten later.
            this.DataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode("order_consign");
        }
        /// <summary>
        /// 订单ID
        /// </summary>
        public int OrderID { get; set; }
        /// <summary>
        /// 订单编码
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 买家昵称
        /// </summary>
        public string BuyerNick { get; set; }
        /// <summary>
        ///付款时间
        /// </summary>
        public DateTime tradeTime { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        public int state { get; set; }
        /// <summary>
        /// 买家留言
        /// </summary>
        public string buyerMessage { get; set; }
        /// <summary>
        /// 卖家留言
        /// </summary>
        public string sellerMessage { get; set; }
        /// <summary>
        /// 地址中-省市
        /// </summary>
        public string receiverDistrict { get; set; }
        /// <summary>
        /// 地址中-省市ID
        /// </summary>
        public int receiverDistrictID { get; set; }
        /// <summary>
        /// 地址中-详细地址
        /// </summary>
        public string receiverAddress { get; set; }
        /// <summary>
        /// 发货地址
        /// </summary>
        public string deliveryAddress { get; set; }
        /// <summary>
        /// 发货地址ID
        /// </summary>
        public int deliveryAddressId { get; set; }
        /// <summary>
        /// 物流上门地址
        /// </summary>
        public string logisticsPickupAddress { get; set; }
        /// <summary>
        /// 物流上门地址ID
        /// </summary>
        public int logisticsPickupAddressId { get; set; }
        /// <summary>
        /// 物流公司ID
        /// </summary>
        public int logisticsCompanyId { get; set; }
        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string logisticsCompany { get; set; }
        /// <summary>
        /// 物流类型
        /// </summary>
        public int logisticsType { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string logisticsNo { get; set; }
        /// <summary>
        /// 物流时间
        /// </summary>
        public DateTime deliveryTime { get; set; }
        /// <summary>
        /// 预计送达时间
        /// </summary>
        public DateTime expectedArriveTime { get; set; }
        /// <summary>
        /// 配送方式
        /// </summary>
        public string shippingType { get; set; }
        /// <summary>
        /// 地址中-邮编
        /// </summary>
        public string receiverZip { get; set; }
        /// <summary>
        /// 地址中-联系电话
        /// </summary>
        public string receiverPhone { get; set; }
        /// <summary>
        /// 地址中-联系手机
        /// </summary>
        public string receiverMobile { get; set; }
        /// <summary>
        /// 地址中-收货人
        /// </summary>
        public string receiverName { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopID { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public DataOpeType DataOpeType { get;  set; }
         
    }
}
