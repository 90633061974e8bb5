namespace NetShop.Client.ObdeVio.Trade.UCL
{
    partial class QQOrderStockTabUCL
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tabStock;
        private System.Windows.Forms.TabPage tabStocked;
        private System.Windows.Forms.TabPage tabRefund;
        private NetShop.Controls.MyTabControl myTabControl1;
        private System.Windows.Forms.TabPage tabSendgoods;
        private System.Windows.Forms.TabPage tabSendGoodsed;
        private System.Windows.Forms.TabPage tabTradeSuc;
        private System.Windows.Forms.TabPage tabTradeClosed;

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
            this.tabStock = new System.Windows.Forms.TabPage();
            this.tabStocked = new System.Windows.Forms.TabPage();
            this.tabRefund = new System.Windows.Forms.TabPage();
            this.myTabControl1 = new NetShop.Controls.MyTabControl();
            this.tabSendgoods = new System.Windows.Forms.TabPage();
            this.tabSendGoodsed = new System.Windows.Forms.TabPage();
            this.tabTradeSuc = new System.Windows.Forms.TabPage();
            this.tabTradeClosed = new System.Windows.Forms.TabPage();
            this.myTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabStock
            // 
            this.tabStock.Location = new System.Drawing.Point(4, 21);
            this.tabStock.Name = "tabStock";
            this.tabStock.Padding = new System.Windows.Forms.Padding(3);
            this.tabStock.Size = new System.Drawing.Size(784, 292);
            this.tabStock.TabIndex = 2;
            this.tabStock.Text = "待出库";
            this.tabStock.UseVisualStyleBackColor = true;
            // 
            // tabStocked
            // 
            this.tabStocked.Location = new System.Drawing.Point(4, 21);
            this.tabStocked.Name = "tabStocked";
            this.tabStocked.Padding = new System.Windows.Forms.Padding(3);
            this.tabStocked.Size = new System.Drawing.Size(784, 292);
            this.tabStocked.TabIndex = 3;
            this.tabStocked.Text = "已出库";
            this.tabStocked.UseVisualStyleBackColor = true;
            // 
            // tabRefund
            // 
            this.tabRefund.Location = new System.Drawing.Point(4, 21);
            this.tabRefund.Name = "tabRefund";
            this.tabRefund.Padding = new System.Windows.Forms.Padding(3);
            this.tabRefund.Size = new System.Drawing.Size(784, 292);
            this.tabRefund.TabIndex = 4;
            this.tabRefund.Text = "退款单";
            this.tabRefund.UseVisualStyleBackColor = true;
            // 
            // myTabControl1
            // 
            this.myTabControl1.Controls.Add(this.tabSendgoods);
            this.myTabControl1.Controls.Add(this.tabSendGoodsed);
            this.myTabControl1.Controls.Add(this.tabStock);
            this.myTabControl1.Controls.Add(this.tabStocked);
            this.myTabControl1.Controls.Add(this.tabRefund);
            this.myTabControl1.Controls.Add(this.tabTradeSuc);
            this.myTabControl1.Controls.Add(this.tabTradeClosed);
            this.myTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myTabControl1.Location = new System.Drawing.Point(0, 0);
            this.myTabControl1.Name = "myTabControl1";
            this.myTabControl1.SelectedIndex = 0;
            this.myTabControl1.Size = new System.Drawing.Size(792, 317);
            this.myTabControl1.TabIndex = 3;
            this.myTabControl1.SelectedIndexChanged += new System.EventHandler(this.myTabControl1_SelectedIndexChanged);
            // 
            // tabSendgoods
            // 
            this.tabSendgoods.Location = new System.Drawing.Point(4, 21);
            this.tabSendgoods.Name = "tabSendgoods";
            this.tabSendgoods.Padding = new System.Windows.Forms.Padding(3);
            this.tabSendgoods.Size = new System.Drawing.Size(784, 292);
            this.tabSendgoods.TabIndex = 0;
            this.tabSendgoods.Text = "待发货";
            this.tabSendgoods.UseVisualStyleBackColor = true;
            // 
            // tabSendGoodsed
            // 
            this.tabSendGoodsed.Location = new System.Drawing.Point(4, 21);
            this.tabSendGoodsed.Name = "tabSendGoodsed";
            this.tabSendGoodsed.Padding = new System.Windows.Forms.Padding(3);
            this.tabSendGoodsed.Size = new System.Drawing.Size(784, 292);
            this.tabSendGoodsed.TabIndex = 1;
            this.tabSendGoodsed.Text = "已发货";
            this.tabSendGoodsed.UseVisualStyleBackColor = true;
            // 
            // tabTradeSuc
            // 
            this.tabTradeSuc.Location = new System.Drawing.Point(4, 21);
            this.tabTradeSuc.Name = "tabTradeSuc";
            this.tabTradeSuc.Size = new System.Drawing.Size(784, 292);
            this.tabTradeSuc.TabIndex = 5;
            this.tabTradeSuc.Text = "交易成功";
            this.tabTradeSuc.UseVisualStyleBackColor = true;
            // 
            // tabTradeClosed
            // 
            this.tabTradeClosed.Location = new System.Drawing.Point(4, 21);
            this.tabTradeClosed.Name = "tabTradeClosed";
            this.tabTradeClosed.Size = new System.Drawing.Size(784, 292);
            this.tabTradeClosed.TabIndex = 6;
            this.tabTradeClosed.Text = "交易关闭";
            this.tabTradeClosed.UseVisualStyleBackColor = true;
            // 
            // QQOrderStockTabUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myTabControl1);
            this.Name = "QQOrderStockTabUCL";
            this.Size = new System.Drawing.Size(792, 317);
            this.myTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
