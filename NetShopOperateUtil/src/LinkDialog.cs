/*
 * Dialog that lets the user type or edit a link and keeps the trimmed text. On OK it checks that
 * the URL-decoded text is a valid address before marking itself accepted and closing. Callers read
 * URL and Accepted after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Renrafen.CommonUtil;
using NetShop.Controls;

namespace NetShop.OperateUtil
{
    public partial class LinkDialog : Form
    {
        public LinkDialog(string url)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            if (string.IsNullOrEmpty(url))
            {
                this.Text = "插入链接";
            }
            else
            {
                this.Text = "修改链接";
                url = System.Web.HttpUtility.UrlDecode(url);
                linkEdit.Text = url;
            }
            this.url = url;
            // The handler is attached after the initial text is set, so the stored url starts as
            // the decoded, untrimmed value; only later edits store trimmed text.
            this.linkEdit.TextChanged += new EventHandler(linkEdit_TextChanged);
        }

        private void linkEdit_TextChanged(object sender, EventArgs e)
        {
            this.url = linkEdit.Text.Trim();
        }

        private string url;

        public string URL
        {
            get {
                // Null becomes "", so callers never get null.
                if (string.IsNullOrEmpty(url))
                    return "";
                return url;
            }
        }

        /// <summary>
        /// Stays false unless OK passes validation; closing by Cancel or the title bar leaves it
        /// false.
        /// </summary>
        private bool _accepted = false;

        public bool Accepted
        {
            get { return _accepted; }
        }
        private void LinkDialog_Load(object sender, EventArgs e)
        {
            // Posting the focus call lets it run after Load returns, when the form is shown and
            // can take focus.
            this.BeginInvoke((MethodInvoker)(() =>
            {
                this.linkEdit.Focus();
            }));
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(URL))
            {
                MessageBox.Show("请输入链接地址");
                this.linkEdit.Focus();
                return;
            }
            // Validation runs on a decoded copy; URL itself keeps the text as entered.
            string tmpUrl = System.Web.HttpUtility.UrlDecode(URL);
            if (!DataDetect.IsValidUrl(tmpUrl, false))
            {
                MessageBox.Show("请输入正确的链接地址");
                this.linkEdit.Focus();
                return;
            }
            this._accepted = true;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this._accepted = false;
            this.Close();
        }
    }
}
