/*
 * Exception for errors during flow execution that records in OpeType which operation direction
 * failed, with or without an inner exception.
 */
using System;

namespace NetShopEngine
{
    /// <summary>
    /// 流程执行中的异常，带操作方向
    /// </summary>
    public class SysException : Exception
    {
        public SysException(OpeTypeEnum opeType, string message)
            : base(message)
        {
            this.OpeType = opeType;
        }

        public SysException(OpeTypeEnum opeType, string message, Exception innerException)
            : base(message, innerException)
        {
            this.OpeType = opeType;
        }

        public OpeTypeEnum OpeType { get; private set; }
    }
}
