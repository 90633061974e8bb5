namespace NetShop.Client
{
    partial class BasicSettingUCL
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.chkStartupAsOS = new NetShop.Controls.MyCheckBox();
            this.chkAutoExecuteTask = new NetShop.Controls.MyCheckBox();
            this.chkMaxDownloadAndUploadEngine = new NetShop.Controls.MyLabel();
            this.NudDownloadAndUploadEngine = new NetShop.Controls.MyNumericUpDown();
            this.lblMaxDownloadAndUploadEngineCount = new NetShop.Controls.MyLabel();
            this.lblTip = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.chkMaxCpuLimitedForSynch = new NetShop.Controls.MyLabel();
            this.NudMaxCpuLimitedForSynch = new NetShop.Controls.MyNumericUpDown();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.NudDownloadAndUploadEngine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudMaxCpuLimitedForSynch)).BeginInit();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkStartupAsOS
            // 
            this.chkStartupAsOS.AutoSize = true;
            this.chkStartupAsOS.Location = new System.Drawing.Point(14, 20);
            this.chkStartupAsOS.Name = "chkStartupAsOS";
            this.chkStartupAsOS.Size = new System.Drawing.Size(288, 16);
            this.chkStartupAsOS.TabIndex = 1;
            this.chkStartupAsOS.Text = "开机启动运行(在甩手掌柜设置了记住密码后可用)";
            this.chkStartupAsOS.UseVisualStyleBackColor = true;
            // 
            // chkAutoExecuteTask
            // 
            this.chkAutoExecuteTask.AutoSize = true;
            this.chkAutoExecuteTask.Location = new System.Drawing.Point(14, 42);
            this.chkAutoExecuteTask.Name = "chkAutoExecuteTask";
            this.chkAutoExecuteTask.Size = new System.Drawing.Size(180, 16);
            this.chkAutoExecuteTask.TabIndex = 3;
            this.chkAutoExecuteTask.Text = "启动后自动开启未完成的任务";
            this.chkAutoExecuteTask.UseVisualStyleBackColor = true;
            // 
            // chkMaxDownloadAndUploadEngine
            // 
            this.chkMaxDownloadAndUploadEngine.AutoSize = true;
            this.chkMaxDownloadAndUploadEngine.Location = new System.Drawing.Point(15, 22);
            this.chkMaxDownloadAndUploadEngine.Name = "chkMaxDownloadAndUploadEngine";
            this.chkMaxDownloadAndUploadEngine.ShowSuffix = false;
            this.chkMaxDownloadAndUploadEngine.Size = new System.Drawing.Size(161, 12);
            this.chkMaxDownloadAndUploadEngine.SuffixColor = System.Drawing.Color.Red;
            this.chkMaxDownloadAndUploadEngine.SuffixText = "";
            this.chkMaxDownloadAndUploadEngine.TabIndex = 5;
            this.chkMaxDownloadAndUploadEngine.Text = "同时运行最大上传下载任务数";
            // 
            // NudDownloadAndUploadEngine
            // 
            this.NudDownloadAndUploadEngine.Location = new System.Drawing.Point(180, 18);
            this.NudDownloadAndUploadEngine.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.NudDownloadAndUploadEngine.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NudDownloadAndUploadEngine.Name = "NudDownloadAndUploadEngine";
            this.NudDownloadAndUploadEngine.ReadOnly = true;
            this.NudDownloadAndUploadEngine.Size = new System.Drawing.Size(30, 21);
            this.NudDownloadAndUploadEngine.TabIndex = 6;
            this.NudDownloadAndUploadEngine.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.NudDownloadAndUploadEngine.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lblMaxDownloadAndUploadEngineCount
            // 
            this.lblMaxDownloadAndUploadEngineCount.AutoSize = true;
            this.lblMaxDownloadAndUploadEngineCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaxDownloadAndUploadEngineCount.Location = new System.Drawing.Point(217, 22);
            this.lblMaxDownloadAndUploadEngineCount.Name = "lblMaxDownloadAndUploadEngineCount";
            this.lblMaxDownloadAndUploadEngineCount.ShowSuffix = false;
            this.lblMaxDownloadAndUploadEngineCount.Size = new System.Drawing.Size(35, 12);
            this.lblMaxDownloadAndUploadEngineCount.SuffixColor = System.Drawing.Color.Red;
            this.lblMaxDownloadAndUploadEngineCount.SuffixText = "";
            this.lblMaxDownloadAndUploadEngineCount.TabIndex = 7;
            this.lblMaxDownloadAndUploadEngineCount.Text = "(1-6)";
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Black;
            this.lblTip.Location = new System.Drawing.Point(16, 44);
            this.lblTip.Name = "lblTip";
            this.lblTip.ShowSuffix = false;
            this.lblTip.Size = new System.Drawing.Size(281, 12);
            this.lblTip.SuffixColor = System.Drawing.Color.Red;
            this.lblTip.SuffixText = "";
            this.lblTip.TabIndex = 8;
            this.lblTip.Text = "如果您的电脑配置较高且网速较快,建议设置大一些,";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Black;
            this.myLabel3.Location = new System.Drawing.Point(16, 56);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(209, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "可加快上传下载速度;反之,则设小一些";
            // 
            // chkMaxCpuLimitedForSynch
            // 
            this.chkMaxCpuLimitedForSynch.AutoSize = true;
            this.chkMaxCpuLimitedForSynch.Location = new System.Drawing.Point(16, 107);
            this.chkMaxCpuLimitedForSynch.Name = "chkMaxCpuLimitedForSynch";
            this.chkMaxCpuLimitedForSynch.ShowSuffix = false;
            this.chkMaxCpuLimitedForSynch.Size = new System.Drawing.Size(119, 12);
            this.chkMaxCpuLimitedForSynch.SuffixColor = System.Drawing.Color.Red;
            this.chkMaxCpuLimitedForSynch.SuffixText = "";
            this.chkMaxCpuLimitedForSynch.TabIndex = 10;
            this.chkMaxCpuLimitedForSynch.Text = "启动新引擎的CPU上限";
            // 
            // NudMaxCpuLimitedForSynch
            // 
            this.NudMaxCpuLimitedForSynch.Location = new System.Drawing.Point(141, 102);
            this.NudMaxCpuLimitedForSynch.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.NudMaxCpuLimitedForSynch.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NudMaxCpuLimitedForSynch.Name = "NudMaxCpuLimitedForSynch";
            this.NudMaxCpuLimitedForSynch.ReadOnly = true;
            this.NudMaxCpuLimitedForSynch.Size = new System.Drawing.Size(35, 21);
            this.NudMaxCpuLimitedForSynch.TabIndex = 11;
            this.NudMaxCpuLimitedForSynch.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(220, 208);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(11, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 12;
            this.myLabel4.Text = "%";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Black;
            this.myLabel6.Location = new System.Drawing.Point(16, 129);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(287, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 13;
            this.myLabel6.Text = "如果您希望获得更快的上传下载速度,您可以将该上限";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Black;
            this.myLabel7.Location = new System.Drawing.Point(16, 143);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(173, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 14;
            this.myLabel7.Text = "提高,但同时也会占用更多的CPU";
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.chkAutoExecuteTask);
            this.myGroupBox1.Controls.Add(this.chkStartupAsOS);
            this.myGroupBox1.Location = new System.Drawing.Point(1, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(337, 69);
            this.myGroupBox1.TabIndex = 15;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "启动设置";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.myLabel1);
            this.myGroupBox2.Controls.Add(this.chkMaxDownloadAndUploadEngine);
            this.myGroupBox2.Controls.Add(this.NudDownloadAndUploadEngine);
            this.myGroupBox2.Controls.Add(this.myLabel7);
            this.myGroupBox2.Controls.Add(this.lblMaxDownloadAndUploadEngineCount);
            this.myGroupBox2.Controls.Add(this.myLabel6);
            this.myGroupBox2.Controls.Add(this.lblTip);
            this.myGroupBox2.Controls.Add(this.myLabel3);
            this.myGroupBox2.Controls.Add(this.NudMaxCpuLimitedForSynch);
            this.myGroupBox2.Controls.Add(this.chkMaxCpuLimitedForSynch);
            this.myGroupBox2.Location = new System.Drawing.Point(0, 83);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(340, 175);
            this.myGroupBox2.TabIndex = 16;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "任务设置";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(182, 107);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(47, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 15;
            this.myLabel1.Text = "(30-60)";
            // 
            // BasicSettingUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.myLabel4);
            this.Name = "BasicSettingUCL";
            this.Size = new System.Drawing.Size(364, 339);
            ((System.ComponentModel.ISupportInitialize)(this.NudDownloadAndUploadEngine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudMaxCpuLimitedForSynch)).EndInit();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyCheckBox chkStartupAsOS;
        private NetShop.Controls.MyCheckBox chkAutoExecuteTask;
        private NetShop.Controls.MyLabel chkMaxDownloadAndUploadEngine;
        private NetShop.Controls.MyNumericUpDown NudDownloadAndUploadEngine;
        private NetShop.Controls.MyLabel lblMaxDownloadAndUploadEngineCount;
        private NetShop.Controls.MyLabel lblTip;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel chkMaxCpuLimitedForSynch;
        private NetShop.Controls.MyNumericUpDown NudMaxCpuLimitedForSynch;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyLabel myLabel1;
    }
}
