namespace NetShop.Client
{
    partial class ComputerProgressBarUCL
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCheck = new NetShop.Controls.MyButton();
            this.lb_time = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.lb_errorNum = new NetShop.Controls.MyLabel();
            this.lb_errorName = new NetShop.Controls.MyLabel();
            this.lb_count = new NetShop.Controls.MyLabel();
            this.lb_countTitle = new NetShop.Controls.MyLabel();
            this.lb_sp = new NetShop.Controls.MyLabel();
            this.lb_title = new NetShop.Controls.MyLabel();
            this.progressBar = new NetShop.Controls.MyProgressBar();
            this.myTimer1 = new NetShop.Controls.MyTimer();
            this.SuspendLayout();
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(721, 27);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 23);
            this.btnCheck.TabIndex = 1;
            this.btnCheck.Text = "检测";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // lb_time
            // 
            this.lb_time.AutoSize = true;
            this.lb_time.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_time.ForeColor = System.Drawing.Color.Black;
            this.lb_time.Location = new System.Drawing.Point(624, 53);
            this.lb_time.Name = "lb_time";
            this.lb_time.ShowSuffix = false;
            this.lb_time.Size = new System.Drawing.Size(53, 12);
            this.lb_time.SuffixColor = System.Drawing.Color.Red;
            this.lb_time.SuffixText = "";
            this.lb_time.TabIndex = 9;
            this.lb_time.Text = "00:00:25";
            this.lb_time.Visible = false;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new System.Drawing.Font("宋体", 9F);
            this.myLabel6.ForeColor = System.Drawing.Color.Black;
            this.myLabel6.Location = new System.Drawing.Point(553, 53);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(65, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 8;
            this.myLabel6.Text = "已用用时：";
            this.myLabel6.Visible = false;
            // 
            // lb_errorNum
            // 
            this.lb_errorNum.AutoSize = true;
            this.lb_errorNum.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_errorNum.ForeColor = System.Drawing.Color.Red;
            this.lb_errorNum.Location = new System.Drawing.Point(364, 54);
            this.lb_errorNum.Name = "lb_errorNum";
            this.lb_errorNum.ShowSuffix = false;
            this.lb_errorNum.Size = new System.Drawing.Size(11, 12);
            this.lb_errorNum.SuffixColor = System.Drawing.Color.Red;
            this.lb_errorNum.SuffixText = "";
            this.lb_errorNum.TabIndex = 7;
            this.lb_errorNum.Text = "0";
            this.lb_errorNum.Visible = false;
            // 
            // lb_errorName
            // 
            this.lb_errorName.AutoSize = true;
            this.lb_errorName.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_errorName.ForeColor = System.Drawing.Color.Black;
            this.lb_errorName.Location = new System.Drawing.Point(294, 53);
            this.lb_errorName.Name = "lb_errorName";
            this.lb_errorName.ShowSuffix = false;
            this.lb_errorName.Size = new System.Drawing.Size(65, 12);
            this.lb_errorName.SuffixColor = System.Drawing.Color.Red;
            this.lb_errorName.SuffixText = "";
            this.lb_errorName.TabIndex = 6;
            this.lb_errorName.Text = "需要优化：";
            this.lb_errorName.Visible = false;
            // 
            // lb_count
            // 
            this.lb_count.AutoSize = true;
            this.lb_count.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_count.ForeColor = System.Drawing.Color.Black;
            this.lb_count.Location = new System.Drawing.Point(76, 53);
            this.lb_count.Name = "lb_count";
            this.lb_count.ShowSuffix = false;
            this.lb_count.Size = new System.Drawing.Size(11, 12);
            this.lb_count.SuffixColor = System.Drawing.Color.Red;
            this.lb_count.SuffixText = "";
            this.lb_count.TabIndex = 5;
            this.lb_count.Text = "0";
            this.lb_count.Visible = false;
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
            this.lb_countTitle.Text = "检测对象：";
            this.lb_countTitle.Visible = false;
            // 
            // lb_sp
            // 
            this.lb_sp.AutoSize = true;
            this.lb_sp.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_sp.ForeColor = System.Drawing.Color.Black;
            this.lb_sp.Location = new System.Drawing.Point(76, 7);
            this.lb_sp.Name = "lb_sp";
            this.lb_sp.ShowSuffix = false;
            this.lb_sp.Size = new System.Drawing.Size(77, 12);
            this.lb_sp.SuffixColor = System.Drawing.Color.Red;
            this.lb_sp.SuffixText = "";
            this.lb_sp.TabIndex = 3;
            this.lb_sp.Text = "检测商品信息";
            this.lb_sp.Visible = false;
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("宋体", 9F);
            this.lb_title.ForeColor = System.Drawing.Color.Black;
            this.lb_title.Location = new System.Drawing.Point(12, 7);
            this.lb_title.Name = "lb_title";
            this.lb_title.ShowSuffix = false;
            this.lb_title.Size = new System.Drawing.Size(53, 12);
            this.lb_title.SuffixColor = System.Drawing.Color.Red;
            this.lb_title.SuffixText = "";
            this.lb_title.TabIndex = 2;
            this.lb_title.Text = "性能检测";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(10, 28);
            this.progressBar.Maximum = 1000;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(696, 20);
            this.progressBar.TabIndex = 0;
            // 
            // myTimer1
            // 
            this.myTimer1.Tick += new System.EventHandler(this.myTimer1_Tick);
            // 
            // ComputerProgressBarUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lb_time);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.lb_errorNum);
            this.Controls.Add(this.lb_errorName);
            this.Controls.Add(this.lb_count);
            this.Controls.Add(this.lb_countTitle);
            this.Controls.Add(this.lb_sp);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.progressBar);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ComputerProgressBarUCL";
            this.Size = new System.Drawing.Size(794, 70);
            this.Load += new System.EventHandler(this.ProgressBarUCL_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyProgressBar progressBar;
        private NetShop.Controls.MyLabel lb_title;
        private NetShop.Controls.MyLabel lb_sp;
        private NetShop.Controls.MyLabel lb_countTitle;
        private NetShop.Controls.MyLabel lb_count;
        private NetShop.Controls.MyLabel lb_errorNum;
        private NetShop.Controls.MyLabel lb_errorName;
        private NetShop.Controls.MyLabel lb_time;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyButton btnCheck;
        private NetShop.Controls.MyTimer myTimer1;
    }
}
