namespace NetShop.Client {
    partial class FoodSecurityUCL {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.txtdesignCode = new NetShop.Controls.MyTextBox();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.txtprdLicenseNo = new NetShop.Controls.MyTextBox();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.dtstockDateEnd = new NetShop.Controls.MyDateTimePicker();
            this.dtstockDateStart = new NetShop.Controls.MyDateTimePicker();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.dtproductDateEnd = new NetShop.Controls.MyDateTimePicker();
            this.dtproductDateStart = new NetShop.Controls.MyDateTimePicker();
            this.txtsupplier = new NetShop.Controls.MyTextBox();
            this.txtfoodAdditive = new NetShop.Controls.MyTextBox();
            this.txtperiod = new NetShop.Controls.MyTextBox();
            this.txtplanStorage = new NetShop.Controls.MyTextBox();
            this.txtmix = new NetShop.Controls.MyTextBox();
            this.txtcontact = new NetShop.Controls.MyTextBox();
            this.txtfactorySite = new NetShop.Controls.MyTextBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtfactory = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtHealthNum = new NetShop.Controls.MyTextBox();
            this.lblHealthNum = new NetShop.Controls.MyLabel();
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // txtdesignCode
            // 
            this.txtdesignCode.Location = new System.Drawing.Point(466, 12);
            this.txtdesignCode.Name = "txtdesignCode";
            this.txtdesignCode.ShowWaterMark = false;
            this.txtdesignCode.Size = new System.Drawing.Size(294, 21);
            this.txtdesignCode.TabIndex = 58;
            this.txtdesignCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtdesignCode.WaterMarkText = "";
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(395, 15);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(65, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 57;
            this.myLabel14.Text = "产品标准号";
            // 
            // txtprdLicenseNo
            // 
            this.txtprdLicenseNo.Location = new System.Drawing.Point(81, 12);
            this.txtprdLicenseNo.Name = "txtprdLicenseNo";
            this.txtprdLicenseNo.ShowWaterMark = false;
            this.txtprdLicenseNo.Size = new System.Drawing.Size(294, 21);
            this.txtprdLicenseNo.TabIndex = 56;
            this.txtprdLicenseNo.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtprdLicenseNo.WaterMarkText = "";
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(11, 15);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = false;
            this.myLabel15.Size = new System.Drawing.Size(65, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "";
            this.myLabel15.TabIndex = 55;
            this.myLabel15.Text = "许可证编号";
            // 
            // dtstockDateEnd
            // 
            this.dtstockDateEnd.Checked = false;
            this.dtstockDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtstockDateEnd.Location = new System.Drawing.Point(629, 199);
            this.dtstockDateEnd.Name = "dtstockDateEnd";
            this.dtstockDateEnd.ShowCheckBox = true;
            this.dtstockDateEnd.Size = new System.Drawing.Size(132, 21);
            this.dtstockDateEnd.TabIndex = 54;
            // 
            // dtstockDateStart
            // 
            this.dtstockDateStart.Checked = false;
            this.dtstockDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtstockDateStart.Location = new System.Drawing.Point(467, 199);
            this.dtstockDateStart.Name = "dtstockDateStart";
            this.dtstockDateStart.ShowCheckBox = true;
            this.dtstockDateStart.Size = new System.Drawing.Size(139, 21);
            this.dtstockDateStart.TabIndex = 53;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(612, 203);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(11, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 52;
            this.myLabel13.Text = "-";
            // 
            // dtproductDateEnd
            // 
            this.dtproductDateEnd.Checked = false;
            this.dtproductDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtproductDateEnd.Location = new System.Drawing.Point(243, 199);
            this.dtproductDateEnd.Name = "dtproductDateEnd";
            this.dtproductDateEnd.ShowCheckBox = true;
            this.dtproductDateEnd.Size = new System.Drawing.Size(132, 21);
            this.dtproductDateEnd.TabIndex = 51;
            // 
            // dtproductDateStart
            // 
            this.dtproductDateStart.Checked = false;
            this.dtproductDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtproductDateStart.Location = new System.Drawing.Point(81, 199);
            this.dtproductDateStart.Name = "dtproductDateStart";
            this.dtproductDateStart.ShowCheckBox = true;
            this.dtproductDateStart.Size = new System.Drawing.Size(139, 21);
            this.dtproductDateStart.TabIndex = 50;
            // 
            // txtsupplier
            // 
            this.txtsupplier.Location = new System.Drawing.Point(81, 147);
            this.txtsupplier.Name = "txtsupplier";
            this.txtsupplier.ShowWaterMark = false;
            this.txtsupplier.Size = new System.Drawing.Size(295, 21);
            this.txtsupplier.TabIndex = 49;
            this.txtsupplier.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtsupplier.WaterMarkText = "";
            // 
            // txtfoodAdditive
            // 
            this.txtfoodAdditive.Location = new System.Drawing.Point(466, 144);
            this.txtfoodAdditive.Name = "txtfoodAdditive";
            this.txtfoodAdditive.ShowWaterMark = false;
            this.txtfoodAdditive.Size = new System.Drawing.Size(294, 21);
            this.txtfoodAdditive.TabIndex = 48;
            this.txtfoodAdditive.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtfoodAdditive.WaterMarkText = "";
            // 
            // txtperiod
            // 
            this.txtperiod.Location = new System.Drawing.Point(466, 120);
            this.txtperiod.Name = "txtperiod";
            this.txtperiod.ShowWaterMark = false;
            this.txtperiod.Size = new System.Drawing.Size(267, 21);
            this.txtperiod.TabIndex = 47;
            this.txtperiod.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtperiod.WaterMarkText = "";
            // 
            // txtplanStorage
            // 
            this.txtplanStorage.Location = new System.Drawing.Point(82, 120);
            this.txtplanStorage.Name = "txtplanStorage";
            this.txtplanStorage.ShowWaterMark = false;
            this.txtplanStorage.Size = new System.Drawing.Size(294, 21);
            this.txtplanStorage.TabIndex = 46;
            this.txtplanStorage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtplanStorage.WaterMarkText = "";
            // 
            // txtmix
            // 
            this.txtmix.Location = new System.Drawing.Point(81, 93);
            this.txtmix.Name = "txtmix";
            this.txtmix.ShowWaterMark = false;
            this.txtmix.Size = new System.Drawing.Size(679, 21);
            this.txtmix.TabIndex = 45;
            this.txtmix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtmix.WaterMarkText = "";
            // 
            // txtcontact
            // 
            this.txtcontact.Location = new System.Drawing.Point(466, 39);
            this.txtcontact.Name = "txtcontact";
            this.txtcontact.ShowWaterMark = false;
            this.txtcontact.Size = new System.Drawing.Size(294, 21);
            this.txtcontact.TabIndex = 44;
            this.txtcontact.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtcontact.WaterMarkText = "";
            // 
            // txtfactorySite
            // 
            this.txtfactorySite.Location = new System.Drawing.Point(81, 66);
            this.txtfactorySite.Name = "txtfactorySite";
            this.txtfactorySite.ShowWaterMark = false;
            this.txtfactorySite.Size = new System.Drawing.Size(679, 21);
            this.txtfactorySite.TabIndex = 43;
            this.txtfactorySite.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtfactorySite.WaterMarkText = "";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(226, 203);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(11, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 42;
            this.myLabel12.Text = "-";
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(739, 126);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(17, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 41;
            this.myLabel11.Text = "天";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(22, 203);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = true;
            this.myLabel10.Size = new System.Drawing.Size(59, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "*";
            this.myLabel10.TabIndex = 40;
            this.myLabel10.Text = "生产日期*";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(408, 203);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = true;
            this.myLabel9.Size = new System.Drawing.Size(59, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "*";
            this.myLabel9.TabIndex = 39;
            this.myLabel9.Text = "进货日期*";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(34, 150);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = true;
            this.myLabel8.Size = new System.Drawing.Size(47, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "*";
            this.myLabel8.TabIndex = 38;
            this.myLabel8.Text = "供应商*";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(395, 147);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = true;
            this.myLabel7.Size = new System.Drawing.Size(71, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "*";
            this.myLabel7.TabIndex = 37;
            this.myLabel7.Text = "食品添加剂*";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(419, 126);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = true;
            this.myLabel6.Size = new System.Drawing.Size(47, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "*";
            this.myLabel6.TabIndex = 36;
            this.myLabel6.Text = "保质期*";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(23, 126);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(53, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 35;
            this.myLabel5.Text = "储存方法";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(34, 96);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = true;
            this.myLabel4.Size = new System.Drawing.Size(47, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "*";
            this.myLabel4.TabIndex = 34;
            this.myLabel4.Text = "配料表*";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(383, 42);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = true;
            this.myLabel3.Size = new System.Drawing.Size(83, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "*";
            this.myLabel3.TabIndex = 33;
            this.myLabel3.Text = "厂家联系方式*";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(46, 69);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = true;
            this.myLabel2.Size = new System.Drawing.Size(35, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "*";
            this.myLabel2.TabIndex = 32;
            this.myLabel2.Text = "厂址*";
            // 
            // txtfactory
            // 
            this.txtfactory.Location = new System.Drawing.Point(81, 39);
            this.txtfactory.Name = "txtfactory";
            this.txtfactory.ShowWaterMark = false;
            this.txtfactory.Size = new System.Drawing.Size(294, 21);
            this.txtfactory.TabIndex = 31;
            this.txtfactory.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtfactory.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(46, 42);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = true;
            this.myLabel1.Size = new System.Drawing.Size(35, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "*";
            this.myLabel1.TabIndex = 30;
            this.myLabel1.Text = "厂名*";
            // 
            // txtHealthNum
            // 
            this.txtHealthNum.Location = new System.Drawing.Point(81, 174);
            this.txtHealthNum.Name = "txtHealthNum";
            this.txtHealthNum.ShowWaterMark = false;
            this.txtHealthNum.Size = new System.Drawing.Size(294, 21);
            this.txtHealthNum.TabIndex = 64;
            this.txtHealthNum.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtHealthNum.WaterMarkText = "";
            // 
            // lblHealthNum
            // 
            this.lblHealthNum.AutoSize = true;
            this.lblHealthNum.Location = new System.Drawing.Point(34, 179);
            this.lblHealthNum.Name = "lblHealthNum";
            this.lblHealthNum.ShowSuffix = false;
            this.lblHealthNum.Size = new System.Drawing.Size(41, 12);
            this.lblHealthNum.SuffixColor = System.Drawing.Color.Red;
            this.lblHealthNum.SuffixText = "";
            this.lblHealthNum.TabIndex = 63;
            this.lblHealthNum.Text = "健字号";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(381, 179);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(377, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 65;
            this.lblMsg.Text = "保健品类目下，是否为保健食品属性，选择保健食品（健字号）时必填";
            // 
            // FoodSecurityUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.txtHealthNum);
            this.Controls.Add(this.lblHealthNum);
            this.Controls.Add(this.txtdesignCode);
            this.Controls.Add(this.myLabel14);
            this.Controls.Add(this.txtprdLicenseNo);
            this.Controls.Add(this.myLabel15);
            this.Controls.Add(this.dtstockDateEnd);
            this.Controls.Add(this.dtstockDateStart);
            this.Controls.Add(this.myLabel13);
            this.Controls.Add(this.dtproductDateEnd);
            this.Controls.Add(this.dtproductDateStart);
            this.Controls.Add(this.txtsupplier);
            this.Controls.Add(this.txtfoodAdditive);
            this.Controls.Add(this.txtperiod);
            this.Controls.Add(this.txtplanStorage);
            this.Controls.Add(this.txtmix);
            this.Controls.Add(this.txtcontact);
            this.Controls.Add(this.txtfactorySite);
            this.Controls.Add(this.myLabel12);
            this.Controls.Add(this.myLabel11);
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txtfactory);
            this.Controls.Add(this.myLabel1);
            this.Name = "FoodSecurityUCL";
            this.Size = new System.Drawing.Size(771, 233);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyTextBox txtdesignCode;
        private NetShop.Controls.MyLabel myLabel14;
        private NetShop.Controls.MyTextBox txtprdLicenseNo;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyDateTimePicker dtstockDateEnd;
        private NetShop.Controls.MyDateTimePicker dtstockDateStart;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyDateTimePicker dtproductDateEnd;
        private NetShop.Controls.MyDateTimePicker dtproductDateStart;
        private NetShop.Controls.MyTextBox txtsupplier;
        private NetShop.Controls.MyTextBox txtfoodAdditive;
        private NetShop.Controls.MyTextBox txtperiod;
        private NetShop.Controls.MyTextBox txtplanStorage;
        private NetShop.Controls.MyTextBox txtmix;
        private NetShop.Controls.MyTextBox txtcontact;
        private NetShop.Controls.MyTextBox txtfactorySite;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtfactory;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtHealthNum;
        private NetShop.Controls.MyLabel lblHealthNum;
        private NetShop.Controls.MyLabel lblMsg;
    }
}
