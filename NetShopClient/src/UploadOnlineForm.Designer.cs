namespace NetShop.Client
{
    partial class UploadOnlineForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadOnlineForm));
            this.myWeb = new NetShopEngine.MyWebBrowser();
            this.myTimer = new NetShop.Controls.MyTimer();
            this.SuspendLayout();
            // 
            // myWeb
            // 
            this.myWeb.AlertConfirm = false;
            this.myWeb.AllowAlertInfo = true;
            this.myWeb.Border3DEnabled = false;
            this.myWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myWeb.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.myWeb.DocumentTitle = "";
            this.myWeb.DownloadActiveX = true;
            this.myWeb.DownloadFrames = true;
            this.myWeb.DownloadImages = true;
            this.myWeb.DownloadJava = true;
            this.myWeb.DownloadScripts = true;
            this.myWeb.DownloadSounds = true;
            this.myWeb.DownloadVideo = true;
            this.myWeb.FileDownloadDirectory = "C:\\Documents and Settings\\Administrator\\My Documents\\";
            this.myWeb.InserJsCodeWhenDocumentComplete = true;
            this.myWeb.IsLeftMouseClicked = false;
            this.myWeb.IsWebBrowserContextMenuEnabled = true;
            this.myWeb.Location = new System.Drawing.Point(0, 0);
            this.myWeb.LocationUrl = "about:blank";
            this.myWeb.Name = "myWeb";
            this.myWeb.NeedInsertJSCode = true;
            this.myWeb.ObjectForScripting = this.myWeb;
            this.myWeb.OffLine = false;
            this.myWeb.RegisterAsBrowser = false;
            this.myWeb.RegisterAsDropTarget = false;
            this.myWeb.RegisterForInternalDragDrop = true;
            this.myWeb.ScrollBarsEnabled = true;
            this.myWeb.SendSourceOnDocumentCompleteWBEx = false;
            this.myWeb.Silent = true;
            this.myWeb.Size = new System.Drawing.Size(988, 662);
            this.myWeb.TabIndex = 1;
            this.myWeb.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
            this.myWeb.UseInternalDownloadManager = true;
            this.myWeb.WBDOCDOWNLOADCTLFLAG = 112;
            this.myWeb.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.DEFAULT;
            this.myWeb.WBDOCHOSTUIFLAG = 262276;
            // 
            // myTimer
            // 
            this.myTimer.Tick += new System.EventHandler(this.myTimer_Tick);
            // 
            // UploadOnlineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 662);
            this.Controls.Add(this.myWeb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(994, 538);
            this.Name = "UploadOnlineForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智能手动上传";
            this.Load += new System.EventHandler(this.UploadOnlineForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UploadOnlineForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadOnlineForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
