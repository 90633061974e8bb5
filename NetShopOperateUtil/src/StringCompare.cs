/*
 * Compares two strings by equality, prefix, suffix or containment, with optional trimming and
 * lowercasing first.
 */
using System;

namespace NetShop.OperateUtil
{
    public class StringCompare
    {
       /// <summary>
       /// needCompareStr is the string searched and destStr the pattern. For example, " Hello World
       /// " against "world" with EndWith and the defaults becomes "hello world" against "world" and
       /// returns true.
       /// </summary>
       public static  bool Compare(string needCompareStr, string destStr, StringCompareEnum scEnum,
            bool ignoreCase = true, bool trimBeforeCompare = true)
        {
            // If either argument is null, every mode returns false instead of throwing.
            if (needCompareStr == null || destStr==null)
            {
                return false;
            }
            if (trimBeforeCompare)
            {
                needCompareStr = needCompareStr.Trim();
                destStr = destStr.Trim();
            }
            if(ignoreCase){
                // ToLower uses the current culture, so case folding can depend on the machine's
                // locale.
                needCompareStr = needCompareStr.ToLower();
                destStr = destStr.ToLower();
            }
            switch (scEnum)
            {
                case StringCompareEnum.Equals:
                    if (needCompareStr == destStr)
                    {
                        return true;
                    }
                    break;
                case StringCompareEnum.BeginWith:
                    if (needCompareStr.StartsWith(destStr))
                    {
                        return true;
                    }
                    break;
                case StringCompareEnum.EndWith:
                    if (needCompareStr.EndsWith(destStr))
                    {
                        return true;
                    }
                    break;
                // An empty destStr after trimming makes BeginWith, EndWith and Contains all return
                // true, because every string starts with, ends with and contains the empty string.
                case StringCompareEnum.Contains:
                    if (needCompareStr.Contains(destStr))
                    {
                        return true;
                    }
                    break;
                // An unrecognized mode falls through to false.
                default:
                    break;
            }
            return false;
        }
    }
}
