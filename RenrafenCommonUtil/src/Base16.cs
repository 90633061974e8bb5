/*
 * Converts text to and from hexadecimal. ToBase16 encodes the string as UTF-8 bytes and Byte2HEX
 * writes two uppercase digits per byte. FromBase16 reverses this: Hex2Byte turns each digit pair
 * back into a byte, using HexChar2Int, and the bytes are then decoded as UTF-8. For example "A"
 * becomes byte 0x41 and then "41", and "41" converts back to "A".
 */
using System;

namespace Renrafen.CommonUtil
{
    public class Base16
    {
        /// <summary>
        /// 将Base16格式的字符串，还原成原来的格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string FromBase16(string str)
        {
            // Null and empty input are returned unchanged, so null round-trips as null rather than
            // failing.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            try
            {
                byte[] bs = Hex2Byte(str);//将字符串转成字节
                return System.Text.Encoding.UTF8.GetString(bs);//按字符串编码输出为一个完整字符串后返回
            }
            catch
            {
                // Any exception from the conversion or the decoding is replaced by a new exception
                // that names the input text, and the original exception is not kept.
                throw new Exception("字符串" + str + "不是经过Base16的，不能解密");
            }
        }

        /// <summary>
        /// 将字符串转成Base16格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ToBase16(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(str);//将字符串按照utf8，转成16进制的数组
            return Byte2HEX(bs);
        }

        /// <summary>
        /// byte数组转换成16进制的字符串
        /// </summary>
        /// <param name="ibs"></param>
        /// <returns></returns>
        public static String Byte2HEX(byte[] ibs)
        {
            try
            {
                char[] Digit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                char[] out1 = new char[2];
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < ibs.Length; i++)
                {
                    // Shifting and masking take the high nibble first, so byte 200 (0xC8) gives
                    // 'C' then '8'. An empty array yields an empty string.
                    out1[0] = Digit[(ibs[i] >> 4) & 0xF];
                    out1[1] = Digit[ibs[i] & 0xF];
                    String s = new String(out1);
                    sb.Append(s);
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // A failure, such as a null array, is logged and then thrown again to the caller.
                Log.WriteLog(ex);
                throw ex;
            }
        }

        /**
          * 16进制转换成整数值
          * @param hexChar 16进制形式的字符
          * @return
          */
        private static int HexChar2Int(char hexChar)
        {
            char c = hexChar;
            // Only uppercase digits are matched, which is why Hex2Byte uppercases its input first.
            // Any other character maps to 0 instead of throwing.
            switch (c)
            {
                case '0': return 0;
                case '1': return 1;
                case '2': return 2;
                case '3': return 3;
                case '4': return 4;
                case '5': return 5;
                case '6': return 6;
                case '7': return 7;
                case '8': return 8;
                case '9': return 9;
                case 'A': return 10;
                case 'B': return 11;
                case 'C': return 12;
                case 'D': return 13;
                case 'E': return 14;
                case 'F': return 15;
            }
            return 0;
        }

        /// <summary>
        /// 16进制字符串转换成byte数组
        /// </summary>
        public static byte[] Hex2Byte(string strHex)
        {
            try
            {
                byte[] byRet = null;
                // Uppercasing lets "4a" decode the same as "4A".
                char[] cs = strHex.ToUpper().ToCharArray();
                int chrLen = cs.Length / 2;
                byRet = new byte[chrLen];
                // Input of zero or one character gives an empty array.
                if (chrLen <= 0)
                {
                    return byRet;
                }
                //十六进制取整数高位和低位
                int[] iab = new int[2];
                for (int i = 0; i < cs.Length; i += 2)
                {
                    // Each pair forms one byte. For "4A", 4 shifted left four bits is 0x40 and 'A'
                    // adds 10, giving 0x4A (74) at index 0.
                    iab[0] = (HexChar2Int(cs[i]) << 4) & 0xF0;
                    iab[1] = HexChar2Int(cs[i + 1]);
                    byRet[i / 2] = (byte)(iab[0] + iab[1]);
                }
                return byRet;
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                throw ex;
            }
        }
    }
}
