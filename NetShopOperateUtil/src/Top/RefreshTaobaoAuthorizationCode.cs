/*
 * Refreshes a shop's session token. It signs a request carrying the app key and the shop's stored
 * authCode, posts it to a handler, and reads the reply as a JSON RefreshResult. On success the new
 * session and expiry values are written back to the shop row. The shop id is then flagged in a
 * static dictionary, so later AuthorizeTaobao calls for that shop in the same process skip the
 * refresh. Failures are logged and leave the flag unset, so the next call tries again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Top.Api.Domain;
using DataUtil;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Collections;
using System.IO;
using Top.Api;
using Top.Api.Util;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil.Top
{
    public class RefreshTaobaoAuthorizationCode
    {
        /// <summary>
        /// Process-wide record of shops refreshed successfully; entries are only ever set to true
        /// and never removed.
        /// </summary>
        static Dictionary<int, bool> authShopDic = new Dictionary<int, bool>();

        private static WebUtils _webUtils = new WebUtils(); 
                
        /// <summary>
        /// Refreshes only when the shop has no true flag. A missing shop gives a null entity, which
        /// Refresh turns into false. The result of Refresh is discarded, so callers cannot tell
        /// whether it worked.
        /// </summary>
        public static void AuthorizeTaobao(int shopId)
        {
            if (!authShopDic.ContainsKey(shopId) || !authShopDic[shopId])
            {
                Entity shop = new Entity("sys_shop").FindByKey(shopId);
                Refresh(shop);
            }
        }

        /// <summary>
        /// 登录淘宝网是，判断用户的授权是否失效，如果失效，需要重新刷新授权码
        ///     调用taobao.top.auth.token.refresh 刷新淘宝授权码
        /// </summary>
        private static bool Refresh(Entity shop)
        {
            if (shop == null)
            {
                return false;
            }

            string appKey = TopConfig.AppKey;
            string appSecret = TopConfig.AppSecret;
            // The stored authCode is sent both as refresh_token and as sessionkey.
            string refreshToken = shop.GetString("authCode");
            string message = string.Empty;
            try
            {
                TopDictionary dic = new TopDictionary();
                dic.Add("appkey", appKey);
                dic.Add("refresh_token", refreshToken);
                dic.Add("sessionkey", refreshToken);
                // The signature covers only the entries added before it, so sign must be added
                // last; a parameter added afterwards would not be signed.
                dic.Add("sign", SignTopRequest(dic, appSecret));
                string rs = _webUtils.DoPost("http://api.shop-tools.example/Handlers/TopApiDefaultTopClientHandler.ashx", dic);
                RefreshResult result = null;
                // A null or empty response leaves result null, which is reported below as a
                // deserialization failure.
                if(!string.IsNullOrEmpty(rs))
                {
                    JsonSerializer jsSerializer = new JsonSerializer();
                    using (StringReader sr = new StringReader(rs))
                    {
                        JsonTextReader jstReader = new JsonTextReader(sr);
                        result = jsSerializer.Deserialize<RefreshResult>(jstReader);
                    }
                }
                if (result == null)
                {
                    message = "刷新淘宝session失败,反序列化结果失[" + shop.GetString("username") + "]";
                    Log.WriteLog(message);
                    return false;
                }
                else if (result != null && !string.IsNullOrEmpty(result.Error))
                {
                    message = "刷新淘宝session失败," + result.Error_description + "(" + result.Error + ")";
                    Log.WriteLog(message);
                    return false;
                }
                // top_session becomes the new authCode, so the next refresh sends it as the
                // refresh token. crtDate is set to now plus r2_expires_in seconds; for example,
                // "3600" gives one hour from now.
                shop["authCode"] = result.Top_session;
                shop["expiresIn"] = result.Re_expires_in;
                shop["crtDate"] = DateTime.Now.AddSeconds(DataConvert.ToDouble(result.R2_expires_in));
                shop.UpdateByKey();
                message = shop.GetString("username") + "刷新淘宝session成功";
                Log.WriteLog(message);
                // Adds the flag for a new shop id or overwrites an existing one.
                if (!authShopDic.ContainsKey(shop.GetInt("id")))
                {
                    authShopDic.Add(shop.GetInt("id"), true);
                }
                else
                {
                    authShopDic[shop.GetInt("id")] = true;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from the network, JSON parsing or the database update,
                // ends here and the method returns false.
                message = "刷新淘宝网店[" + shop.GetString("username") + "]session失败," + ex.Message;
                Log.WriteLog(message);
            }
            return false;
        }

        /// <summary>
        /// 将参数按Name排序，把非空的Name和Value依次连接成k1v1k2v2k3v3的样式，
        /// 末尾附上secret，然后进行MD5计算，结果以大写十六进制字符串作为sign的值。
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="secret"></param>
        /// <returns></returns>
        private static string SignTopRequest(IDictionary<string, string> parameters, string secret)
        {
            // Sorted by key with the default string comparer. For appkey=k, refresh_token=r and
            // sessionkey=r, the input to the hash is "appkeykrefresh_tokenrsessionkeyr" followed
            // by the secret.
            IDictionary<string, string> sortedParams = new SortedDictionary<string, string>(parameters);
            IEnumerator<KeyValuePair<string, string>> dem = sortedParams.GetEnumerator();
            StringBuilder query = new StringBuilder(string.Empty);
            while (dem.MoveNext())
            {
                KeyValuePair<string, string> param = dem.Current;
                string name = param.Key;
                string value = dem.Current.Value;
                // Entries with an empty name or value are skipped entirely, so an empty authCode
                // adds nothing to the signed text.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                {
                    query.Append(name).Append(value);
                }
            }
            query.Append(secret);
            MD5 md5 = MD5.Create();
            byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < bytes.Length; i++)
            {
                // "X" yields one or two hex digits without padding; the leading "0" makes every
                // byte exactly two characters (byte 10 becomes "0A"), giving a 32-character
                // result.
                string hex = bytes[i].ToString("X");
                if (hex.Length == 1)
                {
                    result.Append("0");
                }
                result.Append(hex);
            }
            return result.ToString();
        }
        #region 返回结果类
        /// <summary>
        /// 刷新session的返回类
        /// </summary>
        [JsonObject]
        public class RefreshResult
        {
            /// <summary>
            /// Kept as a string and converted with DataConvert when computing crtDate, while the
            /// other expiry fields are ints.
            /// </summary>
            [JsonProperty("r2_expires_in")]
            public string R2_expires_in
            {
                set;
                get;
            }

            [JsonProperty("sign")]
            public string Sign
            {
                set;
                get;
            }

            /// <summary>
            /// Stored into the shop's expiresIn column on a successful refresh.
            /// </summary>
            [JsonProperty("re_expires_in")]
            public int Re_expires_in
            {
                set;
                get;
            }

            [JsonProperty("expires_in")]
            public int Expires_in
            {
                set;
                get;
            }

            [JsonProperty("top_session")]
            public string Top_session
            {
                set;
                get;
            }

            [JsonProperty("refresh_token")]
            public string Refresh_token
            {
                set;
                get;
            }

            [JsonProperty("error")]
            public string Error
            {
                set;
                get;
            }

            [JsonProperty("error_description")]
            public string Error_description
            {
                set;
                get;
            }
        }
        #endregion
    }
}
