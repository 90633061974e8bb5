namespace NetShop.Client
{
    partial class UpgradeUserForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picUpGrade = new System.Windows.Forms.PictureBox();
            this.chklogin = new NetShop.Controls.MyCheckBox();
            this.btnConfirm = new NetShop.Controls.MyButton();
            this.lkGreate = new NetShop.Controls.MyLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picUpGrade)).BeginInit();
            this.SuspendLayout();
            // 
            // picUpGrade
            // 
            this.picUpGrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picUpGrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUpGrade.Image = global::NetShop.Client.Properties.Resources.upgrade1;
            this.picUpGrade.Location = new System.Drawing.Point(-1, 1);
            this.picUpGrade.Name = "picUpGrade";
            this.picUpGrade.Size = new System.Drawing.Size(552, 263);
            this.picUpGrade.TabIndex = 0;
            this.picUpGrade.TabStop = false;
            this.picUpGrade.Click += new System.EventHandler(this.picUpGrade_Click);
            // 
            // chklogin
            // 
            this.chklogin.AutoSize = true;
            this.chklogin.Checked = true;
            this.chklogin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chklogin.Location = new System.Drawing.Point(-1, 274);
            this.chklogin.Name = "chklogin";
            this.chklogin.Size = new System.Drawing.Size(96, 16);
            this.chklogin.TabIndex = 115;
            this.chklogin.Text = "下次不再显示";
            this.chklogin.UseVisualStyleBackColor = true;
            this.chklogin.CheckedChanged += new System.EventHandler(this.chkRememberPwd_CheckedChanged);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(486, 271);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(61, 21);
            this.btnConfirm.TabIndex = 116;
            this.btnConfirm.Text = "关闭";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lkGreate
            // 
            this.lkGreate.AutoSize = true;
            this.lkGreate.Location = new System.Drawing.Point(395, 275);
            this.lkGreate.Name = "lkGreate";
            this.lkGreate.Size = new System.Drawing.Size(53, 12);
            this.lkGreate.TabIndex = 117;
            this.lkGreate.TabStop = true;
            this.lkGreate.Text = "立刻好评";
            this.lkGreate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkGreate_LinkClicked);
            // 
            // UpgradeUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 299);
            this.Controls.Add(this.lkGreate);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.chklogin);
            this.Controls.Add(this.picUpGrade);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpgradeUserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "好评入口";
            this.Load += new System.EventHandler(this.UpgradeUserForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picUpGrade)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picUpGrade;
        private Controls.MyCheckBox chklogin;
        private Controls.MyButton btnConfirm;
        private Controls.MyLinkLabel lkGreate;
    }
}
