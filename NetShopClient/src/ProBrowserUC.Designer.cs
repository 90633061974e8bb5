using NetShopEngine;

namespace NetShop.Client
{
    partial class ProBrowserUC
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.wbBasicProperty = new NetShopEngine.MyWebBrowser();
            this.cmsWeb = new NetShop.Controls.MyContextMenuStrip();
            this.tsMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.lblLoading = new System.Windows.Forms.Label();
            this.cmsWeb.SuspendLayout();
            this.SuspendLayout();
            // 
            // wbBasicProperty
            // 
            this.wbBasicProperty.Silent = true;
            this.wbBasicProperty.InserJsCodeWhenDocumentComplete = false;
            this.wbBasicProperty.NeedInsertJSCode = false;
            this.wbBasicProperty.AlertConfirm = true;
            this.wbBasicProperty.AllowAlertInfo = true;
            this.wbBasicProperty.AllowNewWindow = true;
            this.wbBasicProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wbBasicProperty.Border3DEnabled = false;
            this.wbBasicProperty.ContextMenuStrip = this.cmsWeb;
            this.wbBasicProperty.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.wbBasicProperty.DocumentTitle = "";
            this.wbBasicProperty.DownloadActiveX = true;
            this.wbBasicProperty.DownloadFrames = true;
            this.wbBasicProperty.DownloadImages = true;
            this.wbBasicProperty.DownloadJava = true;
            this.wbBasicProperty.DownloadScripts = true;
            this.wbBasicProperty.DownloadSounds = true;
            this.wbBasicProperty.DownloadVideo = true;
            this.wbBasicProperty.FileDownloadDirectory = "C:\\Documents and Settings\\Administrator\\My Documents\\";
            this.wbBasicProperty.InserJsCodeWhenDocumentComplete = true;
            this.wbBasicProperty.IsLeftMouseClicked = false;
            this.wbBasicProperty.IsWebBrowserContextMenuEnabled = true;
            this.wbBasicProperty.Location = new System.Drawing.Point(0, 0);
            this.wbBasicProperty.LocationUrl = "about:blank";
            this.wbBasicProperty.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbBasicProperty.Name = "wbBasicProperty";
            this.wbBasicProperty.ObjectForScripting = this.wbBasicProperty;
            this.wbBasicProperty.OffLine = false;
            this.wbBasicProperty.RegisterAsBrowser = false;
            this.wbBasicProperty.RegisterAsDropTarget = false;
            this.wbBasicProperty.RegisterForInternalDragDrop = true;
            this.wbBasicProperty.ScrollBarsEnabled = true;
            this.wbBasicProperty.SendSourceOnDocumentCompleteWBEx = false;
            this.wbBasicProperty.Size = new System.Drawing.Size(287, 301);
            this.wbBasicProperty.TabIndex = 0;
            this.wbBasicProperty.TextSize = IfacesEnumsStructsClasses.TextSizeWB.Medium;
            this.wbBasicProperty.UseInternalDownloadManager = true;
            this.wbBasicProperty.WBDOCDOWNLOADCTLFLAG = ((uint)(112u));
            this.wbBasicProperty.WBDOCHOSTUIDBLCLK = IfacesEnumsStructsClasses.DOCHOSTUIDBLCLK.Default;
            this.wbBasicProperty.WBDOCHOSTUIFLAG = ((uint)(262276u));
            // 
            // cmsWeb
            // 
            this.cmsWeb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItemCopy,
            this.tsMenuItemCut,
            this.tsMenuItemPaste,
            this.tsMenuItemDel});
            this.cmsWeb.Name = "cmsWeb";
            this.cmsWeb.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsWeb.Size = new System.Drawing.Size(113, 92);
            // 
            // tsMenuItemCopy
            // 
            this.tsMenuItemCopy.Name = "tsMenuItemCopy";
            this.tsMenuItemCopy.Size = new System.Drawing.Size(112, 22);
            this.tsMenuItemCopy.Text = "复制(&C)";
            this.tsMenuItemCopy.Click += new System.EventHandler(this.tsMenuItemCopy_Click);
            // 
            // tsMenuItemCut
            // 
            this.tsMenuItemCut.Name = "tsMenuItemCut";
            this.tsMenuItemCut.Size = new System.Drawing.Size(112, 22);
            this.tsMenuItemCut.Text = "剪切(&T)";
            this.tsMenuItemCut.Click += new System.EventHandler(this.tsMenuItemCut_Click);
            // 
            // tsMenuItemPaste
            // 
            this.tsMenuItemPaste.Name = "tsMenuItemPaste";
            this.tsMenuItemPaste.Size = new System.Drawing.Size(112, 22);
            this.tsMenuItemPaste.Text = "粘贴(&P)";
            this.tsMenuItemPaste.Click += new System.EventHandler(this.tsMenuItemPaste_Click);
            // 
            // tsMenuItemDel
            // 
            this.tsMenuItemDel.Name = "tsMenuItemDel";
            this.tsMenuItemDel.Size = new System.Drawing.Size(112, 22);
            this.tsMenuItemDel.Text = "删除(&D)";
            this.tsMenuItemDel.Click += new System.EventHandler(this.tsMenuItemDel_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = System.Drawing.Color.White;
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Location = new System.Drawing.Point(0, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(287, 301);
            this.lblLoading.TabIndex = 2;
            this.lblLoading.Text = "正在加载属性....";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            // 
            // ProBrowserUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.wbBasicProperty);
            this.Name = "ProBrowserUC";
            this.Size = new System.Drawing.Size(287, 301);
            this.cmsWeb.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MyWebBrowser wbBasicProperty;
        private System.Windows.Forms.Label lblLoading;
        private Controls.MyContextMenuStrip cmsWeb;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemCut;
        private System.Windows.Forms.ToolStripMenuItem tsMenuItemDel;
    }
}
