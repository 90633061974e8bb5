/*
 * Shows an error-report dialog for an exception, with a hidden panel where the user can describe
 * what happened. When the form closes, the report goes out through AppUtil.SendErrorInfo if the
 * checkbox is still ticked. The text box's designer text works as a placeholder: it is stored in
 * strTip, cleared on click, restored on leave, and compared in SendErrorInfo so it is never sent.
 * The panel is shown or hidden by switching the form height between 195 and 388.
 */
using System;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Common;

namespace NetShop.Common
{
    /// <summary>
    /// 系统出现意外错误时弹出的对话框;窗口仿造Office2003的错误报告窗口
    /// </summary>
    public class SystemErrorForm : Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox chkSendError;
        private Button btnClose;
        private Label lbl1;
        private PictureBox picInfo;
        private Label lbl2;
        private Button btnMoreInfo;
        private Panel panelMoreInfo;
        private Label lbl4;
        private TextBox txtMoreInfo;
        private Label lbl3;

        /// <summary>
        /// Holds the placeholder text captured in the constructor; it stays empty until then.
        /// </summary>
        private string strTip = string.Empty;

        /// <summary>
        /// May be null; a report is still sent when the user typed text.
        /// </summary>
        private Exception ex;

        #region 构造方法
        public SystemErrorForm(Exception ex)
        {
            InitializeComponent();

            this.Icon = LoginOnLine.GetIcon();
            this.ex = ex;
            // The collapsed height cuts the form off above panelMoreInfo, which starts at client y
            // 174. The 388 in btnMoreInfo_Click reveals it.
            this.Height = 195;

            // Must run after InitializeComponent. The designer placeholder becomes the marker for
            // "user wrote nothing" and is compared by exact text below.
            strTip = txtMoreInfo.Text;
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the report is sent from that handler, not here.
            Close();
        }

        /// <summary>
        /// 关闭窗口发送错误信息
        /// </summary>
        private void SystemErrorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires for every way of closing, including the title-bar button, so the
            // report goes out however the user leaves.
            SendErrorInfo();
        }

        /// <summary>
        /// 显示/隐藏详细信息
        /// </summary>
        private void btnMoreInfo_Click(object sender, EventArgs e)
        {
            // The panel's Visible flag is the toggle state, so height and visibility always change
            // together.
            if (!panelMoreInfo.Visible)
            {
                this.Height = 388;
                panelMoreInfo.Visible = true;
            }
            else
            {
                this.Height = 195;
                panelMoreInfo.Visible = false;
            }
        }

        /// <summary>
        /// 文本框鼠标点击事件
        /// </summary>
        private void txtMoreInfo_Click(object sender, EventArgs e)
        {
            // Clears only while the placeholder is shown, so clicking into real input keeps it.
            // Black marks user text, against the DarkGray placeholder.
            if (txtMoreInfo.Text == strTip)
            {
                txtMoreInfo.Text = null;
                txtMoreInfo.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 文本框离开焦点离开事件
        /// </summary>
        private void txtMoreInfo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtMoreInfo.Text))
            {
                // Restoring the placeholder when the box is empty lets SendErrorInfo treat it as
                // unfilled.
                txtMoreInfo.Text = strTip;
                txtMoreInfo.ForeColor = System.Drawing.Color.DarkGray;
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 发送错误信息
        /// </summary>
        private void SendErrorInfo()
        {
            // An unticked checkbox suppresses the report, even when the user typed text.
            if (chkSendError.Checked == false) return;

            // With no exception and only the placeholder, there is nothing to report.
            if (ex == null && txtMoreInfo.Text == strTip) return;

            string strMoreInfo = string.Empty;
            // The placeholder is never sent. ex may be null here when only user text exists.
            if (txtMoreInfo.Text != strTip)
            {
                // Input of only spaces survives Leave, because it is not empty, but is sent as an
                // empty string after Trim.
                strMoreInfo = txtMoreInfo.Text.Trim();
            }
            AppUtil.SendErrorInfo(ex, strMoreInfo);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets txtMoreInfo's initial text, which the constructor takes as the placeholder. It also
        /// wires the Click, Leave and FormClosing handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemErrorForm));
            this.chkSendError = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbl1 = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.btnMoreInfo = new System.Windows.Forms.Button();
            this.panelMoreInfo = new System.Windows.Forms.Panel();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtMoreInfo = new System.Windows.Forms.TextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.panelMoreInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSendError
            // 
            this.chkSendError.AutoSize = true;
            this.chkSendError.Checked = true;
            this.chkSendError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSendError.Location = new System.Drawing.Point(75, 98);
            this.chkSendError.Name = "chkSendError";
            this.chkSendError.Size = new System.Drawing.Size(168, 16);
            this.chkSendError.TabIndex = 0;
            this.chkSendError.Text = "发送错误报告（建议选择）";
            this.chkSendError.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 132);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "确定(&O)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(73, 25);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(269, 12);
            this.lbl1.TabIndex = 2;
            this.lbl1.Text = "系统出现意外错误，我们对此引起的不便表示歉意\r\n";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.InitialImage = null;
            this.picInfo.Location = new System.Drawing.Point(16, 12);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(48, 48);
            this.picInfo.TabIndex = 3;
            this.picInfo.TabStop = false;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(73, 48);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(269, 12);
            this.lbl2.TabIndex = 4;
            this.lbl2.Text = "我们已经生成了一个有关该错误的报告，希望您选\r\n";
            // 
            // btnMoreInfo
            // 
            this.btnMoreInfo.Location = new System.Drawing.Point(12, 129);
            this.btnMoreInfo.Name = "btnMoreInfo";
            this.btnMoreInfo.Size = new System.Drawing.Size(111, 23);
            this.btnMoreInfo.TabIndex = 6;
            this.btnMoreInfo.Text = "提供更多信息(&M)";
            this.btnMoreInfo.UseVisualStyleBackColor = true;
            this.btnMoreInfo.Click += new System.EventHandler(this.btnMoreInfo_Click);
            // 
            // panelMoreInfo
            // 
            this.panelMoreInfo.Controls.Add(this.lbl4);
            this.panelMoreInfo.Controls.Add(this.txtMoreInfo);
            this.panelMoreInfo.Location = new System.Drawing.Point(16, 174);
            this.panelMoreInfo.Name = "panelMoreInfo";
            this.panelMoreInfo.Size = new System.Drawing.Size(326, 174);
            this.panelMoreInfo.TabIndex = 7;
            this.panelMoreInfo.Visible = false;
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(0, 9);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(137, 12);
            this.lbl4.TabIndex = 10;
            this.lbl4.Text = "这个问题是如何出现的？";
            // 
            // txtMoreInfo
            // 
            this.txtMoreInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMoreInfo.ForeColor = System.Drawing.Color.DarkGray;
            this.txtMoreInfo.Location = new System.Drawing.Point(0, 28);
            this.txtMoreInfo.Multiline = true;
            this.txtMoreInfo.Name = "txtMoreInfo";
            this.txtMoreInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMoreInfo.Size = new System.Drawing.Size(326, 146);
            this.txtMoreInfo.TabIndex = 9;
            this.txtMoreInfo.Text = "\r\n您可以在这里告诉我们该问题出现时您的操作，以帮助\r\n\r\n我们更好的解决问题；\r\n\r\n您也可以留下您的联系方式，方法我们联系您解决问题；\r\n\r\n有任何疑问或建议，欢迎联系我们的客服人员，感谢您\r\n\r\n对甩手掌柜的支持。";
            this.txtMoreInfo.Click += new System.EventHandler(this.txtMoreInfo_Click);
            this.txtMoreInfo.Leave += new System.EventHandler(this.txtMoreInfo_Leave);
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(73, 70);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(245, 12);
            this.lbl3.TabIndex = 5;
            this.lbl3.Text = "择发送该报告给我们以改善甩手掌柜的质量。";
            // 
            // SystemErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 360);
            this.Controls.Add(this.panelMoreInfo);
            this.Controls.Add(this.btnMoreInfo);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.picInfo);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.chkSendError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemErrorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统意外错误，请联系客服予以解决";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemErrorForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.panelMoreInfo.ResumeLayout(false);
            this.panelMoreInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
