/*
 * Records that the seller has sent a replacement for an after-sales case. ServiceId identifies the
 * case, WlCompany and RecvLogistics carry the carrier and the tracking number, and the remaining
 * fields add the postage, a remark and the operator.
 */
using SelneNo.Response;
using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// signReplaceSent Request Api.
    /// </summary>
	public class SignReplaceSentRequest : ObdeVioRequest<SignReplaceSentResponse>
	{



        /// <summary>
        /// 合作商Id
        /// </summary>
        public long? CooperatorId { get; set; }

        /// <summary>
        /// 服务Id
        /// </summary>
        public long? ServiceId { get; set; }

        /// <summary>
        /// 卖家替换发货物流公司
        /// </summary>
        public string WlCompany { get; set; }

        /// <summary>
        /// 卖家替换发货物流单号
        /// </summary>
        public string RecvLogistics { get; set; }

        /// <summary>
        /// 邮费
        /// </summary>
        public long? RefundPostFee { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string SupplierRemark { get; set; }

        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }



        #region IApiRequest Members

        public override string GetApiName()
        {
            return "http://api.buy.qq.com/afterservice/signReplaceSent.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // Each property is added under its service field name with no condition on whether it
            // was set. How unset nullable values are written out is decided by ObdeVioDictionary,
            // not here.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("serviceId", this.ServiceId);
            parameters.Add("wlCompany", this.WlCompany);
            parameters.Add("recvLogistics", this.RecvLogistics);
            // RefundPostFee is sent as a long with no unit conversion here, so the caller must
            // supply it already in the unit the service expects.
            parameters.Add("refundPostFee", this.RefundPostFee);
            parameters.Add("supplierRemark", this.SupplierRemark);
            parameters.Add("operator", this.Operator);
            return parameters;
        }

        #endregion
	}
}
