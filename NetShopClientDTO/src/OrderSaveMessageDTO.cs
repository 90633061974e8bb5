using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    /// <summary>
    /// Order data saved for printing or shipping. id is a string, while the other DTOs use int IDs.
    /// </summary>
    public class OrderSaveMessageDTO
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string orderCode { get; set; }
        /// <summary>
        /// 买家备注标签文字
        /// </summary>
        public string buyerCustom1 { get; set; }
        /// <summary>
        /// buyerCustom2/3 and salerCustom2/3 continue the custom1 label slots.
        /// </summary>
        public string buyerCustom2 { get; set; }
        public string buyerCustom3 { get; set; }
        /// <summary>
        ///  卖家备注标签文字
        /// </summary>
        public string salerCustom1 { get; set; }
        public string salerCustom2 { get; set; }
        public string salerCustom3 { get; set; }
        /// <summary>
        /// 标记图标
        /// </summary>
        public string tag { get; set; }
        /// <summary>
        /// 发货方公司名称
        /// </summary>
        public string sellerCompany { get; set; }
        /// <summary>
        /// 订单明细
        /// </summary>
        public List<LoginsiticsBillProDTO> orderPro { get; set; }
        /// <summary>
        /// 实际运费
        /// </summary>
        public decimal realPostFee { get; set; }
        /// <summary>
        /// 发货联
        /// </summary>
        public string deliveryCopy { get; set; }
        /// <summary>
        /// 物流单号
        /// </summary>
        public string logisticsNo { get; set; }
        /// <summary>
        /// 打印编号
        /// </summary>
        public string deliveryPrintNo { get; set; }
        /// <summary>
        /// 物流公司ID
        /// </summary>
        public int logisticsCompanyId { get; set; }
        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string logisticsCompany { get; set; }
        /// <summary>
        /// 发货天数
        /// </summary>
        public int deliveryDays { get; set; }
        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string receiverName { get; set; }
       /// <summary>
        /// 发货地址缩略地址
        /// </summary>
        public string receiverDistrict { get; set; }
        /// <summary>
        /// receiverDistrictID should match the receiverDistrict text.
        /// </summary>
        public int receiverDistrictID { get; set; }
        public string receiverStreetAddress { get; set; }
        public string receiverZip { get; set; }
        public string receiverPhone { get; set; }
        public string receiverMobile { get; set; }
        /// <summary>
        /// deliveryAddressId should match deliveryAddress.
        /// </summary>
        public string deliveryAddress { get; set; }
        public int deliveryAddressId { get; set; }
        /// <summary>
        /// logisticsType is an int code, and its values are defined by the code that reads it.
        /// </summary>
        public int logisticsType { get; set; }
        public string sellerMsg { get; set; }

        
    }

}
