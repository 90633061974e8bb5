namespace NetShop.OrderCommon
{
    partial class AddLgstTmpForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddLgstTmpForm));
            this.txtFilePath1 = new NetShop.Controls.MyTextBox();
            this.txtTmpName = new NetShop.Controls.MyTextBox();
            this.lblTmpName = new NetShop.Controls.MyLabel();
            this.lblImage = new NetShop.Controls.MyLabel();
            this.btnBrowers = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.lblmm2 = new NetShop.Controls.MyLabel();
            this.txtHeight = new NetShop.Controls.MyTextBox();
            this.txtWith = new NetShop.Controls.MyTextBox();
            this.lblHight = new NetShop.Controls.MyLabel();
            this.lblmm = new NetShop.Controls.MyLabel();
            this.txtTip = new NetShop.Controls.MyTextBox();
            this.lblWith = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.coblogisticsName = new NetShop.Controls.MyComboBox();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtTop = new NetShop.Controls.MyTextBox();
            this.txtLeft = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFilePath1
            // 
            this.txtFilePath1.Location = new System.Drawing.Point(93, 51);
            this.txtFilePath1.Name = "txtFilePath1";
            this.txtFilePath1.ReadOnly = true;
            this.txtFilePath1.ShowWaterMark = false;
            this.txtFilePath1.Size = new System.Drawing.Size(324, 21);
            this.txtFilePath1.TabIndex = 2;
            this.txtFilePath1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtFilePath1.WaterMarkText = "";
            // 
            // txtTmpName
            // 
            this.txtTmpName.Location = new System.Drawing.Point(93, 13);
            this.txtTmpName.Name = "txtTmpName";
            this.txtTmpName.ShowWaterMark = false;
            this.txtTmpName.Size = new System.Drawing.Size(324, 21);
            this.txtTmpName.TabIndex = 1;
            this.txtTmpName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTmpName.WaterMarkText = "";
            // 
            // lblTmpName
            // 
            this.lblTmpName.AutoSize = true;
            this.lblTmpName.Location = new System.Drawing.Point(34, 16);
            this.lblTmpName.Name = "lblTmpName";
            this.lblTmpName.ShowSuffix = false;
            this.lblTmpName.Size = new System.Drawing.Size(53, 12);
            this.lblTmpName.SuffixColor = System.Drawing.Color.Red;
            this.lblTmpName.SuffixText = "";
            this.lblTmpName.TabIndex = 13;
            this.lblTmpName.Text = "模板名称";
            // 
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(10, 54);
            this.lblImage.Name = "lblImage";
            this.lblImage.ShowSuffix = false;
            this.lblImage.Size = new System.Drawing.Size(77, 12);
            this.lblImage.SuffixColor = System.Drawing.Color.Red;
            this.lblImage.SuffixText = "";
            this.lblImage.TabIndex = 14;
            this.lblImage.Text = "快递单背景图";
            // 
            // btnBrowers
            // 
            this.btnBrowers.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBrowers.Location = new System.Drawing.Point(423, 49);
            this.btnBrowers.Name = "btnBrowers";
            this.btnBrowers.Size = new System.Drawing.Size(40, 23);
            this.btnBrowers.TabIndex = 3;
            this.btnBrowers.Text = "选择";
            this.btnBrowers.UseVisualStyleBackColor = false;
            this.btnBrowers.Click += new System.EventHandler(this.btnBrowers_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.lblmm2);
            this.myGroupBox1.Controls.Add(this.txtHeight);
            this.myGroupBox1.Controls.Add(this.txtWith);
            this.myGroupBox1.Controls.Add(this.lblHight);
            this.myGroupBox1.Controls.Add(this.lblmm);
            this.myGroupBox1.Controls.Add(this.txtTip);
            this.myGroupBox1.Controls.Add(this.lblWith);
            this.myGroupBox1.Location = new System.Drawing.Point(12, 87);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(458, 84);
            this.myGroupBox1.TabIndex = 16;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "实际大小";
            // 
            // lblmm2
            // 
            this.lblmm2.AutoSize = true;
            this.lblmm2.Location = new System.Drawing.Point(279, 34);
            this.lblmm2.Name = "lblmm2";
            this.lblmm2.ShowSuffix = false;
            this.lblmm2.Size = new System.Drawing.Size(29, 12);
            this.lblmm2.SuffixColor = System.Drawing.Color.Red;
            this.lblmm2.SuffixText = "";
            this.lblmm2.TabIndex = 23;
            this.lblmm2.Text = "毫米";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(206, 30);
            this.txtHeight.MaxLength = 4;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.ShowWaterMark = false;
            this.txtHeight.Size = new System.Drawing.Size(66, 21);
            this.txtHeight.TabIndex = 5;
            this.txtHeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtHeight.WaterMarkText = "";
            this.txtHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHeight_KeyPress);
            this.txtHeight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtHeight_MouseUp);
            // 
            // txtWith
            // 
            this.txtWith.Location = new System.Drawing.Point(45, 30);
            this.txtWith.MaxLength = 4;
            this.txtWith.Name = "txtWith";
            this.txtWith.ShowWaterMark = false;
            this.txtWith.Size = new System.Drawing.Size(66, 21);
            this.txtWith.TabIndex = 4;
            this.txtWith.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtWith.WaterMarkText = "";
            this.txtWith.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWith_KeyPress);
            this.txtWith.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWith_MouseUp);
            // 
            // lblHight
            // 
            this.lblHight.AutoSize = true;
            this.lblHight.Location = new System.Drawing.Point(174, 34);
            this.lblHight.Name = "lblHight";
            this.lblHight.ShowSuffix = false;
            this.lblHight.Size = new System.Drawing.Size(29, 12);
            this.lblHight.SuffixColor = System.Drawing.Color.Red;
            this.lblHight.SuffixText = "";
            this.lblHight.TabIndex = 19;
            this.lblHight.Text = "高度";
            // 
            // lblmm
            // 
            this.lblmm.AutoSize = true;
            this.lblmm.Location = new System.Drawing.Point(120, 34);
            this.lblmm.Name = "lblmm";
            this.lblmm.ShowSuffix = false;
            this.lblmm.Size = new System.Drawing.Size(29, 12);
            this.lblmm.SuffixColor = System.Drawing.Color.Red;
            this.lblmm.SuffixText = "";
            this.lblmm.TabIndex = 18;
            this.lblmm.Text = "毫米";
            // 
            // txtTip
            // 
            this.txtTip.BackColor = System.Drawing.SystemColors.Control;
            this.txtTip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTip.ForeColor = System.Drawing.Color.Blue;
            this.txtTip.Location = new System.Drawing.Point(4, 56);
            this.txtTip.Multiline = true;
            this.txtTip.Name = "txtTip";
            this.txtTip.ShowWaterMark = false;
            this.txtTip.Size = new System.Drawing.Size(447, 19);
            this.txtTip.TabIndex = 18;
            this.txtTip.Text = "注意：实际大小是指现实中沿着快递单边缘用尺子量出来的尺寸。请保证正确输入。";
            this.txtTip.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTip.WaterMarkText = "";
            // 
            // lblWith
            // 
            this.lblWith.AutoSize = true;
            this.lblWith.Location = new System.Drawing.Point(9, 34);
            this.lblWith.Name = "lblWith";
            this.lblWith.ShowSuffix = false;
            this.lblWith.Size = new System.Drawing.Size(29, 12);
            this.lblWith.SuffixColor = System.Drawing.Color.Red;
            this.lblWith.SuffixText = "";
            this.lblWith.TabIndex = 17;
            this.lblWith.Text = "宽度";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(17, 280);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(77, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 19;
            this.myLabel7.Text = "所属物流公司";
            // 
            // coblogisticsName
            // 
            this.coblogisticsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coblogisticsName.FormattingEnabled = true;
            this.coblogisticsName.Location = new System.Drawing.Point(100, 277);
            this.coblogisticsName.Name = "coblogisticsName";
            this.coblogisticsName.Size = new System.Drawing.Size(370, 20);
            this.coblogisticsName.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(314, 313);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "保存";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(395, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.myLabel1);
            this.myGroupBox2.Controls.Add(this.txtTop);
            this.myGroupBox2.Controls.Add(this.txtLeft);
            this.myGroupBox2.Controls.Add(this.myLabel2);
            this.myGroupBox2.Controls.Add(this.myLabel3);
            this.myGroupBox2.Controls.Add(this.myLabel4);
            this.myGroupBox2.Location = new System.Drawing.Point(12, 187);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(458, 75);
            this.myGroupBox2.TabIndex = 16;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "偏移设置";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(293, 34);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 23;
            this.myLabel1.Text = "毫米";
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(223, 30);
            this.txtTop.MaxLength = 4;
            this.txtTop.Name = "txtTop";
            this.txtTop.ShowWaterMark = false;
            this.txtTop.Size = new System.Drawing.Size(66, 21);
            this.txtTop.TabIndex = 5;
            this.txtTop.Text = "0.0";
            this.txtTop.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtTop.WaterMarkText = "";
            this.txtTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLeft_KeyPress);
            this.txtTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtHeight_MouseUp);
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(54, 30);
            this.txtLeft.MaxLength = 4;
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.ShowWaterMark = false;
            this.txtLeft.Size = new System.Drawing.Size(66, 21);
            this.txtLeft.TabIndex = 4;
            this.txtLeft.Text = "0.0";
            this.txtLeft.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLeft.WaterMarkText = "";
            this.txtLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLeft_KeyPress);
            this.txtLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWith_MouseUp);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(174, 34);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(41, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 19;
            this.myLabel2.Text = "下偏移";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(126, 34);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(29, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 18;
            this.myLabel3.Text = "毫米";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(9, 34);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(41, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 17;
            this.myLabel4.Text = "右偏移";
            // 
            // AddLgstTmpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 358);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.coblogisticsName);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.btnBrowers);
            this.Controls.Add(this.lblImage);
            this.Controls.Add(this.lblTmpName);
            this.Controls.Add(this.txtTmpName);
            this.Controls.Add(this.txtFilePath1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 320);
            this.Name = "AddLgstTmpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "增加快递单模板";
            this.Load += new System.EventHandler(this.AddLgstTmpForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NetShop.Controls.MyTextBox txtFilePath1;
        private NetShop.Controls.MyTextBox txtTmpName;
        private NetShop.Controls.MyLabel lblTmpName;
        private NetShop.Controls.MyLabel lblImage;
        private NetShop.Controls.MyButton btnBrowers;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyTextBox txtHeight;
        private NetShop.Controls.MyTextBox txtWith;
        private NetShop.Controls.MyLabel lblHight;
        private NetShop.Controls.MyLabel lblmm;
        private NetShop.Controls.MyLabel lblWith;
        private NetShop.Controls.MyLabel lblmm2;
        private NetShop.Controls.MyTextBox txtTip;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyComboBox coblogisticsName;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtTop;
        private NetShop.Controls.MyTextBox txtLeft;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
    }
}
