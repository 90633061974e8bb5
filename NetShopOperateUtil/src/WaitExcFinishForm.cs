/*
 * Runs an IWaitExcFinish job on a background thread while a modal dialog shows its progress.
 * BeginExc starts the thread and a UI timer, then blocks in ShowDialog. Each tick polls the job's
 * progress and text, and closes the dialog once the thread has ended and the job no longer reports
 * InExc. Only a job that finished that way leaves its ExcResult in Tag.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 等待长时间工作结束的窗体：BeginExc 在后台线程中执行工作，窗体以对话框显示其进度，工作结束后关闭；
    /// 结果（ExcResult）放在 Tag 中
    /// </summary>
    public class WaitExcFinishForm : Form
    {
        private readonly Label lblInfo = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Button btnClose = new Button();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, so timer_Tick can update the controls directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private IWaitExcFinish waitExc;
        private Thread thread;

        public WaitExcFinishForm()
            : this(false)
        {
        }

        /// <param name="canClose">是否可以不等工作结束就关闭窗体（工作在后台继续，Tag 为 null）</param>
        public WaitExcFinishForm(bool canClose)
        {
            this.Icon = LoginOnLine.GetIcon();
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Without canClose the title bar has no close box and no button shows, so the dialog
            // stays until the job ends.
            this.ControlBox = canClose;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, canClose ? 100 : 70);

            this.lblInfo.Location = new Point(12, 10);
            this.lblInfo.Size = new Size(336, 20);
            this.progressBar.Location = new Point(12, 36);
            this.progressBar.Size = new Size(336, 20);
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(273, 66);
            this.btnClose.Visible = canClose;
            this.btnClose.Click += delegate { this.Close(); };

            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnClose);
            this.timer.Tick += new EventHandler(this.timer_Tick);
        }

        /// <summary>
        /// 执行工作，显示进度直到工作结束（或用户关闭窗体）
        /// </summary>
        public void BeginExc(IWaitExcFinish waitExc, object args)
        {
            this.waitExc = waitExc;
            // Tag is cleared first so a reused form never returns an earlier result.
            this.Tag = null;
            this.Text = waitExc.ExcName;
            this.lblInfo.Text = waitExc.CurOpereateInfo;
            // A MaxProgress or TimerInterval of zero or less falls back to 100, meaning 100 ms for
            // the timer.
            this.progressBar.Maximum = waitExc.MaxProgress > 0 ? waitExc.MaxProgress : 100;
            this.progressBar.Value = 0;
            this.timer.Interval = waitExc.TimerInterval > 0 ? waitExc.TimerInterval : 100;

            this.thread = new Thread(delegate()
            {
                try
                {
                    waitExc.BeginExc(args);
                }
                catch (Exception ex)
                {
                    // An exception is handed to the job's EndExc with success false instead of
                    // escaping the thread.
                    waitExc.EndExc(false, ex, null);
                }
            });
            this.thread.IsBackground = true;
            // The apartment state can only be set before Start; STA lets the job use components
            // that require a single-threaded apartment.
            this.thread.SetApartmentState(ApartmentState.STA);
            this.thread.Start();
            this.timer.Start();
            // ShowDialog blocks here until timer_Tick or the close button ends the dialog.
            this.ShowDialog();
            this.timer.Stop();
            // After an early close by the user the job may still be running, so Tag stays null.
            if (!this.thread.IsAlive && !waitExc.InExc)
            {
                this.Tag = waitExc.ExcResult;
            }
        }

        /// <summary>
        /// 多个参数时，合为一个参数数组交给工作
        /// </summary>
        public void BeginExc(IWaitExcFinish waitExc, object arg1, object arg2, params object[] args)
        {
            // For example, BeginExc(w, a, b, c) hands the job one array {a, b, c}, and with only a
            // and b it is {a, b}.
            object[] allArgs = new object[args.Length + 2];
            allArgs[0] = arg1;
            allArgs[1] = arg2;
            args.CopyTo(allArgs, 2);
            BeginExc(waitExc, allArgs);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!this.thread.IsAlive && !this.waitExc.InExc)
            {
                // Setting DialogResult ends the modal loop started by ShowDialog.
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            int max = this.progressBar.Maximum;
            if (this.waitExc.AutoChangeProgerss)
            {
                // Auto progress counts up by one per tick and wraps: with max 100, 99 goes to 100
                // and 100 goes to 0.
                this.waitExc.CurProgress = this.waitExc.CurProgress >= max ? 0 : this.waitExc.CurProgress + 1;
            }
            // The value is clamped to 0..max because a ProgressBar rejects values outside its
            // range.
            this.progressBar.Value = Math.Max(0, Math.Min(max, this.waitExc.CurProgress));
            this.lblInfo.Text = this.waitExc.CurOpereateInfo;
        }
    }
}
