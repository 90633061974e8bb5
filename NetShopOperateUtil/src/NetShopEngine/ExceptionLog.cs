/*
 * Passes exceptions and messages straight to Log.WriteLog. The overload taking both hands over the
 * message first and the exception second.
 */
using System;
using Renrafen.CommonUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 异常日志：写入系统日志
    /// </summary>
    public class ExceptionLog
    {
        /// <summary>
        /// 记录异常
        /// </summary>
        public static void WriteLog(Exception ex)
        {
            Log.WriteLog(ex);
        }

        /// <summary>
        /// 记录异常及说明
        /// </summary>
        public static void WriteLog(Exception ex, string message)
        {
            Log.WriteLog(message, ex);
        }

        /// <summary>
        /// 记录说明
        /// </summary>
        public static void WriteLog(string message)
        {
            Log.WriteLog(message);
        }
    }
}
