namespace NetShop.Client
{
    partial class SelectShopForCopy_GrideUCL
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblMsg = new NetShop.Controls.MyLabel();
            this.flpShops = new NetShop.Controls.MyFlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(43, 34);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(149, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "请选择需要复制到的网店：";
            // 
            // flpShops
            // 
            this.flpShops.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpShops.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpShops.Location = new System.Drawing.Point(30, 70);
            this.flpShops.Name = "flpShops";
            this.flpShops.Size = new System.Drawing.Size(762, 315);
            this.flpShops.TabIndex = 2;
            // 
            // SelectShopForCopy_GrideUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flpShops);
            this.Controls.Add(this.lblMsg);
            this.Name = "SelectShopForCopy_GrideUCL";
            this.Size = new System.Drawing.Size(807, 401);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NetShop.Controls.MyLabel lblMsg;
        private NetShop.Controls.MyFlowLayoutPanel flpShops;
    }
}
