/*
 * Runs the upload and download services behind an invisible form: it is 1×1, fully transparent,
 * borderless and kept out of the taskbar. Its Load handler starts the background controllers. A
 * startup failure is logged, reported in a message box and ends the application.
 */
using System;
using System.Windows.Forms;

using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    public class SynchForm : System.Windows.Forms.Form
    {
        private DownloadAndUploadTaskController downloadAndUploadTaskController;
        private AutoDownloadController autoDownloadController;
        private NetShopEngine.ProcessSycnCmdAccepter processSycnCmdAccepter;
        private FeedBackToWatchController feedBackToWatchController;
        
        public SynchForm()
        {

            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Any exception thrown while starting the services is logged and shown to the user, and
        /// then Application.Exit closes the program.
        /// </summary>
        private void SynchForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartAutoService();
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
                MessageBox.Show("上传下载服务执行程序启动时出现意外错误，即将关闭，请联系客服予以解决");
                Application.Exit();
            }
        }
        private void StartAutoService()
        {
            // The controllers are obtained through static Get accessors rather than constructed
            // here. Their references are kept in fields for the form's lifetime.
            downloadAndUploadTaskController = DownloadAndUploadTaskController.GetDownloadAndUploadTaskController();
            downloadAndUploadTaskController.StartDownloadAndUpload();
            autoDownloadController=AutoDownloadController.GetAutoDownloadController();
            autoDownloadController.StartDownload();


            // The accepter is created for the name NetShopWatch. It is started with an operator
            // that holds this form and with both NetShopWatch and NetShopWatch.vshost as names.
            processSycnCmdAccepter = ProcessSycnCmdAccepter.GetAccepter("NetShopWatch");
            ProcessSycnCmdOperater processSycnCmdOperater = new ProcessSycnCmdOperater(this);
            processSycnCmdAccepter.Start(processSycnCmdOperater, "NetShopWatch", "NetShopWatch.vshost");


            // The feedback controller starts last, after the command accepter is running.
            feedBackToWatchController = FeedBackToWatchController.GetFeedBackToWatchController();
            feedBackToWatchController.Start();
        }


        #region INNER CODE

        /// <summary>
        ///  清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SynchForm));
            this.SuspendLayout();
            // 
            // SynchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(57, 136, 176);
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SynchForm";
            this.Opacity = 0;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "上传下载任务执行程序";
            this.Load += new System.EventHandler(this.SynchForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
        /// <summary>
        ///  必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

      
    }
}
