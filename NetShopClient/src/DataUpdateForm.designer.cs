namespace NetShop.Client
{
    partial class DataUpdateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetShop.Client.DataUpdateForm));
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.myBackgroundWorker1 = new NetShop.Controls.MyBackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.myLblInfo = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myTimer1
            // 
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            // 
            // myBackgroundWorker1
            // 
            this.myBackgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.myBackgroundWorker1_DoWork);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 52);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(481, 23);
            this.progressBar1.TabIndex = 4;
            // 
            // myLblInfo
            // 
            this.myLblInfo.AutoSize = true;
            this.myLblInfo.Location = new System.Drawing.Point(12, 19);
            this.myLblInfo.Name = "myLblInfo";
            this.myLblInfo.ShowSuffix = false;
            this.myLblInfo.Size = new System.Drawing.Size(11, 12);
            this.myLblInfo.SuffixColor = System.Drawing.Color.Red;
            this.myLblInfo.SuffixText = "";
            this.myLblInfo.TabIndex = 5;
            this.myLblInfo.Text = ">";
            // 
            // DataUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 110);
            this.Controls.Add(this.myLblInfo);
            this.Controls.Add(this.progressBar1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(511, 148);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(511, 148);
            this.Name = "DataUpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据升级";
            this.Load += new System.EventHandler(this.DataUpdateForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataUpdateForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyTimer myTimer1;
        private Controls.MyBackgroundWorker myBackgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Controls.MyLabel myLblInfo;
    }
}
