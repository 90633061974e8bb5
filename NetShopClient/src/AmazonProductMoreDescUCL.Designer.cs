namespace NetShop.Client
{
    partial class AmazonProductMoreDescUCL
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.txtPackageQuantity = new NetShop.Controls.MyTextBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.cmbShippingWeightUnit = new NetShop.Controls.MyComboBox();
            this.txtShippingWeight = new NetShop.Controls.MyTextBox();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.cmbPackageWeightUnit = new NetShop.Controls.MyComboBox();
            this.txtPackageWeight = new NetShop.Controls.MyTextBox();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.cmbItemWeightUnit = new NetShop.Controls.MyComboBox();
            this.txtItemWeight = new NetShop.Controls.MyTextBox();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.cmbPackageLengthUnit = new NetShop.Controls.MyComboBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.txtPackageHeight = new NetShop.Controls.MyTextBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.txtPackageWidth = new NetShop.Controls.MyTextBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.txtPackageLength = new NetShop.Controls.MyTextBox();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.cmbItemLengthUnit = new NetShop.Controls.MyComboBox();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.txtItemHeight = new NetShop.Controls.MyTextBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.txtItemWidth = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtItemLength = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myGroupBox2 = new NetShop.Controls.MyGroupBox();
            this.txtBatteryVoltage = new NetShop.Controls.MyTextBox();
            this.txtMetalCellsNumer = new NetShop.Controls.MyTextBox();
            this.myLabel24 = new NetShop.Controls.MyLabel();
            this.txtIonCellsNumer = new NetShop.Controls.MyTextBox();
            this.myLabel23 = new NetShop.Controls.MyLabel();
            this.cmbBatteryPackaging = new NetShop.Controls.MyComboBox();
            this.myLabel22 = new NetShop.Controls.MyLabel();
            this.myLabel21 = new NetShop.Controls.MyLabel();
            this.txtLithiumBatteryWeight = new NetShop.Controls.MyTextBox();
            this.myLabel20 = new NetShop.Controls.MyLabel();
            this.txtBatteriesNumber = new NetShop.Controls.MyTextBox();
            this.myLabel19 = new NetShop.Controls.MyLabel();
            this.txtBatteryChargeTime = new NetShop.Controls.MyTextBox();
            this.myLabel18 = new NetShop.Controls.MyLabel();
            this.txtBatteryStandbyLife = new NetShop.Controls.MyTextBox();
            this.myLabel17 = new NetShop.Controls.MyLabel();
            this.txtBatteryEnergyContent = new NetShop.Controls.MyTextBox();
            this.myLabel16 = new NetShop.Controls.MyLabel();
            this.txtBatteryAverageLife = new NetShop.Controls.MyTextBox();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.cmbBatteryType = new NetShop.Controls.MyComboBox();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.cmbPowerSource = new NetShop.Controls.MyComboBox();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.cbBatteriesRequired = new NetShop.Controls.MyCheckBox();
            this.cbBatteriesIncluded = new NetShop.Controls.MyCheckBox();
            this.myGroupBox3 = new NetShop.Controls.MyGroupBox();
            this.cbIsDiscontinued = new NetShop.Controls.MyCheckBox();
            this.myGroupBox1.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.myGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.txtPackageQuantity);
            this.myGroupBox1.Controls.Add(this.myLabel12);
            this.myGroupBox1.Controls.Add(this.cmbShippingWeightUnit);
            this.myGroupBox1.Controls.Add(this.txtShippingWeight);
            this.myGroupBox1.Controls.Add(this.myLabel11);
            this.myGroupBox1.Controls.Add(this.cmbPackageWeightUnit);
            this.myGroupBox1.Controls.Add(this.txtPackageWeight);
            this.myGroupBox1.Controls.Add(this.myLabel10);
            this.myGroupBox1.Controls.Add(this.cmbItemWeightUnit);
            this.myGroupBox1.Controls.Add(this.txtItemWeight);
            this.myGroupBox1.Controls.Add(this.myLabel9);
            this.myGroupBox1.Controls.Add(this.cmbPackageLengthUnit);
            this.myGroupBox1.Controls.Add(this.myLabel5);
            this.myGroupBox1.Controls.Add(this.txtPackageHeight);
            this.myGroupBox1.Controls.Add(this.myLabel6);
            this.myGroupBox1.Controls.Add(this.txtPackageWidth);
            this.myGroupBox1.Controls.Add(this.myLabel7);
            this.myGroupBox1.Controls.Add(this.txtPackageLength);
            this.myGroupBox1.Controls.Add(this.myLabel8);
            this.myGroupBox1.Controls.Add(this.cmbItemLengthUnit);
            this.myGroupBox1.Controls.Add(this.myLabel4);
            this.myGroupBox1.Controls.Add(this.txtItemHeight);
            this.myGroupBox1.Controls.Add(this.myLabel3);
            this.myGroupBox1.Controls.Add(this.txtItemWidth);
            this.myGroupBox1.Controls.Add(this.myLabel2);
            this.myGroupBox1.Controls.Add(this.txtItemLength);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Location = new System.Drawing.Point(4, 0);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(773, 74);
            this.myGroupBox1.TabIndex = 0;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "尺寸重量";
            // 
            // txtPackageQuantity
            // 
            this.txtPackageQuantity.Location = new System.Drawing.Point(635, 44);
            this.txtPackageQuantity.Name = "txtPackageQuantity";
            this.txtPackageQuantity.ShowWaterMark = false;
            this.txtPackageQuantity.Size = new System.Drawing.Size(65, 21);
            this.txtPackageQuantity.TabIndex = 26;
            this.txtPackageQuantity.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPackageQuantity.WaterMarkText = "";
            this.txtPackageQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(567, 47);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(65, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 25;
            this.myLabel12.Text = "包裹内数量";
            // 
            // cmbShippingWeightUnit
            // 
            this.cmbShippingWeightUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShippingWeightUnit.FormattingEnabled = true;
            this.cmbShippingWeightUnit.Location = new System.Drawing.Point(706, 17);
            this.cmbShippingWeightUnit.Name = "cmbShippingWeightUnit";
            this.cmbShippingWeightUnit.Size = new System.Drawing.Size(61, 20);
            this.cmbShippingWeightUnit.TabIndex = 24;
            // 
            // txtShippingWeight
            // 
            this.txtShippingWeight.Location = new System.Drawing.Point(635, 17);
            this.txtShippingWeight.Name = "txtShippingWeight";
            this.txtShippingWeight.ShowWaterMark = false;
            this.txtShippingWeight.Size = new System.Drawing.Size(65, 21);
            this.txtShippingWeight.TabIndex = 23;
            this.txtShippingWeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtShippingWeight.WaterMarkText = "";
            this.txtShippingWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Location = new System.Drawing.Point(579, 21);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(53, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 22;
            this.myLabel11.Text = "发货重量";
            // 
            // cmbPackageWeightUnit
            // 
            this.cmbPackageWeightUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPackageWeightUnit.FormattingEnabled = true;
            this.cmbPackageWeightUnit.Location = new System.Drawing.Point(497, 43);
            this.cmbPackageWeightUnit.Name = "cmbPackageWeightUnit";
            this.cmbPackageWeightUnit.Size = new System.Drawing.Size(61, 20);
            this.cmbPackageWeightUnit.TabIndex = 21;
            // 
            // txtPackageWeight
            // 
            this.txtPackageWeight.Location = new System.Drawing.Point(426, 43);
            this.txtPackageWeight.Name = "txtPackageWeight";
            this.txtPackageWeight.ShowWaterMark = false;
            this.txtPackageWeight.Size = new System.Drawing.Size(65, 21);
            this.txtPackageWeight.TabIndex = 20;
            this.txtPackageWeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPackageWeight.WaterMarkText = "";
            this.txtPackageWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Location = new System.Drawing.Point(370, 47);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(53, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 19;
            this.myLabel10.Text = "包裹重量";
            // 
            // cmbItemWeightUnit
            // 
            this.cmbItemWeightUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemWeightUnit.FormattingEnabled = true;
            this.cmbItemWeightUnit.Location = new System.Drawing.Point(497, 18);
            this.cmbItemWeightUnit.Name = "cmbItemWeightUnit";
            this.cmbItemWeightUnit.Size = new System.Drawing.Size(61, 20);
            this.cmbItemWeightUnit.TabIndex = 18;
            // 
            // txtItemWeight
            // 
            this.txtItemWeight.Location = new System.Drawing.Point(426, 18);
            this.txtItemWeight.Name = "txtItemWeight";
            this.txtItemWeight.ShowWaterMark = false;
            this.txtItemWeight.Size = new System.Drawing.Size(65, 21);
            this.txtItemWeight.TabIndex = 17;
            this.txtItemWeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemWeight.WaterMarkText = "";
            this.txtItemWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Location = new System.Drawing.Point(370, 22);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(53, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 16;
            this.myLabel9.Text = "商品重量";
            // 
            // cmbPackageLengthUnit
            // 
            this.cmbPackageLengthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPackageLengthUnit.FormattingEnabled = true;
            this.cmbPackageLengthUnit.Location = new System.Drawing.Point(275, 44);
            this.cmbPackageLengthUnit.Name = "cmbPackageLengthUnit";
            this.cmbPackageLengthUnit.Size = new System.Drawing.Size(65, 20);
            this.cmbPackageLengthUnit.TabIndex = 15;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(203, 48);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(23, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 14;
            this.myLabel5.Text = "高-";
            // 
            // txtPackageHeight
            // 
            this.txtPackageHeight.Location = new System.Drawing.Point(227, 44);
            this.txtPackageHeight.Name = "txtPackageHeight";
            this.txtPackageHeight.ShowWaterMark = false;
            this.txtPackageHeight.Size = new System.Drawing.Size(40, 21);
            this.txtPackageHeight.TabIndex = 13;
            this.txtPackageHeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPackageHeight.WaterMarkText = "";
            this.txtPackageHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Location = new System.Drawing.Point(134, 48);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(23, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 12;
            this.myLabel6.Text = "宽-";
            // 
            // txtPackageWidth
            // 
            this.txtPackageWidth.Location = new System.Drawing.Point(158, 44);
            this.txtPackageWidth.Name = "txtPackageWidth";
            this.txtPackageWidth.ShowWaterMark = false;
            this.txtPackageWidth.Size = new System.Drawing.Size(40, 21);
            this.txtPackageWidth.TabIndex = 11;
            this.txtPackageWidth.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPackageWidth.WaterMarkText = "";
            this.txtPackageWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(65, 47);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(23, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 10;
            this.myLabel7.Text = "长-";
            // 
            // txtPackageLength
            // 
            this.txtPackageLength.Location = new System.Drawing.Point(89, 43);
            this.txtPackageLength.Name = "txtPackageLength";
            this.txtPackageLength.ShowWaterMark = false;
            this.txtPackageLength.Size = new System.Drawing.Size(40, 21);
            this.txtPackageLength.TabIndex = 9;
            this.txtPackageLength.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPackageLength.WaterMarkText = "";
            this.txtPackageLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(6, 46);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(53, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 8;
            this.myLabel8.Text = "包裹尺寸";
            // 
            // cmbItemLengthUnit
            // 
            this.cmbItemLengthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemLengthUnit.FormattingEnabled = true;
            this.cmbItemLengthUnit.Location = new System.Drawing.Point(275, 18);
            this.cmbItemLengthUnit.Name = "cmbItemLengthUnit";
            this.cmbItemLengthUnit.Size = new System.Drawing.Size(65, 20);
            this.cmbItemLengthUnit.TabIndex = 7;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(203, 22);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(23, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 6;
            this.myLabel4.Text = "高-";
            // 
            // txtItemHeight
            // 
            this.txtItemHeight.Location = new System.Drawing.Point(227, 18);
            this.txtItemHeight.Name = "txtItemHeight";
            this.txtItemHeight.ShowWaterMark = false;
            this.txtItemHeight.Size = new System.Drawing.Size(40, 21);
            this.txtItemHeight.TabIndex = 5;
            this.txtItemHeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemHeight.WaterMarkText = "";
            this.txtItemHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(134, 22);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(23, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 4;
            this.myLabel3.Text = "宽-";
            // 
            // txtItemWidth
            // 
            this.txtItemWidth.Location = new System.Drawing.Point(158, 18);
            this.txtItemWidth.Name = "txtItemWidth";
            this.txtItemWidth.ShowWaterMark = false;
            this.txtItemWidth.Size = new System.Drawing.Size(40, 21);
            this.txtItemWidth.TabIndex = 3;
            this.txtItemWidth.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemWidth.WaterMarkText = "";
            this.txtItemWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(65, 21);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(23, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "长-";
            // 
            // txtItemLength
            // 
            this.txtItemLength.Location = new System.Drawing.Point(89, 17);
            this.txtItemLength.Name = "txtItemLength";
            this.txtItemLength.ShowWaterMark = false;
            this.txtItemLength.Size = new System.Drawing.Size(40, 21);
            this.txtItemLength.TabIndex = 1;
            this.txtItemLength.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemLength.WaterMarkText = "";
            this.txtItemLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(6, 20);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "商品尺寸";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.Controls.Add(this.txtBatteryVoltage);
            this.myGroupBox2.Controls.Add(this.txtMetalCellsNumer);
            this.myGroupBox2.Controls.Add(this.myLabel24);
            this.myGroupBox2.Controls.Add(this.txtIonCellsNumer);
            this.myGroupBox2.Controls.Add(this.myLabel23);
            this.myGroupBox2.Controls.Add(this.cmbBatteryPackaging);
            this.myGroupBox2.Controls.Add(this.myLabel22);
            this.myGroupBox2.Controls.Add(this.myLabel21);
            this.myGroupBox2.Controls.Add(this.txtLithiumBatteryWeight);
            this.myGroupBox2.Controls.Add(this.myLabel20);
            this.myGroupBox2.Controls.Add(this.txtBatteriesNumber);
            this.myGroupBox2.Controls.Add(this.myLabel19);
            this.myGroupBox2.Controls.Add(this.txtBatteryChargeTime);
            this.myGroupBox2.Controls.Add(this.myLabel18);
            this.myGroupBox2.Controls.Add(this.txtBatteryStandbyLife);
            this.myGroupBox2.Controls.Add(this.myLabel17);
            this.myGroupBox2.Controls.Add(this.txtBatteryEnergyContent);
            this.myGroupBox2.Controls.Add(this.myLabel16);
            this.myGroupBox2.Controls.Add(this.txtBatteryAverageLife);
            this.myGroupBox2.Controls.Add(this.myLabel15);
            this.myGroupBox2.Controls.Add(this.cmbBatteryType);
            this.myGroupBox2.Controls.Add(this.myLabel14);
            this.myGroupBox2.Controls.Add(this.cmbPowerSource);
            this.myGroupBox2.Controls.Add(this.myLabel13);
            this.myGroupBox2.Controls.Add(this.cbBatteriesRequired);
            this.myGroupBox2.Controls.Add(this.cbBatteriesIncluded);
            this.myGroupBox2.Location = new System.Drawing.Point(4, 78);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(773, 127);
            this.myGroupBox2.TabIndex = 1;
            this.myGroupBox2.TabStop = false;
            this.myGroupBox2.Text = "电池信息";
            // 
            // txtBatteryVoltage
            // 
            this.txtBatteryVoltage.Location = new System.Drawing.Point(426, 44);
            this.txtBatteryVoltage.Name = "txtBatteryVoltage";
            this.txtBatteryVoltage.ShowWaterMark = false;
            this.txtBatteryVoltage.Size = new System.Drawing.Size(65, 21);
            this.txtBatteryVoltage.TabIndex = 48;
            this.txtBatteryVoltage.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBatteryVoltage.WaterMarkText = "";
            this.txtBatteryVoltage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // txtMetalCellsNumer
            // 
            this.txtMetalCellsNumer.Location = new System.Drawing.Point(427, 101);
            this.txtMetalCellsNumer.Name = "txtMetalCellsNumer";
            this.txtMetalCellsNumer.ShowWaterMark = false;
            this.txtMetalCellsNumer.Size = new System.Drawing.Size(65, 21);
            this.txtMetalCellsNumer.TabIndex = 47;
            this.txtMetalCellsNumer.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMetalCellsNumer.WaterMarkText = "";
            this.txtMetalCellsNumer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // myLabel24
            // 
            this.myLabel24.AutoSize = true;
            this.myLabel24.Location = new System.Drawing.Point(311, 106);
            this.myLabel24.Name = "myLabel24";
            this.myLabel24.ShowSuffix = false;
            this.myLabel24.Size = new System.Drawing.Size(113, 12);
            this.myLabel24.SuffixColor = System.Drawing.Color.Red;
            this.myLabel24.SuffixText = "";
            this.myLabel24.TabIndex = 46;
            this.myLabel24.Text = "锂金属电池单元数量";
            // 
            // txtIonCellsNumer
            // 
            this.txtIonCellsNumer.Location = new System.Drawing.Point(125, 101);
            this.txtIonCellsNumer.Name = "txtIonCellsNumer";
            this.txtIonCellsNumer.ShowWaterMark = false;
            this.txtIonCellsNumer.Size = new System.Drawing.Size(47, 21);
            this.txtIonCellsNumer.TabIndex = 45;
            this.txtIonCellsNumer.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtIonCellsNumer.WaterMarkText = "";
            this.txtIonCellsNumer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // myLabel23
            // 
            this.myLabel23.AutoSize = true;
            this.myLabel23.Location = new System.Drawing.Point(9, 105);
            this.myLabel23.Name = "myLabel23";
            this.myLabel23.ShowSuffix = false;
            this.myLabel23.Size = new System.Drawing.Size(113, 12);
            this.myLabel23.SuffixColor = System.Drawing.Color.Red;
            this.myLabel23.SuffixText = "";
            this.myLabel23.TabIndex = 44;
            this.myLabel23.Text = "锂离子电池单元数量";
            // 
            // cmbBatteryPackaging
            // 
            this.cmbBatteryPackaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatteryPackaging.FormattingEnabled = true;
            this.cmbBatteryPackaging.Location = new System.Drawing.Point(426, 72);
            this.cmbBatteryPackaging.Name = "cmbBatteryPackaging";
            this.cmbBatteryPackaging.Size = new System.Drawing.Size(274, 20);
            this.cmbBatteryPackaging.TabIndex = 43;
            // 
            // myLabel22
            // 
            this.myLabel22.AutoSize = true;
            this.myLabel22.Location = new System.Drawing.Point(347, 75);
            this.myLabel22.Name = "myLabel22";
            this.myLabel22.ShowSuffix = false;
            this.myLabel22.Size = new System.Drawing.Size(77, 12);
            this.myLabel22.SuffixColor = System.Drawing.Color.Red;
            this.myLabel22.SuffixText = "";
            this.myLabel22.TabIndex = 42;
            this.myLabel22.Text = "电池包装类型";
            // 
            // myLabel21
            // 
            this.myLabel21.AutoSize = true;
            this.myLabel21.Location = new System.Drawing.Point(370, 49);
            this.myLabel21.Name = "myLabel21";
            this.myLabel21.ShowSuffix = false;
            this.myLabel21.Size = new System.Drawing.Size(53, 12);
            this.myLabel21.SuffixColor = System.Drawing.Color.Red;
            this.myLabel21.SuffixText = "";
            this.myLabel21.TabIndex = 40;
            this.myLabel21.Text = "电压(伏)";
            // 
            // txtLithiumBatteryWeight
            // 
            this.txtLithiumBatteryWeight.Location = new System.Drawing.Point(275, 74);
            this.txtLithiumBatteryWeight.Name = "txtLithiumBatteryWeight";
            this.txtLithiumBatteryWeight.ShowWaterMark = false;
            this.txtLithiumBatteryWeight.Size = new System.Drawing.Size(65, 21);
            this.txtLithiumBatteryWeight.TabIndex = 39;
            this.txtLithiumBatteryWeight.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtLithiumBatteryWeight.WaterMarkText = "";
            this.txtLithiumBatteryWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel20
            // 
            this.myLabel20.AutoSize = true;
            this.myLabel20.Location = new System.Drawing.Point(194, 78);
            this.myLabel20.Name = "myLabel20";
            this.myLabel20.ShowSuffix = false;
            this.myLabel20.Size = new System.Drawing.Size(77, 12);
            this.myLabel20.SuffixColor = System.Drawing.Color.Red;
            this.myLabel20.SuffixText = "";
            this.myLabel20.TabIndex = 38;
            this.myLabel20.Text = "锂的含量(克)";
            // 
            // txtBatteriesNumber
            // 
            this.txtBatteriesNumber.Location = new System.Drawing.Point(107, 74);
            this.txtBatteriesNumber.Name = "txtBatteriesNumber";
            this.txtBatteriesNumber.ShowWaterMark = false;
            this.txtBatteriesNumber.Size = new System.Drawing.Size(65, 21);
            this.txtBatteriesNumber.TabIndex = 37;
            this.txtBatteriesNumber.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBatteriesNumber.WaterMarkText = "";
            this.txtBatteriesNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.Location = new System.Drawing.Point(24, 78);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.ShowSuffix = false;
            this.myLabel19.Size = new System.Drawing.Size(77, 12);
            this.myLabel19.SuffixColor = System.Drawing.Color.Red;
            this.myLabel19.SuffixText = "";
            this.myLabel19.TabIndex = 36;
            this.myLabel19.Text = "所需电池数量";
            // 
            // txtBatteryChargeTime
            // 
            this.txtBatteryChargeTime.Location = new System.Drawing.Point(275, 44);
            this.txtBatteryChargeTime.Name = "txtBatteryChargeTime";
            this.txtBatteryChargeTime.ShowWaterMark = false;
            this.txtBatteryChargeTime.Size = new System.Drawing.Size(65, 21);
            this.txtBatteryChargeTime.TabIndex = 35;
            this.txtBatteryChargeTime.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBatteryChargeTime.WaterMarkText = "";
            this.txtBatteryChargeTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel18
            // 
            this.myLabel18.AutoSize = true;
            this.myLabel18.Location = new System.Drawing.Point(183, 48);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.ShowSuffix = false;
            this.myLabel18.Size = new System.Drawing.Size(89, 12);
            this.myLabel18.SuffixColor = System.Drawing.Color.Red;
            this.myLabel18.SuffixText = "";
            this.myLabel18.TabIndex = 34;
            this.myLabel18.Text = "充电时间(小时)";
            // 
            // txtBatteryStandbyLife
            // 
            this.txtBatteryStandbyLife.Location = new System.Drawing.Point(107, 44);
            this.txtBatteryStandbyLife.Name = "txtBatteryStandbyLife";
            this.txtBatteryStandbyLife.ShowWaterMark = false;
            this.txtBatteryStandbyLife.Size = new System.Drawing.Size(65, 21);
            this.txtBatteryStandbyLife.TabIndex = 33;
            this.txtBatteryStandbyLife.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBatteryStandbyLife.WaterMarkText = "";
            this.txtBatteryStandbyLife.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Location = new System.Drawing.Point(12, 49);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.ShowSuffix = false;
            this.myLabel17.Size = new System.Drawing.Size(89, 12);
            this.myLabel17.SuffixColor = System.Drawing.Color.Red;
            this.myLabel17.SuffixText = "";
            this.myLabel17.TabIndex = 32;
            this.myLabel17.Text = "待机时间(小时)";
            // 
            // txtBatteryEnergyContent
            // 
            this.txtBatteryEnergyContent.Location = new System.Drawing.Point(635, 43);
            this.txtBatteryEnergyContent.Name = "txtBatteryEnergyContent";
            this.txtBatteryEnergyContent.ShowWaterMark = false;
            this.txtBatteryEnergyContent.Size = new System.Drawing.Size(65, 21);
            this.txtBatteryEnergyContent.TabIndex = 31;
            this.txtBatteryEnergyContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBatteryEnergyContent.WaterMarkText = "";
            this.txtBatteryEnergyContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Location = new System.Drawing.Point(519, 48);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.ShowSuffix = false;
            this.myLabel16.Size = new System.Drawing.Size(113, 12);
            this.myLabel16.SuffixColor = System.Drawing.Color.Red;
            this.myLabel16.SuffixText = "";
            this.myLabel16.TabIndex = 30;
            this.myLabel16.Text = "电池容量(瓦特小时)";
            // 
            // txtBatteryAverageLife
            // 
            this.txtBatteryAverageLife.Location = new System.Drawing.Point(635, 16);
            this.txtBatteryAverageLife.Name = "txtBatteryAverageLife";
            this.txtBatteryAverageLife.ShowWaterMark = false;
            this.txtBatteryAverageLife.Size = new System.Drawing.Size(65, 21);
            this.txtBatteryAverageLife.TabIndex = 29;
            this.txtBatteryAverageLife.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBatteryAverageLife.WaterMarkText = "";
            this.txtBatteryAverageLife.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Location = new System.Drawing.Point(519, 21);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = false;
            this.myLabel15.Size = new System.Drawing.Size(113, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "";
            this.myLabel15.TabIndex = 28;
            this.myLabel15.Text = "电池平均寿命(小时)";
            // 
            // cmbBatteryType
            // 
            this.cmbBatteryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBatteryType.FormattingEnabled = true;
            this.cmbBatteryType.Location = new System.Drawing.Point(426, 16);
            this.cmbBatteryType.Name = "cmbBatteryType";
            this.cmbBatteryType.Size = new System.Drawing.Size(65, 20);
            this.cmbBatteryType.TabIndex = 27;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(370, 20);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(53, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 26;
            this.myLabel14.Text = "电池类型";
            // 
            // cmbPowerSource
            // 
            this.cmbPowerSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPowerSource.FormattingEnabled = true;
            this.cmbPowerSource.Location = new System.Drawing.Point(275, 16);
            this.cmbPowerSource.Name = "cmbPowerSource";
            this.cmbPowerSource.Size = new System.Drawing.Size(65, 20);
            this.cmbPowerSource.TabIndex = 25;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Location = new System.Drawing.Point(219, 20);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(53, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 2;
            this.myLabel13.Text = "电源类型";
            // 
            // cbBatteriesRequired
            // 
            this.cbBatteriesRequired.AutoSize = true;
            this.cbBatteriesRequired.Location = new System.Drawing.Point(109, 20);
            this.cbBatteriesRequired.Name = "cbBatteriesRequired";
            this.cbBatteriesRequired.Size = new System.Drawing.Size(96, 16);
            this.cbBatteriesRequired.TabIndex = 1;
            this.cbBatteriesRequired.Text = "是否需要电池";
            this.cbBatteriesRequired.UseVisualStyleBackColor = true;
            // 
            // cbBatteriesIncluded
            // 
            this.cbBatteriesIncluded.AutoSize = true;
            this.cbBatteriesIncluded.Location = new System.Drawing.Point(8, 20);
            this.cbBatteriesIncluded.Name = "cbBatteriesIncluded";
            this.cbBatteriesIncluded.Size = new System.Drawing.Size(96, 16);
            this.cbBatteriesIncluded.TabIndex = 0;
            this.cbBatteriesIncluded.Text = "是否附带电池";
            this.cbBatteriesIncluded.UseVisualStyleBackColor = true;
            // 
            // myGroupBox3
            // 
            this.myGroupBox3.Controls.Add(this.cbIsDiscontinued);
            this.myGroupBox3.Location = new System.Drawing.Point(4, 211);
            this.myGroupBox3.Name = "myGroupBox3";
            this.myGroupBox3.Size = new System.Drawing.Size(773, 85);
            this.myGroupBox3.TabIndex = 2;
            this.myGroupBox3.TabStop = false;
            this.myGroupBox3.Text = "其他信息";
            // 
            // cbIsDiscontinued
            // 
            this.cbIsDiscontinued.AutoSize = true;
            this.cbIsDiscontinued.Location = new System.Drawing.Point(14, 20);
            this.cbIsDiscontinued.Name = "cbIsDiscontinued";
            this.cbIsDiscontinued.Size = new System.Drawing.Size(84, 16);
            this.cbIsDiscontinued.TabIndex = 1;
            this.cbIsDiscontinued.Text = "是否已停产";
            this.cbIsDiscontinued.UseVisualStyleBackColor = true;
            // 
            // AmazonProductMoreDescUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox3);
            this.Controls.Add(this.myGroupBox2);
            this.Controls.Add(this.myGroupBox1);
            this.Name = "AmazonProductMoreDescUCL";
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
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtItemLength;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyComboBox cmbShippingWeightUnit;
        private NetShop.Controls.MyTextBox txtShippingWeight;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyComboBox cmbPackageWeightUnit;
        private NetShop.Controls.MyTextBox txtPackageWeight;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyComboBox cmbItemWeightUnit;
        private NetShop.Controls.MyTextBox txtItemWeight;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyComboBox cmbPackageLengthUnit;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyTextBox txtPackageHeight;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyTextBox txtPackageWidth;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyTextBox txtPackageLength;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyComboBox cmbItemLengthUnit;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyTextBox txtItemHeight;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyTextBox txtItemWidth;
        private NetShop.Controls.MyTextBox txtPackageQuantity;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyGroupBox myGroupBox2;
        private NetShop.Controls.MyCheckBox cbBatteriesIncluded;
        private NetShop.Controls.MyCheckBox cbBatteriesRequired;
        private NetShop.Controls.MyComboBox cmbBatteryType;
        private NetShop.Controls.MyLabel myLabel14;
        private NetShop.Controls.MyComboBox cmbPowerSource;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyTextBox txtLithiumBatteryWeight;
        private NetShop.Controls.MyLabel myLabel20;
        private NetShop.Controls.MyTextBox txtBatteriesNumber;
        private NetShop.Controls.MyLabel myLabel19;
        private NetShop.Controls.MyTextBox txtBatteryChargeTime;
        private NetShop.Controls.MyLabel myLabel18;
        private NetShop.Controls.MyTextBox txtBatteryStandbyLife;
        private NetShop.Controls.MyLabel myLabel17;
        private NetShop.Controls.MyTextBox txtBatteryEnergyContent;
        private NetShop.Controls.MyLabel myLabel16;
        private NetShop.Controls.MyTextBox txtBatteryAverageLife;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyComboBox cmbBatteryPackaging;
        private NetShop.Controls.MyLabel myLabel22;
        private NetShop.Controls.MyLabel myLabel21;
        private NetShop.Controls.MyTextBox txtMetalCellsNumer;
        private NetShop.Controls.MyLabel myLabel24;
        private NetShop.Controls.MyTextBox txtIonCellsNumer;
        private NetShop.Controls.MyLabel myLabel23;
        private NetShop.Controls.MyGroupBox myGroupBox3;
        private NetShop.Controls.MyCheckBox cbIsDiscontinued;
        private NetShop.Controls.MyTextBox txtBatteryVoltage;


    }
}
