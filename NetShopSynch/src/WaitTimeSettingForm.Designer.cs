namespace NetShop.Synch
{
    partial class WaitTimeSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitTimeSettingForm));
            this.lblSetCommonsWaitTime = new NetShop.Controls.MyLabel();
            this.txtSetCommonsWaitTime = new NetShop.Controls.MyTextBox();
            this.lblSetSpecialWaitTime = new NetShop.Controls.MyLabel();
            this.txtSetSpecialWaitTime = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.btnSetCommonsWaitTime = new NetShop.Controls.MyButton();
            this.btnSetSpecialWaitTime = new NetShop.Controls.MyButton();
            this.btnRevert = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.btnClose = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // lblSetCommonsWaitTime
            // 
            this.lblSetCommonsWaitTime.AutoSize = true;
            this.lblSetCommonsWaitTime.Location = new System.Drawing.Point(15, 15);
            this.lblSetCommonsWaitTime.Name = "lblSetCommonsWaitTime";
            this.lblSetCommonsWaitTime.Size = new System.Drawing.Size(125, 12);
            this.lblSetCommonsWaitTime.TabIndex = 0;
            this.lblSetCommonsWaitTime.Text = "普通操作执行时间间隔";
            // 
            // txtSetCommonsWaitTime
            // 
            this.txtSetCommonsWaitTime.Location = new System.Drawing.Point(146, 12);
            this.txtSetCommonsWaitTime.Name = "txtSetCommonsWaitTime";
            this.txtSetCommonsWaitTime.Size = new System.Drawing.Size(70, 21);
            this.txtSetCommonsWaitTime.TabIndex = 1;
            // 
            // lblSetSpecialWaitTime
            // 
            this.lblSetSpecialWaitTime.AutoSize = true;
            this.lblSetSpecialWaitTime.Location = new System.Drawing.Point(15, 48);
            this.lblSetSpecialWaitTime.Name = "lblSetSpecialWaitTime";
            this.lblSetSpecialWaitTime.Size = new System.Drawing.Size(125, 12);
            this.lblSetSpecialWaitTime.TabIndex = 0;
            this.lblSetSpecialWaitTime.Text = "特殊操作执行时间间隔";
            // 
            // txtSetSpecialWaitTime
            // 
            this.txtSetSpecialWaitTime.Location = new System.Drawing.Point(146, 48);
            this.txtSetSpecialWaitTime.Name = "txtSetSpecialWaitTime";
            this.txtSetSpecialWaitTime.Size = new System.Drawing.Size(70, 21);
            this.txtSetSpecialWaitTime.TabIndex = 1;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(219, 16);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(29, 12);
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "毫秒";
            // 
            // btnSetCommonsWaitTime
            // 
            this.btnSetCommonsWaitTime.Location = new System.Drawing.Point(254, 10);
            this.btnSetCommonsWaitTime.Name = "btnSetCommonsWaitTime";
            this.btnSetCommonsWaitTime.Size = new System.Drawing.Size(60, 23);
            this.btnSetCommonsWaitTime.TabIndex = 2;
            this.btnSetCommonsWaitTime.Text = "应用";
            this.btnSetCommonsWaitTime.UseVisualStyleBackColor = false;
            this.btnSetCommonsWaitTime.Click += new System.EventHandler(this.btnSetCommonsWaitTime_Click);
            // 
            // btnSetSpecialWaitTime
            // 
            this.btnSetSpecialWaitTime.Location = new System.Drawing.Point(254, 46);
            this.btnSetSpecialWaitTime.Name = "btnSetSpecialWaitTime";
            this.btnSetSpecialWaitTime.Size = new System.Drawing.Size(60, 23);
            this.btnSetSpecialWaitTime.TabIndex = 2;
            this.btnSetSpecialWaitTime.Text = "应用";
            this.btnSetSpecialWaitTime.UseVisualStyleBackColor = false;
            this.btnSetSpecialWaitTime.Click += new System.EventHandler(this.btnSetSpecialWaitTime_Click);
            // 
            // btnRevert
            // 
            this.btnRevert.Location = new System.Drawing.Point(158, 85);
            this.btnRevert.Name = "btnRevert";
            this.btnRevert.Size = new System.Drawing.Size(90, 25);
            this.btnRevert.TabIndex = 3;
            this.btnRevert.Text = "还原为默认值";
            this.btnRevert.UseVisualStyleBackColor = false;
            this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(219, 52);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "毫秒";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(254, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // WaitTimeSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 123);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRevert);
            this.Controls.Add(this.btnSetSpecialWaitTime);
            this.Controls.Add(this.btnSetCommonsWaitTime);
            this.Controls.Add(this.txtSetSpecialWaitTime);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lblSetSpecialWaitTime);
            this.Controls.Add(this.txtSetCommonsWaitTime);
            this.Controls.Add(this.lblSetCommonsWaitTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitTimeSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置操作执行时间间隔";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblSetCommonsWaitTime;
        private NetShop.Controls.MyTextBox txtSetCommonsWaitTime;
        private NetShop.Controls.MyLabel lblSetSpecialWaitTime;
        private NetShop.Controls.MyTextBox txtSetSpecialWaitTime;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyButton btnSetCommonsWaitTime;
        private NetShop.Controls.MyButton btnSetSpecialWaitTime;
        private NetShop.Controls.MyButton btnRevert;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyButton btnClose;
    }
}
