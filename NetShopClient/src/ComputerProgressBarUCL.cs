/*
 * A user control that starts and stops a computer performance check run by
 * CheckComputerWayController and shows its progress. The controller's progress events are copied
 * into the public computerCheck fields. A timer reads those fields on each tick to update the
 * labels and the 0–1000 progress bar, so the display changes only on ticks. The button caption
 * doubles as the state: 检测 starts a run, 停止 requests a stop, and 正在停止 does nothing further.
 * Completion is relayed through this control's own two events.
 */
using NetShop.Client.Controller;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class ComputerProgressBarUCL : UserControl
    {
        public delegate void MessageEventHandler(object sender, NewEventArgs e);
        public int computerCheckIndex = 0;
        public int computerCheckError = 0;
        public string computerCheckName;
        public double computerCheckProgressNum;
        public Boolean computerCheckOver;
        private event MessageEventHandler runSendHandler;
        private event MessageEventHandler completedSendHandler;

        /// <summary>
        /// Add and remove lock on the control instance, so concurrent subscriptions cannot lose
        /// updates to the backing delegate.
        /// </summary>
        public event MessageEventHandler MessageRunSend
        {
            add
            {
                lock (this)
                {
                    runSendHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    runSendHandler -= value;
                }
            }

        }
        public event MessageEventHandler MessageCompletedSend
        {
            add
            {
                lock (this)
                {
                    completedSendHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    completedSendHandler -= value;
                }
            }

        }
        private BaseController Controller = new BaseController();
        private CheckComputerWayController checkComputerWayController = new CheckComputerWayController();
        public bool isRun;

        public ComputerProgressBarUCL()
        {
            InitializeComponent();//初始化
        }

        /// <summary>
        /// Forces the caption to 停止 before calling the click handler, so the handler always takes
        /// the stop branch, even when no check is running.
        /// </summary>
        public void StopCheck()
        {
            this.btnCheck.Text = "停止";
            btnCheck_Click(null, null);
        }

        //检测过程
        void myClass_MessageSend(object o, NewEventArgs e)
        {
            computerCheckIndex = e.ComputerCheckIndex;
            computerCheckError = e.ComputerCheckError;
            computerCheckName = e.ComputerCheckName;
            computerCheckProgressNum = e.ComputerCheckProgressNum;
            computerCheckOver = e.ComputerCheckOver;
        }

        //检测完成
        void myClass_MessageCompletedSend(object o, NewEventArgs e)
        {
            // MessageRunSend subscribers receive a new NewEventArgs(2, 4) first.
            // MessageCompletedSend subscribers then receive the controller's original arguments.
            // Both delegates are invoked directly.
            runSendHandler(o, new NewEventArgs(2, 4));
            completedSendHandler(o, e);
        }

        //开始\结束检测
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Removing before adding keeps exactly one subscription per handler however many times
            // the button is clicked, because removing an absent delegate does nothing and
            // delegates with the same target and method compare equal.
            checkComputerWayController.MessageSend -= new CheckComputerWayController.MessageEventHandler(myClass_MessageSend);
            checkComputerWayController.MessageSend += new CheckComputerWayController.MessageEventHandler(myClass_MessageSend);

            checkComputerWayController.MessageCompletedSend -= new CheckComputerWayController.MessageEventHandler(myClass_MessageCompletedSend);
            checkComputerWayController.MessageCompletedSend += new CheckComputerWayController.MessageEventHandler(myClass_MessageCompletedSend);

            BackgroundWorker b = new BackgroundWorker();          
            if (btnCheck.Text == "检测")
            {
                lb_title.Text = "正在检测：";
                progressBar.Value = 0;
                // Cleared before the timer starts, because a true left over from the previous run
                // would make the first tick stop the timer at once.
                computerCheckOver = false;
                myTimer1.Start();
                this.btnCheck.Text = "停止";
                // Stop(false) comes before the start, mirroring the Stop(true) call in the stop
                // branch. The BackgroundWorker created above is handed to the controller here.
                checkComputerWayController.Stop(false);
                checkComputerWayController.MyComputerCheck(b);
                checkComputerWayController.setNumCount(0);
            }
            else if (btnCheck.Text == "停止")
            {
                isRun = false;
                checkComputerWayController.Stop(true);
                btnCheck.Enabled = false;
                btnCheck.Text = "正在停止";
                lb_sp.Text = "正在停止性能检测...";

            }
        }

        public void SetProgressBar(int value)
        {
            progressBar.Value = 0;
        }

        private void SetLbVisible(bool prdMsg, bool checkCount, bool imgCount, bool errorCount)
        {
            this.lb_sp.Visible = prdMsg;
            this.lb_countTitle.Visible = checkCount;
            this.lb_count.Visible = checkCount;
            this.lb_errorName.Visible = errorCount;
            this.lb_errorNum.Visible = errorCount;
        }

        //检测过程Tick
        private void myTimer1_Tick(object sender, EventArgs e)
        {
            SetLbVisible(true, true, true, true);
            lb_sp.Text = computerCheckName;
            lb_count.Text = computerCheckIndex.ToString();
            this.lb_errorNum.Text = computerCheckError.ToString();
            // Only fractions in (0, 1] move the bar: 0.25 gives 250 of the 1000 maximum, while 0
            // or values above 1 leave the bar unchanged.
            if (computerCheckProgressNum <= 1 && computerCheckProgressNum > 0)
            {
                this.progressBar.Value = Convert.ToInt32(1000 * computerCheckProgressNum);
            }
            // When the run ends, the caption returns to 检测 so the next click starts a new run, and
            // polling stops.
            if (computerCheckOver)
            {
                this.btnCheck.Text = "检测";
                this.myTimer1.Stop();
            }
        }

        //初始化
        private void ProgressBarUCL_Load(object sender, EventArgs e)
        {
            SetLbVisible(false, false, false, false);
        }

        private void CheckProgressBarUCL_Resize(object sender, EventArgs e)
        {
            // Leaves 140 pixels to the right of the bar for the check button.
            this.progressBar.Width = this.Width - 140;
        }

        /// <summary>
        /// Passing true disables the check button and passing false enables it.
        /// </summary>
        public void SetRunState(Boolean enable)
        {
            btnCheck.Enabled = !enable;
        }
        public void isVisble()
        {

        }
    }
}
