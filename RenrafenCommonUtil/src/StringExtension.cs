using System;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 字符串扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 同string.Format(format, args)
        /// </summary>
        public static string Fmt(this string format, params object[] args)
        {
            return string.Format(format, args);
        }
    }
}
