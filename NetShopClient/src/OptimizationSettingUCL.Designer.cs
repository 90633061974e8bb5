namespace NetShop.Client
{
    partial class OptimizationSettingUCL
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.chkClearIECache = new NetShop.Controls.MyCheckBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.cobDays = new NetShop.Controls.MyComboBox();
            this.lblAlert = new NetShop.Controls.MyLabel();
            this.btnClearIECache = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkClearIECache
            // 
            this.chkClearIECache.AutoSize = true;
            this.chkClearIECache.Location = new System.Drawing.Point(18, 20);
            this.chkClearIECache.Name = "chkClearIECache";
            this.chkClearIECache.Size = new System.Drawing.Size(132, 16);
            this.chkClearIECache.TabIndex = 1;
            this.chkClearIECache.Text = "启用自动清理IE缓存";
            this.chkClearIECache.UseVisualStyleBackColor = true;
            this.chkClearIECache.CheckedChanged += new System.EventHandler(this.chkClearIECache_CheckedChanged);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(16, 49);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "每";
            // 
            // cobDays
            // 
            this.cobDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobDays.FormattingEnabled = true;
            this.cobDays.Location = new System.Drawing.Point(34, 44);
            this.cobDays.Name = "cobDays";
            this.cobDays.Size = new System.Drawing.Size(49, 20);
            this.cobDays.TabIndex = 3;
            this.cobDays.SelectedIndexChanged += new System.EventHandler(this.cobDays_SelectedIndexChanged);
            // 
            // lblAlert
            // 
            this.lblAlert.AutoSize = true;
            this.lblAlert.Location = new System.Drawing.Point(86, 49);
            this.lblAlert.Name = "lblAlert";
            this.lblAlert.ShowSuffix = false;
            this.lblAlert.Size = new System.Drawing.Size(137, 12);
            this.lblAlert.SuffixColor = System.Drawing.Color.Red;
            this.lblAlert.SuffixText = "";
            this.lblAlert.TabIndex = 4;
            this.lblAlert.Text = "天在系统启动时进行清理";
            // 
            // btnClearIECache
            // 
            this.btnClearIECache.Location = new System.Drawing.Point(230, 75);
            this.btnClearIECache.Name = "btnClearIECache";
            this.btnClearIECache.Size = new System.Drawing.Size(101, 23);
            this.btnClearIECache.TabIndex = 5;
            this.btnClearIECache.Text = "立即清理";
            this.btnClearIECache.UseVisualStyleBackColor = true;
            this.btnClearIECache.Click += new System.EventHandler(this.btnClearIECache_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.chkClearIECache);
            this.myGroupBox1.Controls.Add(this.btnClearIECache);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Controls.Add(this.lblAlert);
            this.myGroupBox1.Controls.Add(this.cobDays);
            this.myGroupBox1.Location = new System.Drawing.Point(1, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(337, 104);
            this.myGroupBox1.TabIndex = 6;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "IE缓存清理设置";
            // 
            // OptimizationSettingUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox1);
            this.Name = "OptimizationSettingUCL";
            this.Size = new System.Drawing.Size(364, 339);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private NetShop.Controls.MyCheckBox chkClearIECache;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyComboBox cobDays;
        private NetShop.Controls.MyLabel lblAlert;
        private NetShop.Controls.MyButton btnClearIECache;
        private NetShop.Controls.MyGroupBox myGroupBox1;
    }
}
