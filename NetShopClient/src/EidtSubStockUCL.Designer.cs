namespace NetShop.Client
{
    partial class EidtSubStockUCL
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
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.cmbSubStock = new NetShop.Controls.MyComboBox();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(18, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(77, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "商品库存计数";
            // 
            // cmbSubStock
            // 
            this.cmbSubStock.FormattingEnabled = true;
            this.cmbSubStock.Location = new System.Drawing.Point(101, 11);
            this.cmbSubStock.Name = "cmbSubStock";
            this.cmbSubStock.Size = new System.Drawing.Size(121, 20);
            this.cmbSubStock.TabIndex = 1;
            // 
            // EidtSubStockUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbSubStock);
            this.Controls.Add(this.myLabel1);
            this.Name = "EidtSubStockUCL";
            this.Size = new System.Drawing.Size(571, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// MyLabel
        /// </summary>
        private NetShop.Controls.MyLabel myLabel1;

        /// <summary>
        /// cmbSubStock
        /// </summary>
        private NetShop.Controls.MyComboBox cmbSubStock;
    }
}
