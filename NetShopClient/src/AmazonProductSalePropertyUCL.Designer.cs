namespace NetShop.Client
{
    partial class AmazonProductSalePropertyUCL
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.dtRestockDate = new NetShop.Controls.MyDateTimePicker();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.dtSellDate = new NetShop.Controls.MyDateTimePicker();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.lbMfrWarrantyParts = new NetShop.Controls.MyLabel();
            this.txtMfrWarrantyParts = new NetShop.Controls.MyTextBox();
            this.cmbMfrWarrantyType = new NetShop.Controls.MyComboBox();
            this.txtMfrWarrantyLabor = new NetShop.Controls.MyTextBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.lbMfrWarrantyLabor = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.lbWarnings = new NetShop.Controls.MyLabel();
            this.txtWarnings = new NetShop.Controls.MyTextBox();
            this.txtLegalDisclaimer = new NetShop.Controls.MyTextBox();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.lbLegalDisclaimer = new NetShop.Controls.MyLabel();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.dtRestockDate);
            this.myGroupBox1.Controls.Add(this.myLabel2);
            this.myGroupBox1.Controls.Add(this.dtSellDate);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Location = new System.Drawing.Point(4, 4);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(773, 45);
            this.myGroupBox1.TabIndex = 0;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "销售相关日期";
            // 
            // dtRestockDate
            // 
            this.dtRestockDate.Checked = false;
            this.dtRestockDate.CustomFormat = "yyyy-MM-dd";
            this.dtRestockDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtRestockDate.Location = new System.Drawing.Point(317, 18);
            this.dtRestockDate.Name = "dtRestockDate";
            this.dtRestockDate.ShowCheckBox = true;
            this.dtRestockDate.Size = new System.Drawing.Size(104, 21);
            this.dtRestockDate.TabIndex = 102;
            this.dtRestockDate.Value = new System.DateTime(2011, 3, 21, 0, 0, 0, 0);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(258, 23);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 101;
            this.myLabel2.Text = "补货日期";
            // 
            // dtSellDate
            // 
            this.dtSellDate.Checked = false;
            this.dtSellDate.CustomFormat = "yyyy-MM-dd";
            this.dtSellDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSellDate.Location = new System.Drawing.Point(120, 18);
            this.dtSellDate.Name = "dtSellDate";
            this.dtSellDate.ShowCheckBox = true;
            this.dtSellDate.Size = new System.Drawing.Size(104, 21);
            this.dtSellDate.TabIndex = 100;
            this.dtSellDate.Value = new System.DateTime(2011, 3, 21, 0, 0, 0, 0);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(41, 22);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "开始销售日期";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.lbMfrWarrantyParts);
            this.myGroupBox2.Controls.Add(this.txtMfrWarrantyParts);
            this.myGroupBox2.Controls.Add(this.cmbMfrWarrantyType);
            this.myGroupBox2.Controls.Add(this.txtMfrWarrantyLabor);
            this.myGroupBox2.Controls.Add(this.myLabel6);
            this.myGroupBox2.Controls.Add(this.myLabel5);
            this.myGroupBox2.Controls.Add(this.lbMfrWarrantyLabor);
            this.myGroupBox2.Controls.Add(this.myLabel4);
            this.myGroupBox2.Location = new System.Drawing.Point(4, 53);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(773, 115);
            this.myGroupBox2.TabIndex = 1;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "制造商保修";
            // 
            // lbMfrWarrantyParts
            // 
            this.lbMfrWarrantyParts.AutoSize = true;
            this.lbMfrWarrantyParts.ForeColor = System.Drawing.Color.Blue;
            this.lbMfrWarrantyParts.Location = new System.Drawing.Point(661, 81);
            this.lbMfrWarrantyParts.Name = "lbMfrWarrantyParts";
            this.lbMfrWarrantyParts.ShowSuffix = false;
            this.lbMfrWarrantyParts.Size = new System.Drawing.Size(101, 12);
            this.lbMfrWarrantyParts.SuffixColor = System.Drawing.Color.Red;
            this.lbMfrWarrantyParts.SuffixText = "";
            this.lbMfrWarrantyParts.TabIndex = 107;
            this.lbMfrWarrantyParts.Text = "还剩 1000 个字符";
            // 
            // txtMfrWarrantyParts
            // 
            this.txtMfrWarrantyParts.Location = new System.Drawing.Point(120, 78);
            this.txtMfrWarrantyParts.MaxLength = 1000;
            this.txtMfrWarrantyParts.Multiline = true;
            this.txtMfrWarrantyParts.Name = "txtMfrWarrantyParts";
            this.txtMfrWarrantyParts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMfrWarrantyParts.ShowWaterMark = false;
            this.txtMfrWarrantyParts.Size = new System.Drawing.Size(535, 30);
            this.txtMfrWarrantyParts.TabIndex = 106;
            this.txtMfrWarrantyParts.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMfrWarrantyParts.WaterMarkText = "";
            this.txtMfrWarrantyParts.TextChanged += new System.EventHandler(this.txtMfrWarrantyParts_TextChanged);
            // 
            // cmbMfrWarrantyType
            // 
            this.cmbMfrWarrantyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMfrWarrantyType.FormattingEnabled = true;
            this.cmbMfrWarrantyType.Location = new System.Drawing.Point(120, 16);
            this.cmbMfrWarrantyType.Name = "cmbMfrWarrantyType";
            this.cmbMfrWarrantyType.Size = new System.Drawing.Size(104, 20);
            this.cmbMfrWarrantyType.TabIndex = 105;
            // 
            // txtMfrWarrantyLabor
            // 
            this.txtMfrWarrantyLabor.Location = new System.Drawing.Point(120, 42);
            this.txtMfrWarrantyLabor.MaxLength = 1000;
            this.txtMfrWarrantyLabor.Multiline = true;
            this.txtMfrWarrantyLabor.Name = "txtMfrWarrantyLabor";
            this.txtMfrWarrantyLabor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMfrWarrantyLabor.ShowWaterMark = false;
            this.txtMfrWarrantyLabor.Size = new System.Drawing.Size(534, 30);
            this.txtMfrWarrantyLabor.TabIndex = 104;
            this.txtMfrWarrantyLabor.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMfrWarrantyLabor.WaterMarkText = "";
            this.txtMfrWarrantyLabor.TextChanged += new System.EventHandler(this.txtMfrWarrantyLabor_TextChanged);
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(29, 81);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(89, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 103;
            this.myLabel6.Text = "零部件更换描述";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(29, 45);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(89, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 102;
            this.myLabel5.Text = "制造商保修描述";
            // 
            // lbMfrWarrantyLabor
            // 
            this.lbMfrWarrantyLabor.AutoSize = true;
            this.lbMfrWarrantyLabor.ForeColor = System.Drawing.Color.Blue;
            this.lbMfrWarrantyLabor.Location = new System.Drawing.Point(661, 45);
            this.lbMfrWarrantyLabor.Name = "lbMfrWarrantyLabor";
            this.lbMfrWarrantyLabor.ShowSuffix = false;
            this.lbMfrWarrantyLabor.Size = new System.Drawing.Size(101, 12);
            this.lbMfrWarrantyLabor.SuffixColor = System.Drawing.Color.Red;
            this.lbMfrWarrantyLabor.SuffixText = "";
            this.lbMfrWarrantyLabor.TabIndex = 101;
            this.lbMfrWarrantyLabor.Text = "还剩 1000 个字符";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(29, 19);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(89, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "制造商保修类型";
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.myLabel13);
            this.myGroupBox3.Controls.Add(this.myLabel12);
            this.myGroupBox3.Controls.Add(this.lbWarnings);
            this.myGroupBox3.Controls.Add(this.txtWarnings);
            this.myGroupBox3.Controls.Add(this.txtLegalDisclaimer);
            this.myGroupBox3.Controls.Add(this.myLabel9);
            this.myGroupBox3.Controls.Add(this.myLabel10);
            this.myGroupBox3.Controls.Add(this.lbLegalDisclaimer);
            this.myGroupBox3.Location = new System.Drawing.Point(7, 172);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(773, 125);
            this.myGroupBox3.TabIndex = 2;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "制造商保修";
            // 
            // myLabel13
            // 
            this.myLabel13.ForeColor = System.Drawing.Color.Gray;
            this.myLabel13.Location = new System.Drawing.Point(5, 82);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(108, 24);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 109;
            this.myLabel13.Text = "(如适用，请提示任何涉及到该商品的警告";
            // 
            // myLabel12
            // 
            this.myLabel12.ForeColor = System.Drawing.Color.Gray;
            this.myLabel12.Location = new System.Drawing.Point(7, 34);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(108, 24);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 108;
            this.myLabel12.Text = "(请提供如何涉及该商品的法律声明)";
            // 
            // lbWarnings
            // 
            this.lbWarnings.AutoSize = true;
            this.lbWarnings.ForeColor = System.Drawing.Color.Blue;
            this.lbWarnings.Location = new System.Drawing.Point(661, 66);
            this.lbWarnings.Name = "lbWarnings";
            this.lbWarnings.ShowSuffix = false;
            this.lbWarnings.Size = new System.Drawing.Size(101, 12);
            this.lbWarnings.SuffixColor = System.Drawing.Color.Red;
            this.lbWarnings.SuffixText = "";
            this.lbWarnings.TabIndex = 107;
            this.lbWarnings.Text = "还剩 2000 个字符";
            // 
            // txtWarnings
            // 
            this.txtWarnings.Location = new System.Drawing.Point(116, 63);
            this.txtWarnings.MaxLength = 2000;
            this.txtWarnings.Multiline = true;
            this.txtWarnings.Name = "txtWarnings";
            this.txtWarnings.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtWarnings.ShowWaterMark = false;
            this.txtWarnings.Size = new System.Drawing.Size(534, 56);
            this.txtWarnings.TabIndex = 106;
            this.txtWarnings.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtWarnings.WaterMarkText = "";
            this.txtWarnings.TextChanged += new System.EventHandler(this.txtWarnings_TextChanged);
            // 
            // txtLegalDisclaimer
            // 
            this.txtLegalDisclaimer.Location = new System.Drawing.Point(117, 17);
            this.txtLegalDisclaimer.MaxLength = 1000;
            this.txtLegalDisclaimer.Multiline = true;
            this.txtLegalDisclaimer.Name = "txtLegalDisclaimer";
            this.txtLegalDisclaimer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLegalDisclaimer.ShowWaterMark = false;
            this.txtLegalDisclaimer.Size = new System.Drawing.Size(533, 40);
            this.txtLegalDisclaimer.TabIndex = 104;
            this.txtLegalDisclaimer.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLegalDisclaimer.WaterMarkText = "";
            this.txtLegalDisclaimer.TextChanged += new System.EventHandler(this.txtLegalDisclaimer_TextChanged);
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(81, 66);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(29, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 103;
            this.myLabel9.Text = "警告";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(57, 20);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(53, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 102;
            this.myLabel10.Text = "法律声明";
            // 
            // lbLegalDisclaimer
            // 
            this.lbLegalDisclaimer.AutoSize = true;
            this.lbLegalDisclaimer.ForeColor = System.Drawing.Color.Blue;
            this.lbLegalDisclaimer.Location = new System.Drawing.Point(661, 20);
            this.lbLegalDisclaimer.Name = "lbLegalDisclaimer";
            this.lbLegalDisclaimer.ShowSuffix = false;
            this.lbLegalDisclaimer.Size = new System.Drawing.Size(101, 12);
            this.lbLegalDisclaimer.SuffixColor = System.Drawing.Color.Red;
            this.lbLegalDisclaimer.SuffixText = "";
            this.lbLegalDisclaimer.TabIndex = 101;
            this.lbLegalDisclaimer.Text = "还剩 1000 个字符";
            // 
            // AmazonProductSalePropertyUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox3);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.myGroupBox1);
            this.Name = "AmazonProductSalePropertyUCL";
            this.Size = new System.Drawing.Size(780, 300);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.myGroupBox3.ResumeLayout(false);
            this.myGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyDateTimePicker dtSellDate;
        private NetShop.Controls.MyDateTimePicker dtRestockDate;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyComboBox cmbMfrWarrantyType;
        private NetShop.Controls.MyTextBox txtMfrWarrantyLabor;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel lbMfrWarrantyLabor;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel lbMfrWarrantyParts;
        private NetShop.Controls.MyTextBox txtMfrWarrantyParts;
        private NetShop.Controls.MyGroupBox myGroupBox3;
        private NetShop.Controls.MyLabel lbWarnings;
        private NetShop.Controls.MyTextBox txtWarnings;
        private NetShop.Controls.MyTextBox txtLegalDisclaimer;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyLabel lbLegalDisclaimer;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLabel myLabel13;
    }
}
