namespace NetShop.Client
{
    partial class AmazonProductDescAndFeatureUCL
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

        #region Component Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.txtBulletPint1 = new NetShop.Controls.MyTextBox();
            this.txtBulletPint2 = new NetShop.Controls.MyTextBox();
            this.txtBulletPint3 = new NetShop.Controls.MyTextBox();
            this.txtBulletPint4 = new NetShop.Controls.MyTextBox();
            this.txtBulletPint5 = new NetShop.Controls.MyTextBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtItemContent = new NetShop.Controls.MyTextBox();
            this.lbItemContent = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(56, 7);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(53, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "商品特征";
            // 
            // txtBulletPint1
            // 
            this.txtBulletPint1.Location = new System.Drawing.Point(115, 3);
            this.txtBulletPint1.MaxLength = 250;
            this.txtBulletPint1.Name = "txtBulletPint1";
            this.txtBulletPint1.ShowWaterMark = false;
            this.txtBulletPint1.Size = new System.Drawing.Size(655, 21);
            this.txtBulletPint1.TabIndex = 3;
            this.txtBulletPint1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBulletPint1.WaterMarkText = "";
            // 
            // txtBulletPint2
            // 
            this.txtBulletPint2.Location = new System.Drawing.Point(115, 30);
            this.txtBulletPint2.MaxLength = 250;
            this.txtBulletPint2.Name = "txtBulletPint2";
            this.txtBulletPint2.ShowWaterMark = false;
            this.txtBulletPint2.Size = new System.Drawing.Size(655, 21);
            this.txtBulletPint2.TabIndex = 4;
            this.txtBulletPint2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBulletPint2.WaterMarkText = "";
            // 
            // txtBulletPint3
            // 
            this.txtBulletPint3.Location = new System.Drawing.Point(115, 57);
            this.txtBulletPint3.MaxLength = 250;
            this.txtBulletPint3.Name = "txtBulletPint3";
            this.txtBulletPint3.ShowWaterMark = false;
            this.txtBulletPint3.Size = new System.Drawing.Size(655, 21);
            this.txtBulletPint3.TabIndex = 5;
            this.txtBulletPint3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBulletPint3.WaterMarkText = "";
            // 
            // txtBulletPint4
            // 
            this.txtBulletPint4.Location = new System.Drawing.Point(115, 84);
            this.txtBulletPint4.MaxLength = 250;
            this.txtBulletPint4.Name = "txtBulletPint4";
            this.txtBulletPint4.ShowWaterMark = false;
            this.txtBulletPint4.Size = new System.Drawing.Size(655, 21);
            this.txtBulletPint4.TabIndex = 6;
            this.txtBulletPint4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBulletPint4.WaterMarkText = "";
            // 
            // txtBulletPint5
            // 
            this.txtBulletPint5.Location = new System.Drawing.Point(115, 111);
            this.txtBulletPint5.MaxLength = 250;
            this.txtBulletPint5.Name = "txtBulletPint5";
            this.txtBulletPint5.ShowWaterMark = false;
            this.txtBulletPint5.Size = new System.Drawing.Size(655, 21);
            this.txtBulletPint5.TabIndex = 7;
            this.txtBulletPint5.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBulletPint5.WaterMarkText = "";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(56, 143);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 8;
            this.myLabel2.Text = "商品描述";
            // 
            // txtItemContent
            // 
            this.txtItemContent.Location = new System.Drawing.Point(115, 143);
            this.txtItemContent.MaxLength = 2000;
            this.txtItemContent.Multiline = true;
            this.txtItemContent.Name = "txtItemContent";
            this.txtItemContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtItemContent.ShowWaterMark = false;
            this.txtItemContent.Size = new System.Drawing.Size(655, 130);
            this.txtItemContent.TabIndex = 9;
            this.txtItemContent.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemContent.WaterMarkText = "";
            this.txtItemContent.TextChanged += new System.EventHandler(this.txtItemContent_TextChanged);
            // 
            // lbItemContent
            // 
            this.lbItemContent.AutoSize = true;
            this.lbItemContent.ForeColor = System.Drawing.Color.Blue;
            this.lbItemContent.Location = new System.Drawing.Point(113, 280);
            this.lbItemContent.Name = "lbItemContent";
            this.lbItemContent.ShowSuffix = false;
            this.lbItemContent.Size = new System.Drawing.Size(113, 12);
            this.lbItemContent.SuffixColor = System.Drawing.Color.Red;
            this.lbItemContent.SuffixText = "";
            this.lbItemContent.TabIndex = 10;
            this.lbItemContent.Text = "还剩下 1300 个字符";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Gray;
            this.myLabel3.Location = new System.Drawing.Point(20, 178);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(89, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 11;
            this.myLabel3.Text = "(商品文本描述)";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Gray;
            this.myLabel4.Location = new System.Drawing.Point(14, 33);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(95, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 12;
            this.myLabel4.Text = "(简短的描述性文";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Gray;
            this.myLabel6.Location = new System.Drawing.Point(8, 50);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(101, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 14;
            this.myLabel6.Text = "本，从某几个具体";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.ForeColor = System.Drawing.Color.Gray;
            this.myLabel5.Location = new System.Drawing.Point(8, 66);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(101, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 15;
            this.myLabel5.Text = "的角度，通过列举";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Gray;
            this.myLabel7.Location = new System.Drawing.Point(8, 84);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(101, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 16;
            this.myLabel7.Text = "商品特性对商品进";
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.Color.Gray;
            this.myLabel8.Location = new System.Drawing.Point(8, 101);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(47, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 17;
            this.myLabel8.Text = "行说明)";
            // 
            // AmazonProductDescAndFeatureUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.lbItemContent);
            this.Controls.Add(this.txtItemContent);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.txtBulletPint5);
            this.Controls.Add(this.txtBulletPint4);
            this.Controls.Add(this.txtBulletPint3);
            this.Controls.Add(this.txtBulletPint2);
            this.Controls.Add(this.txtBulletPint1);
            this.Controls.Add(this.myLabel1);
            this.Name = "AmazonProductDescAndFeatureUCL";
            this.Size = new System.Drawing.Size(780, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyTextBox txtBulletPint1;
        private NetShop.Controls.MyTextBox txtBulletPint2;
        private NetShop.Controls.MyTextBox txtBulletPint3;
        private NetShop.Controls.MyTextBox txtBulletPint4;
        private NetShop.Controls.MyTextBox txtBulletPint5;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtItemContent;
        private NetShop.Controls.MyLabel lbItemContent;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel6;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyLabel myLabel8;
    }
}
