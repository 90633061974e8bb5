namespace NetShop.Client
{
    partial class AmazonProductQuerySetForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonProductQuerySetForm));
            this.btnSearch = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.label1 = new NetShop.Controls.MyLabel();
            this.groupBox1 = new NetShop.Controls.MyGroupBox();
            this.txtManufacturer = new NetShop.Controls.MyTextBox();
            this.txtRmdSort = new NetShop.Controls.MyTextBox();
            this.btnRmdSort = new NetShop.Controls.MyButton();
            this.txtSort = new NetShop.Controls.MyTextBox();
            this.cobProductArea = new NetShop.Controls.MyComboBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.txtStandardCode = new NetShop.Controls.MyTextBox();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.txtSellCode = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.cobState = new NetShop.Controls.MyComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtItemName = new NetShop.Controls.MyTextBox();
            this.label7 = new NetShop.Controls.MyLabel();
            this.label5 = new NetShop.Controls.MyLabel();
            this.cobDeleverType = new NetShop.Controls.MyComboBox();
            this.label4 = new NetShop.Controls.MyLabel();
            this.cobNewOrOld = new NetShop.Controls.MyComboBox();
            this.label3 = new NetShop.Controls.MyLabel();
            this.btnSysSort = new NetShop.Controls.MyButton();
            this.label2 = new NetShop.Controls.MyLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox3 = new NetShop.Controls.MyGroupBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.txtPriceMax = new NetShop.Controls.MyTextBox();
            this.txtPriceMin = new NetShop.Controls.MyTextBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.label12 = new NetShop.Controls.MyLabel();
            this.dtEnd = new NetShop.Controls.MyDateTimePicker();
            this.chkModifyDateMax = new NetShop.Controls.MyCheckBox();
            this.txtNumMax = new NetShop.Controls.MyTextBox();
            this.txtNumMin = new NetShop.Controls.MyTextBox();
            this.dtStart = new NetShop.Controls.MyDateTimePicker();
            this.chkModifyDateMin = new NetShop.Controls.MyCheckBox();
            this.label11 = new NetShop.Controls.MyLabel();
            this.label9 = new NetShop.Controls.MyLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(398, 288);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 30;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(479, 288);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 24);
            this.label1.Name = "label1";
            this.label1.ShowSuffix = false;
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.SuffixColor = System.Drawing.Color.Red;
            this.label1.SuffixText = "";
            this.label1.TabIndex = 2;
            this.label1.Text = "商品名称";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtManufacturer);
            this.groupBox1.Controls.Add(this.txtRmdSort);
            this.groupBox1.Controls.Add(this.btnRmdSort);
            this.groupBox1.Controls.Add(this.txtSort);
            this.groupBox1.Controls.Add(this.cobProductArea);
            this.groupBox1.Controls.Add(this.myLabel5);
            this.groupBox1.Controls.Add(this.txtStandardCode);
            this.groupBox1.Controls.Add(this.myLabel4);
            this.groupBox1.Controls.Add(this.txtSellCode);
            this.groupBox1.Controls.Add(this.myLabel2);
            this.groupBox1.Controls.Add(this.cobState);
            this.groupBox1.Controls.Add(this.myLabel1);
            this.groupBox1.Controls.Add(this.txtItemName);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cobDeleverType);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cobNewOrOld);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnSysSort);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 172);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本条件";
            // 
            // txtManufacturer
            // 
            this.txtManufacturer.Location = new System.Drawing.Point(423, 137);
            this.txtManufacturer.Name = "txtManufacturer";
            this.txtManufacturer.ShowWaterMark = false;
            this.txtManufacturer.Size = new System.Drawing.Size(105, 21);
            this.txtManufacturer.TabIndex = 31;
            this.txtManufacturer.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtManufacturer.WaterMarkText = "";
            // 
            // txtRmdSort
            // 
            this.txtRmdSort.Location = new System.Drawing.Point(68, 136);
            this.txtRmdSort.Name = "txtRmdSort";
            this.txtRmdSort.ReadOnly = true;
            this.txtRmdSort.ShowWaterMark = false;
            this.txtRmdSort.Size = new System.Drawing.Size(215, 21);
            this.txtRmdSort.TabIndex = 30;
            this.txtRmdSort.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtRmdSort.WaterMarkText = "";
            // 
            // btnRmdSort
            // 
            this.btnRmdSort.Location = new System.Drawing.Point(296, 135);
            this.btnRmdSort.Name = "btnRmdSort";
            this.btnRmdSort.Size = new System.Drawing.Size(52, 23);
            this.btnRmdSort.TabIndex = 29;
            this.btnRmdSort.Text = "选择";
            this.btnRmdSort.UseVisualStyleBackColor = true;
            this.btnRmdSort.Click += new System.EventHandler(this.btnRmdSort_Click);
            // 
            // txtSort
            // 
            this.txtSort.Location = new System.Drawing.Point(66, 49);
            this.txtSort.Name = "txtSort";
            this.txtSort.ReadOnly = true;
            this.txtSort.ShowWaterMark = false;
            this.txtSort.Size = new System.Drawing.Size(393, 21);
            this.txtSort.TabIndex = 28;
            this.txtSort.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSort.WaterMarkText = "";
            // 
            // cobProductArea
            // 
            this.cobProductArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobProductArea.FormattingEnabled = true;
            this.cobProductArea.Location = new System.Drawing.Point(423, 107);
            this.cobProductArea.Name = "cobProductArea";
            this.cobProductArea.Size = new System.Drawing.Size(105, 20);
            this.cobProductArea.TabIndex = 26;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(376, 111);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(41, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 27;
            this.myLabel5.Text = "原产地";
            // 
            // txtStandardCode
            // 
            this.txtStandardCode.Location = new System.Drawing.Point(243, 78);
            this.txtStandardCode.Name = "txtStandardCode";
            this.txtStandardCode.ShowWaterMark = false;
            this.txtStandardCode.Size = new System.Drawing.Size(105, 21);
            this.txtStandardCode.TabIndex = 25;
            this.txtStandardCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtStandardCode.WaterMarkText = "";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(184, 82);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 24;
            this.myLabel4.Text = "标准编码";
            // 
            // txtSellCode
            // 
            this.txtSellCode.Location = new System.Drawing.Point(68, 78);
            this.txtSellCode.Name = "txtSellCode";
            this.txtSellCode.ShowWaterMark = false;
            this.txtSellCode.Size = new System.Drawing.Size(105, 21);
            this.txtSellCode.TabIndex = 20;
            this.txtSellCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSellCode.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(9, 82);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(47, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 19;
            this.myLabel2.Text = "卖家sku";
            // 
            // cobState
            // 
            this.cobState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobState.FormattingEnabled = true;
            this.cobState.Location = new System.Drawing.Point(68, 107);
            this.cobState.Name = "cobState";
            this.cobState.Size = new System.Drawing.Size(105, 20);
            this.cobState.TabIndex = 6;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(9, 111);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 15;
            this.myLabel1.Text = "商品状态";
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(66, 20);
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.ShowWaterMark = false;
            this.txtItemName.Size = new System.Drawing.Size(460, 21);
            this.txtItemName.TabIndex = 13;
            this.txtItemName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemName.WaterMarkText = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 140);
            this.label7.Name = "label7";
            this.label7.ShowSuffix = false;
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.SuffixColor = System.Drawing.Color.Red;
            this.label7.SuffixText = "";
            this.label7.TabIndex = 15;
            this.label7.Text = "推荐分类";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(376, 140);
            this.label5.Name = "label5";
            this.label5.ShowSuffix = false;
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.SuffixColor = System.Drawing.Color.Red;
            this.label5.SuffixText = "";
            this.label5.TabIndex = 11;
            this.label5.Text = "制造商";
            // 
            // cobDeleverType
            // 
            this.cobDeleverType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobDeleverType.FormattingEnabled = true;
            this.cobDeleverType.Location = new System.Drawing.Point(243, 107);
            this.cobDeleverType.Name = "cobDeleverType";
            this.cobDeleverType.Size = new System.Drawing.Size(105, 20);
            this.cobDeleverType.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(184, 111);
            this.label4.Name = "label4";
            this.label4.ShowSuffix = false;
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.SuffixColor = System.Drawing.Color.Red;
            this.label4.SuffixText = "";
            this.label4.TabIndex = 9;
            this.label4.Text = "配送方式";
            // 
            // cobNewOrOld
            // 
            this.cobNewOrOld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobNewOrOld.FormattingEnabled = true;
            this.cobNewOrOld.Location = new System.Drawing.Point(423, 78);
            this.cobNewOrOld.Name = "cobNewOrOld";
            this.cobNewOrOld.Size = new System.Drawing.Size(105, 20);
            this.cobNewOrOld.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(364, 82);
            this.label3.Name = "label3";
            this.label3.ShowSuffix = false;
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.SuffixColor = System.Drawing.Color.Red;
            this.label3.SuffixText = "";
            this.label3.TabIndex = 7;
            this.label3.Text = "新旧程度";
            // 
            // btnSysSort
            // 
            this.btnSysSort.Location = new System.Drawing.Point(474, 48);
            this.btnSysSort.Name = "btnSysSort";
            this.btnSysSort.Size = new System.Drawing.Size(52, 23);
            this.btnSysSort.TabIndex = 3;
            this.btnSysSort.Text = "选择";
            this.btnSysSort.UseVisualStyleBackColor = true;
            this.btnSysSort.Click += new System.EventHandler(this.btnSysSort_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 53);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 4;
            this.label2.Text = "商品类目";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.myLabel3);
            this.groupBox3.Controls.Add(this.txtPriceMax);
            this.groupBox3.Controls.Add(this.txtPriceMin);
            this.groupBox3.Controls.Add(this.myLabel6);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.dtEnd);
            this.groupBox3.Controls.Add(this.chkModifyDateMax);
            this.groupBox3.Controls.Add(this.txtNumMax);
            this.groupBox3.Controls.Add(this.txtNumMin);
            this.groupBox3.Controls.Add(this.dtStart);
            this.groupBox3.Controls.Add(this.chkModifyDateMin);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(12, 191);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(542, 82);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "其他条件";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(428, 24);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(11, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 23;
            this.myLabel3.Text = "-";
            // 
            // txtPriceMax
            // 
            this.txtPriceMax.Location = new System.Drawing.Point(441, 20);
            this.txtPriceMax.Name = "txtPriceMax";
            this.txtPriceMax.ShowWaterMark = false;
            this.txtPriceMax.Size = new System.Drawing.Size(85, 21);
            this.txtPriceMax.TabIndex = 22;
            this.txtPriceMax.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPriceMax.WaterMarkText = "";
            // 
            // txtPriceMin
            // 
            this.txtPriceMin.Location = new System.Drawing.Point(339, 20);
            this.txtPriceMin.Name = "txtPriceMin";
            this.txtPriceMin.ShowWaterMark = false;
            this.txtPriceMin.Size = new System.Drawing.Size(85, 21);
            this.txtPriceMin.TabIndex = 21;
            this.txtPriceMin.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPriceMin.WaterMarkText = "";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(279, 24);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 20;
            this.myLabel6.Text = "商品价格";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(158, 24);
            this.label12.Name = "label12";
            this.label12.ShowSuffix = false;
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.SuffixColor = System.Drawing.Color.Red;
            this.label12.SuffixText = "";
            this.label12.TabIndex = 19;
            this.label12.Text = "-";
            // 
            // dtEnd
            // 
            this.dtEnd.CustomFormat = "yyyy-MM-dd";
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEnd.Location = new System.Drawing.Point(339, 48);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(133, 21);
            this.dtEnd.TabIndex = 18;
            // 
            // chkModifyDateMax
            // 
            this.chkModifyDateMax.AutoSize = true;
            this.chkModifyDateMax.Location = new System.Drawing.Point(284, 50);
            this.chkModifyDateMax.Name = "chkModifyDateMax";
            this.chkModifyDateMax.Size = new System.Drawing.Size(48, 16);
            this.chkModifyDateMax.TabIndex = 17;
            this.chkModifyDateMax.Text = "最晚";
            this.chkModifyDateMax.UseVisualStyleBackColor = true;
            this.chkModifyDateMax.CheckedChanged += new System.EventHandler(this.chkModifyDateMax_CheckedChanged);
            // 
            // txtNumMax
            // 
            this.txtNumMax.Location = new System.Drawing.Point(171, 20);
            this.txtNumMax.Name = "txtNumMax";
            this.txtNumMax.ShowWaterMark = false;
            this.txtNumMax.Size = new System.Drawing.Size(85, 21);
            this.txtNumMax.TabIndex = 14;
            this.txtNumMax.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNumMax.WaterMarkText = "";
            // 
            // txtNumMin
            // 
            this.txtNumMin.Location = new System.Drawing.Point(69, 20);
            this.txtNumMin.Name = "txtNumMin";
            this.txtNumMin.ShowWaterMark = false;
            this.txtNumMin.Size = new System.Drawing.Size(85, 21);
            this.txtNumMin.TabIndex = 13;
            this.txtNumMin.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtNumMin.WaterMarkText = "";
            // 
            // dtStart
            // 
            this.dtStart.CustomFormat = "yyyy-MM-dd ";
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtStart.Location = new System.Drawing.Point(123, 48);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(133, 21);
            this.dtStart.TabIndex = 16;
            // 
            // chkModifyDateMin
            // 
            this.chkModifyDateMin.AutoSize = true;
            this.chkModifyDateMin.Location = new System.Drawing.Point(69, 50);
            this.chkModifyDateMin.Name = "chkModifyDateMin";
            this.chkModifyDateMin.Size = new System.Drawing.Size(48, 16);
            this.chkModifyDateMin.TabIndex = 15;
            this.chkModifyDateMin.Text = "最早";
            this.chkModifyDateMin.UseVisualStyleBackColor = true;
            this.chkModifyDateMin.CheckedChanged += new System.EventHandler(this.chkModifyDateMin_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 52);
            this.label11.Name = "label11";
            this.label11.ShowSuffix = false;
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.SuffixColor = System.Drawing.Color.Red;
            this.label11.SuffixText = "";
            this.label11.TabIndex = 11;
            this.label11.Text = "修改时间";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 24);
            this.label9.Name = "label9";
            this.label9.ShowSuffix = false;
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.SuffixColor = System.Drawing.Color.Red;
            this.label9.SuffixText = "";
            this.label9.TabIndex = 5;
            this.label9.Text = "商品数量";
            // 
            // AmazonProductQuerySetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 326);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSearch);
            this.Name = "AmazonProductQuerySetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询商品";
            this.Load += new System.EventHandler(this.ProductQuerySetForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyButton btnSearch;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyLabel label1;
        private NetShop.Controls.MyGroupBox groupBox1;
        private NetShop.Controls.MyLabel label2;
        private NetShop.Controls.MyButton btnSysSort;
        private NetShop.Controls.MyLabel label3;
        private NetShop.Controls.MyComboBox cobNewOrOld;
        private NetShop.Controls.MyComboBox cobDeleverType;
        private NetShop.Controls.MyLabel label4;
        private NetShop.Controls.MyLabel label5;
        private NetShop.Controls.MyLabel label7;
        private NetShop.Controls.MyGroupBox groupBox3;
        private NetShop.Controls.MyLabel label9;
        private NetShop.Controls.MyTextBox txtNumMin;
        private NetShop.Controls.MyTextBox txtNumMax;
        private NetShop.Controls.MyLabel label11;
        private NetShop.Controls.MyDateTimePicker dtStart;
        private NetShop.Controls.MyDateTimePicker dtEnd;
        private NetShop.Controls.MyCheckBox chkModifyDateMin;
        private NetShop.Controls.MyCheckBox chkModifyDateMax;
        private NetShop.Controls.MyLabel label12;
        private NetShop.Controls.MyComboBox cobState;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtItemName;
        private System.Windows.Forms.ImageList imageList1;
        private NetShop.Controls.MyTextBox txtSellCode;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtStandardCode;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyComboBox cobProductArea;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyTextBox txtSort;
        private NetShop.Controls.MyTextBox txtRmdSort;
        private NetShop.Controls.MyButton btnRmdSort;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyTextBox txtPriceMax;
        private NetShop.Controls.MyTextBox txtPriceMin;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtManufacturer;
    }
}
