namespace NetShop.OperateUtil
{
    partial class CheckQQTokenForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnManualGetToken = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lnkManualGetAuthCodeHelp = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtToken = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel2.Controls.Add(this.btnPaste);
            this.splitContainer1.Panel2.Controls.Add(this.btnManualGetToken);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.lnkManualGetAuthCodeHelp);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.btnOk);
            this.splitContainer1.Panel2.Controls.Add(this.txtToken);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Size = new System.Drawing.Size(995, 613);
            this.splitContainer1.SplitterDistance = 520;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(12, 58);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(147, 23);
            this.btnPaste.TabIndex = 12;
            this.btnPaste.Text = "从剪切板粘贴";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnManualGetToken
            // 
            this.btnManualGetToken.Location = new System.Drawing.Point(720, 5);
            this.btnManualGetToken.Name = "btnManualGetToken";
            this.btnManualGetToken.Size = new System.Drawing.Size(108, 23);
            this.btnManualGetToken.TabIndex = 11;
            this.btnManualGetToken.Text = "手动获取授权码";
            this.btnManualGetToken.UseVisualStyleBackColor = true;
            this.btnManualGetToken.Click += new System.EventHandler(this.btnManualGetToken_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(865, 59);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lnkManualGetAuthCodeHelp
            // 
            this.lnkManualGetAuthCodeHelp.AutoSize = true;
            this.lnkManualGetAuthCodeHelp.Location = new System.Drawing.Point(834, 13);
            this.lnkManualGetAuthCodeHelp.Name = "lnkManualGetAuthCodeHelp";
            this.lnkManualGetAuthCodeHelp.Size = new System.Drawing.Size(149, 12);
            this.lnkManualGetAuthCodeHelp.TabIndex = 5;
            this.lnkManualGetAuthCodeHelp.TabStop = true;
            this.lnkManualGetAuthCodeHelp.Text = "如何手动获取QQ网购授权码？";
            this.lnkManualGetAuthCodeHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkManualGetAuthCodeHelp_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(469, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "如果上面的网页未能正确展示授权码，请单击";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(751, 59);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(108, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtToken
            // 
            this.txtToken.Location = new System.Drawing.Point(14, 32);
            this.txtToken.Multiline = true;
            this.txtToken.Name = "txtToken";
            this.txtToken.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtToken.Size = new System.Drawing.Size(959, 21);
            this.txtToken.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入上面网页中的授权码并单击右边的【确定】按钮";
            // 
            // CheckQQTokenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 613);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckRalsavelTokenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请输入正确的QQ网购授权码";
            this.Load += new System.EventHandler(this.CheckTokenForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckTokenForm_FormClosing);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtToken;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel lnkManualGetAuthCodeHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnManualGetToken;
        private System.Windows.Forms.Button btnPaste;
    }
}
