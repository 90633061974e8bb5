/*
 * Runs the main window's start and exit. On start it may clear the browser cache, then runs the
 * updater, kills leftover sync workers, wipes their stored assignments and commands, and finally
 * starts every background controller and the command listener. Exit stops those services first,
 * then kills the client and sync processes and clears the same tables.
 */
using System;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;


namespace NetShop.Watch
{
    /// <summary>
    /// 主窗体Controller
    /// </summary>
    internal class MainController:BaseController
    {
        private MainService service;

        /// <summary>
        /// 主窗体Controller构造方法
        /// </summary>
        public MainController()
            : base()
        {
            this.service = new MainService();
        }
        /// <summary>
        /// 主窗体初始化方法
        /// </summary>
        /// <param name="mainForm"></param>
        public void Initial(MainForm mainForm)
        {
            // Cache cleanup runs first and catches its own errors, so a failure there never blocks
            // the rest of startup.
            this.AutoDeleteIECache();
                            //检查是否有最新的更新
            this.Update();
            //关闭所有的上传下载进程
            AppUtil.KillAllProcessByName("NetShopSynch");
            //清除所有店铺的上传下载分配信息
            service.ClearAllShopExcInfo();
            //清除命令
            service.ClearCmd();
            //启动服务
            this.StartServer(mainForm);
        }
        /// <summary>
        /// 主窗体Controller退出方法
        /// </summary>
        public void Exit()
        {
            //停止服务
            this.StopServer();
            //关闭工作平台进程
            AppUtil.KillAllProcessByName("NetShopClient");
            //关闭上传下载进程
            AppUtil.KillAllProcessByName("NetShopSynch");
            //清除所有店铺的上传下载分配信息
            service.ClearAllShopExcInfo();
            //清除命令
            service.ClearCmd();        
        }
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="mainForm"></param>
        private void StartServer(MainForm mainForm)
        {
            // Each controller here is a shared singleton; the download and process-watch ones
            // start their own background thread and ignore a second start.
            AutoDownloadSortPropertyController.GetSingleInstance().StartDownload();
            ShopDistributeController.GetSingleInstance().Start();
            SycnProcessWatchController.GetSingleInstance().Start();
            OnlineConfirmController.GetSingleInstance().Start();
            Controller.AutoCloseSafeAlertController.GetSingleInstance().Start();
            ProcessSycnCmdAccepter accepter = ProcessSycnCmdAccepter.GetAccepter("NetShopWatch");
            
            // Commands are accepted from the client and sync processes, including their .vshost
            // debug host names.
            accepter.Start(new ProcessSycnCmdOperater(mainForm)
                , "NetShopClient", "NetShopClient.vshost", 
                "NetShopSynch", "NetShopSynch.vshost"); 

            TaskDistributeController taskCtl = TaskDistributeController.GetTaskDistributeController();
            taskCtl.Start();

            // A new updater is created on each start and no reference to it is kept.
            new PropertyAndValueUpdater().StartUpdateAllPropertyInfo();
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        private void StopServer()
        {
            // These are only signals; the download and watch threads end at their next loop check,
            // not here.
            AutoDownloadSortPropertyController.GetSingleInstance().StopDownload();
            ShopDistributeController.GetSingleInstance().Stop();
            SycnProcessWatchController.GetSingleInstance().Stop();
            OnlineConfirmController.GetSingleInstance().Stop();
            TaskDistributeController.GetTaskDistributeController().Stop();
            ProcessSycnCmdAccepter accepter = ProcessSycnCmdAccepter.GetAccepter("NetShopWatch");
            accepter.Stop();
        }
        /// <summary>
        /// 更新工作平台
        /// </summary>
        private void Update()
        {
            // Skipped whenever a client process, including its debug host variant, is running.
            if (!AppUtil.IsProcessExist("NetShopClient")
                && !AppUtil.IsProcessExist("NetShopClient.vshost"))
            {
                UpdateSystem.Execute();
            }
        }
        /// <summary>
        /// 自动删除IE缓存
        /// </summary>
        private void AutoDeleteIECache()
        {
            try
            {
                Boolean keepSite=true;
                String keepSiteStr = UserConfig.GetUserConfig("NetShopSynch", "Optimization", "AutoDeleteCache",
                    "false");
                // TryParse sets keepSite to false when the text is not a boolean, so cleanup
                // happens only when the setting parses as true.
                Boolean.TryParse(keepSiteStr, out keepSite);
                if (keepSite)
                {
                    DateTime latestDeleteTime = DataConvert.ToDateTime(UserConfig.GetUserConfig("NetShopSynch",
                        "Optimization", "LatestDeleteTime", "2000-01-01"));
                    Int32 interval = DataConvert.ToInt(UserConfig.GetUserConfig("NetShopSynch", "Optimization",
                        "Interval", "3"));
                    // A zero or negative interval falls back to 7 days, while a missing setting
                    // gives 3.
                    if (interval <= 0)
                    {
                        interval = 7;
                    }
                    // Example: with interval 3 and the last deletion three days before today, the
                    // sum equals today and the cache is cleared; two days before, it is skipped.
                    if (latestDeleteTime.AddDays(interval) <= DateTime.Today)
                    {
                        ClearIECache.DeleteIECache();
                        // Saved as a date without time, in the form read back above.
                        UserConfig.SetUserConfig("NetShopSynch", "Optimization", "LatestDeleteTime", DateTime.Now.ToString("yyyy-MM-dd"));
                    }
                }
            }
            catch(Exception ex)
            {
                Log.ErrorHandler("清除IE Cache时出现异常", ex);
            }
        }
    }

}
