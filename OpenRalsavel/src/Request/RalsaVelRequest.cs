/*
 * Base request that every typed request extends: it supplies the parameter dictionary subclasses
 * add to, plus empty list and file parameter maps for requests that have none. Of its properties,
 * only Format is written into the parameters here; Charset, PureData and Callback are not.
 */
using System.Collections.Generic;
using Open.Ralsavel.Util;

namespace Open.Ralsavel.Request
{
    /// <summary>
    /// 拍拍请求类
    /// </summary>
    public class RalsaVelRequest:IRalsaVelRequest
    {
        #region IRalsaVelRequest 成员


        /// <summary>
        /// 输入参数的字符集，必须为GBK
        /// </summary>
        public string Charset { get; set; }

        /// <summary>
        /// 期望拍拍返回的结果格式，编码为UTF－8
        /// json/xml/xss，默认为xml
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 用户调用接口不成功时输出错误信息，默认为1
        /// 仅当有Format=json和Callback=other（other表示自定义回调函数）时该参数才生效
        /// </summary>
        public long PureData { get; set; }

        /// <summary>
        /// 回调函数名
        /// Format=json同时你的Callback=other（other表示自定义回调函数）时，回调函数名源码中获取cb_自定义回调函数名
        /// </summary>
        public string Callback { get; set; }

        /// <summary>
        /// 获取所有请求参数，如果参数都是字符串类型则是非必须实现的接口
        /// </summary>
        /// <returns>所有请求参数</returns>
        public virtual IDictionary<string, string> GetParameters()
        {
            // Subclasses call this first and then add their own keys, so the dictionary type
            // created here is the one every request returns.
            IDictionary<string, string> parameters = new RalsaVelDictionary();
            // A null or empty Format falls back to "xml"; for example, Format = "json" sends
            // format=json.
            parameters.Add("format", string.IsNullOrEmpty(this.Format) ? "xml" : this.Format);
            return parameters;
        }

        /// <summary>
        /// 获取文本类型请求参数
        /// </summary>
        /// <returns>文本类型请求参数名值对</returns>
        public virtual IDictionary<string, IList<string>> GetListParameters()
        {
            // Returns a new empty map on each call; overrides supply real entries.
            IDictionary<string, IList<string>> parameters = new Dictionary<string, IList<string>>();
            return parameters;
        }


        /// <summary>
        /// 获取文件类型请求参数
        /// </summary>
        /// <returns>文件类型请求参数名及文件信息</returns>
        public virtual IDictionary<string, RalsaVelFileInfo> GetFileParameters()
        {
            IDictionary<string, RalsaVelFileInfo> parameters = new Dictionary<string, RalsaVelFileInfo>();
            return parameters;
        }

        #endregion
    }
}
