/*
 * Signals a failed API call; it carries only a message, with no error code or inner exception.
 */
using System;

namespace SelneNo
{
    /// <summary>
    /// QQ网购接口调用异常（如响应不是可解析的 XML）
    /// </summary>
    public class ObdeVioException : Exception
    {
        public ObdeVioException(string message) : base(message) { }
    }
}
