namespace NetShop.Client
{
    partial class OrdersDeliveryPrintForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersDeliveryPrintForm));
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.btnCntSetting = new NetShop.Controls.MyButton();
            this.pDoc = new NetShop.Controls.MyPrintDocument();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnChoose = new NetShop.Controls.MyButton();
            this.tbBatchPost = new NetShop.Controls.MyTextBox();
            this.gbPrint.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.myPanel2);
            this.gbPrint.Controls.Add(this.myPanel1);
            this.gbPrint.Controls.Add(this.lblMsg);
            this.gbPrint.Location = new System.Drawing.Point(24, 46);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(459, 116);
            this.gbPrint.TabIndex = 22;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Location = new System.Drawing.Point(25, 53);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(257, 32);
            this.myPanel2.TabIndex = 20;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(12, 5);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 5;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            this.robTransverse.CheckedChanged += new System.EventHandler(this.robTransverse_CheckedChanged);
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(144, 5);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 6;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            this.robLongitudinal.CheckedChanged += new System.EventHandler(this.robLongitudinal_CheckedChanged);
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.robPrintSeparate);
            this.myPanel1.Controls.Add(this.robPrintCombine);
            this.myPanel1.Location = new System.Drawing.Point(25, 17);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(257, 30);
            this.myPanel1.TabIndex = 15;
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(12, 5);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
            this.robPrintSeparate.TabIndex = 3;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            this.robPrintSeparate.CheckedChanged += new System.EventHandler(this.robPrintSeparate_CheckedChanged);
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new System.Drawing.Point(144, 5);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
            this.robPrintCombine.TabIndex = 4;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(35, 101);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "只有买家账号和收货人信息完全相同时，才可以合并";
            this.lblMsg.Visible = false;
            // 
            // btnCntSetting
            // 
            this.btnCntSetting.Location = new System.Drawing.Point(134, 348);
            this.btnCntSetting.Name = "btnCntSetting";
            this.btnCntSetting.Size = new System.Drawing.Size(90, 23);
            this.btnCntSetting.TabIndex = 7;
            this.btnCntSetting.Text = "打印内容设置";
            this.btnCntSetting.UseVisualStyleBackColor = true;
            this.btnCntSetting.Click += new System.EventHandler(this.btnCntSetting_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(408, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(327, 348);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 9;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(230, 348);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(90, 23);
            this.btnPrintPreview.TabIndex = 8;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(391, 14);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(92, 23);
            this.btnSetPrinter.TabIndex = 2;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(93, 15);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(292, 21);
            this.txtPrinter.TabIndex = 1;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(22, 18);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 15;
            this.lblPrinter.Text = "当前打印机";
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(24, 168);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(459, 157);
            this.myGroupBox1.TabIndex = 23;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(338, 128);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(103, 23);
            this.btnChoose.TabIndex = 10;
            this.btnChoose.Text = "选择发货人信息";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // tbBatchPost
            // 
            this.tbBatchPost.AcceptsTab = true;
            this.tbBatchPost.Location = new System.Drawing.Point(25, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(416, 102);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // OrdersDeliveryPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 383);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.btnCntSetting);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrdersDeliveryPrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印发货单";
            this.Load += new System.EventHandler(this.OrdersDeliveryPrintForm_Load);
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private NetShop.Controls.MyGroupBox gbPrint;
        private NetShop.Controls.MyLabel lblMsg;
        private NetShop.Controls.MyRadioButton robPrintCombine;
        private NetShop.Controls.MyRadioButton robPrintSeparate;
        private NetShop.Controls.MyButton btnCntSetting;
        private NetShop.Controls.MyPrintDocument pDoc;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnPrintPreview;
        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyLabel lblPrinter;

        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyRadioButton robTransverse;
        private NetShop.Controls.MyRadioButton robLongitudinal;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyButton btnChoose;
        private NetShop.Controls.MyTextBox tbBatchPost;
    }
}
