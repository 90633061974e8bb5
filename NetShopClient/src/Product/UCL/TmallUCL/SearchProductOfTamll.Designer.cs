namespace NetShop.Client.Product.UCL.TmallUCL
{
    partial class SearchProductOfTamll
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myPanel1 = new NetShop.Controls.MyPanel();
            this.dgvSearchResult = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysSortId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShowUrl = new System.Windows.Forms.DataGridViewLinkColumn();
            this.get = new System.Windows.Forms.DataGridViewButtonColumn();
            this.upload = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnSelect = new NetShop.Controls.MyButton();
            this.cobSort = new NetShop.Controls.MyComboBox();
            this.btn_Search = new NetShop.Controls.MyButton();
            this.txt_Keys = new NetShop.Controls.MyTextBox();
            this.btnDownloadPts = new NetShop.Controls.MyButton();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).BeginInit();
            this.SuspendLayout();
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.dgvSearchResult);
            this.myPanel1.Location = new System.Drawing.Point(7, 66);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(790, 368);
            this.myPanel1.TabIndex = 5;
            // 
            // dgvSearchResult
            // 
            this.dgvSearchResult.AllowUserToAddRows = false;
            this.dgvSearchResult.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvSearchResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchResult.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSearchResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSearchResult.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.url,
            this.sysSortId,
            this.name,
            this.brand,
            this.code,
            this.price,
            this.ShowUrl,
            this.get,
            this.upload});
            this.dgvSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearchResult.Location = new System.Drawing.Point(0, 0);
            this.dgvSearchResult.Name = "dgvSearchResult";
            this.dgvSearchResult.ReadOnly = true;
            this.dgvSearchResult.RowHeadersWidth = 65;
            this.dgvSearchResult.RowTemplate.Height = 18;
            this.dgvSearchResult.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearchResult.Size = new System.Drawing.Size(790, 368);
            this.dgvSearchResult.TabIndex = 12;
            this.dgvSearchResult.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSearchResult_CellMouseClick);
            // 
            // id
            // 
            this.id.HeaderText = "产品id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // url
            // 
            this.url.FillWeight = 85F;
            this.url.HeaderText = "查看";
            this.url.Name = "url";
            this.url.ReadOnly = true;
            this.url.Visible = false;
            // 
            // sysSortId
            // 
            this.sysSortId.HeaderText = "类目id";
            this.sysSortId.Name = "sysSortId";
            this.sysSortId.ReadOnly = true;
            this.sysSortId.Visible = false;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.HeaderText = "产品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // brand
            // 
            this.brand.HeaderText = "品牌";
            this.brand.Name = "brand";
            this.brand.ReadOnly = true;
            // 
            // code
            // 
            this.code.HeaderText = "货号";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            // 
            // price
            // 
            this.price.HeaderText = "市场价格(元)";
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Width = 125;
            // 
            // ShowUrl
            // 
            this.ShowUrl.HeaderText = "查看";
            this.ShowUrl.Name = "ShowUrl";
            this.ShowUrl.ReadOnly = true;
            this.ShowUrl.Width = 85;
            // 
            // get
            // 
            this.get.HeaderText = "获取";
            this.get.Name = "get";
            this.get.ReadOnly = true;
            this.get.Width = 85;
            // 
            // upload
            // 
            this.upload.HeaderText = "上传";
            this.upload.Name = "upload";
            this.upload.ReadOnly = true;
            this.upload.Width = 85;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(664, 11);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(134, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "选类目";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // cobSort
            // 
            this.cobSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobSort.FormattingEnabled = true;
            this.cobSort.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.cobSort.Location = new System.Drawing.Point(7, 13);
            this.cobSort.Name = "cobSort";
            this.cobSort.Size = new System.Drawing.Size(651, 20);
            this.cobSort.TabIndex = 3;
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(740, 39);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(55, 23);
            this.btn_Search.TabIndex = 1;
            this.btn_Search.Text = "搜索";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // txt_Keys
            // 
            this.txt_Keys.Location = new System.Drawing.Point(7, 39);
            this.txt_Keys.Name = "txt_Keys";
            this.txt_Keys.ShowWaterMark = false;
            this.txt_Keys.Size = new System.Drawing.Size(651, 21);
            this.txt_Keys.TabIndex = 0;
            this.txt_Keys.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_Keys.WaterMarkText = "";
            // 
            // btnDownloadPts
            // 
            this.btnDownloadPts.Location = new System.Drawing.Point(667, 39);
            this.btnDownloadPts.Name = "btnDownloadPts";
            this.btnDownloadPts.Size = new System.Drawing.Size(67, 23);
            this.btnDownloadPts.TabIndex = 1;
            this.btnDownloadPts.Text = "下载产品";
            this.btnDownloadPts.UseVisualStyleBackColor = true;
            this.btnDownloadPts.Click += new System.EventHandler(this.btnDownloadPts_Click);
            // 
            // SearchProductOfTamll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.cobSort);
            this.Controls.Add(this.btnDownloadPts);
            this.Controls.Add(this.btn_Search);
            this.Controls.Add(this.txt_Keys);
            this.Name = "SearchProductOfTamll";
            this.Size = new System.Drawing.Size(800, 437);
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NetShop.Controls.MyTextBox txt_Keys;
        private NetShop.Controls.MyButton btn_Search;
        private NetShop.Controls.MyButton btnSelect;
        private NetShop.Controls.MyComboBox cobSort;
        private System.Data.DataTable searchResultDt;
        private NetShop.Client.Controller.ProductBaseController productBaseController;
        private NetShop.Client.Controller.Tmall.TmallProductControl tmallProductControl;

        private NetShop.Controls.MyPanel myPanel1;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvSearchResult;

        private int SysId = 1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn url;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysSortId;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewLinkColumn ShowUrl;
        private NetShop.Client.Controller.ShopController shopController;
        private System.Windows.Forms.DataGridViewButtonColumn get;
        private System.Windows.Forms.DataGridViewButtonColumn upload;
        private NetShop.Controls.MyButton btnDownloadPts;
    }

}
