/*
 * Handles commands that arrive from the client and sync processes on behalf of the main window.
 * Task requests go to the task distributor, and kill requests end a shop's sync process. Message
 * requests show a notification through the main form, and open requests are forwarded to the
 * shop's sync process, starting one if needed. Simple commands are matched by which parameter key
 * they carry, and the base class decides in every case whether the command row is deleted.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShopEngine;
namespace NetShop.Watch
{
    /// <summary>
    /// 同步进程命令操作
    /// </summary>
    class ProcessSycnCmdOperater : BaseProcessSycnCmdOperater
    {
        private MainForm mainForm;
        /// <summary>
        /// Time the last slow-network message was shown; together with isFirstShow it limits those
        /// messages to one per five minutes.
        /// </summary>
        private DateTime lastShowSpeedSlowMsgTime = DateTime.Now;
        private Boolean isFirstShow = true;

        /// <summary>
        /// 构造方法。
        /// </summary>
        /// <param name="mainForm">主窗体</param>
        public ProcessSycnCmdOperater(MainForm mainForm)
        {
            this.mainForm = mainForm;
            this.isFirstShow = true;
        }
        /// <summary>
        /// 命令执行步骤
        /// </summary>
        /// <param name="processSycnCmd">同步进程命令</param>
        /// <returns>true：删除命令；false：不删除命令。</returns>
        protected override bool OperateFact(ProcessSycnCmd processSycnCmd)
        {
            if (processSycnCmd.CmdEnum == ProcessSycnCmdEnum.SimpleCmd)//如果是简单命令枚举类型
            {
                // Keys are tested in this order and only the first match is acted on, so a command
                // that carries several keys runs one action.
                if (processSycnCmd.CmdParms.ContainsKey("APPLY_EXC_TASK"))//如果是申请执行店铺内的任务命令
                {
                    TaskDistributeController.GetTaskDistributeController().ApplyExcTask(processSycnCmd);
                }
                else if (processSycnCmd.CmdParms.ContainsKey("END_EXC_TASK"))//如果是结束执行任务命令
                {
                    TaskDistributeController.GetTaskDistributeController().EndExcTask(processSycnCmd);
                }
                else if (processSycnCmd.CmdParms.ContainsKey("KILL_SHOP_PROCESS"))//如果是关闭上传下载店铺进程命令
                {
                    // A non-positive shop id is ignored by KillProcessOfShop.
                    int shopId = DataConvert.ToInt(processSycnCmd.CmdParms["KILL_SHOP_PROCESS"]);
                    this.KillProcessOfShop(shopId);
                }
                else if (processSycnCmd.CmdParms.ContainsKey("SHOW_TASK_MESSAGE"))//如果是显示任务信息命令
                {
                    String showTaskMsg = processSycnCmd.CmdParms["SHOW_TASK_MESSAGE"];
                    // The expected form is title&message&icon. Any other number of parts, such as
                    // a message that itself contains '&', shows nothing.
                    String[] tmpArray = showTaskMsg.Split('&');
                    if (tmpArray.Length == 3)
                    {
                        ToolTipIcon icon = ToolTipIcon.None;
                        // An icon name other than Info, Error or Warning shows no icon.
                        switch (tmpArray[2])
                        {
                            case "Info":
                                icon = ToolTipIcon.Info;
                                break;
                            case "Error":
                                icon = ToolTipIcon.Error;
                                break;
                            case "Warning":
                                icon = ToolTipIcon.Warning;
                                break;
                        }
                        if (processSycnCmd.CmdParms.ContainsKey("NETSPEEDSLOW"))
                        {
                            if (this.isFirstShow)
                            {
                                this.isFirstShow = false;
                                this.lastShowSpeedSlowMsgTime = DateTime.Now;
                                this.ShowTaskMessage(tmpArray[0], tmpArray[1], icon);
                            }
                            else
                            {
                                TimeSpan span = DateTime.Now - this.lastShowSpeedSlowMsgTime;
                                // Example: a message shown at minute 0 blocks one arriving at
                                // minute 4, while one at minute 6 is shown and starts a new
                                // five-minute window.
                                if (span.TotalMinutes > 5)
                                {
                                    this.lastShowSpeedSlowMsgTime = DateTime.Now;
                                    this.ShowTaskMessage(tmpArray[0], tmpArray[1], icon);
                                }
                            }
                        }
                        else
                        {
                            this.ShowTaskMessage(tmpArray[0], tmpArray[1], icon);
                        }
                    }
                }
                else if (processSycnCmd.CmdParms.ContainsKey("OPEN_WITH_URL") || processSycnCmd.CmdParms.ContainsKey("OPEN_WITH_FLOW"))
                {
                    TransferCMDToProcess(processSycnCmd);
                }
            }
            // Reached for every command, handled here or not, so deleting the row is always the
            // base class's choice.
            return base.OperateFact(processSycnCmd);
        }
        /// <summary>
        /// 关闭店铺上传下载进程
        /// </summary>
        /// <param name="shopId">店铺Id</param>
        private void KillProcessOfShop(int shopId)
        {
            if (shopId <= 0) return;
            // The cache in BaseController is static, so this throwaway instance still sees
            // processes started by other controllers.
            BaseController controller = new BaseController();
                Boolean distribute;
                Process process = controller.GetProcessByShopId(shopId, out distribute);
                if (process != null)
                {
                    // Only the process and its cache entry go; the shop row keeps its assignment
                    // until a later GetProcessByShopId finds the process gone and resets it.
                    process.Kill();
                    controller.RemoveProcessFromCache(shopId);
                }
        }

        private void ShowTaskMessage(String title, String message, ToolTipIcon icon)
        {
            this.mainForm.ShowTaskMessageSafe(title, message, icon);
        }

        /// <summary>
        /// 传递命令到应该执行该命令的进程
        /// </summary>
        /// <param name="processSycnCmd">进程同步命令</param>
        private void TransferCMDToProcess(ProcessSycnCmd processSycnCmd)
        {
            // Commands without a positive SHOPID are dropped.
            int shopId = DataConvert.ToInt(processSycnCmd.CmdParms["SHOPID"]);
            if (shopId > 0)
            {
                BaseController controller = new BaseController();
                    Boolean distribute;
                    Process process = controller.GetProcessByShopId(shopId, out distribute);
                    // When no live process is found but the shop row can be assigned, a new sync
                    // process is started for the shop, and the command goes to it.
                    if (distribute && process == null)
                    {
                        process = controller.DistributeShopToProcess(shopId, process);
                    }
                    // Checked again because a freshly started worker may already have exited, and
                    // DistributeShopToProcess returns null when it cannot start one.
                    if (process != null && NetShop.Common.AppUtil.IsProcessExist(process.Id))
                    {
                        ProcessSycnCmdSender.SendCmdToProcess(process.Id, processSycnCmd);
                    }
            }
        }
    }
}
