namespace NetShop.Common
{
    partial class ReportConfirmForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportConfirmForm));
            this.btnClose = new NetShop.Controls.MyButton();
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.btnPrintDesiger = new NetShop.Controls.MyButton();
            this.gbPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(393, 177);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.robLongitudinal);
            this.gbPrint.Controls.Add(this.robTransverse);
            this.gbPrint.Location = new System.Drawing.Point(15, 52);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(453, 82);
            this.gbPrint.TabIndex = 25;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印设置";
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(297, 40);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 8;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Checked = true;
            this.robTransverse.Location = new System.Drawing.Point(48, 40);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 7;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(312, 177);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreview.Location = new System.Drawing.Point(231, 177);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPreview.TabIndex = 19;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(395, 12);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(73, 23);
            this.btnSetPrinter.TabIndex = 23;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(84, 14);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(305, 21);
            this.txtPrinter.TabIndex = 22;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(13, 17);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 24;
            this.lblPrinter.Text = "当前打印机";
            // 
            // btnPrintDesiger
            // 
            this.btnPrintDesiger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintDesiger.Location = new System.Drawing.Point(150, 177);
            this.btnPrintDesiger.Name = "btnPrintDesiger";
            this.btnPrintDesiger.Size = new System.Drawing.Size(75, 23);
            this.btnPrintDesiger.TabIndex = 26;
            this.btnPrintDesiger.Text = "打印设置";
            this.btnPrintDesiger.UseVisualStyleBackColor = true;
            this.btnPrintDesiger.Visible = false;
            this.btnPrintDesiger.Click += new System.EventHandler(this.btnPrintDesiger_Click);
            // 
            // ReportConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 224);
            this.Controls.Add(this.btnPrintDesiger);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportConfirmForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印";
            this.Load += new System.EventHandler(this.ReportConfirmForm_Load);
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyGroupBox gbPrint;
        private NetShop.Controls.MyRadioButton robLongitudinal;
        private NetShop.Controls.MyRadioButton robTransverse;
        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyLabel lblPrinter;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnPrintPreview;
        private NetShop.Controls.MyButton btnPrintDesiger;
    }
}
