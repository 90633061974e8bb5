/*
 * Asks whether a running check should continue in the background or stop, and reports the answer
 * through DialogResult so the caller can branch on how the modal dialog closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetShop.Client
{
    public partial class AutoCheckForm : Form
    {
        public AutoCheckForm()
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
        }

        /// <summary>
        /// Yes means continue in the background (rb1). No means stop (rb2, checked by default).
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (rb1.Checked)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
