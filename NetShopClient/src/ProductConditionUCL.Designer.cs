namespace NetShop.Client
{
    partial class ProductConditionUCL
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
            this.txtProductName = new NetShop.Controls.MyTextBox();
            this.cmbRecommend = new NetShop.Controls.MyComboBox();
            this.cmbProductStatus = new NetShop.Controls.MyComboBox();
            this.cmbShopCategory = new NetShop.Controls.MyComboBox();
            this.lblProductName = new NetShop.Controls.MyLabel();
            this.lblRecommend = new NetShop.Controls.MyLabel();
            this.lblProductStatus = new NetShop.Controls.MyLabel();
            this.lblShopCategory = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dtpEndTime = new NetShop.Controls.MyDateTimePicker();
            this.dtpStartTime = new NetShop.Controls.MyDateTimePicker();
            this.lblDeList = new NetShop.Controls.MyLabel();
            this.chkChangePrdState = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(89, 66);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(551, 21);
            this.txtProductName.TabIndex = 4;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cmbRecommend
            // 
            this.cmbRecommend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecommend.FormattingEnabled = true;
            this.cmbRecommend.Location = new System.Drawing.Point(89, 40);
            this.cmbRecommend.Name = "cmbRecommend";
            this.cmbRecommend.Size = new System.Drawing.Size(169, 20);
            this.cmbRecommend.TabIndex = 5;
            // 
            // cmbProductStatus
            // 
            this.cmbProductStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductStatus.FormattingEnabled = true;
            this.cmbProductStatus.Location = new System.Drawing.Point(89, 12);
            this.cmbProductStatus.Name = "cmbProductStatus";
            this.cmbProductStatus.Size = new System.Drawing.Size(169, 20);
            this.cmbProductStatus.TabIndex = 3;
            this.cmbProductStatus.SelectedIndexChanged += new System.EventHandler(this.cmbProductStatus_SelectedIndexChanged);
            // 
            // cmbShopCategory
            // 
            this.cmbShopCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopCategory.FormattingEnabled = true;
            this.cmbShopCategory.Location = new System.Drawing.Point(365, 12);
            this.cmbShopCategory.Name = "cmbShopCategory";
            this.cmbShopCategory.Size = new System.Drawing.Size(275, 20);
            this.cmbShopCategory.TabIndex = 2;
            this.cmbShopCategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbShopCategory_MouseClick);
            this.cmbShopCategory.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbShopCategory_DrawItem);
            this.cmbShopCategory.SelectedIndexChanged += new System.EventHandler(this.cmbShopCategory_SelectedIndexChanged);
            this.cmbShopCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShopCategory_KeyDown);
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(25, 69);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.ShowSuffix = false;
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.SuffixColor = System.Drawing.Color.Red;
            this.lblProductName.SuffixText = "";
            this.lblProductName.TabIndex = 4;
            this.lblProductName.Text = "商品名称";
            // 
            // lblRecommend
            // 
            this.lblRecommend.AutoSize = true;
            this.lblRecommend.Location = new System.Drawing.Point(25, 44);
            this.lblRecommend.Name = "lblRecommend";
            this.lblRecommend.ShowSuffix = false;
            this.lblRecommend.Size = new System.Drawing.Size(53, 12);
            this.lblRecommend.SuffixColor = System.Drawing.Color.Red;
            this.lblRecommend.SuffixText = "";
            this.lblRecommend.TabIndex = 2;
            this.lblRecommend.Text = "橱窗推荐";
            // 
            // lblProductStatus
            // 
            this.lblProductStatus.AutoSize = true;
            this.lblProductStatus.Location = new System.Drawing.Point(25, 15);
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.ShowSuffix = false;
            this.lblProductStatus.Size = new System.Drawing.Size(53, 12);
            this.lblProductStatus.SuffixColor = System.Drawing.Color.Red;
            this.lblProductStatus.SuffixText = "";
            this.lblProductStatus.TabIndex = 1;
            this.lblProductStatus.Text = "商品状态";
            // 
            // lblShopCategory
            // 
            this.lblShopCategory.AutoSize = true;
            this.lblShopCategory.Location = new System.Drawing.Point(286, 16);
            this.lblShopCategory.Name = "lblShopCategory";
            this.lblShopCategory.ShowSuffix = false;
            this.lblShopCategory.Size = new System.Drawing.Size(65, 12);
            this.lblShopCategory.SuffixColor = System.Drawing.Color.Red;
            this.lblShopCategory.SuffixText = "";
            this.lblShopCategory.TabIndex = 0;
            this.lblShopCategory.Text = "自定义分类";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(497, 44);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 15;
            this.myLabel1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(520, 38);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(120, 21);
            this.dtpEndTime.TabIndex = 14;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Checked = false;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd ";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(365, 38);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowCheckBox = true;
            this.dtpStartTime.Size = new System.Drawing.Size(120, 21);
            this.dtpStartTime.TabIndex = 13;
            // 
            // lblDeList
            // 
            this.lblDeList.AutoSize = true;
            this.lblDeList.Location = new System.Drawing.Point(298, 44);
            this.lblDeList.Name = "lblDeList";
            this.lblDeList.ShowSuffix = false;
            this.lblDeList.Size = new System.Drawing.Size(53, 12);
            this.lblDeList.SuffixColor = System.Drawing.Color.Red;
            this.lblDeList.SuffixText = "";
            this.lblDeList.TabIndex = 12;
            this.lblDeList.Text = "下架时间";
            // 
            // chkChangePrdState
            // 
            this.chkChangePrdState.AutoSize = true;
            this.chkChangePrdState.Location = new System.Drawing.Point(89, 92);
            this.chkChangePrdState.Name = "chkChangePrdState";
            this.chkChangePrdState.Size = new System.Drawing.Size(108, 16);
            this.chkChangePrdState.TabIndex = 16;
            this.chkChangePrdState.Text = "仅更改商品状态";
            this.chkChangePrdState.UseVisualStyleBackColor = true;
            this.chkChangePrdState.CheckedChanged += new System.EventHandler(this.chkChangePrdState_CheckedChanged);
            // 
            // ProductConditionUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkChangePrdState);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblDeList);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.cmbRecommend);
            this.Controls.Add(this.cmbProductStatus);
            this.Controls.Add(this.cmbShopCategory);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblRecommend);
            this.Controls.Add(this.lblProductStatus);
            this.Controls.Add(this.lblShopCategory);
            this.Name = "ProductConditionUCL";
            this.Size = new System.Drawing.Size(670, 113);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private NetShop.Controls.MyLabel lblShopCategory;
        private NetShop.Controls.MyLabel lblProductStatus;
        private NetShop.Controls.MyLabel lblRecommend;
        private NetShop.Controls.MyLabel lblProductName;
        private NetShop.Controls.MyComboBox cmbShopCategory;
        private NetShop.Controls.MyComboBox cmbProductStatus;
        private NetShop.Controls.MyComboBox cmbRecommend;
        private NetShop.Controls.MyTextBox txtProductName;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyDateTimePicker dtpEndTime;
        private NetShop.Controls.MyDateTimePicker dtpStartTime;
        private NetShop.Controls.MyLabel lblDeList;
        private System.Windows.Forms.CheckBox chkChangePrdState;
    }
}
