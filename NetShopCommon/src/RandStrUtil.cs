/*
 * Builds random strings by drawing characters from fixed pools with one shared Random instance.
 * One overload puts a millisecond timestamp in front of random digits; the other draws from pools
 * chosen by flags. Each overload writes the shared static pool field before its loop reads it.
 */
using System;
using System.Linq;
using System.Text;
using DataUtil;

namespace NetShop.Common
{
    public class RandStrUtil
    {
        /// <summary>
        /// Holds the pool of characters for the current draw; each overload sets it before drawing.
        /// </summary>
        private static string baseStr = string.Empty;//基础字符
        private static string numStr = "0123456789";
        private static string upperStr = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static string lowerStr = "abcdefghijklmnopqrstuvwxyz";
        private static string otherStr = "`-=[];'\\,./~!@#$%^&*()_+{}:\"|<>?";
        private static Random rnd = new Random();
        /// <summary>
        /// 获取以时间戳开头的随机字符串
        /// </summary>
        /// <param name="rndStrLength">随机部分长度</param>
        /// <returns></returns>
        public static string GetRandStr(int rndStrLength)
        {
            // Blocks the calling thread for 15 ms on every call before the string is built.
            System.Threading.Thread.Sleep(15);
            // The timestamped overload always draws from digits only.
            baseStr = numStr;
            //根据基本字符串生成随机字符串
            StringBuilder sbStr = new StringBuilder();
            for (int i = 0; i < rndStrLength; i++)
            {
                // Next(n) returns 0 to n-1, so every index is inside the pool.
                int rndIndex = rnd.Next(baseStr.Length);//每次随机获取一个随机数作为所取字符串的下标
                sbStr.Append(baseStr[rndIndex]);
            }
            // The 17-character stamp comes first, so GetRandStr(4) returns a 21-character string
            // of digits only.
            return System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + sbStr.ToString();
        }


        //自定义一个方法实现返回随机字符串的功能：
        public static string GetRandStr(int length, bool useNum, bool useUpper, bool useLower, bool useMark)
        {
            // Zero or negative lengths skip the draw and throw ArgumentException.
            if (length > 0)
            {
                // Pools are appended in a fixed order; useNum plus useUpper gives a 36-character
                // pool, so indices run 0 to 35.
                baseStr = string.Empty;
                if (useNum == true)
                {
                    baseStr += numStr;
                }
                if (useUpper == true)
                {
                    baseStr += upperStr;
                }
                if (useLower == true)
                {
                    baseStr += lowerStr;
                }
                if (useMark == true)
                {
                    baseStr += otherStr;
                }
                //如果初始化后基础字符串为空则给它赋一个值
                if (string.IsNullOrEmpty(baseStr))
                {
                    // With every flag false, the pool falls back to digits only.
                    baseStr += numStr;
                }
                //根据基础字符串生成随机字符串
                StringBuilder sbStr = new StringBuilder(length);
                for (int i = 0; i < length; i++)
                {
                    int rndNum = rnd.Next(baseStr.Length);//获取随机数,这是获取随机字符串的关键
                    sbStr.Append(baseStr[rndNum]);
                }
                return sbStr.ToString();
            }
            else
            {
                throw (new ArgumentException("字符长度必须大于0"));
            }
        }
    }
}
