/*
 * Queues a command for another process by inserting a sys_cmd row with state 新建, which the
 * receiving process's ProcessSycnCmdAccepter polls for.
 */
using System;
using System.Diagnostics;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 命令发送：把命令写入 sys_cmd，交给指定进程执行
    /// </summary>
    public class ProcessSycnCmdSender
    {
        /// <summary>
        /// 发送命令给进程
        /// </summary>
        /// <param name="processId">接收命令的进程</param>
        /// <param name="cmd">命令</param>
        /// <returns>接收进程不在运行或写入失败时为 false</returns>
        public static bool SendCmdToProcess(int processId, ProcessSycnCmd cmd)
        {
            if (cmd == null)
            {
                return false;
            }
            try
            {
                // Returns early when the target id is zero or below, or its process is not running
                // or has exited, so no row is written for it.
                Process acceptProcess = ProcessUtil.GetProcessById(processId);
                if (acceptProcess == null)
                {
                    return false;
                }
                Process currentProcess = Process.GetCurrentProcess();
                Entity cmdEntity = new Entity("sys_cmd");
                cmdEntity["acceptProcessId"] = processId;
                cmdEntity["acceptProcessName"] = ProcessUtil.GetProcessName(acceptProcess);
                cmdEntity["commandText"] = cmd.ToCommondText();
                cmdEntity["excState"] = (int)ProcessSycnCmdExcuteState.新建;
                // The accepter only takes rows whose sender name is in its list, so this name must
                // match a name the receiver passed to Start.
                cmdEntity["senderProcessName"] = currentProcess.ProcessName;
                cmdEntity["senderProcessId"] = currentProcess.Id;
                cmdEntity["createTime"] = DateTime.Now;
                // The id of the inserted row is written back to cmd, matching the Id the receiver
                // sets.
                cmd.Id = cmdEntity.Insert().GetInt("id");
                return true;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "发送进程命令失败");
                return false;
            }
        }
    }
}
