namespace NetShop.Client
{
    partial class RoleFunctionsOfStockUCL
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NetShop.Controls.MyTabControl myTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private NetShop.Controls.MyCheckBox myCheckBox5;
        private NetShop.Controls.MyCheckBox myCheckBox6;
        private NetShop.Controls.MyCheckBox myCheckBox7;
        private NetShop.Controls.MyCheckBox myCheckBox8;
        private NetShop.Controls.MyCheckBox myCheckBox9;
        private NetShop.Controls.MyCheckBox myCheckBox10;
        private NetShop.Controls.MyCheckBox myCheckBox11;
        private NetShop.Controls.MyCheckBox myCheckBox12;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyCheckBox myCheckBox1;
        private NetShop.Controls.MyCheckBox myCheckBox2;
        private NetShop.Controls.MyCheckBox myCheckBox3;
        private NetShop.Controls.MyCheckBox myCheckBox4;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyCheckBox myCheckBox14;
        private NetShop.Controls.MyCheckBox myCheckBox15;
        private NetShop.Controls.MyCheckBox myCheckBox16;
        private NetShop.Controls.MyLabel myLabel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private NetShop.Controls.MyCheckBox myCheckBox13;
        private NetShop.Controls.MyCheckBox myCheckBox17;
        private NetShop.Controls.MyCheckBox myCheckBox18;
        private NetShop.Controls.MyCheckBox myCheckBox19;
        private NetShop.Controls.MyCheckBox myCheckBox20;
        private NetShop.Controls.MyCheckBox myCheckBox21;
        private NetShop.Controls.MyCheckBox myCheckBox22;
        private NetShop.Controls.MyCheckBox myCheckBox23;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyCheckBox myCheckBox24;
        private NetShop.Controls.MyCheckBox myCheckBox25;
        private NetShop.Controls.MyCheckBox myCheckBox26;
        private NetShop.Controls.MyCheckBox myCheckBox27;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyCheckBox myCheckBox28;
        private NetShop.Controls.MyCheckBox myCheckBox29;
        private NetShop.Controls.MyCheckBox myCheckBox30;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyCheckBox myCheckBox31;
        private NetShop.Controls.MyCheckBox myCheckBox32;
        private NetShop.Controls.MyCheckBox myCheckBox33;
        private NetShop.Controls.MyCheckBox myCheckBox34;
        private NetShop.Controls.MyCheckBox myCheckBox35;
        private NetShop.Controls.MyCheckBox myCheckBox36;
        private NetShop.Controls.MyCheckBox myCheckBox37;
        private NetShop.Controls.MyCheckBox myCheckBox38;
        private System.Windows.Forms.TabPage tabPage5;
        private NetShop.Controls.MyCheckBox myCheckBox47;
        private NetShop.Controls.MyCheckBox myCheckBox48;
        private NetShop.Controls.MyCheckBox myCheckBox49;
        private NetShop.Controls.MyCheckBox myCheckBox50;
        private NetShop.Controls.MyLabel myLabel9;
        private NetShop.Controls.MyCheckBox myCheckBox51;
        private NetShop.Controls.MyCheckBox myCheckBox52;
        private NetShop.Controls.MyCheckBox myCheckBox53;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyCheckBox myCheckBox55;
        private NetShop.Controls.MyCheckBox myCheckBox56;
        private NetShop.Controls.MyCheckBox myCheckBox57;
        private NetShop.Controls.MyCheckBox myCheckBox58;
        private NetShop.Controls.MyCheckBox myCheckBox59;
        private NetShop.Controls.MyCheckBox myCheckBox60;
        private NetShop.Controls.MyCheckBox myCheckBox61;
        private NetShop.Controls.MyLabel myLabel11;
        private NetShop.Controls.MyCheckBox myCheckBox62;
        private NetShop.Controls.MyCheckBox myCheckBox63;
        private NetShop.Controls.MyCheckBox myCheckBox64;
        private NetShop.Controls.MyCheckBox myCheckBox65;
        private NetShop.Controls.MyLabel myLabel12;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyCheckBox myCheckBox73;
        private NetShop.Controls.MyLabel myLabel14;
        private NetShop.Controls.MyCheckBox myCheckBox78;
        private NetShop.Controls.MyCheckBox myCheckBox79;
        private NetShop.Controls.MyCheckBox myCheckBox80;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyCheckBox myCheckBox81;
        private NetShop.Controls.MyCheckBox myCheckBox82;
        private NetShop.Controls.MyCheckBox myCheckBox83;
        private NetShop.Controls.MyLabel myLabel16;
        private NetShop.Controls.MyCheckBox myCheckBox45;
        private NetShop.Controls.MyCheckBox myCheckBox46;
        private NetShop.Controls.MyCheckBox myCheckBox93;
        private NetShop.Controls.MyCheckBox myCheckBox94;
        private NetShop.Controls.MyLabel myLabel18;
        private NetShop.Controls.MyCheckBox myCheckBox90;
        private NetShop.Controls.MyCheckBox myCheckBox91;
        private NetShop.Controls.MyCheckBox myCheckBox92;
        private NetShop.Controls.MyLabel myLabel17;
        private NetShop.Controls.MyCheckBox myCheckBox89;
        private NetShop.Controls.MyCheckBox myCheckBox88;
        private NetShop.Controls.MyCheckBox myCheckBox87;
        private NetShop.Controls.MyCheckBox myCheckBox86;
        private NetShop.Controls.MyCheckBox myCheckBox54;
        private NetShop.Controls.MyCheckBox myCheckBox66;
        private NetShop.Controls.MyCheckBox myCheckBox67;
        private NetShop.Controls.MyCheckBox myCheckBox68;
        private NetShop.Controls.MyCheckBox myCheckBox84;
        private NetShop.Controls.MyCheckBox myCheckBox85;
        private NetShop.Controls.MyCheckBox myCheckBox41;
        private NetShop.Controls.MyCheckBox myCheckBox42;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyCheckBox myCheckBox71;
        private NetShop.Controls.MyCheckBox myCheckBox72;
        private NetShop.Controls.MyCheckBox myCheckBox69;
        private NetShop.Controls.MyLabel myLabel19;
        private NetShop.Controls.MyCheckBox myCheckBox40;
        private NetShop.Controls.MyCheckBox myCheckBox43;
        private NetShop.Controls.MyCheckBox myCheckBox44;
        private NetShop.Controls.MyLabel myLabel20;
        private NetShop.Controls.MyCheckBox myCheckBox39;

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
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.myCheckBox5 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox6 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox7 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox8 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox9 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox10 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox11 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox12 = new NetShop.Controls.MyCheckBox();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myCheckBox1 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox2 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox3 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox4 = new NetShop.Controls.MyCheckBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myCheckBox14 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox15 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox16 = new NetShop.Controls.MyCheckBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.myCheckBox31 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox32 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox33 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox34 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox35 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox36 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox37 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox38 = new NetShop.Controls.MyCheckBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myCheckBox13 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox17 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox18 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox19 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox20 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox21 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox22 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox23 = new NetShop.Controls.MyCheckBox();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myCheckBox24 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox25 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox26 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox27 = new NetShop.Controls.MyCheckBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myCheckBox28 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox29 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox30 = new NetShop.Controls.MyCheckBox();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.myCheckBox41 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox42 = new NetShop.Controls.MyCheckBox();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myCheckBox45 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox46 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox93 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox94 = new NetShop.Controls.MyCheckBox();
            this.myLabel18 = new NetShop.Controls.MyLabel();
            this.myCheckBox90 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox91 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox92 = new NetShop.Controls.MyCheckBox();
            this.myLabel17 = new NetShop.Controls.MyLabel();
            this.myCheckBox47 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox48 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox49 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox50 = new NetShop.Controls.MyCheckBox();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myCheckBox51 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox52 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox53 = new NetShop.Controls.MyCheckBox();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.myCheckBox89 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox88 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox87 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox86 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox54 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox66 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox67 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox68 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox84 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox85 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox55 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox56 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox57 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox58 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox59 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox60 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox61 = new NetShop.Controls.MyCheckBox();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.myCheckBox62 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox63 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox64 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox65 = new NetShop.Controls.MyCheckBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.myCheckBox71 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox72 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox69 = new NetShop.Controls.MyCheckBox();
            this.myLabel19 = new NetShop.Controls.MyLabel();
            this.myCheckBox40 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox43 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox44 = new NetShop.Controls.MyCheckBox();
            this.myLabel20 = new NetShop.Controls.MyLabel();
            this.myCheckBox39 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox73 = new NetShop.Controls.MyCheckBox();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.myCheckBox78 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox79 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox80 = new NetShop.Controls.MyCheckBox();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.myCheckBox81 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox82 = new NetShop.Controls.MyCheckBox();
            this.myCheckBox83 = new NetShop.Controls.MyCheckBox();
            this.myLabel16 = new NetShop.Controls.MyLabel();
            this.myTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabPage1);
            this.myTabControl1.Controls.Add(this.tabPage2);
            this.myTabControl1.Controls.Add(this.tabPage3);
            this.myTabControl1.Controls.Add(this.tabPage4);
            this.myTabControl1.Controls.Add(this.tabPage5);
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(589, 395);
            this.myTabControl1.TabIndex = 38;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.myCheckBox5);
            this.tabPage1.Controls.Add(this.myCheckBox6);
            this.tabPage1.Controls.Add(this.myCheckBox7);
            this.tabPage1.Controls.Add(this.myCheckBox8);
            this.tabPage1.Controls.Add(this.myCheckBox9);
            this.tabPage1.Controls.Add(this.myCheckBox10);
            this.tabPage1.Controls.Add(this.myCheckBox11);
            this.tabPage1.Controls.Add(this.myCheckBox12);
            this.tabPage1.Controls.Add(this.myLabel3);
            this.tabPage1.Controls.Add(this.myCheckBox1);
            this.tabPage1.Controls.Add(this.myCheckBox2);
            this.tabPage1.Controls.Add(this.myCheckBox3);
            this.tabPage1.Controls.Add(this.myCheckBox4);
            this.tabPage1.Controls.Add(this.myLabel2);
            this.tabPage1.Controls.Add(this.myCheckBox14);
            this.tabPage1.Controls.Add(this.myCheckBox15);
            this.tabPage1.Controls.Add(this.myCheckBox16);
            this.tabPage1.Controls.Add(this.myLabel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(570, 369);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "采购";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // myCheckBox5
            // 
            this.myCheckBox5.AutoSize = true;
            this.myCheckBox5.Location = new System.Drawing.Point(185, 262);
            this.myCheckBox5.Name = "myCheckBox5";
            this.myCheckBox5.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox5.TabIndex = 55;
            this.myCheckBox5.Text = "打印";
            this.myCheckBox5.UseVisualStyleBackColor = true;
            // 
            // myCheckBox6
            // 
            this.myCheckBox6.AutoSize = true;
            this.myCheckBox6.Location = new System.Drawing.Point(54, 262);
            this.myCheckBox6.Name = "myCheckBox6";
            this.myCheckBox6.Size = new System.Drawing.Size(60, 16);
            this.myCheckBox6.TabIndex = 54;
            this.myCheckBox6.Text = "反审核";
            this.myCheckBox6.UseVisualStyleBackColor = true;
            // 
            // myCheckBox7
            // 
            this.myCheckBox7.AutoSize = true;
            this.myCheckBox7.Location = new System.Drawing.Point(442, 228);
            this.myCheckBox7.Name = "myCheckBox7";
            this.myCheckBox7.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox7.TabIndex = 53;
            this.myCheckBox7.Text = "审核";
            this.myCheckBox7.UseVisualStyleBackColor = true;
            // 
            // myCheckBox8
            // 
            this.myCheckBox8.AutoSize = true;
            this.myCheckBox8.Location = new System.Drawing.Point(312, 228);
            this.myCheckBox8.Name = "myCheckBox8";
            this.myCheckBox8.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox8.TabIndex = 52;
            this.myCheckBox8.Text = "删除";
            this.myCheckBox8.UseVisualStyleBackColor = true;
            // 
            // myCheckBox9
            // 
            this.myCheckBox9.AutoSize = true;
            this.myCheckBox9.Location = new System.Drawing.Point(185, 228);
            this.myCheckBox9.Name = "myCheckBox9";
            this.myCheckBox9.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox9.TabIndex = 51;
            this.myCheckBox9.Text = "编辑";
            this.myCheckBox9.UseVisualStyleBackColor = true;
            // 
            // myCheckBox10
            // 
            this.myCheckBox10.AutoSize = true;
            this.myCheckBox10.Location = new System.Drawing.Point(54, 228);
            this.myCheckBox10.Name = "myCheckBox10";
            this.myCheckBox10.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox10.TabIndex = 50;
            this.myCheckBox10.Text = "新增";
            this.myCheckBox10.UseVisualStyleBackColor = true;
            // 
            // myCheckBox11
            // 
            this.myCheckBox11.AutoSize = true;
            this.myCheckBox11.Location = new System.Drawing.Point(185, 158);
            this.myCheckBox11.Name = "myCheckBox11";
            this.myCheckBox11.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox11.TabIndex = 49;
            this.myCheckBox11.Text = "打印";
            this.myCheckBox11.UseVisualStyleBackColor = true;
            // 
            // myCheckBox12
            // 
            this.myCheckBox12.AutoSize = true;
            this.myCheckBox12.Location = new System.Drawing.Point(54, 158);
            this.myCheckBox12.Name = "myCheckBox12";
            this.myCheckBox12.Size = new System.Drawing.Size(60, 16);
            this.myCheckBox12.TabIndex = 48;
            this.myCheckBox12.Text = "反审核";
            this.myCheckBox12.UseVisualStyleBackColor = true;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel3.Location = new System.Drawing.Point(27, 194);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(70, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 47;
            this.myLabel3.Text = "采购退货：";
            // 
            // myCheckBox1
            // 
            this.myCheckBox1.AutoSize = true;
            this.myCheckBox1.Location = new System.Drawing.Point(442, 124);
            this.myCheckBox1.Name = "myCheckBox1";
            this.myCheckBox1.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox1.TabIndex = 46;
            this.myCheckBox1.Text = "审核";
            this.myCheckBox1.UseVisualStyleBackColor = true;
            // 
            // myCheckBox2
            // 
            this.myCheckBox2.AutoSize = true;
            this.myCheckBox2.Location = new System.Drawing.Point(312, 124);
            this.myCheckBox2.Name = "myCheckBox2";
            this.myCheckBox2.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox2.TabIndex = 45;
            this.myCheckBox2.Text = "删除";
            this.myCheckBox2.UseVisualStyleBackColor = true;
            // 
            // myCheckBox3
            // 
            this.myCheckBox3.AutoSize = true;
            this.myCheckBox3.Location = new System.Drawing.Point(185, 124);
            this.myCheckBox3.Name = "myCheckBox3";
            this.myCheckBox3.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox3.TabIndex = 44;
            this.myCheckBox3.Text = "编辑";
            this.myCheckBox3.UseVisualStyleBackColor = true;
            // 
            // myCheckBox4
            // 
            this.myCheckBox4.AutoSize = true;
            this.myCheckBox4.Location = new System.Drawing.Point(54, 124);
            this.myCheckBox4.Name = "myCheckBox4";
            this.myCheckBox4.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox4.TabIndex = 43;
            this.myCheckBox4.Text = "新增";
            this.myCheckBox4.UseVisualStyleBackColor = true;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel2.Location = new System.Drawing.Point(27, 97);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(70, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 42;
            this.myLabel2.Text = "采购入库：";
            // 
            // myCheckBox14
            // 
            this.myCheckBox14.AutoSize = true;
            this.myCheckBox14.Location = new System.Drawing.Point(312, 55);
            this.myCheckBox14.Name = "myCheckBox14";
            this.myCheckBox14.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox14.TabIndex = 41;
            this.myCheckBox14.Text = "删除";
            this.myCheckBox14.UseVisualStyleBackColor = true;
            // 
            // myCheckBox15
            // 
            this.myCheckBox15.AutoSize = true;
            this.myCheckBox15.Location = new System.Drawing.Point(185, 55);
            this.myCheckBox15.Name = "myCheckBox15";
            this.myCheckBox15.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox15.TabIndex = 40;
            this.myCheckBox15.Text = "编辑";
            this.myCheckBox15.UseVisualStyleBackColor = true;
            // 
            // myCheckBox16
            // 
            this.myCheckBox16.AutoSize = true;
            this.myCheckBox16.Location = new System.Drawing.Point(54, 55);
            this.myCheckBox16.Name = "myCheckBox16";
            this.myCheckBox16.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox16.TabIndex = 39;
            this.myCheckBox16.Text = "新增";
            this.myCheckBox16.UseVisualStyleBackColor = true;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.Location = new System.Drawing.Point(27, 28);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(57, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 38;
            this.myLabel1.Text = "供应商：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.myCheckBox31);
            this.tabPage2.Controls.Add(this.myCheckBox32);
            this.tabPage2.Controls.Add(this.myCheckBox33);
            this.tabPage2.Controls.Add(this.myCheckBox34);
            this.tabPage2.Controls.Add(this.myCheckBox35);
            this.tabPage2.Controls.Add(this.myCheckBox36);
            this.tabPage2.Controls.Add(this.myCheckBox37);
            this.tabPage2.Controls.Add(this.myCheckBox38);
            this.tabPage2.Controls.Add(this.myLabel7);
            this.tabPage2.Controls.Add(this.myCheckBox13);
            this.tabPage2.Controls.Add(this.myCheckBox17);
            this.tabPage2.Controls.Add(this.myCheckBox18);
            this.tabPage2.Controls.Add(this.myCheckBox19);
            this.tabPage2.Controls.Add(this.myCheckBox20);
            this.tabPage2.Controls.Add(this.myCheckBox21);
            this.tabPage2.Controls.Add(this.myCheckBox22);
            this.tabPage2.Controls.Add(this.myCheckBox23);
            this.tabPage2.Controls.Add(this.myLabel4);
            this.tabPage2.Controls.Add(this.myCheckBox24);
            this.tabPage2.Controls.Add(this.myCheckBox25);
            this.tabPage2.Controls.Add(this.myCheckBox26);
            this.tabPage2.Controls.Add(this.myCheckBox27);
            this.tabPage2.Controls.Add(this.myLabel5);
            this.tabPage2.Controls.Add(this.myCheckBox28);
            this.tabPage2.Controls.Add(this.myCheckBox29);
            this.tabPage2.Controls.Add(this.myCheckBox30);
            this.tabPage2.Controls.Add(this.myLabel6);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(570, 369);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "销售";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // myCheckBox31
            // 
            this.myCheckBox31.AutoSize = true;
            this.myCheckBox31.Location = new System.Drawing.Point(443, 89);
            this.myCheckBox31.Name = "myCheckBox31";
            this.myCheckBox31.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox31.TabIndex = 82;
            this.myCheckBox31.Text = "套打";
            this.myCheckBox31.UseVisualStyleBackColor = true;
            // 
            // myCheckBox32
            // 
            this.myCheckBox32.AutoSize = true;
            this.myCheckBox32.Location = new System.Drawing.Point(313, 89);
            this.myCheckBox32.Name = "myCheckBox32";
            this.myCheckBox32.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox32.TabIndex = 81;
            this.myCheckBox32.Text = "打印发货单";
            this.myCheckBox32.UseVisualStyleBackColor = true;
            // 
            // myCheckBox33
            // 
            this.myCheckBox33.AutoSize = true;
            this.myCheckBox33.Location = new System.Drawing.Point(186, 89);
            this.myCheckBox33.Name = "myCheckBox33";
            this.myCheckBox33.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox33.TabIndex = 80;
            this.myCheckBox33.Text = "打印快递单";
            this.myCheckBox33.UseVisualStyleBackColor = true;
            // 
            // myCheckBox34
            // 
            this.myCheckBox34.AutoSize = true;
            this.myCheckBox34.Location = new System.Drawing.Point(55, 89);
            this.myCheckBox34.Name = "myCheckBox34";
            this.myCheckBox34.Size = new System.Drawing.Size(72, 16);
            this.myCheckBox34.TabIndex = 79;
            this.myCheckBox34.Text = "批量修改";
            this.myCheckBox34.UseVisualStyleBackColor = true;
            // 
            // myCheckBox35
            // 
            this.myCheckBox35.AutoSize = true;
            this.myCheckBox35.Location = new System.Drawing.Point(443, 53);
            this.myCheckBox35.Name = "myCheckBox35";
            this.myCheckBox35.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox35.TabIndex = 78;
            this.myCheckBox35.Text = "发货";
            this.myCheckBox35.UseVisualStyleBackColor = true;
            // 
            // myCheckBox36
            // 
            this.myCheckBox36.AutoSize = true;
            this.myCheckBox36.Location = new System.Drawing.Point(313, 53);
            this.myCheckBox36.Name = "myCheckBox36";
            this.myCheckBox36.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox36.TabIndex = 77;
            this.myCheckBox36.Text = "评价";
            this.myCheckBox36.UseVisualStyleBackColor = true;
            // 
            // myCheckBox37
            // 
            this.myCheckBox37.AutoSize = true;
            this.myCheckBox37.Location = new System.Drawing.Point(186, 53);
            this.myCheckBox37.Name = "myCheckBox37";
            this.myCheckBox37.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox37.TabIndex = 76;
            this.myCheckBox37.Text = "备注";
            this.myCheckBox37.UseVisualStyleBackColor = true;
            // 
            // myCheckBox38
            // 
            this.myCheckBox38.AutoSize = true;
            this.myCheckBox38.Location = new System.Drawing.Point(55, 53);
            this.myCheckBox38.Name = "myCheckBox38";
            this.myCheckBox38.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox38.TabIndex = 75;
            this.myCheckBox38.Text = "下载";
            this.myCheckBox38.UseVisualStyleBackColor = true;
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel7.Location = new System.Drawing.Point(27, 28);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(44, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 74;
            this.myLabel7.Text = "订单：";
            // 
            // myCheckBox13
            // 
            this.myCheckBox13.AutoSize = true;
            this.myCheckBox13.Location = new System.Drawing.Point(186, 333);
            this.myCheckBox13.Name = "myCheckBox13";
            this.myCheckBox13.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox13.TabIndex = 73;
            this.myCheckBox13.Text = "打印";
            this.myCheckBox13.UseVisualStyleBackColor = true;
            // 
            // myCheckBox17
            // 
            this.myCheckBox17.AutoSize = true;
            this.myCheckBox17.Location = new System.Drawing.Point(55, 333);
            this.myCheckBox17.Name = "myCheckBox17";
            this.myCheckBox17.Size = new System.Drawing.Size(60, 16);
            this.myCheckBox17.TabIndex = 72;
            this.myCheckBox17.Text = "反审核";
            this.myCheckBox17.UseVisualStyleBackColor = true;
            // 
            // myCheckBox18
            // 
            this.myCheckBox18.AutoSize = true;
            this.myCheckBox18.Location = new System.Drawing.Point(443, 299);
            this.myCheckBox18.Name = "myCheckBox18";
            this.myCheckBox18.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox18.TabIndex = 71;
            this.myCheckBox18.Text = "审核";
            this.myCheckBox18.UseVisualStyleBackColor = true;
            // 
            // myCheckBox19
            // 
            this.myCheckBox19.AutoSize = true;
            this.myCheckBox19.Location = new System.Drawing.Point(313, 299);
            this.myCheckBox19.Name = "myCheckBox19";
            this.myCheckBox19.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox19.TabIndex = 70;
            this.myCheckBox19.Text = "删除";
            this.myCheckBox19.UseVisualStyleBackColor = true;
            // 
            // myCheckBox20
            // 
            this.myCheckBox20.AutoSize = true;
            this.myCheckBox20.Location = new System.Drawing.Point(186, 299);
            this.myCheckBox20.Name = "myCheckBox20";
            this.myCheckBox20.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox20.TabIndex = 69;
            this.myCheckBox20.Text = "编辑";
            this.myCheckBox20.UseVisualStyleBackColor = true;
            // 
            // myCheckBox21
            // 
            this.myCheckBox21.AutoSize = true;
            this.myCheckBox21.Location = new System.Drawing.Point(55, 299);
            this.myCheckBox21.Name = "myCheckBox21";
            this.myCheckBox21.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox21.TabIndex = 68;
            this.myCheckBox21.Text = "新增";
            this.myCheckBox21.UseVisualStyleBackColor = true;
            // 
            // myCheckBox22
            // 
            this.myCheckBox22.AutoSize = true;
            this.myCheckBox22.Location = new System.Drawing.Point(186, 239);
            this.myCheckBox22.Name = "myCheckBox22";
            this.myCheckBox22.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox22.TabIndex = 67;
            this.myCheckBox22.Text = "打印";
            this.myCheckBox22.UseVisualStyleBackColor = true;
            // 
            // myCheckBox23
            // 
            this.myCheckBox23.AutoSize = true;
            this.myCheckBox23.Location = new System.Drawing.Point(55, 239);
            this.myCheckBox23.Name = "myCheckBox23";
            this.myCheckBox23.Size = new System.Drawing.Size(60, 16);
            this.myCheckBox23.TabIndex = 66;
            this.myCheckBox23.Text = "反审核";
            this.myCheckBox23.UseVisualStyleBackColor = true;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel4.Location = new System.Drawing.Point(28, 272);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(70, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 65;
            this.myLabel4.Text = "销售退货：";
            // 
            // myCheckBox24
            // 
            this.myCheckBox24.AutoSize = true;
            this.myCheckBox24.Location = new System.Drawing.Point(443, 205);
            this.myCheckBox24.Name = "myCheckBox24";
            this.myCheckBox24.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox24.TabIndex = 64;
            this.myCheckBox24.Text = "审核";
            this.myCheckBox24.UseVisualStyleBackColor = true;
            // 
            // myCheckBox25
            // 
            this.myCheckBox25.AutoSize = true;
            this.myCheckBox25.Location = new System.Drawing.Point(313, 205);
            this.myCheckBox25.Name = "myCheckBox25";
            this.myCheckBox25.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox25.TabIndex = 63;
            this.myCheckBox25.Text = "删除";
            this.myCheckBox25.UseVisualStyleBackColor = true;
            // 
            // myCheckBox26
            // 
            this.myCheckBox26.AutoSize = true;
            this.myCheckBox26.Location = new System.Drawing.Point(186, 205);
            this.myCheckBox26.Name = "myCheckBox26";
            this.myCheckBox26.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox26.TabIndex = 62;
            this.myCheckBox26.Text = "编辑";
            this.myCheckBox26.UseVisualStyleBackColor = true;
            // 
            // myCheckBox27
            // 
            this.myCheckBox27.AutoSize = true;
            this.myCheckBox27.Location = new System.Drawing.Point(55, 205);
            this.myCheckBox27.Name = "myCheckBox27";
            this.myCheckBox27.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox27.TabIndex = 61;
            this.myCheckBox27.Text = "新增";
            this.myCheckBox27.UseVisualStyleBackColor = true;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel5.Location = new System.Drawing.Point(28, 178);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(70, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 60;
            this.myLabel5.Text = "销售出库：";
            // 
            // myCheckBox28
            // 
            this.myCheckBox28.AutoSize = true;
            this.myCheckBox28.Location = new System.Drawing.Point(313, 146);
            this.myCheckBox28.Name = "myCheckBox28";
            this.myCheckBox28.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox28.TabIndex = 59;
            this.myCheckBox28.Text = "删除";
            this.myCheckBox28.UseVisualStyleBackColor = true;
            // 
            // myCheckBox29
            // 
            this.myCheckBox29.AutoSize = true;
            this.myCheckBox29.Location = new System.Drawing.Point(186, 146);
            this.myCheckBox29.Name = "myCheckBox29";
            this.myCheckBox29.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox29.TabIndex = 58;
            this.myCheckBox29.Text = "编辑";
            this.myCheckBox29.UseVisualStyleBackColor = true;
            // 
            // myCheckBox30
            // 
            this.myCheckBox30.AutoSize = true;
            this.myCheckBox30.Location = new System.Drawing.Point(55, 146);
            this.myCheckBox30.Name = "myCheckBox30";
            this.myCheckBox30.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox30.TabIndex = 57;
            this.myCheckBox30.Text = "新增";
            this.myCheckBox30.UseVisualStyleBackColor = true;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel6.Location = new System.Drawing.Point(28, 119);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(44, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 56;
            this.myLabel6.Text = "客户：";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.myCheckBox41);
            this.tabPage3.Controls.Add(this.myCheckBox42);
            this.tabPage3.Controls.Add(this.myLabel8);
            this.tabPage3.Controls.Add(this.myCheckBox45);
            this.tabPage3.Controls.Add(this.myCheckBox46);
            this.tabPage3.Controls.Add(this.myCheckBox93);
            this.tabPage3.Controls.Add(this.myCheckBox94);
            this.tabPage3.Controls.Add(this.myLabel18);
            this.tabPage3.Controls.Add(this.myCheckBox90);
            this.tabPage3.Controls.Add(this.myCheckBox91);
            this.tabPage3.Controls.Add(this.myCheckBox92);
            this.tabPage3.Controls.Add(this.myLabel17);
            this.tabPage3.Controls.Add(this.myCheckBox47);
            this.tabPage3.Controls.Add(this.myCheckBox48);
            this.tabPage3.Controls.Add(this.myCheckBox49);
            this.tabPage3.Controls.Add(this.myCheckBox50);
            this.tabPage3.Controls.Add(this.myLabel9);
            this.tabPage3.Controls.Add(this.myCheckBox51);
            this.tabPage3.Controls.Add(this.myCheckBox52);
            this.tabPage3.Controls.Add(this.myCheckBox53);
            this.tabPage3.Controls.Add(this.myLabel10);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(570, 369);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "库存";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // myCheckBox41
            // 
            this.myCheckBox41.AutoSize = true;
            this.myCheckBox41.Location = new System.Drawing.Point(185, 321);
            this.myCheckBox41.Name = "myCheckBox41";
            this.myCheckBox41.Size = new System.Drawing.Size(108, 16);
            this.myCheckBox41.TabIndex = 85;
            this.myCheckBox41.Text = "同步库存到网店";
            this.myCheckBox41.UseVisualStyleBackColor = true;
            // 
            // myCheckBox42
            // 
            this.myCheckBox42.AutoSize = true;
            this.myCheckBox42.Location = new System.Drawing.Point(54, 321);
            this.myCheckBox42.Name = "myCheckBox42";
            this.myCheckBox42.Size = new System.Drawing.Size(96, 16);
            this.myCheckBox42.TabIndex = 84;
            this.myCheckBox42.Text = "设置原始库存";
            this.myCheckBox42.UseVisualStyleBackColor = true;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel8.Location = new System.Drawing.Point(27, 294);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(44, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 83;
            this.myLabel8.Text = "其他：";
            // 
            // myCheckBox45
            // 
            this.myCheckBox45.AutoSize = true;
            this.myCheckBox45.Location = new System.Drawing.Point(442, 258);
            this.myCheckBox45.Name = "myCheckBox45";
            this.myCheckBox45.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox45.TabIndex = 82;
            this.myCheckBox45.Text = "审核";
            this.myCheckBox45.UseVisualStyleBackColor = true;
            // 
            // myCheckBox46
            // 
            this.myCheckBox46.AutoSize = true;
            this.myCheckBox46.Location = new System.Drawing.Point(312, 258);
            this.myCheckBox46.Name = "myCheckBox46";
            this.myCheckBox46.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox46.TabIndex = 81;
            this.myCheckBox46.Text = "删除";
            this.myCheckBox46.UseVisualStyleBackColor = true;
            // 
            // myCheckBox93
            // 
            this.myCheckBox93.AutoSize = true;
            this.myCheckBox93.Location = new System.Drawing.Point(185, 258);
            this.myCheckBox93.Name = "myCheckBox93";
            this.myCheckBox93.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox93.TabIndex = 80;
            this.myCheckBox93.Text = "编辑";
            this.myCheckBox93.UseVisualStyleBackColor = true;
            // 
            // myCheckBox94
            // 
            this.myCheckBox94.AutoSize = true;
            this.myCheckBox94.Location = new System.Drawing.Point(54, 258);
            this.myCheckBox94.Name = "myCheckBox94";
            this.myCheckBox94.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox94.TabIndex = 79;
            this.myCheckBox94.Text = "新增";
            this.myCheckBox94.UseVisualStyleBackColor = true;
            // 
            // myLabel18
            // 
            this.myLabel18.AutoSize = true;
            this.myLabel18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel18.Location = new System.Drawing.Point(27, 231);
            this.myLabel18.Name = "myLabel18";
            this.myLabel18.ShowSuffix = false;
            this.myLabel18.Size = new System.Drawing.Size(70, 12);
            this.myLabel18.SuffixColor = System.Drawing.Color.Red;
            this.myLabel18.SuffixText = "";
            this.myLabel18.TabIndex = 78;
            this.myLabel18.Text = "货品移仓：";
            // 
            // myCheckBox90
            // 
            this.myCheckBox90.AutoSize = true;
            this.myCheckBox90.Location = new System.Drawing.Point(312, 121);
            this.myCheckBox90.Name = "myCheckBox90";
            this.myCheckBox90.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox90.TabIndex = 77;
            this.myCheckBox90.Text = "删除";
            this.myCheckBox90.UseVisualStyleBackColor = true;
            // 
            // myCheckBox91
            // 
            this.myCheckBox91.AutoSize = true;
            this.myCheckBox91.Location = new System.Drawing.Point(185, 121);
            this.myCheckBox91.Name = "myCheckBox91";
            this.myCheckBox91.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox91.TabIndex = 76;
            this.myCheckBox91.Text = "编辑";
            this.myCheckBox91.UseVisualStyleBackColor = true;
            // 
            // myCheckBox92
            // 
            this.myCheckBox92.AutoSize = true;
            this.myCheckBox92.Location = new System.Drawing.Point(54, 121);
            this.myCheckBox92.Name = "myCheckBox92";
            this.myCheckBox92.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox92.TabIndex = 75;
            this.myCheckBox92.Text = "新增";
            this.myCheckBox92.UseVisualStyleBackColor = true;
            // 
            // myLabel17
            // 
            this.myLabel17.AutoSize = true;
            this.myLabel17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel17.Location = new System.Drawing.Point(27, 94);
            this.myLabel17.Name = "myLabel17";
            this.myLabel17.ShowSuffix = false;
            this.myLabel17.Size = new System.Drawing.Size(70, 12);
            this.myLabel17.SuffixColor = System.Drawing.Color.Red;
            this.myLabel17.SuffixText = "";
            this.myLabel17.TabIndex = 74;
            this.myLabel17.Text = "仓库类别：";
            // 
            // myCheckBox47
            // 
            this.myCheckBox47.AutoSize = true;
            this.myCheckBox47.Location = new System.Drawing.Point(442, 190);
            this.myCheckBox47.Name = "myCheckBox47";
            this.myCheckBox47.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox47.TabIndex = 64;
            this.myCheckBox47.Text = "审核";
            this.myCheckBox47.UseVisualStyleBackColor = true;
            // 
            // myCheckBox48
            // 
            this.myCheckBox48.AutoSize = true;
            this.myCheckBox48.Location = new System.Drawing.Point(312, 190);
            this.myCheckBox48.Name = "myCheckBox48";
            this.myCheckBox48.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox48.TabIndex = 63;
            this.myCheckBox48.Text = "删除";
            this.myCheckBox48.UseVisualStyleBackColor = true;
            // 
            // myCheckBox49
            // 
            this.myCheckBox49.AutoSize = true;
            this.myCheckBox49.Location = new System.Drawing.Point(185, 190);
            this.myCheckBox49.Name = "myCheckBox49";
            this.myCheckBox49.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox49.TabIndex = 62;
            this.myCheckBox49.Text = "编辑";
            this.myCheckBox49.UseVisualStyleBackColor = true;
            // 
            // myCheckBox50
            // 
            this.myCheckBox50.AutoSize = true;
            this.myCheckBox50.Location = new System.Drawing.Point(54, 190);
            this.myCheckBox50.Name = "myCheckBox50";
            this.myCheckBox50.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox50.TabIndex = 61;
            this.myCheckBox50.Text = "新增";
            this.myCheckBox50.UseVisualStyleBackColor = true;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel9.Location = new System.Drawing.Point(27, 163);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(44, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 60;
            this.myLabel9.Text = "盘点：";
            // 
            // myCheckBox51
            // 
            this.myCheckBox51.AutoSize = true;
            this.myCheckBox51.Location = new System.Drawing.Point(312, 58);
            this.myCheckBox51.Name = "myCheckBox51";
            this.myCheckBox51.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox51.TabIndex = 59;
            this.myCheckBox51.Text = "删除";
            this.myCheckBox51.UseVisualStyleBackColor = true;
            // 
            // myCheckBox52
            // 
            this.myCheckBox52.AutoSize = true;
            this.myCheckBox52.Location = new System.Drawing.Point(185, 58);
            this.myCheckBox52.Name = "myCheckBox52";
            this.myCheckBox52.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox52.TabIndex = 58;
            this.myCheckBox52.Text = "编辑";
            this.myCheckBox52.UseVisualStyleBackColor = true;
            // 
            // myCheckBox53
            // 
            this.myCheckBox53.AutoSize = true;
            this.myCheckBox53.Location = new System.Drawing.Point(54, 58);
            this.myCheckBox53.Name = "myCheckBox53";
            this.myCheckBox53.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox53.TabIndex = 57;
            this.myCheckBox53.Text = "新增";
            this.myCheckBox53.UseVisualStyleBackColor = true;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel10.Location = new System.Drawing.Point(27, 31);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(70, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 56;
            this.myLabel10.Text = "仓库信息：";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.myCheckBox89);
            this.tabPage4.Controls.Add(this.myCheckBox88);
            this.tabPage4.Controls.Add(this.myCheckBox87);
            this.tabPage4.Controls.Add(this.myCheckBox86);
            this.tabPage4.Controls.Add(this.myCheckBox54);
            this.tabPage4.Controls.Add(this.myCheckBox66);
            this.tabPage4.Controls.Add(this.myCheckBox67);
            this.tabPage4.Controls.Add(this.myCheckBox68);
            this.tabPage4.Controls.Add(this.myCheckBox84);
            this.tabPage4.Controls.Add(this.myCheckBox85);
            this.tabPage4.Controls.Add(this.myCheckBox55);
            this.tabPage4.Controls.Add(this.myCheckBox56);
            this.tabPage4.Controls.Add(this.myCheckBox57);
            this.tabPage4.Controls.Add(this.myCheckBox58);
            this.tabPage4.Controls.Add(this.myCheckBox59);
            this.tabPage4.Controls.Add(this.myCheckBox60);
            this.tabPage4.Controls.Add(this.myCheckBox61);
            this.tabPage4.Controls.Add(this.myLabel11);
            this.tabPage4.Controls.Add(this.myCheckBox62);
            this.tabPage4.Controls.Add(this.myCheckBox63);
            this.tabPage4.Controls.Add(this.myCheckBox64);
            this.tabPage4.Controls.Add(this.myCheckBox65);
            this.tabPage4.Controls.Add(this.myLabel12);
            this.tabPage4.Controls.Add(this.myLabel13);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(570, 369);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "货品";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // myCheckBox89
            // 
            this.myCheckBox89.AutoSize = true;
            this.myCheckBox89.Location = new System.Drawing.Point(185, 127);
            this.myCheckBox89.Name = "myCheckBox89";
            this.myCheckBox89.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox89.TabIndex = 82;
            this.myCheckBox89.Text = "停用";
            this.myCheckBox89.UseVisualStyleBackColor = true;
            // 
            // myCheckBox88
            // 
            this.myCheckBox88.AutoSize = true;
            this.myCheckBox88.Location = new System.Drawing.Point(54, 127);
            this.myCheckBox88.Name = "myCheckBox88";
            this.myCheckBox88.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox88.TabIndex = 81;
            this.myCheckBox88.Text = "启用";
            this.myCheckBox88.UseVisualStyleBackColor = true;
            // 
            // myCheckBox87
            // 
            this.myCheckBox87.AutoSize = true;
            this.myCheckBox87.Location = new System.Drawing.Point(442, 96);
            this.myCheckBox87.Name = "myCheckBox87";
            this.myCheckBox87.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox87.TabIndex = 80;
            this.myCheckBox87.Text = "移动到分类";
            this.myCheckBox87.UseVisualStyleBackColor = true;
            // 
            // myCheckBox86
            // 
            this.myCheckBox86.AutoSize = true;
            this.myCheckBox86.Location = new System.Drawing.Point(442, 62);
            this.myCheckBox86.Name = "myCheckBox86";
            this.myCheckBox86.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox86.TabIndex = 79;
            this.myCheckBox86.Text = "删除";
            this.myCheckBox86.UseVisualStyleBackColor = true;
            // 
            // myCheckBox54
            // 
            this.myCheckBox54.AutoSize = true;
            this.myCheckBox54.Location = new System.Drawing.Point(312, 96);
            this.myCheckBox54.Name = "myCheckBox54";
            this.myCheckBox54.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox54.TabIndex = 78;
            this.myCheckBox54.Text = "下移";
            this.myCheckBox54.UseVisualStyleBackColor = true;
            // 
            // myCheckBox66
            // 
            this.myCheckBox66.AutoSize = true;
            this.myCheckBox66.Location = new System.Drawing.Point(185, 96);
            this.myCheckBox66.Name = "myCheckBox66";
            this.myCheckBox66.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox66.TabIndex = 77;
            this.myCheckBox66.Text = "上移";
            this.myCheckBox66.UseVisualStyleBackColor = true;
            // 
            // myCheckBox67
            // 
            this.myCheckBox67.AutoSize = true;
            this.myCheckBox67.Location = new System.Drawing.Point(54, 96);
            this.myCheckBox67.Name = "myCheckBox67";
            this.myCheckBox67.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox67.TabIndex = 76;
            this.myCheckBox67.Text = "从网店导入";
            this.myCheckBox67.UseVisualStyleBackColor = true;
            // 
            // myCheckBox68
            // 
            this.myCheckBox68.AutoSize = true;
            this.myCheckBox68.Location = new System.Drawing.Point(312, 62);
            this.myCheckBox68.Name = "myCheckBox68";
            this.myCheckBox68.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox68.TabIndex = 75;
            this.myCheckBox68.Text = "编辑";
            this.myCheckBox68.UseVisualStyleBackColor = true;
            // 
            // myCheckBox84
            // 
            this.myCheckBox84.AutoSize = true;
            this.myCheckBox84.Location = new System.Drawing.Point(185, 62);
            this.myCheckBox84.Name = "myCheckBox84";
            this.myCheckBox84.Size = new System.Drawing.Size(72, 16);
            this.myCheckBox84.TabIndex = 74;
            this.myCheckBox84.Text = "复制新增";
            this.myCheckBox84.UseVisualStyleBackColor = true;
            // 
            // myCheckBox85
            // 
            this.myCheckBox85.AutoSize = true;
            this.myCheckBox85.Location = new System.Drawing.Point(54, 62);
            this.myCheckBox85.Name = "myCheckBox85";
            this.myCheckBox85.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox85.TabIndex = 73;
            this.myCheckBox85.Text = "新增";
            this.myCheckBox85.UseVisualStyleBackColor = true;
            // 
            // myCheckBox55
            // 
            this.myCheckBox55.AutoSize = true;
            this.myCheckBox55.Location = new System.Drawing.Point(54, 322);
            this.myCheckBox55.Name = "myCheckBox55";
            this.myCheckBox55.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox55.TabIndex = 72;
            this.myCheckBox55.Text = "下移";
            this.myCheckBox55.UseVisualStyleBackColor = true;
            // 
            // myCheckBox56
            // 
            this.myCheckBox56.AutoSize = true;
            this.myCheckBox56.Location = new System.Drawing.Point(442, 288);
            this.myCheckBox56.Name = "myCheckBox56";
            this.myCheckBox56.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox56.TabIndex = 71;
            this.myCheckBox56.Text = "上移";
            this.myCheckBox56.UseVisualStyleBackColor = true;
            // 
            // myCheckBox57
            // 
            this.myCheckBox57.AutoSize = true;
            this.myCheckBox57.Location = new System.Drawing.Point(312, 288);
            this.myCheckBox57.Name = "myCheckBox57";
            this.myCheckBox57.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox57.TabIndex = 70;
            this.myCheckBox57.Text = "删除";
            this.myCheckBox57.UseVisualStyleBackColor = true;
            // 
            // myCheckBox58
            // 
            this.myCheckBox58.AutoSize = true;
            this.myCheckBox58.Location = new System.Drawing.Point(185, 288);
            this.myCheckBox58.Name = "myCheckBox58";
            this.myCheckBox58.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox58.TabIndex = 69;
            this.myCheckBox58.Text = "编辑";
            this.myCheckBox58.UseVisualStyleBackColor = true;
            // 
            // myCheckBox59
            // 
            this.myCheckBox59.AutoSize = true;
            this.myCheckBox59.Location = new System.Drawing.Point(54, 288);
            this.myCheckBox59.Name = "myCheckBox59";
            this.myCheckBox59.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox59.TabIndex = 68;
            this.myCheckBox59.Text = "新增";
            this.myCheckBox59.UseVisualStyleBackColor = true;
            // 
            // myCheckBox60
            // 
            this.myCheckBox60.AutoSize = true;
            this.myCheckBox60.Location = new System.Drawing.Point(185, 218);
            this.myCheckBox60.Name = "myCheckBox60";
            this.myCheckBox60.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox60.TabIndex = 67;
            this.myCheckBox60.Text = "下移";
            this.myCheckBox60.UseVisualStyleBackColor = true;
            // 
            // myCheckBox61
            // 
            this.myCheckBox61.AutoSize = true;
            this.myCheckBox61.Location = new System.Drawing.Point(54, 218);
            this.myCheckBox61.Name = "myCheckBox61";
            this.myCheckBox61.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox61.TabIndex = 66;
            this.myCheckBox61.Text = "上移";
            this.myCheckBox61.UseVisualStyleBackColor = true;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel11.Location = new System.Drawing.Point(27, 254);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(70, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 65;
            this.myLabel11.Text = "品牌目录：";
            // 
            // myCheckBox62
            // 
            this.myCheckBox62.AutoSize = true;
            this.myCheckBox62.Location = new System.Drawing.Point(442, 184);
            this.myCheckBox62.Name = "myCheckBox62";
            this.myCheckBox62.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox62.TabIndex = 64;
            this.myCheckBox62.Text = "从网店导入";
            this.myCheckBox62.UseVisualStyleBackColor = true;
            // 
            // myCheckBox63
            // 
            this.myCheckBox63.AutoSize = true;
            this.myCheckBox63.Location = new System.Drawing.Point(312, 184);
            this.myCheckBox63.Name = "myCheckBox63";
            this.myCheckBox63.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox63.TabIndex = 63;
            this.myCheckBox63.Text = "删除";
            this.myCheckBox63.UseVisualStyleBackColor = true;
            // 
            // myCheckBox64
            // 
            this.myCheckBox64.AutoSize = true;
            this.myCheckBox64.Location = new System.Drawing.Point(185, 184);
            this.myCheckBox64.Name = "myCheckBox64";
            this.myCheckBox64.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox64.TabIndex = 62;
            this.myCheckBox64.Text = "编辑";
            this.myCheckBox64.UseVisualStyleBackColor = true;
            // 
            // myCheckBox65
            // 
            this.myCheckBox65.AutoSize = true;
            this.myCheckBox65.Location = new System.Drawing.Point(54, 184);
            this.myCheckBox65.Name = "myCheckBox65";
            this.myCheckBox65.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox65.TabIndex = 61;
            this.myCheckBox65.Text = "新增";
            this.myCheckBox65.UseVisualStyleBackColor = true;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel12.Location = new System.Drawing.Point(27, 157);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(70, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 60;
            this.myLabel12.Text = "货品分类：";
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel13.Location = new System.Drawing.Point(27, 37);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(70, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 56;
            this.myLabel13.Text = "货品资料：";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.myCheckBox71);
            this.tabPage5.Controls.Add(this.myCheckBox72);
            this.tabPage5.Controls.Add(this.myCheckBox69);
            this.tabPage5.Controls.Add(this.myLabel19);
            this.tabPage5.Controls.Add(this.myCheckBox40);
            this.tabPage5.Controls.Add(this.myCheckBox43);
            this.tabPage5.Controls.Add(this.myCheckBox44);
            this.tabPage5.Controls.Add(this.myLabel20);
            this.tabPage5.Controls.Add(this.myCheckBox39);
            this.tabPage5.Controls.Add(this.myCheckBox73);
            this.tabPage5.Controls.Add(this.myLabel14);
            this.tabPage5.Controls.Add(this.myCheckBox78);
            this.tabPage5.Controls.Add(this.myCheckBox79);
            this.tabPage5.Controls.Add(this.myCheckBox80);
            this.tabPage5.Controls.Add(this.myLabel15);
            this.tabPage5.Controls.Add(this.myCheckBox81);
            this.tabPage5.Controls.Add(this.myCheckBox82);
            this.tabPage5.Controls.Add(this.myCheckBox83);
            this.tabPage5.Controls.Add(this.myLabel16);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(581, 370);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "其他";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // myCheckBox71
            // 
            this.myCheckBox71.AutoSize = true;
            this.myCheckBox71.Location = new System.Drawing.Point(177, 276);
            this.myCheckBox71.Name = "myCheckBox71";
            this.myCheckBox71.Size = new System.Drawing.Size(72, 16);
            this.myCheckBox71.TabIndex = 78;
            this.myCheckBox71.Text = "库存盘点";
            this.myCheckBox71.UseVisualStyleBackColor = true;
            // 
            // myCheckBox72
            // 
            this.myCheckBox72.AutoSize = true;
            this.myCheckBox72.Location = new System.Drawing.Point(46, 276);
            this.myCheckBox72.Name = "myCheckBox72";
            this.myCheckBox72.Size = new System.Drawing.Size(72, 16);
            this.myCheckBox72.TabIndex = 77;
            this.myCheckBox72.Text = "销售退货";
            this.myCheckBox72.UseVisualStyleBackColor = true;
            // 
            // myCheckBox69
            // 
            this.myCheckBox69.AutoSize = true;
            this.myCheckBox69.Location = new System.Drawing.Point(422, 242);
            this.myCheckBox69.Name = "myCheckBox69";
            this.myCheckBox69.Size = new System.Drawing.Size(60, 16);
            this.myCheckBox69.TabIndex = 76;
            this.myCheckBox69.Text = "调库单";
            this.myCheckBox69.UseVisualStyleBackColor = true;
            // 
            // myLabel19
            // 
            this.myLabel19.AutoSize = true;
            this.myLabel19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel19.Location = new System.Drawing.Point(19, 306);
            this.myLabel19.Name = "myLabel19";
            this.myLabel19.ShowSuffix = false;
            this.myLabel19.Size = new System.Drawing.Size(44, 12);
            this.myLabel19.SuffixColor = System.Drawing.Color.Red;
            this.myLabel19.SuffixText = "";
            this.myLabel19.TabIndex = 75;
            this.myLabel19.Text = "其他：";
            // 
            // myCheckBox40
            // 
            this.myCheckBox40.AutoSize = true;
            this.myCheckBox40.Location = new System.Drawing.Point(304, 242);
            this.myCheckBox40.Name = "myCheckBox40";
            this.myCheckBox40.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox40.TabIndex = 74;
            this.myCheckBox40.Text = "采购退货单";
            this.myCheckBox40.UseVisualStyleBackColor = true;
            // 
            // myCheckBox43
            // 
            this.myCheckBox43.AutoSize = true;
            this.myCheckBox43.Location = new System.Drawing.Point(177, 242);
            this.myCheckBox43.Name = "myCheckBox43";
            this.myCheckBox43.Size = new System.Drawing.Size(84, 16);
            this.myCheckBox43.TabIndex = 73;
            this.myCheckBox43.Text = "采购入库单";
            this.myCheckBox43.UseVisualStyleBackColor = true;
            // 
            // myCheckBox44
            // 
            this.myCheckBox44.AutoSize = true;
            this.myCheckBox44.Location = new System.Drawing.Point(46, 242);
            this.myCheckBox44.Name = "myCheckBox44";
            this.myCheckBox44.Size = new System.Drawing.Size(60, 16);
            this.myCheckBox44.TabIndex = 72;
            this.myCheckBox44.Text = "采购单";
            this.myCheckBox44.UseVisualStyleBackColor = true;
            // 
            // myLabel20
            // 
            this.myLabel20.AutoSize = true;
            this.myLabel20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel20.Location = new System.Drawing.Point(19, 215);
            this.myLabel20.Name = "myLabel20";
            this.myLabel20.ShowSuffix = false;
            this.myLabel20.Size = new System.Drawing.Size(70, 12);
            this.myLabel20.SuffixColor = System.Drawing.Color.Red;
            this.myLabel20.SuffixText = "";
            this.myLabel20.TabIndex = 71;
            this.myLabel20.Text = "报表设置：";
            // 
            // myCheckBox39
            // 
            this.myCheckBox39.AutoSize = true;
            this.myCheckBox39.Location = new System.Drawing.Point(46, 335);
            this.myCheckBox39.Name = "myCheckBox39";
            this.myCheckBox39.Size = new System.Drawing.Size(96, 16);
            this.myCheckBox39.TabIndex = 70;
            this.myCheckBox39.Text = "初始化数据库";
            this.myCheckBox39.UseVisualStyleBackColor = true;
            // 
            // myCheckBox73
            // 
            this.myCheckBox73.AutoSize = true;
            this.myCheckBox73.Location = new System.Drawing.Point(46, 187);
            this.myCheckBox73.Name = "myCheckBox73";
            this.myCheckBox73.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox73.TabIndex = 69;
            this.myCheckBox73.Text = "编辑";
            this.myCheckBox73.UseVisualStyleBackColor = true;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel14.Location = new System.Drawing.Point(19, 153);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(70, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 65;
            this.myLabel14.Text = "编码设置：";
            // 
            // myCheckBox78
            // 
            this.myCheckBox78.AutoSize = true;
            this.myCheckBox78.Location = new System.Drawing.Point(304, 121);
            this.myCheckBox78.Name = "myCheckBox78";
            this.myCheckBox78.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox78.TabIndex = 63;
            this.myCheckBox78.Text = "删除";
            this.myCheckBox78.UseVisualStyleBackColor = true;
            // 
            // myCheckBox79
            // 
            this.myCheckBox79.AutoSize = true;
            this.myCheckBox79.Location = new System.Drawing.Point(177, 121);
            this.myCheckBox79.Name = "myCheckBox79";
            this.myCheckBox79.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox79.TabIndex = 62;
            this.myCheckBox79.Text = "编辑";
            this.myCheckBox79.UseVisualStyleBackColor = true;
            // 
            // myCheckBox80
            // 
            this.myCheckBox80.AutoSize = true;
            this.myCheckBox80.Location = new System.Drawing.Point(46, 121);
            this.myCheckBox80.Name = "myCheckBox80";
            this.myCheckBox80.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox80.TabIndex = 61;
            this.myCheckBox80.Text = "新增";
            this.myCheckBox80.UseVisualStyleBackColor = true;
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel15.Location = new System.Drawing.Point(19, 94);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = false;
            this.myLabel15.Size = new System.Drawing.Size(44, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "";
            this.myLabel15.TabIndex = 60;
            this.myLabel15.Text = "单位：";
            // 
            // myCheckBox81
            // 
            this.myCheckBox81.AutoSize = true;
            this.myCheckBox81.Location = new System.Drawing.Point(304, 60);
            this.myCheckBox81.Name = "myCheckBox81";
            this.myCheckBox81.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox81.TabIndex = 59;
            this.myCheckBox81.Text = "删除";
            this.myCheckBox81.UseVisualStyleBackColor = true;
            // 
            // myCheckBox82
            // 
            this.myCheckBox82.AutoSize = true;
            this.myCheckBox82.Location = new System.Drawing.Point(177, 60);
            this.myCheckBox82.Name = "myCheckBox82";
            this.myCheckBox82.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox82.TabIndex = 58;
            this.myCheckBox82.Text = "编辑";
            this.myCheckBox82.UseVisualStyleBackColor = true;
            // 
            // myCheckBox83
            // 
            this.myCheckBox83.AutoSize = true;
            this.myCheckBox83.Location = new System.Drawing.Point(46, 60);
            this.myCheckBox83.Name = "myCheckBox83";
            this.myCheckBox83.Size = new System.Drawing.Size(48, 16);
            this.myCheckBox83.TabIndex = 57;
            this.myCheckBox83.Text = "新增";
            this.myCheckBox83.UseVisualStyleBackColor = true;
            // 
            // myLabel16
            // 
            this.myLabel16.AutoSize = true;
            this.myLabel16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel16.Location = new System.Drawing.Point(19, 33);
            this.myLabel16.Name = "myLabel16";
            this.myLabel16.ShowSuffix = false;
            this.myLabel16.Size = new System.Drawing.Size(44, 12);
            this.myLabel16.SuffixColor = System.Drawing.Color.Red;
            this.myLabel16.SuffixText = "";
            this.myLabel16.TabIndex = 56;
            this.myLabel16.Text = "员工：";
            // 
            // RoleFunctionsOfStockUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myTabControl1);
            this.Name = "RoleFunctionsOfStockUCL";
            this.Size = new System.Drawing.Size(589, 395);
            this.myTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
