namespace NetShop.Client
{
    partial class SystemSettingForm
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
            this.tabBase = new NetShop.Controls.MyTabControl();
            this.tabSystemParameter = new System.Windows.Forms.TabPage();
            this.systemParameterUCL1 = new NetShop.Stock.Client.Info.UCL.SystemParameterUCL();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkSourceStock = new NetShop.Controls.MyCheckBox();
            this.chkPurchase = new NetShop.Controls.MyCheckBox();
            this.chkNot = new NetShop.Controls.MyCheckBox();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.myLabel15 = new NetShop.Controls.MyLabel();
            this.myLinkLabel1 = new NetShop.Controls.MyLinkLabel();
            this.tabBase.SuspendLayout();
            this.tabSystemParameter.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBase
            // 
            this.tabBase.Controls.Add(this.tabSystemParameter);
            this.tabBase.Controls.Add(this.tabPage1);
            this.tabBase.Location = new System.Drawing.Point(9, 208);
            this.tabBase.Name = "tabBase";
            this.tabBase.SelectedIndex = 0;
            this.tabBase.Size = new System.Drawing.Size(698, 269);
            this.tabBase.TabIndex = 0;
            // 
            // tabSystemParameter
            // 
            this.tabSystemParameter.Controls.Add(this.systemParameterUCL1);
            this.tabSystemParameter.Location = new System.Drawing.Point(4, 22);
            this.tabSystemParameter.Name = "tabSystemParameter";
            this.tabSystemParameter.Padding = new System.Windows.Forms.Padding(3);
            this.tabSystemParameter.Size = new System.Drawing.Size(690, 243);
            this.tabSystemParameter.TabIndex = 0;
            this.tabSystemParameter.Text = "系统参数";
            this.tabSystemParameter.UseVisualStyleBackColor = true;
            // 
            // systemParameterUCL1
            // 
            this.systemParameterUCL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemParameterUCL1.Location = new System.Drawing.Point(3, 3);
            this.systemParameterUCL1.Name = "systemParameterUCL1";
            this.systemParameterUCL1.Size = new System.Drawing.Size(684, 237);
            this.systemParameterUCL1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkSourceStock);
            this.tabPage1.Controls.Add(this.chkPurchase);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(690, 243);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "功能";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkSourceStock
            // 
            this.chkSourceStock.AutoSize = true;
            this.chkSourceStock.Location = new System.Drawing.Point(18, 47);
            this.chkSourceStock.Name = "chkSourceStock";
            this.chkSourceStock.Size = new System.Drawing.Size(168, 16);
            this.chkSourceStock.TabIndex = 1;
            this.chkSourceStock.Text = "激活“设置原始库存”功能";
            this.chkSourceStock.UseVisualStyleBackColor = true;
            // 
            // chkPurchase
            // 
            this.chkPurchase.AutoSize = true;
            this.chkPurchase.Location = new System.Drawing.Point(18, 24);
            this.chkPurchase.Name = "chkPurchase";
            this.chkPurchase.Size = new System.Drawing.Size(132, 16);
            this.chkPurchase.TabIndex = 0;
            this.chkPurchase.Text = "激活“采购单”功能";
            this.chkPurchase.UseVisualStyleBackColor = true;
            // 
            // chkNot
            // 
            this.chkNot.AutoSize = true;
            this.chkNot.Location = new System.Drawing.Point(9, 497);
            this.chkNot.Name = "chkNot";
            this.chkNot.Size = new System.Drawing.Size(96, 16);
            this.chkNot.TabIndex = 0;
            this.chkNot.Text = "下次不再提醒";
            this.chkNot.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(541, 490);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(81, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(628, 490);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel1.Location = new System.Drawing.Point(6, 18);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(280, 16);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 3;
            this.myLabel1.Text = "使用进销存前需确认和准备的事项：\r\n";
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.SystemColors.Info;
            this.myPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.myPanel1.Controls.Add(this.myLabel13);
            this.myPanel1.Controls.Add(this.myLabel10);
            this.myPanel1.Controls.Add(this.myLabel8);
            this.myPanel1.Controls.Add(this.myLabel7);
            this.myPanel1.Controls.Add(this.myLabel6);
            this.myPanel1.Controls.Add(this.myLabel5);
            this.myPanel1.Controls.Add(this.myLabel4);
            this.myPanel1.Controls.Add(this.myLabel3);
            this.myPanel1.Controls.Add(this.myLabel2);
            this.myPanel1.Location = new System.Drawing.Point(9, 48);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(698, 108);
            this.myPanel1.TabIndex = 6;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.myLabel13.ForeColor = System.Drawing.Color.Red;
            this.myLabel13.Location = new System.Drawing.Point(484, 10);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(135, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.DarkRed;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 11;
            this.myLabel13.Text = "将无法进行进销存管理";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.ForeColor = System.Drawing.Color.Blue;
            this.myLabel10.Location = new System.Drawing.Point(178, 67);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(65, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.DarkRed;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 8;
            this.myLabel10.Text = "从网店导入";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Location = new System.Drawing.Point(4, 67);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(281, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 6;
            this.myLabel8.Text = "③最快速的货品建立方法是使用            功能。";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Blue;
            this.myLabel7.Location = new System.Drawing.Point(456, 40);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.DarkRed;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 5;
            this.myLabel7.Text = "库存编码";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Blue;
            this.myLabel6.Location = new System.Drawing.Point(385, 40);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(53, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.DarkRed;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 4;
            this.myLabel6.Text = "商家编码";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(4, 40);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(605, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 3;
            this.myLabel5.Text = "②进销存中不设手工关联商品的功能，在使用前你需要先把各店商品的 商家编码 和 库存编码 按您的规则设好。";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Blue;
            this.myLabel4.Location = new System.Drawing.Point(425, 10);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(53, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.DarkRed;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 2;
            this.myLabel4.Text = "商家编码";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(284, 10);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(53, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.DarkRed;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 1;
            this.myLabel3.Text = "商家编码";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(4, 10);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(629, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 0;
            this.myLabel2.Text = "①进销存的货品设置来自网店的商品，使用你设置的 商品编码，如果没有设置 商品编码，将无法进行进销存管理  。";
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Location = new System.Drawing.Point(9, 179);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(125, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 7;
            this.myLabel14.Text = "进销存服务状态：公测";
            // 
            // myLabel15
            // 
            this.myLabel15.AutoSize = true;
            this.myLabel15.ForeColor = System.Drawing.Color.Blue;
            this.myLabel15.Location = new System.Drawing.Point(105, 179);
            this.myLabel15.Name = "myLabel15";
            this.myLabel15.ShowSuffix = false;
            this.myLabel15.Size = new System.Drawing.Size(29, 12);
            this.myLabel15.SuffixColor = System.Drawing.Color.Red;
            this.myLabel15.SuffixText = "";
            this.myLabel15.TabIndex = 8;
            this.myLabel15.Text = "公测";
            // 
            // myLinkLabel1
            // 
            this.myLinkLabel1.AutoSize = true;
            this.myLinkLabel1.Image = NetShop.Client.Properties.Resources.树_商品_违规;
            this.myLinkLabel1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.myLinkLabel1.LinkArea = new System.Windows.Forms.LinkArea(3, 13);
            this.myLinkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.myLinkLabel1.Location = new System.Drawing.Point(548, 19);
            this.myLinkLabel1.Name = "myLinkLabel1";
            this.myLinkLabel1.Size = new System.Drawing.Size(159, 19);
            this.myLinkLabel1.TabIndex = 9;
            this.myLinkLabel1.TabStop = true;
            this.myLinkLabel1.Text = "   看帮助，开始使用进销存";
            this.myLinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.myLinkLabel1.UseCompatibleTextRendering = true;
            this.myLinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLinkLabel1_LinkClicked);
            // 
            // SystemSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 530);
            this.Controls.Add(this.myLinkLabel1);
            this.Controls.Add(this.myLabel15);
            this.Controls.Add(this.myLabel14);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkNot);
            this.Controls.Add(this.tabBase);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemSettingForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进销存系统参数设置";
            this.Load += new System.EventHandler(this.SystemSettingForm_Load);
            this.tabBase.ResumeLayout(false);
            this.tabSystemParameter.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyTabControl tabBase;
        private System.Windows.Forms.TabPage tabSystemParameter;
        private NetShop.Controls.MyCheckBox chkNot;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Stock.Client.Info.UCL.SystemParameterUCL systemParameterUCL1;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel8;
        private NetShop.Controls.MyLabel myLabel10;
        private NetShop.Controls.MyLabel myLabel13;
        private NetShop.Controls.MyLabel myLabel14;
        private NetShop.Controls.MyLabel myLabel15;
        private NetShop.Controls.MyLinkLabel myLinkLabel1;
        private System.Windows.Forms.TabPage tabPage1;
        private NetShop.Controls.MyCheckBox chkSourceStock;
        private NetShop.Controls.MyCheckBox chkPurchase;
    }
}
