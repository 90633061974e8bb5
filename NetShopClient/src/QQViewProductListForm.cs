/*
 * Read-only window that lists the products of one category. The list constructor first runs the
 * parameterless one to build the grid. It then adds one row per entity, with the entity's "name"
 * and the category name it was given. Loading the form clears the selection, and the button closes
 * the window.
 */
using DataUtil;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetShop.Client
{
    /// <summary>
    /// 查看商店类目下的商品
    /// </summary>
    public class ViewProductListForm : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewTextBoxColumn sortName;
        private DataGridView dgv_productSort;
        private DataGridViewTextBoxColumn ProductName;
        private NetShop.Controls.MyButton btnClose;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViewProductListForm()
        {
            // The grid and its columns exist only after this call, and the list constructor's :
            // this() runs it before any rows are added.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="productList"> 商品List</param>
        /// <param name="sortName">类目名称</param>
        public ViewProductListForm(IList<EntityCustom> productList, string sortName) : this()
        {
            // An empty list leaves the grid with no rows; a null list throws when foreach starts.
            foreach (var item in productList)
            {
                // Cells are found by column Name, so renaming the ProductName or sortName column
                // in InitializeComponent breaks these lookups.
                var i = this.dgv_productSort.Rows.Add();
                this.dgv_productSort.Rows[i].Cells["ProductName"].Value = item.GetString("name");
                // Here sortName is the parameter, not the column field, so every row shows the
                // same category name.
                this.dgv_productSort.Rows[i].Cells["sortName"].Value = sortName;
            }
        }

        /// <summary>
        /// 窗体装载时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewProductListForm_Load(object sender, EventArgs e)
        {
            // Clears the selection so no row shows as selected when the form opens.
            this.dgv_productSort.ClearSelection();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ProductName is added before sortName, so it is the first column and fills the width the
        /// 200-pixel category column leaves free.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.sortName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_productSort = new System.Windows.Forms.DataGridView();
            this.ProductName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_productSort)).BeginInit();
            this.SuspendLayout();
            // 
            // sortName
            // 
            this.sortName.HeaderText = "类目名称";
            this.sortName.Name = "sortName";
            this.sortName.ReadOnly = true;
            this.sortName.Width = 200;
            // 
            // dgv_productSort
            // 
            this.dgv_productSort.AllowUserToAddRows = false;
            this.dgv_productSort.AllowUserToDeleteRows = false;
            this.dgv_productSort.AllowUserToResizeRows = false;
            this.dgv_productSort.BackgroundColor = System.Drawing.Color.White;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_productSort.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv_productSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_productSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductName,
            this.sortName});
            this.dgv_productSort.EnableHeadersVisualStyles = false;
            this.dgv_productSort.Location = new System.Drawing.Point(8, 9);
            this.dgv_productSort.Name = "dgv_productSort";
            this.dgv_productSort.ReadOnly = true;
            this.dgv_productSort.RowHeadersVisible = false;
            this.dgv_productSort.RowTemplate.Height = 23;
            this.dgv_productSort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_productSort.Size = new System.Drawing.Size(613, 267);
            this.dgv_productSort.TabIndex = 2;
            // 
            // ProductName
            // 
            this.ProductName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProductName.HeaderText = "商品名称";
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(546, 284);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ViewProductListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 316);
            this.Controls.Add(this.dgv_productSort);
            this.Controls.Add(this.btnClose);
            this.Name = "ViewProductListForm";
            this.Text = "ViewProductListForm";
            this.Load += new System.EventHandler(this.ViewProductListForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_productSort)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
