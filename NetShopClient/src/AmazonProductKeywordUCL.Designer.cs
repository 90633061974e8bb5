using NetShop.Controls;
namespace NetShop.Client
{
    partial class AmazonProductKeywordUCL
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.myLabel8 = new NetShop.Controls.MyLabel();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel6 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.txtSearchTerms5 = new NetShop.Controls.MyTextBox();
            this.txtSearchTerms4 = new NetShop.Controls.MyTextBox();
            this.txtSearchTerms3 = new NetShop.Controls.MyTextBox();
            this.txtSearchTerms2 = new NetShop.Controls.MyTextBox();
            this.txtSearchTerms1 = new NetShop.Controls.MyTextBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel9 = new NetShop.Controls.MyLabel();
            this.myLabel10 = new NetShop.Controls.MyLabel();
            this.myLabel11 = new NetShop.Controls.MyLabel();
            this.txtPlatinumKeywords5 = new NetShop.Controls.MyTextBox();
            this.txtPlatinumKeywords4 = new NetShop.Controls.MyTextBox();
            this.txtPlatinumKeywords3 = new NetShop.Controls.MyTextBox();
            this.txtPlatinumKeywords2 = new NetShop.Controls.MyTextBox();
            this.txtPlatinumKeywords1 = new NetShop.Controls.MyTextBox();
            this.myLabel12 = new NetShop.Controls.MyLabel();
            this.myLabel13 = new NetShop.Controls.MyLabel();
            this.myLabel14 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.ForeColor = System.Drawing.Color.Gray;
            this.myLabel8.Location = new System.Drawing.Point(10, 107);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.ShowSuffix = false;
            this.myLabel8.Size = new System.Drawing.Size(101, 12);
            this.myLabel8.SuffixColor = System.Drawing.Color.Red;
            this.myLabel8.SuffixText = "";
            this.myLabel8.TabIndex = 28;
            this.myLabel8.Text = "行说明每行不超过";
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.ForeColor = System.Drawing.Color.Gray;
            this.myLabel7.Location = new System.Drawing.Point(10, 90);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(101, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 27;
            this.myLabel7.Text = "商品特性对商品进";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.ForeColor = System.Drawing.Color.Gray;
            this.myLabel5.Location = new System.Drawing.Point(10, 72);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(101, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 26;
            this.myLabel5.Text = "的角度，通过列举";
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.ForeColor = System.Drawing.Color.Gray;
            this.myLabel6.Location = new System.Drawing.Point(10, 56);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.ShowSuffix = false;
            this.myLabel6.Size = new System.Drawing.Size(101, 12);
            this.myLabel6.SuffixColor = System.Drawing.Color.Red;
            this.myLabel6.SuffixText = "";
            this.myLabel6.TabIndex = 25;
            this.myLabel6.Text = "本，从某几个具体";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.ForeColor = System.Drawing.Color.Gray;
            this.myLabel4.Location = new System.Drawing.Point(16, 39);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(95, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 24;
            this.myLabel4.Text = "(简短的描述性文";
            // 
            // txtSearchTerms5
            // 
            this.txtSearchTerms5.Location = new System.Drawing.Point(117, 117);
            this.txtSearchTerms5.MaxLength = 250;
            this.txtSearchTerms5.Name = "txtSearchTerms5";
            this.txtSearchTerms5.ShowWaterMark = false;
            this.txtSearchTerms5.Size = new System.Drawing.Size(655, 21);
            this.txtSearchTerms5.TabIndex = 23;
            this.txtSearchTerms5.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchTerms5.WaterMarkText = "";
            // 
            // txtSearchTerms4
            // 
            this.txtSearchTerms4.Location = new System.Drawing.Point(117, 90);
            this.txtSearchTerms4.MaxLength = 250;
            this.txtSearchTerms4.Name = "txtSearchTerms4";
            this.txtSearchTerms4.ShowWaterMark = false;
            this.txtSearchTerms4.Size = new System.Drawing.Size(655, 21);
            this.txtSearchTerms4.TabIndex = 22;
            this.txtSearchTerms4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchTerms4.WaterMarkText = "";
            // 
            // txtSearchTerms3
            // 
            this.txtSearchTerms3.Location = new System.Drawing.Point(117, 63);
            this.txtSearchTerms3.MaxLength = 250;
            this.txtSearchTerms3.Name = "txtSearchTerms3";
            this.txtSearchTerms3.ShowWaterMark = false;
            this.txtSearchTerms3.Size = new System.Drawing.Size(655, 21);
            this.txtSearchTerms3.TabIndex = 21;
            this.txtSearchTerms3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchTerms3.WaterMarkText = "";
            // 
            // txtSearchTerms2
            // 
            this.txtSearchTerms2.Location = new System.Drawing.Point(117, 36);
            this.txtSearchTerms2.MaxLength = 250;
            this.txtSearchTerms2.Name = "txtSearchTerms2";
            this.txtSearchTerms2.ShowWaterMark = false;
            this.txtSearchTerms2.Size = new System.Drawing.Size(655, 21);
            this.txtSearchTerms2.TabIndex = 20;
            this.txtSearchTerms2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchTerms2.WaterMarkText = "";
            // 
            // txtSearchTerms1
            // 
            this.txtSearchTerms1.Location = new System.Drawing.Point(117, 9);
            this.txtSearchTerms1.MaxLength = 250;
            this.txtSearchTerms1.Name = "txtSearchTerms1";
            this.txtSearchTerms1.ShowWaterMark = false;
            this.txtSearchTerms1.Size = new System.Drawing.Size(655, 21);
            this.txtSearchTerms1.TabIndex = 19;
            this.txtSearchTerms1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearchTerms1.WaterMarkText = "";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(46, 12);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(65, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 18;
            this.myLabel1.Text = "搜索关键字";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.ForeColor = System.Drawing.Color.Gray;
            this.myLabel2.Location = new System.Drawing.Point(10, 262);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(101, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 39;
            this.myLabel2.Text = "行说明每行不超过";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Gray;
            this.myLabel3.Location = new System.Drawing.Point(10, 245);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(101, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 38;
            this.myLabel3.Text = "商品特性对商品进";
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.ForeColor = System.Drawing.Color.Gray;
            this.myLabel9.Location = new System.Drawing.Point(10, 227);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.ShowSuffix = false;
            this.myLabel9.Size = new System.Drawing.Size(101, 12);
            this.myLabel9.SuffixColor = System.Drawing.Color.Red;
            this.myLabel9.SuffixText = "";
            this.myLabel9.TabIndex = 37;
            this.myLabel9.Text = "的角度，通过列举";
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.ForeColor = System.Drawing.Color.Gray;
            this.myLabel10.Location = new System.Drawing.Point(10, 211);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.ShowSuffix = false;
            this.myLabel10.Size = new System.Drawing.Size(101, 12);
            this.myLabel10.SuffixColor = System.Drawing.Color.Red;
            this.myLabel10.SuffixText = "";
            this.myLabel10.TabIndex = 36;
            this.myLabel10.Text = "本，从某几个具体";
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.ForeColor = System.Drawing.Color.Gray;
            this.myLabel11.Location = new System.Drawing.Point(16, 194);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.ShowSuffix = false;
            this.myLabel11.Size = new System.Drawing.Size(95, 12);
            this.myLabel11.SuffixColor = System.Drawing.Color.Red;
            this.myLabel11.SuffixText = "";
            this.myLabel11.TabIndex = 35;
            this.myLabel11.Text = "(简短的描述性文";
            // 
            // txtPlatinumKeywords5
            // 
            this.txtPlatinumKeywords5.Location = new System.Drawing.Point(117, 272);
            this.txtPlatinumKeywords5.MaxLength = 50;
            this.txtPlatinumKeywords5.Name = "txtPlatinumKeywords5";
            this.txtPlatinumKeywords5.ShowWaterMark = false;
            this.txtPlatinumKeywords5.Size = new System.Drawing.Size(655, 21);
            this.txtPlatinumKeywords5.TabIndex = 34;
            this.txtPlatinumKeywords5.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPlatinumKeywords5.WaterMarkText = "";
            // 
            // txtPlatinumKeywords4
            // 
            this.txtPlatinumKeywords4.Location = new System.Drawing.Point(117, 245);
            this.txtPlatinumKeywords4.MaxLength = 50;
            this.txtPlatinumKeywords4.Name = "txtPlatinumKeywords4";
            this.txtPlatinumKeywords4.ShowWaterMark = false;
            this.txtPlatinumKeywords4.Size = new System.Drawing.Size(655, 21);
            this.txtPlatinumKeywords4.TabIndex = 33;
            this.txtPlatinumKeywords4.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPlatinumKeywords4.WaterMarkText = "";
            // 
            // txtPlatinumKeywords3
            // 
            this.txtPlatinumKeywords3.Location = new System.Drawing.Point(117, 218);
            this.txtPlatinumKeywords3.MaxLength = 50;
            this.txtPlatinumKeywords3.Name = "txtPlatinumKeywords3";
            this.txtPlatinumKeywords3.ShowWaterMark = false;
            this.txtPlatinumKeywords3.Size = new System.Drawing.Size(655, 21);
            this.txtPlatinumKeywords3.TabIndex = 32;
            this.txtPlatinumKeywords3.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPlatinumKeywords3.WaterMarkText = "";
            // 
            // txtPlatinumKeywords2
            // 
            this.txtPlatinumKeywords2.Location = new System.Drawing.Point(117, 191);
            this.txtPlatinumKeywords2.MaxLength = 50;
            this.txtPlatinumKeywords2.Name = "txtPlatinumKeywords2";
            this.txtPlatinumKeywords2.ShowWaterMark = false;
            this.txtPlatinumKeywords2.Size = new System.Drawing.Size(655, 21);
            this.txtPlatinumKeywords2.TabIndex = 31;
            this.txtPlatinumKeywords2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPlatinumKeywords2.WaterMarkText = "";
            // 
            // txtPlatinumKeywords1
            // 
            this.txtPlatinumKeywords1.Location = new System.Drawing.Point(117, 164);
            this.txtPlatinumKeywords1.MaxLength = 50;
            this.txtPlatinumKeywords1.Name = "txtPlatinumKeywords1";
            this.txtPlatinumKeywords1.ShowWaterMark = false;
            this.txtPlatinumKeywords1.Size = new System.Drawing.Size(655, 21);
            this.txtPlatinumKeywords1.TabIndex = 30;
            this.txtPlatinumKeywords1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPlatinumKeywords1.WaterMarkText = "";
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Location = new System.Drawing.Point(46, 167);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.ShowSuffix = false;
            this.myLabel12.Size = new System.Drawing.Size(65, 12);
            this.myLabel12.SuffixColor = System.Drawing.Color.Red;
            this.myLabel12.SuffixText = "";
            this.myLabel12.TabIndex = 29;
            this.myLabel12.Text = "超级关键字";
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.ForeColor = System.Drawing.Color.Gray;
            this.myLabel13.Location = new System.Drawing.Point(10, 278);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.ShowSuffix = false;
            this.myLabel13.Size = new System.Drawing.Size(95, 12);
            this.myLabel13.SuffixColor = System.Drawing.Color.Red;
            this.myLabel13.SuffixText = "";
            this.myLabel13.TabIndex = 40;
            this.myLabel13.Text = "50个字符含空格)";
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.ForeColor = System.Drawing.Color.Gray;
            this.myLabel14.Location = new System.Drawing.Point(10, 124);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.ShowSuffix = false;
            this.myLabel14.Size = new System.Drawing.Size(95, 12);
            this.myLabel14.SuffixColor = System.Drawing.Color.Red;
            this.myLabel14.SuffixText = "";
            this.myLabel14.TabIndex = 41;
            this.myLabel14.Text = "50个字符含空格)";
            // 
            // AmazonProductKeywordUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myLabel14);
            this.Controls.Add(this.myLabel13);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.myLabel9);
            this.Controls.Add(this.myLabel10);
            this.Controls.Add(this.myLabel11);
            this.Controls.Add(this.txtPlatinumKeywords5);
            this.Controls.Add(this.txtPlatinumKeywords4);
            this.Controls.Add(this.txtPlatinumKeywords3);
            this.Controls.Add(this.txtPlatinumKeywords2);
            this.Controls.Add(this.txtPlatinumKeywords1);
            this.Controls.Add(this.myLabel12);
            this.Controls.Add(this.myLabel8);
            this.Controls.Add(this.myLabel7);
            this.Controls.Add(this.myLabel5);
            this.Controls.Add(this.myLabel6);
            this.Controls.Add(this.myLabel4);
            this.Controls.Add(this.txtSearchTerms5);
            this.Controls.Add(this.txtSearchTerms4);
            this.Controls.Add(this.txtSearchTerms3);
            this.Controls.Add(this.txtSearchTerms2);
            this.Controls.Add(this.txtSearchTerms1);
            this.Controls.Add(this.myLabel1);
            this.Name = "AmazonProductKeywordUCL";
            this.Size = new System.Drawing.Size(780, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyLabel myLabel8;
        private MyLabel myLabel7;
        private MyLabel myLabel5;
        private MyLabel myLabel6;
        private MyLabel myLabel4;
        private MyTextBox txtSearchTerms5;
        private MyTextBox txtSearchTerms4;
        private MyTextBox txtSearchTerms3;
        private MyTextBox txtSearchTerms2;
        private MyTextBox txtSearchTerms1;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        private MyLabel myLabel3;
        private MyLabel myLabel9;
        private MyLabel myLabel10;
        private MyLabel myLabel11;
        private MyTextBox txtPlatinumKeywords5;
        private MyTextBox txtPlatinumKeywords4;
        private MyTextBox txtPlatinumKeywords3;
        private MyTextBox txtPlatinumKeywords2;
        private MyTextBox txtPlatinumKeywords1;
        private MyLabel myLabel12;
        private MyLabel myLabel13;
        private MyLabel myLabel14;

    }
}
