/*
 * Static text helpers for CSV quoting, word filtering, length trimming, zero padding, regex
 * extraction and validation, full-width/half-width conversion, and stepping the number inside a
 * code string. Each method is independent and keeps no state besides two regexes shared across
 * calls.
 */
using System;
using System.Text.RegularExpressions;

namespace NetShop.OrderCommon
{
    class TextHelper
    {
        /// <summary>
        /// Wraps the value in double quotes without escaping quotes already inside it.
        /// </summary>
        public static string CSVColQuote(string col)
        {
            return "\"" + col + "\"";
        }
        public static string CSVQuote(string s, bool addQuoteLR)
        {
            // Embedded quotes are doubled first, so the optional outer quotes added below are not
            // doubled too; only CRLF pairs are removed, and ASCII commas become full-width commas.
            s = s.Replace("\"", "\"\"");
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
                // Runs of spaces collapse to one, so the split yields no blank words except a
                // leading or trailing one, which the Trim check skips; words are removed in the
                // given order, so "ab a" strips "ab" before "a".
                filterWords = System.Text.RegularExpressions.Regex.Replace(filterWords, " +", " ");
                string[] words = filterWords.Split(' ');
                if (words.Length > 0)
                {
                    foreach (string s in words)
                        if (s.Trim().Length > 0) content = content.Replace(s, "");
                }
            }
            return content;
        }

        public static string FixLen(string str, int len, bool addTail)
        {
            if (str == null) str = "";
            // With addTail the cut leaves room for "...", so the result is at most len long:
            // "abcdefgh", 6, true gives "abc...". Shorter strings are returned unchanged.
            if (addTail) len -= 3;
            if (str.Length > len) str = str.Substring(0, len) + (addTail ? "..." : ""); return str;
        }

        public static bool IsNumber(string str)
        {
            // An empty string has no characters to reject and returns true.
            foreach (char c in str)
                if (!Char.IsDigit(c)) return false;
            return true;
        }

        public static string MakeFixNumberString(int n, int len)
        {
            return MakeFixNumberString((long)n, len);
        }
        public static string MakeFixNumberString(long n, int len)
        {
            // Pads on the left only, never truncates: 42 with len 5 gives "00042", 123456 with len
            // 3 stays "123456".
            string s = n.ToString();
            while (s.Length < len) s = "0" + s;
            return s;
        }

        public static string ParseOne(string pattern, string input)
        {
            // Singleline lets "." span newlines; the result is group 1, trimmed, or null when
            // nothing matches or group 1 did not take part.
            Regex reg = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Match m = reg.Match(input);
            if (m.Success && m.Groups[1].Success)
                return m.Groups[1].Value.Trim();
            return null;
        }

        public static string SqlQuote(string s)
        {
            return s.Replace("'", "''");
        }

        public static string StringToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Maps the ideographic space U+3000 to an ASCII space, and full-width forms
                // U+FF01–U+FF5E to ASCII by subtracting 65248.
                if (c[i] == 12288) { c[i] = (char)32;}
                else if (c[i] > 65280 && c[i] < 65375) { c[i] = (char)(c[i] - 65248); }
            }
            return new string(c);
        }

        public static string StringToSBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Reverse of StringToDBC: space becomes U+3000 and other characters below 127 move
                // up by 65248.
                if (c[i] == 32) c[i] = (char)12288;
                else if (c[i] < 127) c[i] = (char)(c[i] + 65248);
            }
            return new string(c);
        }

        public static string StrNoAdd(string no, long step, string rule)
        {
            // Moves no by step times rule, keeping the zero-padded width; any failure or negative
            // result gives "".
            if (step == 0) return no;
            //先计算数字编码，有数字，则直接增加
            long numberNo = Renrafen.CommonUtil.DataConvert.ToLong(no);
            // A zero from ToLong sends the value to the regex path, which edits the first digit
            // run in place: "AB0099X", step 1, rule "1" gives "AB0100X".
            if (numberNo == 0)
            {
                //没有数字，如果有,b79f8652-7be5-4e08-a7e8-c33e2da902b1-1
                string r = no;
                try
                {
                    Match m = _regNo.Match(no);
                    if (m.Success)
                    {
                        string left = m.Groups[1].Value;
                        string noStr = m.Groups[2].Value;
                        string right = m.Groups[3].Value;

                        long noInt = Renrafen.CommonUtil.DataConvert.ToLong(noStr) + step * Renrafen.CommonUtil.DataConvert.ToInt(rule);
                        if (noInt < 0) return "";
                        r = noInt.ToString();
                        // Pads back to the old digit-run width; a longer result is kept whole.
                        if (r.Length > 0 && r.Length < noStr.Length) while (r.Length < noStr.Length) r = "0" + r;
                        return left + r + right;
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
                string r = no;
                try
                {
                    // Whole-number path: "0099" with step 2 and rule "1" gives 101, padded to
                    // "0101".
                    long newno = numberNo + step * Renrafen.CommonUtil.DataConvert.ToInt(rule);
                    if (newno < 0) return "";
                    r = newno.ToString();
                    if (r.Length > 0 && r.Length < no.Length) while (r.Length < no.Length) r = "0" + r;
                    return r;
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 是否为6位数
        /// </summary>
        /// <param name="areaId"></param>
        /// <returns></returns>
        public static bool ValidateAreaId(string areaId)
        {
            // Exactly six digits.
            Regex reg = new Regex(@"^\d{6}$");
            return reg.IsMatch(areaId);
        }

        public static bool ValidateMobile(string mobileNo)
        {
            // Eleven digits starting with 1 and then 3, 4, 5 or 8.
            return Regex.IsMatch(mobileNo, @"^1[3458][0-9]{9}$");
        }

        public static bool ValidateMobileSMS(string mobileNo)
        {
            // Looser than ValidateMobile: any eleven digits starting with 1.
            return _regMobileSMS.IsMatch(mobileNo);
        }

        private static Regex _regMobileSMS = new Regex(@"^1[0-9]{10}$", RegexOptions.None);
        /// <summary>
        /// Groups: the leading non-digits, the first digit run, and everything after it.
        /// </summary>
        private static Regex _regNo = new Regex(@"(\D*)(\d+)(.*)", RegexOptions.IgnoreCase);
    }
}
