/*
 * Runs a once-per-second loop that decides, for each platform key, whether to queue automatic
 * order-download tasks, and then makes the key wait a set number of minutes before it tries again.
 * One shared instance owns a WinForms timer, which StartDownload enables. Each tick reads per-key
 * config from AutoDownloadControllerService, skips keys that are still waiting, checks the enable
 * flag and CPU load, and asks the service to save download tasks. While tasks run, inOperate
 * blocks ticks and the controller listens to DownloadAndUploadTaskController state events. When
 * every tracked task has finished, each key that still holds config starts waiting, and a balloon
 * shows order counts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using NetShop.OperateUtil;
using NetShop.Synch.Presenter.Download.Engine;
//using MarketplaceWebServiceMain.Amazon.Client;
namespace NetShop.Synch
{
    /// <summary>
    /// Keeps per-key state in parallel dictionaries keyed by platform name. A key used in the tick
    /// loop must exist in inWaitDic, curDownloadIntervalDic, autoDownloadOrderDic and
    /// maxDownloadIntervalDic, or the indexers throw.
    /// </summary>
    public class AutoDownloadController
    {
        /// <summary>
        /// The single instance, created lazily by GetAutoDownloadController.
        /// </summary>
        private static AutoDownloadController autoDownloadController;


        /// <summary>
        /// 下载操作定时设置 
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// 定时的线程是否正在工作
        /// </summary>
        private bool inExc = false;

        /// <summary>
        /// 是否正在操作中
        /// </summary>
        private bool inOperate = false;
        /// <summary>
        /// Supplies intervals, enable flags and per-key config, saves download tasks, and counts
        /// downloaded orders.
        /// </summary>
        private AutoDownloadControllerService autoDownloadControllerService;

        /// <summary>
        /// 当前下载定时
        /// </summary>
        private Dictionary<string, int> curDownloadIntervalDic;

        /// <summary>
        /// 最大下载定时
        /// </summary>
        private Dictionary<string, int> maxDownloadIntervalDic = new Dictionary<string, int>();

        /// <summary>
        /// 是否自动下载订单
        /// </summary>
        private Dictionary<string, bool> autoDownloadOrderDic = new Dictionary<string, bool>();

        /// <summary>
        /// Per-key config for the current cycle. A null value means the key must be refetched on
        /// the next tick, unless it is waiting.
        /// </summary>
        private Dictionary<string, AutoDownloadControllerDTO> autoDownloadControllerDTODic = new Dictionary<string, AutoDownloadControllerDTO>();

        /// <summary>
        /// 同步平台key
        /// </summary>
        private Dictionary<string, string> sysNameDic;

        /// <summary>
        /// 下载任务ID+是否正在下载
        /// </summary>
        private Dictionary<int, bool> dicTaskIdAndIsDownloading;

        /// <summary>
        /// 下载和上传的管理类
        /// </summary>
        private DownloadAndUploadTaskController downloadAndUploadTaskController;

        /// <summary>
        /// While a key's flag is true, each tick only advances its counter and does not try a
        /// download.
        /// </summary>
        private Dictionary<string, bool> inWaitDic;

        /// <summary>
        /// Private so that instances come only from GetAutoDownloadController.
        /// </summary>
        private AutoDownloadController()
        {
            // The three keys are added to every dictionary before Initial runs, because Initial
            // passes sysNameDic to the service to load intervals and flags for them.
            sysNameDic = new Dictionary<string, string>();
            curDownloadIntervalDic = new Dictionary<string, int>();
            inWaitDic = new Dictionary<string, bool>();
            sysNameDic.Add("taobao", "taobao");
            curDownloadIntervalDic.Add("taobao", 0);
            inWaitDic.Add("taobao", false);
            sysNameDic.Add("ralsavel", "ralsavel");
            curDownloadIntervalDic.Add("ralsavel", 0);
            inWaitDic.Add("ralsavel", false);
            sysNameDic.Add("amazon", "amazon");
            curDownloadIntervalDic.Add("amazon", 0);
            inWaitDic.Add("amazon", false);
            Initial();

            // The timer is created disabled, so nothing ticks until StartDownload sets InExc to
            // true. Its Tick runs on the thread that owns the message loop.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
        }
        /// <summary>
        /// 判断cpu 当 当前cpu 超过 60% 暂停下载
        /// </summary>
        private bool CanDownload()
        {
            try
            {
                // Downloads go ahead only when the CPU reading is 60 or below.
                if (Common.CpuCounter.CurrentCpu <= 60) //cpu<=60
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // If the CPU reading throws, downloading is allowed rather than blocked.
                return true;
            }
        }

        /// <summary>
        /// 静态的AutoDownloadController，只能存在一个
        /// </summary>
        public static AutoDownloadController GetAutoDownloadController()
        {
            // Lazy creation with no locking, so the first call also decides which thread owns the
            // timer.
            if (autoDownloadController == null)
            {
                autoDownloadController = new AutoDownloadController();
            }

            return autoDownloadController;
        }
        private void Initial()
        {
            this.autoDownloadControllerService = new AutoDownloadControllerService();
            this.downloadAndUploadTaskController = DownloadAndUploadTaskController.GetDownloadAndUploadTaskController();
            // These two dictionaries act as fallbacks for keys whose config entry is null.
            this.maxDownloadIntervalDic = this.autoDownloadControllerService.GetDownloadInterval(this.sysNameDic);
            this.autoDownloadOrderDic = this.autoDownloadControllerService.GetAutoDownloadOrder(this.sysNameDic);
        }

        /// <summary>
        /// 以1s来工作
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // While a run of tasks is active, the whole tick is skipped, so waiting counters stop
            // advancing as well.
            if (inOperate)
            {
                return;
            }
            try
            {
                #region 获取需要下单的信息

                // On the first tick, or after the service returned nothing, config for all keys is
                // loaded at once.
                if (this.autoDownloadControllerDTODic.Count == 0)
                {
                    this.autoDownloadControllerDTODic = this.autoDownloadControllerService.GetAutoDownloadInfo(this.sysNameDic);
                }
                // A snapshot of the keys lets both loops assign dictionary entries without
                // enumerating the live dictionary.
                string[] sysInfoArray = new string[autoDownloadControllerDTODic.Count];
                this.autoDownloadControllerDTODic.Keys.CopyTo(sysInfoArray, 0);
                for (int j = 0; j < sysInfoArray.Length; j++)
                {
                    string key = sysInfoArray[j];
                    // A null entry that is not waiting means the key has just finished waiting or
                    // was cleared. Its counter restarts at 0 and its config is fetched again.
                    if (autoDownloadControllerDTODic[key] == null && inWaitDic[key] == false)
                    {
                        curDownloadIntervalDic[key] = 0;
                        // The service returns config for every key, but only this key's entry is
                        // used; tmp[key] throws if the key is missing.
                        Dictionary<string, AutoDownloadControllerDTO> tmp = autoDownloadControllerService.GetAutoDownloadInfo(sysNameDic);
                        autoDownloadControllerDTODic[key]=tmp[key];
                        // The max interval is refreshed only for keys the dictionary already
                        // holds, and it becomes the wait length while the config is null.
                        if(tmp[key] != null && this.maxDownloadIntervalDic.ContainsKey(key))
                        {
                            maxDownloadIntervalDic[key] = tmp[key].AutoDownloadInterval; 
                        }                       
                    }
                }
                #endregion

          
                for (int i = 0; i < sysInfoArray.Length; i++)
                {
                    // 系统名
                    string key = sysInfoArray[i];
                    //平台下单配置信息 
                    AutoDownloadControllerDTO abInfo = autoDownloadControllerDTODic[key];
                    #region 如果在等待中则判断是否可以下载
                    // The counter counts seconds against minutes times 60. With an interval of 5
                    // and a counter starting at 0, it rises on each tick until it reaches 301. The
                    // next tick sees 301 > 300 and clears the wait, about five minutes in all.
                    if (inWaitDic[key])
                    {
                        if ((abInfo != null && curDownloadIntervalDic[key] <= abInfo.AutoDownloadInterval * 60) ||
                            (abInfo == null && curDownloadIntervalDic[key] <= maxDownloadIntervalDic[key] * 60))
                        {

                            ++curDownloadIntervalDic[key];
                        }
                        else
                        {
                            inWaitDic[key] = false;
                        }
                        // A waiting key never reaches the enable, CPU or download checks on this
                        // tick.
                        continue;
                    }
                    #endregion
                    //判断条件如果开启平台，或在平台的时候才下单
                    if ((abInfo == null && autoDownloadOrderDic[key]) || (abInfo != null && abInfo.AutoDownloadOrder))
                    {
                        //如果cpu 可以下单
                        if (CanDownload())
                        {
                            // When CanDownload is false none of this runs and the config stays, so
                            // the key is tried again next tick. isNull set to true means the key
                            // started waiting or had nothing to download, and its config is then
                            // cleared below.
                            bool isNull = false;
                            //如果网店列表不为空
                            if (abInfo != null && !String.IsNullOrEmpty(abInfo.ShopIds))
                            {
                                //如果是淘宝 特殊处理
                                if (key == "taobao")
                                {
                                    string isawaytodown = NetShop.OperateUtil.UserConfig.GetUserRemark("taobao", "AutoDownloadOrder", "AutoDownload", "true");
                                    // The stored remark defaults to "true". An empty or "false"
                                    // stored value sends taobao into the waiting state instead of
                                    // downloading.
                                    if (!String.IsNullOrEmpty(isawaytodown) && !String.Equals(isawaytodown, "false", StringComparison.OrdinalIgnoreCase))
                                    {
                                        //开始下单
                                        DownloadOrder(this.autoDownloadControllerDTODic[key],key, out isNull);
                                    }
                                    else
                                    {
                                        WaitDownload(abInfo, key);
                                        isNull = true;
                                    }
                                }
                                else
                                {
                                    //开始下单
                                    DownloadOrder(this.autoDownloadControllerDTODic[key],key, out isNull);
                                }

                            }
                            else
                            {
                                // With no shop IDs there is nothing to download. Clearing the
                                // entry makes the next tick reset the counter and refetch config.
                                this.autoDownloadControllerDTODic[key] = null;
                            }
                            if (isNull)
                            {
                                this.autoDownloadControllerDTODic[key] = null;
                            }
                        }
                    }
                    else
                    {
                        // StopDownload resets the waiting flags of all keys and inOperate, not
                        // only those of this key, and it sets InExc to false.
                        StopDownload();
                        this.autoDownloadControllerDTODic[key] = null;
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception, including a missing dictionary key, is logged and ends only this
                // tick; the timer keeps running.
                NetShopEngine.ExceptionLog.WriteLog(ex);
            }
           
        }
        /// <summary>
        /// 等待下载状态
        /// </summary>
        private void WaitDownload(AutoDownloadControllerDTO autoDownloadControllerDTO, string key) 
        {
            autoDownloadControllerDTO = null;
            // Waiting starts from whatever the key's counter currently holds. The first tick loop
            // reset it to 0 when the config was last fetched.
            inWaitDic[key] = true;
            // Clearing inOperate lets ticks run again, which matters when this is called from the
            // completion handler.
            inOperate = false;
        }
        /// <summary>
        /// 下单
        /// </summary>
        private void DownloadOrder(AutoDownloadControllerDTO autoDownloadControllerDTO,string key, out bool isNull) 
        {
            isNull = false;
            // A null config goes straight to waiting and reports isNull so that the caller clears
            // the entry.
            if (autoDownloadControllerDTO == null)
            {
                WaitDownload(autoDownloadControllerDTO, key);
                isNull = true;
                return;
            }
            // If the service saves no tasks, the key waits a full interval before it tries again.
            List<int> taskIds = this.autoDownloadControllerService.SaveAutoDownloadTask(autoDownloadControllerDTO);
            //如果没有下载的任务
            if (taskIds.Count <= 0)
            {
                WaitDownload(autoDownloadControllerDTO, key);
                isNull = true;
            }
            else
            {
                // From here on every tick returns early until the state-change handler ends the
                // run through WaitDownload.
                inOperate = true;
                inWaitDic[key] = false;
                // A new run starts a fresh set of tracked task IDs; tasks queued while a run is
                // still active join that run.
                bool newRun = dicTaskIdAndIsDownloading == null || !dicTaskIdAndIsDownloading.ContainsValue(true);
                if (newRun)
                {
                    dicTaskIdAndIsDownloading = new Dictionary<int, bool>();
                }
                foreach (int taskId in taskIds)
                {
                    dicTaskIdAndIsDownloading[taskId] = true;
                }

                if (newRun)
                {
                    // Subscribing only when a new run starts keeps a single handler attached; the
                    // handler removes itself when every task has finished.
                    downloadAndUploadTaskController.DownloadTaskStateChanged += new DownloadTaskStateChangedEventHandler(downloadTaskController_DownloadTaskStateChanged);
                }
            }
        }

        /// <summary>
        /// 任务状态更改
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="downloadState"></param>
        private void downloadTaskController_DownloadTaskStateChanged(int taskId, DownloadStateEnum downloadState)
        {
            // Events for tasks that this controller did not queue are ignored.
            if (dicTaskIdAndIsDownloading == null)
            {
                return;
            }
            if (dicTaskIdAndIsDownloading.ContainsKey(taskId))
            {
                // Any state other than Wait or Downloading counts as finished. A task that reports
                // Wait or Downloading again counts as active.
                if (downloadState != DownloadStateEnum.Wait && downloadState != DownloadStateEnum.Downloading)
                {
                    dicTaskIdAndIsDownloading[taskId] = false;
                }
                else
                {
                    dicTaskIdAndIsDownloading[taskId] = true;
                }
                bool isDownloading = false;
                foreach (bool value in dicTaskIdAndIsDownloading.Values)
                {
                    if (value == true)
                    {
                        isDownloading = true;
                        break;
                    }
                }

                // All tracked tasks have finished, so the run ends.
                if (!isDownloading) //判断全部已下载完成
                {
                    //取消状态改变事件
                    downloadAndUploadTaskController.DownloadTaskStateChanged -= new DownloadTaskStateChangedEventHandler(downloadTaskController_DownloadTaskStateChanged);
                    string[] sysInfoArray = new string[this.autoDownloadControllerDTODic.Count];
                    this.autoDownloadControllerDTODic.Keys.CopyTo(sysInfoArray, 0);
                    IList<string> listNeedRemind = new List<string>();
                    for (int j = 0; j < sysInfoArray.Length; j++)
                    {
                        string key = sysInfoArray[j];
                        // Every key that still holds config, including one skipped for CPU load,
                        // starts waiting and has its entry cleared; this also clears inOperate.
                        if (this.autoDownloadControllerDTODic[key] != null)
                        {
                            if (this.autoDownloadControllerDTODic[key].NeedRemind)
                            {
                                listNeedRemind.Add(key);
                            }
                            WaitDownload(autoDownloadControllerDTODic[key], key);
                            this.autoDownloadControllerDTODic[key] = null;
                        }
                    }
                    //获取订单下载结果，
                    IList<AutoDownloadOrderDto> listOrderDto = this.autoDownloadControllerService.GetOrderCounts(listNeedRemind);
                    ShowTaskMessage(listOrderDto);
                }
            }
        }
        /// <summary>
        /// 定时的线程是否正在工作
        /// </summary>
        public bool InExc
        {
            get { return inExc; }
            private set
            {
                // Setting true again while already true does nothing. Any other assignment resets
                // every waiting flag and inOperate.
                if (inExc)
                {
                    if (value)
                    {
                        return;
                    }
                }
                string[] keys = new string[inWaitDic.Count];
                inWaitDic.Keys.CopyTo(keys, 0);
                for (int i = 0; i < keys.Length; i++)
                {
                    string key = keys[i];
                    inWaitDic[key] = false;
                }
                inOperate = false;
                inExc = value;
                // The timer is only ever turned on here; setting false changes the flags and
                // leaves timer.Enabled as it is.
                if (value)
                {
                    timer.Enabled = true;
                }
            }

        }
        /// <summary>
        /// false 为销毁， true为 构造
        /// </summary>
        public void StartDownload()
        {
            // Starting again while already running does nothing, so waiting flags are not reset.
            if (InExc)
            {
                return;
            }
            else
            {
                InExc = true;
            }
        }
        /// <summary>
        /// false 为销毁， true为 构造
        /// </summary>
        public void StopDownload()
        {
            // Stopping while already stopped does nothing.
            if (!InExc)
            {
                return;
            }
            else
            {
                InExc = false;
            }
        }

        /// <summary>
        /// 获取网店信息比如：网店[名字]20条
        /// </summary>
        /// <param name="shopNameAndCount">网店及网店下载成功的数量</param>
        /// <returns>网店信息</returns>
        private string GetShopInfo(Dictionary<string, int> shopNameAndCount)
        {
            // A null dictionary returns an empty string, and so does one whose counts are all
            // zero.
            if (shopNameAndCount == null)
            {
                return string.Empty;
            }

            string shopInfo = string.Empty;

            // Shops with a count of zero are skipped, and the rest are joined with commas. For
            // shops A=20, B=0 and C=3 the text lists A with 20, then C with 3.
            foreach (KeyValuePair<string, int> kv in shopNameAndCount)
            {
                if (kv.Value > 0)
                {
                    if (string.IsNullOrEmpty(shopInfo))
                    {
                        shopInfo = "网店[" + kv.Key + "] " + kv.Value + "条";
                    }
                    else
                    {
                        shopInfo += ",网店[" + kv.Key + "] " + kv.Value + "条";
                    }
                }
            }

            return shopInfo;
        }
        /// <summary>
        /// 气泡消息提醒
        /// </summary>
        /// <param name="listOrderDto">气泡信息</param>
        private void ShowTaskMessage(IList<AutoDownloadOrderDto> listOrderDto)
        {
            // Nothing is shown for a null or empty list.
            if (listOrderDto != null&&listOrderDto.Count>0)
            {
                int allCount = 0;
                string toolTipTitle = "甩手掌柜提示：订单自动下载完成";
                string toolTipText = "待办事项：" + Environment.NewLine + Environment.NewLine;
                foreach (var item in listOrderDto)
                {
                    // Only items with orders add a line. An order type outside the three checked
                    // here still adds the shop line, with no label in front of it.
                    if (item != null && item.TotalCount > 0)
                    {
                        if (item.OrderType == OnlineOrderTypeEnum.SendGoods.ToString())
                        {
                            toolTipText += "待发货";
                        }
                        else if (item.OrderType == InRefundmentOptEnum.Refund.ToString())
                        {
                            toolTipText += "待退款";
                        }
                        else if (item.OrderType == OnlineOrderTypeEnum.Assess.ToString())
                        {
                            toolTipText += "待评价";
                        }
                  
                         toolTipText+="交易:" + GetShopInfo(item.ShopNameAndCount) + Environment.NewLine;
                        allCount+=item.TotalCount;
                    }
                }
                // The balloon appears only when at least one item had a positive TotalCount.
                if (allCount > 0)
                {
                    downloadAndUploadTaskController.ShowTaskMessage(toolTipTitle, toolTipText, ToolTipIcon.Info);
                }
            }
        }

    }
}
