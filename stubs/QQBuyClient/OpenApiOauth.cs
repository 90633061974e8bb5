// Stand-in for the QQ buy platform client library's OAuth client (OpenApiOauth), the concrete
// IQQBuyClient that NetShopOperateUtil's OpenApiOauthGetter creates: it adds the app id, the seller's uin and access
// token to the request's parameters, posts them with the SDK's WebUtils (files as a multipart form) and
// reads the XML reply with the SDK's ObdeVioXmlParser. Each request names its address on the platform's
// own host; that host is never called: the path goes to the address in appSettings key "QQApiUrl" (the
// platform stand-in of stubs/PlatformServer on this machine).
using System;
using System.Collections.Generic;
using System.Configuration;
using SelneNo.Parser;
using SelneNo.Request;

namespace SelneNo
{
    public class OpenApiOauth : IQQBuyClient
    {
        private readonly string appOAuthId;

        /// <param name="secretOAuthKey">signs the requests on the real platform; the stand-in sends no signature</param>
        public OpenApiOauth(string appOAuthId, string secretOAuthKey)
        {
            this.appOAuthId = appOAuthId;
        }

        public T Execute<T>(ObdeVioRequest<T> request, long? uin, String accessToken) where T : ObdeVioResponse
        {
            IDictionary<string, string> parameters = request.GetParameters();
            parameters["appOAuthID"] = appOAuthId;
            parameters["uin"] = uin.HasValue ? uin.Value.ToString() : null;
            parameters["accessToken"] = accessToken;

            string url = ConfigurationManager.AppSettings["QQApiUrl"].TrimEnd('/') + new Uri(request.GetApiName()).PathAndQuery;
            WebUtils web = new WebUtils();
            ObdeVioUploadRequest<T> upload = request as ObdeVioUploadRequest<T>;
            string body = upload != null
                ? web.DoPost(url, parameters, upload.GetFileParameters(), request.GetListParameters())
                : web.DoPost(url, parameters, request.GetListParameters());
            return new ObdeVioXmlParser<T>().Parse(body);
        }
    }
}
