namespace NetShop.Client
{
    partial class ImageUCL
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
            if (disposing && components != null)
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.btn_close = new System.Windows.Forms.Button();
            this.dgv_itemPic = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.myPanel3 = new NetShop.Controls.MyPanel();
            this.lb_returnText = new NetShop.Controls.MyLabel();
            this.cmbShopSelector = new NetShop.Controls.MyImageComboBox();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myToolTip1 = new NetShop.Controls.MyToolTip();
            this.ProgressBarUCL1 = new NetShop.Client.ProgressBarUCL();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.validCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notExistCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editPrd = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Viewer = new System.Windows.Forms.DataGridViewLinkColumn();
            this.showUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemPic)).BeginInit();
            this.myPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel1.Controls.Add(this.btn_close);
            this.myPanel1.Controls.Add(this.dgv_itemPic);
            this.myPanel1.Controls.Add(this.myPanel3);
            this.myPanel1.Location = new System.Drawing.Point(0, 70);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(794, 440);
            this.myPanel1.TabIndex = 79;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(709, 408);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 77;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // dgv_itemPic
            // 
            this.dgv_itemPic.AllowUserToAddRows = false;
            this.dgv_itemPic.AllowUserToDeleteRows = false;
            this.dgv_itemPic.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgv_itemPic.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_itemPic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_itemPic.BackgroundColor = System.Drawing.Color.White;
            this.dgv_itemPic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_itemPic.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_itemPic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_itemPic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_itemPic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prdName,
            this.shopId,
            this.productId,
            this.picNum,
            this.validCount,
            this.notExistCount,
            this.editPrd,
            this.Viewer,
            this.showUrl});
            this.dgv_itemPic.Location = new System.Drawing.Point(8, 30);
            this.dgv_itemPic.Name = "dgv_itemPic";
            this.dgv_itemPic.ReadOnly = true;
            this.dgv_itemPic.RowHeadersWidth = 60;
            this.dgv_itemPic.RowTemplate.Height = 18;
            this.dgv_itemPic.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_itemPic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_itemPic.Size = new System.Drawing.Size(776, 372);
            this.dgv_itemPic.TabIndex = 3;
            this.dgv_itemPic.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_itemPic_CellMouseClick);
            // 
            // myPanel3
            // 
            this.myPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel3.Controls.Add(this.lb_returnText);
            this.myPanel3.Controls.Add(this.cmbShopSelector);
            this.myPanel3.Controls.Add(this.myLabel1);
            this.myPanel3.Location = new System.Drawing.Point(8, 1);
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Size = new System.Drawing.Size(776, 28);
            this.myPanel3.TabIndex = 76;
            // 
            // lb_returnText
            // 
            this.lb_returnText.AutoSize = true;
            this.lb_returnText.ForeColor = System.Drawing.Color.Blue;
            this.lb_returnText.Location = new System.Drawing.Point(223, 6);
            this.lb_returnText.Name = "lb_returnText";
            this.lb_returnText.ShowSuffix = false;
            this.lb_returnText.Size = new System.Drawing.Size(305, 12);
            this.lb_returnText.SuffixColor = System.Drawing.Color.Red;
            this.lb_returnText.SuffixText = "";
            this.lb_returnText.TabIndex = 40;
            this.lb_returnText.Text = "检测结果受网速和图片大小影响，以下检测结果仅供参考";
            // 
            // cmbShopSelector
            // 
            this.cmbShopSelector.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShopSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShopSelector.FormattingEnabled = true;
            this.cmbShopSelector.ImageList = null;
            this.cmbShopSelector.ItemHeight = 15;
            this.cmbShopSelector.Location = new System.Drawing.Point(36, 2);
            this.cmbShopSelector.Name = "cmbShopSelector";
            this.cmbShopSelector.Size = new System.Drawing.Size(180, 21);
            this.cmbShopSelector.TabIndex = 2;
            this.cmbShopSelector.SelectedIndexChanged += new System.EventHandler(this.cmbShopSelector_SelectedIndexChanged);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(4, 6);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 38;
            this.myLabel1.Text = "网店";
            // 
            // ProgressBarUCL1
            // 
            this.ProgressBarUCL1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBarUCL1.Font = new System.Drawing.Font("宋体", 9F);
            this.ProgressBarUCL1.ForeColor = System.Drawing.Color.Black;
            this.ProgressBarUCL1.Location = new System.Drawing.Point(0, 0);
            this.ProgressBarUCL1.Name = "ProgressBarUCL1";
            this.ProgressBarUCL1.Size = new System.Drawing.Size(794, 70);
            this.ProgressBarUCL1.TabIndex = 1;
            this.ProgressBarUCL1.Tag = "2";
            // 
            // prdName
            // 
            this.prdName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.prdName.DefaultCellStyle = dataGridViewCellStyle3;
            this.prdName.HeaderText = "商品名称";
            this.prdName.MinimumWidth = 250;
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            this.prdName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // shopId
            // 
            this.shopId.HeaderText = "shopId";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // productId
            // 
            this.productId.HeaderText = "productId";
            this.productId.Name = "productId";
            this.productId.ReadOnly = true;
            this.productId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.productId.Visible = false;
            // 
            // picNum
            // 
            this.picNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.picNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.picNum.FillWeight = 20F;
            this.picNum.HeaderText = "图片总数";
            this.picNum.MinimumWidth = 10;
            this.picNum.Name = "picNum";
            this.picNum.ReadOnly = true;
            this.picNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // validCount
            // 
            this.validCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.validCount.DefaultCellStyle = dataGridViewCellStyle5;
            this.validCount.FillWeight = 20F;
            this.validCount.HeaderText = "显示正确";
            this.validCount.MinimumWidth = 10;
            this.validCount.Name = "validCount";
            this.validCount.ReadOnly = true;
            this.validCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.validCount.Visible = false;
            // 
            // notExistCount
            // 
            this.notExistCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.notExistCount.DefaultCellStyle = dataGridViewCellStyle6;
            this.notExistCount.FillWeight = 20F;
            this.notExistCount.HeaderText = "显示错误";
            this.notExistCount.MinimumWidth = 10;
            this.notExistCount.Name = "notExistCount";
            this.notExistCount.ReadOnly = true;
            this.notExistCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // editPrd
            // 
            this.editPrd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.editPrd.DefaultCellStyle = dataGridViewCellStyle7;
            this.editPrd.FillWeight = 20F;
            this.editPrd.HeaderText = "编辑";
            this.editPrd.Name = "editPrd";
            this.editPrd.ReadOnly = true;
            this.editPrd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.editPrd.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // Viewer
            // 
            this.Viewer.HeaderText = "查看";
            this.Viewer.Name = "Viewer";
            this.Viewer.ReadOnly = true;
            this.Viewer.Width = 50;
            // 
            // showUrl
            // 
            this.showUrl.HeaderText = "showUrl";
            this.showUrl.Name = "showUrl";
            this.showUrl.ReadOnly = true;
            this.showUrl.Visible = false;
            // 
            // ImageUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.ProgressBarUCL1);
            this.Name = "ImageUCL";
            this.Size = new System.Drawing.Size(794, 510);
            this.Tag = "2";
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemPic)).EndInit();
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private NetShop.Client.ProgressBarUCL ProgressBarUCL1;
        private NetShop.Controls.MyToolTip myToolTip1;
        private NetShop.Controls.MyPanel myPanel3;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgv_itemPic;
        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyImageComboBox cmbShopSelector;
        private NetShop.Controls.MyLabel lb_returnText;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn productId;
        private System.Windows.Forms.DataGridViewTextBoxColumn picNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn validCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn notExistCount;
        private System.Windows.Forms.DataGridViewLinkColumn editPrd;
        private System.Windows.Forms.DataGridViewLinkColumn Viewer;
        private System.Windows.Forms.DataGridViewTextBoxColumn showUrl;

    }
}
