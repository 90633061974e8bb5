namespace NetShop.Client
{
    partial class ImportCsvSecondStepUC
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.lblImportting = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pannelFinish = new NetShop.Controls.MyPanel();
            this.txtNewItemIds = new NetShop.Controls.MyTextBox();
            this.btnRunShopDoc = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.linkHowToUpload = new System.Windows.Forms.LinkLabel();
            this.lblUpload = new System.Windows.Forms.Label();
            this.lblImportCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTimeCollapsed = new NetShop.Controls.MyLabel();
            this.timerCollapse = new NetShop.Controls.MyTimer();
            this.pannelFinish.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblImportting
            // 
            this.lblImportting.AutoSize = true;
            this.lblImportting.Location = new System.Drawing.Point(3, 51);
            this.lblImportting.Name = "lblImportting";
            this.lblImportting.Size = new System.Drawing.Size(89, 12);
            this.lblImportting.TabIndex = 4;
            this.lblImportting.Text = "正在导入商品至";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(2, 19);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(537, 20);
            this.progressBar.TabIndex = 0;
            // 
            // pannelFinish
            // 
            this.pannelFinish.Controls.Add(this.txtNewItemIds);
            this.pannelFinish.Controls.Add(this.btnRunShopDoc);
            this.pannelFinish.Controls.Add(this.label7);
            this.pannelFinish.Controls.Add(this.label6);
            this.pannelFinish.Controls.Add(this.linkHowToUpload);
            this.pannelFinish.Controls.Add(this.lblUpload);
            this.pannelFinish.Controls.Add(this.lblImportCount);
            this.pannelFinish.Controls.Add(this.label1);
            this.pannelFinish.Location = new System.Drawing.Point(0, 77);
            this.pannelFinish.Name = "pannelFinish";
            this.pannelFinish.Size = new System.Drawing.Size(543, 152);
            this.pannelFinish.TabIndex = 16;
            this.pannelFinish.Visible = false;
            // 
            // txtNewItemIds
            // 
            this.txtNewItemIds.Location = new System.Drawing.Point(518, 128);
            this.txtNewItemIds.Multiline = true;
            this.txtNewItemIds.Name = "txtNewItemIds";
            this.txtNewItemIds.Size = new System.Drawing.Size(21, 21);
            this.txtNewItemIds.TabIndex = 23;
            this.txtNewItemIds.TabStop = false;
            this.txtNewItemIds.Visible = false;
            // 
            // btnRunShopDoc
            // 
            this.btnRunShopDoc.Location = new System.Drawing.Point(4, 36);
            this.btnRunShopDoc.Name = "btnRunShopDoc";
            this.btnRunShopDoc.Size = new System.Drawing.Size(93, 23);
            this.btnRunShopDoc.TabIndex = 3;
            this.btnRunShopDoc.Text = "启动网店医生";
            this.btnRunShopDoc.UseVisualStyleBackColor = true;
            this.btnRunShopDoc.Click += new System.EventHandler(this.btnRunShopDoc_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(103, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(329, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "进行重复商品检测和完整性检测，保证商品不重复和成功上传";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(438, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "(推荐执行)";
            // 
            // linkHowToUpload
            // 
            this.linkHowToUpload.AutoSize = true;
            this.linkHowToUpload.Location = new System.Drawing.Point(349, 78);
            this.linkHowToUpload.Name = "linkHowToUpload";
            this.linkHowToUpload.Size = new System.Drawing.Size(65, 12);
            this.linkHowToUpload.TabIndex = 7;
            this.linkHowToUpload.TabStop = true;
            this.linkHowToUpload.Text = "如何上传？";
            this.linkHowToUpload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHowToUpload_LinkClicked);
            // 
            // lblUpload
            // 
            this.lblUpload.AutoSize = true;
            this.lblUpload.Location = new System.Drawing.Point(2, 78);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(341, 12);
            this.lblUpload.TabIndex = 6;
            this.lblUpload.Text = "导入的商品保存在目标网店的“待上传新商品”中，需要上传。";
            // 
            // lblImportCount
            // 
            this.lblImportCount.AutoSize = true;
            this.lblImportCount.Location = new System.Drawing.Point(119, 4);
            this.lblImportCount.Name = "lblImportCount";
            this.lblImportCount.Size = new System.Drawing.Size(95, 12);
            this.lblImportCount.TabIndex = 2;
            this.lblImportCount.Text = "共导入128条商品";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "商品导入完成";
            // 
            // lblTimeCollapsed
            // 
            this.lblTimeCollapsed.AutoSize = true;
            this.lblTimeCollapsed.Location = new System.Drawing.Point(4, 270);
            this.lblTimeCollapsed.Name = "lblTimeCollapsed";
            this.lblTimeCollapsed.ShowSuffix = false;
            this.lblTimeCollapsed.Size = new System.Drawing.Size(0, 12);
            this.lblTimeCollapsed.SuffixColor = System.Drawing.Color.Red;
            this.lblTimeCollapsed.SuffixText = "";
            this.lblTimeCollapsed.TabIndex = 17;
            // 
            // timerCollapse
            // 
            this.timerCollapse.Interval = 1000;
            this.timerCollapse.Tick += new System.EventHandler(this.timerCollapse_Tick);
            // 
            // ImportCsvSecondStepUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTimeCollapsed);
            this.Controls.Add(this.pannelFinish);
            this.Controls.Add(this.lblImportting);
            this.Controls.Add(this.progressBar);
            this.Name = "ImportCsvSecondStepUC";
            this.Size = new System.Drawing.Size(579, 304);
            this.pannelFinish.ResumeLayout(false);
            this.pannelFinish.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblImportting;
        private System.Windows.Forms.ProgressBar progressBar;
        private NetShop.Controls.MyPanel pannelFinish;
        private System.Windows.Forms.Button btnRunShopDoc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.LinkLabel linkHowToUpload;
        private System.Windows.Forms.Label lblUpload;
        private System.Windows.Forms.Label lblImportCount;
        private System.Windows.Forms.Label label1;
        private NetShop.Controls.MyLabel lblTimeCollapsed;
        private NetShop.Controls.MyTimer timerCollapse;
        private NetShop.Controls.MyTextBox txtNewItemIds;

    }
}
