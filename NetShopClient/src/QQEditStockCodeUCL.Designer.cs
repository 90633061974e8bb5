namespace NetShop.Client
{
    partial class QQEditStockCodeUCL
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
            this.numItemCodeSuffix = new NetShop.Controls.MyNumericUpDown();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.numItemCodeSuffixCount = new NetShop.Controls.MyNumericUpDown();
            this.txtItemCodePrefix = new NetShop.Controls.MyTextBox();
            this.myLabel5 = new NetShop.Controls.MyLabel();
            this.myLabel4 = new NetShop.Controls.MyLabel();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numItemCodeSuffix)).BeginInit();
            this.myGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numItemCodeSuffixCount)).BeginInit();
            this.SuspendLayout();
            // 
            // numItemCodeSuffix
            // 
            this.numItemCodeSuffix.Location = new System.Drawing.Point(314, 81);
            this.numItemCodeSuffix.Name = "numItemCodeSuffix";
            this.numItemCodeSuffix.Size = new System.Drawing.Size(70, 21);
            this.numItemCodeSuffix.TabIndex = 7;
            this.numItemCodeSuffix.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.numItemCodeSuffix);
            this.myGroupBox1.Controls.Add(this.numItemCodeSuffixCount);
            this.myGroupBox1.Controls.Add(this.txtItemCodePrefix);
            this.myGroupBox1.Controls.Add(this.myLabel5);
            this.myGroupBox1.Controls.Add(this.myLabel4);
            this.myGroupBox1.Controls.Add(this.myLabel3);
            this.myGroupBox1.Controls.Add(this.myLabel2);
            this.myGroupBox1.Controls.Add(this.myLabel1);
            this.myGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(515, 137);
            this.myGroupBox1.TabIndex = 1;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "基本属性商家编码";
            // 
            // numItemCodeSuffixCount
            // 
            this.numItemCodeSuffixCount.Location = new System.Drawing.Point(101, 81);
            this.numItemCodeSuffixCount.Name = "numItemCodeSuffixCount";
            this.numItemCodeSuffixCount.Size = new System.Drawing.Size(69, 21);
            this.numItemCodeSuffixCount.TabIndex = 6;
            this.numItemCodeSuffixCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // txtItemCodePrefix
            // 
            this.txtItemCodePrefix.Location = new System.Drawing.Point(101, 37);
            this.txtItemCodePrefix.Name = "txtItemCodePrefix";
            this.txtItemCodePrefix.ShowWaterMark = false;
            this.txtItemCodePrefix.Size = new System.Drawing.Size(342, 21);
            this.txtItemCodePrefix.TabIndex = 5;
            this.txtItemCodePrefix.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtItemCodePrefix.WaterMarkText = "";
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Location = new System.Drawing.Point(390, 83);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.ShowSuffix = false;
            this.myLabel5.Size = new System.Drawing.Size(59, 12);
            this.myLabel5.SuffixColor = System.Drawing.Color.Red;
            this.myLabel5.SuffixText = "";
            this.myLabel5.TabIndex = 4;
            this.myLabel5.Text = "(0-10000)";
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Location = new System.Drawing.Point(243, 83);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.ShowSuffix = false;
            this.myLabel4.Size = new System.Drawing.Size(65, 12);
            this.myLabel4.SuffixColor = System.Drawing.Color.Red;
            this.myLabel4.SuffixText = "";
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "后缀起始值";
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Location = new System.Drawing.Point(176, 83);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(35, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "(1-9)";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(36, 83);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "后缀位数";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(36, 40);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = true;
            this.myLabel1.Size = new System.Drawing.Size(59, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "*";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "编码前缀*";
            // 
            // QQEditStockCodeUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myGroupBox1);
            this.Name = "QQEditStockCodeUCL";
            this.Size = new System.Drawing.Size(539, 281);
            ((System.ComponentModel.ISupportInitialize)(this.numItemCodeSuffix)).EndInit();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numItemCodeSuffixCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
       
        private NetShop.Controls.MyNumericUpDown numItemCodeSuffix;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyNumericUpDown numItemCodeSuffixCount;
        private NetShop.Controls.MyTextBox txtItemCodePrefix;
        private NetShop.Controls.MyLabel myLabel5;
        private NetShop.Controls.MyLabel myLabel4;
        private NetShop.Controls.MyLabel myLabel3;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyLabel myLabel1;
    }

}
