/*
 * Runs a caller-supplied delegate on a BackgroundWorker while a modal dialog animates a label and
 * a looping progress bar, then hands the delegate's result back to the caller. Start stores the
 * task text and delegate, enables the timer, launches the worker with the parameter array and
 * blocks in ShowDialog. On the UI thread the timer reveals the form after a short delay and drives
 * the animation. The worker writes _returnObj; its completion reaches AfterFinish, which stops the
 * timer, sets DialogResult and closes the dialog so Start can return.
 */
using System;
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    public class ExcuteUseProgessBarForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblTaskInfo;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Number of '&gt;' markers appended to the label, kept between 0 and 15 by SetCurProgress;
        /// it is never reset, so a reused form resumes the cycle where the last run stopped.
        /// </summary>
        int _dotCount = 0;
        string _taskInfo;
        /// <summary>
        /// Set in the Load handler and compared against the current time on each tick to decide
        /// when to reveal the form.
        /// </summary>
        DateTime _beginTime;
        ExcuteDelegate _excuteDelegate;
        object _returnObj;

        /// <summary>
        /// timer1 is the only component created with the container here; the controls are released
        /// through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox off and the minimum and maximum size both 340x124, the dialog has no
        /// close button and cannot be resized, so AfterFinish is the only path that closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcuteUseProgessBarForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblTaskInfo = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(6, 46);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(324, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lblTaskInfo
            // 
            this.lblTaskInfo.AutoSize = true;
            this.lblTaskInfo.Location = new System.Drawing.Point(6, 21);
            this.lblTaskInfo.Name = "lblTaskInfo";
            this.lblTaskInfo.Size = new System.Drawing.Size(29, 12);
            this.lblTaskInfo.TabIndex = 1;
            this.lblTaskInfo.Text = "正在";
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ExcuteUseProgessBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 99);
            this.ControlBox = false;
            this.Controls.Add(this.lblTaskInfo);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(340, 124);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 124);
            this.Name = "ExcuteUseProgessBarForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进度条窗体";
            this.Load += new System.EventHandler(this.ExcuteUseProgessBarForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ExcuteUseProgessBarForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
        }

        /// <summary>
        /// Blocks in ShowDialog until AfterFinish closes the form, then returns the job's result,
        /// or null if the job threw. The interval is the animation tick in milliseconds.
        /// </summary>
        public object Start(string taskName, int interval, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            this.Text = taskName;
            _taskInfo = "正在" + taskName + "，请稍候";
            _excuteDelegate = excuteDelegate;
            // Cleared so a reused form never hands back an earlier run's result.
            _returnObj = null;
            this.TopMost = true;
            timer1.Interval = interval;
            timer1.Enabled = true;
            // Started before ShowDialog; completion is marshalled through the dialog's message
            // loop, so it cannot close the form before it is shown.
            backgroundWorker1.RunWorkerAsync(parms);
            this.ShowDialog();
            return _returnObj;
        }

        /// <summary>
        /// Follows the same sequence as the overload above but leaves timer1.Interval as it is,
        /// including any value set by an earlier Start call on the same form.
        /// </summary>
        public object Start(string taskName, ExcuteDelegate excuteDelegate, params object[] parms)
        {
            this.Text = taskName;
            _taskInfo = "正在" + taskName + "，请稍候";
            _excuteDelegate = excuteDelegate;
            _returnObj = null;
            this.TopMost = true;
            // Keeps the designer's 200 ms tick.
            timer1.Enabled = true;
            backgroundWorker1.RunWorkerAsync(parms);
            this.ShowDialog();
            return _returnObj;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The form loads fully transparent and is revealed only after 0.2 seconds, so a quick
            // job finishes without the dialog flashing up.
            if (this.Opacity < 0.1)
            {
                if ((DateTime.Now - _beginTime).TotalSeconds > 0.2)
                {
                    // Dropping TopMost at reveal time keeps the visible dialog from staying above
                    // other applications' windows.
                    this.TopMost = false;
                    this.Opacity = 1;
                }
            }

            SetCurProgress();
        }

        private void SetCurProgress()
        {
            // Cycles 0 to 15 markers: the 16th tick after a reset drops back to none.
            if (_dotCount >= 15)
            {
                _dotCount = 0;
            }
            else
            {
                _dotCount++;
            }
            // For example, when _dotCount is 3 the label reads _taskInfo followed by ">>>".
            string dot = "";
            for (int i = 0; i < _dotCount; i++)
            {
                dot += ">";
            }
            lblTaskInfo.Text = _taskInfo + dot;
            // Wraps to Minimum at Maximum, so the bar loops rather than tracking real progress.
            if (this.progressBar.Value < this.progressBar.Maximum)
                this.progressBar.Value += 1;
            else
            {
                if (this.progressBar.Value >= this.progressBar.Maximum)
                {
                    this.progressBar.Value = this.progressBar.Minimum;
                }
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            object[] parms = null;
            if (e.Argument != null)
            {
                // A non-array argument leaves parms null for the delegate.
                parms = e.Argument as object[];
            }
            // An exception here surfaces as e.Error in RunWorkerCompleted and leaves _returnObj
            // null.
            _returnObj = _excuteDelegate(parms);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is normally raised on the thread that called RunWorkerAsync,
            // which makes the direct call the usual path; Invoke covers a call from another thread
            // and blocks it until AfterFinish returns.
            if (this.InvokeRequired)
            {
                AfterFinishDelegate afterFinishD = new AfterFinishDelegate(AfterFinish);
                this.Invoke(afterFinishD, new object[] { e.Error });
            }
            else
            {
                AfterFinish(e.Error);
            }
        }

        private delegate void AfterFinishDelegate(Exception error);

        private void AfterFinish(Exception error)
        {
            this.TopMost = false;
            timer1.Enabled = false;
            // Start ignores DialogResult and returns _returnObj, which is still null after a
            // throw.
            if (error == null)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The message box is modal over the dialog, so Start does not return until the
                // user dismisses it.
                Renrafen.CommonUtil.Log.WriteLog(error);
                MessageBox.Show(this.Text + "失败，", error.Message);
                this.DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        private void ExcuteUseProgessBarForm_Load(object sender, EventArgs e)
        {
            // Paired with the reveal in timer1_Tick.
            this.Opacity = 0;
            _beginTime = DateTime.Now;
        }
    }
}
