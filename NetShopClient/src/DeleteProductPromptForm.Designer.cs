namespace NetShop.Client
{
    partial class DeleteProductPromptForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleteProductPromptForm));
            this.lblMessage = new NetShop.Controls.MyLabel();
            this.rdoDelLocalSys = new NetShop.Controls.MyRadioButton();
            this.rdoDelInternet = new NetShop.Controls.MyRadioButton();
            this.lblPrompt = new NetShop.Controls.MyLabel();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(25, 18);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.ShowSuffix = false;
            this.lblMessage.Size = new System.Drawing.Size(137, 12);
            this.lblMessage.SuffixColor = System.Drawing.Color.Red;
            this.lblMessage.SuffixText = "";
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "将商品从所有网店中删除";
            // 
            // rdoDelLocalSys
            // 
            this.rdoDelLocalSys.AutoSize = true;
            this.rdoDelLocalSys.Location = new System.Drawing.Point(28, 46);
            this.rdoDelLocalSys.Name = "rdoDelLocalSys";
            this.rdoDelLocalSys.Size = new System.Drawing.Size(119, 16);
            this.rdoDelLocalSys.TabIndex = 0;
            this.rdoDelLocalSys.TabStop = true;
            this.rdoDelLocalSys.Text = "只在本系统中删除";
            this.rdoDelLocalSys.UseVisualStyleBackColor = true;
            // 
            // rdoDelInternet
            // 
            this.rdoDelInternet.AutoSize = true;
            this.rdoDelInternet.Location = new System.Drawing.Point(28, 67);
            this.rdoDelInternet.Name = "rdoDelInternet";
            this.rdoDelInternet.Size = new System.Drawing.Size(167, 16);
            this.rdoDelInternet.TabIndex = 1;
            this.rdoDelInternet.TabStop = true;
            this.rdoDelInternet.Text = "同时在本系统和网店中删除";
            this.rdoDelInternet.UseVisualStyleBackColor = true;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.ForeColor = System.Drawing.Color.Blue;
            this.lblPrompt.Location = new System.Drawing.Point(26, 100);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.ShowSuffix = false;
            this.lblPrompt.Size = new System.Drawing.Size(197, 12);
            this.lblPrompt.SuffixColor = System.Drawing.Color.Red;
            this.lblPrompt.SuffixText = "";
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.Text = "删除后，将把商品移到已删除商品中";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(165, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(246, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.ForeColor = System.Drawing.Color.Blue;
            this.myLabel1.Location = new System.Drawing.Point(195, 69);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 5;
            this.myLabel1.Text = "（需上传）";
            // 
            // DeleteProductPromptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 161);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.rdoDelInternet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.rdoDelLocalSys);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblMessage);
            this.Name = "DeleteProductPromptForm";
            this.ShowInTaskbar = false;
            this.Text = "商品删除提示";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblMessage;
        private NetShop.Controls.MyRadioButton rdoDelInternet;
        private NetShop.Controls.MyRadioButton rdoDelLocalSys;
        private NetShop.Controls.MyLabel lblPrompt;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
