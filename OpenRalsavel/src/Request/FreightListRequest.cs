/*
 * Builds the parameters for a freight list call: the base request parameters plus sellerUin when
 * one has been set, so the parameterless constructor yields only the base set.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class FreightListRequest : RalsaVelRequest
    {
        public long? SellerUin { get; set; }

        public FreightListRequest() { }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sellerUin">卖家uin</param>
        public FreightListRequest(long sellerUin)
        {
            this.SellerUin = sellerUin;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // A missing SellerUin is left out entirely rather than sent as an empty value.
            if (SellerUin != null)
            {
                parameters.Add("sellerUin", this.SellerUin.ToString());
            }
            
            return parameters;
        }
    }
}
