using System;
using System.Xml.Serialization;

namespace SelneNo
{
    /// <summary>
    /// 响应基类
    /// </summary>
    [Serializable]
    public abstract class ObdeVioResponse
    {
        /// <summary>
        /// body
        /// </summary>
        public string Body { set; get; }
        /// <summary>
        /// 此API调用错误码
        /// </summary>
        [XmlElement("errorCode")]
        public string ErrorCode { set; get; }

        /// <summary>
        /// 此API调用错误说明
        /// </summary>
        [XmlElement("errorMessage")]
        public string ErrorMessage { set; get; }

        /// <summary>
        /// 是否有错误
        /// </summary>
        public bool IsError { get { return !(string.IsNullOrEmpty(this.ErrorCode) || this.ErrorCode.Equals("0")); } }  
    }
}
