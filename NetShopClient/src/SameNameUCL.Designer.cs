namespace NetShop.Client
{
    partial class SameNameUCL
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv_itemCount = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sellerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_sameName = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.chkSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.image = new System.Windows.Forms.DataGridViewImageColumn();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sameNameID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crtDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.look = new System.Windows.Forms.DataGridViewLinkColumn();
            this.changeName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.SameShopId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.showUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.txt_productName = new NetShop.Controls.MyTextBox();
            this.myLabel7 = new NetShop.Controls.MyLabel();
            this.myPanel2 = new NetShop.Controls.MyPanel();
            this.btnQuery = new NetShop.Controls.MyButton();
            this.btn_DelteSameProduct = new NetShop.Controls.MyButton();
            this.rdbProductName = new NetShop.Controls.MyRadioButton();
            this.rdbSellerCode = new NetShop.Controls.MyRadioButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_delete = new NetShop.Controls.MyButton();
            this.myToolTip1 = new NetShop.Controls.MyToolTip();
            this.ProgressBarUCL1 = new NetShop.Client.ProgressBarUCL();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sameName)).BeginInit();
            this.myPanel2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_itemCount
            // 
            this.dgv_itemCount.AllowUserToAddRows = false;
            this.dgv_itemCount.AllowUserToDeleteRows = false;
            this.dgv_itemCount.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgv_itemCount.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_itemCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_itemCount.BackgroundColor = System.Drawing.Color.White;
            this.dgv_itemCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_itemCount.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_itemCount.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_itemCount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_itemCount.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.shopId,
            this.productName,
            this.sellerCode,
            this.shopName,
            this.Num});
            this.dgv_itemCount.Location = new System.Drawing.Point(8, 30);
            this.dgv_itemCount.MultiSelect = false;
            this.dgv_itemCount.Name = "dgv_itemCount";
            this.dgv_itemCount.ReadOnly = true;
            this.dgv_itemCount.RowHeadersWidth = 60;
            this.dgv_itemCount.RowTemplate.Height = 18;
            this.dgv_itemCount.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_itemCount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_itemCount.Size = new System.Drawing.Size(776, 207);
            this.dgv_itemCount.TabIndex = 4;
            this.dgv_itemCount.SelectionChanged += new System.EventHandler(this.dgv_itemCount_SelectionChanged);
            // 
            // Id
            // 
            this.Id.HeaderText = "id";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Id.Visible = false;
            // 
            // shopId
            // 
            this.shopId.HeaderText = "shopId";
            this.shopId.Name = "shopId";
            this.shopId.ReadOnly = true;
            this.shopId.Visible = false;
            // 
            // productName
            // 
            this.productName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.productName.DefaultCellStyle = dataGridViewCellStyle3;
            this.productName.HeaderText = "重复商品名称";
            this.productName.MinimumWidth = 400;
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            this.productName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sellerCode
            // 
            this.sellerCode.HeaderText = "商家编码";
            this.sellerCode.MinimumWidth = 200;
            this.sellerCode.Name = "sellerCode";
            this.sellerCode.ReadOnly = true;
            this.sellerCode.Width = 200;
            // 
            // shopName
            // 
            this.shopName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.shopName.FillWeight = 50F;
            this.shopName.HeaderText = "网店";
            this.shopName.MinimumWidth = 100;
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            // 
            // Num
            // 
            this.Num.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Num.DefaultCellStyle = dataGridViewCellStyle4;
            this.Num.FillWeight = 30F;
            this.Num.HeaderText = "存在记录数";
            this.Num.MinimumWidth = 100;
            this.Num.Name = "Num";
            this.Num.ReadOnly = true;
            this.Num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgv_sameName
            // 
            this.dgv_sameName.AllowUserToAddRows = false;
            this.dgv_sameName.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            this.dgv_sameName.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_sameName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_sameName.BackgroundColor = System.Drawing.Color.White;
            this.dgv_sameName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_sameName.CheckBoxColumnVisible = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_sameName.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgv_sameName.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_sameName.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chkSelected,
            this.name,
            this.image,
            this.code,
            this.sameNameID,
            this.productId,
            this.crtDate,
            this.itemState,
            this.look,
            this.changeName,
            this.del,
            this.SameShopId,
            this.showUrl});
            this.dgv_sameName.Location = new System.Drawing.Point(8, 18);
            this.dgv_sameName.Name = "dgv_sameName";
            this.dgv_sameName.ReadOnly = true;
            this.dgv_sameName.RowHeadersWidth = 60;
            this.dgv_sameName.RowTemplate.Height = 60;
            this.dgv_sameName.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_sameName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_sameName.Size = new System.Drawing.Size(776, 140);
            this.dgv_sameName.TabIndex = 5;
            this.dgv_sameName.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_sameName_CellMouseClick);
            // 
            // chkSelected
            // 
            this.chkSelected.Frozen = true;
            this.chkSelected.HeaderText = "";
            this.chkSelected.Name = "chkSelected";
            this.chkSelected.ReadOnly = true;
            this.chkSelected.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.chkSelected.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.chkSelected.Width = 20;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.name.DefaultCellStyle = dataGridViewCellStyle7;
            this.name.Frozen = true;
            this.name.HeaderText = "商品名称";
            this.name.MinimumWidth = 250;
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 256;
            // 
            // image
            // 
            this.image.Frozen = true;
            this.image.HeaderText = "商品图片";
            this.image.MinimumWidth = 60;
            this.image.Name = "image";
            this.image.ReadOnly = true;
            this.image.Width = 60;
            // 
            // code
            // 
            this.code.HeaderText = "商家编码";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.Visible = false;
            // 
            // sameNameID
            // 
            this.sameNameID.HeaderText = "sameNameID";
            this.sameNameID.Name = "sameNameID";
            this.sameNameID.ReadOnly = true;
            this.sameNameID.Visible = false;
            // 
            // productId
            // 
            this.productId.HeaderText = "productId";
            this.productId.Name = "productId";
            this.productId.ReadOnly = true;
            this.productId.Visible = false;
            // 
            // crtDate
            // 
            this.crtDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.crtDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.crtDate.FillWeight = 50F;
            this.crtDate.HeaderText = "创建时间";
            this.crtDate.MinimumWidth = 80;
            this.crtDate.Name = "crtDate";
            this.crtDate.ReadOnly = true;
            // 
            // itemState
            // 
            this.itemState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.itemState.FillWeight = 50F;
            this.itemState.HeaderText = "商品状态";
            this.itemState.MinimumWidth = 60;
            this.itemState.Name = "itemState";
            this.itemState.ReadOnly = true;
            this.itemState.Width = 60;
            // 
            // look
            // 
            this.look.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.look.DefaultCellStyle = dataGridViewCellStyle9;
            this.look.FillWeight = 20F;
            this.look.HeaderText = "查看";
            this.look.Name = "look";
            this.look.ReadOnly = true;
            this.look.VisitedLinkColor = System.Drawing.Color.Blue;
            this.look.Width = 35;
            // 
            // changeName
            // 
            this.changeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.changeName.DefaultCellStyle = dataGridViewCellStyle10;
            this.changeName.FillWeight = 20F;
            this.changeName.HeaderText = "改名";
            this.changeName.MinimumWidth = 60;
            this.changeName.Name = "changeName";
            this.changeName.ReadOnly = true;
            this.changeName.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // del
            // 
            this.del.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.del.DefaultCellStyle = dataGridViewCellStyle11;
            this.del.FillWeight = 20F;
            this.del.HeaderText = "删除";
            this.del.MinimumWidth = 60;
            this.del.Name = "del";
            this.del.ReadOnly = true;
            this.del.Visible = false;
            this.del.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // SameShopId
            // 
            this.SameShopId.HeaderText = "SameShopId";
            this.SameShopId.Name = "SameShopId";
            this.SameShopId.ReadOnly = true;
            this.SameShopId.Visible = false;
            // 
            // showUrl
            // 
            this.showUrl.HeaderText = "showUrl";
            this.showUrl.Name = "showUrl";
            this.showUrl.ReadOnly = true;
            this.showUrl.Visible = false;
            // 
            // myLabel2
            // 
            this.myLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(5, 3);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(77, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 52;
            this.myLabel2.Text = "重复商品详情";
            // 
            // txt_productName
            // 
            this.txt_productName.Location = new System.Drawing.Point(318, 2);
            this.txt_productName.Name = "txt_productName";
            this.txt_productName.ShowWaterMark = false;
            this.txt_productName.Size = new System.Drawing.Size(237, 21);
            this.txt_productName.TabIndex = 2;
            this.txt_productName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txt_productName.WaterMarkText = "";
            this.txt_productName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_productName_KeyDown);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Location = new System.Drawing.Point(253, 8);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.ShowSuffix = false;
            this.myLabel7.Size = new System.Drawing.Size(53, 12);
            this.myLabel7.SuffixColor = System.Drawing.Color.Red;
            this.myLabel7.SuffixText = "";
            this.myLabel7.TabIndex = 55;
            this.myLabel7.Text = "商品名称";
            // 
            // myPanel2
            // 
            this.myPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myPanel2.Controls.Add(this.btnQuery);
            this.myPanel2.Controls.Add(this.btn_DelteSameProduct);
            this.myPanel2.Controls.Add(this.rdbProductName);
            this.myPanel2.Controls.Add(this.rdbSellerCode);
            this.myPanel2.Controls.Add(this.txt_productName);
            this.myPanel2.Controls.Add(this.myLabel7);
            this.myPanel2.Location = new System.Drawing.Point(8, 1);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(776, 28);
            this.myPanel2.TabIndex = 58;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Image = global::NetShop.Client.Properties.Resources.工作区_查找;
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnQuery.Location = new System.Drawing.Point(561, 2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(60, 23);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btn_DelteSameProduct
            // 
            this.btn_DelteSameProduct.Location = new System.Drawing.Point(627, 3);
            this.btn_DelteSameProduct.Name = "btn_DelteSameProduct";
            this.btn_DelteSameProduct.Size = new System.Drawing.Size(146, 23);
            this.btn_DelteSameProduct.TabIndex = 59;
            this.btn_DelteSameProduct.Text = "批量删除 (标准版可用)";
            this.myToolTip1.SetToolTip(this.btn_DelteSameProduct, "点击此处，批量删除用户新增的商品中与网上原有商品的名字和商家编码相同的商品。标准版可用。");
            this.btn_DelteSameProduct.UseVisualStyleBackColor = true;
            this.btn_DelteSameProduct.Click += new System.EventHandler(this.btn_DelteSameProduct_Click);
            // 
            // rdbProductName
            // 
            this.rdbProductName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.rdbProductName.Checked = true;
            this.rdbProductName.ForeColor = System.Drawing.Color.Black;
            this.rdbProductName.Location = new System.Drawing.Point(20, 2);
            this.rdbProductName.Name = "rdbProductName";
            this.rdbProductName.Size = new System.Drawing.Size(80, 23);
            this.rdbProductName.TabIndex = 4;
            this.rdbProductName.TabStop = true;
            this.rdbProductName.Text = "商品名称";
            this.rdbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbProductName.UseVisualStyleBackColor = true;
            this.rdbProductName.CheckedChanged += new System.EventHandler(this.rdbProductName_CheckedChanged);
            // 
            // rdbSellerCode
            // 
            this.rdbSellerCode.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.rdbSellerCode.ForeColor = System.Drawing.Color.Black;
            this.rdbSellerCode.Location = new System.Drawing.Point(115, 2);
            this.rdbSellerCode.Name = "rdbSellerCode";
            this.rdbSellerCode.Size = new System.Drawing.Size(80, 23);
            this.rdbSellerCode.TabIndex = 5;
            this.rdbSellerCode.Text = "商家编码";
            this.rdbSellerCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdbSellerCode.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 70);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgv_itemCount);
            this.splitContainer1.Panel1.Controls.Add(this.myPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btn_close);
            this.splitContainer1.Panel2.Controls.Add(this.btn_delete);
            this.splitContainer1.Panel2.Controls.Add(this.myLabel2);
            this.splitContainer1.Panel2.Controls.Add(this.dgv_sameName);
            this.splitContainer1.Size = new System.Drawing.Size(791, 500);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 57;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_close.Location = new System.Drawing.Point(709, 165);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 57;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_delete.Location = new System.Drawing.Point(10, 165);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_delete.TabIndex = 58;
            this.btn_delete.Text = "删除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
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
            this.ProgressBarUCL1.TabIndex = 10;
            this.ProgressBarUCL1.Tag = "3";
            // 
            // SameNameUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProgressBarUCL1);
            this.Controls.Add(this.splitContainer1);
            this.Name = "SameNameUCL";
            this.Size = new System.Drawing.Size(794, 510);
            this.Tag = "3";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_itemCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sameName)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        #region 页面数据定义
        private NetShop.Controls.MyDataGridViewWithCheckBox dgv_itemCount;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgv_sameName;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyTextBox txt_productName;
        private NetShop.Controls.MyLabel myLabel7;
        private NetShop.Controls.MyButton btnQuery;
        private NetShop.Controls.MyPanel myPanel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NetShop.Client.ProgressBarUCL ProgressBarUCL1;
        private NetShop.Controls.MyToolTip myToolTip1;
        private System.Windows.Forms.Button btn_close;
        private NetShop.Controls.MyRadioButton rdbProductName;
        private NetShop.Controls.MyRadioButton rdbSellerCode;
        private NetShop.Controls.MyButton btn_delete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chkSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewImageColumn image;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn sameNameID;
        private System.Windows.Forms.DataGridViewTextBoxColumn productId;
        private System.Windows.Forms.DataGridViewTextBoxColumn crtDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemState;
        private System.Windows.Forms.DataGridViewLinkColumn look;
        private System.Windows.Forms.DataGridViewLinkColumn changeName;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private System.Windows.Forms.DataGridViewTextBoxColumn SameShopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn showUrl;
        private NetShop.Controls.MyButton btn_DelteSameProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopId;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn sellerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Num;
        #endregion
    }
}
