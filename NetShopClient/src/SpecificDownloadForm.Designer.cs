namespace NetShop.Client
{
    partial class SpecificDownloadForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvDownloadData = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.del = new System.Windows.Forms.DataGridViewLinkColumn();
            this.view = new System.Windows.Forms.DataGridViewLinkColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imgUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myLabel3 = new NetShop.Controls.MyLabel();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.pbPrd = new NetShop.Controls.MyPictureBox();
            this.tbndowmloadStar = new NetShop.Controls.MyButton();
            this.coblDownloadShop = new NetShop.Controls.MyImageComboBox();
            this.tbnClose = new NetShop.Controls.MyButton();
            this.ckbSet = new NetShop.Controls.MyCheckBox();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.btnSet = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrd)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDownloadData
            // 
            this.dgvDownloadData.AllowUserToAddRows = false;
            this.dgvDownloadData.AllowUserToDeleteRows = false;
            alternatingCellStyle.BackColor = System.Drawing.SystemColors.Info;
            this.dgvDownloadData.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dgvDownloadData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDownloadData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDownloadData.CheckBoxColumnVisible = true;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDownloadData.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dgvDownloadData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDownloadData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.del,
            this.view,
            this.name,
            this.address,
            this.itemCode,
            this.imgUrl});
            this.dgvDownloadData.Location = new System.Drawing.Point(10, 41);
            this.dgvDownloadData.Name = "dgvDownloadData";
            this.dgvDownloadData.ReadOnly = true;
            this.dgvDownloadData.RowHeadersWidth = 65;
            this.dgvDownloadData.RowTemplate.Height = 18;
            this.dgvDownloadData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDownloadData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDownloadData.Size = new System.Drawing.Size(447, 262);
            this.dgvDownloadData.TabIndex = 8;
            this.dgvDownloadData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDownloadData_CellMouseDown);
            this.dgvDownloadData.SelectionChanged += new System.EventHandler(this.dgvDownloadData_SelectionChanged);
            // 
            // del
            // 
            this.del.HeaderText = "";
            this.del.Name = "del";
            this.del.ReadOnly = true;
            this.del.Width = 45;
            // 
            // view
            // 
            this.view.HeaderText = "";
            this.view.Name = "view";
            this.view.ReadOnly = true;
            this.view.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.view.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.view.Width = 45;
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.HeaderText = "名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // address
            // 
            this.address.HeaderText = "商品地址";
            this.address.Name = "address";
            this.address.ReadOnly = true;
            this.address.Visible = false;
            this.address.Width = 305;
            // 
            // itemCode
            // 
            this.itemCode.HeaderText = "商品编码";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            this.itemCode.Visible = false;
            // 
            // imgUrl
            // 
            this.imgUrl.HeaderText = "图片地址";
            this.imgUrl.Name = "imgUrl";
            this.imgUrl.ReadOnly = true;
            this.imgUrl.Visible = false;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.ForeColor = System.Drawing.Color.Blue;
            this.myLabel3.Location = new System.Drawing.Point(11, 313);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.ShowSuffix = false;
            this.myLabel3.Size = new System.Drawing.Size(473, 12);
            this.myLabel3.SuffixColor = System.Drawing.Color.Red;
            this.myLabel3.SuffixText = "";
            this.myLabel3.TabIndex = 11;
            this.myLabel3.Text = "抓取商品完成后，将存储在对应网店的待“上传新商品”中，您需要编辑该商品后再上传";
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(8, 15);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(41, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "抓取到";
            // 
            // pbPrd
            // 
            this.pbPrd.ImageLocation = "";
            this.pbPrd.Location = new System.Drawing.Point(474, 41);
            this.pbPrd.Name = "pbPrd";
            this.pbPrd.Size = new System.Drawing.Size(200, 261);
            this.pbPrd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPrd.TabIndex = 10;
            this.pbPrd.TabStop = false;
            // 
            // tbndowmloadStar
            // 
            this.tbndowmloadStar.Location = new System.Drawing.Point(508, 308);
            this.tbndowmloadStar.Name = "tbndowmloadStar";
            this.tbndowmloadStar.Size = new System.Drawing.Size(75, 23);
            this.tbndowmloadStar.TabIndex = 1;
            this.tbndowmloadStar.Text = "立即抓取";
            this.tbndowmloadStar.UseVisualStyleBackColor = true;
            this.tbndowmloadStar.Click += new System.EventHandler(this.tbndowmloadStar_Click);
            // 
            // coblDownloadShop
            // 
            this.coblDownloadShop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.coblDownloadShop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coblDownloadShop.FormattingEnabled = true;
            this.coblDownloadShop.ImageList = null;
            this.coblDownloadShop.ItemHeight = 15;
            this.coblDownloadShop.Location = new System.Drawing.Point(55, 11);
            this.coblDownloadShop.Name = "coblDownloadShop";
            this.coblDownloadShop.Size = new System.Drawing.Size(165, 21);
            this.coblDownloadShop.TabIndex = 9;
            // 
            // tbnClose
            // 
            this.tbnClose.Location = new System.Drawing.Point(589, 308);
            this.tbnClose.Name = "tbnClose";
            this.tbnClose.Size = new System.Drawing.Size(75, 23);
            this.tbnClose.TabIndex = 2;
            this.tbnClose.Text = "取消";
            this.tbnClose.UseVisualStyleBackColor = true;
            this.tbnClose.Click += new System.EventHandler(this.tbnClose_Click);
            // 
            // ckbSet
            // 
            this.ckbSet.AutoSize = true;
            this.ckbSet.Location = new System.Drawing.Point(233, 15);
            this.ckbSet.Name = "ckbSet";
            this.ckbSet.Size = new System.Drawing.Size(84, 16);
            this.ckbSet.TabIndex = 5;
            this.ckbSet.Text = "使用默认值";
            this.ckbSet.UseVisualStyleBackColor = true;
            this.ckbSet.CheckedChanged += new System.EventHandler(this.ckbSet_CheckedChanged);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(416, 15);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(41, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 7;
            this.myLabel2.Text = "未设置";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(323, 10);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 6;
            this.btnSet.Text = "设置";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // SpecificDownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 348);
            this.Controls.Add(this.dgvDownloadData);
            this.Controls.Add(this.myLabel3);
            this.Controls.Add(this.pbPrd);
            this.Controls.Add(this.myLabel1);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.tbndowmloadStar);
            this.Controls.Add(this.ckbSet);
            this.Controls.Add(this.coblDownloadShop);
            this.Controls.Add(this.tbnClose);
            this.Name = "SpecificDownloadForm";
            this.ShowInTaskbar = false;
            this.Text = "抓取商品";
            this.Load += new System.EventHandler(this.SpecificDownloadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDownloadData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyButton tbndowmloadStar;
        private NetShop.Controls.MyButton tbnClose;
        private NetShop.Controls.MyCheckBox ckbSet;
        private NetShop.Controls.MyButton btnSet;
        private NetShop.Controls.MyLabel myLabel2;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvDownloadData;
        private NetShop.Controls.MyImageComboBox coblDownloadShop;
        private NetShop.Controls.MyPictureBox pbPrd;
        private System.Windows.Forms.DataGridViewLinkColumn del;
        private System.Windows.Forms.DataGridViewLinkColumn view;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn address;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn imgUrl;
        private NetShop.Controls.MyLabel myLabel3;
    }
}
