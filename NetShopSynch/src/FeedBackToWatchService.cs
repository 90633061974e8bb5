/*
 * Queues a command for another running process by writing it to the sys_cmd table. The command is
 * serialized to text and matched by target name, command text and this process's id. A matching
 * row is reset to the 新建 state with a new creation time; otherwise a new row is inserted. Nothing
 * is written when the name is empty or no process with that name is running.
 */
using System;
using System.Diagnostics;
using DataUtil;
using NetShopEngine;
using NetShop.Common;

namespace NetShop.Synch
{
    public class FeedBackToWatchService
    {
        public void SendCmdToWatchProcess(string processName, ProcessSycnCmdEnum cmdEnum)
        {
            ProcessSycnCmd processSycnCmd = new ProcessSycnCmd();
            processSycnCmd.CmdEnum = cmdEnum;
            // An empty or null target name ends the call before any process lookup or database
            // access.
            if (string.IsNullOrEmpty(processName))
            {
                    return;
            }
     
            Process currentProcess=Process.GetCurrentProcess();

         

            if (AppUtil.IsProcessExist(processName))
            {
                string cmdText = processSycnCmd.ToCommondText();
                Entity cmdEntity = new Entity("sys_cmd");
                // Single quotes in the name and command text are doubled so each value stays
                // inside its SQL string literal, and a null command text is matched as an empty
                // string.
                string where = "acceptProcessName='" + processName.Replace("'", "''")
                    + "' and commandText='" + (cmdText ?? string.Empty).Replace("'", "''")
                    + "' and senderProcessId=" + currentProcess.Id;
                cmdEntity = cmdEntity.GetFirstByWhere(where);
                if (cmdEntity == null)
                {
                    cmdEntity = new Entity("sys_cmd");
                    cmdEntity["acceptProcessId"] = 0;
                    cmdEntity["acceptProcessName"] = processName;
                    cmdEntity["commandText"] = cmdText;
                    cmdEntity["excState"] = (int)ProcessSycnCmdExcuteState.新建;
                    cmdEntity["senderProcessName"] = currentProcess.ProcessName;
                    cmdEntity["senderProcessId"] = currentProcess.Id;
                    cmdEntity["createTime"] = DateTime.Now;
                    cmdEntity.Insert();
                }
                else
                {
                    // Sending the same command again reuses its row instead of adding another one
                    // for the same target, text and sender.
                    cmdEntity["excState"] = (int)ProcessSycnCmdExcuteState.新建;
                    cmdEntity["createTime"] = DateTime.Now;
                    cmdEntity.UpdateByKey();
                }
             
            }
        }
       
    }
}
