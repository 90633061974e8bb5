/*
 * Sends the supplier's handling decision for an after-sales service order. It carries the
 * operation type, whether the request is accepted, the customer's return method and the supplier's
 * return address, plus a remark and an operator. Execute returns a SignHandleResultResponse.
 */
using System;
using System.Collections.Generic;

using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// ObdeVio API: sign.handleResult request
    /// </summary>
    public class SignHandleResultRequest : ObdeVioRequest<SignHandleResultResponse>
    {
        
        /// <summary>
        /// QQ电商的api网关服务分配给合作商的唯一id，可以为qq账号
        /// </summary>
        public Nullable<long> CooperatorId { get; set; }
        /// <summary>
        /// 售后服务单ID
        /// </summary>
        public string ServiceId { get; set; }
        /// <summary>
        /// 售后操作类型
        /// </summary>
        public string Operation { get; set; }
        /// <summary>
        /// 接受售后
        /// </summary>
        public string SupplierAccept { get; set; }
        /// <summary>
        /// 客户的退货方式
        /// </summary>
        public string ReturnWay { get; set; }
        /// <summary>
        /// 供应商的退货地址
        /// </summary>
        public string ReturnAddr { get; set; }
        /// <summary>
        /// 卖家备注
        /// </summary>
        public string SupplierRemark { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator { get; set; }
        #region IQQBuyRequest Members

        /// <summary>
        /// The endpoint is a fixed address under the afterservice path.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/afterservice/signHandleResult.xhtml";
        }

        /// <summary>
        /// Here ServiceId is a string, while SignDisagreeSentRequest holds the same id as a
        /// nullable long. Callers moving an id between the two requests must convert it.
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", this.CooperatorId);
            parameters.Add("serviceId", this.ServiceId);
            parameters.Add("operation", this.Operation);
            // SupplierAccept is passed as a string rather than a flag, so its accepted values are
            // whatever the service defines.
            parameters.Add("supplierAccept", this.SupplierAccept);
            parameters.Add("returnWay", this.ReturnWay);
            parameters.Add("returnAddr", this.ReturnAddr);
            parameters.Add("supplierRemark", this.SupplierRemark);
            parameters.Add("operator", this.Operator);
            return parameters;
        }

        #endregion

        #region IQQBuyRequest<ApiResponse> Members
        #endregion
    }

}
