/*
 * Provides the same Rijndael string encryption and decryption as RijndaelCrypt, but keeps the key
 * and IV in instance fields set by the constructor. Each object carries its own pair, so changing
 * one object's Key or IV leaves the others untouched. Every call builds its own RijndaelManaged,
 * transform and streams, and reads only the two string fields. Failures are logged and give an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Collections;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 线程安全的Rijndael对称加密解密方法类
    /// </summary>
    public class RijndaelCryptThreaSafe
    {

        #region 内部字段
        string symmetricKey = "YOUR_SYMMETRIC_KEY_32_CHARACTERS";
        string symmetricIV = "YOUR_16_CHAR_IV_";
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="key">对称密钥</param>
        /// <param name="iv">初始化向量</param>
        public RijndaelCryptThreaSafe(string key, string iv)
        {            
            // A null key or IV is accepted here. It fails later inside EncryptTo or DecryptTo,
            // where UTF8.GetBytes throws and the method logs and returns empty text.
            Key = key;
            IV = iv;
        }
        #endregion

        /// <summary>
        /// 密钥
        /// </summary>
        public string Key
        {
            set
            {
                // Affects only this instance.
                symmetricKey = value;
            }
        }

        /// <summary>
        /// IV
        /// </summary>
        public string IV
        {
            set
            {
                // Affects only this instance, and like the key it must encode to the length
                // Rijndael expects, 16 bytes by default.
                symmetricIV = value;
            }
        }


        /// <summary>
        /// 对原始字符串进行Rijndael对称加密
        /// </summary>
        /// <param name="ordiStr">原始字符串</param>
        /// <returns>加密后的字符串</returns>
        public string EncryptTo(string ordiStr)
        {
            
            string result = ordiStr;
            try
            {
                RijndaelManaged rijndael = new RijndaelManaged();
                byte[] symmetrickey = Encoding.UTF8.GetBytes(
                    symmetricKey);
                // this.symmetricIV is the field. The local variable of the same name holds its
                // UTF-8 bytes.
                byte[] symmetricIV = Encoding.UTF8.GetBytes(
                    this.symmetricIV);
                byte[] FormatterData = System.Text.Encoding.UTF8.GetBytes(ordiStr);
                // With default settings the UTF-8 key must be 16, 24 or 32 bytes and the IV 16, or
                // this throws and the catch returns empty text.
                ICryptoTransform EncryptorTransform = rijndael.CreateEncryptor(
                symmetrickey, symmetricIV);
                MemoryStream MemStreamObject = new MemoryStream();
                CryptoStream CryptoStreamObject = new CryptoStream(MemStreamObject,
                   EncryptorTransform, CryptoStreamMode.Write);
                CryptoStreamObject.Write(FormatterData, 0, FormatterData.Length);
                // Writes the PKCS7-padded last block. Without it, the final block would be missing
                // from MemStreamObject.
                CryptoStreamObject.FlushFinalBlock();
                FormatterData = MemStreamObject.ToArray();
                // The cipher bytes are passed to Base16.Byte2HEX. DecryptTo reverses this with
                // Base16.Hex2Byte.
                result =  Base16.Byte2HEX(FormatterData);
                CryptoStreamObject.Close();
                MemStreamObject.Close();                
                return result;
            }
            catch (System.Exception e1)
            {
                Log.WriteLog("加密时出现错误，" + e1);
                return string.Empty;
            }           
        }

        /// <summary>
        /// 对Rijndael对称加密方法加密过的字符串进行解密
        /// </summary>
        /// <param name="cryptedStr">被加密的字符串</param>
        /// <returns>解密后的字符串</returns>
        public string DecryptTo(string cryptedStr)
        {

            string result = cryptedStr;
            try
            {
                RijndaelManaged rijndael = new RijndaelManaged();
                byte[] symmetrickey = Encoding.UTF8.GetBytes(
                    symmetricKey);
                byte[] symmetricIV = Encoding.UTF8.GetBytes(
                    this.symmetricIV);
                ICryptoTransform DecryptorTransform = rijndael.CreateDecryptor(
                    symmetrickey, symmetricIV);
                byte[] temp = Base16.Hex2Byte(cryptedStr);
                MemoryStream memory = new MemoryStream(temp);
                CryptoStream CryptoStreamObject = new CryptoStream(memory,
                DecryptorTransform, CryptoStreamMode.Read);
                // Decrypted text is never longer than the cipher bytes, so a buffer of that length
                // holds the result.
                temp = new byte[temp.Length];
                CryptoStreamObject.Read(temp, 0, temp.Length);
                memory.Close();
                CryptoStreamObject.Close();
                ArrayList readBytes = new ArrayList();
                for (int i = 0; i < temp.Length; i++)
                {
                    // Only bytes before the first zero byte are kept and decoded as UTF-8.
                    if (temp[i] == 0)
                    {
                        break;
                    }
                    readBytes.Add(temp[i]);
                }
                temp = new byte[readBytes.Count];
                readBytes.CopyTo(temp);
                result = Encoding.UTF8.GetString(temp);
                return result;
            }
            catch (System.Exception e1)
            {
                // A wrong key or IV, or any other exception, ends here as a log entry and an empty
                // result.
                Log.WriteLog("密钥不正确，不能解密字符串", e1);
                return string.Empty;
            }
        }
    }
}
