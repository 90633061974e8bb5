namespace NetShop.Client
{
    partial class AmazonUpdateAssociatedPrdsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmazonUpdateAssociatedPrdsForm));
            this.dgvAssociatedPrds = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblHelp = new NetShop.Controls.MyLinkLabel();
            this.tabControl1 = new NetShop.Controls.MyTabControl();
            this.tabPrdInfo = new System.Windows.Forms.TabPage();
            this.chkProperty = new NetShop.Controls.MyCheckBox();
            this.btnRevertAll = new NetShop.Controls.MyLinkLabel();
            this.chkPrdName = new NetShop.Controls.MyCheckBox();
            this.btnAntiSelect = new NetShop.Controls.MyLinkLabel();
            this.btnSelectAll = new NetShop.Controls.MyLinkLabel();
            this.lblPrice = new NetShop.Controls.MyLabel();
            this.lblNums = new NetShop.Controls.MyLabel();
            this.chkPrice = new NetShop.Controls.MyCheckBox();
            this.lblPrdName = new NetShop.Controls.MyLabel();
            this.chkNums = new NetShop.Controls.MyCheckBox();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.btnOK = new NetShop.Controls.MyButton();
            this.label2 = new NetShop.Controls.MyLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssociatedPrds)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPrdInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvAssociatedPrds
            // 
            this.dgvAssociatedPrds.AllowUserToAddRows = false;
            this.dgvAssociatedPrds.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvAssociatedPrds.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAssociatedPrds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAssociatedPrds.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAssociatedPrds.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvAssociatedPrds.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAssociatedPrds.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAssociatedPrds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssociatedPrds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.sysId,
            this.shopName,
            this.prdName});
            this.dgvAssociatedPrds.Location = new System.Drawing.Point(13, 12);
            this.dgvAssociatedPrds.Name = "dgvAssociatedPrds";
            this.dgvAssociatedPrds.ReadOnly = true;
            this.dgvAssociatedPrds.RowHeadersWidth = 65;
            this.dgvAssociatedPrds.RowTemplate.Height = 18;
            this.dgvAssociatedPrds.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAssociatedPrds.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAssociatedPrds.Size = new System.Drawing.Size(619, 133);
            this.dgvAssociatedPrds.TabIndex = 0;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "商品Id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // sysId
            // 
            this.sysId.DataPropertyName = "sysId";
            this.sysId.HeaderText = "所属平台";
            this.sysId.Name = "sysId";
            this.sysId.ReadOnly = true;
            this.sysId.Visible = false;
            // 
            // shopName
            // 
            this.shopName.DataPropertyName = "shopName";
            this.shopName.FillWeight = 60F;
            this.shopName.HeaderText = "所属网店";
            this.shopName.Name = "shopName";
            this.shopName.ReadOnly = true;
            this.shopName.Width = 150;
            // 
            // prdName
            // 
            this.prdName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.prdName.DataPropertyName = "name";
            this.prdName.FillWeight = 98.47716F;
            this.prdName.HeaderText = "商品名称";
            this.prdName.Name = "prdName";
            this.prdName.ReadOnly = true;
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = true;
            this.lblHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblHelp.Location = new System.Drawing.Point(531, 168);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(101, 12);
            this.lblHelp.TabIndex = 5;
            this.lblHelp.TabStop = true;
            this.lblHelp.Text = "什么是关联商品？";
            this.lblHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblHelp_LinkClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPrdInfo);
            this.tabControl1.Location = new System.Drawing.Point(13, 194);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(619, 205);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPrdInfo
            // 
            this.tabPrdInfo.Controls.Add(this.chkProperty);
            this.tabPrdInfo.Controls.Add(this.btnRevertAll);
            this.tabPrdInfo.Controls.Add(this.chkPrdName);
            this.tabPrdInfo.Controls.Add(this.btnAntiSelect);
            this.tabPrdInfo.Controls.Add(this.btnSelectAll);
            this.tabPrdInfo.Controls.Add(this.lblPrice);
            this.tabPrdInfo.Controls.Add(this.lblNums);
            this.tabPrdInfo.Controls.Add(this.chkPrice);
            this.tabPrdInfo.Controls.Add(this.lblPrdName);
            this.tabPrdInfo.Controls.Add(this.chkNums);
            this.tabPrdInfo.Location = new System.Drawing.Point(4, 21);
            this.tabPrdInfo.Name = "tabPrdInfo";
            this.tabPrdInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrdInfo.Size = new System.Drawing.Size(611, 180);
            this.tabPrdInfo.TabIndex = 1;
            this.tabPrdInfo.Text = "可同步更新的数据项";
            this.tabPrdInfo.UseVisualStyleBackColor = true;
            // 
            // chkProperty
            // 
            this.chkProperty.AutoSize = true;
            this.chkProperty.Location = new System.Drawing.Point(19, 103);
            this.chkProperty.Name = "chkProperty";
            this.chkProperty.Size = new System.Drawing.Size(72, 16);
            this.chkProperty.TabIndex = 59;
            this.chkProperty.Text = "基本属性";
            this.chkProperty.UseVisualStyleBackColor = true;
            // 
            // btnRevertAll
            // 
            this.btnRevertAll.AutoSize = true;
            this.btnRevertAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnRevertAll.Location = new System.Drawing.Point(111, 150);
            this.btnRevertAll.Name = "btnRevertAll";
            this.btnRevertAll.Size = new System.Drawing.Size(41, 12);
            this.btnRevertAll.TabIndex = 58;
            this.btnRevertAll.TabStop = true;
            this.btnRevertAll.Text = "全不选";
            this.btnRevertAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRevertAll_LinkClicked);
            // 
            // chkPrdName
            // 
            this.chkPrdName.AutoSize = true;
            this.chkPrdName.Location = new System.Drawing.Point(19, 7);
            this.chkPrdName.Name = "chkPrdName";
            this.chkPrdName.Size = new System.Drawing.Size(72, 16);
            this.chkPrdName.TabIndex = 54;
            this.chkPrdName.Text = "商品名称";
            this.chkPrdName.UseVisualStyleBackColor = true;
            // 
            // btnAntiSelect
            // 
            this.btnAntiSelect.AutoSize = true;
            this.btnAntiSelect.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnAntiSelect.Location = new System.Drawing.Point(64, 150);
            this.btnAntiSelect.Name = "btnAntiSelect";
            this.btnAntiSelect.Size = new System.Drawing.Size(29, 12);
            this.btnAntiSelect.TabIndex = 57;
            this.btnAntiSelect.TabStop = true;
            this.btnAntiSelect.Text = "反选";
            this.btnAntiSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnAntiSelect_LinkClicked);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.AutoSize = true;
            this.btnSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.btnSelectAll.Location = new System.Drawing.Point(19, 150);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(29, 12);
            this.btnSelectAll.TabIndex = 56;
            this.btnSelectAll.TabStop = true;
            this.btnSelectAll.Text = "全选";
            this.btnSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnSelectAll_LinkClicked);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.ForeColor = System.Drawing.Color.Gray;
            this.lblPrice.Location = new System.Drawing.Point(126, 72);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.ShowSuffix = false;
            this.lblPrice.Size = new System.Drawing.Size(23, 12);
            this.lblPrice.SuffixColor = System.Drawing.Color.Red;
            this.lblPrice.SuffixText = "";
            this.lblPrice.TabIndex = 43;
            this.lblPrice.Text = "123";
            // 
            // lblNums
            // 
            this.lblNums.AutoSize = true;
            this.lblNums.ForeColor = System.Drawing.Color.Gray;
            this.lblNums.Location = new System.Drawing.Point(126, 39);
            this.lblNums.Name = "lblNums";
            this.lblNums.ShowSuffix = false;
            this.lblNums.Size = new System.Drawing.Size(29, 12);
            this.lblNums.SuffixColor = System.Drawing.Color.Red;
            this.lblNums.SuffixText = "";
            this.lblNums.TabIndex = 35;
            this.lblNums.Text = "1000";
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.Location = new System.Drawing.Point(19, 71);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(48, 16);
            this.chkPrice.TabIndex = 45;
            this.chkPrice.Text = "价格";
            this.chkPrice.UseVisualStyleBackColor = true;
            // 
            // lblPrdName
            // 
            this.lblPrdName.AutoSize = true;
            this.lblPrdName.ForeColor = System.Drawing.Color.Gray;
            this.lblPrdName.Location = new System.Drawing.Point(126, 8);
            this.lblPrdName.Name = "lblPrdName";
            this.lblPrdName.ShowSuffix = false;
            this.lblPrdName.Size = new System.Drawing.Size(227, 12);
            this.lblPrdName.SuffixColor = System.Drawing.Color.Red;
            this.lblPrdName.SuffixText = "";
            this.lblPrdName.TabIndex = 37;
            this.lblPrdName.Text = "妮蕾迪 欧美时尚玫瑰之恋长款风衣 40064";
            // 
            // chkNums
            // 
            this.chkNums.AutoSize = true;
            this.chkNums.Location = new System.Drawing.Point(19, 38);
            this.chkNums.Name = "chkNums";
            this.chkNums.Size = new System.Drawing.Size(48, 16);
            this.chkNums.TabIndex = 48;
            this.chkNums.Text = "数量";
            this.chkNums.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(557, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(476, 417);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(12, 168);
            this.label2.Name = "label2";
            this.label2.ShowSuffix = false;
            this.label2.Size = new System.Drawing.Size(293, 12);
            this.label2.SuffixColor = System.Drawing.Color.Red;
            this.label2.SuffixText = "";
            this.label2.TabIndex = 6;
            this.label2.Text = "以上商品与当前商品关联，您可以同步更新选中数据项";
            // 
            // AmazonUpdateAssociatedPrdsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 453);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvAssociatedPrds);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonUpdateAssociatedPrdsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新关联商品";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssociatedPrds)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPrdInfo.ResumeLayout(false);
            this.tabPrdInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.MyDataGridViewWithCheckBox dgvAssociatedPrds;
        private System.Windows.Forms.TabPage tabPrdInfo;
        private Controls.MyLinkLabel btnRevertAll;
        private Controls.MyCheckBox chkPrdName;
        private Controls.MyLinkLabel btnAntiSelect;
        private Controls.MyLinkLabel btnSelectAll;
        private Controls.MyLabel lblPrice;
        private Controls.MyLabel lblNums;
        private Controls.MyCheckBox chkPrice;
        private Controls.MyLabel lblPrdName;
        private Controls.MyCheckBox chkNums;
        private Controls.MyLinkLabel lblHelp;
        private Controls.MyTabControl tabControl1;
        private Controls.MyButton btnCancel;
        private Controls.MyButton btnOK;
        private Controls.MyLabel label2;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysId;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn prdName;
        private Controls.MyCheckBox chkProperty;
    }
}
