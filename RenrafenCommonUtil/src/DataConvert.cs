/*
 * Converts loosely typed values to primitives without throwing: each method first sends null,
 * DBNull and blank text to a fixed default through IsEmpty, then parses the trimmed ToString()
 * text, then tries System.Convert, and turns any failure into the default. ToString skips IsEmpty,
 * and ToDateTime has no Convert fallback.
 */
using System;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 数据类型转换。空值(null、DBNull、空串)和转换不了的值不抛异常，返回该类型的默认值：
    /// 数字为0，bool为false，日期为1900-01-01，字符串为""
    /// </summary>
    public class DataConvert
    {
        /// <summary>
        /// 转换不了的日期返回的值
        /// </summary>
        private static readonly DateTime DefaultDate = new DateTime(1900, 1, 1, 0, 0, 0);

        /// <summary>
        /// 是否为空值：null、DBNull或去掉空格后的空串
        /// </summary>
        private static bool IsEmpty(object obj)
        {
            // Text that is only whitespace counts as empty, so "  " gives 0, false or DefaultDate
            // without any parse attempt.
            return obj == null || obj == DBNull.Value || obj.ToString().Trim() == "";
        }

        /// <summary>
        /// 转换为字符串，null和DBNull返回""
        /// </summary>
        public static string ToString(object obj)
        {
            // Unlike the other methods, whitespace is not treated as empty here, so "  " comes
            // back unchanged.
            if (obj == null || obj == DBNull.Value)
            {
                return "";
            }
            return obj.ToString();
        }

        /// <summary>
        /// 转换为int。文本按整数解析；数字、枚举等由Convert转换(小数四舍六入)；转换不了返回0
        /// </summary>
        public static int ToInt(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            int result;
            // This parse uses the current culture. Text such as "12.5" or "1,000" fails here and
            // again in Convert.ToInt32 on a string, which parses whole numbers only, so the result
            // is 0.
            if (int.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            try
            {
                // This is reached by non-text values such as a boxed double or an enum. Convert
                // rounds to the nearest value with ties to even, e.g. 2.5 → 2 and 3.5 → 4. An enum
                // goes to its underlying value. Anything outside the int range throws
                // OverflowException, which is caught and gives 0.
                return Convert.ToInt32(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转换为short，规则同ToInt
        /// </summary>
        public static short ToShort(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            short result;
            // The steps are the same as in ToInt. A value outside -32768..32767, e.g. 40000, fails
            // TryParse and overflows in Convert, so the result is 0 rather than a wrapped number.
            if (short.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            try
            {
                return Convert.ToInt16(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转换为long，规则同ToInt
        /// </summary>
        public static long ToLong(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            long result;
            if (long.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            try
            {
                return Convert.ToInt64(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转换为decimal，转换不了返回0
        /// </summary>
        public static decimal ToDecimal(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            decimal result;
            // decimal.TryParse takes thousands separators but no exponent: "1,234.5" gives 1234.5
            // under a culture that uses those separators, while "1E3" fails here and in Convert,
            // giving 0.
            if (decimal.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            try
            {
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转换为double，转换不了返回0
        /// </summary>
        public static double ToDouble(object obj)
        {
            if (IsEmpty(obj))
            {
                return 0;
            }
            double result;
            // double.TryParse accepts exponents and thousands separators, so "1E3" gives 1000
            // here, unlike ToDecimal.
            if (double.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            try
            {
                return Convert.ToDouble(obj);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 转换为bool。"true"/"false"(不分大小写)按文本，整数非0为true，其余返回false
        /// </summary>
        public static bool ToBoolean(object obj)
        {
            if (IsEmpty(obj))
            {
                return false;
            }
            string str = obj.ToString().Trim();
            bool result;
            // Only "true" and "false" in any letter case pass after trimming; "yes" or "Y" falls
            // through and ends as false.
            if (bool.TryParse(str, out result))
            {
                return result;
            }
            long number;
            // Any whole number counts: "-1" gives true and "0" gives false. Text such as "0.5"
            // fails here and in Convert, giving false, but a boxed double 0.5 reaches
            // Convert.ToBoolean and gives true.
            if (long.TryParse(str, out number))
            {
                return number != 0;
            }
            try
            {
                return Convert.ToBoolean(obj);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 转换为日期，空值和转换不了的值返回1900-01-01
        /// </summary>
        public static DateTime ToDateTime(object obj)
        {
            if (IsEmpty(obj))
            {
                return DefaultDate;
            }
            // A boxed DateTime is returned as it is, which avoids a ToString and parse round trip
            // that depends on the culture and would drop milliseconds.
            if (obj is DateTime)
            {
                return (DateTime)obj;
            }
            DateTime result;
            // The parse uses the current culture, so numeric day/month text can read month-first
            // or day-first depending on that culture.
            if (DateTime.TryParse(obj.ToString().Trim(), out result))
            {
                return result;
            }
            return DefaultDate;
        }
    }
}
