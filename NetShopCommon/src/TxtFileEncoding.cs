/*
 * Guesses a text file's encoding from its byte-order mark and falls back to Encoding.Default. The
 * file-name overload opens the file and delegates to the stream overload. Any open or read error
 * there is logged, and the fallback is returned. The stream overload reads from offset zero,
 * recognises UTF-16 big-endian, UTF-16 little-endian and UTF-8 marks, and then seeks back to where
 * the caller left the stream.
 */
using System;
using System.IO;
using System.Text;
using Renrafen.CommonUtil;

namespace NetShop.Common
{
    /// <summary>
    /// TXT文件编码，用来判断Txt文件的编码
    /// </summary>
    public class TxtFileEncoding
    {
        public Encoding GetEncoding(string fileName)
        {
            return GetEncoding(fileName, Encoding.Default);
        }


        /// <summary>  
        /// 通过给定的文件流，判断文件的编码类型  
        /// </summary>  
        /// <param name="stream">文件流</param>  
        /// <returns>文件的编码类型</returns>  
        public Encoding GetEncoding(FileStream stream)
        {
            return GetEncoding(stream, Encoding.Default);
        }

        /// <summary>  
        /// 通过给定的文件名，判断文件的编码类型  
        /// </summary>  
        /// <param name="fileName">文件名</param>  
        /// <param name="defaultEncoding">默认编码</param>  
        /// <returns>文件的编码类型</returns>  
        private Encoding GetEncoding(string fileName, Encoding defaultEncoding)
        {
            FileStream fs = null;            
            Encoding targetEncoding = defaultEncoding;

            try
            {
                // FileMode.Open throws when the file does not exist; the catch logs it and
                // targetEncoding keeps the default.
                fs = new FileStream(fileName, FileMode.Open);
                targetEncoding = GetEncoding(fs, defaultEncoding);
            }
            catch (Exception ex)
            {                
                Log.WriteLog(ex);                
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }

            return targetEncoding;
        }

        private Encoding GetEncoding(FileStream stream, Encoding defaultEncoding)
        {
            Encoding targetEncoding = defaultEncoding;
            // A stream shorter than two bytes cannot carry a mark, so the default comes back
            // untouched.
            if (stream != null && stream.Length >= 2)
            {

                //保存文件流的前4个字节  
                byte byte1 = 0;
                byte byte2 = 0;
                byte byte3 = 0;

                long originalPos = stream.Position;
                // The mark is read from the start whatever the current position is; originalPos
                // lets the final seek restore the caller's position.
                stream.Seek(0, SeekOrigin.Begin);

                int nByte = stream.ReadByte();
                byte1 = Convert.ToByte(nByte);
                byte2 = Convert.ToByte(stream.ReadByte());

                // For a two-byte file byte3 stays 0, so FF FE alone still counts as UTF-16
                // little-endian.
                if (stream.Length >= 3)
                {
                    byte3 = Convert.ToByte(stream.ReadByte());
                }

                if (stream.Length >= 4)
                {
                    Convert.ToByte(stream.ReadByte());
                }                

                //根据文件流的前4个字节判断Encoding  
                //Unicode {0xFF, 0xFE};  
                //BE-Unicode {0xFE, 0xFF};  
                //UTF8 = {0xEF, 0xBB, 0xBF};    
                if (byte1 == 0xFE && byte2 == 0xFF)//UnicodeBe  
                {
                    targetEncoding = Encoding.BigEndianUnicode;
                }

                // FF FE followed by any byte but FF gives Encoding.Unicode; for example FF FE 41
                // gives Unicode, while FF FE FF keeps the default.
                if (byte1 == 0xFF && byte2 == 0xFE && byte3 != 0xFF)//Unicode  
                {
                    targetEncoding = Encoding.Unicode;
                }

                // UTF-8 requires all three bytes EF BB BF; with no matching mark the default
                // encoding is returned.
                if (byte1 == 0xEF && byte2 == 0xBB && byte3 == 0xBF)//UTF8  
                {
                    targetEncoding = Encoding.UTF8;
                }

                //Reset stream index  
                stream.Seek(originalPos, SeekOrigin.Begin);
            }

            return targetEncoding;
        }
    }
}
