/*
 * Builds the request that reports a deal check result back to the service, sending the deal or
 * package, the check version and outcome, stock status and the refund shipping fee.
 */
using System.Collections.Generic;
using SelneNo.Response;

namespace SelneNo.Request
{
    public class SignCheckResultV2Request : ObdeVioRequest<SignCheckResultV2Response>
    {
        /// <summary>
        /// Returns the full endpoint URL used for this call.
        /// </summary>
        public override string GetApiName()
        {
            return "http://api.buy.qq.com/deal/signCheckResultV2.xhtml";
        }

        public override IDictionary<string, string> GetParameters()
        {
            // The nullable longs are passed as object because they are not strings; the string
            // values are added as they are.
            ObdeVioDictionary parameters = new ObdeVioDictionary();
            parameters.Add("cooperatorId", (object)CooperatorId);
            parameters.Add("dealId", DealId);
            parameters.Add("packageId", PackageId);
            parameters.Add("dealCheckVersion", (object)DealCheckVersion);
            parameters.Add("dealCheckResult", (object)DealCheckResult);
            parameters.Add("checkTime", CheckTime);
            parameters.Add("checkDesc", CheckDesc);
            parameters.Add("isNoStock", (object)IsNoStock);
            parameters.Add("noStockInfo", NoStockInfo);
            parameters.Add("refundShippingFee", (object)RefundShippingFee);
            return parameters;

        }
        #region 
        public long? CooperatorId { get; set; }

        public string DealId { get; set; }

        public string PackageId { get; set; }

        /// <summary>
        /// Sent under the same field name, dealCheckVersion, that DetailDealInfo reads into its own
        /// DealCheckVersion.
        /// </summary>
        public long? DealCheckVersion { get; set; }

        public long? DealCheckResult { get; set; }

        public string CheckTime { get; set; }

        public string CheckDesc { get; set; }

        public long? IsNoStock { get; set; }

        public string NoStockInfo { get; set; }

        public long? RefundShippingFee { get; set; }
        #endregion

    }
}
