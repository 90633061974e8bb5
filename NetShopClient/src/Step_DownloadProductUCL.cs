/*
 * Shows the product-download step of a shop-copy wizard and polls the source shop's product
 * download task until it ends. Initialize stores the shop ids, finds or creates that task, draws
 * its current progress, locks the wizard navigation through BaseView and starts the timer. Each
 * tick rereads the task by taskId: while it is created or waiting, a trail of ">" is animated
 * after the shop label; while downloading or importing, RefreshProgressBarAndDownloadPrdTaskInfo
 * redraws the counts; on completed, failed or canceled there is one final redraw, navigation is
 * unlocked and the timer stops. BaseView must be assigned before Initialize runs, because
 * Initialize calls it directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;

using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// Wizard step control that implements IDownloadProduct and IShopCopyStep on top of BaseUC;
    /// every task and shop lookup goes through shopCopyController.
    /// </summary>
    public class Step_DownloadProductUCL : BaseUC, IDownloadProduct, IShopCopyStep
    {
        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyProgressBar PgbDownLoad;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyLabel lblStepMessage;
        private NetShop.Controls.MyLabel lblTotalCount;
        private NetShop.Controls.MyTimer myTimer1;
        private int sourceShopId;
        private int targetShopId;
        /// <summary>
        /// Id of the download task being watched, set once in Initialize; 0 when the source shop
        /// entity was not found.
        /// </summary>
        private int taskId;
        private ShopCopyController shopCopyController;
        /// <summary>
        /// Shop label text built in Initialize; the refresh and tick methods restore it to drop the
        /// "&gt;" trail, and its length bounds that trail.
        /// </summary>
        private string shopText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PgbDownLoad = new NetShop.Controls.MyProgressBar();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.lblStepMessage = new NetShop.Controls.MyLabel();
            this.lblTotalCount = new NetShop.Controls.MyLabel();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.SuspendLayout();
            // 
            // pgbDownLoad
            // 
            this.PgbDownLoad.Location = new System.Drawing.Point(34, 80);
            this.PgbDownLoad.Name = "PgbDownLoad";
            this.PgbDownLoad.Size = new System.Drawing.Size(699, 23);
            this.PgbDownLoad.TabIndex = 7;
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(32, 52);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(251, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 5;
            this.lblShop.Text = "正在从淘宝店铺“33333”中下载商品，请稍后";
            // 
            // lblStepMessage
            // 
            this.lblStepMessage.AutoSize = true;
            this.lblStepMessage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStepMessage.Location = new System.Drawing.Point(32, 9);
            this.lblStepMessage.Name = "lblStepMessage";
            this.lblStepMessage.ShowSuffix = false;
            this.lblStepMessage.Size = new System.Drawing.Size(175, 12);
            this.lblStepMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblStepMessage.SuffixText = "";
            this.lblStepMessage.TabIndex = 4;
            this.lblStepMessage.Text = "共8步，当前第2步：下载商品";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Location = new System.Drawing.Point(32, 116);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.ShowSuffix = false;
            this.lblTotalCount.Size = new System.Drawing.Size(0, 12);
            this.lblTotalCount.SuffixColor = System.Drawing.Color.Red;
            this.lblTotalCount.SuffixText = "";
            this.lblTotalCount.TabIndex = 15;
            // 
            // myTimer1
            // 
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            // 
            // Step_DownloadProductUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTotalCount);
            this.Controls.Add(this.PgbDownLoad);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.lblStepMessage);
            this.Name = "Step_DownloadProductUCL";
            this.Size = new System.Drawing.Size(846, 443);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The controller exists once construction ends, but nothing is loaded or started until
        /// Initialize is called.
        /// </summary>
        public Step_DownloadProductUCL()
        {
            InitializeComponent();
            shopCopyController = new ShopCopyController();
        }

        /// <summary>
        /// Prepares the step for one source shop and starts polling; the target shop id is only
        /// stored here.
        /// </summary>
        public void Initialize(int sourceShopId, int targetShopId)        
        {
            this.sourceShopId = sourceShopId;
            this.targetShopId = targetShopId;

            // If the shop is not found, GetShopName returns null and the name simply drops out of
            // the concatenated label text.
            string shopName = GetShopName();
            this.lblShop.Text = "正在从" + shopName + "中下载商品，请稍候";
            shopText = lblShop.Text;

            // The task id must be resolved before the first refresh and before the timer starts,
            // since both read taskId.
            taskId = GetDownloadPrdTaskId(sourceShopId);
            RefreshProgressBarAndDownloadPrdTaskInfo(taskId);

            // The first argument is false here and on every non-final tick; it becomes true only
            // once the task is completed, failed or canceled.
            this.BaseView.ChangeControlPropertyForPrevious(false, true);
            this.BaseView.ChangeControlPropertyForNext(false, true);

            this.myTimer1.Start();
        }

        /// <summary>
        /// Builds the display name as a platform prefix chosen by the entity's sysid plus the shop
        /// name in 【】 brackets; TaoBao and any unknown sysid get the same prefix. Returns null when
        /// the shop id has no entity.
        /// </summary>
        private string GetShopName()//获取当前下载的店铺名称
        {
            Entity sourceShopEntity = this.shopCopyController.GetShopEntityByShopId(this.sourceShopId);
            if (sourceShopEntity == null)
            {
                return null;
            }
            string headText = "淘宝网店";
            switch (sourceShopEntity.GetInt("sysid"))
            {
                case (int)ShopSysEnum.Jd :
                    headText = "卓越网店";
                    break;
                case (int)ShopSysEnum.TaoBao :
                    headText = "淘宝网店";
                    break;
                case (int)ShopSysEnum.RalsaVel :
                    headText = "拍拍网店";
                    break;
                case (int)ShopSysEnum.PJ  :
                    headText = "品聚网店";
                    break;
                default:
                    headText = "淘宝网店";
                    break;
            }
            string shopName = headText + "【" + sourceShopEntity.GetString("name") + "】";
            return shopName;
        }

        /// <summary>
        /// Always allows moving on; navigation during the download is blocked through BaseView
        /// instead.
        /// </summary>
        public bool CanGotoNext()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Asks for confirmation with a Yes/No box warning that the download keeps running after
        /// closing; only No returns false, so closing the box any other way allows exit.
        /// </summary>
        public bool CanExitShopCopy()
        {
            bool result = true;
            string tipText = "关闭后，仍会下载"+ this.GetShopName() +"的全部商品，"+Environment.NewLine+
                             "您可以在下载管理中查看，确定要关闭吗？";
            DialogResult dr = MessageBox.Show(tipText, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (dr == DialogResult.No)
            {
                result = false;
            }
            return result;
        }

        public IShopCopyView BaseView
        {
            get;set;
        }

        /// <summary>
        /// Finds the goods download task for the shop or creates one, returning its id or 0 when
        /// the shop entity is missing. States 0, 1 and 2 are treated as active; any other state
        /// counts as finished, and such a task gets UpdateDownTaskState called on it before its id
        /// is reused.
        /// </summary>
        private int GetDownloadPrdTaskId(int sourceShopId)
        {
            int downloadPrdTaskId = 0;
            int dopwnloadPrdTaskState = 0;

            Entity sourceShopEntity = this.shopCopyController.GetShopEntityByShopId(this.sourceShopId);
            if (sourceShopEntity == null)
            {
                return 0;
            }

            IList<EntityCustom> result = shopCopyController.GetPrdDownTask(sourceShopId);
            // No existing task: register a new "download all goods" task from the shop entity and
            // use the id returned by AddDownTask.
            if (result == null || result.Count <= 0)
            {
                DownloadTaskDTO downloadPrdTaskInfo = new DownloadTaskDTO();
                downloadPrdTaskInfo.DownloadShopID = this.sourceShopId;
                downloadPrdTaskInfo.DownloadShopName = sourceShopEntity.GetString("name");    
                downloadPrdTaskInfo.DownloadShopSysID = sourceShopEntity.GetInt("sysid");    
                downloadPrdTaskInfo.DownloadType = ContentTypeEnum.Goods; 
                downloadPrdTaskInfo.DownloadName = "下载所有商品";
                int downType =0;
                if (sourceShopEntity.GetInt("sysid") != 5) //京东会自动同步所有订单，所以此处不同步
                {
                    downType=1;
                }
                downloadPrdTaskId=shopCopyController.AddDownTask(downloadPrdTaskInfo, downType);
            }
            else if (result.Count == 1)
            {
                downloadPrdTaskId = result[0].GetInt("id");
                dopwnloadPrdTaskState = result[0].GetInt("downloadstate");
                if (dopwnloadPrdTaskState != 2 && dopwnloadPrdTaskState != 0 && dopwnloadPrdTaskState != 1)
                {
                    shopCopyController.UpdateDownTaskState(downloadPrdTaskId, dopwnloadPrdTaskState);
                }
            }
            else 
            {
                // With several tasks, one in an active state is preferred; otherwise the first
                // task outside those states is used.
                List<EntityCustom> downloadingList = new List<EntityCustom> (); 
				List<EntityCustom> otherStateList = new List<EntityCustom> (); 
                foreach (EntityCustom item in result)
                {
                    dopwnloadPrdTaskState = item.GetInt("downloadstate");
                    if (dopwnloadPrdTaskState != 2 && dopwnloadPrdTaskState != 0 && dopwnloadPrdTaskState != 1)
                    {
                        otherStateList.Add(item);
                    }
                    else
                    {
                        downloadingList.Add(item);
                    }
                }

                if (downloadingList != null && downloadingList.Count >0)
                {
                    // Only the first active task is watched; any other active tasks are left
                    // unchanged.
                    downloadPrdTaskId = downloadingList[0].GetInt("id");
                }
                else
                {
                    downloadPrdTaskId = otherStateList[0].GetInt("id");
                    shopCopyController.UpdateDownTaskState(downloadPrdTaskId, result[0].GetInt("downloadstate"));
                }
            }

            return downloadPrdTaskId;
        }

        /// <summary>
        /// Returns the task's remark, which the refresh code reads as "downloaded/total" counts;
        /// null when the task is missing.
        /// </summary>
        private string GetDownloadPrdTaskInfo(int taskId)
        {
            Entity downloadPrdTask=shopCopyController.GetDownTaskByID(taskId);
            if (downloadPrdTask == null)
            {
                return null;
            }

            string prdInfo = downloadPrdTask.GetString("remark");
            return prdInfo;
        }

        /// <summary>
        /// Redraws the shop label, count label and progress bar from the task's current state.
        /// ShopSysEnum.Jd tasks take counts from a state-to-count dictionary, where key -1 is the
        /// total and key 4 the succeeded count; other tasks parse the remark. Percent is
        /// Convert.ToInt32 of a decimal ratio, which rounds half to even: "30/120" gives 25, "1/8"
        /// gives 12.5 and shows 12.
        /// </summary>
        private void RefreshProgressBarAndDownloadPrdTaskInfo(int taskId)
        {
            Entity downloadPrdTask = shopCopyController.GetDownTaskByID(taskId);
            if (downloadPrdTask == null)
            {
                return;
            }

            int downLoadTaskState = downloadPrdTask.GetInt("downloadstate");
            string downLoadPrdInfo = this.GetDownloadPrdTaskInfo(taskId);
            Dictionary<int, int> stateAndCountDic = null;

            // The dictionary is fetched only for ShopSysEnum.Jd tasks and stays null otherwise, so
            // every use below repeats the sysid check.
            if (downloadPrdTask.GetInt("sysid") == (int)ShopSysEnum.Jd)
            {
                stateAndCountDic = shopCopyController.GetDownloadStateAndCountsByTaskId(taskId);
            }

            switch (downLoadTaskState)
            {
                case (int)DownLoadPrdTaskStateEnum.Created://已创建
                case (int)DownLoadPrdTaskStateEnum.Waitting://准备中
                    // Created and waiting only zero the bar; labels are left for the tick
                    // handler's animation.
                    this.PgbDownLoad.Value = 0;
                    break;
                case (int)DownLoadPrdTaskStateEnum.Downloading://下载中
                case (int)DownLoadPrdTaskStateEnum.Import://导入中
                    // Restores the base text so any ">" trail from waiting ticks disappears.
                    lblShop.Text = shopText;
                    if (downloadPrdTask.GetInt("sysid") == (int)ShopSysEnum.Jd)
                    {
                        if (stateAndCountDic != null && stateAndCountDic.Count >0)
                        {
                            // Missing keys count as 0, so a dictionary without key -1 shows a
                            // total of 0 and leaves the bar at 0.
                            int totalCount = stateAndCountDic.ContainsKey(-1) ? stateAndCountDic[-1] : 0;
                            int successCount = stateAndCountDic.ContainsKey(4) ? stateAndCountDic[4] : 0;//全部下载
                            lblTotalCount.Text = "共" + (totalCount) + "条商品，其中已下载"
                                    + successCount
                                    + "条，未下载" + (totalCount - successCount) + "条";
                            int progressBarValue = totalCount > 0 ? Convert.ToInt32(((Convert.ToDecimal(successCount) / Convert.ToDecimal(totalCount)) * 100)) : 0;
                            // Success can exceed the total, so the bar is capped at 100; returning
                            // early only skips the assignment below and the break.
                            if (progressBarValue > 100)
                            {
                                this.PgbDownLoad.Value = 100;
                                return;
                            }
                            this.PgbDownLoad.Value = progressBarValue;
                        }
                    }
                    else
                    {                        
                        if (downLoadPrdInfo != null && downLoadPrdInfo != "")
                        {
                            // Text after the '/' is the total, text before it the downloaded
                            // count; for "30/120" the label shows 120 total, 30 downloaded and 90
                            // remaining.
                            string prdCountInfo = downLoadPrdInfo.Substring(downLoadPrdInfo.IndexOf('/') + 1);
                            int totalPrdCount = DataConvert.ToInt(prdCountInfo);
                            int currentDownLoadPrdCount = DataConvert.ToInt(downLoadPrdInfo.Substring(0, downLoadPrdInfo.IndexOf('/')));
                            this.lblTotalCount.Text = "共" + totalPrdCount + "条商品，其中已下载" + currentDownLoadPrdCount + "条，未下载"
                                + (totalPrdCount - currentDownLoadPrdCount) + "条";
                            int progressBarValue = totalPrdCount > 0 ? Convert.ToInt32(((Convert.ToDecimal(currentDownLoadPrdCount) / Convert.ToDecimal(totalPrdCount)) * 100)) : 0;
                            if (progressBarValue > 100)
                            {
                                this.PgbDownLoad.Value = 100;
                                return;
                            }
                            this.PgbDownLoad.Value = progressBarValue;
                        }
                    }
                    break;
                // On completion the bar is forced to 100 whatever the counts say; the count label
                // changes only when count data is present.
                case (int)DownLoadPrdTaskStateEnum.Compeleted://完成状态
                    lblShop.Text = this.GetShopName() + "的商品下载成功";
                    if (downloadPrdTask.GetInt("sysid") == (int)ShopSysEnum.Jd)
                    {
                        if (stateAndCountDic != null && stateAndCountDic.Count> 0)
                        {
                            int totalCount = stateAndCountDic.ContainsKey(-1) ? stateAndCountDic[-1] : 0;
                            int successCount = stateAndCountDic.ContainsKey(4) ? stateAndCountDic[4] : 0;//全部下载
                            lblTotalCount.Text = "共" + (totalCount) + "条商品，其中已下载"
                                    + successCount
                                    + "条，未下载" + (totalCount - successCount) + "条"; 
                            this.PgbDownLoad.Value = 100;
                        }
                    }
                    else
                    {                        
                        if (downLoadPrdInfo != null && downLoadPrdInfo != "")
                        {
                            string prdCountInfo = downLoadPrdInfo.Substring(downLoadPrdInfo.IndexOf('/') + 1);
                            int totalPrdCount = DataConvert.ToInt(prdCountInfo);
                            int currentDownLoadPrdCount = DataConvert.ToInt(downLoadPrdInfo.Substring(0, downLoadPrdInfo.IndexOf('/')));
                            this.lblTotalCount.Text = "共" + totalPrdCount + "条商品，其中已下载" + currentDownLoadPrdCount + "条，未下载"
                                + (totalPrdCount - currentDownLoadPrdCount) + "条";
                            this.PgbDownLoad.Value = 100;
                        }
                    }
                    break;
                // Failure changes only the two labels; the bar keeps whatever value the last
                // refresh set.
                case (int)DownLoadPrdTaskStateEnum.Failed://部分下载失败
                    this.lblTotalCount.Text = "全部下载失败";
                    lblShop.Text = this.GetShopName() + "的商品下载失败";
                    break;
                // Canceled uses success/failure wording for the counts and fills the bar to 100.
                case (int)DownLoadPrdTaskStateEnum.Canceled://取消下载
                    lblShop.Text = this.GetShopName() + "的商品下载失败";
                    if (downloadPrdTask.GetInt("sysid") == (int)ShopSysEnum.Jd)
                    {
                        if (stateAndCountDic != null && stateAndCountDic.Count > 0)
                        {
                            int totalCount = stateAndCountDic.ContainsKey(-1) ? stateAndCountDic[-1] : 0;
                            int successCount = stateAndCountDic.ContainsKey(4) ? stateAndCountDic[4] : 0;//全部下载
                            lblTotalCount.Text = "共" + (totalCount)
                                    + "条商品，下载成功" + successCount + "条，失败" + (totalCount - successCount) + "条";
                            this.PgbDownLoad.Value = 100;
                        }
                    }
                    else
                    {                        
                        if (downLoadPrdInfo != null && downLoadPrdInfo !="")
                        {
                            string prdCountInfo = downLoadPrdInfo.Substring(downLoadPrdInfo.IndexOf('/') + 1);
                            int totalPrdCount = DataConvert.ToInt(prdCountInfo);
                            int currentDownLoadPrdCount = DataConvert.ToInt(downLoadPrdInfo.Substring(0, downLoadPrdInfo.IndexOf('/')));
                            this.lblTotalCount.Text = "共" + totalPrdCount
                                + "条商品，下载成功" + currentDownLoadPrdCount + "条，失败" + (totalPrdCount - currentDownLoadPrdCount) + "条";
                            this.PgbDownLoad.Value = 100;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Polls the watched task once per timer tick; if the task cannot be loaded the tick does
        /// nothing and the timer keeps running.
        /// </summary>
        private void myTimer1_Tick(object sender, EventArgs e)
        {
            Entity downloadPrdTask = shopCopyController.GetDownTaskByID(taskId);
            if (downloadPrdTask == null)
            {
                return;
            }

            int downLoadTaskState = downloadPrdTask.GetInt("downloadstate");
            switch (downLoadTaskState)
            {
                case (int)DownLoadPrdTaskStateEnum.Created://已创建
                case (int)DownLoadPrdTaskStateEnum.Waitting://准备中
                    // The count label is hidden until the task starts downloading.
                    this.lblTotalCount.Visible = false;
                    int oldpos = shopText.Length;
                    if (shopText.Length > 0)
                    {
                        // Adds one ">" per tick until the label is ten characters longer than
                        // shopText, then resets it on the next tick; with a 20-character base,
                        // ticks grow it to 30 characters, and the following tick restores the 20.
                        // An empty shopText disables the animation.
                        if (lblShop.Text.Length < oldpos + 10)
                        {
                            this.lblShop.Text += ">";
                        }
                        else
                        {
                            this.lblShop.Text = shopText;
                        }
                    }
                    // Navigation is locked again on each waiting tick, in case anything re-enabled
                    // it.
                    this.BaseView.ChangeControlPropertyForPrevious(false,true);
                    this.BaseView.ChangeControlPropertyForNext(false,true);
                    break;
                case (int)DownLoadPrdTaskStateEnum.Downloading://下载中
                case (int)DownLoadPrdTaskStateEnum.Import://导入中
                    // The count label is made visible before the refresh fills it in.
                    this.lblTotalCount.Visible = true;
                    RefreshProgressBarAndDownloadPrdTaskInfo(taskId);
                    this.BaseView.ChangeControlPropertyForPrevious(false, true);
                    this.BaseView.ChangeControlPropertyForNext(false, true);
                    break;
                case (int)DownLoadPrdTaskStateEnum.Compeleted://完成状态

                    // Completed, failed and canceled are final: navigation is unlocked, progress
                    // is drawn once more, and the timer is stopped, so later changes to the task
                    // are not shown.
                    this.lblTotalCount.Visible = true; 
                    this.BaseView.ChangeControlPropertyForPrevious(true,true);
                    this.BaseView.ChangeControlPropertyForNext(true,true);
                    RefreshProgressBarAndDownloadPrdTaskInfo(taskId);                    
                    this.myTimer1.Stop();
                    break;
                case (int)DownLoadPrdTaskStateEnum.Failed://部分下载失败
                    // On failure the count label is hidden, leaving only the failure message in
                    // the shop label.
                    this.lblTotalCount.Visible = false;
                    this.BaseView.ChangeControlPropertyForPrevious(true, true);
                    this.BaseView.ChangeControlPropertyForNext(true, true);
                    RefreshProgressBarAndDownloadPrdTaskInfo(taskId);
                    this.myTimer1.Stop();
                    break;
                case (int)DownLoadPrdTaskStateEnum.Canceled://取消下载
                    this.lblTotalCount.Visible = true; 
                    //恢复主窗口的可编辑属性
                    this.BaseView.ChangeControlPropertyForPrevious(true, true);
                    this.BaseView.ChangeControlPropertyForNext(true, true);
                    RefreshProgressBarAndDownloadPrdTaskInfo(taskId);
                    this.myTimer1.Stop();
                    break;
                // Any other state leaves the display unchanged and polling continues.
                default:
                    break;
            }
        }
    }
}
