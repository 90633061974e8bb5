using NetShop.Controls;
namespace NetShop.Client
{
    partial class LogisticsBillAdvancedPrintForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetShop.Client.LogisticsBillAdvancedPrintForm));
            this.lblPrinter = new NetShop.Controls.MyLabel();
            this.lblRightOffset = new NetShop.Controls.MyLabel();
            this.lblMms1 = new NetShop.Controls.MyLabel();
            this.lblDownOffset = new NetShop.Controls.MyLabel();
            this.lblMms2 = new NetShop.Controls.MyLabel();
            this.txtPrinter = new NetShop.Controls.MyTextBox();
            this.txtRightOffset = new NetShop.Controls.MyTextBox();
            this.txtDownOffset = new NetShop.Controls.MyTextBox();
            this.btnSetPrinter = new NetShop.Controls.MyButton();
            this.btnPrintPreview = new NetShop.Controls.MyButton();
            this.btnPrint = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.pDoc = new NetShop.Controls.MyPrintDocument();
            this.gbLgst = new NetShop.Controls.MyGroupBox();
            this.myButton1 = new NetShop.Controls.MyButton();
            this.txtCodePrev = new NetShop.Controls.MyTextBox();
            this.lblCodePre = new NetShop.Controls.MyLabel();
            this.cobRude = new NetShop.Controls.MyComboBox();
            this.lblAdd = new NetShop.Controls.MyLabel();
            this.txtLgstNum = new NetShop.Controls.MyTextBox();
            this.cobTmpList = new NetShop.Controls.MyComboBox();
            this.lblLgstNum = new NetShop.Controls.MyLabel();
            this.lblTemplate = new NetShop.Controls.MyLabel();
            this.gbPrint = new NetShop.Controls.MyGroupBox();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.robTransverse = new NetShop.Controls.MyRadioButton();
            this.robLongitudinal = new NetShop.Controls.MyRadioButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.robPrintSeparate = new NetShop.Controls.MyRadioButton();
            this.robPrintCombine = new NetShop.Controls.MyRadioButton();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.gbLgst.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(15, 18);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 200;
            this.lblPrinter.Text = "当前打印机";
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
            this.lblRightOffset.TabIndex = 201;
            this.lblRightOffset.Text = "右偏移";
            // 
            // lblMms1
            // 
            this.lblMms1.AutoSize = true;
            this.lblMms1.Location = new System.Drawing.Point(164, 29);
            this.lblMms1.Name = "lblMms1";
            this.lblMms1.ShowSuffix = false;
            this.lblMms1.Size = new System.Drawing.Size(29, 12);
            this.lblMms1.SuffixColor = System.Drawing.Color.Red;
            this.lblMms1.SuffixText = "";
            this.lblMms1.TabIndex = 202;
            this.lblMms1.Text = "毫米";
            // 
            // lblDownOffset
            // 
            this.lblDownOffset.AutoSize = true;
            this.lblDownOffset.Location = new System.Drawing.Point(230, 28);
            this.lblDownOffset.Name = "lblDownOffset";
            this.lblDownOffset.ShowSuffix = false;
            this.lblDownOffset.Size = new System.Drawing.Size(41, 12);
            this.lblDownOffset.SuffixColor = System.Drawing.Color.Red;
            this.lblDownOffset.SuffixText = "";
            this.lblDownOffset.TabIndex = 203;
            this.lblDownOffset.Text = "下偏移";
            // 
            // lblMms2
            // 
            this.lblMms2.AutoSize = true;
            this.lblMms2.Location = new System.Drawing.Point(373, 28);
            this.lblMms2.Name = "lblMms2";
            this.lblMms2.ShowSuffix = false;
            this.lblMms2.Size = new System.Drawing.Size(29, 12);
            this.lblMms2.SuffixColor = System.Drawing.Color.Red;
            this.lblMms2.SuffixText = "";
            this.lblMms2.TabIndex = 204;
            this.lblMms2.Text = "毫米";
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(86, 15);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.Size = new System.Drawing.Size(380, 21);
            this.txtPrinter.TabIndex = 0;
            // 
            // txtRightOffset
            // 
            this.txtRightOffset.Location = new System.Drawing.Point(71, 25);
            this.txtRightOffset.MaxLength = 5;
            this.txtRightOffset.Name = "txtRightOffset";
            this.txtRightOffset.Size = new System.Drawing.Size(87, 21);
            this.txtRightOffset.TabIndex = 3;
            this.txtRightOffset.Text = "0";
            this.txtRightOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRightOffset_KeyPress);
            // 
            // txtDownOffset
            // 
            this.txtDownOffset.Location = new System.Drawing.Point(276, 23);
            this.txtDownOffset.MaxLength = 5;
            this.txtDownOffset.Name = "txtDownOffset";
            this.txtDownOffset.Size = new System.Drawing.Size(87, 21);
            this.txtDownOffset.TabIndex = 4;
            this.txtDownOffset.Text = "0";
            this.txtDownOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDownOffset_KeyPress);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(472, 12);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(90, 23);
            this.btnSetPrinter.TabIndex = 1;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(330, 327);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(70, 23);
            this.btnPrintPreview.TabIndex = 14;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(411, 327);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 23);
            this.btnPrint.TabIndex = 15;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(492, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbLgst
            // 
            this.gbLgst.Controls.Add(this.myButton1);
            this.gbLgst.Controls.Add(this.txtCodePrev);
            this.gbLgst.Controls.Add(this.lblCodePre);
            this.gbLgst.Controls.Add(this.cobRude);
            this.gbLgst.Controls.Add(this.lblAdd);
            this.gbLgst.Controls.Add(this.txtLgstNum);
            this.gbLgst.Controls.Add(this.cobTmpList);
            this.gbLgst.Controls.Add(this.lblLgstNum);
            this.gbLgst.Controls.Add(this.lblTemplate);
            this.gbLgst.Location = new System.Drawing.Point(17, 172);
            this.gbLgst.Name = "gbLgst";
            this.gbLgst.Size = new System.Drawing.Size(545, 143);
            this.gbLgst.TabIndex = 9;
            this.gbLgst.TabStop = false;
            this.gbLgst.Text = "物流信息";
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(197, 23);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(40, 23);
            this.myButton1.TabIndex = 11;
            this.myButton1.Text = "管理";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // txtCodePrev
            // 
            this.txtCodePrev.Location = new System.Drawing.Point(274, 44);
            this.txtCodePrev.Multiline = true;
            this.txtCodePrev.Name = "txtCodePrev";
            this.txtCodePrev.ReadOnly = true;
            this.txtCodePrev.Size = new System.Drawing.Size(256, 82);
            this.txtCodePrev.TabIndex = 210;
            this.txtCodePrev.TabStop = false;
            // 
            // lblCodePre
            // 
            this.lblCodePre.AutoSize = true;
            this.lblCodePre.Location = new System.Drawing.Point(272, 21);
            this.lblCodePre.Name = "lblCodePre";
            this.lblCodePre.ShowSuffix = false;
            this.lblCodePre.Size = new System.Drawing.Size(65, 12);
            this.lblCodePre.SuffixColor = System.Drawing.Color.Red;
            this.lblCodePre.SuffixText = "";
            this.lblCodePre.TabIndex = 209;
            this.lblCodePre.Text = "运单号预览";
            // 
            // cobRude
            // 
            this.cobRude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobRude.FormattingEnabled = true;
            this.cobRude.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cobRude.Location = new System.Drawing.Point(130, 106);
            this.cobRude.Name = "cobRude";
            this.cobRude.Size = new System.Drawing.Size(104, 20);
            this.cobRude.TabIndex = 13;
            this.cobRude.SelectedIndexChanged += new System.EventHandler(this.cobRude_SelectedIndexChanged);
            // 
            // lblAdd
            // 
            this.lblAdd.AutoSize = true;
            this.lblAdd.Location = new System.Drawing.Point(17, 109);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.ShowSuffix = false;
            this.lblAdd.Size = new System.Drawing.Size(107, 12);
            this.lblAdd.SuffixColor = System.Drawing.Color.Red;
            this.lblAdd.SuffixText = "";
            this.lblAdd.TabIndex = 208;
            this.lblAdd.Text = "运单号规则：增加+";
            // 
            // txtLgstNum
            // 
            this.txtLgstNum.Location = new System.Drawing.Point(76, 65);
            this.txtLgstNum.MaxLength = 18;
            this.txtLgstNum.Name = "txtLgstNum";
            this.txtLgstNum.Size = new System.Drawing.Size(158, 21);
            this.txtLgstNum.TabIndex = 12;
            this.txtLgstNum.TextChanged += new System.EventHandler(this.txtLgstNum_TextChanged);
            // 
            // cobTmpList
            // 
            this.cobTmpList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTmpList.FormattingEnabled = true;
            this.cobTmpList.Location = new System.Drawing.Point(76, 24);
            this.cobTmpList.Name = "cobTmpList";
            this.cobTmpList.Size = new System.Drawing.Size(115, 20);
            this.cobTmpList.TabIndex = 10;
            this.cobTmpList.SelectedIndexChanged += new System.EventHandler(this.cobTmpList_SelectedIndexChanged);
            // 
            // lblLgstNum
            // 
            this.lblLgstNum.AutoSize = true;
            this.lblLgstNum.Location = new System.Drawing.Point(17, 68);
            this.lblLgstNum.Name = "lblLgstNum";
            this.lblLgstNum.ShowSuffix = false;
            this.lblLgstNum.Size = new System.Drawing.Size(53, 12);
            this.lblLgstNum.SuffixColor = System.Drawing.Color.Red;
            this.lblLgstNum.SuffixText = "";
            this.lblLgstNum.TabIndex = 207;
            this.lblLgstNum.Text = "运单编号";
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(17, 27);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.ShowSuffix = false;
            this.lblTemplate.Size = new System.Drawing.Size(53, 12);
            this.lblTemplate.SuffixColor = System.Drawing.Color.Red;
            this.lblTemplate.SuffixText = "";
            this.lblTemplate.TabIndex = 206;
            this.lblTemplate.Text = "选择模板";
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.myGroupBox2);
            this.gbPrint.Controls.Add(this.myGroupBox1);
            this.gbPrint.Controls.Add(this.lblMsg);
            this.gbPrint.Controls.Add(this.lblDownOffset);
            this.gbPrint.Controls.Add(this.lblRightOffset);
            this.gbPrint.Controls.Add(this.lblMms1);
            this.gbPrint.Controls.Add(this.txtDownOffset);
            this.gbPrint.Controls.Add(this.lblMms2);
            this.gbPrint.Controls.Add(this.txtRightOffset);
            this.gbPrint.Location = new System.Drawing.Point(17, 48);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(545, 111);
            this.gbPrint.TabIndex = 2;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印设置";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.robTransverse);
            this.myGroupBox2.Controls.Add(this.robLongitudinal);
            this.myGroupBox2.Location = new System.Drawing.Point(318, 49);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(212, 35);
            this.myGroupBox2.TabIndex = 301;
            this.myGroupBox2.TabStop = false;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(4, 12);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 7;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            this.robTransverse.CheckedChanged += new System.EventHandler(this.robTransverse_CheckedChanged);
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(108, 12);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 8;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            this.robLongitudinal.CheckedChanged += new System.EventHandler(this.robLongitudinal_CheckedChanged);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.robPrintSeparate);
            this.myGroupBox1.Controls.Add(this.robPrintCombine);
            this.myGroupBox1.Location = new System.Drawing.Point(24, 49);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(265, 35);
            this.myGroupBox1.TabIndex = 300;
            this.myGroupBox1.TabStop = false;
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(4, 12);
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
            this.robPrintCombine.Location = new System.Drawing.Point(108, 12);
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
            this.lblMsg.Location = new System.Drawing.Point(22, 90);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 205;
            this.lblMsg.Text = "只有买家账号和收货人信息完全相同时，才可以合并";
            this.lblMsg.Visible = false;
            // 
            // LogisticsBillAdvancedPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 362);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.gbLgst);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(580, 390);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 390);
            this.Name = "LogisticsBillAdvancedPrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印快递单";
            this.Load += new System.EventHandler(this.LogisticsBillAdvancedPrintForm_Load);
            this.gbLgst.ResumeLayout(false);
            this.gbLgst.PerformLayout();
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
        private NetShop.Controls.MyLabel lblRightOffset;
        private NetShop.Controls.MyLabel lblMms1;
        private NetShop.Controls.MyLabel lblDownOffset;
        private NetShop.Controls.MyLabel lblMms2;
        private NetShop.Controls.MyTextBox txtPrinter;
        private NetShop.Controls.MyTextBox txtRightOffset;
        private NetShop.Controls.MyTextBox txtDownOffset;
        private NetShop.Controls.MyButton btnSetPrinter;
        private NetShop.Controls.MyButton btnPrintPreview;
        private NetShop.Controls.MyButton btnPrint;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyPrintDocument pDoc;
        private NetShop.Controls.MyGroupBox gbLgst;
        private NetShop.Controls.MyComboBox cobTmpList;
        private NetShop.Controls.MyLabel lblLgstNum;
        private NetShop.Controls.MyLabel lblTemplate;
        private MyTextBox txtLgstNum;
        private NetShop.Controls.MyLabel lblAdd;
        private NetShop.Controls.MyComboBox cobRude;
        private MyTextBox txtCodePrev;
        private MyLabel lblCodePre;
        private MyGroupBox gbPrint;
        private MyLabel lblMsg;
        private MyRadioButton robPrintCombine;
        private MyRadioButton robPrintSeparate;
        private MyButton myButton1;
        private MyRadioButton robTransverse;
        private MyRadioButton robLongitudinal;
        private MyGroupBox myGroupBox2;
        private MyGroupBox myGroupBox1;



    }
}
