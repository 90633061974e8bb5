using System;
using System.Xml.Serialization;

namespace Open.Ralsavel.Response
{
    /// <summary>
    /// 所有响应抽象类，必须继承
    /// </summary>
    [Serializable]
    public class RalsaVelResponse
    {
        /// <summary>
        /// 错误码
        /// </summary>        
        [XmlElement("errorCode")]
        public string ErrCode { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        [XmlElement("errorMessage")]
        public string ErrMsg { get; set; }
        
        /// <summary>
        /// 请求返回的数据
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 判断是否是响应异常
        /// </summary>
        public virtual bool IsError 
        {
            // Only the literal "0" counts as success. A missing or empty error code is treated as
            // an error too, so a reply whose errorCode element was absent reports IsError true.
            get { return string.IsNullOrEmpty(ErrCode) || ErrCode != "0"; }
        }
    }
}
