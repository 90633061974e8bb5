namespace NetShop.Client
{
    partial class AddProductAssociationForm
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSearch = new NetShop.Controls.MyButton();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.dvSearchList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopSortNames = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtProductName = new NetShop.Controls.MyTextBox();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.cmbShop = new NetShop.Controls.MyImageComboBox();
            this.txtCode = new NetShop.Controls.MyTextBox();
            this.lblCode = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dvSearchList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(640, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(12, 9);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(29, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 1;
            this.myLabel1.Text = "网店";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(395, 9);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(53, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 3;
            this.myLabel2.Text = "商品名称";
            // 
            // dvSearchList
            // 
            this.dvSearchList.AllowUserToAddRows = false;
            this.dvSearchList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dvSearchList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dvSearchList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dvSearchList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dvSearchList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dvSearchList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dvSearchList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dvSearchList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.id,
            this.shop,
            this.name,
            this.shopSortNames});
            this.dvSearchList.Location = new System.Drawing.Point(12, 32);
            this.dvSearchList.Name = "dvSearchList";
            this.dvSearchList.ReadOnly = true;
            this.dvSearchList.RowHeadersWidth = 65;
            this.dvSearchList.RowTemplate.Height = 18;
            this.dvSearchList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dvSearchList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dvSearchList.Size = new System.Drawing.Size(703, 253);
            this.dvSearchList.TabIndex = 5;
            this.dvSearchList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dvSearchList_CellClick);
            // 
            // check
            // 
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.check.Width = 80;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // shop
            // 
            this.shop.DataPropertyName = "shopName";
            this.shop.HeaderText = "网店";
            this.shop.Name = "shop";
            this.shop.ReadOnly = true;
            this.shop.Width = 150;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "商品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 250;
            // 
            // shopSortNames
            // 
            this.shopSortNames.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.shopSortNames.DataPropertyName = "shopSortNames";
            this.shopSortNames.HeaderText = "自定义分类";
            this.shopSortNames.Name = "shopSortNames";
            this.shopSortNames.ReadOnly = true;
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(454, 6);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ShowWaterMark = false;
            this.txtProductName.Size = new System.Drawing.Size(174, 21);
            this.txtProductName.TabIndex = 6;
            this.txtProductName.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtProductName.WaterMarkText = "";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(553, 291);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(640, 291);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbShop
            // 
            this.cmbShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShop.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbShop.FormattingEnabled = true;
            this.cmbShop.ImageList = null;
            this.cmbShop.Location = new System.Drawing.Point(47, 6);
            this.cmbShop.MaximumSize = new System.Drawing.Size(150, 0);
            this.cmbShop.Name = "cmbShop";
            this.cmbShop.Size = new System.Drawing.Size(150, 22);
            this.cmbShop.TabIndex = 9;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(259, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.ShowWaterMark = false;
            this.txtCode.Size = new System.Drawing.Size(130, 21);
            this.txtCode.TabIndex = 13;
            this.txtCode.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCode.WaterMarkText = "";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(200, 10);
            this.lblCode.Name = "lblCode";
            this.lblCode.ShowSuffix = false;
            this.lblCode.Size = new System.Drawing.Size(53, 12);
            this.lblCode.SuffixColor = System.Drawing.Color.Red;
            this.lblCode.SuffixText = "";
            this.lblCode.TabIndex = 12;
            this.lblCode.Text = "商家编码";
            // 
            // AddProductAssociationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 326);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.cmbShop);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtProductName);
            this.Controls.Add(this.dvSearchList);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnSearch);
            this.Name = "AddProductAssociationForm";
            this.ShowInTaskbar = false;
            this.Text = "添加关联商品";
            ((System.ComponentModel.ISupportInitialize)(this.dvSearchList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private NetShop.Controls.MyButton btnSearch;
        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyDataGridViewWithCheckBox dvSearchList;
        private NetShop.Controls.MyTextBox txtProductName;
        private NetShop.Controls.MyButton btnOk;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyImageComboBox cmbShop;
        private System.Windows.Forms.DataGridViewCheckBoxColumn check;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn shop;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopSortNames;
        private NetShop.Controls.MyTextBox txtCode;
        private NetShop.Controls.MyLabel lblCode;
    }
}
