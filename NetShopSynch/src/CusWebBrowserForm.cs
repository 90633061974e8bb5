/*
 * Hosts a MyWebBrowser that fills a centred window with a 1000x680 client area titled with the
 * given text. It navigates only when a URL is supplied; otherwise the browser stays blank for
 * callers that drive WB themselves.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 浏览器窗口：打开指定网址，标题为说明信息；下载引擎可在其浏览器（WB）中执行流程
    /// </summary>
    public class CusWebBrowserForm : Form
    {
        /// <summary>
        /// 窗口中的浏览器
        /// </summary>
        public MyWebBrowser WB { get; private set; }

        /// <param name="shop">网店（本程序打开的窗口不指定）</param>
        /// <param name="url">打开的网址，为空时不打开</param>
        /// <param name="info">说明信息</param>
        /// <param name="needLogin">是否先登录网店（本程序打开的窗口不登录）</param>
        /// <param name="cookies">附加的Cookie（本程序打开的窗口没有）</param>
        public CusWebBrowserForm(Entity shop, string url, string info, bool needLogin, List<string> cookies)
        {
            this.Text = info;
            this.Icon = LoginOnLine.GetIcon();
            this.ClientSize = new Size(1000, 680);
            this.StartPosition = FormStartPosition.CenterScreen;
            // WB is created and docked in the constructor, so it exists as soon as the form object
            // is built, before the form is shown.
            this.WB = new MyWebBrowser();
            this.WB.Dock = DockStyle.Fill;
            this.Controls.Add(this.WB);
            if (!string.IsNullOrEmpty(url))
            {
                this.WB.Navigate(url);
            }
        }
    }
}
