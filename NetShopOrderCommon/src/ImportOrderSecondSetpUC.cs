/*
 * Runs an order file import on a BackgroundWorker and shows its progress. Intial creates the
 * CsvParseController, routes its MessageSend to tbController_MessageSend, starts the elapsed-time
 * timer and launches the worker. Backend messages update the status label, the success count, the
 * progress bar maximum and the hidden new item id list, and a message containing 错误 marks the
 * import as failed. When the worker ends, bgWorker_RunWorkerCompleted stops the timer and either
 * shows the finish panel or an error, raising ImportComplete with the success count; CancelImport
 * lets the user stop after a confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.OrderCommon
{
    public partial class ImportOrderSecondSetpUC : BaseUC
    {
        /// <summary>
        /// Raised on success, on failure and on user cancellation; the raising code calls it
        /// directly, so a handler must be attached before Intial runs.
        /// </summary>
        public event ImportCompleteEventHandler ImportComplete;
        CsvParseController controller;
        /// <summary>
        /// Starts true and is set false only by a backend message containing 错误; read once the
        /// worker completes.
        /// </summary>
        private bool isSuccess = true;
        private BackgroundWorker bgWorker = null;
        /// <summary>
        /// Start time as ticks, compared with the clock on each timer tick.
        /// </summary>
        private TimeSpan tsBegin = new TimeSpan();
        private int shopId;
        /// <summary>
        /// Last count parsed from a non-error backend message; 0 until such a message arrives.
        /// </summary>
        private int successCount;

        public ImportOrderSecondSetpUC()
        {
            InitializeComponent();
            this.shopId = 0;
            bgWorker = new BackgroundWorker();
            // Cancellation is only a request: DoWork reads CancellationPending after ImportOrders
            // has returned.
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.WorkerReportsProgress = true;
        }

        /// <summary>
        /// 开始导入：后台读订单文件并存到网店，进度和结果经 controller 的消息回到界面
        /// </summary>
        /// <param name="sysId">订单文件所属的平台</param>
        public void Intial(int sysId, int shopId, string fileName)
        {
            this.shopId = shopId;
            this.controller = new CsvParseController();
            this.controller.MessageSend += tbController_MessageSend;
            // The whole import is one call; a thrown exception is logged and turned into a 错误
            // message, so it follows the same failure path as errors reported by the backend.
            bgWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                try
                {
                    controller.ImportOrders(sysId, shopId, fileName);
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex);
                    CsvEventArgs error = new CsvEventArgs();
                    error.message = "错误：" + ex.Message;
                    tbController_MessageSend(controller, error);
                }
                // Reports the run as cancelled if CancelImport asked for it while the import ran,
                // which selects the cancelled branch on completion.
                e.Cancel = bgWorker.CancellationPending;
            };
            bgWorker.RunWorkerCompleted += bgWorker_RunWorkerCompleted;
            tsBegin = new TimeSpan(DateTime.Now.Ticks);
            timerCollapse.Tick += timerCollapse_Tick;
            timerCollapse.Enabled = true;
            timerCollapse.Start();
            bgWorker.RunWorkerAsync();
        }

        #region 取消导入

        public void CancelImport(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("订单导入还没有完成，取消导入后，可能会造成数据不一致，仍确定不导入吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr != DialogResult.Yes)
            {
                return;
            }

            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
            }
            // Raised here with success false while the worker may still be running.
            ImportComplete(this, new ImportCompleteEventArgs("关闭", false,this.successCount));

            progressBar.Value = 0;
            lblImportting.Text = "导入被取消...";
        }
        #endregion
        
        #region 向LABEL中写提示文字
        /// <summary>
        /// Normal text goes to the label, marshalled through Invoke when called off the UI thread;
        /// text containing 错误 opens a message box instead.
        /// </summary>
        private void SetStateInfo(string info)
        {
            if (!string.IsNullOrEmpty(info))
            {
                if (info.IndexOf("错误") == -1)
                {
                    if (lblImportting.InvokeRequired)
                    {
                        this.lblImportting.Invoke(new Action<string>(str => lblImportting.Text = str), info);
                    }
                    else
                    {
                        lblImportting.Text = info;
                    }
                }
                else
                {
                    MessageBox.Show("导入时发生错误：" + info, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region 设置进度条的最大值
        private void SetMaxProgress(int value)
        {
            if (progressBar.InvokeRequired)
            {
                this.progressBar.Invoke(new Action<Int32>(e => progressBar.Maximum = value), value);
            }
            else
            {
                progressBar.Maximum = value;
            }
        }
        #endregion

        #region 设置进度条
        private void SetProgressBar(int value)
        {
            // Ignores values while the maximum is still 0 or when they exceed it, e.g. with
            // maximum 100 a value of 120 is dropped, so Value never goes out of range.
            if (progressBar.Maximum != 0 && value <= progressBar.Maximum)
            {
                progressBar.Value = value;
            }
        }
        #endregion

        #region 导入完成处理
        protected void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timerCollapse.Stop();
            timerCollapse.Enabled = false;

            // Cancellation wins over isSuccess. isSuccess turns false only when a backend message
            // contains 错误. After a cancellation only the display is reset, since CancelImport
            // has already raised ImportComplete.
            if (e.Cancelled)
            {
                progressBar.Value = 0;
                lblImportting.Text = "导入被取消...";
            }
            else if (isSuccess)
            {
                // The shop name is shortened with CutStr before it goes into the summary text.
                Entity shopEntity = ShopGetter.GetShopById(this.shopId);//导入到的店铺
                string shopName = shopEntity.GetString("name");
                shopName = CutStr(shopName, 20);
                lblImportCount.Text = "共导入" + this.successCount.ToString() + "条订单到“" + shopName + "”";
                lblImportting.Visible = false;
                pannelFinish.Visible = true;
                ImportComplete(this, new ImportCompleteEventArgs("完成", true, this.successCount));
            }
            else
            {
                lblImportting.Text = "导入时发生错误";
                ImportComplete(this, new ImportCompleteEventArgs("完成", false, this.successCount));
                BalloonServer.ShowBalloonTip("importShopDoctor", "检测订单的完整性，必须字段是否都已经填写。");
            }
        }
        #endregion

        private void timerCollapse_Tick(object sender, EventArgs e)
        {
            TimeSpan tsEnd = new TimeSpan();
            DateTime dtEnd = DateTime.Now;
            tsEnd = new TimeSpan(dtEnd.Ticks);
            // tsBegin minus now is negative, and Duration makes it positive; started at 10:00:00
            // and ticking at 11:02:05 shows 1小时2分钟5秒.
            TimeSpan tsUsed = tsBegin.Subtract(tsEnd);
            TimeSpan myUsed = tsUsed.Duration();
            lblTimeCollapsed.Text = "已用时间：" + myUsed.Hours.ToString() + "小时" + myUsed.Minutes.ToString() + "分钟" + myUsed.Seconds.ToString() + "秒";
            // Repaints the label at once instead of waiting for the next paint.
            lblTimeCollapsed.Refresh();
        }

        #region 来自后台的消息通知
        protected void tbController_MessageSend(object sender, CsvEventArgs e)
        {
            string info = e.message;
            string successCount = e.successCount;
            int progress = e.maxProgress;
            IList<int> lstNewItemIds = e.lstNewItemIds;
            // Joins the ids with commas, e.g. 5, 7, 9 gives "5,7,9", and writes them to the hidden
            // text box through Invoke when called off the UI thread.
            if (lstNewItemIds != null)
            {
                string newItemIds = "";
                foreach (int newId in lstNewItemIds)
                {
                    newItemIds += newId + ",";
                }
                newItemIds = newItemIds.TrimEnd(',');
                if (txtNewItemIds.InvokeRequired)
                {
                    this.txtNewItemIds.Invoke(new Action<string>(str => txtNewItemIds.Text = str), newItemIds);
                }
                else
                {
                    txtNewItemIds.Text = newItemIds;
                }
            }
            // -1 means the message carries no new maximum.
            if (progress != -1)
            {
                SetMaxProgress(progress); //设置进度条的最大值
            }
            if (!string.IsNullOrEmpty(info))
            {
                if (info.IndexOf("错误") == -1)
                {
                    if (lblImportting.InvokeRequired)
                    {
                        this.lblImportting.Invoke(new Action<string>(str => lblImportting.Text = str), info);
                    }
                    else
                    {
                        lblImportting.Text = info;
                    }
                    // The count is read only from messages without 错误, so an error message leaves
                    // the last count in place.
                    this.successCount = DataConvert.ToInt(successCount);
                }
                else
                {
                    isSuccess = false;
                    // The box opens on the calling thread, which is the worker thread when the
                    // message comes from the catch block in DoWork.
                    MessageBox.Show(info + "\r\n\r\n您可以返回上一步重新导入", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region  后台通知
        protected void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SetProgressBar(e.ProgressPercentage);
            SetStateInfo(e.UserState.ToString());
        }
        #endregion

        #region 点击上传帮助的链接
        private void linkHowToUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Reads the help URL from the app config and appends the logged-in user's Sequence
                // as secId before opening it in the default browser; any failure is shown in a
                // message box.
                string Url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "HowToUpload");
                Url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(Url, "secId", LoginOnLine.CurLoginUser.Sequence);
                CommonMethod.OpenUrlUseDefaultBrowser(Url);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("访问甩手掌柜失败," + ex.Message, "错误提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
        #endregion

    }
}
