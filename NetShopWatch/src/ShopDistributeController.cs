/*
 * Runs a background loop that assigns unassigned shops to worker processes of the executable
 * NetShopSynch.exe. Each pass reads the shop table from ShopDistributeService, builds a process
 * map, and walks the rows whose assignState is 0 or null. For each shop it picks the first worker
 * not already holding a pushed shop of a conflicting sysid, or it starts a new worker. It then
 * writes the assignment back into the in-memory table. Start and Stop flip InExc: setting it true
 * spawns a new thread, and the loop ends when the flag is cleared or a newer thread replaces it.
 * One shared instance exists, reached through GetSingleInstance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using NetShop.Common;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Controls;
using System.Threading;
using Renrafen.CommonUtil;
using System.Windows.Forms;


namespace NetShop.Watch
{
    /// <summary>
    /// 网店分配进程的控制器
    /// </summary>
    class ShopDistributeController : BaseController
    {
        /// <summary>
        /// The only instance, created eagerly. The constructor is private, so callers must use
        /// GetSingleInstance.
        /// </summary>
        private static ShopDistributeController controller = new ShopDistributeController();

        /// <summary>
        /// 是否正处于下载或者上传过程中
        /// </summary>
        private bool inExc;
        /// <summary>
        /// Volatile because each loop pass rereads it to check whether it is still the current
        /// distributor.
        /// </summary>
        private volatile Thread distributeThread;
        /// <summary>
        /// 是否正处于下载或者上传过程中
        /// </summary>
        public bool InExc
        {
            get { return inExc; }
            private set
            {
                inExc = value;

                // Clearing the flag starts no thread. The running loop sees false on its next
                // check and ends.
                if (inExc)
                {
                    Thread th = new Thread(new ThreadStart(this.Distribute));
                    th.IsBackground = true;
                    // Replacing this reference retires any older thread. Example: Start, Stop,
                    // then Start again while the first thread sleeps. The first thread wakes,
                    // finds it is no longer distributeThread, and leaves its loop.
                    distributeThread = th;
                    th.Start();
                }
            }
        }
       
        /// <summary>
        /// 网店分配服务
        /// </summary>
        private ShopDistributeService service;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        private ShopDistributeController()
        {
            service = new ShopDistributeService();

            inExc = false;
        }
        

        #region 相应系统事件

        private void Distribute()
        {
            try
            {
                // Both conditions are needed: a stopped flag ends the loop, and so does
                // replacement by a newer thread.
                while (inExc && Thread.CurrentThread == distributeThread)
                {
                    try
                    {
                        DataTable dtShops = service.GetShops();

                        Dictionary<int, Process> dicProcess = GetProcessDic(dtShops);

                        //激活或者分配进程
                        DistributeShops(dtShops, dicProcess);
                    }
                    catch (Exception ex)
                    {
                        // Errors within one pass are logged and the loop continues after the
                        // pause, so one bad pass does not stop distribution.
                        NetShopEngine.ExceptionLog.WriteLog(ex, "分配网店上传下载任务执行进程时出现异常");
                    }

                    //每次暂停三秒后，再看看是否有新的网店启动任务要分配
                    Thread.Sleep(3000);
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
            finally
            {
                // Only the current thread resets the flag, so a retired thread cannot stop its
                // successor. After an unexpected exit, this lets Start begin a new loop.
                if (Thread.CurrentThread == distributeThread)
                {
                    InExc = false;
                }
                Thread.CurrentThread.Abort();
            }

        }


        private void DistributeShops(DataTable shopDt, Dictionary<int, Process> processDic)
        {
            int shopId = 0;
            int sysId = 0;

            Process processAvailable = null;
            // A row counts as unassigned when assignState is 0 or DBNull.
            DataRow[] unAssignShops = shopDt.Select("assignState=0 or assignState is null");

            for (int i = 0; i < unAssignShops.Length; i++)
            {
                shopId = DataConvert.ToInt(unAssignShops[i]["id"]);
                sysId = DataConvert.ToInt(unAssignShops[i]["sysid"]);

                // Each shop is assigned before the next is examined, and its row in shopDt is
                // updated. Later shops in the same pass therefore see it as occupying that
                // process. A 3-second pause separates assignments.
                processAvailable = GetProcessAvailable(shopId, sysId, shopDt, processDic);
                DistributeShopToProcess(shopId, shopDt, processAvailable);

                Thread.Sleep(3000);
            }
        }
        /// <summary>
        /// 修改数据库写入分配信息，发送命令，从数据库内存表中修改状态
        /// </summary>
        /// <param name="shopId"></param>
        /// <param name="dtShop"></param>
        /// <param name="processAvailable"></param>
        private void DistributeShopToProcess(int shopId, DataTable shopDt, Process process)
        {
            // The two-argument overload records the assignment. After that, only the in-memory
            // copy is changed, so that later checks in this pass see the shop as pushed to this
            // process.
            DistributeShopToProcess(shopId, process);

            //修改内存表中网店的状态
            DataRow[] shopRowArr = shopDt.Select("id=" + shopId);
            if (shopRowArr != null && shopRowArr.Length > 0)
            {
                shopRowArr[0]["assignState"] = (int)DistributeState.Pushed;
                shopRowArr[0]["processId"] = process.Id;
                shopRowArr[0]["processName"] = ProcessUtil.GetProcessName(process);
            }
        }

        private Process GetProcessAvailable(int shopId, int sysId, DataTable shopDt, Dictionary<int, Process> processDic)
        {
            //查找可用进程
            Process processAvailable = null;
            int processId = 0;
            foreach (KeyValuePair<int, Process> item in processDic)
            {
                // The check uses the process's own Id, not the dictionary key.
                processId = item.Value.Id;

                if (CanDistributeToProcess(sysId, shopDt, processId))
                {
                    processAvailable = item.Value;
                    break;
                }
            }

            // No existing worker qualified, so a new NetShopSynch.exe is started from the startup
            // folder and given this process's name. The new worker is stored in processDic so
            // later shops in the pass can reuse it.
            if (processAvailable == null)
            {
                //需要启动新的执行进程
                processAvailable = AppUtil.StartProcess(Application.StartupPath, "NetShopSynch.exe",
                    Process.GetCurrentProcess().ProcessName);

                //加入进程中的字典集合中
                processDic[shopId] = processAvailable;
            }

            return processAvailable;
        }
        private bool CanDistributeToProcess(int sysId, DataTable shopDt, int precessId)
        {
            bool value = true;

            string filter = string.Empty;
            // For either of these two system ids, a pushed shop whose sysid is in the fixed list
            // below blocks the process. For any other id, only a pushed shop with the same sysid
            // blocks it.
            if (sysId == (int)SystemEnum.SYS_ID_TAOBAO || sysId == (int)SystemEnum.SYS_ID_MENDIAN)   //淘宝和买点，执行任务时其客服接口会换来换去，防止出现意外
            {
                filter = "assignState=1 and sysid in(2,8) and processId=" + precessId;
            }
            else
            {
                filter = "assignState=1 and sysid=" + sysId + " and processId=" + precessId;
            }

            // Example: sysId 5, process 1200 gives "assignState=1 and sysid=5 and processId=1200".
            // Any matching row returns false, and the next process is tried.
            DataRow[] rowArr = shopDt.Select(filter);
            if (rowArr.Length > 0)
            {
                value = false;
            }

            return value;
        }


        #endregion


        /// <summary>
        /// 启动上传下载
        /// </summary>
        public void Start()
        {
            if (InExc)
            {
                return;
            }
            InExc = true;
        }

        /// <summary>
        /// 暂停上传下载
        /// </summary>
        public void Stop()
        {
            if (!InExc)
            {
                return;
            }
            InExc = false;
        }
        /// <summary>
        /// 获取网店分配进程控制器的单体实例
        /// </summary>
        /// <returns></returns>
        public static ShopDistributeController GetSingleInstance()
        {
            return ShopDistributeController.controller;
        }
    }
}
