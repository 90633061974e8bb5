/*
 * A modal dialog where the user picks which product fields to update: price and quantity start
 * checked, the picture box follows the constructor flag, and base info stays disabled. On save it
 * turns the chosen items into a comma-separated code string in Tag and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using NetShop.Controls;

namespace NetShop.Client
{
    public partial class AmazonUpdateForm : Form
    {
        public AmazonUpdateForm(bool isPhotoModified)
        {
            InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.cbPic.Checked = isPhotoModified;
        }

        /// <summary>
        /// 设置控件是否允许操作
        /// </summary>
        public void SetControlEnale()
        {
            this.cbAll.Enabled = true;
            this.cbPic.Enabled = true;
            this.cbChild.Enabled = true;
            this.cbNum.Enabled = true;
            this.cbPic.Enabled = true;
            // The child-item option is locked whenever Parentid is positive.
            if (Parentid > 0)
            {
                this.cbChild.Enabled = false;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!cbBase.Checked && !cbPic.Checked && !cbChild.Checked && !cbPrice.Checked && !cbNum.Checked)
            {
                MessageBox.Show("请选择改动的商品内容", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
             }
            string tag = string.Empty;
            if (cbPrice.Checked)
            {
                // For example, with price, quantity and picture checked the string grows to
                // "2,3,4," and is trimmed to "2,3,4" below.
                tag = tag + 2 + ",";
            }
            if (cbNum.Checked)
            {
                tag = tag + 3 + ",";
            }
            if (cbPic.Checked)
            {
                tag = tag + 4 + ",";
            }
            if (cbChild.Checked)
            {
                tag = tag + 5 + ",";
            }
            // Tag is assigned only when at least one code was added; otherwise it keeps its
            // earlier value.
            if (!string.IsNullOrEmpty(tag))
            {
                this.Tag = tag.TrimEnd(',');
            }

            // On a modal form this closes it and returns OK from ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            cbPic.Checked = cbAll.Checked;
            cbChild.Checked = cbAll.Checked;
            // Price and quantity are forced on whichever way cbAll changes.
            cbPrice.Checked = true; 
            cbNum.Checked = true; 
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
