/*
 * Static checks on strings, most of them a single Regex.IsMatch call, plus a database lookup that
 * turns enum rows into a dictionary and a converter that reduces HTML to plain text. The methods
 * share no state and can be called in any order. Patterns wrapped in ^ and $ test the whole value,
 * while unanchored ones such as Email, Phone, ZipCode and IdentityCard pass as soon as any
 * substring fits. Apart from RequerdField, a null value passed to a check throws rather than
 * returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
namespace NetShop.Common
{
    public class Validator
    {

        public static bool RequerdField(string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        public static bool Email(string value)
        {
            string pattern = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool Numeric(string value)
        {
            // An optional fractional part needs digits on both sides of the point: "12.5" passes,
            // while ".5", "12." and "-1" fail.
            string pattern = @"^\d+(?:\.\d+){0,1}$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool Float(string value)
        {
            // Either 0 or a number without a leading zero, followed by one or two decimals, or an
            // integer with a nonzero first digit. "0.25" and "10" pass; "0", "05" and "0.255"
            // fail.
            string pattern = @"^(((0|[1-9]\d{0,})\.\d{1,2})|([1-9]*[1-9][0-9]*))$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool Num(string value)
        {
            // Every part is optional, so "", "-", "." and "-." all pass, while "1.2.3" fails.
            string pattern = @"^\-?[0-9]*\.?[0-9]*$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool PositiveInteger(string value)
        {
            if (value.StartsWith("-"))
            {
                //以-开始
                return false;
            }
            // The first digit must be 1 to 9, so "120" passes and "0" and "012" fail.
            string pattern = @"^[1-9]*[1-9][0-9]*$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool PositiveNum(string value)
        {
            if (value.StartsWith("-"))
            {
                //以-开始
                return false;
            }
            // Zero and leading zeros are allowed, so "0" and "007" pass; the empty string fails
            // because one digit is required.
            string pattern = @"^[0-9]*[0-9][0-9]*$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }
        public static bool Integer(string value)
        {
            // A null value throws here from StartsWith before the pattern runs.
            if (value.StartsWith("-"))
            {
                //以-开始
                return false;
            }
            // Anchored: only a run of digits passes, e.g. "12"; "a1" does not.
            string pattern = @"^\d+$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }
        /// <summary>
        /// 0 到 9 之间的整数（一位数字）
        /// </summary>
        public static bool IntegerZeroAndNine(string value)
        {
            // In .NET, $ also matches before a final newline, so "5\n" passes as well as "5".
            string pattern = @"^[0-9]$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }
        /// <summary>
        /// 只由字母和数字组成
        /// </summary>
        public static bool NumWord(string value)
        {
            // ASCII letters and digits only, with at least one character, so the empty string
            // fails.
            string pattern = @"^[0-9a-zA-Z]+$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }
        public static bool Phone(string value)
        {
            // Unanchored, and the prefix group is optional, so any run of 7 to 14 digits anywhere
            // passes, as in "abc1234567".
            string pattern = @"(\(\d{3,4}\)|\d{3,4}-|\s)?\d{7,14}";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool ZipCode(string value)
        {
            // Unanchored, so "0123456" passes because its substring "123456" fits.
            string pattern = @"[1-9]{1}\d{5}";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool IdentityCard(string value)
        {
            // Any run of 15 digits passes, so a 16- or 17-digit value also returns true.
            string pattern = @"\d{18}|\d{15}";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern);
        }

        public static bool ImageFile(string value)
        {
            // Anchored only at the end and case-insensitive: "a.JPG" passes, "a.jpg.txt" fails.
            string pattern = @"\.(?:jpg|gif|png|bmp|jpeg)$";
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        public static bool ValidateCustom(string value, string pattern)
        {
            // The caller's pattern always runs with IgnoreCase; an invalid pattern makes Regex
            // throw ArgumentException.
            return System.Text.RegularExpressions.Regex.IsMatch(value, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// 检查字符串是否以半角符号组成
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsDBC(string str)
        {
            bool b = true;
            char[] q = str.ToCharArray();

            foreach (char var in q)
            {
                // Any character with a code from 65281 to 65374 makes the result false and ends
                // the scan; an empty string returns true.
                if (var > 65280 && var < 65375)
                {
                    b = false;
                    break;
                }
            }
            return b;
        }
        /// <summary>
        /// 根据类型code和系统itemid获取枚举列表
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetDicValueAndNameOfSysEnum(int sysId,string code)
        {
            // A null code becomes empty, and each single quote is doubled before the code is
            // placed inside the quoted SQL literal; sysId is an int and is added as its digits.
            string safeCode = (code ?? string.Empty).Replace("'", "''");
            IList<EntityCustom> ecList = DbUtil.FindBySql("select enumTypeCode,value,enumItemName from sys_sysenumItem where del=0 and sysid="+sysId+" and enumTypeCode='"+safeCode+"'");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string key = string.Empty;
            string val=string.Empty;
            foreach (var item in ecList)
            {
                key = item.GetString("value").Trim();
                val = item.GetString("enumItemName");
              
                // Keys are the trimmed value column, so two rows whose values trim to the same
                // text make Add throw ArgumentException. No matching rows gives an empty
                // dictionary.
                dic.Add(key,val);
            }
            return dic;
        }

        public static string ConvertToText(string source)
        {
            // Line breaks and tabs become spaces first, because the later ".*" patterns do not
            // cross newlines and could not match blocks that span lines.
            string str = source.Replace("\r", " ");
            str = str.Replace("\n", " ");
            str = str.Replace("\t", " ");

            // The greedy ".*" removes everything from the first <head> to the last </head>.
            str = System.Text.RegularExpressions.Regex.Replace(str, @"(<head>).*(</head>)", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Opening tags with attributes are reduced to a bare "<script>" so the next pattern
            // can find them; the lazy ".*?" removes each block up to its own closing tag.
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*script([^>])*>", "<script>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"(<script>).*?(</script>)", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*style([^>])*>", "<style>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"(<style>).*?(</style>)", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Table cells become spaces, br and li become one \r, and tr and p become \r\r. The p
            // pattern also matches any tag whose name starts with p, such as <pre>. Only bare <br>
            // with optional spaces matches; "<br/>" is deleted with the other tags in the next
            // step.
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*td([^>])*>", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*br( )*>", "\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*li( )*>", "\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*tr([^>])*>", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<( )*p([^>])*>", "\r\r", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"<[^>]*>", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // "&amp;" is decoded first, so "&amp;lt;" ends as "<".
            str = System.Text.RegularExpressions.Regex.Replace(str, @"&amp;", "&", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"&nbsp;", " ", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"&lt;", "<", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            str = System.Text.RegularExpressions.Regex.Replace(str, @"&gt;", ">", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Any other entity of two to six characters, such as "&quot;", is removed rather than
            // decoded.
            str = System.Text.RegularExpressions.Regex.Replace(str, @"&(.{2,6});", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Runs of spaces shrink to one, then each run of \r\r pairs becomes one \r\n. For
            // example, "<p>a<p>b" becomes "\r\ra\r\rb" and then "\r\na\r\nb".
            str = System.Text.RegularExpressions.Regex.Replace(str, @" ( )+", " ");
            str = System.Text.RegularExpressions.Regex.Replace(str, @"(\r)( )+(\r)", "\r\r");
            str = System.Text.RegularExpressions.Regex.Replace(str, @"(\r\r)+", "\r\n");
            return str;
        }
        /// <summary>
        /// 判断是否包含特殊符号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool SpecialChar(string str)
        {
            // Unanchored: true if the value holds any of % & ' , ; = ? $ or a double quote (\x22).
            string pattern = @"[%&',;=?$\x22]+";
            return System.Text.RegularExpressions.Regex.IsMatch(str, pattern);
        }
        /// <summary>
        /// 判断是否包含中文
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsChina(string str)
        {
            // True if at least one character from 一 to 龥 appears, so mixed text such as "abc中"
            // passes.
            string pattern = @"[一-龥]+";
            return System.Text.RegularExpressions.Regex.IsMatch(str, pattern);
        }
    }
}
