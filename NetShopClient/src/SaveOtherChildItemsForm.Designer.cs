using NetShop.Client.DTO.ObdeVio;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Enums;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    partial class SaveOtherChildItemsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyLabel myLabel1;
        private MyLabel myLabel2;
        private MyCheckBox chkBase;
        private MyCheckBox chkStock;
        private MyCheckBox chkPic;
        private MyCheckBox chkDetail;
        /// <summary>
        /// The "checkBox" column that btnOK_Click reads is not declared here; the form's
        /// constructor adds it at runtime.
        /// </summary>
        private MyDataGridViewWithCheckBox dgvQQItems;
        private MyButton btnOk;
        private MyButton btnCancel;
        /// <summary>
        /// Columns are looked up by these names as strings in BindGrid and btnOK_Click, so renaming
        /// one breaks both.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        /// <summary>
        /// Hidden from the user but holds the item id that OK hands back to the caller.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn skuInfo;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveOtherChildItemsForm));
            this.myLabel1 = new NetShop.Controls.MyLabel();
            this.myLabel2 = new NetShop.Controls.MyLabel();
            this.chkBase = new NetShop.Controls.MyCheckBox();
            this.chkStock = new NetShop.Controls.MyCheckBox();
            this.chkPic = new NetShop.Controls.MyCheckBox();
            this.chkDetail = new NetShop.Controls.MyCheckBox();
            this.dgvQQItems = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.btnOk = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skuInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQQItems)).BeginInit();
            this.SuspendLayout();
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(12, 30);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.ShowSuffix = false;
            this.myLabel1.Size = new System.Drawing.Size(89, 12);
            this.myLabel1.SuffixColor = System.Drawing.Color.Red;
            this.myLabel1.SuffixText = "";
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "需要保存的数据";
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(12, 107);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.ShowSuffix = false;
            this.myLabel2.Size = new System.Drawing.Size(89, 12);
            this.myLabel2.SuffixColor = System.Drawing.Color.Red;
            this.myLabel2.SuffixText = "";
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "需要保存的商品";
            // 
            // chkBase
            // 
            this.chkBase.AutoSize = true;
            this.chkBase.Location = new System.Drawing.Point(21, 64);
            this.chkBase.Name = "chkBase";
            this.chkBase.Size = new System.Drawing.Size(156, 16);
            this.chkBase.TabIndex = 2;
            this.chkBase.Text = "基本信息(商品名称除外)";
            this.chkBase.UseVisualStyleBackColor = true;
            // 
            // chkStock
            // 
            this.chkStock.AutoSize = true;
            this.chkStock.Location = new System.Drawing.Point(212, 64);
            this.chkStock.Name = "chkStock";
            this.chkStock.Size = new System.Drawing.Size(156, 16);
            this.chkStock.TabIndex = 3;
            this.chkStock.Text = "库存配置(库存编码除外)";
            this.chkStock.UseVisualStyleBackColor = true;
            // 
            // chkPic
            // 
            this.chkPic.AutoSize = true;
            this.chkPic.Location = new System.Drawing.Point(422, 64);
            this.chkPic.Name = "chkPic";
            this.chkPic.Size = new System.Drawing.Size(72, 16);
            this.chkPic.TabIndex = 4;
            this.chkPic.Text = "图片管理";
            this.chkPic.UseVisualStyleBackColor = true;
            // 
            // chkDetail
            // 
            this.chkDetail.AutoSize = true;
            this.chkDetail.Location = new System.Drawing.Point(556, 64);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Size = new System.Drawing.Size(72, 16);
            this.chkDetail.TabIndex = 5;
            this.chkDetail.Text = "商品详情";
            this.chkDetail.UseVisualStyleBackColor = true;
            // 
            // dgvQQItems
            // 
            this.dgvQQItems.AllowUserToAddRows = false;
            this.dgvQQItems.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvQQItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvQQItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvQQItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvQQItems.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQQItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvQQItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQQItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.id,
            this.skuInfo});
            this.dgvQQItems.Location = new System.Drawing.Point(21, 143);
            this.dgvQQItems.Name = "dgvQQItems";
            this.dgvQQItems.ReadOnly = true;
            this.dgvQQItems.RowHeadersWidth = 65;
            this.dgvQQItems.RowTemplate.Height = 18;
            this.dgvQQItems.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQQItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvQQItems.Size = new System.Drawing.Size(627, 242);
            this.dgvQQItems.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(492, 402);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(573, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.name.HeaderText = "商品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            // 
            // id
            // 
            this.id.HeaderText = "商品编码";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 150;
            // 
            // skuInfo
            // 
            this.skuInfo.HeaderText = "销售属性";
            this.skuInfo.Name = "skuInfo";
            this.skuInfo.ReadOnly = true;
            this.skuInfo.Width = 200;
            // 
            // SaveOtherChildItemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 449);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgvQQItems);
            this.Controls.Add(this.chkDetail);
            this.Controls.Add(this.chkPic);
            this.Controls.Add(this.chkStock);
            this.Controls.Add(this.chkBase);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.myLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveOtherChildItemsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "同时保存同一关键属性的其它商品";
            ((System.ComponentModel.ISupportInitialize)(this.dgvQQItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
