namespace NetShop.Client
{
    partial class MovePrdStep4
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
            this.components = new System.ComponentModel.Container();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblInfo = new NetShop.Controls.MyLabel();
            this.btnBootShopDoctor = new NetShop.Controls.MyButton();
            this.lblFinishInfo = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.lnkHowToUpload = new NetShop.Controls.MyLinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlSuccess = new NetShop.Controls.MyPanel();
            this.lnkViewDetail = new NetShop.Controls.MyLinkLabel();
            this.lblProgressing = new NetShop.Controls.MyLabel();
            this.pnlSuccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(22, 61);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(617, 20);
            this.progressBar.TabIndex = 22;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(19, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.ShowSuffix = false;
            this.lblInfo.Size = new System.Drawing.Size(347, 12);
            this.lblInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblInfo.SuffixText = "";
            this.lblInfo.TabIndex = 21;
            this.lblInfo.Text = "网店复制时，转换商品的属性数据需要较长时间，请耐心稍候...";
            // 
            // btnBootShopDoctor
            // 
            this.btnBootShopDoctor.Location = new System.Drawing.Point(19, 48);
            this.btnBootShopDoctor.Name = "btnBootShopDoctor";
            this.btnBootShopDoctor.Size = new System.Drawing.Size(95, 21);
            this.btnBootShopDoctor.TabIndex = 23;
            this.btnBootShopDoctor.Text = "启动网店医生";
            this.btnBootShopDoctor.UseVisualStyleBackColor = true;
            this.btnBootShopDoctor.Click += new System.EventHandler(this.btnBootShopDoctor_Click);
            // 
            // lblFinishInfo
            // 
            this.lblFinishInfo.AutoSize = true;
            this.lblFinishInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinishInfo.Location = new System.Drawing.Point(14, 14);
            this.lblFinishInfo.Name = "lblFinishInfo";
            this.lblFinishInfo.ShowSuffix = false;
            this.lblFinishInfo.Size = new System.Drawing.Size(100, 25);
            this.lblFinishInfo.SuffixColor = System.Drawing.Color.Red;
            this.lblFinishInfo.SuffixText = "";
            this.lblFinishInfo.TabIndex = 24;
            this.lblFinishInfo.Text = "复制成功";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(132, 53);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = true;
            this.myLabel2.Size = new System.Drawing.Size(401, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Blue;
            this.myLabel2.SuffixText = "（推荐执行）";
            this.myLabel2.TabIndex = 25;
            this.myLabel2.Text = "进行重复商品检测和完整性检测，保证商品不重复和成功上传（推荐执行）";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(16, 83);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(341, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Blue;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 26;
            this.myLabel3.Text = "复制的商品保存在目标网店的“待上传新商品”中，需要上传。";
            // 
            // lnkHowToUpload
            // 
            this.lnkHowToUpload.AutoSize = true;
            this.lnkHowToUpload.Location = new System.Drawing.Point(349, 83);
            this.lnkHowToUpload.Name = "lnkHowToUpload";
            this.lnkHowToUpload.Size = new System.Drawing.Size(65, 12);
            this.lnkHowToUpload.TabIndex = 27;
            this.lnkHowToUpload.TabStop = true;
            this.lnkHowToUpload.Text = "如何上传？";
            this.lnkHowToUpload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHowToUpload_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pnlSuccess
            // 
            this.pnlSuccess.Controls.Add(this.lblFinishInfo);
            this.pnlSuccess.Controls.Add(this.lnkViewDetail);
            this.pnlSuccess.Controls.Add(this.lnkHowToUpload);
            this.pnlSuccess.Controls.Add(this.btnBootShopDoctor);
            this.pnlSuccess.Controls.Add(this.myLabel3);
            this.pnlSuccess.Controls.Add(this.myLabel2);
            this.pnlSuccess.Location = new System.Drawing.Point(3, 85);
            this.pnlSuccess.Name = "pnlSuccess";
            this.pnlSuccess.Size = new System.Drawing.Size(636, 120);
            this.pnlSuccess.TabIndex = 28;
            // 
            // lnkViewDetail
            // 
            this.lnkViewDetail.AutoSize = true;
            this.lnkViewDetail.Location = new System.Drawing.Point(118, 23);
            this.lnkViewDetail.Name = "lnkViewDetail";
            this.lnkViewDetail.Size = new System.Drawing.Size(53, 12);
            this.lnkViewDetail.TabIndex = 27;
            this.lnkViewDetail.TabStop = true;
            this.lnkViewDetail.Text = "查看详情";
            this.lnkViewDetail.Visible = false;
            this.lnkViewDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkViewDetail_LinkClicked);
            // 
            // lblProgressing
            // 
            this.lblProgressing.AutoSize = true;
            this.lblProgressing.Location = new System.Drawing.Point(19, 42);
            this.lblProgressing.Name = "lblProgressing";
            this.lblProgressing.ShowSuffix = false;
            this.lblProgressing.Size = new System.Drawing.Size(113, 12);
            this.lblProgressing.SuffixColor = System.Drawing.Color.Red;
            this.lblProgressing.SuffixText = "";
            this.lblProgressing.TabIndex = 29;
            this.lblProgressing.Text = "当前正在移动商品：";
            // 
            // MovePrdStep4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblProgressing);
            this.Controls.Add(this.pnlSuccess);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar);
            this.Name = "MovePrdStep4";
            this.Size = new System.Drawing.Size(700, 369);
            this.VisibleChanged += new System.EventHandler(this.MovePrdStep4_VisibleChanged);
            this.pnlSuccess.ResumeLayout(false);
            this.pnlSuccess.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblInfo;
        private System.Windows.Forms.ProgressBar progressBar;
        private NetShop.Controls.MyButton btnBootShopDoctor;
        private NetShop.Controls.MyLabel lblFinishInfo;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLinkLabel lnkHowToUpload;
        private System.Windows.Forms.Timer timer1;
        private NetShop.Controls.MyPanel pnlSuccess;
        private NetShop.Controls.MyLabel lblProgressing;
        private NetShop.Controls.MyLinkLabel lnkViewDetail;
    }
}
