namespace NetShop.Client
{
    partial class AutoCheckForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoCheckForm));
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.lb = new NetShop.Controls.MyLabel();
            this.rb1 = new NetShop.Controls.MyRadioButton();
            this.rb2 = new NetShop.Controls.MyRadioButton();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(111, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(192, 92);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lb
            // 
            this.lb.AutoSize = true;
            this.lb.Location = new System.Drawing.Point(13, 9);
            this.lb.Name = "lb";
            this.lb.ShowSuffix = false;
            this.lb.Size = new System.Drawing.Size(233, 12);
            this.lb.SuffixColor = System.Drawing.Color.Red;
            this.lb.SuffixText = "";
            this.lb.TabIndex = 2;
            this.lb.Text = "网店医生正在检测中，点击关闭按钮您是：";
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.ForeColor = System.Drawing.Color.Black;
            this.rb1.Location = new System.Drawing.Point(38, 35);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(119, 16);
            this.rb1.TabIndex = 6;
            this.rb1.Text = "后台继续运行检测";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Checked = true;
            this.rb2.ForeColor = System.Drawing.Color.Black;
            this.rb2.Location = new System.Drawing.Point(38, 63);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(71, 16);
            this.rb2.TabIndex = 7;
            this.rb2.TabStop = true;
            this.rb2.Text = "中止检测";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // AutoCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 126);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Controls.Add(this.lb);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoCheckForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "是否中止检测";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyLabel lb;
        private NetShop.Controls.MyRadioButton rb1;
        private NetShop.Controls.MyRadioButton rb2;
    }
}
