/*
 * Exception that carries a message plus an integer sysId given at construction and exposed
 * read-only through SysId.
 */
using System;

namespace NetShop.Client
{
    /// <summary>
    /// 属性的异常处理类
    /// </summary>
    public class PropertyException : Exception
    {
        private int sysId;
        public PropertyException(string message, int sysId) : base(message)
        {
            this.sysId = sysId;
        }

        public int SysId
        {
            get { return sysId; }
        }
    }
}
