namespace NetShop.OrderCommon
{
    partial class DeliveryPrintForm2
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
            
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnChoose = new NetShop.Controls.MyButton();
            this.tbBatchPost = new NetShop.Controls.MyTextBox();
            
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.btnCntSetting = new NetShop.Controls.MyButton();
            this.btnPrintDesiger = new NetShop.Controls.MyButton();
            this.btnTmpManage = new NetShop.Controls.MyButton();
            this.cobTmpList = new NetShop.Controls.MyComboBox();
            this.lblTemplate = new NetShop.Controls.MyLabel();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.myGroupBox1.SuspendLayout();

            this.gbPrint.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(22, 138);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(459, 157);
            this.myGroupBox1.TabIndex = 32;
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
            this.tbBatchPost.Location = new System.Drawing.Point(15, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(426, 102);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // gbPrint
            // 

            this.gbPrint.Controls.Add(this.myPanel2);
            this.gbPrint.Controls.Add(this.myPanel1);
            this.gbPrint.Location = new System.Drawing.Point(22, 43);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(459, 80);
            this.gbPrint.TabIndex = 31;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Controls.Add(this.lblMsg);
            this.myPanel2.Location = new System.Drawing.Point(36, 57);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(257, 32);
            this.myPanel2.TabIndex = 20;
            this.myPanel2.Visible = false;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(12, 5);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 5;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Checked = true;
            this.robLongitudinal.Location = new System.Drawing.Point(144, 5);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 6;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(-27, 9);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "只有买家会员名和收货人信息完全相同时，才可以合并";
            this.lblMsg.Visible = false;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.robPrintSeparate);
            this.myPanel1.Controls.Add(this.robPrintCombine);
            this.myPanel1.Location = new System.Drawing.Point(25, 24);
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
            this.robPrintSeparate.CheckedChanged+=new System.EventHandler(robPrintCombine_CheckedChanged);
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
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnClose.Location = new System.Drawing.Point(407, 393);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnPrint.Location = new System.Drawing.Point(326, 393);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 28;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnPrintPreview.Location = new System.Drawing.Point(229, 393);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(90, 23);
            this.btnPrintPreview.TabIndex = 27;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(389, 11);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(92, 23);
            this.btnSetPrinter.TabIndex = 25;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(91, 12);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(292, 21);
            this.txtPrinter.TabIndex = 24;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(20, 15);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 30;
            this.lblPrinter.Text = "当前打印机";
            // 
            // btnCntSetting
            // 
            this.btnCntSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.btnCntSetting.Location = new System.Drawing.Point(133, 393);
            this.btnCntSetting.Name = "btnCntSetting";
            this.btnCntSetting.Size = new System.Drawing.Size(90, 23);
            this.btnCntSetting.TabIndex = 26;
            this.btnCntSetting.Text = "打印内容设置";
            this.btnCntSetting.UseVisualStyleBackColor = true;
            this.btnCntSetting.Visible = false;
            this.btnCntSetting.Click += new System.EventHandler(this.btnCntSetting_Click);
            // 
            // btnPrintDesiger
            // 
            this.btnPrintDesiger.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnPrintDesiger.Location = new System.Drawing.Point(54, 393);
            this.btnPrintDesiger.Name = "btnPrintDesiger";
            this.btnPrintDesiger.Size = new System.Drawing.Size(75, 23);
            this.btnPrintDesiger.TabIndex = 36;
            this.btnPrintDesiger.Text = "模板设置";
            this.btnPrintDesiger.UseVisualStyleBackColor = true;
            this.btnPrintDesiger.Visible = false;
            this.btnPrintDesiger.Click += new System.EventHandler(this.btnPrintDesiger_Click);
            // 
            // btnTmpManage
            // 
            this.btnTmpManage.Location = new System.Drawing.Point(242, 20);
            this.btnTmpManage.Name = "btnTmpManage";
            this.btnTmpManage.Size = new System.Drawing.Size(40, 23);
            this.btnTmpManage.TabIndex = 38;
            this.btnTmpManage.Text = "管理";
            this.btnTmpManage.UseVisualStyleBackColor = true;
            this.btnTmpManage.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(79, 21);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(157, 20);
            this.cobTmpList.TabIndex = 37;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(15, 24);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new System.Drawing.Size(53, 12);
            this.lblTemplate.SuffixColor = System.Drawing.Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 39;
            this.lblTemplate.Text = "选择模板";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.lblTemplate);
            this.myGroupBox2.Controls.Add(this.btnTmpManage);
            this.myGroupBox2.Controls.Add(this.cobTmpList);
            this.myGroupBox2.Location = new System.Drawing.Point(22, 312);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(459, 64);
            this.myGroupBox2.TabIndex = 40;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "模板";
            // 
            // DeliveryPrintForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 436);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.btnPrintDesiger);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.btnCntSetting);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryPrintForm2";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印发货单";
            this.Load += new System.EventHandler(this.DeliveryPrintForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyButton btnChoose;
        private NetShop.Controls.MyTextBox tbBatchPost;
        private NetShop.Controls.MyGroupBox gbPrint;
        private NetShop.Controls.MyPanel myPanel2;
        private NetShop.Controls.MyRadioButton robTransverse;
        private NetShop.Controls.MyRadioButton robLongitudinal;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyRadioButton robPrintSeparate;
        private NetShop.Controls.MyRadioButton robPrintCombine;
        private NetShop.Controls.MyLabel lblMsg;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnPrintPreview;

        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyLabel lblPrinter;
        private NetShop.Controls.MyButton btnCntSetting;
        private NetShop.Controls.MyButton btnPrintDesiger;
        private NetShop.Controls.MyButton btnTmpManage;
        private NetShop.Controls.MyComboBox cobTmpList;
        private NetShop.Controls.MyLabel lblTemplate;
        private NetShop.Controls.MyGroupBox myGroupBox2;
    }
}
