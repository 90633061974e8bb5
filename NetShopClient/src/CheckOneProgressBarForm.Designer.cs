namespace NetShop.Client
{
    partial class CheckOneProgressBarForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckOneProgressBarForm));
            this.allProgressBar = new NetShop.Controls.MyProgressBar();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.lb_productName = new NetShop.Controls.MyLabel();
            this.lb_count = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.lb_unableCount = new NetShop.Controls.MyLabel();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.SuspendLayout();
            // 
            // allProgressBar
            // 
            this.allProgressBar.BackColor = System.Drawing.SystemColors.Control;
            this.allProgressBar.Location = new System.Drawing.Point(12, 32);
            this.allProgressBar.Maximum = 1000;
            this.allProgressBar.Name = "allProgressBar";
            this.allProgressBar.Size = new System.Drawing.Size(651, 20);
            this.allProgressBar.TabIndex = 4;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(11, 10);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(89, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 5;
            this.myLabel1.Text = "正在检测商品：";
            // 
            // lb_productName
            // 
            this.lb_productName.Location = new System.Drawing.Point(97, 10);
            this.lb_productName.Name = "lb_productName";
            this.lb_productName.ShowSuffix = false;
            this.lb_productName.Size = new System.Drawing.Size(300, 14);
            this.lb_productName.SuffixColor = System.Drawing.Color.Red;
            this.lb_productName.SuffixText = "";
            this.lb_productName.TabIndex = 6;
            this.lb_productName.Text = "商品名称";
            // 
            // lb_count
            // 
            this.lb_count.AutoSize = true;
            this.lb_count.Location = new System.Drawing.Point(406, 9);
            this.lb_count.Name = "lb_count";
            this.lb_count.ShowSuffix = false;
            this.lb_count.Size = new System.Drawing.Size(113, 12);
            this.lb_count.SuffixColor = System.Drawing.Color.Red;
            this.lb_count.SuffixText = "";
            this.lb_count.TabIndex = 7;
            this.lb_count.Text = "(第0张，共0张图片)";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(542, 9);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(17, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 8;
            this.myLabel2.Text = "共";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(587, 9);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(65, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "张图片无效";
            // 
            // lb_unableCount
            // 
            this.lb_unableCount.AutoSize = true;
            this.lb_unableCount.ForeColor = System.Drawing.Color.Red;
            this.lb_unableCount.Location = new System.Drawing.Point(566, 9);
            this.lb_unableCount.Name = "lb_unableCount";
            this.lb_unableCount.ShowSuffix = false;
            this.lb_unableCount.Size = new System.Drawing.Size(11, 12);
            this.lb_unableCount.SuffixColor = System.Drawing.Color.Red;
            this.lb_unableCount.SuffixText = "";
            this.lb_unableCount.TabIndex = 10;
            this.lb_unableCount.Text = "0";
            // 
            // myTimer1
            // 
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            // 
            // CheckOneProgressBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 66);
            this.ControlBox = false;
            this.Controls.Add(this.lb_unableCount);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.lb_count);
            this.Controls.Add(this.lb_productName);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.allProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckOneProgressBarForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商品图片检测";
            this.Load += new System.EventHandler(this.CheckOneProgressBarForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyProgressBar allProgressBar;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel lb_productName;
        private NetShop.Controls.MyLabel lb_count;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel lb_unableCount;
        private NetShop.Controls.MyTimer myTimer1;
    }
}
