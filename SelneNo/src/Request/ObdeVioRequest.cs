using System.Collections.Generic;

namespace SelneNo.Request
{
    /// <summary>
    /// 请求基类
    /// </summary>
    /// <typeparam name="T">响应类型</typeparam>
    public abstract class ObdeVioRequest<T> where T : ObdeVioResponse
    {
        /// <summary>
        /// 获取接口地址
        /// </summary>
        /// <returns></returns>
        public virtual string GetApiName()
        {
            // The empty default means a subclass that does not override this has no service
            // address to call.
            return string.Empty;
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <returns></returns>
        public virtual IDictionary<string, string> GetParameters()
        {
            // A new dictionary is returned on every call, so callers may add to it without
            // affecting other requests.
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// 获取列表类型的请求参数
        /// </summary>
        /// <returns></returns>
        public virtual IDictionary<string, IList<string>> GetListParameters()
        {
            // Used only for parameters that carry several values under one name; by default there
            // are none.
            return new Dictionary<string, IList<string>>();
        }
    }
}
