namespace NetShop.OperateUtil.Taobao
{
    partial class GetAuthCodeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetAuthCodeForm));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.mlkAuthCode = new NetShop.Controls.MyLinkLabel();
            this.txtCode = new NetShop.Controls.MyTextBox();
            this.txtAuthCode = new NetShop.Controls.MyTextBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCode = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(4, 29);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "淘宝卖家帐号";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(16, 66);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(65, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "淘宝授权码";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(286, 201);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(169, 201);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 23);
            this.btnOk.TabIndex = 19;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // mlkAuthCode
            // 
            this.mlkAuthCode.AutoSize = true;
            this.mlkAuthCode.Location = new System.Drawing.Point(171, 172);
            this.mlkAuthCode.Name = "mlkAuthCode";
            this.mlkAuthCode.Size = new System.Drawing.Size(101, 12);
            this.mlkAuthCode.TabIndex = 21;
            this.mlkAuthCode.TabStop = true;
            this.mlkAuthCode.Text = "如何获取授权码？";
            this.mlkAuthCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mlkAuthCode_LinkClicked);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(87, 26);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.ShowWaterMark = false;
            this.txtCode.Size = new System.Drawing.Size(285, 21);
            this.txtCode.TabIndex = 22;
            this.txtCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCode.WaterMarkText = "";
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.Location = new System.Drawing.Point(87, 65);
            this.txtAuthCode.Multiline = true;
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.ShowWaterMark = false;
            this.txtAuthCode.Size = new System.Drawing.Size(285, 84);
            this.txtAuthCode.TabIndex = 23;
            this.txtAuthCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtAuthCode.WaterMarkText = "";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Red;
            this.myLabel3.Location = new System.Drawing.Point(85, 206);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(77, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 24;
            this.myLabel3.Text = "授权码已过期";
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(294, 161);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(78, 23);
            this.btnPaste.TabIndex = 25;
            this.btnPaste.Text = "粘贴授权码";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(87, 161);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(78, 23);
            this.btnCode.TabIndex = 26;
            this.btnCode.Text = "获取授权码";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // GetAuthCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 239);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.txtAuthCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.mlkAuthCode);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetAuthCodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "获取淘宝授权码";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private NetShop.Controls.MyLinkLabel mlkAuthCode;
        private NetShop.Controls.MyTextBox txtCode;
        private NetShop.Controls.MyTextBox txtAuthCode;
        private NetShop.Controls.MyLabel myLabel3;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.Button btnCode;
    }
}
