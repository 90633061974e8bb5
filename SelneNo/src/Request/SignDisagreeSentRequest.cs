/*
 * Records a supplier's response on an after-sales service order. It carries the service id, the
 * carrier and new logistics information, any return postage the supplier bears, a remark and an
 * operator name. IQQBuyClient.Execute returns a SignDisagreeSentResponse for it.
 */
using System;
using System.Collections.Generic;

using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: sign.disagreeSent request
    /// </summary>
    public class SignDisagreeSentRequest : ObdeVioRequest<SignDisagreeSentResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一coopert
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 售后服务单ID
        /// </summary>
        public Nullable<long> ServiceId { get; set; }
        /// <summary>
        /// 供应商填写的物流公司
        /// </summary>
        public string WlCompany { get; set; }
        /// <summary>
        /// 新的物流信息
        /// </summary>
        public string RecvLogistics { get; set; }
        /// <summary>
        /// 供应商承担退回费用
        /// </summary>
        public Nullable<long> RefundPostFee { get; set; }
        /// <summary>
        /// 卖家备注
        /// </summary>
        public string SupplierRemark { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }
        #region IQQBuyRequest Members

        public override string GetApiName()
        {
            // The endpoint sits under the afterservice path, as does SignHandleResultRequest's.
            return "http://api.buy.qq.com/afterservice/signDisagreeSent.xhtml";
        }

        /// <summary>
        /// ServiceId and RefundPostFee are nullable longs and the other five properties are
        /// strings. All seven are added in declaration order without checks, so matching the
        /// carrier with the logistics text is left to the caller.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("serviceId", this.ServiceId);
            parameters.Add("wlCompany", this.WlCompany);
            parameters.Add("recvLogistics", this.RecvLogistics);
            parameters.Add("refundPostFee", this.RefundPostFee);
            parameters.Add("supplierRemark", this.SupplierRemark);
            parameters.Add("operator", this.Operator);
            return parameters;
        }

        #endregion

        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
