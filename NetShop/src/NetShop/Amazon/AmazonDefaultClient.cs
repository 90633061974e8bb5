/*
 * Spaces out requests from every derived client: Waiting takes one process-wide lock, sleeps until
 * a second has passed since the previous request, then records the current time.
 */
using System;
using System.Threading;

namespace NetShop.Amazon
{
    /// <summary>
    /// 亚马逊接口客户端的基类：应用名称，和请求前的等待（亚马逊按请求频率限流，所有客户端共用一个间隔）
    /// </summary>
    public class AmazonDefaultClient
    {
        protected const string APP_NAME = "NetShop";

        /// <summary>
        /// 两次请求之间至少间隔的毫秒数
        /// </summary>
        private const int REQUEST_INTERVAL = 1000;

        private static readonly object waitLock = new object();

        private static DateTime lastRequestTime = DateTime.MinValue;

        /// <summary>
        /// 距上一次请求不足间隔时等待，再记下这次请求的时间
        /// </summary>
        protected void Waiting()
        {
            lock (waitLock)
            {
                // With the previous request 400 ms ago this gives a 600 ms sleep; on the first
                // call MinValue makes it negative, so there is no sleep.
                TimeSpan wait = lastRequestTime.AddMilliseconds(REQUEST_INTERVAL) - DateTime.Now;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                }
                lastRequestTime = DateTime.Now;
            }
        }
    }
}
