/*
 * Downloads a file over HTTP and saves it to a local path, returning a bool for success instead of
 * throwing. The four-argument overload takes its timeouts in seconds, turns them into milliseconds
 * and applies defaults. GetStreamReader sends the request and returns both a reader and the
 * response, the response through an out parameter, so the caller can close both.
 * WriteDataToStoredFile copies the raw response bytes into a stream from GetFileStream, which
 * first deletes any existing file and creates a missing directory. Failures are logged and become
 * a false result.
 */
namespace Renrafen.CommonUtil
{
    using System;
    using System.Net;
    using System.IO;

    /// <summary>
    /// 实现HTTP文件下载类
    /// </summary>
    public class HttpFileDownloader
    {
        /// <summary>
        /// 从指定的URL下载文件
        /// </summary>
        /// <param name="url">指定文件的URL</param>
        /// <param name="fullFileNameToSave">文件要保存到的绝对路径</param>
        /// <returns>文件是否下载成功</returns>
        public static bool DownloadFile(string url, string fullFileNameToSave)
        {
            // Both timeouts default to 15 seconds. The overload below converts them to
            // milliseconds.
            return DownloadFile(url, fullFileNameToSave, 15, 15);
        }

        /// <summary>
        /// 从指定的URL下载文件
        /// </summary>
        /// <param name="url">指定文件的URL</param>
        /// <param name="fullFileNameToSave">文件要保存到的绝对路径</param>
        /// <param name="timeOut">指定超时时间</param>
        /// <param name="readWriteTimeout">指定读写超时时间</param>
        /// <returns>文件是否下载成功</returns>
        public static bool DownloadFile(string url, string fullFileNameToSave, int timeOut, int readWriteTimeout)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(fullFileNameToSave))
            {
                return false;
            }

            // Timeouts arrive in seconds and HttpWebRequest takes milliseconds, so 10 becomes
            // 10000. Zero or negative input falls back to 15000.
            timeOut *= 1000;
            if (timeOut <= 0)
            {
                timeOut = 15 * 1000;
            }

            readWriteTimeout *= 1000;
            if (readWriteTimeout <= 0)
            {
                readWriteTimeout = 15 * 1000;
            }

            // These are declared outside the try so the finally block can release whatever was
            // opened, even if the request or the copy throws.
            StreamReader streamReader = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                streamReader = GetStreamReader(url, timeOut, readWriteTimeout, out httpWebResponse);

                // A null reader means the request failed or no response stream came back.
                // GetStreamReader has already logged any exception.
                if (streamReader != null)
                {
                    // The underlying stream is copied, not the reader's text, so the bytes are
                    // saved without character decoding, which binary files need.
                    WriteDataToStoredFile(streamReader.BaseStream, fullFileNameToSave);
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                // Copy errors are rethrown by WriteDataToStoredFile and caught here, so the method
                // returns false.
                Log.WriteLog(err);
                return false;
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                    streamReader.Dispose();
                    streamReader = null;
                }

                // The response can still be open when the reader is null, for example when there
                // was no response stream. It is therefore closed separately here.
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                    httpWebResponse = null;
                }
            }
        }

        /// <summary>
        /// 打开源文件流
        /// </summary>
        /// <param name="strStreamURL">源文件流URL</param>
        /// <param name="timeOut">打开超时时间</param>
        /// <param name="readWriteTimeout">读写超时时间</param>
        /// <returns>源文件流</returns>
        private static StreamReader GetStreamReader(string strStreamURL, int timeOut, int readWriteTimeout, out HttpWebResponse httpWebResponse)
        {
            StreamReader streamOriginalFile = null;
            Stream streamResource = null;
            HttpWebRequest httpWebRequest = null;
            // The out value is cleared first so it stays null when the request throws before any
            // response exists.
            httpWebResponse = null;
            try
            {
                httpWebRequest = UrlUtil.GetHttpWebRequest(strStreamURL);
                httpWebRequest.Timeout = timeOut;
                httpWebRequest.ReadWriteTimeout = readWriteTimeout;
                // This header asks caches along the way not to serve a stored copy.
                httpWebRequest.Headers.Set("Pragma", "no-cache");

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                streamResource = httpWebResponse.GetResponseStream();

                if (streamResource != null)
                {
                    streamOriginalFile = new StreamReader(streamResource);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                // On failure the response is closed and set to null here, so the caller's finally
                // block does not close it a second time.
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                    httpWebResponse = null;
                }
            }

            return streamOriginalFile;
        }

        /// <summary>
        /// 将流数据写到保存目标文件
        /// </summary>
        /// <param name="baseStream">数据流</param>
        /// <param name="fileName">文件名</param>
        private static void WriteDataToStoredFile(Stream baseStream, string fileName)
        {
            FileStream stream = null;
            try
            {
                stream = GetFileStream(fileName); ;

                Byte[] byteTargetFileData = new Byte[1024];
                int nCurrentReadDataLenght = -1;

                // Each pass reads up to 1024 bytes until Read returns 0 at end of stream. A
                // 2500-byte body might arrive as 1024, 1024, 452, then 0.
                do
                {
                    nCurrentReadDataLenght = baseStream.Read(byteTargetFileData, 0, byteTargetFileData.Length);

                    if (nCurrentReadDataLenght > 0)
                    {
                        stream.Write(byteTargetFileData, 0, nCurrentReadDataLenght);
                    }
                }
                while (nCurrentReadDataLenght > 0);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                // The exception is rethrown after logging so DownloadFile reports false rather
                // than true.
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }
        }

        /// <summary>
        /// 获取文件流
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        private static FileStream GetFileStream(string fileName)
        {
            FileInfo file = new FileInfo(fileName);

            // Any existing file is deleted before a new one is created. A missing parent directory
            // is created so that Create works on a new path.
            if (file.Exists)
            {
                file.Delete();
            }

            if (!file.Directory.Exists)
            {
                file.Directory.Create();
            }

            FileStream stream = file.Create();

            return stream;

        }        
    }
}
