using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NetShopEngine
{
    /// <summary>
    /// 进程查找
    /// </summary>
    public class ProcessUtil
    {
        /// <summary>
        /// 监控程序的进程名（含调试宿主的名称）
        /// </summary>
        private static readonly string[] WatchProcessNames = new string[] { "NetShopWatch", "NetShopWatch.vshost" };

        /// <summary>
        /// 启动本进程的监控程序的进程名（监控程序启动同步进程时传入），先于默认名称查找
        /// </summary>
        public static string WatchProcessName { get; set; }

        /// <summary>
        /// 获取正在运行的监控程序进程，没有时返回 null
        /// </summary>
        public static Process GetWatchProcess()
        {
            List<string> names = new List<string>(WatchProcessNames);
            if (!string.IsNullOrEmpty(WatchProcessName))
            {
                names.Insert(0, WatchProcessName);
            }
            foreach (string name in names)
            {
                try
                {
                    Process[] processes = Process.GetProcessesByName(name);
                    if (processes.Length > 0)
                    {
                        return processes[0];
                    }
                }
                catch (Exception)
                {
                    // 无法列出进程时视为没有运行
                }
            }
            return null;
        }

        /// <summary>
        /// 进程是否在运行
        /// </summary>
        public static bool IsProcessExist(int processId)
        {
            return GetProcessById(processId) != null;
        }

        /// <summary>
        /// 按进程号获取正在运行的进程，没有时返回 null
        /// </summary>
        internal static Process GetProcessById(int processId)
        {
            if (processId <= 0)
            {
                return null;
            }
            try
            {
                Process process = Process.GetProcessById(processId);
                return process.HasExited ? null : process;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
