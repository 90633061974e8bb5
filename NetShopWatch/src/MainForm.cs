/*
 * Runs a hidden, tray-only form that serves as the user interface of the monitoring service: its
 * tray icon's menu opens the client program, opens the shop status dialog, or exits. On load it
 * hands itself to MainController and subscribes to the memory and CPU warnings of the
 * TaskDistributeController singleton, which it shows as balloon tips. Right-click handling depends
 * on an order of events: MouseDown stores the cursor position, and MouseUp then opens the menu at
 * that point. Closing the form, including after the exit menu item, runs the login cleanup in
 * FormClosing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetShop.Common;
using NetShop.OperateUtil;


namespace NetShop.Watch
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Screen coordinates of the last right-button press. It is written only in
        /// notifyIcon_MouseDown and read in notifyIcon_MouseUp, so the menu opens where the press
        /// happened.
        /// </summary>
        private Point ptMouseDown;      //鼠标在相应区域按下的位置
        /// <summary>
        /// 主控制器
        /// </summary>
        private MainController controller;


        public MainForm()
        {
            InitializeComponent();
            // The controller is created here but gets the form only in MainForm_Load, so it must
            // not be used to reach the form before Load has run.
            controller = new MainController();
        }
        
        #region 系统事件...

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception from initialisation or from the event wiring below is logged,
                // shown to the user, and ends the whole application.
                controller.Initial(this);

                TaskDistributeController taskController = TaskDistributeController.GetTaskDistributeController();
                // Both handlers route through ShowTaskMessageSafe, so they work whether or not the
                // controller raises its events on the UI thread.
                taskController.MemofyNotEnough += new EventHandler(taskController_MemofyNotEnough);
                taskController.CpuTooBusy += new EventHandler(taskController_CpuTooBusy);
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(ex);
                MessageBox.Show("甩手掌柜监控服务启动时出现意外错误，即将关闭，请联系客服予以解决");

                Application.Exit();
            }
        }
        void taskController_CpuTooBusy(object sender, EventArgs e)
        {
            this.ShowTaskMessageSafe("甩手掌柜提示：系统太忙",
                "当前系统太忙。在甩手掌柜上传下载数据时，请先暂停一下其他应用程序",
                ToolTipIcon.Warning
                );
        }
        void taskController_MemofyNotEnough(object sender, EventArgs e)
        {
            this.ShowTaskMessageSafe("甩手掌柜提示：内存不足",
                "甩手掌柜在上传下载数据时，发现内存不足。" + Environment.NewLine +
                "请暂时关闭一些占用内存较多的程序",
                ToolTipIcon.Warning
                );
        }
        

        //菜单 主界面
        private void tsMenuRenrafenClient_Click(object sender, EventArgs e)
        {
            // The check is by process name only. If a client is already running, nothing is done:
            // it is neither activated nor brought forward.
            bool isStarted = AppUtil.IsProcessExist("NetShopClient");
            if (!isStarted)
            {
                AppUtil.StartProcess(Application.StartupPath, "NetShopClient.exe");
            }
        }
        //菜单 查看网店
        private void tsMenuSycnMng_Click(object sender, EventArgs e)
        {
            // GetInstance returns one shared dialog. ShowDialog is called only while that dialog
            // is hidden, so a second click does not try to open it again.
            SycnProcessManageForm frm = SycnProcessManageForm.GetInstance();
            if (!frm.Visible)
            {
                frm.ShowDialog();
            }
        }
        
        //菜单 退出
        private void tsMenuExit_Click(object sender, EventArgs e)
        {
            // Button2 (Cancel) is the default, so pressing Enter does not exit.
            DialogResult dlg = MessageBox.Show("您确定要完全退出甩手掌柜吗？", "退出提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            
            if (dlg == DialogResult.OK)
            {
                try
                {
                   // An exception from Exit is only logged, so the form still closes below.
                   controller.Exit();
                }
                catch (Exception ex)
                {
                    Renrafen.CommonUtil.Log.WriteLog("退出甩手掌柜时出现异常，" + ex.Message);
                    //ignore
                }

                //窗口退出
                this.Close();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close of this form, not only after the exit menu item.
            LoginOnLine.DeleteOrUpdateLoginInfo();
        }

        /// <summary>
        /// 图标单击事件
        /// </summary>
        private void notifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Example: working-area width 1920, menu width 131, press at x = 1850. Then 1850 +
                // 131 = 1981 > 1920, so the menu opens up and to the left so it stays on screen.
                if (ptMouseDown.X + this.notifyMenuStrip.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                {
                    //如果鼠标按下时的x坐标+托盘菜单窗口的宽度大于屏幕的宽度则菜单窗口在左侧弹出。
                    notifyMenuStrip.Show(ptMouseDown, System.Windows.Forms.ToolStripDropDownDirection.AboveLeft);
                }
                else
                {
                    //如果鼠标按下时的x坐标+托盘菜单窗口的宽度小于于屏幕的宽度则菜单窗口以鼠标位置为左键向右坐上方弹出
                    notifyMenuStrip.Show(ptMouseDown, System.Windows.Forms.ToolStripDropDownDirection.AboveRight);
                }
            }
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void notifyIcon_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what
                // ToolStripDropDown.Show expects.
                ptMouseDown = System.Windows.Forms.Control.MousePosition;
            }
        }
        /// <summary>
        /// 双击图标时直接打开甩手掌柜主程序
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The menu handler ignores its arguments, so passing null is harmless here.
            tsMenuRenrafenClient_Click(null, null);
        }
        #endregion
        
        #region 方法...
        /// <summary>
        /// 安全的显示托盘消息提示窗口
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        public void ShowTaskMessageSafe(string title, string message, ToolTipIcon icon)
        {
            // When called from a worker thread, Invoke blocks until the UI thread has shown the
            // tip. The NotifyIcon is then touched only on the UI thread.
            if (this.InvokeRequired)
            {
                ShowTaskMessageDel del = ShowTaskMessage;
                this.Invoke(del, new object[] { title, message, icon });
            }
            else
            {
                this.ShowTaskMessage(title, message, icon);
            }
        }
        /// <summary>
        /// 显示托盘消息提示窗口
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        private void ShowTaskMessage(string title, string message, ToolTipIcon icon)
        {
            // The timeout is 3000 milliseconds.
            notifyIcon.ShowBalloonTip(3000, title, message, icon);
        }

        /// <summary>
        /// Its signature matches ShowTaskMessage, so Invoke can pass the three arguments in order.
        /// </summary>
        private delegate void ShowTaskMessageDel(string title, string message, ToolTipIcon icon);
        #endregion

      }
}
