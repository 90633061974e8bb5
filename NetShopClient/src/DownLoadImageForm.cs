/*
 * Dialog that asks for a folder to save product description images into and whether to replace the
 * original image addresses with the local copies. The caller must call DownLoadImageInit before
 * showing it, because that loads this shop's saved settings into the controls and records
 * sourceUrl; without it sourceUrl stays false. btnSelect_Click sets filePath. btnOk_Click then
 * requires that folder, returns it in Tag and reports the replace choice through DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    public partial class DownLoadImageForm : Form
    {
        int shopId;
        public DownLoadImageForm(int shopId)
        {
            this.shopId = shopId;
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
        }

        /// <summary>
        /// Set only by the folder dialog, since DownLoadImageInit disables the text box; empty
        /// until a folder is chosen.
        /// </summary>
        string filePath;
        /// <summary>
        /// The replace setting as read at init, kept so OK can tell whether the user changed it.
        /// </summary>
        bool sourceUrl;
        private void btnSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog f = new FolderBrowserDialog();
            f.Description = "请选择一文件夹保存图片";
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filePath = f.SelectedPath;
                txtFileAddr.Text = filePath;
            }
        }

        /// <summary>
        /// 初始化下载图片参数
        /// </summary>
        public void DownLoadImageInit()
        {
            this.txtFileAddr.Enabled = false;
            BaseController bs = new BaseController();
            sourceUrl = DataConvert.ToBoolean(bs.GetUserConfig("NetShopClient", "DoloadPicture", "CoverSourceUrl", "true"));
            this.cbLocalImage.Checked = sourceUrl;

            this.cbUplaodError.Checked = DataConvert.ToBoolean(bs.GetUserConfig(this.shopId.ToString(), "PictureMove", "CoerceUpload", "true"));
            this.cbUplaodError.Enabled = false;
            this.cbLoadLocalImage.Checked = DataConvert.ToBoolean(bs.GetUserConfig(this.shopId.ToString(), "PictureMove", "autoUploadLocalPic", "true"));
            this.cbLoadLocalImage.Enabled = false;
            string imageSpace = DataConvert.ToString(bs.GetUserConfig(this.shopId.ToString(), "PictureMove", "pictureSpace", "1"));
            string picSort = DataConvert.ToString(bs.GetUserConfig(this.shopId.ToString(), "PictureMove", "StoreSort", "0"));
            this.uploadImageSpaceUCL1.SetImageSpaceAndSort(this.shopId, imageSpace, picSort, false, false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Without a folder the dialog stays open and DialogResult is not set.
            if (string.IsNullOrEmpty(filePath))
            {
                MessageBox.Show("请选择图片的保存目录", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The caller reads the chosen folder from Tag after the dialog closes.
            this.Tag = filePath;
            BaseController bs = new BaseController();
            // The setting is written back only when it differs from the loaded value, stored as
            // lowercase "true" or "false".
            if (this.cbLocalImage.Checked != sourceUrl)
            {
                bs.SetUserConfig("NetShopClient", "DoloadPicture", "CoverSourceUrl", this.cbLocalImage.Checked.ToString().ToLower());
            }
            // Yes means replace addresses with local images; OK means download only.
            if (this.cbLocalImage.Checked)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
