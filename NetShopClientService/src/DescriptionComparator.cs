/*
 * Finds every occurrence of a fragment inside a description and turns HTML into a single-line
 * plain string. Matching can optionally ignore case, full-width/half-width differences, spaces and
 * line breaks; the four flags are fixed at construction and read on every call. Match walks source
 * and fragment with two cursors, skips ignorable characters on both sides, and asks Compare
 * whether each remaining pair is equal. stripHtml works on its own and does not use the flags.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NetShop.Client.Service
{
      /**
     * 这是一个描述字符串比较算法
    */
    public class DescriptionComparator
    {
    
        private bool ignoreCase;
        /// <summary>
        /// Besides the width conversion in Compare, this flag makes Match skip U+3000 and U+00A0
        /// characters, but only when ignoreBlank is also set, because those checks sit inside the
        /// ignoreBlank block.
        /// </summary>
        private bool ignoreBSD;
        private bool ignoreBlank;
        private bool ignoreBreakLine;
    
        public DescriptionComparator(bool ignoreCase, bool ignoreBSD, bool ignoreBlank, bool ignoreBreakLine)
        {

            this.ignoreCase = ignoreCase;
            this.ignoreBSD = ignoreBSD;
            this.ignoreBlank = ignoreBlank;
            this.ignoreBreakLine = ignoreBreakLine;
        }
        
        // 比较函数，主要逻辑模块，在Source中匹配指定的Fragment,找到返回匹配信息
        public List<string> Match(string source, string fragment)
        {
            // Both inputs are trimmed before scanning. The result lists the matched source
            // substrings in order, each running from the first to the last matched source
            // character, so ignored characters inside a match stay in it; e.g. source "abab" with
            // fragment "ab" yields ["ab", "ab"].
            char[] sourceArray = source.Trim().ToCharArray();
            char[] fragmentArray = fragment.Trim().ToCharArray();

            List<string> resultlist = new List<string>();
            int j = 0;
            int startIndx = 0, endIndx = 0;
            for (int i = 0; (i < sourceArray.Length && j < fragment.Length); i++)
            {
                if (ignoreBlank)
                {
                    if (sourceArray[i] == ' ') continue;
                    bool continueFlag = false;
                    while (fragmentArray[j] == ' ')
                    {
                        j++;
                        if (j >= fragment.Length)
                        {
                            continueFlag = true;
                            break;
                        }
                    }
                    if (continueFlag)
                        continue;
                    // 忽略全角、半角差别
                    if (ignoreBSD)
                    {
                        if (sourceArray[i] == '\u3000') continue;
                        while (fragmentArray[j] == '\u3000') j++;

                        if (sourceArray[i] == '\u00A0') continue;//160
                        while (fragmentArray[j] == '\u00A0') j++;
                    }

                }
                if (ignoreBreakLine)
                {
                    if (sourceArray[i] == '\r') continue;
                    while (fragmentArray[j] == '\r') j++;
                    if (sourceArray[i] == '\n') continue;
                    while (fragmentArray[j] == '\n') j++;
                }
                if (Compare(sourceArray[i], fragmentArray[j]))
                {
                    endIndx = i;
                    if (j == 0) startIndx = i;
                    // When the last fragment character matches, the span is stored and j resets,
                    // so the next search starts after it and matches never overlap.
                    if (j == fragmentArray.Length - 1)
                    {
                        string ma = new string(sourceArray, startIndx, endIndx - startIndx + 1);

                        resultlist.Add(ma);
                        j = 0;
                    }
                    else
                    {
                        j++;
                        continue;
                    }
                }
                else
                {
                    // 部分匹配失败时，从该匹配首字符的下一个字符重新查找
                    if (j > 0)
                    {
                        // Restart one character after the start of the failed partial match: i
                        // goes back to startIndx and the loop's i++ moves it on. For source "aab"
                        // and fragment "ab", the mismatch at i=1 sends i back to 0, the scan
                        // resumes at 1 and finds "ab".
                        i = startIndx;
                        j = 0;
                    }
                    continue;
                }
            }
            return resultlist;
        }
        // 比较两个字符，分别为原字符和匹配串字符
        private bool Compare(char souce, char target)
        {
            // Case is folded before the width conversion, so with both flags two characters are
            // equal when their lowercased, then half-width forms agree.
            if (ignoreCase)
            {
                souce = TranslateToLower(souce);
                target = TranslateToLower(target);

            }
            if (ignoreBSD)
            {
                souce = TranslateToDBC(souce);
                target = TranslateToDBC(target);
            }
            return (souce == target);
        }
         // 全部转化为小写
        private char TranslateToLower(char input)
        {
            if (!Char.IsLower(input))
                return Char.ToLower(input);
            else
                return input;
        }
        // 全部转换为半角的函数(DBC case)
        private char TranslateToDBC(char input)
        {
            // Maps the ideographic space U+3000 to an ASCII space, and the full-width forms U+FF01
            // to U+FF5E to ASCII 33 to 126 by subtracting 65248; e.g. full-width 'Ａ' (65313)
            // becomes 'A' (65). All other characters are returned unchanged.
            if (input == 12288)
            {
                return (char)32;
            }
            else if (input > 65280 && input < 65375)
            {
                
                return (char)(input - 65248);
            }
            else
                return input;
        }
        public string stripHtml(string strHtml)
        {
            // The tag pattern is non-greedy and also matches newlines, so each <...> pair is
            // removed separately; any < or > left over is then escaped.
            Regex regex1 = new Regex("<(.|\n)+?>"); //定义正则表达式用来匹配 标签
            string s1 = regex1.Replace(strHtml, ""); //将匹配出来的结果替换掉

            s1 = s1.Replace("<", "&lt;");
            s1 = s1.Replace(">", "&gt;");
            // &nbsp; is removed without leaving a space, and line breaks are dropped outright, so
            // the text on either side joins directly. Remaining whitespace runs collapse to one
            // space and the ends are trimmed, e.g. "<p>a   b</p>" becomes "a b".
            s1 = s1.Replace("&nbsp;", "");
            s1 = s1.Replace("\r\n", "");
            s1 = s1.Replace("\n", "");
            s1 = s1.Replace("\r", "");

            Regex regex2 = new Regex(@"\s+");
            string str = regex2.Replace(s1, " ");//去除多个空白符生成一个空白符
            str = str.Trim();
            return str;
        }


    }
    public class MatchInfo
    {
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
    }
}
