/*
 * Marks an order, or one package of it, as shipped. The caller fills in the order and package ids,
 * the transport type, the send time and the carrier details, plus optional shortage and refund
 * data. GetParameters flattens all thirteen properties into an ObdeVioDictionary that the
 * ObdeVioRequest base sends, and the reply is typed as SignShipV2Response.
 */
using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// signShipV2 Request Api.
    /// </summary>
	public class SignShipV2Request : ObdeVioRequest<SignShipV2Response>
	{



        /// <summary>
        /// 合作商Id
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 订单编号
        /// </summary>
        public string DealId { get; set; }

        /// <summary>
        /// 包裹对应的订单编号
        /// </summary>
        public string PackageId { get; set; }

        /// <summary>
        /// 运输方式，free:自提，express:快递，post：邮递 
        /// </summary>
        public long? TransportType { get; set; }

        /// <summary>
        /// 预计到货天数
        /// </summary>
        public long? ExpArriveDays { get; set; }

        /// <summary>
        /// 发货时间，如2012-08-03 09:37:10
        /// </summary>
        public string SendTime { get; set; }

        /// <summary>
        /// 物流公司Id
        /// </summary>
        public string ExpressCompanyId { get; set; }

        /// <summary>
        /// 物流公司名称
        /// </summary>
        public string ExpressName { get; set; }

        /// <summary>
        /// 物流运单号 (快递或邮政EMS)
        /// </summary>
        public string ExpressDealId { get; set; }

        /// <summary>
        /// 发货备注
        /// </summary>
        public string SendDesc { get; set; }

        /// <summary>
        /// 是否缺斤少两(包括缺货),1:是,0:否
        /// </summary>
        public long? IsNoStock { get; set; }

        /// <summary>
        /// 缺货或缺斤少两备注信息
        /// </summary>
        public string NoStockInfo { get; set; }

        /// <summary>
        /// 退还的运费,单位:分 不知道具体金额则此参数请忽略
        /// </summary>
        public long? RefundShippingFee { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/deal/signShipV2.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // One key is added per property, in the order the properties are declared, with no
            // validation. SendTime goes out as the caller's own string, unparsed, so it must
            // already be in the format its property comment shows.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("dealId", this.DealId);
            parameters.Add("packageId", this.PackageId);
            parameters.Add("transportType", this.TransportType);
            parameters.Add("expArriveDays", this.ExpArriveDays);
            parameters.Add("sendTime", this.SendTime);
            parameters.Add("expressCompanyId", this.ExpressCompanyId);
            parameters.Add("expressName", this.ExpressName);
            parameters.Add("expressDealId", this.ExpressDealId);
            parameters.Add("sendDesc", this.SendDesc);
            // IsNoStock takes 1 for a short or missing shipment and 0 otherwise, and NoStockInfo
            // carries the matching note. Both keys are added even when the values are unset.
            parameters.Add("isNoStock", this.IsNoStock);
            parameters.Add("noStockInfo", this.NoStockInfo);
            // RefundShippingFee is in fen, so a refund of 5.00 yuan is sent as 500. Its property
            // comment says to leave it null when the amount is unknown.
            parameters.Add("refundShippingFee", this.RefundShippingFee);
            return parameters;
        }

        #endregion
	}
}
