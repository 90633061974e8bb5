/*
 * Runs a product import on a background worker and shows its progress and elapsed time. When it
 * finishes, it shows a summary panel from which the user can open the shop doctor for the newly
 * imported items. Initial resets all state, builds a fresh worker and CsvParseController, hooks
 * the controller's ImportCsv as the work method, and starts the timer and the worker. The
 * controller's MessageSend events feed the status label, the progress maximum, the success count
 * and a hidden text box of comma-joined new item ids. Any message containing "错误" marks the import
 * as failed. On completion the ImportComplete event is raised, and btnRunShopDoc_Click later reads
 * the stored ids back from the hidden text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ImportCsvSecondStepUC : BaseUC
    {
        /// <summary>
        /// Replaced on every Initial call; the instance built in the constructor only has its flags
        /// set and never gets work or completion handlers.
        /// </summary>
        private BackgroundWorker bgWorker;
        private CsvParseController controller;
        private TimeSpan tsBegin;
        /// <summary>
        /// Each Bean's Name is parsed as a shop id; completion shows only the first shop's name,
        /// while the shop doctor builds one filter per entry.
        /// </summary>
        private IList<Bean> shopId;
        /// <summary>
        /// Taken from the count string of non-error controller messages and passed on in every
        /// ImportComplete event.
        /// </summary>
        private int successCount;
        /// <summary>
        /// Cleared when a controller message contains "错误"; Initial sets it back to true.
        /// </summary>
        private bool isSuccess = true;
        private bool checkAllNew = true;

        public event ImportCompleteEventHandler ImportComplete;

        public ImportCsvSecondStepUC()
        {
            InitializeComponent();
            shopId = new List<Bean>();
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.WorkerReportsProgress = true;
            // The key registered here is the one the completion handler later uses to show its
            // balloon tip on the shop doctor button.
            BalloonServer.Register("importShopDoctor", btnRunShopDoc);
        }

        /// <summary>
        /// 开始导入：file 为 CSV 文件或解包后的数据库文件（.sdf），shops 的每项 Name 为网店Id、Value 为是否使用网店默认值
        /// </summary>
        public void Initial(string file, IList<Bean> shops, bool checkAllNew)
        {
            this.shopId = shops;
            this.checkAllNew = checkAllNew;
            this.successCount = 0;
            this.isSuccess = true;
            txtNewItemIds.Text = string.Empty;
            pannelFinish.Visible = false;
            lblImportting.Visible = true;
            lblImportting.Text = "正在导入...";
            progressBar.Value = 0;
            // 每次导入用新的后台任务，返回上一步再导入时不会重复挂上处理方法
            bgWorker = new BackgroundWorker();
            bgWorker.WorkerSupportsCancellation = true;
            bgWorker.WorkerReportsProgress = true;
            controller = new CsvParseController();
            controller.MessageSend += new CsvParseController.MessageEventHandler(tbController_MessageSend);
            // ImportCsv runs on the worker thread, so MessageSend can fire off the UI thread; this
            // is why its handler and helpers check InvokeRequired.
            bgWorker.DoWork += new DoWorkEventHandler(controller.ImportCsv);
            bgWorker.ProgressChanged += new ProgressChangedEventHandler(bgWorker_ProgressChanged);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            // Start time in ticks; each timer tick subtracts it from the current time to show the
            // elapsed time.
            tsBegin = new TimeSpan(DateTime.Now.Ticks);
            timerCollapse.Enabled = true;
            timerCollapse.Start();
            // File, shop list and flag are passed together as one object array, which becomes the
            // DoWork argument.
            bgWorker.RunWorkerAsync(new object[] { file, shops, this.checkAllNew });
        }

        public void CancelImport(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            DialogResult result = MessageBox.Show("商品导入还没有完成，取消导入后，可能会造成数据不一致，仍确定不导入吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }
            // CancelAsync only asks the worker to stop; if the worker honours it, the completion
            // handler takes the Cancelled branch and resets the bar again.
            if (bgWorker.IsBusy)
            {
                bgWorker.CancelAsync();
            }
            ImportComplete(this, new ImportCompleteEventArgs("关闭", false, successCount));
            progressBar.Value = 0;
            lblImportting.Text = "导入被取消...";
        }

        /// <summary>
        /// Returns (0, 0) when no shop has this id. Returns (shopId, -1) when the shop's sysId
        /// differs, e.g. shop 5 with sysId 2 and a sysId argument of 3 gives (5, -1). Otherwise
        /// returns (shopId, shopId).
        /// </summary>
        private void GetShopId(int sysId, int shopId, out int realShopid, out int shopid)
        {
            realShopid = 0;
            shopid = 0;
            Entity shop = ShopGetter.GetShopById(shopId);
            if (shop != null)
            {
                if (shop.GetInt("sysId") != sysId)
                {
                    realShopid = shopId;
                    shopid = -1;
                    return;
                }
                realShopid = shopId;
                shopid = shopId;
            }
        }

        private void SetStateInfo(string info)
        {
            if (string.IsNullOrEmpty(info))
            {
                return;
            }
            // Messages without "错误" go to the status label; error messages are shown in a dialog
            // instead.
            if (info.IndexOf("错误") == -1)
            {
                if (lblImportting.InvokeRequired)
                {
                    // Marshals the label update onto the UI thread that owns the control.
                    lblImportting.Invoke(new Action<string>(str => lblImportting.Text = str), new object[] { info });
                    return;
                }
                lblImportting.Text = info;
                return;
            }
            MessageBox.Show("导入时发生错误：" + info, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void SetMaxProgress(int value)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action<int>(max => progressBar.Maximum = max), new object[] { value });
                return;
            }
            progressBar.Maximum = value;
        }

        private void SetProgressBar(int value)
        {
            // Values above the maximum, or any value while the maximum is 0, are dropped; with a
            // maximum of 50, a value of 60 leaves the bar unchanged.
            if (progressBar.Maximum != 0 && value <= progressBar.Maximum)
            {
                progressBar.Value = value;
            }
        }

        protected void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timerCollapse.Stop();
            timerCollapse.Enabled = false;
            if (e.Cancelled)
            {
                progressBar.Value = 0;
                lblImportting.Text = "导入被取消...";
                return;
            }
            // Success needs both no error message from the controller and no exception from the
            // worker.
            if (isSuccess && e.Error == null)
            {
                // Only the first selected shop is named in the summary; its name is shortened with
                // CutStr to 20.
                Entity shop = ShopGetter.GetShopById(DataConvert.ToInt(shopId[0].Name));
                string shopName = shop.GetString("name");
                shopName = CutStr(shopName, 20);
                lblImportCount.Text = "共导入" + successCount.ToString() + "条商品到“" + shopName + "”";
                lblUpload.Text = "导入的商品保存在“" + shopName + "”的“待上传新商品”中，需要上传。";
                // The upload label auto-sizes to its new text, so the link is moved to 5 pixels
                // past the label's new right edge.
                linkHowToUpload.Location = new Point(lblUpload.Width + 5, linkHowToUpload.Location.Y);
                lblImportting.Visible = false;
                pannelFinish.Visible = true;
                ImportComplete(this, new ImportCompleteEventArgs("完成", true, successCount));
                BalloonServer.ShowBalloonTip("importShopDoctor", "检测商品的完整性，重复商品等");
                return;
            }
            lblImportting.Text = "导入时发生错误";
            ImportComplete(this, new ImportCompleteEventArgs("完成", false, successCount));
            BalloonServer.ShowBalloonTip("importShopDoctor", "检测商品的完整性，重复商品等");
        }

        protected void tbController_MessageSend(object sender, CsvEventArgs e)
        {
            string message = e.message;
            string count = e.successCount;
            int maxProgress = e.maxProgress;
            IList<int> newItemIds = e.lstNewItemIds;
            if (newItemIds != null)
            {
                // Joins the ids with commas and trims the trailing one, e.g. [12, 34] becomes
                // "12,34".
                string ids = "";
                foreach (int id in newItemIds)
                {
                    ids = ids + id + ",";
                }
                ids = ids.TrimEnd(new char[] { ',' });
                if (txtNewItemIds.InvokeRequired)
                {
                    txtNewItemIds.Invoke(new Action<string>(str => txtNewItemIds.Text = str), new object[] { ids });
                }
                else
                {
                    txtNewItemIds.Text = ids;
                }
            }
            // A maximum of -1 means the message carries no new progress range.
            if (maxProgress != -1)
            {
                SetMaxProgress(maxProgress);
            }
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            if (message.IndexOf("错误") == -1)
            {
                if (lblImportting.InvokeRequired)
                {
                    lblImportting.Invoke(new Action<string>(str => lblImportting.Text = str), new object[] { message });
                }
                else
                {
                    lblImportting.Text = message;
                }
                // The count is converted only for non-error messages, so an error leaves the last
                // good count in place.
                successCount = DataConvert.ToInt(count);
                return;
            }
            // Marks the run as failed so that the completion handler reports an error instead of
            // showing the summary panel.
            isSuccess = false;
            MessageBox.Show(message + "\r\n\r\n您可以返回上一步重新导入", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        protected void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SetProgressBar(e.ProgressPercentage);
            SetStateInfo(e.UserState.ToString());
        }

        private void timerCollapse_Tick(object sender, EventArgs e)
        {
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            // Duration makes the span positive whichever way it is subtracted; only the Hours,
            // Minutes and Seconds parts are shown, so whole days are not displayed.
            TimeSpan elapsed = tsBegin.Subtract(now).Duration();
            lblTimeCollapsed.Text = "已用时间：" + elapsed.Hours.ToString() + "小时" + elapsed.Minutes.ToString() + "分钟" + elapsed.Seconds.ToString() + "秒";
            lblTimeCollapsed.Refresh();
        }

        private void linkHowToUpload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string url = AppConfig.GetConfig("AppConfig", "FormBrowser", "HowToUpload");
                // The help URL comes from configuration and gets the current user's Sequence
                // appended as the secId parameter.
                url = UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("访问甩手掌柜失败," + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnRunShopDoc_Click(object sender, EventArgs e)
        {
            IList<CheckFiterDTO> filters = new List<CheckFiterDTO>();
            List<int> itemIds = null;
            CheckFiterDTO filter = null;
            // Empty text splits into one empty string, which the IsNullOrEmpty check skips,
            // leaving no ids and triggering the message below.
            string[] ids = txtNewItemIds.Text.Split(new char[] { ',' });
            foreach (Bean shop in shopId)
            {
                itemIds = new List<int>();
                foreach (string id in ids)
                {
                    controller.OnGetShopId(DataConvert.ToInt(id));
                    if (!string.IsNullOrEmpty(id))
                    {
                        itemIds.Add(DataConvert.ToInt(id));
                    }
                }
                filter = new CheckFiterDTO { ListIds = itemIds, ShopId = DataConvert.ToInt(shop.Name) };
                filters.Add(filter);
            }
            // Checks only the list built for the last shop; every shop gets the same ids, so any
            // one of them stands for all.
            if (itemIds.Count <= 0)
            {
                MessageBox.Show("没有可检测的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool isNew = false;
            // The call reports through isNew whether a new form was created. An existing form is
            // called without filters, disposed and fetched again, so the filters always go to a
            // freshly shown form.
            ShopDoctorForm form = ShopDoctorForm.GetShopDoctorForm(ref isNew);
            if (isNew)
            {
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Activate();
                form.SetShopDoctorForm(filters);
                return;
            }
            form.SetShopDoctorForm();
            form.Dispose();
            ShopDoctorForm newForm = ShopDoctorForm.GetShopDoctorForm(ref isNew);
            newForm.Show();
            newForm.WindowState = FormWindowState.Normal;
            newForm.Activate();
            newForm.SetShopDoctorForm(filters);
        }
    }
}
