namespace NetShop.Client
{
    partial class QQProductConditionUCL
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
            this.lblDeList = new NetShop.Controls.MyLabel();
            this.txtProductName = new NetShop.Controls.MyTextBox();
            this.cmbProductStatus = new NetShop.Controls.MyComboBox();
            this.lblProductName = new NetShop.Controls.MyLabel();
            this.lblRecommend = new NetShop.Controls.MyLabel();
            this.lblProductStatus = new NetShop.Controls.MyLabel();
            this.lblShopCategory = new NetShop.Controls.MyLabel();
            this.txtSpuid = new NetShop.Controls.MyTextBox();
            this.txtSkuid = new NetShop.Controls.MyTextBox();
            this.cmbShopSort = new NetShop.Controls.MyComboBox();
            this.SuspendLayout();
            // 
            // lblDeList
            // 
            this.lblDeList.AutoSize = true;
            this.lblDeList.Location = new System.Drawing.Point(369, 43);
            this.lblDeList.Name = "lblDeList";
            this.lblDeList.ShowSuffix = false;
            this.lblDeList.Size = new System.Drawing.Size(41, 12);
            this.lblDeList.SuffixColor = System.Drawing.Color.Red;
            this.lblDeList.SuffixText = "";
            this.lblDeList.TabIndex = 25;
            this.lblDeList.Text = "SKU ID";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(92, 68);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(551, 21);
            this.txtProductName.TabIndex = 23;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cmbProductStatus
            // 
            this.cmbProductStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductStatus.FormattingEnabled = true;
            this.cmbProductStatus.Location = new System.Drawing.Point(428, 11);
            this.cmbProductStatus.Name = "cmbProductStatus";
            this.cmbProductStatus.Size = new System.Drawing.Size(211, 20);
            this.cmbProductStatus.TabIndex = 21;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(28, 71);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.ShowSuffix = false;
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.SuffixColor = System.Drawing.Color.Red;
            this.lblProductName.SuffixText = "";
            this.lblProductName.TabIndex = 22;
            this.lblProductName.Text = "商品名称";
            // 
            // lblRecommend
            // 
            this.lblRecommend.AutoSize = true;
            this.lblRecommend.Location = new System.Drawing.Point(40, 43);
            this.lblRecommend.Name = "lblRecommend";
            this.lblRecommend.ShowSuffix = false;
            this.lblRecommend.Size = new System.Drawing.Size(41, 12);
            this.lblRecommend.SuffixColor = System.Drawing.Color.Red;
            this.lblRecommend.SuffixText = "";
            this.lblRecommend.TabIndex = 20;
            this.lblRecommend.Text = "SPU ID";
            // 
            // lblProductStatus
            // 
            this.lblProductStatus.AutoSize = true;
            this.lblProductStatus.Location = new System.Drawing.Point(369, 14);
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.ShowSuffix = false;
            this.lblProductStatus.Size = new System.Drawing.Size(53, 12);
            this.lblProductStatus.SuffixColor = System.Drawing.Color.Red;
            this.lblProductStatus.SuffixText = "";
            this.lblProductStatus.TabIndex = 18;
            this.lblProductStatus.Text = "商品状态";
            // 
            // lblShopCategory
            // 
            this.lblShopCategory.AutoSize = true;
            this.lblShopCategory.Location = new System.Drawing.Point(33, 14);
            this.lblShopCategory.Name = "lblShopCategory";
            this.lblShopCategory.ShowSuffix = false;
            this.lblShopCategory.Size = new System.Drawing.Size(53, 12);
            this.lblShopCategory.SuffixColor = System.Drawing.Color.Red;
            this.lblShopCategory.SuffixText = "";
            this.lblShopCategory.TabIndex = 17;
            this.lblShopCategory.Text = "商品类目";
            // 
            // txtSpuid
            // 
            this.txtSpuid.Location = new System.Drawing.Point(92, 37);
            this.txtSpuid.Name = "txtSpuid";
            this.txtSpuid.ShowWaterMark = false;
            this.txtSpuid.Size = new System.Drawing.Size(243, 21);
            this.txtSpuid.TabIndex = 30;
            this.txtSpuid.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSpuid.WaterMarkText = "";
            // 
            // txtSkuid
            // 
            this.txtSkuid.Location = new System.Drawing.Point(428, 37);
            this.txtSkuid.Name = "txtSkuid";
            this.txtSkuid.ShowWaterMark = false;
            this.txtSkuid.Size = new System.Drawing.Size(211, 21);
            this.txtSkuid.TabIndex = 31;
            this.txtSkuid.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSkuid.WaterMarkText = "";
            // 
            // cmbShopSort
            // 
            this.cmbShopSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSort.FormattingEnabled = true;
            this.cmbShopSort.Location = new System.Drawing.Point(92, 11);
            this.cmbShopSort.Name = "cmbShopSort";
            this.cmbShopSort.Size = new System.Drawing.Size(243, 20);
            this.cmbShopSort.TabIndex = 19;
            this.cmbShopSort.SelectedIndexChanged += new System.EventHandler(this.cmbShopSort_SelectedIndexChanged);
            // 
            // QQProductConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSkuid);
            this.Controls.Add(this.txtSpuid);
            this.Controls.Add(this.lblDeList);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.cmbProductStatus);
            this.Controls.Add(this.cmbShopSort);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblRecommend);
            this.Controls.Add(this.lblProductStatus);
            this.Controls.Add(this.lblShopCategory);
            this.Name = "QQProductConditionUCL";
            this.Size = new System.Drawing.Size(670, 113);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel lblDeList;
        private NetShop.Controls.MyTextBox txtProductName;
        private NetShop.Controls.MyComboBox cmbProductStatus;
        private NetShop.Controls.MyLabel lblProductName;
        private NetShop.Controls.MyLabel lblRecommend;
        private NetShop.Controls.MyLabel lblProductStatus;
        private NetShop.Controls.MyLabel lblShopCategory;
        private NetShop.Controls.MyTextBox txtSpuid;
        private NetShop.Controls.MyTextBox txtSkuid;
        private NetShop.Controls.MyComboBox cmbShopSort;
    }
}
