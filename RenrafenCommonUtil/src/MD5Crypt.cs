/*
 * Computes MD5 over the UTF-8 bytes of a string, with null hashed as an empty string; "x2" writes
 * each of the 16 bytes as two lowercase digits, e.g. 0x0A → "0a".
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// MD5摘要：UTF-8字节的MD5，输出32位小写十六进制
    /// </summary>
    public class MD5Crypt
    {
        public static string Encrypt(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
