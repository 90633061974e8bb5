namespace NetShop.Client
{
    partial class OrdersLogisticsPrintForm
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
            this.btnPrintDesiger = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnChoose = new NetShop.Controls.MyButton();
            this.tbBatchPost = new NetShop.Controls.MyTextBox();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.gbLgst = new NetShop.Controls.MyGroupBox();
            this.myButton1 = new NetShop.Controls.MyButton();
            this.cobTmpList = new NetShop.Controls.MyComboBox();
            this.lblTemplate = new NetShop.Controls.MyLabel();
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.lblDownOffset = new NetShop.Controls.MyLabel();
            this.lblRightOffset = new NetShop.Controls.MyLabel();
            this.lblMms1 = new NetShop.Controls.MyLabel();
            this.txtDownOffset = new NetShop.Controls.MyTextBox();
            this.lblMms2 = new NetShop.Controls.MyLabel();
            this.txtRightOffset = new NetShop.Controls.MyTextBox();
            this.myGroupBox1.SuspendLayout();
            this.gbLgst.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrintDesiger
            // 
            this.btnPrintDesiger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintDesiger.Location = new System.Drawing.Point(278, 425);
            this.btnPrintDesiger.Name = "btnPrintDesiger";
            this.btnPrintDesiger.Size = new System.Drawing.Size(75, 23);
            this.btnPrintDesiger.TabIndex = 32;
            this.btnPrintDesiger.Text = "打印设置";
            this.btnPrintDesiger.UseVisualStyleBackColor = true;
            this.btnPrintDesiger.Visible = false;
            this.btnPrintDesiger.Click += new System.EventHandler(this.btnPrintDesiger_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(15, 200);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(578, 122);
            this.myGroupBox1.TabIndex = 31;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(468, 92);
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
            this.tbBatchPost.Location = new System.Drawing.Point(21, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(550, 66);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(518, 425);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 28;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(437, 425);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 27;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintPreview.Location = new System.Drawing.Point(361, 425);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPrintPreview.TabIndex = 26;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(503, 7);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(90, 23);
            this.btnSetPrinter.TabIndex = 24;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(84, 9);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(412, 21);
            this.txtPrinter.TabIndex = 23;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(13, 12);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 25;
            this.lblPrinter.Text = "当前打印机";
            // 
            // gbLgst
            // 
            this.gbLgst.Controls.Add(this.myButton1);
            this.gbLgst.Controls.Add(this.cobTmpList);
            this.gbLgst.Controls.Add(this.lblTemplate);
            this.gbLgst.Location = new System.Drawing.Point(17, 339);
            this.gbLgst.Name = "gbLgst";
            this.gbLgst.Size = new System.Drawing.Size(576, 73);
            this.gbLgst.TabIndex = 29;
            this.gbLgst.TabStop = false;
            this.gbLgst.Text = "物流信息";
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(256, 34);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(40, 23);
            this.myButton1.TabIndex = 12;
            this.myButton1.Text = "管理";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(93, 35);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(157, 20);
            this.cobTmpList.TabIndex = 11;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(29, 38);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new System.Drawing.Size(53, 12);
            this.lblTemplate.SuffixColor = System.Drawing.Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 13;
            this.lblTemplate.Text = "选择模板";
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.myPanel2);
            this.gbPrint.Controls.Add(this.myPanel1);
            this.gbPrint.Controls.Add(this.lblMsg);
            this.gbPrint.Controls.Add(this.lblDownOffset);
            this.gbPrint.Controls.Add(this.lblRightOffset);
            this.gbPrint.Controls.Add(this.lblMms1);
            this.gbPrint.Controls.Add(this.txtDownOffset);
            this.gbPrint.Controls.Add(this.lblMms2);
            this.gbPrint.Controls.Add(this.txtRightOffset);
            this.gbPrint.Location = new System.Drawing.Point(15, 45);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(578, 149);
            this.gbPrint.TabIndex = 30;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印设置";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Location = new System.Drawing.Point(26, 87);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(305, 32);
            this.myPanel2.TabIndex = 18;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(7, 6);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 7;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(182, 6);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 8;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.robPrintSeparate);
            this.myPanel1.Controls.Add(this.robPrintCombine);
            this.myPanel1.Location = new System.Drawing.Point(26, 52);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(305, 29);
            this.myPanel1.TabIndex = 17;
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(7, 6);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
            this.robPrintSeparate.TabIndex = 5;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            this.robPrintSeparate.CheckedChanged += new System.EventHandler(this.robPrintSeparate_CheckedChanged);
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new System.Drawing.Point(182, 6);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
            this.robPrintCombine.TabIndex = 6;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(24, 134);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "只有买家会员名和收货人信息完全相同时，才可以合并";
            // 
            // lblDownOffset
            // 
            this.lblDownOffset.AutoSize = true;
            this.lblDownOffset.Location = new System.Drawing.Point(290, 28);
            this.lblDownOffset.Name = "lblDownOffset";
            this.lblDownOffset.ShowSuffix = false;
            this.lblDownOffset.Size = new System.Drawing.Size(41, 12);
            this.lblDownOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblDownOffset.SuffixText = "";
            this.lblDownOffset.TabIndex = 3;
            this.lblDownOffset.Text = "下偏移";
            // 
            // lblRightOffset
            // 
            this.lblRightOffset.AutoSize = true;
            this.lblRightOffset.Location = new System.Drawing.Point(24, 28);
            this.lblRightOffset.Name = "lblRightOffset";
            this.lblRightOffset.ShowSuffix = false;
            this.lblRightOffset.Size = new System.Drawing.Size(41, 12);
            this.lblRightOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblRightOffset.SuffixText = "";
            this.lblRightOffset.TabIndex = 1;
            this.lblRightOffset.Text = "右偏移";
            // 
            // lblMms1
            // 
            this.lblMms1.AutoSize = true;
            this.lblMms1.Location = new System.Drawing.Point(206, 28);
            this.lblMms1.Name = "lblMms1";
            this.lblMms1.ShowSuffix = false;
            this.lblMms1.Size = new System.Drawing.Size(29, 12);
            this.lblMms1.SuffixColor = System.Drawing.Color.Red;
            this.lblMms1.SuffixText = "";
            this.lblMms1.TabIndex = 2;
            this.lblMms1.Text = "毫米";
            // 
            // txtDownOffset
            // 
            this.txtDownOffset.Location = new System.Drawing.Point(337, 25);
            this.txtDownOffset.MaxLength = 5;
            this.txtDownOffset.Name = "txtDownOffset";
            this.txtDownOffset.ShowWaterMark = false;
            this.txtDownOffset.Size = new System.Drawing.Size(117, 21);
            this.txtDownOffset.TabIndex = 4;
            this.txtDownOffset.Text = "0";
            this.txtDownOffset.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtDownOffset.WaterMarkText = "";
            // 
            // lblMms2
            // 
            this.lblMms2.AutoSize = true;
            this.lblMms2.Location = new System.Drawing.Point(468, 28);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new System.Drawing.Size(29, 12);
            this.lblMms2.SuffixColor = System.Drawing.Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 4;
            this.lblMms2.Text = "毫米";
            // 
            // txtRightOffset
            // 
            this.txtRightOffset.Location = new System.Drawing.Point(71, 25);
            this.txtRightOffset.MaxLength = 5;
            this.txtRightOffset.Name = "txtRightOffset";
            this.txtRightOffset.ShowWaterMark = false;
            this.txtRightOffset.Size = new System.Drawing.Size(129, 21);
            this.txtRightOffset.TabIndex = 3;
            this.txtRightOffset.Text = "0";
            this.txtRightOffset.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRightOffset.WaterMarkText = "";
            // 
            // OrdersLogisticsPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 455);
            this.Controls.Add(this.btnPrintDesiger);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.gbLgst);
            this.Controls.Add(this.gbPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrdersLogisticsPrintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印快递单";
            this.Load += new System.EventHandler(this.OrdersLogisticsPrintForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.gbLgst.ResumeLayout(false);
            this.gbLgst.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NetShop.Controls.MyLabel lblMms1;
        private NetShop.Controls.MyTextBox txtDownOffset;
        private NetShop.Controls.MyRadioButton robPrintSeparate;
        private NetShop.Controls.MyLabel lblRightOffset;
        private NetShop.Controls.MyLabel lblMms2;
        private NetShop.Controls.MyTextBox txtRightOffset;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyButton btnChoose;
        private NetShop.Controls.MyTextBox tbBatchPost;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyLabel lblDownOffset;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnPrintPreview;
        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyLabel lblPrinter;
        private NetShop.Controls.MyLabel lblMsg;
        private NetShop.Controls.MyRadioButton robPrintCombine;
        private NetShop.Controls.MyButton myButton1;
        private NetShop.Controls.MyGroupBox gbLgst;
        private NetShop.Controls.MyComboBox cobTmpList;
        private NetShop.Controls.MyLabel lblTemplate;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyGroupBox gbPrint;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyRadioButton robTransverse;
        private NetShop.Controls.MyRadioButton robLongitudinal;
        private NetShop.Controls.MyButton btnPrintDesiger;
    }
}
