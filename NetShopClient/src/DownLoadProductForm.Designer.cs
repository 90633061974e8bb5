namespace NetShop.Client
{
    partial class DownLoadProductForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownLoadProductForm));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dtpEndTime = new NetShop.Controls.MyDateTimePicker();
            this.dtpStartTime = new NetShop.Controls.MyDateTimePicker();
            this.lblDeList = new NetShop.Controls.MyLabel();
            this.txtProductName = new NetShop.Controls.MyTextBox();
            this.cmbRecommend = new NetShop.Controls.MyComboBox();
            this.cmbProductStatus = new NetShop.Controls.MyComboBox();
            this.cmbShopCategory = new NetShop.Controls.MyComboBox();
            this.lblProductName = new NetShop.Controls.MyLabel();
            this.lblRecommend = new NetShop.Controls.MyLabel();
            this.lblProductStatus = new NetShop.Controls.MyLabel();
            this.lblShopCategory = new NetShop.Controls.MyLabel();
            this.btnDown = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.coblDownloadShop = new NetShop.Controls.MyImageComboBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(210, 99);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 27;
            this.myLabel1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(233, 93);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(120, 21);
            this.dtpEndTime.TabIndex = 26;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Checked = false;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd ";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(78, 93);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowCheckBox = true;
            this.dtpStartTime.Size = new System.Drawing.Size(120, 21);
            this.dtpStartTime.TabIndex = 25;
            // 
            // lblDeList
            // 
            this.lblDeList.AutoSize = true;
            this.lblDeList.Location = new System.Drawing.Point(19, 99);
            this.lblDeList.Name = "lblDeList";
            this.lblDeList.ShowSuffix = false;
            this.lblDeList.Size = new System.Drawing.Size(53, 12);
            this.lblDeList.SuffixColor = System.Drawing.Color.Red;
            this.lblDeList.SuffixText = "";
            this.lblDeList.TabIndex = 24;
            this.lblDeList.Text = "下架时间";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(78, 146);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(274, 21);
            this.txtProductName.TabIndex = 22;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cmbRecommend
            // 
            this.cmbRecommend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecommend.FormattingEnabled = true;
            this.cmbRecommend.Location = new System.Drawing.Point(79, 67);
            this.cmbRecommend.Name = "cmbRecommend";
            this.cmbRecommend.Size = new System.Drawing.Size(169, 20);
            this.cmbRecommend.TabIndex = 23;
            // 
            // cmbProductStatus
            // 
            this.cmbProductStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductStatus.FormattingEnabled = true;
            this.cmbProductStatus.Location = new System.Drawing.Point(79, 41);
            this.cmbProductStatus.Name = "cmbProductStatus";
            this.cmbProductStatus.Size = new System.Drawing.Size(169, 20);
            this.cmbProductStatus.TabIndex = 20;
            // 
            // cmbShopCategory
            // 
            this.cmbShopCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopCategory.FormattingEnabled = true;
            this.cmbShopCategory.Location = new System.Drawing.Point(78, 120);
            this.cmbShopCategory.Name = "cmbShopCategory";
            this.cmbShopCategory.Size = new System.Drawing.Size(275, 20);
            this.cmbShopCategory.TabIndex = 18;
            this.cmbShopCategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbShopCategory_MouseClick);
            this.cmbShopCategory.SelectedIndexChanged += new System.EventHandler(this.cmbShopCategory_SelectedIndexChanged);
            this.cmbShopCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShopCategory_KeyDown);
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(19, 149);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.ShowSuffix = false;
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.SuffixColor = System.Drawing.Color.Red;
            this.lblProductName.SuffixText = "";
            this.lblProductName.TabIndex = 21;
            this.lblProductName.Text = "商品名称";
            // 
            // lblRecommend
            // 
            this.lblRecommend.AutoSize = true;
            this.lblRecommend.Location = new System.Drawing.Point(20, 70);
            this.lblRecommend.Name = "lblRecommend";
            this.lblRecommend.ShowSuffix = false;
            this.lblRecommend.Size = new System.Drawing.Size(53, 12);
            this.lblRecommend.SuffixColor = System.Drawing.Color.Red;
            this.lblRecommend.SuffixText = "";
            this.lblRecommend.TabIndex = 19;
            this.lblRecommend.Text = "橱窗推荐";
            // 
            // lblProductStatus
            // 
            this.lblProductStatus.AutoSize = true;
            this.lblProductStatus.Location = new System.Drawing.Point(20, 44);
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.ShowSuffix = false;
            this.lblProductStatus.Size = new System.Drawing.Size(53, 12);
            this.lblProductStatus.SuffixColor = System.Drawing.Color.Red;
            this.lblProductStatus.SuffixText = "";
            this.lblProductStatus.TabIndex = 17;
            this.lblProductStatus.Text = "商品状态";
            // 
            // lblShopCategory
            // 
            this.lblShopCategory.AutoSize = true;
            this.lblShopCategory.Location = new System.Drawing.Point(7, 123);
            this.lblShopCategory.Name = "lblShopCategory";
            this.lblShopCategory.ShowSuffix = false;
            this.lblShopCategory.Size = new System.Drawing.Size(65, 12);
            this.lblShopCategory.SuffixColor = System.Drawing.Color.Red;
            this.lblShopCategory.SuffixText = "";
            this.lblShopCategory.TabIndex = 16;
            this.lblShopCategory.Text = "自定义分类";
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(196, 175);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 28;
            this.btnDown.Text = "下载";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(277, 175);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // coblDownloadShop
            // 
            this.coblDownloadShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.coblDownloadShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coblDownloadShop.FormattingEnabled = true;
            this.coblDownloadShop.ImageList = null;
            this.coblDownloadShop.ItemHeight = 15;
            this.coblDownloadShop.Location = new System.Drawing.Point(78, 14);
            this.coblDownloadShop.Name = "coblDownloadShop";
            this.coblDownloadShop.Size = new System.Drawing.Size(170, 21);
            this.coblDownloadShop.TabIndex = 30;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(19, 17);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 31;
            this.myLabel2.Text = "所属网店";
            // 
            // DownLoadProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 225);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.coblDownloadShop);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDown);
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
            this.Name = "DownLoadProductForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新商品";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyDateTimePicker dtpEndTime;
        private NetShop.Controls.MyDateTimePicker dtpStartTime;
        private NetShop.Controls.MyLabel lblDeList;
        private NetShop.Controls.MyTextBox txtProductName;
        private NetShop.Controls.MyComboBox cmbRecommend;
        private NetShop.Controls.MyComboBox cmbProductStatus;
        private NetShop.Controls.MyComboBox cmbShopCategory;
        private NetShop.Controls.MyLabel lblProductName;
        private NetShop.Controls.MyLabel lblRecommend;
        private NetShop.Controls.MyLabel lblProductStatus;
        private NetShop.Controls.MyLabel lblShopCategory;
        private NetShop.Controls.MyButton btnDown;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyImageComboBox coblDownloadShop;
        private NetShop.Controls.MyLabel myLabel2;
    }
}
