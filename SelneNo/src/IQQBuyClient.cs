using System;

using SelneNo.Request;
using SelneNo.Response;

namespace SelneNo
{
    /// <summary>
    /// ObdeVio API: interface of approach to all invoking.
    /// </summary>
    public interface IQQBuyClient
    {
        /// <summary>
        /// 执行请求
        /// </summary>
        /// <typeparam name="T">返回类型，派生自QQBuyResponse</typeparam>
        /// <param name="request">请求参数</param>
        /// <param name="uin">认证参数，如果不做OAuth认证可以为Null</param>
        /// <param name="accessToken">认证参数，如果不做OAuth认证可以为Null</param>
        /// <returns>返回所指定类型</returns>
        T Execute<T>(ObdeVioRequest<T> request, long? uin, String accessToken) where T : ObdeVioResponse;

    }
}
