/*
 * Holds one logistics bill: carrier and tracking number, receiver and buyer details, sender
 * details, a linked sale check, and two child lists for bill products and printed orders. Most
 * fields are strings, ids are ints, and only modifyTime is a DateTime.
 */
using System;
using System.Collections.Generic;

namespace NetShop.Client.DTO
{
    public class LogisiticsBillDetailDTO
    {
        public int id{ get; set; }
        public int sys_shipTemplate_id{ get; set; }
        public string sys_name{ get; set; }
        public string shopName{ get; set; }
        public int shipCompanyId{ get; set; }
        public string shipCompanyName{ get; set; }
        public string shipCompanyURL{ get; set; }
        public string logisticsNo{ get; set; }
        public string logisticsUrl{ get; set; }
        public string receiverName{ get; set; }
        public string receiverPhone{ get; set; }
        public string receiverMobile{ get; set; }
        public string receiverCompanyName{ get; set; }
        public string receiverAddress{ get; set; }
        public string receiverZip{ get; set; }
        public string receiverCity{ get; set; }
        public string buyerAccount{ get; set; }
        public string buyerName{ get; set; }
        public string buyerMessage{ get; set; }
        /// <summary>
        /// Three free receiver slots, matched by three sender slots further down; the class gives
        /// none of them a fixed meaning.
        /// </summary>
        public string receiverCustom1{ get; set; }
        public string receiverCustom2{ get; set; }
        public string receiverCustom3{ get; set; }
        public string senderName{ get; set; }
        public string senderPhone{ get; set; }
        public string senderMobile{ get; set; }
        public string senderCompanyName{ get; set; }
        public string senderAddress{ get; set; }
        public string senderZip{ get; set; }
        public string startCity{ get; set; }
        /// <summary>
        /// sendDate and deliveryTime are plain strings, so no date format is enforced here.
        /// </summary>
        public string sendDate{ get; set; }
        public string senderSingner{ get; set; }
        public string senderCustom1{ get; set; }
        public string senderCustom2{ get; set; }
        public string senderCustom3{ get; set; }
        public int deliveryAddressId{ get; set; }
        public string sellerMessage{ get; set; }
        /// <summary>
        /// The sale check's code and id are stored separately, and nothing checks that they refer
        /// to the same record.
        /// </summary>
        public string kcSaleCheckCode{ get; set; }
        public int kcSaleCheckId{ get; set; }
        public string codes{ get; set; }
        public string deliveryTime{ get; set; }
        /// <summary>
        /// Holds DateTime.MinValue if never assigned.
        /// </summary>
        public DateTime modifyTime{ get; set; }
        /// <summary>
        /// 物流单明晰
        /// </summary>
        public List<LoginsiticsBillProDTO> billProList{ get; set; }
        /// <summary>
        /// 此物流单所打印的订单明细
        /// </summary>
        public List<LogisticsBillOrderDTO> lstBllDetail { get; set; }
    }
}
