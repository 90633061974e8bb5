/*
 * Finds processes by name or id in a way that also works for programs run under mono, where the OS
 * process name is the runtime rather than the program. GetProcessName supplies the program name.
 * GetProcessesByName combines the normal lookup with a scan that uses it, and GetWatchProcess
 * searches for the watch program through it. GetProcessById treats missing and exited processes
 * alike and returns null for both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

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
                // The configured name goes first, so it wins over the default names when both are
                // running.
                names.Insert(0, WatchProcessName);
            }
            foreach (string name in names)
            {
                try
                {
                    Process[] processes = GetProcessesByName(name);
                    if (processes.Length > 0)
                    {
                        // Only the first match for the first name that has any is returned, and
                        // the rest are ignored.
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
        /// 按程序名（不含 .exe）获取进程，含 mono 运行的程序（其进程名为 mono，见 GetProcessName）
        /// </summary>
        public static Process[] GetProcessesByName(string name)
        {
            List<Process> processes = new List<Process>(Process.GetProcessesByName(name));
            foreach (Process process in Process.GetProcesses())
            {
                // Checking by Id keeps a process found by both lookups from being listed twice.
                if (!processes.Exists(p => p.Id == process.Id)
                    && string.Equals(GetProcessName(process), name, StringComparison.OrdinalIgnoreCase))
                {
                    processes.Add(process);
                }
            }
            return processes.ToArray();
        }

        /// <summary>
        /// 进程名；本程序启动的进程取启动时的程序文件名（子进程刚启动时 /proc 中还是父进程的命令行），
        /// mono 运行的程序取其命令行中的程序文件名（不含 .exe），进程已退出时为空
        /// </summary>
        public static string GetProcessName(Process process)
        {
            try
            {
                // A filled StartInfo.FileName is used before /proc is read.
                if (!string.IsNullOrEmpty(process.StartInfo.FileName))
                {
                    return Path.GetFileNameWithoutExtension(process.StartInfo.FileName);
                }
                string cmdline = "/proc/" + process.Id + "/cmdline";
                if (process.ProcessName.StartsWith("mono") && File.Exists(cmdline))
                {
                    // cmdline holds the arguments separated by NUL characters, and the first one
                    // ending in .exe names the program. For example, "mono\0/opt/Tool.exe\0-x"
                    // gives "Tool".
                    foreach (string arg in File.ReadAllText(cmdline).Split('\0'))
                    {
                        if (arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                        {
                            return Path.GetFileNameWithoutExtension(arg);
                        }
                    }
                }
                return process.ProcessName;
            }
            catch (Exception)
            {
                // Any failure, including a process that has exited, gives an empty name, which
                // matches only an empty name in GetProcessesByName.
                return string.Empty;
            }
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
                // An id with no process makes GetProcessById throw, and that case returns null,
                // just as an exited process does.
                return process.HasExited ? null : process;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
