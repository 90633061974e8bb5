/*
 * Sends each request through a fresh ApiClient. Optional token credentials are set first, then the
 * request's plain, file and list parameters are added as fields, the URL is invoked, and the
 * response text is parsed as XML into the caller's response type. GetInstance hands out one shared
 * static instance, and the static lock, interval and last-run fields back a busy-wait throttle in
 * Waiting.
 */
namespace Open.Ralsavel.Util
{
    using System;
    using System.Collections.Generic;
    using Open.Ralsavel.Request;
    using Open.Ralsavel.Response;
    using Open.Ralsavel.Parser;

    public class RalsaVelDefaultClient : IRalsaVelClient
    {
        static object lockObj = new object();
        static RalsaVelDefaultClient client = null;
        /// <summary>
        /// A tick is 100 nanoseconds, so 20 ticks is a 2 microsecond gap.
        /// </summary>
        static readonly TimeSpan interval = TimeSpan.FromTicks(20); // 频率
        static DateTime lastRuntime = DateTime.Now;

        private RalsaVelDefaultClient() { }

        public static RalsaVelDefaultClient GetInstance()
        {
            // The instance is created by a call that finds the field null, and later calls return
            // that stored object.
            if (client == null)
            {
                lock (lockObj)
                {
                    client = new RalsaVelDefaultClient();
                }
            }
            return client;
        }

        // 执行接口调用
        public T Execute<T, R>(R request, string requestUrl) where T : RalsaVelResponse where R : RalsaVelRequest
        {
            // Passing a null token means no key, id, token or uin is set on the ApiClient.
            return Execute<T, R>(request, requestUrl, null);
        }

        // 执行接口调用
        public T Execute<T, R>(R request, string requestUrl, RalsaVelToken token) where T : RalsaVelResponse where R : RalsaVelRequest
        {
            // 声明响应对象
            T response = default(T);

            // 初始化服务操作类
            ApiClient apiClient = new ApiClient();
            if (token != null)
            {
                apiClient.SetSKey(token.AppOAuthkey);
                apiClient.SetSpid(token.AppOAuthID);
                apiClient.SetToken(token.Token);
                apiClient.SetUin(token.Uin);
            }

            // 处理参数
            IDictionary<string, string> parameters = request.GetParameters();
            foreach (KeyValuePair<string, string> p in parameters)
            {
                apiClient.addParamInStringField(p.Key, p.Value);
            }

            // 上传文件参数
            IDictionary<string, RalsaVelFileInfo> fileParameters = request.GetFileParameters();
            if (fileParameters != null)
            {
                foreach (KeyValuePair<string, RalsaVelFileInfo> p in fileParameters)
                {
                    apiClient.addParamInFileField(p.Key, p.Value);
                }
            }

            // 处理列表参数
            IDictionary<string, IList<string>> listParameters = request.GetListParameters();
            if (listParameters != null)
            {
                foreach (KeyValuePair<string, IList<string>> p in listParameters)
                {
                    IList<string> listValues = p.Value;
                    // Null or empty lists add nothing. Otherwise each item becomes its own field
                    // under the same key, so a three-item list yields three fields named p.Key.
                    if (listValues != null && listValues.Count > 0)
                    {
                        foreach (string item in listValues)
                        {
                            apiClient.addParamInStringField(p.Key, item);
                        }
                    }
                }
            }

            // 调用服务接口
            if (apiClient.invokeApi(requestUrl))
            {
                string ralsaVelRespose = apiClient.getResponseString();

                // 目前只支持Xml数据格式
                IRalsaVelParser<T> parser = new RalsaVelXmlParser<T>();
                // 解析服务响应数据
                response = parser.Parse(ralsaVelRespose);
                // If parsing yields null, the method builds a new T with ErrCode "001" and the raw
                // response text as ErrMsg, so a completed invoke returns an object rather than
                // null.
                if (response == null)
                {
                    response = Activator.CreateInstance<T>();
                    response.ErrCode = "001";
                    response.ErrMsg = ralsaVelRespose;
                }
            }

            // This stays default(T), which is null here, when invokeApi returned false.
            return response;
        }

        // 等待到达调用间隔
        private void Waiting()
        {
            // Spins without sleeping until at least interval has passed since lastRuntime. It then
            // stamps the current time under the lock, so the next wait measures from this point.
            while (true)
            {
                if (DateTime.Now - lastRuntime >= interval)
                {
                    break;
                }
            }

            lock (lockObj)
            {
                lastRuntime = DateTime.Now;
            }
        }
    }
}
