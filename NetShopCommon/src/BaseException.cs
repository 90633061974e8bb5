/*
 * Exception subclass whose constructors pass a message, and optionally an inner exception,
 * straight through to Exception.
 */
using System;

namespace NetShop.Common
{
    /// <summary>
    /// 自定义异常(用户异常)：消息直接提示给用户
    /// </summary>
    public class BaseException : Exception
    {
        public BaseException(string message)
            : base(message)
        { }

        public BaseException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
