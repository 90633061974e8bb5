namespace NetShop.Client
{
    partial class DefaultValueUC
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lkCannotFindTpl = new System.Windows.Forms.LinkLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.cobShipTpl = new System.Windows.Forms.ComboBox();
            this.txtShipEMS = new NetShop.Controls.MyTextBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.txtShipFast = new NetShop.Controls.MyTextBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.txtShipSlow = new NetShop.Controls.MyTextBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.cobCity = new System.Windows.Forms.ComboBox();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.cobProvince = new System.Windows.Forms.ComboBox();
            this.lblShop = new NetShop.Controls.MyLabel();
            this.cobShop = new NetShop.Controls.MyImageComboBox();
            this.pannelTpl = new NetShop.Controls.MyPanel();
            this.pannelNonTpl = new NetShop.Controls.MyPanel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.cobShipWay = new NetShop.Controls.MyComboBox();
            this.lblCanUseTplTip = new NetShop.Controls.MyLabel();
            this.pannelTpl.SuspendLayout();
            this.pannelNonTpl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lkCannotFindTpl
            // 
            this.lkCannotFindTpl.AutoSize = true;
            this.lkCannotFindTpl.Location = new System.Drawing.Point(227, 6);
            this.lkCannotFindTpl.Name = "lkCannotFindTpl";
            this.lkCannotFindTpl.Padding = new System.Windows.Forms.Padding(3);
            this.lkCannotFindTpl.Size = new System.Drawing.Size(107, 18);
            this.lkCannotFindTpl.TabIndex = 9;
            this.lkCannotFindTpl.TabStop = true;
            this.lkCannotFindTpl.Text = "找不到运费模板？";
            this.lkCannotFindTpl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkCannotFindTpl_LinkClicked);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(312, 8);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 128;
            this.myLabel1.Text = "元";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(2, 9);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 125;
            this.myLabel2.Text = "运费模板";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(208, 9);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(17, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 127;
            this.myLabel3.Text = "元";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(100, 8);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(17, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 126;
            this.myLabel4.Text = "元";
            // 
            // cobShipTpl
            // 
            this.cobShipTpl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobShipTpl.FormattingEnabled = true;
            this.cobShipTpl.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.cobShipTpl.Location = new System.Drawing.Point(61, 5);
            this.cobShipTpl.Name = "cobShipTpl";
            this.cobShipTpl.Size = new System.Drawing.Size(145, 20);
            this.cobShipTpl.TabIndex = 8;
            // 
            // txtShipEMS
            // 
            this.txtShipEMS.Location = new System.Drawing.Point(272, 4);
            this.txtShipEMS.MaxLength = 6;
            this.txtShipEMS.Name = "txtShipEMS";
            this.txtShipEMS.ShowWaterMark = false;
            this.txtShipEMS.Size = new System.Drawing.Size(37, 21);
            this.txtShipEMS.TabIndex = 7;
            this.txtShipEMS.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipEMS.WaterMarkText = "";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(237, 9);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = true;
            this.myLabel5.Size = new System.Drawing.Size(29, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "*";
            this.myLabel5.TabIndex = 124;
            this.myLabel5.Text = "EMS*";
            // 
            // txtShipFast
            // 
            this.txtShipFast.Location = new System.Drawing.Point(165, 4);
            this.txtShipFast.MaxLength = 6;
            this.txtShipFast.Name = "txtShipFast";
            this.txtShipFast.ShowWaterMark = false;
            this.txtShipFast.Size = new System.Drawing.Size(37, 21);
            this.txtShipFast.TabIndex = 6;
            this.txtShipFast.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipFast.WaterMarkText = "";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(127, 8);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = true;
            this.myLabel6.Size = new System.Drawing.Size(35, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "*";
            this.myLabel6.TabIndex = 123;
            this.myLabel6.Text = "快递*";
            // 
            // txtShipSlow
            // 
            this.txtShipSlow.Location = new System.Drawing.Point(60, 4);
            this.txtShipSlow.MaxLength = 6;
            this.txtShipSlow.Name = "txtShipSlow";
            this.txtShipSlow.ShowWaterMark = false;
            this.txtShipSlow.Size = new System.Drawing.Size(34, 21);
            this.txtShipSlow.TabIndex = 5;
            this.txtShipSlow.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShipSlow.WaterMarkText = "";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(23, 8);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = true;
            this.myLabel7.Size = new System.Drawing.Size(35, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "*";
            this.myLabel7.TabIndex = 122;
            this.myLabel7.Text = "平邮*";
            // 
            // cobCity
            // 
            this.cobCity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cobCity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cobCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobCity.FormattingEnabled = true;
            this.cobCity.Location = new System.Drawing.Point(190, 30);
            this.cobCity.Name = "cobCity";
            this.cobCity.Size = new System.Drawing.Size(148, 20);
            this.cobCity.TabIndex = 3;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(14, 34);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(41, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 116;
            this.myLabel8.Text = "所在地";
            // 
            // cobProvince
            // 
            this.cobProvince.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cobProvince.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cobProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobProvince.FormattingEnabled = true;
            this.cobProvince.Location = new System.Drawing.Point(64, 30);
            this.cobProvince.Name = "cobProvince";
            this.cobProvince.Size = new System.Drawing.Size(120, 20);
            this.cobProvince.TabIndex = 2;
            this.cobProvince.DataSourceChanged += new System.EventHandler(this.cobProvince_DataSourceChanged);
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(26, 7);
            this.lblShop.Name = "lblShop";
            this.lblShop.ShowSuffix = false;
            this.lblShop.Size = new System.Drawing.Size(29, 12);
            this.lblShop.SuffixColor = System.Drawing.Color.Red;
            this.lblShop.SuffixText = "";
            this.lblShop.TabIndex = 129;
            this.lblShop.Text = "网店";
            // 
            // cobShop
            // 
            this.cobShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobShop.Enabled = false;
            this.cobShop.FormattingEnabled = true;
            this.cobShop.ImageList = null;
            this.cobShop.Location = new System.Drawing.Point(64, 4);
            this.cobShop.Name = "cobShop";
            this.cobShop.Size = new System.Drawing.Size(274, 20);
            this.cobShop.TabIndex = 1;
            // 
            // pannelTpl
            // 
            this.pannelTpl.Controls.Add(this.myLabel2);
            this.pannelTpl.Controls.Add(this.cobShipTpl);
            this.pannelTpl.Controls.Add(this.lkCannotFindTpl);
            this.pannelTpl.Location = new System.Drawing.Point(4, 80);
            this.pannelTpl.Name = "pannelTpl";
            this.pannelTpl.Size = new System.Drawing.Size(334, 33);
            this.pannelTpl.TabIndex = 131;
            this.pannelTpl.Visible = false;
            // 
            // pannelNonTpl
            // 
            this.pannelNonTpl.Controls.Add(this.myLabel1);
            this.pannelNonTpl.Controls.Add(this.myLabel7);
            this.pannelNonTpl.Controls.Add(this.txtShipSlow);
            this.pannelNonTpl.Controls.Add(this.myLabel6);
            this.pannelNonTpl.Controls.Add(this.txtShipFast);
            this.pannelNonTpl.Controls.Add(this.myLabel3);
            this.pannelNonTpl.Controls.Add(this.myLabel5);
            this.pannelNonTpl.Controls.Add(this.myLabel4);
            this.pannelNonTpl.Controls.Add(this.txtShipEMS);
            this.pannelNonTpl.Location = new System.Drawing.Point(3, 80);
            this.pannelNonTpl.Name = "pannelNonTpl";
            this.pannelNonTpl.Size = new System.Drawing.Size(335, 30);
            this.pannelNonTpl.TabIndex = 132;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(2, 59);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(53, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 133;
            this.myLabel9.Text = "运费承担";
            // 
            // cobShipWay
            // 
            this.cobShipWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobShipWay.FormattingEnabled = true;
            this.cobShipWay.Items.AddRange(new object[] {
            "买家承担",
            "卖家承担",
            "运费模板"});
            this.cobShipWay.Location = new System.Drawing.Point(64, 56);
            this.cobShipWay.Name = "cobShipWay";
            this.cobShipWay.Size = new System.Drawing.Size(274, 20);
            this.cobShipWay.TabIndex = 4;
            this.cobShipWay.SelectedIndexChanged += new System.EventHandler(this.cobShipWay_SelectedIndexChanged);
            // 
            // lblCanUseTplTip
            // 
            this.lblCanUseTplTip.AutoSize = true;
            this.lblCanUseTplTip.ForeColor = System.Drawing.Color.Black;
            this.lblCanUseTplTip.Location = new System.Drawing.Point(2, 117);
            this.lblCanUseTplTip.Name = "lblCanUseTplTip";
            this.lblCanUseTplTip.ShowSuffix = false;
            this.lblCanUseTplTip.Size = new System.Drawing.Size(347, 12);
            this.lblCanUseTplTip.SuffixColor = System.Drawing.Color.Red;
            this.lblCanUseTplTip.SuffixText = "";
            this.lblCanUseTplTip.TabIndex = 134;
            this.lblCanUseTplTip.Text = "不能设置运费承担为“运费模板”,配置后可在网店默认值下修改";
            this.lblCanUseTplTip.Visible = false;
            // 
            // DefaultValueUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblCanUseTplTip);
            this.Controls.Add(this.cobShipWay);
            this.Controls.Add(this.pannelNonTpl);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.cobShop);
            this.Controls.Add(this.lblShop);
            this.Controls.Add(this.cobCity);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.cobProvince);
            this.Controls.Add(this.pannelTpl);
            this.Name = "DefaultValueUC";
            this.Size = new System.Drawing.Size(345, 167);
            this.pannelTpl.ResumeLayout(false);
            this.pannelTpl.PerformLayout();
            this.pannelNonTpl.ResumeLayout(false);
            this.pannelNonTpl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel lkCannotFindTpl;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private System.Windows.Forms.ComboBox cobShipTpl;
        private NetShop.Controls.MyTextBox txtShipEMS;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyTextBox txtShipFast;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtShipSlow;
        private NetShop.Controls.MyLabel myLabel7;
        private System.Windows.Forms.ComboBox cobCity;
        private NetShop.Controls.MyLabel myLabel8;
        private System.Windows.Forms.ComboBox cobProvince;
        private NetShop.Controls.MyLabel lblShop;
        private NetShop.Controls.MyImageComboBox cobShop;
        private NetShop.Controls.MyPanel pannelTpl;
        private NetShop.Controls.MyPanel pannelNonTpl;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyComboBox cobShipWay;
        private NetShop.Controls.MyLabel lblCanUseTplTip;
    }

    
}
