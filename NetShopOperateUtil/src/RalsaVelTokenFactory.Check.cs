/*
 * Implements the partial CheckAuthCode. It requests the user info of uin with a token built from
 * uin and the code, and counts the code as valid only when a non-error response returns the same
 * uin; any exception is logged and counts as invalid.
 */
using System;
using NetShopEngine;
using Open.Ralsavel.Business;
using Open.Ralsavel.Response;

namespace NetShop.OperateUtil
{
    public partial class RalsaVelTokenFactory
    {
        /// <summary>
        /// 以授权码查询该 QQ 号的用户信息，成功即有效
        /// </summary>
        static partial void CheckAuthCode(string authCode, string uin, ref bool right)
        {
            try
            {
                GetUserInfoResponse response = new User().GetUserInfo(new Open.Ralsavel.Request.GetUserInfoRequest(uin), CreateRalsaVelToken(uin, authCode));
                right = response != null && !response.IsError && response.Uin == uin;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "检查拍拍授权码失败");
                right = false;
            }
        }
    }
}
