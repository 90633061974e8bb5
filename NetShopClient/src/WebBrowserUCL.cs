/*
 * A browser tab control with a toolbar and its own back/forward history. The history list is kept
 * by the control and is not taken from the browser. Every BeforeNavigate2 writes the URL into the
 * address bar and, unless the navigation came from Back/Forward, cuts off the forward entries and
 * appends the new URL. MoveInHistory sets isHistoryMove just before navigating so that the
 * following BeforeNavigate2 only moves the index. DocumentComplete updates the buttons and copies
 * the page title onto the hosting FATabStripItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using csExWB;
using NetShop.Client.Properties;
using NetShop.Common;
using NetShop.Controls;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 选项卡中的内置浏览器：地址栏、后退、前进、刷新、停止、主页，用默认浏览器打开；
    /// 页面标题显示在所在选项卡上
    /// </summary>
    public class WebBrowserUCL : BaseUC, ITabUCL
    {
        private MyToolStrip tsBrowser;
        private ToolStripButton tsbBack;
        private ToolStripButton tsbForward;
        private ToolStripButton tsbRefresh;
        private ToolStripButton tsbStop;
        private ToolStripButton tsbHome;
        private ToolStripTextBox txtUrl;
        private ToolStripButton tsbGo;
        private ToolStripButton tsbOpenDefault;
        private MyWebBrowser webBrowser;

        /// <summary>
        /// 访问过的地址，index 为当前地址
        /// </summary>
        private readonly System.Collections.Generic.List<string> history = new System.Collections.Generic.List<string>();
        /// <summary>
        /// -1 means the history is empty, so both Back and Forward start disabled.
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Set only by MoveInHistory and cleared by the next BeforeNavigate2, so it affects exactly
        /// one navigation.
        /// </summary>
        private bool isHistoryMove;

        public WebBrowserUCL()
        {
            this.InitializeComponent();
            // Without these handlers the history list, the address bar and the tab title would
            // never update.
            this.webBrowser.BeforeNavigate2 += new BeforeNavigate2EventHandler(this.webBrowser_BeforeNavigate2);
            this.webBrowser.DocumentComplete += new DocumentCompleteEventHandler(this.webBrowser_DocumentComplete);
        }

        /// <summary>
        /// 打开地址；enable 为 false 时地址栏只读（甩手掌柜的帮助页等固定页面）
        /// </summary>
        public void Navigate(string url, bool enable)
        {
            // The Go button is disabled together with the read-only box, because the Enter key
            // check only looks at ReadOnly.
            this.txtUrl.ReadOnly = !enable;
            this.tsbGo.Enabled = enable;
            this.webBrowser.Navigate(url);
        }

        /// <summary>
        /// 关闭选项卡时清理浏览器
        /// </summary>
        public void ClearWB()
        {
            this.webBrowser.Stop();
            // After Dispose the browser must not be used again, so this should be the last call on
            // the control.
            this.webBrowser.Dispose();
        }

        /// <summary>
        /// 给抓取商品的提示气球登记位置（地址栏）
        /// </summary>
        public void RegisterBallon()
        {
            // Registers the address bar's hosted TextBox, not the ToolStrip item, under the key
            // "specificDownload".
            BalloonServer.Register("specificDownload", this.txtUrl.Control);
        }

        public void RefreshTab()
        {
            this.webBrowser.Refresh();
        }

        private void webBrowser_BeforeNavigate2(object sender, BeforeNavigate2EventArgs e)
        {
            this.txtUrl.Text = e.url;
            if (!this.isHistoryMove)
            {
                // Drops every entry after the current one. For example, with history [A,B,C] and
                // index 1 after Back, navigating to D removes C, giving [A,B,D] with index 2.
                // While the history is empty (index -1) this removes nothing.
                this.history.RemoveRange(this.index + 1, this.history.Count - this.index - 1);
                this.history.Add(e.url);
                this.index = this.history.Count - 1;
            }
            this.isHistoryMove = false;
            this.SetButtons();
        }

        private void webBrowser_DocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            this.SetButtons();
            FATabStripItem item = this.Parent as FATabStripItem;
            if (item != null)
            {
                string title = this.webBrowser.DocumentTitle;
                // Falls back to the URL when the page has no title, so the tab never shows an
                // empty caption.
                item.Title = string.IsNullOrEmpty(title) ? e.url : title;
            }
        }

        private void SetButtons()
        {
            this.tsbBack.Enabled = this.index > 0;
            this.tsbForward.Enabled = this.index < this.history.Count - 1;
        }

        private void MoveInHistory(int step)
        {
            int to = this.index + step;
            // Out-of-range steps are ignored, so a Back click at the first entry does nothing.
            if (to < 0 || to >= this.history.Count)
            {
                return;
            }
            this.index = to;
            // Must be set before Navigate, because the BeforeNavigate2 that Navigate raises reads
            // it.
            this.isHistoryMove = true;
            this.webBrowser.Navigate(this.history[to]);
        }

        private void tsbBack_Click(object sender, EventArgs e)
        {
            this.MoveInHistory(-1);
        }

        private void tsbForward_Click(object sender, EventArgs e)
        {
            this.MoveInHistory(1);
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            this.webBrowser.Refresh();
        }

        private void tsbStop_Click(object sender, EventArgs e)
        {
            this.webBrowser.Stop();
        }

        private void tsbHome_Click(object sender, EventArgs e)
        {
            this.webBrowser.Navigate(new Controller.WebBrowserController().HomePage);
        }

        private void tsbGo_Click(object sender, EventArgs e)
        {
            string url = this.txtUrl.Text.Trim();
            // A blank or whitespace-only address is ignored instead of being sent to the browser.
            if (url.Length > 0)
            {
                this.webBrowser.Navigate(url);
            }
        }

        private void txtUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !this.txtUrl.ReadOnly)
            {
                this.tsbGo_Click(sender, e);
            }
        }

        private void tsbOpenDefault_Click(object sender, EventArgs e)
        {
            CommonMethod.OpenUrlUseDefaultBrowser(this.webBrowser.LocationUrl);
        }

        private ToolStripButton NewButton(string text, Image image, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, image, click);
            // Buttons without an image show their text instead; the only such button is "open in
            // default browser". The text is also used as the tooltip.
            button.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            button.ToolTipText = text;
            return button;
        }

        private void InitializeComponent()
        {
            this.tsBrowser = new MyToolStrip();
            this.tsbBack = this.NewButton("后退", Resources.浏览器_左, new EventHandler(this.tsbBack_Click));
            this.tsbForward = this.NewButton("前进", Resources.浏览器_右, new EventHandler(this.tsbForward_Click));
            this.tsbRefresh = this.NewButton("刷新", Resources.浏览器_刷新, new EventHandler(this.tsbRefresh_Click));
            this.tsbStop = this.NewButton("停止", Resources.浏览器_停止, new EventHandler(this.tsbStop_Click));
            this.tsbHome = this.NewButton("主页", Resources.浏览器_主页, new EventHandler(this.tsbHome_Click));
            this.txtUrl = new ToolStripTextBox();
            this.tsbGo = this.NewButton("访问", Resources.浏览器_访问, new EventHandler(this.tsbGo_Click));
            this.tsbOpenDefault = this.NewButton("用默认浏览器打开", null, new EventHandler(this.tsbOpenDefault_Click));
            this.webBrowser = new MyWebBrowser();
            this.tsBrowser.SuspendLayout();
            this.SuspendLayout();
            //
            // txtUrl
            //
            this.txtUrl.AutoSize = false;
            this.txtUrl.Size = new Size(500, 23);
            this.txtUrl.KeyDown += new KeyEventHandler(this.txtUrl_KeyDown);
            //
            // tsBrowser
            //
            this.tsBrowser.GripStyle = ToolStripGripStyle.Hidden;
            this.tsBrowser.Items.AddRange(new ToolStripItem[] { this.tsbBack, this.tsbForward, this.tsbRefresh, this.tsbStop, this.tsbHome, this.txtUrl, this.tsbGo, this.tsbOpenDefault });
            this.tsBrowser.Name = "tsBrowser";
            //
            // webBrowser
            //
            this.webBrowser.Dock = DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Silent = true;
            //
            // WebBrowserUCL
            //
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.tsBrowser);
            this.Name = "WebBrowserUCL";
            this.Size = new Size(800, 600);
            this.tsBrowser.ResumeLayout(false);
            this.tsBrowser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
