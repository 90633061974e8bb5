/*
 * Dialog that collects one image URL: OK stores the trimmed text in Url and sets DialogResult to
 * OK, which closes a modal dialog, while Cancel closes it without touching Url, so callers should
 * read Url only after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 添加网络图片窗体
    /// </summary>
    public partial class AddInternetPhotoForm : BaseForm
    {
        /// <summary>
        /// 网络图片URL
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AddInternetPhotoForm()
        {
            InitializeComponent();

            //添加Icon 
            this.Icon = LoginOnLine.GetIcon();
        }

        /// <summary>
        /// 确认按钮事件
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Url = this.ricTxtUrl.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
