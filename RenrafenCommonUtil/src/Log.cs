/*
 * Every overload ends in WriteLog(string), which timestamps the line and sends it to Trace or
 * appends it to a per-day file, and never lets an exception out. The exception overloads flatten
 * type, message and stack trace into text first, and ErrorHandler logs and then returns a prompt
 * that leaves the error details out.
 */
using System;
using System.IO;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 系统日志。AppConfig.LogInLocal为true时记录到程序目录下的Log\yyyy-MM-dd.log，
    /// 否则交给System.Diagnostics.Trace
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Serialises directory creation and file appends among threads of this process only; other
        /// processes writing to the same file are not covered.
        /// </summary>
        private static readonly object _lock = new object();

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="message">日志内容</param>
        public static void WriteLog(string message)
        {
            // The timestamp is taken before the lock, so under contention lines can land in the
            // file slightly out of time order.
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message;
            try
            {
                if (!AppConfig.LogInLocal)
                {
                    System.Diagnostics.Trace.WriteLine(line);
                    return;
                }
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                lock (_lock)
                {
                    // CreateDirectory does nothing when the folder exists, so calling it on each
                    // write is cheap and recreates a folder deleted while the program runs.
                    Directory.CreateDirectory(dir);
                    // The file is named from DateTime.Today at write time, so a line stamped just
                    // before midnight can land in the next day's file.
                    File.AppendAllText(Path.Combine(dir, DateTime.Today.ToString("yyyy-MM-dd") + ".log"),
                        line + Environment.NewLine);
                }
            }
            catch
            {
                // 写日志失败不影响调用者
            }
        }

        /// <summary>
        /// 记录异常的信息和堆栈
        /// </summary>
        public static void WriteLog(Exception ex)
        {
            WriteLog(null, ex);
        }

        /// <summary>
        /// 记录说明和异常的信息、堆栈
        /// </summary>
        public static void WriteLog(string message, Exception ex)
        {
            // A null message adds nothing, while an empty one still adds the comma separator.
            string logText = message == null ? "" : message + ",";
            if (ex != null)
            {
                // Only the outer exception is written, with a fixed CRLF before its stack trace;
                // inner exceptions are not included.
                logText += ex.GetType().FullName + ":" + ex.Message + "\r\n" + ex.StackTrace;
            }
            WriteLog(logText);
        }

        /// <summary>
        /// 错误处理：记录日志，返回给用户看的提示
        /// </summary>
        /// <param name="errorHead">错误发生位置</param>
        /// <param name="ex">错误</param>
        public static string ErrorHandler(string errorHead, Exception ex)
        {
            WriteLog(errorHead, ex);
            string head = errorHead == null ? "" : errorHead.Trim() + ",";
            return head + "错误原因请查看系统日志文件";
        }
    }
}
