/*
 * Decides which monitoring processes may run their sync tasks and how many run at once. A process
 * asks for a slot with ApplyExcTask, which queues the command under its task key. A background
 * loop started by Start wakes every 500 ms. It drops running entries that the service reports as
 * stopped or that are older than 150 seconds, then reloads the user's limits. If the engine count
 * and CanExc allow, it grants one queued task by sending ALLOW_EXC_TASK to the process that sent
 * the request. EndExcTask frees the slot again. The waiting and running dictionaries are shared
 * between callers and the loop under the static lockObj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Common;

namespace NetShop.Watch
{
    //数据监控，任务分配控制器
    //分发实际上几乎全部(包括上传和下载任务)都由数据监控端执行，这里只是当运行环境无效时作出分发控制
    internal class TaskDistributeController
    {
        /// <summary>
        /// Private, so the only instance is the static taskController returned by
        /// GetTaskDistributeController.
        /// </summary>
        private TaskDistributeController()
        {
            this.inExc = false;
            this.service = new TaskDistributeService();
            this.dicWaitExcTaskCmd = new Dictionary<string, ProcessSycnCmd>();
            this.dicExcingTaskCmd = new Dictionary<string, DateTime>();
            this.systemInfo = new SystemInfo();
        }

        /// <summary>
        /// Backs InExc; the Operate loop keeps running only while this stays true.
        /// </summary>
        private bool inExc;
        /// <summary>
        /// Marks the current loop thread; a loop whose thread no longer matches ends, so a Stop
        /// followed by Start leaves only the newest loop running.
        /// </summary>
        private volatile System.Threading.Thread operateThread;

        private static object lockObj = new object();

        private static TaskDistributeController taskController = new TaskDistributeController();
        private TaskDistributeService service;

        /// <summary>
        /// Queued requests keyed by task key, for example "D_12", "DT_5" or "U_3".
        /// </summary>
        private Dictionary<string, ProcessSycnCmd> dicWaitExcTaskCmd;
        /// <summary>
        /// Granted tasks, keyed the same way, with the time each was granted, which drives the 150
        /// second timeout.
        /// </summary>
        private Dictionary<string, DateTime> dicExcingTaskCmd;
        private SystemInfo systemInfo;

        /// <summary>
        /// Called on every dispatch pass, so config changes take effect without a restart; values
        /// are read for the current login user.
        /// </summary>
        private void InitialSettingInfo()
        {
            BaseController controller = new BaseController();

            this.MaxUseEngineCount = DataConvert.ToInt(service.GetUserConfig("NetShopSynch", "Basic", "MaxDownloadAndUploadEngine", "3", LoginOnLine.CurLoginUser.UserName.Trim()));

            // A missing, zero or negative setting falls back to three engines; the CPU limit gets
            // no such fallback.
            if (this.MaxUseEngineCount <= 0)
            {
                this.MaxUseEngineCount = 3;
            }

            this.MaxCpuLimitedForSynch = DataConvert.ToInt(service.GetUserConfig("NetShopSynch", "Basic", "MaxCpuLimitedForSynch", "40", LoginOnLine.CurLoginUser.UserName.Trim()));

        }

        private int MaxCpuLimitedForSynch { get; set; }
        private int MaxUseEngineCount { get; set; }

        public bool InExc
        {
            get { return this.inExc; }
            // Setting true starts a new background Operate thread and records it as operateThread;
            // setting false starts nothing and only lets the running loop end at its next check.
            private set
            {
                this.inExc = value;
                if (this.inExc)
                {
                    System.Threading.Thread trd = new System.Threading.Thread(Operate);
                    trd.IsBackground = true;
                    this.operateThread = trd;
                    trd.Start();
                }

            }

        }

        /// <summary>
        /// 监控端申请执行任务
        /// </summary>
        public void ApplyExcTask(ProcessSycnCmd cmd)
        {
            // Ignores anything but a SysCmd2String command that carries APPLY_EXC_TASK, and
            // ignores commands that GetCmdById no longer finds.
            if (cmd.CmdEnum != ProcessSycnCmdEnum.SysCmd2String) return;
            if (!cmd.CmdParms.ContainsKey("APPLY_EXC_TASK")) return;
            Entity entityCmd = service.GetCmdById(cmd.Id);
            if (entityCmd == null) return;

            string taskKey = cmd.CmdParms["APPLY_EXC_TASK"];
            lock (lockObj)
            {
                // A repeated request for the same task key replaces the earlier command rather
                // than queuing it twice.
                this.dicWaitExcTaskCmd[taskKey] = cmd;
            }

        }


        /// <summary>
        /// Frees the slot of a finished task so the loop can grant another; filters the same way as
        /// ApplyExcTask but on END_EXC_TASK.
        /// </summary>
        public void EndExcTask(ProcessSycnCmd cmd)
        {
            if (cmd.CmdEnum != ProcessSycnCmdEnum.SysCmd2String) return;
            if (!cmd.CmdParms.ContainsKey("END_EXC_TASK")) return;
            Entity entityCmd = service.GetCmdById(cmd.Id);
            if (entityCmd == null) return;

            string taskKey = cmd.CmdParms["END_EXC_TASK"];
            RemoveExcTask(taskKey);

        }


        private void RemoveExcTask(string taskKey)
        {
            // Breaks right after Remove because changing the dictionary ends a valid enumeration;
            // an unknown key leaves the set unchanged.
            lock (lockObj)
            foreach (KeyValuePair<string, DateTime> item in this.dicExcingTaskCmd)
            {
                if (item.Key == taskKey)
                {
                    this.dicExcingTaskCmd.Remove(taskKey);
                    break;
                }
            }
        }

        /// <summary>
        /// Both start at construction time, so neither warning can fire during the first ten
        /// minutes.
        /// </summary>
        private DateTime lastFireMemoryNotEnoughTime=DateTime.Now;
        private DateTime lastFireCpuTooBusyTime=DateTime.Now;

        /// <summary>
        /// Decides whether one more task may start. Example with MaxCpuLimitedForSynch 40: one task
        /// running at 55% CPU gives false, and none running at 55% passes the CPU checks. None
        /// running at 85% gives false and raises CpuTooBusy at most once per ten minutes.
        /// </summary>
        private bool CanExc()
        {
            try
            {


                //只有当内存足够，CPU足够才启用进程执行

                int runningCount = this.dicExcingTaskCmd.Count;//已经启用的下载任务数

                float curCpuUsage = CpuCounter.CurrentCpu;

                if (runningCount > 0 && curCpuUsage > this.MaxCpuLimitedForSynch) return false;

                //CPU忙碌,提示出来
                if (runningCount <= 0 && curCpuUsage > 80f)
                {
                    TimeSpan ts = DateTime.Now - this.lastFireCpuTooBusyTime;
                    if (ts.TotalMinutes > 10)
                    {
                        this.lastFireCpuTooBusyTime = DateTime.Now;
                        if (CpuTooBusy != null)
                        {
                            CpuTooBusy(this, new EventArgs());//注意线程不安全，这里没有考虑
                        }

                    }
                    return false;
                }

                double crequired = 0;
                double diskPercntFree = 0;
                double mrequired = 0, memory = 0;

                // SystemInfo.GetMemoryInfo fills all four values, but only crequired and mrequired
                // are tested below.
                systemInfo.GetMemoryInfo(ref crequired, ref diskPercntFree, ref memory, ref mrequired);

                if (crequired <= 0.05 || mrequired <= 0.1)
                {
                    TimeSpan ts = DateTime.Now - this.lastFireMemoryNotEnoughTime;
                    if (ts.TotalMinutes > 10)
                    {
                        this.lastFireMemoryNotEnoughTime = DateTime.Now;
                        if (MemofyNotEnough != null)
                        {
                            MemofyNotEnough(this, new EventArgs());//注意线程不安全，这里没有考虑
                        }

                    }

                    // When resources look low but nothing is running, one task is still allowed,
                    // so work never stalls completely.
                    if (runningCount <= 0) return true;
                    else return false;
                }

                return true;
            }
            catch
            {
                // Any failure while measuring counts as permission to run.
                return true;
            }
        }

        /// <summary>
        /// Raised on the Operate thread, not on the thread that subscribed.
        /// </summary>
        public event EventHandler MemofyNotEnough;

        public event EventHandler CpuTooBusy;




        /// <summary>
        /// Splits running task keys by prefix into three comma-separated id lists. Example: keys
        /// D_12, DT_5, U_3 and D_7 give "12,7", "5" and "3". The "D_" test comes first and does not
        /// match "DT_5", so detail keys reach their own branch.
        /// </summary>
        private void GetTaskIdsExcing(out string downloadTaskIds, out string downloadTaskDetailIds, out string uploadTaskIds)
        {
            downloadTaskIds = string.Empty;
            downloadTaskDetailIds = string.Empty;
            uploadTaskIds = string.Empty;

            string[] taskKeys = new string[this.dicExcingTaskCmd.Keys.Count];
            // Copies the keys so the loop works on a snapshot of the running set.
            this.dicExcingTaskCmd.Keys.CopyTo(taskKeys, 0);


            foreach (string taskKey in taskKeys)
            {
                if (taskKey.StartsWith("D_") == true)
                {
                    downloadTaskIds += "," + taskKey.TrimStart('D', '_');
                }
                else if (taskKey.StartsWith("DT_") == true)
                {
                    downloadTaskDetailIds += "," + taskKey.TrimStart('D', 'T', '_');
                }
                else if (taskKey.StartsWith("U_") == true)
                {
                    uploadTaskIds += "," + taskKey.TrimStart('U', '_');
                }

            }

            // Removes the comma added before the first id; an empty list stays empty.
            downloadTaskIds = downloadTaskIds.TrimStart(',');
            downloadTaskDetailIds = downloadTaskDetailIds.TrimStart(',');
            uploadTaskIds = uploadTaskIds.TrimStart(',');

        }

        /// <summary>
        /// 删除已经中断的任务
        /// </summary>
        private void RemoveStopedTasks()
        {
            // Asks the service which running ids should stop and removes them under their prefixed
            // keys; each category is queried only when it has ids.
            IList<int> stopedTaskIds = null;

            string downloadTaskIds = null;
            string downloadTaskDetailIds = null;
            string uploadTaskIds = null;
            GetTaskIdsExcing(out downloadTaskIds, out downloadTaskDetailIds, out uploadTaskIds);
            if (!string.IsNullOrEmpty(downloadTaskIds))
            {
                stopedTaskIds = service.GetDownloadTaskIdsWhereNeedStop(downloadTaskIds);
                for (int i = 0; i < stopedTaskIds.Count; i++)
                {
                    this.dicExcingTaskCmd.Remove("D_" + stopedTaskIds[i]);
                }
            }
            if (!string.IsNullOrEmpty(downloadTaskDetailIds))
            {
                stopedTaskIds = service.GetDownloadTaskDetailIdsWhereNeedStop(downloadTaskDetailIds);
                for (int i = 0; i < stopedTaskIds.Count; i++)
                {
                    this.dicExcingTaskCmd.Remove("DT_" + stopedTaskIds[i]);
                }
            }
            if (!string.IsNullOrEmpty(uploadTaskIds))
            {
                stopedTaskIds = service.GetUploadTaskIdsWhereNeedStop(uploadTaskIds);
                for (int i = 0; i < stopedTaskIds.Count; i++)
                {
                    this.dicExcingTaskCmd.Remove("U_" + stopedTaskIds[i]);
                }
            }
        }

        /// <summary>
        /// 删除正在执行了太久的任务 ，5次指令过期时间
        /// </summary>
        private void RemoveTaskWhichExcTooLong()
        {
            // Keys are collected first and removed afterwards because removing from a Dictionary
            // while enumerating it throws.
            IList<string> tmpList = new List<string>();
            TimeSpan ts;
            foreach (KeyValuePair<string, DateTime> item in this.dicExcingTaskCmd)
            {
                ts = DateTime.Now - item.Value;
                // A slot is reclaimed 150 seconds after its grant even if EndExcTask never
                // arrives.
                if (ts.TotalSeconds > 150)
                {
                    tmpList.Add(item.Key);
                }
            }
            foreach (string taskKey in tmpList)
            {
                this.dicExcingTaskCmd.Remove(taskKey);
            }

        }

        /// <summary>
        /// Each pass holds lockObj, so ApplyExcTask and RemoveExcTask cannot change the sets in the
        /// middle of a pass.
        /// </summary>
        private void Operate()
        {

            try
            {
                while (this.inExc && System.Threading.Thread.CurrentThread == this.operateThread)
                {
                    System.Threading.Monitor.Enter(lockObj);
                    try
                    {
                        if (this.dicWaitExcTaskCmd.Count <= 0)
                        {
                            // continue still runs the finally block, so the lock is released and
                            // the thread sleeps 500 ms before checking again.
                            continue;
                        }

                        // Cleanup runs before the capacity check so stale entries do not block new
                        // grants.
                        RemoveStopedTasks();
                        RemoveTaskWhichExcTooLong();

                        InitialSettingInfo();

                        //如果没有空闲进程，则下次试探
                        if (this.dicExcingTaskCmd.Count>=this.MaxUseEngineCount)
                        {
                            // Example: with MaxUseEngineCount 3 and three tasks running, queued
                            // requests wait for a later pass.
                            continue;
                        }

                        if (!CanExc())
                        {
                            continue;
                        }

                        //创建进程执行
                        foreach (KeyValuePair<string, ProcessSycnCmd> item in this.dicWaitExcTaskCmd)
                        {

                            // Only the first queued entry is handled per pass, so at most one task
                            // is granted every 500 ms.
                            string taskCode = item.Key;
                            ProcessSycnCmd cmdTmp = item.Value;
                            Entity cmdEntity = this.service.GetCmdById(cmdTmp.Id);

                            if (cmdEntity != null)
                            {
                                int senderId=cmdEntity.GetInt("senderProcessId");

                                // A request whose sender process has exited is dropped without a
                                // grant.
                                if (ProcessUtil.IsProcessExist(senderId) == true)
                                {
                                    //启用对应进程执行任务
                                    ProcessSycnCmd cmdSend = new ProcessSycnCmd();
                                    cmdSend.CmdEnum = ProcessSycnCmdEnum.SysCmd2String;
                                    cmdSend.CmdParms.Add("ALLOW_EXC_TASK", taskCode);

                                    // The guard means a key that is already running keeps its
                                    // original grant time, and Add does not throw on a duplicate.
                                    if (!this.dicExcingTaskCmd.ContainsKey(taskCode))
                                    {
                                        this.dicExcingTaskCmd.Add(taskCode, DateTime.Now);
                                    }

                                    ProcessSycnCmdSender.SendCmdToProcess(senderId, cmdSend);
                                }
                                
                            }
                            
                            // The request leaves the queue whether or not it was granted; the
                            // break stops the enumeration that this removal has ended.
                            this.dicWaitExcTaskCmd.Remove(item.Key);
                            break;

                        }

                    }
                    catch(Exception ee)
                    {
                        ExceptionLog.WriteLog(ee, "任务执行分配服务出现异常");
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(lockObj);
                        System.Threading.Thread.Sleep(500);
                    }
                }

            }
            catch(Exception e)
            {
                Log.WriteLog(e);
            }
            finally
            {
                // Only the current loop clears InExc, so an older loop replaced by a restart exits
                // without stopping the new one.
                if (System.Threading.Thread.CurrentThread == this.operateThread)
                {
                    this.InExc = false;
                }
            }

            System.Threading.Thread.CurrentThread.Abort();
        }

        internal static TaskDistributeController GetTaskDistributeController()
        {
            return TaskDistributeController.taskController;
        }

        public void Start()
        {
            // Repeated Start calls are ignored while running; otherwise both sets are cleared so
            // tasks from an earlier run are forgotten.
            if (this.InExc == true) return;
            else
            {
                this.dicWaitExcTaskCmd.Clear();
                this.dicExcingTaskCmd.Clear();
                this.InExc = true;
            }
        }


        public void Stop()
        {
            if (this.InExc == false) return;
            else
            {
                // InExc is cleared first so the loop stops at its next check, and then both sets
                // are emptied.
                this.InExc = false;
                this.dicWaitExcTaskCmd.Clear();
                this.dicExcingTaskCmd.Clear();
            }
        }

    }
}
