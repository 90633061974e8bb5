/*
 * Runs one background thread that checks every assigned shop's sync process once a minute, after a
 * first one-minute wait. A shop is released if its process has exited; if the process has stopped
 * sending feedback commands in time, it is killed and the shop released. Starting and stopping
 * work as in the download controller. Setting InExc true starts a new thread, which runs only
 * while InExc stays true and it is still the thread recorded in watchThread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using NetShop.Common;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;

namespace NetShop.Watch
{
    /// <summary>
    /// 监视同步进程
    /// </summary>
    class SycnProcessWatchController: BaseController
    {
        private static SycnProcessWatchController controller = new SycnProcessWatchController();
        private Boolean inExc;
        private volatile Thread watchThread;
        private SycnProcessWatchService service;
        /// <summary>
        /// 构造方法
        /// </summary>
        private SycnProcessWatchController():base()
        {
            this.service = new SycnProcessWatchService();
            this.inExc=false;
        }

        /// <summary>
        /// 获取或者设置是否工作中
        /// </summary>
        public Boolean InExc
        {
            get { return inExc; }
            private set
            {
                this.inExc = value;
                if (inExc)
                {
                    Thread thread = new Thread(Watch);
                    thread.IsBackground = true;
                    this.watchThread = thread;
                    thread.Start();
                }
            }
        }
        /// <summary>
        /// 监视方法
        /// </summary>
        private void Watch()
        {
            try
            {
                // Checks run a minute apart, the first a minute after start; a Stop takes effect
                // only when the current sleep ends.
                Thread.Sleep(60000);
                while (inExc && Thread.CurrentThread == this.watchThread)
                {
                    try 
                    { 
                        DataTable shopDt=this.service.GetShops();
                         // Only assigned shops whose process is still found appear in this map;
                         // building it may already clear stale assignments.
                         Dictionary<Int32, Process> dicProcess=this.GetProcessDic(shopDt);
                         foreach (KeyValuePair<Int32, Process> kvp in dicProcess)
                         {
                             if (kvp.Value.HasExited)
                             {
                                 controller.RemoveProcessFromCache(kvp.Key);
                                 // Both the cache entry and the stored assignment are released, so
                                 // the shop can be given a new process later.
                                 this.service.ClearShopExcInfoByProcessId(kvp.Value.Id);
                             }
                             else if(IsProcessLock(kvp.Value))
                             {
                                 // Checked again because IsProcessLock can block for three
                                 // minutes, during which the process may exit, and calling Kill on
                                 // an exited process throws.
                                 if (!kvp.Value.HasExited)
                                 {
                                     Log.WriteLog("关闭上传下载进程,当前CPU使用情况为："+CpuCounter.CurrentCpu.ToString("0.00")+"%");
                                     kvp.Value.Kill();
                                 }
                                 controller.RemoveProcessFromCache(kvp.Key);
                                 this.service.ClearShopExcInfoByProcessId(kvp.Value.Id);
                             }
                         }
                    }
                    catch(Exception ex)
                    {
                        ExceptionLog.WriteLog(ex,"监控上传下载任务执行程序时出现异常");
                    }

                    Thread.Sleep(60000);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                // Only the current thread resets the flag, so an older thread that finishes late
                // cannot stop a newer one; setting false starts nothing.
                if (Thread.CurrentThread == this.watchThread)
                {
                    this.InExc=false;
                }
                Thread.CurrentThread.Abort();
            }
        }

        private Boolean IsProcessLock(Process process)
        {
            Boolean lockProcess = false;
            Int32 processId = process.Id;
            Entity cmdEntity = this.service.GetCmdOfFeedbackByProcessId(processId);
            if (cmdEntity == null)
            {
                // With no feedback row yet, it waits three minutes and looks once more; this pause
                // also holds up checks of the remaining processes.
                Thread.Sleep(180000);
                cmdEntity = this.service.GetCmdOfFeedbackByProcessId(processId);
                if (cmdEntity == null)
                {
                    lockProcess = true;
                }
            }
            if (!lockProcess)
            {
                DateTime createTime = cmdEntity.GetDate("createTime");
                TimeSpan span = DateTime.Now - createTime;
                // Example: feedback created 300 seconds ago marks the process locked, while
                // feedback from 100 seconds ago does not.
                if (span.TotalSeconds > 240)
                {
                    lockProcess = true;
                }
            }
            if (lockProcess)
            {
                // Its feedback rows are removed, so nothing old is left for this process id.
                this.service.DeleteCmdOfFeedbackByProcessId(processId);
            }
            return lockProcess;
        }

        /// <summary>
        /// 获取SycnProcessWatchController实例
        /// </summary>
        /// <returns>SycnProcessWatchController实例</returns>
        public static SycnProcessWatchController GetSingleInstance()
        {
            return controller;
        }
        /// <summary>
        /// 启动监视
        /// </summary>
        public void Start()
        {
            if (InExc) return;
            InExc = true;
        }
        /// <summary>
        /// 停止监视
        /// </summary>
        public void Stop()
        {
            if (!InExc) return;
            InExc = false;
        }
    }
}
