/*
 * Shows a small always-on-top notice at the bottom-right of the primary screen's working area,
 * filled by one of four public Init methods: order counts from auto download, a task
 * initialisation failure, a task download failure, or an upload failure. Each Init method resets
 * messageCount, stacks rows of labels under lblTitle, hooks MouseEnter on the controls that exist
 * by then and starts tmrFormShow. The timer counts ticks in ShowTime, fades the form after a delay
 * and closes it once it is fully transparent; pointing at the form restores it, and leaving starts
 * the countdown again. WndProc stops the window from being dragged by its caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Controls;
using NetShopEngine;

namespace NetShop.Synch
{
    public partial class RemindMessageForm : Form
    {
        /// <summary>
        /// Win32 hit-test message and its caption and client-area results, used only by WndProc.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
        private const int HTCLIENT = 1;
        private const int HTCAPTION = 2;

        /// <summary>
        /// Rows added so far by the current Init method; each new row's vertical offset is computed
        /// from it, so every Init method sets it back to 0 first.
        /// </summary>
        int messageCount;
        /// <summary>
        /// Timer ticks since the form was shown or last pointed at; fading starts once it passes
        /// 500.
        /// </summary>
        int ShowTime;

        /// <summary>
        /// 构造方法
        /// </summary>
        public RemindMessageForm()
        {
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            // Puts the window flush against the right and bottom of the working area: with a 1920
            // by 1040 working area and a 230 by 150 window the corner lands at (1690, 890).
            this.SetDesktopLocation(Screen.PrimaryScreen.WorkingArea.Size.Width - this.Width, Screen.PrimaryScreen.WorkingArea.Size.Height - this.Height);
            ShowTime = 0;
            // Ten milliseconds per tick, the same interval the designer sets; the fade timings in
            // tmrFormShow_Tick are counted in these ticks.
            tmrFormShow.Interval = 10;
        }

        /// <summary>
        /// 根据各类订单个数初始化控件
        /// </summary>
        /// <param name="dicOrderCounts">各类订单个数</param>
        public void InitializeMessageLabelsForAutoDownload(Dictionary<string, int> dicOrderCounts)
        {
            this.Text = "订单自动下载提示";
            messageCount = 0;

            lblTitle.Text = "您最近待办的事项有：";

            //先显示等待卖家发货的订单个数
            string waitSellerSendGoodsType = OperateUtil.OnlineOrderTypeEnum.等待卖家发货.ToString();
            // The dictionary indexer throws KeyNotFoundException when a key is missing, so the
            // caller must supply all three order types, even those with a count of 0.
            InitializeLabelsForAutoDownload(dicOrderCounts[waitSellerSendGoodsType], "等待您发货");

            //再显示等待卖家退款的订单个数
            string waitSellerRefundmentOpt = OperateUtil.InRefundmentOptEnum.退款中.ToString();
            InitializeLabelsForAutoDownload(dicOrderCounts[waitSellerRefundmentOpt], "等待您退款");

            //再显示等待买卖互评订单个数
            string waitMutalRate = OperateUtil.OnlineOrderTypeEnum.等待买卖互评.ToString();
            InitializeLabelsForAutoDownload(dicOrderCounts[waitMutalRate], "等待您评价");

            // Runs after the rows are added so the new labels get the handler too; without it,
            // moving onto a label would not stop the fade.
            foreach (Control child in this.Controls)
            {
                child.MouseEnter += new EventHandler(RemindMessageForm_MouseEnter);
            }
            tmrFormShow.Start();
        }

        /// <summary>
        /// 根据指定的参数初始化窗体的lable
        /// </summary>
        /// <param name="count"></param>
        /// <param name="OrderType"></param>
        private void InitializeLabelsForAutoDownload(int count,string OrderType)
        {
            // A count of 0 or less adds nothing and leaves messageCount unchanged, so the rows
            // that are shown stay next to each other with no gap.
            if (count > 0)
            {
                MyLabel lblMustHaveActionAmount = new MyLabel();
                // Rows are 21 pixels apart, starting 25 below the title: with the title at (7, 9)
                // the first row sits at y 34 and the second at y 55.
                lblMustHaveActionAmount.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y + 25 + messageCount * 21);
                lblMustHaveActionAmount.Size = new Size(17, 12);
                lblMustHaveActionAmount.Text = "有";

                this.Controls.Add(lblMustHaveActionAmount);

                MyLabel lblCount = new MyLabel();
                lblCount.ForeColor = Color.Brown;
                lblCount.Location = new Point(lblMustHaveActionAmount.Location.X + lblMustHaveActionAmount.Size.Width, lblMustHaveActionAmount.Location.Y);
                lblCount.Size = new Size(30, 12);
                lblCount.TextAlign = ContentAlignment.MiddleCenter;
                lblCount.Font = new Font("宋体", 9, FontStyle.Bold, GraphicsUnit.Point, 134);
                lblCount.Text = count.ToString();
                this.Controls.Add(lblCount);
                MyLabel lblHang = new MyLabel();
                lblHang.Location = new Point(lblCount.Location.X + lblCount.Size.Width, lblMustHaveActionAmount.Location.Y);
                lblHang.Size = new Size(41, 12);
                lblHang.Text = "笔交易";
                this.Controls.Add(lblHang);
                MyLabel lblWaitSellerSendGoodsText = new MyLabel();
                // The four labels sit side by side; from x 7 the count starts at 24, the text 笔交易
                // at 54, and the order description at 103 after an 8-pixel gap.
                lblWaitSellerSendGoodsText.Location = new Point(lblHang.Location.X + lblHang.Size.Width + 8, lblMustHaveActionAmount.Location.Y);
                lblWaitSellerSendGoodsText.Size = new Size(77, 12);
                lblWaitSellerSendGoodsText.Text = OrderType;
                this.Controls.Add(lblWaitSellerSendGoodsText);
                messageCount += 1;
            }
        }

        /// <summary>
        /// 根据DownloadTask实体初始化控件
        /// </summary>
        /// <param name="downloadTask"></param>
        public void InitializeMessageLabelsForDownloadFail(IDownloadTask downloadTask)
        {
            this.Text = "任务初始化失败提示";
            messageCount = 0;

            lblTitle.Text = "任务初始化失败：";

            // The three rows read "shopName", "contentType" turned into a display name through
            // ContentTypeGetter, and "taskName", whose value label is 40 high to leave room for
            // wrapped lines.
            InitializeLabels("所属网店：", downloadTask.DownloadTaskEntity.GetString("shopName"), 12);
            InitializeLabels("数据类型：", ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(downloadTask.DownloadTaskEntity.GetString("contentType"))), 12);
            InitializeLabels("任务名称：", downloadTask.DownloadTaskEntity.GetString("taskName"), 40);

            foreach (Control child in this.Controls)
            {
                child.MouseEnter += new EventHandler(RemindMessageForm_MouseEnter);
            }
            tmrFormShow.Start();
        }

        /// <summary>
        /// 根据DownloadTask实体初始化控件
        /// </summary>
        /// <param name="entTask"></param>
        public void InitializeMessageLabelsForDownloadTaskFail(Entity entTask)
        {
            this.Text = "任务下载失败提示";
            messageCount = 0;
            // The entity's "downloadFailMsg" field becomes the heading, in place of the fixed text
            // used for initialisation failures.
            lblTitle.Text = entTask.GetString("downloadFailMsg");

            InitializeLabels("所属网店：", entTask.GetString("shopName"), 12);
            InitializeLabels("数据类型：", ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(entTask.GetString("contentType"))), 12);
            InitializeLabels("名    称：", entTask.GetString("taskName"), 40);

            foreach (Control child in this.Controls)
            {
                child.MouseEnter += new EventHandler(RemindMessageForm_MouseEnter);
            }
            tmrFormShow.Start();
        }

        /// <summary>
        /// 根据上传失败的任务数初始化控件
        /// </summary>
        /// <param name="count"></param>
        public void InitializeMessageLabelsForUploadFail(int count)
        {
            this.Text = "任务上传失败提示";
            messageCount = 0;
            // No extra rows are added, so the title is moved 15 pixels down and made 100 high to
            // hold the whole wrapped sentence.
            lblTitle.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y + 15);
            lblTitle.Height = 100;
            lblTitle.Text = "    有" + count + "条任务上传失败，您可以再次“开始上传”指定任务";
            foreach (Control child in this.Controls)
            {
                child.MouseEnter += new EventHandler(RemindMessageForm_MouseEnter);
            }
            tmrFormShow.Start();
        }

        /// <summary>
        /// 初始化窗体的每一行信息
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="height"></param>
        private void InitializeLabels(string name, string value, int height)
        {
            //初始化Label
            MyLabel lblName = new MyLabel();
            // These rows start 40 below the title, 15 lower than the order-count rows: with the
            // title at y 9 they fall at 49, 70 and 91.
            lblName.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y + 40 + messageCount * 21);
            lblName.Size = new Size(65, 12);
            lblName.AutoSize = false;
            lblName.Text = name;
            this.Controls.Add(lblName);

            MyLabel lblValue = new MyLabel();
            lblValue.Location = new Point(lblName.Location.X + lblName.Size.Width, lblName.Location.Y);
            lblValue.ForeColor = Color.Brown;
            lblValue.AutoSize = false;
            // AutoSize is off and the width is fixed at 133, so the height passed in decides how
            // much wrapped text shows.
            lblValue.Size = new Size(133, height);
            lblValue.Text = value;
            this.Controls.Add(lblValue);
            messageCount += 1;
        }

        /// <summary>
        /// Tick消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrFormShow_Tick(object sender, EventArgs e)
        {
            // With no pointer activity the form stays opaque for 500 ticks, then loses 0.0025
            // opacity per tick, so the fade from 1 to 0 takes about 400 more ticks.
            if (ShowTime > 500)
            {
                this.Opacity -= 0.0025;
            }
            // Once the opacity reaches 0 the timer is stopped and disposed before the form closes,
            // so no further tick runs against the closed form.
            if (this.Opacity <= 0)
            {
                tmrFormShow.Stop();
                tmrFormShow.Dispose();
                Close();
            }
            ShowTime += 1;
        }

        /// <summary>
        /// MouseEnter消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemindMessageForm_MouseEnter(object sender, EventArgs e)
        {
            // Restores full opacity and restarts the delay count, and stops the timer so nothing
            // fades while the pointer is on the form or one of its labels.
            ShowTime = 0;
            Opacity = 1;
            tmrFormShow.Stop();
        }

        /// <summary>
        /// MouseLeave消息响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemindMessageForm_MouseLeave(object sender, EventArgs e)
        {
            // ShowTime is still 0 from MouseEnter, so the full 500-tick delay runs again before
            // fading resumes.
            tmrFormShow.Start();
        }

        /// <summary>
        /// 系统消息响应函数
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The default hit test runs first; a result of caption is turned into client area, so
            // pressing on the title bar cannot move the window.
            if (m.Msg == WM_NCHITTEST && (IntPtr)HTCAPTION == m.Result)
            {
                m.Result = (IntPtr)HTCLIENT;
            }
        }
    }
}
