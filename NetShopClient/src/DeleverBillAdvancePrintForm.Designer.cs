namespace NetShop.Client
{
    partial class DeleverBillAdvancePrintForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeleverBillAdvancePrintForm));
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.pDoc = new NetShop.Controls.MyPrintDocument();
            this.btnCntSetting = new NetShop.Controls.MyButton();
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.gbPrint.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(10, 18);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "*";
            this.lblPrinter.TabIndex = 100;
            this.lblPrinter.Text = "当前打印机";
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(81, 15);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.Size = new System.Drawing.Size(292, 21);
            this.txtPrinter.TabIndex = 103;
            this.txtPrinter.TabStop = false;
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(379, 14);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(80, 23);
            this.btnSetPrinter.TabIndex = 0;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(204, 197);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(90, 23);
            this.btnPrintPreview.TabIndex = 21;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(303, 197);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(384, 197);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCntSetting
            // 
            this.btnCntSetting.Location = new System.Drawing.Point(106, 197);
            this.btnCntSetting.Name = "btnCntSetting";
            this.btnCntSetting.Size = new System.Drawing.Size(90, 23);
            this.btnCntSetting.TabIndex = 20;
            this.btnCntSetting.Text = "打印内容设置";
            this.btnCntSetting.UseVisualStyleBackColor = true;
            this.btnCntSetting.Click += new System.EventHandler(this.btnCntSetting_Click);
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.myGroupBox2);
            this.gbPrint.Controls.Add(this.myGroupBox1);
            this.gbPrint.Controls.Add(this.lblMsg);
            this.gbPrint.Location = new System.Drawing.Point(12, 46);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(447, 145);
            this.gbPrint.TabIndex = 1;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.robTransverse);
            this.myGroupBox2.Controls.Add(this.robLongitudinal);
            this.myGroupBox2.Location = new System.Drawing.Point(14, 63);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(268, 41);
            this.myGroupBox2.TabIndex = 21;
            this.myGroupBox2.TabStop = false;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(11, 12);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 4;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            this.robTransverse.CheckedChanged += new System.EventHandler(this.robTransverse_CheckedChanged);
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(121, 12);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 5;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            this.robLongitudinal.CheckedChanged += new System.EventHandler(this.robLongitudinal_CheckedChanged);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.robPrintSeparate);
            this.myGroupBox1.Controls.Add(this.robPrintCombine);
            this.myGroupBox1.Location = new System.Drawing.Point(14, 20);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(268, 41);
            this.myGroupBox1.TabIndex = 20;
            this.myGroupBox1.TabStop = false;
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(11, 12);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
            this.robPrintSeparate.TabIndex = 2;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            this.robPrintSeparate.CheckedChanged += new System.EventHandler(this.robPrintSeparate_CheckedChanged);
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new System.Drawing.Point(121, 12);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
            this.robPrintCombine.TabIndex = 3;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(12, 114);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "*";
            this.lblMsg.TabIndex = 102;
            this.lblMsg.Text = "只有买家账号和收货人信息完全相同时，才可以合并";
            this.lblMsg.Visible = false;
            // 
            // DeleverBillAdvancePrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 232);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.btnCntSetting);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(480, 260);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 260);
            this.Name = "DeleverBillAdvancePrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印发货单";
            this.Load += new System.EventHandler(this.DeleverBillAdvancePrintForm_Load);
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblPrinter;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyButton btnPrintPreview;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyPrintDocument pDoc;
        private Controls.MyButton btnCntSetting;
        private Controls.MyGroupBox gbPrint;
        private Controls.MyLabel lblMsg;
        private Controls.MyRadioButton robPrintCombine;
        private Controls.MyRadioButton robPrintSeparate;
        private Controls.MyRadioButton robTransverse;
        private Controls.MyRadioButton robLongitudinal;
        private Controls.MyGroupBox myGroupBox2;
        private Controls.MyGroupBox myGroupBox1;
    }
}
