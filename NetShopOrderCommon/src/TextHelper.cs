/*
 * Stateless string helpers for order data: shaping text for CSV cells and SQL literals, removing
 * words, truncating and zero-padding, regex extraction, shifting characters between full-width and
 * ASCII ranges, stepping numbered codes, and format checks on codes and phone numbers. The only
 * shared state is two precompiled Regex fields, used by StrNoAdd and ValidateMobileSMS.
 */
using System;
using System.Text.RegularExpressions;
using Renrafen.CommonUtil;

namespace NetShop.OrderCommon
{
    class TextHelper
    {
        /// <summary>
        /// Returns true for an empty string; signs, decimal points and spaces make it false.
        /// </summary>
        public static bool IsNumber(string str)
        {
            foreach (char chr in str)
            {
                if (!char.IsDigit(chr))
                {
                    return false;
                }
            }

            return true;
        }

        public static string CSVColQuote(string col)
        {
            return "\"" + col + "\"";
        }

        /// <summary>
        /// 编码数据中可能含有的特殊字符
        /// </summary>
        /// <param name="s"></param>
        /// <param name="addQuoteLR">是否增加左右的引号</param>
        /// <returns></returns>
        public static string CSVQuote(string s, bool addQuoteLR)
        {
            // Quotes are doubled before the outer ones are added, so a,"b" with addQuoteLR becomes
            // "a，""b"""; a lone \r or \n is kept, since only the full pair is removed.
            s = s.Replace("\"", "\"\"");

            //去掉\r\n，不然Excel中的单元格里会增添一个字元'
            //去掉逗号，Excel单元格中不出现逗号
            s = s.Replace("\r\n", "").Replace(",", "，");

            if (addQuoteLR)
            {
                s = "\"" + s + "\"";
            }

            return s;
        }

        public static string FilterWords(string filterWords, string content)
        {
            if (!string.IsNullOrEmpty(filterWords))
            {
                // Collapsing spaces limits empty tokens, and one left by a leading or trailing
                // space is skipped by the Trim check. Words are removed in order, and content must
                // be non-null when any word is given.
                filterWords = Regex.Replace(filterWords, @" +", " ");
                string[] filterArr = filterWords.Split(' ');
                if (filterArr.Length > 0)
                {
                    foreach (var filterCategory in filterArr)
                    {
                        if (filterCategory.Trim().Length > 0)
                        {
                            content = content.Replace(filterCategory, "");
                        }
                    }
                }
            }
            return content;
        }

        public static string FixLen(string str, int len, bool addTail)
        {
            if (str == null)
            {
                str = "";
            }

            if (addTail)
            {
                // The tail counts toward len, so "abcdefgh" with len 6 gives "abc..."; with
                // addTail, a len below 3 makes Substring get a negative length and throw.
                len -= 3;
            }

            if (str.Length > len)
            {
                str = str.Substring(0, len) + (addTail ? "..." : "");
            }

            return str;
        }

        public static string MakeFixNumberString(int n, int len)
        {
            return MakeFixNumberString((long)n, len);
        }

        public static string MakeFixNumberString(long n, int len)
        {
            string str = n.ToString();
            // Only pads, never cuts: 1234 with len 3 stays "1234".
            while (str.Length < len)
            {
                str = "0" + str;
            }
            return str;
        }

        public static string ParseOne(string pattern, string input)
        {
            Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match m = reg.Match(input);
            // Null when nothing matches or group 1 did not take part; Singleline lets . span line
            // breaks.
            if (m.Success && m.Groups[1].Success)
            {
                return m.Groups[1].Value.Trim();
            }
            return null;
        }

        /// <summary>
        /// 为SQL语句参数进行编码
        /// </summary>
        /// <param name="s">要编码的参数值</param>
        /// <returns></returns>
        public static string SqlQuote(string s)
        {
            return s.Replace("'", "''");
        }

        public static string StringToDBC(string input)
        {
            char[] c = input.ToCharArray();

            for (int i = 0; i < c.Length; i++)
            {
                // 12288 becomes 32 and values 65281 to 65374 drop by 65248, so 65297 becomes 49;
                // other chars are kept.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                }
                else if (c[i] > 65280 && c[i] < 65375)
                {
                    c[i] = (char)(c[i] - 65248);
                }
            }

            return new string(c);
        }

        public static string StringToSBC(string input)
        {
            char[] c = input.ToCharArray();

            for (int i = 0; i < c.Length; i++)
            {
                // 32 becomes 12288 and every other char below 127, control characters included,
                // rises by 65248; chars from 127 up are kept.
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                }
                else if (c[i] < 127)
                {
                    c[i] = (char)(c[i] + 65248);
                }
            }

            return new string(c);
        }

        /// <summary>
        /// 字符串编号加1,减1
        /// </summary>
        /// <param name="no"></param>
        /// <param name="rule"></param>
        /// <returns></returns>
        public static string StrNoAdd(string no, long step, string rule)
        {
            if (step == 0) return no;
            // 数字开头
            long wholeNumber = DataConvert.ToLong(no);

            // A zero from DataConvert.ToLong sends the code through _regNo: only the first digit
            // run changes and keeps its width, so on this path AB009X with step 2 and rule "1"
            // gives AB011X; a code without digits gives an empty string.
            if (wholeNumber == 0)
            {
                string intNo = no;

                try
                {
                    Match m = _regNo.Match(no);
                    if (m.Success)
                    {
                        string left = m.Groups[1].Value;
                        string digits = m.Groups[2].Value;
                        string right = m.Groups[3].Value;

                        long i = DataConvert.ToLong(digits) + step * DataConvert.ToInt(rule);

                        if (i < 0) { return ""; }

                        intNo = i.ToString();
                        if (intNo.Length > 0 && intNo.Length < digits.Length)
                        {
                            while (intNo.Length < digits.Length)
                            {
                                intNo = "0" + intNo;
                            }
                        }
                        return left + intNo + right;
                    }
                    else
                    {
                        return "";
                    }
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                long intNo = wholeNumber;
                try
                {
                    long i = intNo + step * DataConvert.ToInt(rule);
                    if (i < 0) { return ""; }
                    string str = i.ToString();
                    // Padding restores the input's length but never cuts, so 0099 read as 99 plus
                    // 1 gives 0100.
                    if (str.Length > 0 && str.Length < no.Length)
                    {
                        while (str.Length < no.Length)
                        {
                            str = "0" + str;
                        }
                    }
                    return str;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Greedy \D* takes every leading non-digit, so group 2 is the first digit run and group 3
        /// the rest of that line.
        /// </summary>
        private static Regex _regNo = new Regex(@"(\D*)(\d+)(.*)", RegexOptions.IgnoreCase);
        public static bool ValidateAreaId(string areaId)
        {
            System.Text.RegularExpressions.Regex reg = new Regex(@"^\d{6}$");
            return reg.IsMatch(areaId);
        }

        public static bool ValidateMobile(string mobileNo)
        {
            // Eleven digits, starting with 1 then 3, 4, 5 or 8; ValidateMobileSMS allows any
            // second digit.
            return Regex.IsMatch(mobileNo, "^1[3458][0-9]{9}$");
        }

        static Regex _regMobileSMS = new Regex("^1[0-9]{10}$", RegexOptions.None);
        public static bool ValidateMobileSMS(string mobileNo)
        {
            return _regMobileSMS.IsMatch(mobileNo);
        }
    }
}
