/*
 * Builds the cancel request for a deal or package that is waiting to ship, naming its endpoint and
 * the four parameters it sends.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    /// <summary>
    /// 取消订单V2
    /// </summary>
    public class CancelWaitShippingDealV2Request : ObdeVioRequest<CancelWaitShippingDealV2Response>
    {
        /// <summary>
        /// The API name returned here is the full endpoint URL rather than a short method name.
        /// </summary>
        public override string GetApiName()
        {
            return  "http://api.buy.qq.com/deal/cancelWaitShippingDealV2.xhtml";
        }

        /// <summary>
        /// 业务参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            // Parameters are added in a fixed order under the remote field names; CooperatorId is
            // passed as object because it is a nullable long, not a string.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", (object)CooperatorId);
            parameters.Add("dealId", DealId);
            parameters.Add("packageId", PackageId);
            parameters.Add("dealCancelReason", DealCancelReason);
            return parameters;

        }

        #region 
        /// <summary>
        /// 合作商ID
        /// 通过商家平台申请，某一接口域下的合作商ID相同
        /// </summary>
        public long? CooperatorId { get; set; }
        /// <summary>
        /// 京东的订单ID
        /// </summary>
        public string DealId { get; set; }
        /// <summary>
        /// 包裹号
        /// </summary>
        public string PackageId { get; set; }
        /// <summary>
        /// 取消订单原因
        /// </summary>
        public string DealCancelReason { get; set; }
        #endregion
    }
}
