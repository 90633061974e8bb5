/*
 * Polls sys_cmd once a second on a background thread and passes each new command that is addressed
 * to this process and comes from one of the configured sender names to a
 * BaseProcessSycnCmdOperater. GetAccepter gives one accepter per name. Start sets the operater and
 * senders and launches the loop once, and Stop clears the flag the loop checks. A handled row is
 * deleted when Operate returns true or its text does not parse. It is kept and marked 已执行 when
 * Operate returns false or throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 命令接收：每秒从 sys_cmd 取出发给本进程、来自指定发送进程的新命令，依次交给执行者。
    /// 启动时已在等待的命令同样取出
    /// </summary>
    public class ProcessSycnCmdAccepter
    {
        /// <summary>
        /// Shared by all threads. lockObj guards both this map and Start.
        /// </summary>
        private static readonly Dictionary<string, ProcessSycnCmdAccepter> accepters = new Dictionary<string, ProcessSycnCmdAccepter>();
        private static readonly object lockObj = new object();

        private const int Interval = 1000;
        private BaseProcessSycnCmdOperater operater;
        private string[] senderNames;
        private Thread thread;
        /// <summary>
        /// Volatile so that a Stop made on one thread is seen by the polling thread and by the loop
        /// in AcceptCmds.
        /// </summary>
        private volatile bool inExc;

        private ProcessSycnCmdAccepter()
        {
        }

        /// <summary>
        /// 获取指定名称的接收者（每个名称一个）
        /// </summary>
        public static ProcessSycnCmdAccepter GetAccepter(string name)
        {
            lock (lockObj)
            {
                ProcessSycnCmdAccepter accepter;
                // A null name is stored under the empty string, so null and "" return the same
                // accepter.
                if (!accepters.TryGetValue(name ?? string.Empty, out accepter))
                {
                    accepter = new ProcessSycnCmdAccepter();
                    accepters.Add(name ?? string.Empty, accepter);
                }
                return accepter;
            }
        }

        /// <summary>
        /// 开始接收
        /// </summary>
        /// <param name="operater">命令执行者</param>
        /// <param name="senderNames">接收哪些进程（进程名）发来的命令</param>
        public void Start(BaseProcessSycnCmdOperater operater, params string[] senderNames)
        {
            lock (lockObj)
            {
                // These are replaced even when the loop is already running, so a second Start
                // changes the operater and senders used by the next poll without starting a new
                // thread.
                this.operater = operater;
                this.senderNames = senderNames ?? new string[0];
                if (this.inExc)
                {
                    return;
                }
                this.inExc = true;
                this.thread = new Thread(this.Run);
                this.thread.IsBackground = true;
                this.thread.Start();
            }
        }

        /// <summary>
        /// 停止接收
        /// </summary>
        public void Stop()
        {
            this.inExc = false;
        }

        private void Run()
        {
            // The thread check makes a quick Stop then Start work. The new Start builds and stores
            // a new thread, so the old loop ends after its sleep instead of polling alongside it.
            while (this.inExc && Thread.CurrentThread == this.thread)
            {
                try
                {
                    this.AcceptCmds();
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "接收进程命令时出现异常");
                }
                Thread.Sleep(Interval);
            }
        }

        /// <summary>
        /// 取出并执行一次等待中的命令，按发送的先后
        /// </summary>
        internal void AcceptCmds()
        {
            // With no senders there is nothing to accept, and no query runs.
            if (this.senderNames == null || this.senderNames.Length == 0)
            {
                return;
            }
            List<object> values = new List<object>();
            values.Add(Process.GetCurrentProcess().Id);
            values.Add((int)ProcessSycnCmdExcuteState.新建);
            StringBuilder names = new StringBuilder();
            foreach (string name in this.senderNames)
            {
                // Sender names become placeholders after the two fixed values. For senders A and B
                // the condition ends with "senderProcessName in ({2},{3})", with values [pid, 新建,
                // A, B].
                names.Append(names.Length > 0 ? "," : "").Append("{" + values.Count + "}");
                values.Add(name);
            }
            IList<Entity> rows = new Entity("sys_cmd").FindByWhere(
                "acceptProcessId={0} and excState={1} and senderProcessName in (" + names + ") order by id", values.ToArray());
            foreach (Entity row in rows)
            {
                // After Stop, the remaining rows keep state 新建 and are picked up on the next
                // Start.
                if (!this.inExc)
                {
                    break;
                }
                ProcessSycnCmd cmd = ProcessSycnCmd.Parse(row.GetString("commandText"));
                // Text that Parse rejects leaves delete true, so the row is removed without being
                // run.
                bool delete = true;
                if (cmd != null)
                {
                    cmd.Id = row.GetInt("id");
                    try
                    {
                        delete = this.operater.Operate(cmd);
                    }
                    catch (Exception ex)
                    {
                        ExceptionLog.WriteLog(ex, "执行进程命令失败:" + row.GetString("commandText"));
                        delete = false;
                    }
                }
                Entity done = new Entity("sys_cmd");
                if (delete)
                {
                    done.DeleteByKey(row.GetInt("id"));
                }
                else
                {
                    done["excState"] = (int)ProcessSycnCmdExcuteState.已执行;
                    done.UpdateByKey(row.GetInt("id"));
                }
            }
        }
    }
}
