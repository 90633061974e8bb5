namespace NetShop.Client
{
	partial class ProgressBarUCL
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
			this.progressBar = new NetShop.Controls.MyProgressBar();
			this.lb_title = new NetShop.Controls.MyLabel();
			this.lb_sp = new NetShop.Controls.MyLabel();
			this.lb_countTitle = new NetShop.Controls.MyLabel();
			this.lb_count = new NetShop.Controls.MyLabel();
			this.lb_errorNum = new NetShop.Controls.MyLabel();
			this.lb_errorName = new NetShop.Controls.MyLabel();
			this.lb_time = new NetShop.Controls.MyLabel();
			this.lb_timeTitle = new NetShop.Controls.MyLabel();
			this.btnCheck = new NetShop.Controls.MyButton();
			this.btnFiter = new NetShop.Controls.MyButton();
			this.myTimer1 = new NetShop.Controls.MyTimer();
			this.lb1 = new NetShop.Controls.MyLabel();
			this.lb_picCount = new NetShop.Controls.MyLabel();
			this.lb2 = new NetShop.Controls.MyLabel();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(10, 28);
			this.progressBar.Maximum = 1000;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(616, 20);
			this.progressBar.TabIndex = 0;
			// 
			// lb_title
			// 
			this.lb_title.AutoSize = true;
			this.lb_title.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_title.ForeColor = System.Drawing.Color.Black;
			this.lb_title.Location = new System.Drawing.Point(12, 7);
			this.lb_title.Name = "lb_title";
			this.lb_title.ShowSuffix = false;
			this.lb_title.Size = new System.Drawing.Size(65, 12);
			this.lb_title.SuffixColor = System.Drawing.Color.Red;
			this.lb_title.SuffixText = "";
			this.lb_title.TabIndex = 2;
			this.lb_title.Text = "正在检测：";
			// 
			// lb_sp
			// 
			this.lb_sp.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_sp.ForeColor = System.Drawing.Color.Black;
			this.lb_sp.Location = new System.Drawing.Point(78, 7);
			this.lb_sp.Name = "lb_sp";
			this.lb_sp.ShowSuffix = false;
			this.lb_sp.Size = new System.Drawing.Size(408, 12);
			this.lb_sp.SuffixColor = System.Drawing.Color.Red;
			this.lb_sp.SuffixText = "";
			this.lb_sp.TabIndex = 3;
			this.lb_sp.Text = "检测商品信息";
			// 
			// lb_countTitle
			// 
			this.lb_countTitle.AutoSize = true;
			this.lb_countTitle.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_countTitle.ForeColor = System.Drawing.Color.Black;
			this.lb_countTitle.Location = new System.Drawing.Point(12, 53);
			this.lb_countTitle.Name = "lb_countTitle";
			this.lb_countTitle.ShowSuffix = false;
			this.lb_countTitle.Size = new System.Drawing.Size(65, 12);
			this.lb_countTitle.SuffixColor = System.Drawing.Color.Red;
			this.lb_countTitle.SuffixText = "";
			this.lb_countTitle.TabIndex = 4;
			this.lb_countTitle.Text = "检测商品：";
			// 
			// lb_count
			// 
			this.lb_count.AutoSize = true;
			this.lb_count.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_count.ForeColor = System.Drawing.Color.Black;
			this.lb_count.Location = new System.Drawing.Point(78, 53);
			this.lb_count.Name = "lb_count";
			this.lb_count.ShowSuffix = false;
			this.lb_count.Size = new System.Drawing.Size(11, 12);
			this.lb_count.SuffixColor = System.Drawing.Color.Red;
			this.lb_count.SuffixText = "";
			this.lb_count.TabIndex = 5;
			this.lb_count.Text = "0";
			// 
			// lb_errorNum
			// 
			this.lb_errorNum.AutoSize = true;
			this.lb_errorNum.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_errorNum.ForeColor = System.Drawing.Color.Red;
			this.lb_errorNum.Location = new System.Drawing.Point(356, 53);
			this.lb_errorNum.Name = "lb_errorNum";
			this.lb_errorNum.ShowSuffix = false;
			this.lb_errorNum.Size = new System.Drawing.Size(11, 12);
			this.lb_errorNum.SuffixColor = System.Drawing.Color.Red;
			this.lb_errorNum.SuffixText = "";
			this.lb_errorNum.TabIndex = 7;
			this.lb_errorNum.Text = "0";
			// 
			// lb_errorName
			// 
			this.lb_errorName.AutoSize = true;
			this.lb_errorName.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_errorName.ForeColor = System.Drawing.Color.Black;
			this.lb_errorName.Location = new System.Drawing.Point(288, 53);
			this.lb_errorName.Name = "lb_errorName";
			this.lb_errorName.ShowSuffix = false;
			this.lb_errorName.Size = new System.Drawing.Size(65, 12);
			this.lb_errorName.SuffixColor = System.Drawing.Color.Red;
			this.lb_errorName.SuffixText = "";
			this.lb_errorName.TabIndex = 6;
			this.lb_errorName.Text = "无效图片：";
			// 
			// lb_time
			// 
			this.lb_time.AutoSize = true;
			this.lb_time.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_time.ForeColor = System.Drawing.Color.Black;
			this.lb_time.Location = new System.Drawing.Point(573, 53);
			this.lb_time.Name = "lb_time";
			this.lb_time.ShowSuffix = false;
			this.lb_time.Size = new System.Drawing.Size(53, 12);
			this.lb_time.SuffixColor = System.Drawing.Color.Red;
			this.lb_time.SuffixText = "";
			this.lb_time.TabIndex = 9;
			this.lb_time.Text = "00:00:25";
			// 
			// lb_timeTitle
			// 
			this.lb_timeTitle.AutoSize = true;
			this.lb_timeTitle.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_timeTitle.ForeColor = System.Drawing.Color.Black;
			this.lb_timeTitle.Location = new System.Drawing.Point(508, 53);
			this.lb_timeTitle.Name = "lb_timeTitle";
			this.lb_timeTitle.ShowSuffix = false;
			this.lb_timeTitle.Size = new System.Drawing.Size(65, 12);
			this.lb_timeTitle.SuffixColor = System.Drawing.Color.Red;
			this.lb_timeTitle.SuffixText = "";
			this.lb_timeTitle.TabIndex = 8;
			this.lb_timeTitle.Text = "已用时间：";
			// 
			// btnCheck
			// 
			this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCheck.Location = new System.Drawing.Point(635, 27);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(70, 23);
			this.btnCheck.TabIndex = 1;
			this.btnCheck.Text = "检测";
			this.btnCheck.UseVisualStyleBackColor = true;
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// btnFiter
			// 
			this.btnFiter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFiter.Location = new System.Drawing.Point(710, 27);
			this.btnFiter.Name = "btnFiter";
			this.btnFiter.Size = new System.Drawing.Size(75, 23);
			this.btnFiter.TabIndex = 2;
			this.btnFiter.Text = "自定义检测";
			this.btnFiter.UseVisualStyleBackColor = true;
			this.btnFiter.Click += new System.EventHandler(this.btnFiter_Click);
			// 
			// myTimer1
			// 
			this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
			// 
			// lb1
			// 
			this.lb1.AutoSize = true;
			this.lb1.Font = new System.Drawing.Font("宋体", 9F);
			this.lb1.ForeColor = System.Drawing.Color.Black;
			this.lb1.Location = new System.Drawing.Point(503, 7);
			this.lb1.Name = "lb1";
			this.lb1.ShowSuffix = false;
			this.lb1.Size = new System.Drawing.Size(53, 12);
			this.lb1.SuffixColor = System.Drawing.Color.Red;
			this.lb1.SuffixText = "";
			this.lb1.TabIndex = 12;
			this.lb1.Text = "此商品共";
			// 
			// lb_picCount
			// 
			this.lb_picCount.AutoSize = true;
			this.lb_picCount.Font = new System.Drawing.Font("宋体", 9F);
			this.lb_picCount.ForeColor = System.Drawing.Color.Red;
			this.lb_picCount.Location = new System.Drawing.Point(568, 7);
			this.lb_picCount.Name = "lb_picCount";
			this.lb_picCount.ShowSuffix = false;
			this.lb_picCount.Size = new System.Drawing.Size(11, 12);
			this.lb_picCount.SuffixColor = System.Drawing.Color.Red;
			this.lb_picCount.SuffixText = "";
			this.lb_picCount.TabIndex = 13;
			this.lb_picCount.Text = "0";
			// 
			// lb2
			// 
			this.lb2.AutoSize = true;
			this.lb2.Font = new System.Drawing.Font("宋体", 9F);
			this.lb2.ForeColor = System.Drawing.Color.Black;
			this.lb2.Location = new System.Drawing.Point(591, 7);
			this.lb2.Name = "lb2";
			this.lb2.ShowSuffix = false;
			this.lb2.Size = new System.Drawing.Size(41, 12);
			this.lb2.SuffixColor = System.Drawing.Color.Red;
			this.lb2.SuffixText = "";
			this.lb2.TabIndex = 14;
			this.lb2.Text = "张图片";
			// 
			// ProgressBarUCL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lb2);
			this.Controls.Add(this.lb_picCount);
			this.Controls.Add(this.lb1);
			this.Controls.Add(this.btnFiter);
			this.Controls.Add(this.btnCheck);
			this.Controls.Add(this.lb_time);
			this.Controls.Add(this.lb_timeTitle);
			this.Controls.Add(this.lb_errorNum);
			this.Controls.Add(this.lb_errorName);
			this.Controls.Add(this.lb_count);
			this.Controls.Add(this.lb_countTitle);
			this.Controls.Add(this.lb_sp);
			this.Controls.Add(this.lb_title);
			this.Controls.Add(this.progressBar);
			this.Font = new System.Drawing.Font("宋体", 9F);
			this.ForeColor = System.Drawing.Color.Black;
			this.Name = "ProgressBarUCL";
			this.Size = new System.Drawing.Size(794, 70);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private NetShop.Controls.MyProgressBar progressBar;
		private NetShop.Controls.MyLabel lb_title;
		private NetShop.Controls.MyLabel lb_sp;
		private NetShop.Controls.MyLabel lb_countTitle;
		private NetShop.Controls.MyLabel lb_count;
		private NetShop.Controls.MyLabel lb_errorNum;
		private NetShop.Controls.MyLabel lb_errorName;
		private NetShop.Controls.MyLabel lb_time;
		private NetShop.Controls.MyLabel lb_timeTitle;
		private NetShop.Controls.MyButton btnCheck;
		private NetShop.Controls.MyButton btnFiter;
		private NetShop.Controls.MyTimer myTimer1;
		private NetShop.Controls.MyLabel lb1;
		private NetShop.Controls.MyLabel lb_picCount;
		private NetShop.Controls.MyLabel lb2;
	}
}
