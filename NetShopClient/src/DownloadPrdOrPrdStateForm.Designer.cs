namespace NetShop.Client
{
    partial class DownloadPrdOrPrdStateForm
    {
        /// <summary>
        /// 设计器所需的变量。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadPrdOrPrdStateForm));
            this.radBtnPrdState = new System.Windows.Forms.RadioButton();
            this.radBtnPrd = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.radBtnPrdStock = new System.Windows.Forms.RadioButton();
            this.pnlPro = new NetShop.Controls.MyPanel();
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
            this.myGroupBox1.SuspendLayout();
            this.pnlPro.SuspendLayout();
            this.SuspendLayout();
            // 
            // radBtnPrdState
            // 
            this.radBtnPrdState.AutoSize = true;
            this.radBtnPrdState.Location = new System.Drawing.Point(13, 16);
            this.radBtnPrdState.Name = "radBtnPrdState";
            this.radBtnPrdState.Size = new System.Drawing.Size(95, 16);
            this.radBtnPrdState.TabIndex = 0;
            this.radBtnPrdState.Text = "更新商品状态";
            this.radBtnPrdState.UseVisualStyleBackColor = true;
            // 
            // radBtnPrd
            // 
            this.radBtnPrd.AutoSize = true;
            this.radBtnPrd.Location = new System.Drawing.Point(13, 62);
            this.radBtnPrd.Name = "radBtnPrd";
            this.radBtnPrd.Size = new System.Drawing.Size(95, 16);
            this.radBtnPrd.TabIndex = 1;
            this.radBtnPrd.Text = "更新商品详情";
            this.radBtnPrd.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 265);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(497, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "把网上商品的状态更新到本地，你也可用通过新建下载任务-商品-仅下载商品状态实现此操作";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(154, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "执行速度很快";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(18, 291);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(521, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "注意：更新后非线上商品（不包括待上传新商品）将被移动到已删除商品，你可以从已删除中还原";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(154, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "执行速度慢";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(377, 339);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 21);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(459, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.label3);
            this.myGroupBox1.Controls.Add(this.radBtnPrdStock);
            this.myGroupBox1.Controls.Add(this.pnlPro);
            this.myGroupBox1.Controls.Add(this.radBtnPrd);
            this.myGroupBox1.Controls.Add(this.radBtnPrdState);
            this.myGroupBox1.Controls.Add(this.label2);
            this.myGroupBox1.Controls.Add(this.label6);
            this.myGroupBox1.Location = new System.Drawing.Point(14, 3);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(520, 247);
            this.myGroupBox1.TabIndex = 10;
            this.myGroupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(154, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "执行速度很快";
            // 
            // radBtnPrdStock
            // 
            this.radBtnPrdStock.AutoSize = true;
            this.radBtnPrdStock.Location = new System.Drawing.Point(13, 39);
            this.radBtnPrdStock.Name = "radBtnPrdStock";
            this.radBtnPrdStock.Size = new System.Drawing.Size(95, 16);
            this.radBtnPrdStock.TabIndex = 9;
            this.radBtnPrdStock.Text = "更新商品库存";
            this.radBtnPrdStock.UseVisualStyleBackColor = true;
            // 
            // pnlPro
            // 
            this.pnlPro.Controls.Add(this.myLabel1);
            this.pnlPro.Controls.Add(this.dtpEndTime);
            this.pnlPro.Controls.Add(this.dtpStartTime);
            this.pnlPro.Controls.Add(this.lblDeList);
            this.pnlPro.Controls.Add(this.txtProductName);
            this.pnlPro.Controls.Add(this.cmbRecommend);
            this.pnlPro.Controls.Add(this.cmbProductStatus);
            this.pnlPro.Controls.Add(this.cmbShopCategory);
            this.pnlPro.Controls.Add(this.lblProductName);
            this.pnlPro.Controls.Add(this.lblRecommend);
            this.pnlPro.Controls.Add(this.lblProductStatus);
            this.pnlPro.Controls.Add(this.lblShopCategory);
            this.pnlPro.Location = new System.Drawing.Point(6, 79);
            this.pnlPro.Name = "pnlPro";
            this.pnlPro.Size = new System.Drawing.Size(502, 162);
            this.pnlPro.TabIndex = 8;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(205, 67);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(17, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 39;
            this.myLabel1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Checked = false;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(228, 61);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowCheckBox = true;
            this.dtpEndTime.Size = new System.Drawing.Size(120, 21);
            this.dtpEndTime.TabIndex = 38;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Checked = false;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd ";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(73, 61);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowCheckBox = true;
            this.dtpStartTime.Size = new System.Drawing.Size(120, 21);
            this.dtpStartTime.TabIndex = 37;
            // 
            // lblDeList
            // 
            this.lblDeList.AutoSize = true;
            this.lblDeList.Location = new System.Drawing.Point(14, 67);
            this.lblDeList.Name = "lblDeList";
            this.lblDeList.ShowSuffix = false;
            this.lblDeList.Size = new System.Drawing.Size(53, 12);
            this.lblDeList.SuffixColor = System.Drawing.Color.Red;
            this.lblDeList.SuffixText = "";
            this.lblDeList.TabIndex = 36;
            this.lblDeList.Text = "下架时间";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(73, 114);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(274, 21);
            this.txtProductName.TabIndex = 34;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // cmbRecommend
            // 
            this.cmbRecommend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecommend.FormattingEnabled = true;
            this.cmbRecommend.Location = new System.Drawing.Point(74, 35);
            this.cmbRecommend.Name = "cmbRecommend";
            this.cmbRecommend.Size = new System.Drawing.Size(169, 20);
            this.cmbRecommend.TabIndex = 35;
            // 
            // cmbProductStatus
            // 
            this.cmbProductStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductStatus.FormattingEnabled = true;
            this.cmbProductStatus.Location = new System.Drawing.Point(74, 9);
            this.cmbProductStatus.Name = "cmbProductStatus";
            this.cmbProductStatus.Size = new System.Drawing.Size(169, 20);
            this.cmbProductStatus.TabIndex = 32;
            this.cmbProductStatus.SelectedIndexChanged += new System.EventHandler(this.cmbProductStatus_SelectedIndexChanged);
            // 
            // cmbShopCategory
            // 
            this.cmbShopCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopCategory.FormattingEnabled = true;
            this.cmbShopCategory.Location = new System.Drawing.Point(73, 88);
            this.cmbShopCategory.Name = "cmbShopCategory";
            this.cmbShopCategory.Size = new System.Drawing.Size(275, 20);
            this.cmbShopCategory.TabIndex = 30;
            this.cmbShopCategory.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbShopCategory_MouseClick);
            this.cmbShopCategory.SelectedIndexChanged += new System.EventHandler(this.cmbShopCategory_SelectedIndexChanged);
            this.cmbShopCategory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbShopCategory_KeyDown);
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(14, 117);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.ShowSuffix = false;
            this.lblProductName.Size = new System.Drawing.Size(53, 12);
            this.lblProductName.SuffixColor = System.Drawing.Color.Red;
            this.lblProductName.SuffixText = "";
            this.lblProductName.TabIndex = 33;
            this.lblProductName.Text = "商品名称";
            // 
            // lblRecommend
            // 
            this.lblRecommend.AutoSize = true;
            this.lblRecommend.Location = new System.Drawing.Point(15, 38);
            this.lblRecommend.Name = "lblRecommend";
            this.lblRecommend.ShowSuffix = false;
            this.lblRecommend.Size = new System.Drawing.Size(53, 12);
            this.lblRecommend.SuffixColor = System.Drawing.Color.Red;
            this.lblRecommend.SuffixText = "";
            this.lblRecommend.TabIndex = 31;
            this.lblRecommend.Text = "橱窗推荐";
            // 
            // lblProductStatus
            // 
            this.lblProductStatus.AutoSize = true;
            this.lblProductStatus.Location = new System.Drawing.Point(15, 12);
            this.lblProductStatus.Name = "lblProductStatus";
            this.lblProductStatus.ShowSuffix = false;
            this.lblProductStatus.Size = new System.Drawing.Size(53, 12);
            this.lblProductStatus.SuffixColor = System.Drawing.Color.Red;
            this.lblProductStatus.SuffixText = "";
            this.lblProductStatus.TabIndex = 29;
            this.lblProductStatus.Text = "商品状态";
            // 
            // lblShopCategory
            // 
            this.lblShopCategory.AutoSize = true;
            this.lblShopCategory.Location = new System.Drawing.Point(2, 91);
            this.lblShopCategory.Name = "lblShopCategory";
            this.lblShopCategory.ShowSuffix = false;
            this.lblShopCategory.Size = new System.Drawing.Size(65, 12);
            this.lblShopCategory.SuffixColor = System.Drawing.Color.Red;
            this.lblShopCategory.SuffixText = "";
            this.lblShopCategory.TabIndex = 28;
            this.lblShopCategory.Text = "自定义分类";
            // 
            // DownloadPrdOrPrdStateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 398);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadPrdOrPrdStateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新";
            this.Load += new System.EventHandler(this.DownloadPrdOrPrdStateForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.pnlPro.ResumeLayout(false);
            this.pnlPro.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radBtnPrdState;
        private System.Windows.Forms.RadioButton radBtnPrd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyPanel pnlPro;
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
        private System.Windows.Forms.RadioButton radBtnPrdStock;
        private System.Windows.Forms.Label label3;
    }
}
