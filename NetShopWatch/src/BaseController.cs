/*
 * Works out which live sync process, if any, serves each shop. It uses the shop's stored
 * assignment row and a cache of processes this program started, and starts a new process when a
 * shop needs one. GetProcessByShopId checks the stored process id and name against the running
 * process and wipes stale assignments through BaseService, so a plain lookup can change the
 * database. The cache is static, so every controller instance, including short-lived ones, sees
 * the same entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DataUtil;
using System.Diagnostics;
using NetShop.Common;
using Renrafen.CommonUtil;
using System.Windows.Forms;
using NetShop.OperateUtil;

namespace NetShop.Watch
{
    /// <summary>
    /// 基础Controller
    /// </summary>
    class BaseController
    {
        private BaseService service;
        /// <summary>
        /// Keyed by shop id. DistributeShopToProcess fills it; entries go when their process has
        /// exited or a caller removes them.
        /// </summary>
        private static Dictionary<Int32, Process> dicProcess = new Dictionary<int, Process>();

        /// <summary>
        /// 基础Controller构造方法
        /// </summary>
        public BaseController()
        {
            this.service = new BaseService();
        }
        /// <summary>
        /// 根据店铺Id清除进程缓存信息
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        public void RemoveProcessFromCache(Int32 shopId)
        {
            if (dicProcess.ContainsKey(shopId))
            {
                dicProcess.Remove(shopId);
            }
        }
        /// <summary>
        /// 从内存中返回对应得上传下载进程
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <returns>返回对应得上传下载进程,如果店铺Id为0或者内存中没有找到对应的进程或者进程已退出则返回Null</returns>
        private Process GetProcessFromCache(int shopId)
        {
            if (shopId == 0) return null;
            Process process = null;
            if (dicProcess.ContainsKey(shopId))
            {
                process = dicProcess[shopId];
                // An exited process is dropped from the cache here, so later calls for this shop
                // return null.
                if (process.HasExited)
                {
                    dicProcess.Remove(shopId);
                    process = null;
                }
            }
            return process;
        }
        /// <summary>
        /// 返回SHOP表的ID等于shopId的上传下载进程
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="canDistribute">是否可分配</param>
        /// <returns>返回店铺对应得上传下载进程,如果店铺Id小于等于0、店铺未分配或者进程不存在则返回Null</returns>
        public Process GetProcessByShopId(int shopId, out Boolean canDistribute)
        {
            canDistribute = false;

            if (shopId <= 0) return null;

            Entity shopEntity = new Entity("sys_shop");
            shopEntity= shopEntity.FindByKey(shopId);//获取店铺信息表数据
            //如果没有该店铺数据或者数据已经被删除则返回从内存中获取的进程
            if(shopEntity==null||shopEntity.GetInt("isDelete")==1) 
            {
                // Deleted or missing shops are never reassigned, but a process started for them
                // earlier can still be found in the cache; canDistribute stays false.
                return GetProcessFromCache(shopId);
            } 
            canDistribute=true; 

            
            if (shopEntity.GetInt("assignState") == 0) return null;//如果没有被分配则返回Null

            Int32 processId = shopEntity.GetInt("processId");//有进程Id,返回进程
            if (processId <= 0)//如果进程Id小于等于0
            {
                service.ClearShopExcInfo(shopId);//清除当前店铺的分配信息
                return null;
            }
            if (!AppUtil.IsProcessExist(processId))//进程不存
            {
                service.ClearShopExcInfo(shopId);//清除当前店铺的分配信息
            }
            else
            {
                // Comparing the name as well as the id means a process id now reused by some other
                // program does not count as the shop's process; such a mismatch clears the
                // assignment.
                String processName = shopEntity.GetString("processName").ToLower().Trim();
                Process process = Process.GetProcessById(processId);
                if (process != null && NetShopEngine.ProcessUtil.GetProcessName(process).ToLower() == processName)
                {
                    return process;
                }
                else
                {
                    service.ClearShopExcInfo(shopId);//清除当前店铺的分配信息
                }
            }

            return null;
        }
        /// <summary>
        /// 分配店铺到进程
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        /// <param name="process">进程</param>
        /// <returns>分配到的进程（未能启动时为 null）</returns>
        public Process DistributeShopToProcess(int shopId, Process process)
        {
            if (process == null)
            {
                // The new worker is launched from this program's own folder and is given this
                // process's name as its argument; if it fails to start, nothing is recorded and
                // null is returned.
                process = AppUtil.StartProcess(Application.StartupPath, @"NetShopSynch.exe",
                    Process.GetCurrentProcess().ProcessName);
            }
            if (process != null)
            {
                service.DistributeShopToProcess(shopId, process);
                // Written only after the database update, so a failing update leaves the cache
                // unchanged.
                dicProcess[shopId] = process;
            }
            return process;
        }

        /// <summary>
        /// 获取所有店铺对应的进程
        /// </summary>
        /// <param name="shopDt">shop数据表</param>
        /// <returns>进程Dictionary</returns>
        public Dictionary<Int32, Process> GetProcessDic(DataTable shopDt)
        {
            Dictionary<Int32, Process> processDic = new Dictionary<int, Process>();
            Int32 shopId = 0;
            Boolean t;
            // Only rows already marked assigned are checked, and each lookup may also clear that
            // row's assignment if its process is gone.
            foreach (DataRow r in shopDt.Select("assignState=1"))
            {
                shopId = DataConvert.ToInt(r["id"]);
                Process process = this.GetProcessByShopId(shopId, out t);
                if (process != null)
                {
                    processDic[shopId] = process;
                }
            }
            return processDic;
        }
    }
}
