/*
 * Runs a five-item browser and client health check and lets the user fix each failed item from a
 * grid. btnCheck_Click hooks the controller's progress events, fills the grid, and starts or stops
 * the check, using the button text as the run state. The event handlers only store their values in
 * fields. myTimer1_Tick copies those fields onto the labels, progress bar and grid rows, and ends
 * the run when it sees the completion flag. A click on a row's link cell is matched on the link
 * text and sent to one of the lkb_Info handlers; each handler resets the rows whose link text it
 * owns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Common;
using NetShopEngine;


namespace NetShop.Client
{
    /// <summary>
    /// 电脑诊断
    /// </summary>
    public partial class ComputerUCL: UserControl
    {
        /// <summary>
        /// Used only to write the user setting in lkb_Info3_LinkClicked, inside that method's own
        /// transaction.
        /// </summary>
        private BaseController Controller = new BaseController ( );
        /// <summary>
        /// Parallel lists matched by position: entry i gives a grid row index, its result text and
        /// whether it passed. myTimer1_Tick reads all three with the same i.
        /// </summary>
        private IList<int> ComputerCheckIndexs = new List<int> ( );
        private IList<string> ComputerCheckStr = new List<string> ( );
        private IList<bool> ComputerCheckOk = new List<bool> ( );
        /// <summary>
        /// Cleared when the user stops a check. While it is false, InitCheckData resets the header
        /// labels.
        /// </summary>
        public bool IsRun = false;

        public ComputerUCL()
        {
            InitializeComponent();
            // The grid stays hidden until the first check starts.
            dgv_itemComputer.Visible = false;
        }

        public void InitCheckData(bool isNew)
        {
            // Shows only the title label, so the progress labels from an earlier run are hidden.
            if (!IsRun)
            {
                SetLbVisible(true, false, false);
            }
        }

        private void lkb_Info0_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = AppConfig.GetConfig("AppConfig", "TooltipUrl", "IE8");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void lkb_Info1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string erroeMsg;
            // On success, every row still showing the speed-up link is marked as passed, so the
            // grid matches the new state without running a new check.
            if (AppUtil.SpeedupIE(10, out erroeMsg))
            {
                foreach (DataGridViewRow row in dgv_itemComputer.Rows)
                {
                    if (row.Cells["edit"] != null && row.Cells["edit"].Value != null &&
                        row.Cells["edit"].Value.ToString().Trim() == "立即加速")
                    {
                        row.Cells["reason"].Value = "无需优化";
                        row.Cells["edit"].Value = "";
                        row.Cells["reason"].Style.ForeColor = Color.SeaGreen;
                        row.Cells["image"].Value = Properties.Resources.computerRight;
                    }
                }
                MessageBox.Show("IE加速成功", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("IE加速失败，" + erroeMsg, "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void lkb_Info2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The whole clear-and-update sequence shares one catch, so any failure is logged and
            // reported and no rows are marked as passed.
            try
            {
                ClearIECache();
                foreach (DataGridViewRow row in dgv_itemComputer.Rows)
                {
                    if (row.Cells["edit"].Value != null && row.Cells["edit"].Value.ToString().Trim() == "立即清除")
                    {
                        row.Cells["reason"].Value = "无需优化";
                        row.Cells["edit"].Value = "";
                        row.Cells["reason"].Style.ForeColor = Color.SeaGreen;
                        row.Cells["image"].Value = Properties.Resources.computerRight;
                    }
                }
                MessageBox.Show("清除IE缓存成功", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "清除IE缓存失败");
                MessageBox.Show("清除IE缓存失败，" + ex.Message.ToString());
            }
        }

        private void ClearIECache()
        {
            DirectoryInfo di = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
            // Walks every file under the cache folder, subfolders included.
            foreach (FileInfo fi in di.GetFiles("*.*", SearchOption.AllDirectories))
            {
                // Keeps files whose extension matches the pattern case-insensitively, so ".dat"
                // and ".INI" files are not deleted.
                if (Regex.IsMatch(fi.Extension, ".(dat|ini)", RegexOptions.IgnoreCase))
                    continue;
                // A file that cannot be deleted, for example one held open, is skipped silently
                // and the loop goes on with the rest.
                try
                {
                    fi.Delete();
                }
                catch
                {
                }
            }
            FileInfo fiBat = new FileInfo("Clear.bat");
            if (fiBat.Exists)
                fiBat.Attributes = FileAttributes.Normal;
            using (StreamWriter wr = fiBat.CreateText())
            {
                wr.WriteLine("@echo off");
                wr.Write("del /f /s /q \"{0}\"", Environment.GetFolderPath(Environment.SpecialFolder.InternetCache));
            }
        }

        private void lkb_Info3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var db = DbHelperFactory.GetDbHelper();
            // Tracks whether a transaction is open, so the catch rolls back only after
            // BeginTransaction succeeded and before Commit finished. An exception thrown later,
            // during the row loop or the message box, is logged without a rollback.
            bool inNewTransaction = false;
            try
            {
                db.BeginTransaction();
                inNewTransaction = true;
                // Writes the value "3" to the user configuration, inside the transaction.
                Controller.SetUserConfig(db, "NetShopSynch", "Basic", "MaxDownloadAndUploadEngine", "3");
                db.Commit();
                inNewTransaction = false;
                foreach (DataGridViewRow row in dgv_itemComputer.Rows)
                {
                    if (row.Cells["edit"].Value != null && row.Cells["edit"].Value.ToString().Trim() == "立即设置")
                    {
                        row.Cells["reason"].Value = "无需优化";
                        row.Cells["edit"].Value = "";
                        row.Cells["reason"].Style.ForeColor = Color.SeaGreen;
                        row.Cells["image"].Value = Properties.Resources.computerRight;
                    }
                }
                MessageBox.Show("修改最大上传下载任务连接数成功", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);  
                return;
            }
            catch (Exception ex)
            {
                if (inNewTransaction)
                {
                    db.Rollback();
                    inNewTransaction = false;
                }
                ExceptionLog.WriteLog(ex, "修改最大上传下载任务连接数失败");
                MessageBox.Show("修改最大上传下载任务连接数失败，" + ex.Message.ToString());  
            }
        }

        private void lkb_Info4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var showEditMemoryForm = new ShowEditMemoryForm();
            showEditMemoryForm.ShowDialog();
        }

        public delegate void MessageEventHandler(object sender, NewEventArgs e);
        public delegate void CloseEventHandler();

        public event MessageEventHandler MessageRunSend;
        public event CloseEventHandler Close;

        /// <summary>
        /// Snapshot of the latest progress event: current item count, error count, current item
        /// name and a completed fraction. myTimer1_Tick reads these fields on each tick.
        /// </summary>
        public int computerCheckIndex;
        public int computerCheckError;
        public string computerCheckName;
        public double computerCheckProgressNum;
        /// <summary>
        /// Set by the completion handler and cleared when a check starts. The next timer tick sees
        /// it, finishes the run and stops the timer.
        /// </summary>
        public bool computerCheckOver;

        /// <summary>
        /// A single controller instance serves every run. Its handlers are re-attached on each
        /// click of the check button.
        /// </summary>
        private CheckComputerWayController checkComputerWayController = new CheckComputerWayController();

        private void myClass_MessageSend(object o, NewEventArgs e)
        {
            computerCheckIndex = e.ComputerCheckIndex;
            computerCheckError = e.ComputerCheckError;
            computerCheckName = e.ComputerCheckName;
            computerCheckProgressNum = e.ComputerCheckProgressNum;

            // A null list in the event keeps the list from the earlier event. The field then
            // refers to the list object the event carries, so changes the sender makes to it later
            // also show on the next tick.
            if (e.ComputerCheckIndexs != null)
            {
                ComputerCheckIndexs = e.ComputerCheckIndexs;
            }
            if (e.ComputerCheckStr != null)
            {
                ComputerCheckStr = e.ComputerCheckStr;
            }
            if (e.ComputerCheckOk != null)
            {
                ComputerCheckOk = e.ComputerCheckOk;
            }
        }

        private void myClass_MessageCompletedSend(object o, NewEventArgs e)
        {
            // Needs a subscriber to MessageRunSend, because Invoke on an event with no handlers
            // throws. The completion call uses different arguments from the start call in
            // btnCheck_Click.
            MessageRunSend.Invoke(o, new NewEventArgs(2, 4));
            // Unlike the progress handler, these assignments take nulls too. A null index list
            // makes the timer skip the row updates.
            ComputerCheckIndexs = e.ComputerCheckIndexs;
            ComputerCheckStr = e.ComputerCheckStr;
            ComputerCheckOk = e.ComputerCheckOk;
            computerCheckOver = true;
        }

        /// <summary>
        /// Start time of the current run, used by myTimer1_Tick to show the elapsed time.
        /// </summary>
        private DateTime dtime = DateTime.Now;

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Removing each handler before adding it keeps exactly one subscription however many
            // times the button is clicked. Removing a handler that was never added does nothing.
            checkComputerWayController.MessageSend -= new CheckComputerWayController.MessageEventHandler(myClass_MessageSend);
            checkComputerWayController.MessageCompletedSend -= new CheckComputerWayController.MessageEventHandler(myClass_MessageCompletedSend);
            checkComputerWayController.MessageSend += new CheckComputerWayController.MessageEventHandler(myClass_MessageSend);
            checkComputerWayController.MessageCompletedSend += new CheckComputerWayController.MessageEventHandler(myClass_MessageCompletedSend);

            var worker = new BackgroundWorker();
            // The button text is the state: "检测" starts a run and "停止" asks for a stop. "停止中"
            // matches neither branch, so clicks do nothing until the timer restores "检测" after
            // completion.
            if (this.btnCheck.Text == "检测")
            {
                MessageRunSend.Invoke(sender, new NewEventArgs(1, 4));
                SetLbVisible(true, true, true);
                dtime = DateTime.Now;
                computerCheckOver = false;
                lb_title.Text = "正在检测：";
                progressBar.Value = 0;
                myTimer1.Start();
                this.dgv_itemComputer.Visible = true;
                this.btnCheck.Text = "停止";

                // The rows must exist before the run starts, because myTimer1_Tick writes results
                // into rows by index.
                BindDataGridView();

                // Stop(false) is called before the run starts; Stop(true) in the stop branch asks
                // the running check to stop.
                checkComputerWayController.Stop(false);
                checkComputerWayController.MyComputerCheck(worker);
                checkComputerWayController.setNumCount(0);
            }
            else if (this.btnCheck.Text == "停止")
            {
                IsRun = false;
                checkComputerWayController.Stop(true);
                // The button stays disabled until myTimer1_Tick sees computerCheckOver and turns
                // it back on.
                btnCheck.Enabled = false;
                this.btnCheck.Text = "停止中";
                lb_sp.Text = "正在停止性能检测...";
            }
        }

        private void BindDataGridView()
        {
            // A 1×1 bitmap acts as a blank placeholder in the status-image column until a result
            // arrives.
            Bitmap imageTrue = new Bitmap(1, 1);
            this.dgv_itemComputer.Rows.Clear();

            // The five rows are added in a fixed order, indexes 0 to 4. myTimer1_Tick relies on
            // this order when it picks the link text for each index. Header cells show 1 to 5.
            int index = dgv_itemComputer.Rows.Add();
            DataGridViewRow versionRow = dgv_itemComputer.Rows[index];
            versionRow.HeaderCell.Value = (index + 1).ToString();
            versionRow.Cells["name"].Value = "检测IE浏览器的版本";
            versionRow.Cells["image"].Value = imageTrue;

            index = dgv_itemComputer.Rows.Add();
            DataGridViewRow speedRow = dgv_itemComputer.Rows[index];
            speedRow.HeaderCell.Value = (index + 1).ToString();
            speedRow.Cells["name"].Value = "测试IE浏览器的速度";
            speedRow.Cells["image"].Value = imageTrue;

            index = dgv_itemComputer.Rows.Add();
            DataGridViewRow cacheRow = dgv_itemComputer.Rows[index];
            cacheRow.HeaderCell.Value = (index + 1).ToString();
            cacheRow.Cells["name"].Value = "检测IE浏览器的缓存";
            cacheRow.Cells["image"].Value = imageTrue;

            index = dgv_itemComputer.Rows.Add();
            DataGridViewRow taskLimitRow = dgv_itemComputer.Rows[index];
            taskLimitRow.HeaderCell.Value = (index + 1).ToString();
            taskLimitRow.Cells["name"].Value = "检测甩手掌柜上传下载最大并发任务数";
            taskLimitRow.Cells["image"].Value = imageTrue;

            index = dgv_itemComputer.Rows.Add();
            DataGridViewRow virtualMemoryRow = dgv_itemComputer.Rows[index];
            virtualMemoryRow.HeaderCell.Value = (index + 1).ToString();
            virtualMemoryRow.Cells["name"].Value = "检测虚拟内存";
            virtualMemoryRow.Cells["image"].Value = imageTrue;
        }

        public void SetProgressBar(int value)
        {
            progressBar.Value = 0;
        }

        /// <summary>
        /// The first flag controls the title label, the second the current-item label, and the
        /// third the count, error, and elapsed-time labels together.
        /// </summary>
        private void SetLbVisible(bool isOver, bool prdMsg, bool checkInfo)
        {
            lb_title.Visible = isOver;
            lb_sp.Visible = prdMsg;
            lb_errorName.Visible = checkInfo;
            lb_errorNum.Visible = checkInfo;
            lb_countTitle.Visible = checkInfo;
            lb_count.Visible = checkInfo;
            lb_time.Visible = checkInfo;
            lb_timeTitle.Visible = checkInfo;
        }

        private void myTimer1_Tick(object sender, EventArgs e)
        {
            TimeSpan elapsed = DateTime.Now - dtime;
            // Hours come from TotalHours, so the count goes past 24. For example, 1 h 5 min 3 s
            // elapsed shows "01:05:03".
            this.lb_time.Text = string.Format("{0}:{1}:{2}", ((int)elapsed.TotalHours).ToString().PadLeft(2, '0'),
                elapsed.Minutes.ToString().PadLeft(2, '0'),
                elapsed.Seconds.ToString().PadLeft(2, '0'));

            SetLbVisible(true, true, true);
            this.lb_sp.Text = computerCheckName;
            this.lb_count.Text = computerCheckIndex.ToString();
            this.lb_errorNum.Text = computerCheckError.ToString();
            // The fraction is scaled to the bar's 0–1000 range; 0.37 becomes 370. Values outside
            // (0, 1] leave the bar as it is.
            if (computerCheckProgressNum <= 1 && computerCheckProgressNum > 0)
            {
                progressBar.Value = Convert.ToInt32(1000 * computerCheckProgressNum);
            }
            if (computerCheckOver)
            {
                progressBar.Value = 1000;
                this.btnCheck.Text = "检测";
                this.btnCheck.Enabled = true;
                this.SetLbVisible(true, false, true);
                this.lb_title.Text = computerCheckName;
                // The count label is set to the fixed number of grid rows at the end.
                this.lb_count.Text = "5";
                // A run that ends within the first second shows "00:00:01" instead of zero.
                if (this.lb_time.Text.Trim() == "00:00:00")
                {
                    this.lb_time.Text = "00:00:01";
                }
                lb_title.Text = "性能检测已完成";
                myTimer1.Stop();
            }
            if (ComputerCheckIndexs != null)
            {
                for (int i = 0; i < ComputerCheckIndexs.Count; i++)
                {
                    // A negative index ends the scan. Entries after it are ignored.
                    if (ComputerCheckIndexs[i]<0)
                    {
                        break;
                    }
                    // An index past the last row ends the whole tick handler, because this loop is
                    // the handler's last step.
                    if (ComputerCheckIndexs[i] >= dgv_itemComputer.Rows.Count)
                    {
                        return;
                    }
                    DataGridViewRow row = dgv_itemComputer.Rows[ComputerCheckIndexs[i]];
                    // A row is marked as failed only when a pass flag exists at the same position
                    // and is false. If the flag list is shorter, the row is shown as passed.
                    if (i < ComputerCheckOk.Count && !ComputerCheckOk[i])
                    {
                        if (i < ComputerCheckStr.Count)
                        {
                            row.Cells["reason"].Value = ComputerCheckStr[i];
                        }
                        row.Cells["reason"].Style.ForeColor = Color.Red;
                        row.Cells["image"].Value = Properties.Resources.computerError;
                        // The link text depends on the row index from BindDataGridView and is also
                        // the key dgv_itemComputer_CellMouseDown uses to choose a fix handler.
                        if (ComputerCheckIndexs[i] == 0)
                        {
                            row.Cells["edit"].Value = "立即升级";
                        }
                        else if (ComputerCheckIndexs[i] == 1)
                        {
                            row.Cells["edit"].Value = "立即加速";
                        }
                        else if (ComputerCheckIndexs[i] == 2)
                        {
                            row.Cells["edit"].Value = "立即清除";
                        }
                        else if (ComputerCheckIndexs[i] == 3)
                        {
                            row.Cells["edit"].Value = "立即设置";
                        }
                        else if (ComputerCheckIndexs[i] == 4)
                        {
                            row.Cells["edit"].Value = "查看设置方法";
                        }
                    }
                    else
                    {
                        row.Cells["reason"].Value = "无需优化";
                        row.Cells["edit"].Value = "";
                        row.Cells["reason"].Style.ForeColor = Color.SeaGreen;
                        row.Cells["image"].Value = Properties.Resources.computerRight;
                    }
                }
            }
        }

        public void SetRunState(bool enable)
        {
            this.btnCheck.Enabled = !enable;
        }

        public void StopCheck()
        {
            // Forcing the text to "停止" makes the call below take the stop branch whatever the
            // current state is; that branch never reads the sender or the arguments.
            this.btnCheck.Text = "停止";
            btnCheck_Click(null, null);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Needs a subscriber, because Invoke on an event with no handlers throws.
            Close.Invoke();
        }

        private void dgv_itemComputer_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Negative indexes come from clicks on header cells and are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (dgv_itemComputer.Columns[e.ColumnIndex].Name == "edit")
                {
                    #region link click
                    // Rows that passed have an empty or null link value. A null value returns
                    // early, and an empty string matches none of the checks below.
                    if (dgv_itemComputer.Rows[e.RowIndex].Cells["edit"].Value == null)
                    {
                        return;
                    }
                    // Dispatches on the displayed link text, not on the row index, so each fix
                    // handler runs only while its row still shows that text.
                    if (dgv_itemComputer.Rows[e.RowIndex].Cells["edit"].Value.ToString() == "立即升级")
                    {
                        lkb_Info0_LinkClicked(null, null);
                    }
                    if (dgv_itemComputer.Rows[e.RowIndex].Cells["edit"].Value.ToString() == "立即加速")
                    {
                        lkb_Info1_LinkClicked(null, null);
                    }
                    if (dgv_itemComputer.Rows[e.RowIndex].Cells["edit"].Value.ToString() == "立即清除")
                    {
                        lkb_Info2_LinkClicked(null, null);
                    }
                    if (dgv_itemComputer.Rows[e.RowIndex].Cells["edit"].Value.ToString() == "立即设置")
                    {
                        lkb_Info3_LinkClicked(null, null);
                    }
                    if (dgv_itemComputer.Rows[e.RowIndex].Cells["edit"].Value.ToString() == "查看设置方法")
                    {
                        lkb_Info4_LinkClicked(null, null);
                    }
                    #endregion
                }
            }
        }


        public void Stop()
        {

        }
    }
}
