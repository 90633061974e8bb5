/*
 * Lazily builds one shared OpenApiOauth using double-checked locking. The unlocked check serves
 * later calls, and the second check inside the lock stops two threads from both creating the
 * instance. Before construction, the QQ app id and secret key on LoginOnLine are read from the
 * SysConfig AppConfig/LoginOnLine section when they are empty.
 */
using SelneNo;

namespace NetShop.OperateUtil.ObdeVio
{
    internal class OpenApiOauthGetter
    {
        private static OpenApiOauth _openApiOauth = null;
        private static object _lockObj = new object();
        public static OpenApiOauth GetOpenApiOauth()
        {
            if (_openApiOauth != null)
            {
                return _openApiOauth;
            }
            lock (_lockObj)
            {
                if (_openApiOauth != null)
                {
                    return _openApiOauth;
                }
                if (string.IsNullOrEmpty(LoginOnLine.QQSecretOAuthKey))
                {
                    LoginOnLine.QQSecretOAuthKey = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "QQSecretOAuthKey");
                }
                if (string.IsNullOrEmpty(LoginOnLine.QQAppOAuthID))
                {
                    LoginOnLine.QQAppOAuthID = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "QQAppOAuthID");
                }
                _openApiOauth = new OpenApiOauth(LoginOnLine.QQAppOAuthID, LoginOnLine.QQSecretOAuthKey); 
                return _openApiOauth;
            }
        }
    }
}
