namespace NetShop.Client
{
    partial class AmazonEditRecommendShopSortUCL
    {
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

        private void InitializeComponent()
        {
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txtBroweNode1 = new NetShop.Controls.MyTextBox();
            this.txtBroweNode2 = new NetShop.Controls.MyTextBox();
            this.btnSelect1 = new NetShop.Controls.MyButton();
            this.btnSelect2 = new NetShop.Controls.MyButton();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(27, 26);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(59, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "推荐分类1";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(27, 75);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(59, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "推荐分类2";
            // 
            // txtBroweNode1
            // 
            this.txtBroweNode1.Location = new System.Drawing.Point(86, 23);
            this.txtBroweNode1.Name = "txtBroweNode1";
            this.txtBroweNode1.ReadOnly = true;
            this.txtBroweNode1.ShowWaterMark = false;
            this.txtBroweNode1.Size = new System.Drawing.Size(359, 21);
            this.txtBroweNode1.TabIndex = 2;
            this.txtBroweNode1.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBroweNode1.WaterMarkText = "";
            // 
            // txtBroweNode2
            // 
            this.txtBroweNode2.Location = new System.Drawing.Point(86, 72);
            this.txtBroweNode2.Name = "txtBroweNode2";
            this.txtBroweNode2.ReadOnly = true;
            this.txtBroweNode2.ShowWaterMark = false;
            this.txtBroweNode2.Size = new System.Drawing.Size(359, 21);
            this.txtBroweNode2.TabIndex = 3;
            this.txtBroweNode2.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtBroweNode2.WaterMarkText = "";
            // 
            // btnSelect1
            // 
            this.btnSelect1.Location = new System.Drawing.Point(451, 21);
            this.btnSelect1.Name = "btnSelect1";
            this.btnSelect1.Size = new System.Drawing.Size(75, 23);
            this.btnSelect1.TabIndex = 4;
            this.btnSelect1.Text = "选择";
            this.btnSelect1.UseVisualStyleBackColor = true;
            this.btnSelect1.Click += new System.EventHandler(this.btnSelect1_Click);
            // 
            // btnSelect2
            // 
            this.btnSelect2.Location = new System.Drawing.Point(451, 70);
            this.btnSelect2.Name = "btnSelect2";
            this.btnSelect2.Size = new System.Drawing.Size(75, 23);
            this.btnSelect2.TabIndex = 5;
            this.btnSelect2.Text = "选择";
            this.btnSelect2.UseVisualStyleBackColor = true;
            this.btnSelect2.Click += new System.EventHandler(this.btnSelect2_Click);
            // 
            // AmazonEditRecommendShopSortUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSelect2);
            this.Controls.Add(this.btnSelect1);
            this.Controls.Add(this.txtBroweNode2);
            this.Controls.Add(this.txtBroweNode1);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Name = "AmazonEditRecommendShopSortUCL";
            this.Size = new System.Drawing.Size(591, 222);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txtBroweNode1;
        private NetShop.Controls.MyTextBox txtBroweNode2;
        private NetShop.Controls.MyButton btnSelect1;
        private NetShop.Controls.MyButton btnSelect2;
    }
}
