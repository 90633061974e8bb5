namespace NetShop.OrderCommon
{
    partial class ImportOrderSecondSetpUC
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
            this.lblImportting = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pannelFinish = new NetShop.Controls.MyPanel();
            this.txtNewItemIds = new NetShop.Controls.MyTextBox();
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
            this.lblImportting.Text = "正在导入订单至";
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
            this.pannelFinish.Controls.Add(this.lblImportCount);
            this.pannelFinish.Controls.Add(this.label1);
            this.pannelFinish.Location = new System.Drawing.Point(0, 77);
            this.pannelFinish.Name = "pannelFinish";
            this.pannelFinish.Size = new System.Drawing.Size(543, 52);
            this.pannelFinish.TabIndex = 16;
            this.pannelFinish.Visible = false;
            // 
            // txtNewItemIds
            // 
            this.txtNewItemIds.Location = new System.Drawing.Point(518, 31);
            this.txtNewItemIds.Multiline = true;
            this.txtNewItemIds.Name = "txtNewItemIds";
            this.txtNewItemIds.ShowWaterMark = false;
            this.txtNewItemIds.Size = new System.Drawing.Size(21, 21);
            this.txtNewItemIds.TabIndex = 23;
            this.txtNewItemIds.TabStop = false;
            this.txtNewItemIds.Visible = false;
            this.txtNewItemIds.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNewItemIds.WaterMarkText = "";
            // 
            // lblImportCount
            // 
            this.lblImportCount.AutoSize = true;
            this.lblImportCount.Location = new System.Drawing.Point(119, 4);
            this.lblImportCount.Name = "lblImportCount";
            this.lblImportCount.Size = new System.Drawing.Size(95, 12);
            this.lblImportCount.TabIndex = 2;
            this.lblImportCount.Text = "共导入128条订单";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "订单导入完成";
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
            // 
            // ImportOrderSecondSetpUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTimeCollapsed);
            this.Controls.Add(this.pannelFinish);
            this.Controls.Add(this.lblImportting);
            this.Controls.Add(this.progressBar);
            this.Name = "ImportOrderSecondSetpUC";
            this.Size = new System.Drawing.Size(579, 145);
            this.pannelFinish.ResumeLayout(false);
            this.pannelFinish.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblImportting;
        private System.Windows.Forms.ProgressBar progressBar;
        private NetShop.Controls.MyPanel pannelFinish;
        private System.Windows.Forms.Label lblImportCount;
        private System.Windows.Forms.Label label1;
        private NetShop.Controls.MyLabel lblTimeCollapsed;
        private NetShop.Controls.MyTimer timerCollapse;
        private NetShop.Controls.MyTextBox txtNewItemIds;
    }
}
