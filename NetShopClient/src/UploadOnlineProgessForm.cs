/*
 * Progress dialog for an automatic upload: a timer animates a growing row of ">" characters, and
 * two buttons end the wait. The dialog hides instead of closing, and reports which button was used
 * through Tag ("cancel" or "manualope"), so the caller can read Tag after it hides. The timer runs
 * only while the form is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class UploadOnlineProgessForm : Form
    {
        /// <summary>
        /// Number of "&gt;" characters currently shown, cycling from 1 to 10.
        /// </summary>
        int count;

        public UploadOnlineProgessForm()
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();

            myTimer1.Enabled = true;  
        }

        #region 提示信息跳动
        private void myTimer1_Tick(object sender, EventArgs e)
        {
            // Trace: at 10 the next tick makes 11, which resets to 1, so the label grows from one
            // to ten arrows and starts over.
            this.count++;
            if (this.count > 10)
            {
                this.count = 1;
            }

            string tmpStr = null;
            for (int i = 0; i < this.count; i++)
            {
                if (tmpStr == null)
                {
                    tmpStr = ">";
                }
                else
                {
                    tmpStr = tmpStr + ">";
                }
            }
            this.myLblTips.Text = tmpStr;
        }

        private void UploadOnlineProgessForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged can fire while the form is being disposed, so the timer is left alone
            // then.
            if (!this.Disposing && !this.IsDisposed)
            {
                if (this.Visible == true)
                {
                    myTimer1.Enabled = true;
                }
                else
                {
                    myTimer1.Enabled = false;
                }
            }
        }
        #endregion

        private void UploadOnlineProgessForm_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
        }

        //取消上传
        private void myBtnCancel_Click(object sender, EventArgs e)
        {
            // Hide keeps the instance alive so the caller can still read Tag.
            this.Tag = "cancel";
            this.Hide();
        }

        //中断自动上传
        private void myBtnManualOpe_Click(object sender, EventArgs e)
        {
            // Button2 makes Cancel the default, so pressing Enter does not interrupt the upload by
            // accident.
            DialogResult ret = MessageBox.Show("中断自动上传后，系统将停止执行自动上传流程。您确认要中断自动上传吗？", 
                "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (ret == DialogResult.OK)
            {
                this.Tag = "manualope";
                this.Hide();
            }
        }
    }
}
