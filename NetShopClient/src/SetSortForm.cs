/*
 * A dialog that lets the user map each source-platform product category to a target-platform
 * category before shop products are copied. The constructor stores the two platform ids and the
 * product dictionary, then fills a grid through the controller, one row per SetSortDTO. Picking a
 * category, either from the row's operate link or by editing the combo cell, goes through
 * ShowSort, which refreshes the path and makes sure the chosen id is in the combo's table. On OK,
 * every row must have a target id; the mapping is then written onto each matching ShopCopyDTO and
 * uploaded pair by pair for the logged-in seller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Renrafen.ApiClient.SortMapping;
using NetShop.Client;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.Client
{
    public class SetSortForm : BaseDialog
    {
        private int                   _sourceSysId;          //源平台系统id
        private int                   _targetSysId;          //目标平台系统id
        /// <summary>
        /// Keyed by source product id. The ShopCopyDTO values are changed in place by btnOK_Click,
        /// so the caller sees the new target categories through its own references.
        /// </summary>
        private Dictionary<int,ShopCopyDTO> _dicSourcePrdIdAndShopCopyDTO;
        private SetSortController     _setSortController = null;

        #region 属性

        public Dictionary<int, ShopCopyDTO> DicSourcePrdIdAndShopCopyDTO
        {
            get { return _dicSourcePrdIdAndShopCopyDTO; }
            set { _dicSourcePrdIdAndShopCopyDTO = value; }
        }
        #endregion

        #region 构造函数

        public SetSortForm(int sourceSysId, int targetSysId, Dictionary<int, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            _sourceSysId = sourceSysId;
            _targetSysId = targetSysId;
            _dicSourcePrdIdAndShopCopyDTO = dicSourcePrdIdAndShopCopyDTO;
            _setSortController = new SetSortController();

            

            // InitializeComponent must run before InitialColumns and ShowList, because both use
            // grdSortRelList, which is created there.
            InitializeComponent();
            InitialColumns();
            ShowList();
        }

        #endregion

        #region 方法定义

        /// <summary>
        /// 展示数据列表
        /// </summary>
        private void ShowList()
        {
            // Only the target id and the product dictionary are checked; on any failed check the
            // grid is left without rows.
            if (_targetSysId <= 0 ||_dicSourcePrdIdAndShopCopyDTO==null || _dicSourcePrdIdAndShopCopyDTO.Count <= 0)
                return;

            IList<SetSortDTO> setSortDTOList = _setSortController.GetSetSortDTOList(_sourceSysId, _targetSysId, _dicSourcePrdIdAndShopCopyDTO);
            if (setSortDTOList == null || setSortDTOList.Count <= 0)
                return;
           

            // Clearing first keeps a repeated call from appending duplicate rows.
            grdSortRelList.Rows.Clear();

            int rowIndex = 0;
            DataGridViewRow curRow;
            DataGridViewComboBoxCell cboSortId2;
            foreach (SetSortDTO setSortDTO in setSortDTOList)
            {
                rowIndex = grdSortRelList.Rows.Add();
                curRow = grdSortRelList.Rows[rowIndex];

                curRow.Cells["sortId1"].Value = setSortDTO.SortId1;
                curRow.Cells["sysName1"].Value = setSortDTO.SysName1;
                curRow.Cells["sortPath1"].Value = setSortDTO.SortPath1;
                curRow.Cells["sortName1"].Value = setSortDTO.SortName1;
                curRow.Cells["sysName2"].Value = setSortDTO.SysName2;
                curRow.Cells["sortPath2"].Value = setSortDTO.SortPath2;

                // Each combo cell gets its own DataSource instead of a column-wide list, so every
                // row can offer different candidate categories.
                cboSortId2 = curRow.Cells["sortName2"] as DataGridViewComboBoxCell;
                if (setSortDTO.DtSysSort != null && setSortDTO.DtSysSort.Rows.Count > 0)
                {
                    cboSortId2.DataSource = setSortDTO.DtSysSort;
                    cboSortId2.DisplayMember = "Name";
                    cboSortId2.ValueMember = "Id";
                    // A SortId2 of 0 or less leaves the combo empty, and btnOK_Click will then
                    // refuse to apply until the user picks one.
                    if (setSortDTO.SortId2 > 0)
                    {
                        cboSortId2.Value = setSortDTO.SortId2.ToString();
                    }
                }
                curRow.Cells["operate"].Value = "设置";

            }


            grdSortRelList.SortRowHeaderIndex();
        }

        private void InitialColumns()
        {

            grdSortRelList.ReadOnly = false;
            foreach (DataGridViewColumn column in grdSortRelList.Columns)
            {
                // The designer marks the grid and every column read-only, so this loop is what
                // makes the target-name combo the one editable column.
                column.ReadOnly = column.Name != "sortName2";
            }

        }
      
        #endregion

        #region 事件定义



        /// <summary>
        /// 弹出类目选择窗口
        /// </summary>
        private void grdSortRelList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on a header gives an index of -1, which has no row or column to act on.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (this.grdSortRelList.Columns[e.ColumnIndex].Name.Equals("operate"))
            {
                // The chooser is limited to the target platform; closing it without OK leaves the
                // row unchanged.
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(_targetSysId); 

                if (productCatalogChoose.ShowDialog() == DialogResult.OK)
                {
                    ShowSort(productCatalogChoose.SortId, e.RowIndex);
                }
            }
        }

        /// <summary>
        /// 显示类目
        /// </summary>
        /// <param name="sortId"></param>
        /// <param name="rowIndex"></param>
        public void ShowSort(int sortId,int rowIndex)
        {
            // An id with no matching category entity makes the method return before the row is
            // touched.
            Entity entSysSort = _setSortController.GetSysSortById(sortId);
            if (entSysSort == null)
                return;

            
            if (rowIndex < 0 || rowIndex >= grdSortRelList.Rows.Count)
                return;
            DataGridViewRow curRow = grdSortRelList.Rows[rowIndex];
            if (curRow == null)
                return;
            curRow.Cells["sortPath2"].Value = entSysSort.GetString("path");
            DataGridViewComboBoxCell cboSortId2 = curRow.Cells["sortName2"] as DataGridViewComboBoxCell;

            // The row's existing table is reused if it has rows. Otherwise a new two-column table
            // is built, and its Name and Id columns default to string type.
            DataTable dtSysSort = cboSortId2.DataSource as DataTable;
            if (dtSysSort == null || dtSysSort.Rows.Count <= 0)
            {
                dtSysSort = new DataTable();
                dtSysSort.Columns.Add(new DataColumn("Name"));
                dtSysSort.Columns.Add(new DataColumn("Id"));
            }

            // The filter quotes the id as text, e.g. sortId 123 gives "Id='123'". If the id is
            // absent, it is inserted at index 0 so the chosen category is listed first.
            DataRow[] rowArray = dtSysSort.Select("Id='" + sortId + "'");
            if (rowArray.Length <= 0)
            {
                DataRow dataRow=dtSysSort.NewRow();
                dataRow["Name"]=entSysSort.GetString("name");
                dataRow["Id"]=sortId;
                dtSysSort.Rows.InsertAt(dataRow,0);
            }

            // Assigning the table again binds the cell to any newly inserted row before its value
            // is set to the chosen id.
            cboSortId2.DataSource = dtSysSort;
            cboSortId2.DisplayMember = "Name";
            cboSortId2.ValueMember = "Id";
            if (sortId > 0)
            {
                cboSortId2.Value = sortId.ToString();
            }
        }

        private void grdSortRelList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            // After a combo edit is committed, ShowSort runs again so the path column follows the
            // new choice.
            if (this.grdSortRelList.Columns[e.ColumnIndex].Name.Equals("sortName2"))
            {
                int sortId = DataConvert.ToInt(this.grdSortRelList.Rows[e.RowIndex].Cells["sortName2"].Value);

                ShowSort(sortId,e.RowIndex);
            }
        }

        #endregion
        /// <summary>
        ///应用修改
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            

            #region 设置类目对应关系

            // Keys are source category ids as text. Rows sharing a source id overwrite each other,
            // so the last row wins. With no rows, the dictionary stays empty and OK still succeeds
            // without changing anything.
            Dictionary<string, string> dicSortId1AndSortId2 = new Dictionary<string, string>();
            string sortId1 =string.Empty;
            string sortId2 = string.Empty;
            foreach (DataGridViewRow curRow in grdSortRelList.Rows)
            {
                sortId2 = DataConvert.ToString(curRow.Cells["sortName2"].Value);
                // The loop only builds the dictionary, so aborting here leaves every ShopCopyDTO
                // and the stored mappings as they were.
                if (string.IsNullOrEmpty(sortId2))
                {
                    MessageBox.Show("请设置转换后的类目！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return ;
                }
                sortId1 = DataConvert.ToString(curRow.Cells["sortId1"].Value);
                dicSortId1AndSortId2[sortId1] = sortId2;
            }

            // 修改店铺商品复制模型集合中的目标平台类目
            Entity entTargetSysSort = null;
            foreach (ShopCopyDTO shopCopyDTO in _dicSourcePrdIdAndShopCopyDTO.Values)
            {
                // Products whose source category has no row keep their earlier target category
                // list.
                if (dicSortId1AndSortId2.ContainsKey(shopCopyDTO.SourcePrdSortId.ToString()))
                {
                    sortId2 = dicSortId1AndSortId2[shopCopyDTO.SourcePrdSortId.ToString()];
                    // The target entity is loaded again for each product, even when several
                    // products share a category. The list is then replaced with that single entry.
                    entTargetSysSort = new Entity("sys_sysSort").FindByKey(sortId2);

                    shopCopyDTO.LstEntTargetPrdSort = new List<Entity> {entTargetSysSort};
                }
            }
            // Mappings are uploaded only after the DTOs are updated.
            UpdateUserSortRel(dicSortId1AndSortId2);

            #endregion

            // Setting DialogResult closes the modal dialog and tells the caller to use the updated
            // DTOs.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult gives the caller a non-OK result.
            Close();
        }

        /// <summary>
        /// 修改用户类目对应关系
        /// </summary>
        private void UpdateUserSortRel(Dictionary<string, string> dicSortId1AndSortId2)
        {
            if (dicSortId1AndSortId2 == null || dicSortId1AndSortId2.Count <= 0)
                return;

            // The seller id comes from the current login's Sequence. The loop makes one upload
            // call per mapping pair and does not catch failures here.
            int sellerId = DataConvert.ToInt(LoginOnLine.CurLoginUser.Sequence);
            foreach (KeyValuePair<string, string> kvp in dicSortId1AndSortId2)
            {
                SortMappingService.UploadUserSortRel(sellerId, kvp.Key, kvp.Value);
            }
        }

        #region designer画的界面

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
        /// Designer 支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdSortRelList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.sysName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortPath1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sysName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortPath2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortName2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.sortId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new NetShop.Controls.MyButton();
            this.btnCancel = new NetShop.Controls.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdSortRelList)).BeginInit();
            this.SuspendLayout();
            // 
            // grdSortRelList
            // 
            this.grdSortRelList.AllowUserToAddRows = false;
            this.grdSortRelList.AllowUserToDeleteRows = false;
            this.grdSortRelList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.grdSortRelList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdSortRelList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSortRelList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.grdSortRelList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdSortRelList.CheckBoxColumnVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdSortRelList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdSortRelList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grdSortRelList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sysName1,
            this.sortPath1,
            this.sortName1,
            this.sysName2,
            this.sortPath2,
            this.sortName2,
            this.operate,
            this.sortId1});
            this.grdSortRelList.Location = new System.Drawing.Point(4, 9);
            this.grdSortRelList.Name = "grdSortRelList";
            this.grdSortRelList.ReadOnly = true;
            this.grdSortRelList.RowHeadersWidth = 65;
            this.grdSortRelList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grdSortRelList.RowTemplate.Height = 18;
            this.grdSortRelList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.grdSortRelList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSortRelList.Size = new System.Drawing.Size(884, 518);
            this.grdSortRelList.TabIndex = 0;
            this.grdSortRelList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdSortRelList_CellMouseClick);
            this.grdSortRelList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSortRelList_CellEndEdit);
            // 
            // sysName1
            // 
            this.sysName1.HeaderText = "源平台";
            this.sysName1.Name = "sysName1";
            this.sysName1.ReadOnly = true;
            this.sysName1.Width = 70;
            // 
            // sortPath1
            // 
            this.sortPath1.HeaderText = "转换前类目路径";
            this.sortPath1.Name = "sortPath1";
            this.sortPath1.ReadOnly = true;
            this.sortPath1.Width = 185;
            // 
            // sortName1
            // 
            this.sortName1.HeaderText = "转换前类目名称";
            this.sortName1.Name = "sortName1";
            this.sortName1.ReadOnly = true;
            this.sortName1.Width = 120;
            // 
            // sysName2
            // 
            this.sysName2.HeaderText = "目标平台";
            this.sysName2.Name = "sysName2";
            this.sysName2.ReadOnly = true;
            this.sysName2.Width = 70;
            // 
            // sortPath2
            // 
            this.sortPath2.HeaderText = "转换后类目路径";
            this.sortPath2.Name = "sortPath2";
            this.sortPath2.ReadOnly = true;
            this.sortPath2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sortPath2.Width = 185;
            // 
            // sortName2
            // 
            this.sortName2.HeaderText = "转换后类目名称";
            this.sortName2.Name = "sortName2";
            this.sortName2.ReadOnly = true;
            this.sortName2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sortName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.sortName2.Width = 120;
            // 
            // operate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.operate.DefaultCellStyle = dataGridViewCellStyle3;
            this.operate.HeaderText = "设置类目";
            this.operate.Name = "operate";
            this.operate.ReadOnly = true;
            this.operate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.operate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.operate.Width = 65;
            // 
            // sortId1
            // 
            this.sortId1.HeaderText = "源类目id";
            this.sortId1.Name = "sortId1";
            this.sortId1.ReadOnly = true;
            this.sortId1.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(722, 533);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(809, 533);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SetSortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 566);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grdSortRelList);
            this.Name = "SetSortForm";
            this.Text = "设置类目对应关系";
            ((System.ComponentModel.ISupportInitialize)(this.grdSortRelList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private NetShop.Controls.MyDataGridViewWithCheckBox grdSortRelList;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortPath1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sysName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortPath2;
        /// <summary>
        /// Holds the target category id as the combo value and shows its name. It is the only
        /// column made editable at runtime.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn sortName2;
        private System.Windows.Forms.DataGridViewLinkColumn operate;
        /// <summary>
        /// This hidden column carries the source category id that btnOK_Click uses as the
        /// dictionary key.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sortId1;
        private NetShop.Controls.MyButton btnOK;
        private NetShop.Controls.MyButton btnCancel;
        
    }
}
