/*
 * Lets the user pick one product template of the given shop. The grid is filled from
 * ProductBaseController by shop id and the trimmed name filter, once on opening and again on each
 * query; Enter also runs the query, because AcceptButton is the query button. Confirming with the
 * OK button or a row double-click stores the selected row's id in Tag and ends with OK, so callers
 * should read Tag only after OK.
 */
using System;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 选择网店的商品模板：按名称查询，确定后 Tag 为所选模板的编号
    /// </summary>
    public class ChoosePrdTmpForm : BaseForm
    {
        private ProductBaseController productBaseController;
        private int shopId;

        public ChoosePrdTmpForm(int shopId)
        {
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.shopId = shopId;
            // Columns are declared by hand and bound through DataPropertyName id and name, so
            // auto-generation stays off to keep the data source from adding extra columns.
            this.dgvTmp.AutoGenerateColumns = false;
            productBaseController = new ProductBaseController();
            BindGrid();
        }

        private void BindGrid()
        {
            this.dgvTmp.DataSource = productBaseController.GetTmpByShopIdAndTmpName(shopId, txtTmpName.Text.Trim());
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindGrid();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.dgvTmp.CurrentRow == null)
            {
                MessageBox.Show("请选择商品模板", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Reads the cell of the column named id, which is bound to the rows' id property;
            // renaming that column breaks this lookup.
            this.Tag = DataConvert.ToInt(this.dgvTmp.CurrentRow.Cells["id"].Value);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void dgvTmp_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header arrive with RowIndex -1 and are ignored, so only a data
            // row confirms.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        #region 设计器生成的代码

        private NetShop.Controls.MyLabel lblTmpName;
        private NetShop.Controls.MyTextBox txtTmpName;
        private NetShop.Controls.MyButton btnQuery;
        private NetShop.Controls.MyDataGridView dgvTmp;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn tmpName;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;

        private void InitializeComponent()
        {
            this.lblTmpName = new NetShop.Controls.MyLabel();
            this.txtTmpName = new NetShop.Controls.MyTextBox();
            this.btnQuery = new NetShop.Controls.MyButton();
            this.dgvTmp = new NetShop.Controls.MyDataGridView();
            this.id = new DataGridViewTextBoxColumn();
            this.tmpName = new DataGridViewTextBoxColumn();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTmp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTmpName
            // 
            this.lblTmpName.AutoSize = true;
            this.lblTmpName.Location = new System.Drawing.Point(12, 15);
            this.lblTmpName.Name = "lblTmpName";
            this.lblTmpName.Text = "模板名称：";
            // 
            // txtTmpName
            // 
            this.txtTmpName.Location = new System.Drawing.Point(77, 11);
            this.txtTmpName.Name = "txtTmpName";
            this.txtTmpName.Size = new System.Drawing.Size(200, 21);
            this.txtTmpName.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(283, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(60, 23);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // dgvTmp
            // 
            this.dgvTmp.AllowUserToAddRows = false;
            this.dgvTmp.AllowUserToDeleteRows = false;
            this.dgvTmp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvTmp.BackgroundColor = System.Drawing.Color.White;
            this.dgvTmp.Columns.AddRange(new DataGridViewColumn[] { this.id, this.tmpName });
            this.dgvTmp.Location = new System.Drawing.Point(12, 40);
            this.dgvTmp.MultiSelect = false;
            this.dgvTmp.Name = "dgvTmp";
            this.dgvTmp.ReadOnly = true;
            this.dgvTmp.RowHeadersVisible = false;
            this.dgvTmp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTmp.Size = new System.Drawing.Size(460, 280);
            this.dgvTmp.TabIndex = 2;
            this.dgvTmp.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvTmp_CellDoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "模板编号";
            this.id.Name = "id";
            this.id.Width = 80;
            // 
            // tmpName
            // 
            this.tmpName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tmpName.DataPropertyName = "name";
            this.tmpName.HeaderText = "模板名称";
            this.tmpName.Name = "tmpName";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(316, 328);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(397, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // ChoosePrdTmpForm
            // 
            this.AcceptButton = this.btnQuery;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.lblTmpName);
            this.Controls.Add(this.txtTmpName);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.dgvTmp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoosePrdTmpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择商品模板";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
