namespace NetShop.Client
{
    partial class BatchCopyPrdStepForAmazon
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.dgvMoveProductView = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceSellPro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetSortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetSellPro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edit = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoveProductView)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.myLabel1.ForeColor = System.Drawing.Color.DarkBlue;
            this.myLabel1.Location = new System.Drawing.Point(11, 16);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(463, 24);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "以下数据需要您“设置”其它平台的销售属性与亚马逊平台子商品的主题及属性的对应关系，请核对后继续，或返回上一步修改。";
            // 
            // dgvMoveProductView
            // 
            this.dgvMoveProductView.AllowUserToAddRows = false;
            this.dgvMoveProductView.AllowUserToDeleteRows = false;
            this.dgvMoveProductView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvMoveProductView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMoveProductView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMoveProductView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMoveProductView.BackgroundColor = System.Drawing.Color.White;
            this.dgvMoveProductView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMoveProductView.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMoveProductView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMoveProductView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMoveProductView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemName,
            this.itemId,
            this.sourceSellPro,
            this.targetSortName,
            this.targetSellPro,
            this.edit});
            this.dgvMoveProductView.Location = new System.Drawing.Point(14, 55);
            this.dgvMoveProductView.Name = "dgvMoveProductView";
            this.dgvMoveProductView.ReadOnly = true;
            this.dgvMoveProductView.RowHeadersWidth = 65;
            this.dgvMoveProductView.RowTemplate.Height = 18;
            this.dgvMoveProductView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMoveProductView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMoveProductView.Size = new System.Drawing.Size(460, 227);
            this.dgvMoveProductView.TabIndex = 2;
            this.dgvMoveProductView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvMoveProductView_CellMouseDown);
            // 
            // itemName
            // 
            this.itemName.DataPropertyName = "name";
            this.itemName.HeaderText = "商品名称";
            this.itemName.Name = "itemName";
            this.itemName.ReadOnly = true;
            // 
            // itemId
            // 
            this.itemId.HeaderText = "商品id";
            this.itemId.Name = "itemId";
            this.itemId.ReadOnly = true;
            this.itemId.Visible = false;
            // 
            // sourceSellPro
            // 
            this.sourceSellPro.FillWeight = 50F;
            this.sourceSellPro.HeaderText = "原销售属性";
            this.sourceSellPro.Name = "sourceSellPro";
            this.sourceSellPro.ReadOnly = true;
            // 
            // targetSortName
            // 
            this.targetSortName.FillWeight = 70F;
            this.targetSortName.HeaderText = "亚马逊类目";
            this.targetSortName.Name = "targetSortName";
            this.targetSortName.ReadOnly = true;
            // 
            // targetSellPro
            // 
            this.targetSellPro.HeaderText = "子商品主题属性";
            this.targetSellPro.Name = "targetSellPro";
            this.targetSellPro.ReadOnly = true;
            this.targetSellPro.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // edit
            // 
            this.edit.FillWeight = 25F;
            this.edit.HeaderText = "";
            this.edit.Name = "edit";
            this.edit.ReadOnly = true;
            // 
            // BatchCopyPrdStepForAmazon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvMoveProductView);
            this.Controls.Add(this.myLabel1);
            this.Name = "BatchCopyPrdStepForAmazon";
            this.Size = new System.Drawing.Size(490, 299);
            this.VisibleChanged += new System.EventHandler(this.BatchCopyPrdStep2_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoveProductView)).EndInit();
            this.ResumeLayout(false);

        }

        private NetShop.Controls.MyLabel myLabel1;
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvMoveProductView;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceSellPro;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetSortName;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetSellPro;
        private System.Windows.Forms.DataGridViewLinkColumn edit;
    }
}
