/*
 * Runs the data upgrade on a background worker while a timer animates a label and a progress bar,
 * and closes the form when the worker finishes. The worker passes progressBarValue and displayInfo
 * by reference to DataUpdateController.OnUpdate, and each timer tick reads them on the UI thread.
 * The form cannot be closed before then, and a failure during the update is logged and shown
 * before it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class DataUpdateForm : Form
    {
        private int progressBarValue;
        private int dotCount;
        /// <summary>
        /// Gate for FormClosing; only the completion handler sets it true, so the window cannot be
        /// closed mid-update.
        /// </summary>
        private bool updateFinish;
        private NetShop.Common.DataUpdateController controller;
        private string displayInfo = "系统正在升级，可能需要一段时间更新数据，请耐心等候";

        public DataUpdateForm()
        {
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            controller = new NetShop.Common.DataUpdateController();
            updateFinish = false;
            this.myBackgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(myBackgroundWorker1_RunWorkerCompleted);
        }

        private void DataUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!updateFinish)
            {
                e.Cancel = true;
            }
        }

        private void myTimer1_Tick(object sender, EventArgs e)
        {
            ChangeProgress();
        }

        private void ChangeProgress()
        {
            // dotCount cycles 0..15: each tick adds one '>', and the tick after 15 resets the
            // suffix to empty.
            if (dotCount >= 15)
            {
                dotCount = 0;
            }
            else
            {
                dotCount++;
            }

            string dots = "";
            for (int i = 0; i < dotCount; i++)
            {
                dots += ">";
            }
            this.myLblInfo.Text = displayInfo + dots;
            // ProgressBar rejects values outside Minimum..Maximum, which are left at the default
            // 0..100 here.
            this.progressBar1.Value = progressBarValue;
        }

        private void DataUpdateForm_Load(object sender, EventArgs e)
        {
            this.myTimer1.Enabled = true;
            updateFinish = false;
            this.myBackgroundWorker1.RunWorkerAsync();
        }

        private void myBackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                controller.OnUpdate(ref progressBarValue, ref displayInfo);
                e.Result = null;
            }
            catch (Exception ex)
            {
                // The exception becomes the result rather than being rethrown, so the completed
                // handler finds it in e.Result.
                e.Result = ex;
            }
        }

        private void myBackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Set before Close so that DataUpdateForm_FormClosing lets this close go through.
            updateFinish = true;
            this.myTimer1.Enabled = false;
            if (e.Result != null && e.Result is Exception)
            {
                DataUpdateFinish(false, e.Result as Exception);
            }
            this.Close();
        }

        private void DataUpdateFinish(bool updateSuc, Exception ex)
        {
            if (!updateSuc)
            {
                NetShopEngine.ExceptionLog.WriteLog(ex, "数据升级时出现意外错误");
                MessageBox.Show("数据升级时出现意外错误，请联系客服解决问题", "数据升级失败");
            }
        }
    }
}
