/*
 * Builds the parameters for a refund detail query on one deal: userUin and dealCode are always
 * added to the base set, and userRole is added only when it is not null.
 */
using System.Collections.Generic;

namespace Open.Ralsavel.Request
{
    public class GetDealRefundDetailInfoRequest : RalsaVelRequest
    {
        public long UserUin { get; set; }

        public string DealCode { get; set; }

        public long? UserRole { get; set; }

        public GetDealRefundDetailInfoRequest() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userUin">用户uin</param>
        /// <param name="dealCode">订单号</param>
        /// <param name="userRole">用户角色</param>
        public GetDealRefundDetailInfoRequest(long userUin, string dealCode, long? userRole)
        {
            this.UserUin = userUin;
            this.DealCode = dealCode;
            this.UserRole = userRole;
        }

        public override IDictionary<string, string> GetParameters()
        {
            IDictionary<string, string> parameters = base.GetParameters();
            // UserUin is a plain long, so if it is never set it is sent as "0" rather than
            // omitted.
            parameters.Add("userUin", this.UserUin.ToString());
            // DealCode.ToString() is called directly, so a null DealCode, the default after the
            // parameterless constructor, throws a NullReferenceException here.
            parameters.Add("dealCode", this.DealCode.ToString());
            if (UserRole != null)
            {
                parameters.Add("userRole", this.UserRole.ToString());
            }

            return parameters;
        }
    }
}
