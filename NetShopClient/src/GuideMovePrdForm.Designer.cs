namespace NetShop.Client {
    partial class GuideMovePrdForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideMovePrdForm));
            this.splitContainer1 = new NetShop.Controls.MySplitContainer();
            this.lblStep3 = new NetShop.Controls.MyLabel();
            this.lblStep4 = new NetShop.Controls.MyLabel();
            this.lblStep2 = new NetShop.Controls.MyLabel();
            this.lblStep1 = new NetShop.Controls.MyLabel();
            this.btnNextStep = new NetShop.Controls.MyButton();
            this.btnLastStep = new NetShop.Controls.MyButton();
            this.label1 = new NetShop.Controls.MyLabel();
            this.myPictureBox1 = new NetShop.Controls.MyPictureBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(12, 54);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.lblStep3);
            this.splitContainer1.Panel1.Controls.Add(this.lblStep4);
            this.splitContainer1.Panel1.Controls.Add(this.lblStep2);
            this.splitContainer1.Panel1.Controls.Add(this.lblStep1);
            this.splitContainer1.Size = new System.Drawing.Size(970, 470);
            this.splitContainer1.SplitterDistance = 192;
            this.splitContainer1.TabIndex = 1;
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(11, 151);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.ShowSuffix = false;
            this.lblStep3.Size = new System.Drawing.Size(167, 12);
            this.lblStep3.SuffixColor = System.Drawing.Color.Red;
            this.lblStep3.SuffixText = "";
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "第三步 确认待复制的商品数据";
            // 
            // lblStep4
            // 
            this.lblStep4.AutoSize = true;
            this.lblStep4.Location = new System.Drawing.Point(11, 196);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.ShowSuffix = false;
            this.lblStep4.Size = new System.Drawing.Size(119, 12);
            this.lblStep4.SuffixColor = System.Drawing.Color.Red;
            this.lblStep4.SuffixText = "";
            this.lblStep4.TabIndex = 2;
            this.lblStep4.Text = "第四步 开始网店复制";
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(11, 106);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.ShowSuffix = false;
            this.lblStep2.Size = new System.Drawing.Size(167, 12);
            this.lblStep2.SuffixColor = System.Drawing.Color.Red;
            this.lblStep2.SuffixText = "";
            this.lblStep2.TabIndex = 1;
            this.lblStep2.Text = "第二步 选择待复制的商品数据";
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(11, 61);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.ShowSuffix = false;
            this.lblStep1.Size = new System.Drawing.Size(167, 12);
            this.lblStep1.SuffixColor = System.Drawing.Color.Red;
            this.lblStep1.SuffixText = "";
            this.lblStep1.TabIndex = 0;
            this.lblStep1.Text = "第一步 选择源网店和目标网店";
            // 
            // btnNextStep
            // 
            this.btnNextStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextStep.BackColor = System.Drawing.SystemColors.Control;
            this.btnNextStep.ForeColor = System.Drawing.Color.Black;
            this.btnNextStep.Location = new System.Drawing.Point(907, 536);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(75, 23);
            this.btnNextStep.TabIndex = 1;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = true;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // btnLastStep
            // 
            this.btnLastStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastStep.BackColor = System.Drawing.SystemColors.Control;
            this.btnLastStep.ForeColor = System.Drawing.Color.Black;
            this.btnLastStep.Location = new System.Drawing.Point(826, 536);
            this.btnLastStep.Name = "btnLastStep";
            this.btnLastStep.Size = new System.Drawing.Size(75, 23);
            this.btnLastStep.TabIndex = 0;
            this.btnLastStep.Text = "上一步";
            this.btnLastStep.UseVisualStyleBackColor = true;
            this.btnLastStep.Click += new System.EventHandler(this.btnLastStep_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(38, 22);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(647, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 1;
            this.label1.Text = " 网店复制是指将一个网店中的商品经过少量修改后直接发布到另一个网店中，从而实现一个商品同时在多个网店中出售。";
            // 
            // myPictureBox1
            // 
            this.myPictureBox1.Image = NetShop.Client.Properties.Resources.亮灯提示;
            this.myPictureBox1.Location = new System.Drawing.Point(16, 19);
            this.myPictureBox1.Name = "myPictureBox1";
            this.myPictureBox1.Size = new System.Drawing.Size(19, 19);
            this.myPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.myPictureBox1.TabIndex = 2;
            this.myPictureBox1.TabStop = false;
            // 
            // GuideMovePrdForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(994, 575);
            this.Controls.Add(this.myPictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnNextStep);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.btnLastStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "GuideMovePrdForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网店复制";
            this.VisibleChanged += new System.EventHandler(this.GuideForMovePrdForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GuideMovePrdForm_FormClosing);
            this.Resize += new System.EventHandler(this.GuideMovePrdForm_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MySplitContainer splitContainer1;
        private NetShop.Controls.MyLabel lblStep1;
        private NetShop.Controls.MyLabel lblStep2;
        private NetShop.Controls.MyLabel lblStep4;
        private NetShop.Controls.MyButton btnLastStep;
        private NetShop.Controls.MyButton btnNextStep;
        private NetShop.Controls.MyLabel lblStep3;
        private Controls.MyPictureBox myPictureBox1;
    }
}
