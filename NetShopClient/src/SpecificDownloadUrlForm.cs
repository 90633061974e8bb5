/*
 * Lets the user open a new browser tab in the main window, either on one of two fixed shop home
 * pages or on a specific product URL that must match configured regular expressions. On load it
 * fills a read-only box with the accepted URL prefixes from pipe-separated config values and puts
 * a gray placeholder in the input box. The Enter and Leave handlers swap that placeholder in and
 * out, so btnOk_Click can spot an empty entry by comparing the text with TXTBOX_NULL_TIP. Each
 * successful open sets DialogResult to OK. On FormClosed, that result attaches a one-shot handler
 * to the main tab strip, which registers balloons on the next browser tab selected and then
 * detaches itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using NetShop.Common;
using NetShop.OperateUtil;
using System.Text;

namespace NetShop.Client
{
    public partial class SpecificDownloadUrlForm : BaseDialog
    {
        /// <summary>
        /// Placeholder text that also acts as a sentinel: input equal to it counts as nothing
        /// entered, both here and in the focus handlers.
        /// </summary>
        private readonly string TXTBOX_NULL_TIP = "请输入商品链接地址";

        public SpecificDownloadUrlForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();

            //初始化本窗口的气球容器(因为本窗口与主窗口不是同一个线程，因此不能使用主窗口的BalloonServer)
            Common.BalloonServer.Register("special_down_url", this.txtAddressUrl);
        }

        #region form事件
        private void SpecificDownloadUrlForm_Load(object sender, EventArgs e)
        {
            this.webBrowserController = new Controller.WebBrowserController();

            // Each pipe-separated value becomes one line; empty segments such as those from "a||b"
            // are dropped. For "a|b" the first line is the label plus "a" and the second is spaces
            // plus "b". A null or empty setting adds no lines.
            string taobaoUrls = SysConfig.GetSysConfig("Url", "Taobao", "SpecificPrdUrl");
            bool isFirst = true;
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(taobaoUrls))
            {
                string[] tUrls = taobaoUrls.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string url in tUrls)
                {
                    if (isFirst)
                    {
                        sb.Append("淘宝地址:" + url + Environment.NewLine);
                        isFirst = false;
                    }
                    else
                    {
                        sb.Append("         " + url + Environment.NewLine);
                    }
                }
            }

            string ralsavelUrls = SysConfig.GetSysConfig("Url", "Ralsavel", "SpecificPrdUrl");
            // Reset so the Ralsavel block starts with its own label.
            isFirst = true;
            if (!string.IsNullOrEmpty(ralsavelUrls))
            {
                string[] pUrls = ralsavelUrls.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string url in pUrls)
                {
                    if (isFirst)
                    {
                        sb.Append("拍拍地址:" + url + Environment.NewLine);
                        isFirst = false;
                    }
                    else
                    {
                        sb.Append("         " + url + Environment.NewLine);
                    }
                }
            }

            this.txtUrlList.Text = sb.ToString();

            // The gray placeholder is shown until the box gains focus, when txtAddressUrl_Enter
            // clears it.
            txtAddressUrl.Text = this.TXTBOX_NULL_TIP;
            txtAddressUrl.ForeColor = Color.Gray;

            txtAddressUrl.SelectionStart = txtAddressUrl.Text.Length;
        }
        #endregion

        #region 按钮事件触发方法
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text compared here is untrimmed; only the exact placeholder takes the balloon
            // branch, and anything else goes through CheckUrl on the trimmed value.
            if (txtAddressUrl.Text != this.TXTBOX_NULL_TIP)
            {
                if (CheckUrl(txtAddressUrl.Text.Trim()))
                {
                    this.CreateWebBrowser(txtAddressUrl.Text.Trim());
                    // Set only after the tab is created; SpecificDownloadUrlForm_FormClosed checks
                    // this value to decide whether to hook the tab strip.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                BalloonServer.ShowBalloonTip("special_down_url", "请输入商品链接地址");
                txtAddressUrl.Focus();
            }
        }

        private void CreateWebBrowser(string url)
        {
            MainUCL mainucl = MainUCL.GetMainUCL();
            mainucl.CreateNewTabOfWebBrowser(url);
        }

        /// <summary>
        /// 检查商品的url地址是否合法
        /// <param name="url">商品的url地址</param>
        /// <returns>true:合法,false:不合法</returns>
        /// </summary>
        /// <remarks>
        /// 检查商品的url地址是否合法
        /// </remarks>
        private bool CheckUrl(string url)
        {
            // On failure the box is reset to the gray placeholder, so the next OK click shows the
            // balloon instead of validating again.
            if (!Validator.RequerdField(url))//url必须存在
            {
                txtAddressUrl.Text = TXTBOX_NULL_TIP;
                txtAddressUrl.ForeColor = Color.Gray;

                return false;
            }

            // The two patterns are joined as alternatives, so with patterns A and B the test uses
            // "A|B" and a URL matching either one passes.
            string re = SysConfig.GetSysConfig("Regularexpression", "Taobao", "SpecificPrdUrl") + "|"
                + SysConfig.GetSysConfig("Regularexpression", "Ralsavel", "SpecificPrdUrl"); //正则表达式

            if (!Validator.ValidateCustom(url, re))//url必须满足正则表达式
            {
                string msg = "请输入系统可以抓取的商品链接地址(参考输入框下的提示信息)" + Environment.NewLine +
                       "或直接去“淘宝网”、“拍拍网”上查找并抓取满意商品";
                MessageBox.Show(msg,
                       "不支持的商品链接地址", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The rejected text stays in the box, and focus returns to it so the user can edit
                // it.
                txtAddressUrl.Focus();

                return false;
            }

            return true;
        }

        private void btnTaoBao_Click(object sender, EventArgs e)
        {
            this.CreateWebBrowser("http://www.taobao.com/");
            this.DialogResult = DialogResult.OK;
        }

        private void btnRalsaVel_Click(object sender, EventArgs e)
        {
            this.CreateWebBrowser("http://www.ralsavel.com/");
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtAddressUrl_Enter(object sender, EventArgs e)
        {
            // Only the placeholder is cleared, so a URL the user already typed survives
            // refocusing; the color turns black in both cases.
            if (txtAddressUrl.Text == TXTBOX_NULL_TIP)
            {
                txtAddressUrl.Text = null;
            }
            txtAddressUrl.ForeColor = Color.Black;
        }

        private void txtAddressUrl_Leave(object sender, EventArgs e)
        {
            // Only a truly empty box gets the placeholder back; whitespace-only text stays and is
            // later checked by CheckUrl.
            if (string.IsNullOrEmpty(txtAddressUrl.Text))
            {
                txtAddressUrl.Text = TXTBOX_NULL_TIP;
                txtAddressUrl.ForeColor = Color.Gray;
            }
        }
        #endregion

        private void txtAddressUrl_Click(object sender, EventArgs e)
        {
            
        }

        private void SpecificDownloadUrlForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //如果调用了特定商品的抓取,则给tabStrip注册一个事件
            //用于当选定标签变为网页浏览页面时，执行RegisterBallon()方法，并显示页面提示气球(特定商品的抓取是这样实现的)
            if (DialogResult == DialogResult.OK)
            {
                FATabStrip tabStrip =  MainUCL.GetMainUCL().faTabStrip;
                // Hooked only after an OK close, so opening a page never leaves a handler behind
                // when the dialog is simply closed.
                tabStrip.TabStripItemChanged += new TabStripItemChangedHandler(faTabStrip_TabStripItemChanged);
            }
        }

        private void faTabStrip_TabStripItemChanged(TabStripItemChangedEventArgs e)
        {
            // e.Items[0] is taken as the newly selected tab. Its first control decides whether
            // balloons are registered and the tip is shown.
            if (e.ChangeType == FATabStripItemChangeTypes.Changed)
            {
                FATabStripItem tabStripItem = e.Items[0];
                if (tabStripItem.Controls[0] is WebBrowserUCL)
                {
                    WebBrowserUCL webBro = tabStripItem.Controls[0] as WebBrowserUCL;
                    webBro.RegisterBallon();

                    BalloonServer.ShowBalloonTip("specificDownload", "点这里抓取商品");
                }

                //注销掉该事件
                MainUCL mainUCL = MainUCL.GetMainUCL();
                // Removal with a new delegate works because delegates for the same method and
                // target compare equal. This runs on the first Changed event, whether or not that
                // tab was a browser page.
                mainUCL.faTabStrip.TabStripItemChanged -= new TabStripItemChangedHandler(faTabStrip_TabStripItemChanged); 
            }
        }

        /// <summary>
        /// 打开商品抓取帮助文档
        /// </summary>
        private void linkBtnHelpPro_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help tab in the main window, then closes this dialog without setting
            // DialogResult, so no tab-strip handler is attached.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.ShowSingleTab(SingleTabTypeEnum.HelpPro, null);
            this.Close();
        }
    }
}
