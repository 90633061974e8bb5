/*
 * Runs one step of a shop-copy wizard: it converts each copied product's category to the target
 * shop system, then lets the user review and set the result in two grids. Initialize records the
 * source and target system ids, puts the system names into the column headers, runs
 * TransferPrdSort through a wait form, and hands the resulting dictionary to BindDataGrid.
 * BindDataGrid puts a product with exactly one candidate category into dgvConversion and every
 * other product into dgvNeedConversion. The click handlers change target categories, either one
 * row or all selected rows at a time. GetShopCopyInfo then writes the chosen ids back into the
 * shared DTOs for the selected rows only. BaseView must be assigned before Initialize, because
 * both TransferPrdSort and BindDataGrid call it without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 复制网店：选择商品系列第一步
    /// </summary>
    public partial class Step_ChoosePrdSortUCL : BaseUC, IChoosePrdSort
    {
        #region IChoosePrdSort 成员

        /// <summary>
        /// 商品ID和复制网店传输数据的字典
        /// </summary>
        private Dictionary<Int32, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO;

        /// <summary>
        /// 源网店系统ID
        /// </summary>
        private int sourceSysId;

        /// <summary>
        /// 目标网店系统ID
        /// </summary>
        private int targetSysId;

        #region Initialize 初始化复制网店步骤第一步数据
        /// <summary>
        /// 初始化复制网店步骤第一步数据
        /// </summary>
        /// <param name="sourceShopId">源（待转换）网店ID</param>
        /// <param name="targetShopId">目标（期望转换）网店ID</param>
        /// <param name="dicSourcePrdIdAndShopCopyDTO">商品ID和复制网店传输数据的字典</param>
        public void Initialize(int sourceShopId, int targetShopId, Dictionary<Int32, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // The caller's dictionary is kept first; TransferPrdSort takes this field by ref and
            // may replace it with the controller's result, so after Initialize the field can point
            // to a different dictionary than the one passed in.
            this.dicSourcePrdIdAndShopCopyDTO = dicSourcePrdIdAndShopCopyDTO;
            ShopCopyController shopCopyController = new ShopCopyController();

            #region 初始化DataGridView列标题

            string sortHeaderText = string.Empty;
            // If no shop entity is found, sourceSysId keeps its previous value (0 on a first call)
            // and the header keeps the text set in the designer.
            Entity sourceOldShopCopyDTO = shopCopyController.GetShopEntityByShopId(sourceShopId);
            if (sourceOldShopCopyDTO != null)
            {
                this.sourceSysId = sourceOldShopCopyDTO.GetInt("sysId");
                // The header is the prefix plus the system name plus the suffix; both grids get
                // the same text so their source columns match.
                sortHeaderText = "转换前" + this.GetSysName(this.sourceSysId) + "类目";
                this.dgvNeedConversion.Columns["sourceSort"].HeaderText = sortHeaderText;
                this.dgvConversion.Columns["sourceSort2"].HeaderText = sortHeaderText;
            }
            Entity targetOldShopCopyDTO = shopCopyController.GetShopEntityByShopId(targetShopId);
            if (targetOldShopCopyDTO != null)
            {
                // targetSysId is later passed to every ProductCatalogChoose dialog, so a failed
                // lookup here leaves those dialogs with 0 or a stale id.
                this.targetSysId = targetOldShopCopyDTO.GetInt("sysId");
                sortHeaderText = "转换后" + this.GetSysName(this.targetSysId) + "类目";
                this.dgvNeedConversion.Columns["targetSort"].HeaderText = sortHeaderText;
                this.dgvConversion.Columns["targetSort2"].HeaderText = sortHeaderText;
            }
            #endregion

            // 转换采集宝贝类目，主要基于以图搜图的结果来进行
            TransferPrdSort(sourceShopId, targetShopId, ref this.dicSourcePrdIdAndShopCopyDTO);

            // 显示网店复制的结果数据
            this.BindDataGrid(this.dicSourcePrdIdAndShopCopyDTO);
        }
        #endregion

        #region GetShopCopyInfo 获取网店复制传输数据
        /// <summary>
        /// 获取网店复制传输数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ShopCopyDTO> GetShopCopyInfo()
        {
            // Only selected rows of the two grids go into the returned dictionary; products whose
            // rows are not selected are left out.
            Int32 prdId = 0;
            // The returned dictionary is new, but its values are the same ShopCopyDTO instances
            // held in the field, so setting TargetPrdSortId below also changes the field's DTOs.
            Dictionary<Int32, ShopCopyDTO> dicTransferredPrd = new Dictionary<Int32, ShopCopyDTO>();
            foreach (DataGridViewRow dr in this.dgvNeedConversion.SelectedRows)
            {
                prdId = DataConvert.ToInt(dr.Cells["itemid"].Value);
                // A row whose item id is not a key in the dictionary is skipped silently.
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(prdId))
                {
                    // The combobox cell's Value holds the sortId string (its ValueMember), which
                    // is converted to the int category id here.
                    dicSourcePrdIdAndShopCopyDTO[prdId].TargetPrdSortId = DataConvert.ToInt(dr.Cells["targetSort"].Value);
                    dicTransferredPrd[prdId] = dicSourcePrdIdAndShopCopyDTO[prdId];
                }
            }
            foreach (DataGridViewRow dr in this.dgvConversion.SelectedRows)
            {
                prdId = DataConvert.ToInt(dr.Cells["itemid2"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(prdId))
                {
                    // targetSortId2 holds either the id from binding or the SortId picked in a
                    // dialog. If an id appears in both grids, this second loop writes last.
                    dicSourcePrdIdAndShopCopyDTO[prdId].TargetPrdSortId = DataConvert.ToInt(dr.Cells["targetSortId2"].Value);
                    dicTransferredPrd[prdId] = dicSourcePrdIdAndShopCopyDTO[prdId];
                }
            }
            // An empty selection in both grids gives an empty dictionary.
            return dicTransferredPrd;
        }
        #endregion

        #region CanGotoNext 当前步骤页是否可以进入下一步
        /// <summary>
        /// 当前步骤页是否可以进入下一步
        /// </summary>
        /// <returns>true：可以 false：不可以</returns>
        public bool CanGotoNext()
        {
            // Only selected manual rows are checked, so unselected rows with no category do not
            // block the step, and no selection at all returns true.
            foreach (DataGridViewRow dr in this.dgvNeedConversion.SelectedRows)     //遍历需要转换的行
            {
                // The first selected row whose category cell converts to an empty string shows the
                // message and stops the check; the auto-converted grid is never checked.
                if (DataConvert.ToString(dr.Cells["targetSort"].Value).Equals(string.Empty))
                {
                    string msg = "还有商品的类目未设置，请设置后，再进入下一步";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region CanExitShopCopy 是否退出网店复制
        /// <summary>
        /// 是否退出网店复制
        /// </summary>
        /// <returns>true：退出 false：不退出</returns>
        public bool CanExitShopCopy()
        {
            string msg = "您确定不进行网店复制吗？";
            // True only when the user answers Yes.
            return MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes;
        }
        #endregion

        #region BaseView 当前步骤的上一级界面
        /// <summary>
        /// 当前步骤的上一级界面
        /// </summary>
        public IShopCopyView BaseView
        {
            // Set by the owning view; the navigation button calls in TransferPrdSort and
            // BindDataGrid go through it.
            get;
            set;
        }
        #endregion

        #endregion IChoosePrdSort 成员
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Step_ChoosePrdSortUCL()
        {
            // InitializeComponent must run first so that both grids exist before their checkbox
            // columns are added.
            InitializeComponent();
            this.dgvNeedConversion.AddCheckBoxColumn();
            // Only dgvNeedConversion has its grid-level ReadOnly cleared; dgvConversion keeps the
            // designer's read-only setting, and its target cells change only through the click
            // handlers.
            this.dgvNeedConversion.ReadOnly = false;
            this.dgvNeedConversion.ShowEditingIcon = false;
            this.dgvConversion.AddCheckBoxColumn();
        }
        #endregion

        #region 私有方法
        #region TransferPrdSort 转换采集宝贝类目 主要基于以图搜图的结果来进行转换
        /// <summary>
        /// 转换采集宝贝类目 主要基于以图搜图的结果来进行转换
        /// </summary>
        /// <param name="sourceShopId">源网店ID</param>
        /// <param name="targetShopId">期望网店ID</param>
        /// <param name="dicSourcePrdIdAndShopCopyDTO">需要转换的商品类目</param>
        private void TransferPrdSort(Int32 sourceShopId, Int32 targetShopId, ref Dictionary<Int32, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // Previous and next are switched off while the conversion runs; BindDataGrid switches
            // them back, and Initialize calls it even when this method returns early.
            BaseView.ChangeControlPropertyForPrevious(false, true);
            BaseView.ChangeControlPropertyForNext(false, true);

            ShopCopyController controller = new ShopCopyController();
            // The operation code and display texts configure the controller before the wait form
            // runs it.
            controller.ExcCode = "TranseferPrdSort";
            controller.ExcText = "转换商品类目";
            controller.ExcName = "转换商品类目";
            controller.CurOpereateInfo = "正在转换商品类目，请稍候";
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            // The parameters are passed positionally: source shop id, target shop id, then the
            // dictionary.
            object[] excParams = new object[] { sourceShopId, targetShopId, dicSourcePrdIdAndShopCopyDTO };
            waitExcFinishForm.BeginExc(controller, excParams);
            // The code reads the result from the wait form's Tag right after BeginExc, so it
            // relies on BeginExc returning only once the run has finished.
            ExcResult excResult = waitExcFinishForm.Tag as ExcResult;

            // With no result or an empty result list, the dictionary is left as passed in and the
            // unconverted data is bound.
            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count < 1)
            {
                return;
            }
            // Because of the "as" cast, a first result of another type sets the field to null, and
            // BindDataGrid then shows two empty grids.
            dicSourcePrdIdAndShopCopyDTO = excResult.ResultList[0] as Dictionary<Int32, ShopCopyDTO>;
        }
        #endregion

        #region BindDataGrid 对DataGridView数据绑定
        /// <summary>
        /// 对DataGridView数据绑定
        /// </summary>
        /// <param name="dicSourcePrdIdAndShopCopyDTO"></param>
        private void BindDataGrid(Dictionary<Int32, ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // 对DataGridView清空数据
            this.dgvNeedConversion.Rows.Clear();
            // Both grids are cleared so that calling Initialize again does not add rows on top of
            // the old ones.
            this.dgvConversion.Rows.Clear();

            // On a null or empty dictionary the loop is skipped, but the labels are still set to
            // zero counts and navigation is still switched back on.
            if (dicSourcePrdIdAndShopCopyDTO != null && dicSourcePrdIdAndShopCopyDTO.Count > 0)
            {
                IList<Entity> lstEntTargetPrdSort = null;
                foreach (ShopCopyDTO shopCopyDTO in dicSourcePrdIdAndShopCopyDTO.Values)
                {
                    lstEntTargetPrdSort = shopCopyDTO.LstEntTargetPrdSort;
                    // Exactly one candidate counts as converted; null, zero or several candidates
                    // need a manual choice. For example, three candidates give a manual row whose
                    // dropdown lists three categories.
                    if (lstEntTargetPrdSort != null && lstEntTargetPrdSort.Count == 1)      //不需要进行手动转换
                    {
                        this.AddRowForDgvConversion(shopCopyDTO);
                    }
                    else    //需要进行手动转换          
                    {
                        this.AddRowForDgvNeedConversion(shopCopyDTO);
                    }
                }
                this.dgvNeedConversion.SortRowHeaderIndex();        //排序标头索引号
                this.dgvConversion.SortRowHeaderIndex();            //排序标头索引号
                // Every row starts selected, so by default GetShopCopyInfo includes every product;
                // with 5 manual rows the label reads a total of 5 and 5 selected.
                this.dgvNeedConversion.SelectAll();
                this.dgvConversion.SelectAll();
            }

            // 更新数据选中信息提示
            this.lblSelectionInfo.Text = "提示：共" + this.dgvNeedConversion.Rows.Count + "条商品，您当前勾选了"
                + this.dgvNeedConversion.SelectedRows.Count + "条商品";
            // The labels are set here as well as in the SelectionChanged handlers, so the counts
            // are correct straight after binding.
            this.lblSelectionInfo2.Text = "提示：共" + this.dgvConversion.Rows.Count + "条商品，您当前勾选了"
                + this.dgvConversion.SelectedRows.Count + "条商品";

            // This re-enables the navigation that TransferPrdSort switched off.
            BaseView.ChangeControlPropertyForPrevious(true, true);
            BaseView.ChangeControlPropertyForNext(true, true);
        }
        #endregion

        #region AddRowForDgvNeedConversion 向需手动转换商品Grid添加一行
        /// <summary>
        /// 向需手动转换商品Grid添加一行
        /// </summary>
        /// <param name="shopCopyDTO"></param>
        private void AddRowForDgvNeedConversion(ShopCopyDTO shopCopyDTO)
        {
            // Rows.Add() with no arguments appends an empty row and returns its index; the cells
            // are then filled by column name.
            int index = this.dgvNeedConversion.Rows.Add();
            DataGridViewRow dr = this.dgvNeedConversion.Rows[index];

            // The cast holds because the designer made targetSort a DataGridViewComboBoxColumn.
            // The data source is null when there are no candidates, and the click handlers then
            // build a table.
            DataGridViewComboBoxCell dgvCmbTargetSort = (DataGridViewComboBoxCell)dr.Cells["targetSort"];
            dgvCmbTargetSort.DataSource = this.GetDataSourceForTargetSort(shopCopyDTO.LstEntTargetPrdSort);
            dgvCmbTargetSort.DisplayMember = "sortName";
            // The column names used for DisplayMember and ValueMember must match those
            // GetDataSourceForTargetSort and the click handlers create; Value then holds the id
            // string.
            dgvCmbTargetSort.ValueMember = "sortId";
            dgvCmbTargetSort.DropDownWidth = 300;
            // No Value is assigned here; the category is chosen later through the dropdown, the
            // setSort link or the batch button.
            dgvCmbTargetSort.ToolTipText = dgvCmbTargetSort.EditedFormattedValue.ToString();

            dr.Cells["prdName"].Value = shopCopyDTO.SourcePrdName;
            dr.Cells["prdName"].ToolTipText = shopCopyDTO.SourcePrdName;
            dr.Cells["sourceSort"].Value = shopCopyDTO.SourcePrdSortName;
            dr.Cells["setSort"].Value = "设置类目";
            // SourcePrdId in the hidden itemid column is the key GetShopCopyInfo uses to find this
            // row's DTO.
            dr.Cells["itemid"].Value = shopCopyDTO.SourcePrdId;
        }
        #endregion

        #region GetDataSourceForTargetSort 获取用于显示目标商品系列的数据源
        /// <summary>
        /// 获取用于显示目标商品系列的数据源
        /// </summary>
        /// <param name="lstEntTargetPrdSort">目标商品系列实体列表</param>
        /// <returns></returns>
        private DataTable GetDataSourceForTargetSort(IList<Entity> lstEntTargetPrdSort)
        {
            // A null or empty list gives a null data source rather than an empty table.
            if (lstEntTargetPrdSort == null || lstEntTargetPrdSort.Count <= 0)
            {
                return null;
            }
            // Both columns use the default string type, so later filters and Value assignments
            // compare ids as strings.
            DataTable dtTargetPrdSort = new DataTable();
            dtTargetPrdSort.Columns.AddRange(
                new DataColumn[] { 
                    new DataColumn("sortName"), 
                    new DataColumn("sortId") 
                }
            );
            string sortName = string.Empty;
            string path = string.Empty;
            string name = string.Empty;
            string id = string.Empty;
            DataRow dr = null;
            foreach (Entity ent in lstEntTargetPrdSort)
            {
                dr = dtTargetPrdSort.NewRow();
                path = ent.GetString("path");
                name = ent.GetString("name");
                // Without a path, the display name is just the name; with a path such as "A>B" and
                // the name "C", it becomes "A>B>C".
                if (string.IsNullOrEmpty(path))
                {
                    sortName = name;
                }
                else
                {
                    sortName = path + ">" + name;
                }
                // The id is stored as a string in sortId, which is the ValueMember of the
                // combobox.
                id = ent.GetString("id");
                dr["sortName"] = sortName;
                dr["sortId"] = id;
                dtTargetPrdSort.Rows.Add(dr);
            }
            return dtTargetPrdSort;
        }
        #endregion

        #region AddRowForDgvConversion 向自动转换商品Grid添加一行
        /// <summary>
        /// 向自动转换商品Grid添加一行
        /// </summary>
        /// <param name="shopCopyDTO"></param>
        private void AddRowForDgvConversion(ShopCopyDTO shopCopyDTO)
        {
            int index = this.dgvConversion.Rows.Add();
            DataGridViewRow dr = this.dgvConversion.Rows[index];
            dr.Cells["prdName2"].Value = shopCopyDTO.SourcePrdName;
            dr.Cells["prdName2"].ToolTipText = shopCopyDTO.SourcePrdName;
            dr.Cells["sourceSort2"].Value = shopCopyDTO.SourcePrdSortName;
            // Index 0 exists because BindDataGrid calls this only when the list has exactly one
            // entry.
            Entity ent = shopCopyDTO.LstEntTargetPrdSort[0];
            string sortName = string.Empty;
            // The display text is built with the same path>name rule as
            // GetDataSourceForTargetSort.
            string path = ent.GetString("path");
            string name = ent.GetString("name");
            if (string.IsNullOrEmpty(path))
            {
                sortName = name;
            }
            else
            {
                sortName = path + ">" + name;
            }
            dr.Cells["targetSort2"].Value = sortName;
            dr.Cells["setSort2"].Value = "设置类目";
            dr.Cells["itemid2"].Value = shopCopyDTO.SourcePrdId;
            // The raw id object is stored; GetShopCopyInfo converts it to int when reading it
            // back.
            dr.Cells["targetSortId2"].Value = ent["id"];
        }
        #endregion

        #region GetSysName 获取网店系统名
        /// <summary>
        /// 获取网店系统名
        /// </summary>
        /// <param name="sysId">网店系统ID</param>
        /// <returns></returns>
        private string GetSysName(Int32 sysId)
        {
            // The system id is first resolved to a system info value, then to its display name.
            return NetShopEngine.SysInfoGetter.GetSysNameByEnum(NetShopEngine.SysInfoGetter.GetSysInfo(sysId));
        }
        #endregion
        #endregion 私有方法

        #region 事件函数
        #region -需手动转换商品列表Grid事件-

        #region dgvNeedConversion_SelectionChanged 更新数据选中信息提示
        /// <summary>
        /// 更新数据选中信息提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvNeedConversion_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the total row count and the selected row count on each selection change.
            this.lblSelectionInfo.Text = "提示：共" + this.dgvNeedConversion.Rows.Count + "条商品，您当前勾选了" 
                + this.dgvNeedConversion.SelectedRows.Count + "条商品";
        }
        #endregion

        #region dgvNeedConversion_CellContentClick 总的单元格点击方法
        /// <summary>
        /// 总的单元格点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvNeedConversion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the setSort link column do anything; the dialog lists categories for
            // the target system.
            if (this.dgvNeedConversion.Columns[e.ColumnIndex].Name.Equals("setSort"))    //选择类目
            {
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(this.targetSysId);
                if (productCatalogChoose.ShowDialog() == DialogResult.OK)
                {
                    DataGridViewComboBoxCell dgvCmbTargetSort = (DataGridViewComboBoxCell)this.dgvNeedConversion.Rows[e.RowIndex].Cells["targetSort"];
                    if (dgvCmbTargetSort == null)
                    {
                        return;
                    }
                    // When the row had no candidates, its data source is null, and a new table
                    // with the same two columns is built.
                    DataTable dtTargetPrdSort = dgvCmbTargetSort.DataSource as DataTable;
                    if (dtTargetPrdSort == null)
                    {
                        dtTargetPrdSort = new DataTable();
                        dtTargetPrdSort.Columns.AddRange(
                            new DataColumn[] {
                                new DataColumn("sortName"),
                                new DataColumn("sortId") 
                            }
                        );
                    }
                    // If the chosen id is already a candidate, the table is left unchanged and
                    // only Value is set. For example, with candidates 11 and 12, choosing 12 adds
                    // nothing, while choosing 30 appends a row for 30 and reassigns the data
                    // source.
                    DataRow[] arrayRow = dtTargetPrdSort.Select(string.Format("sortId='{0}'", productCatalogChoose.SortId));
                    if (arrayRow.Length <= 0)
                    {
                        DataRow dr = dtTargetPrdSort.NewRow();
                        dr["sortName"] = productCatalogChoose.SortName;
                        dr["sortId"] = productCatalogChoose.SortId;
                        dtTargetPrdSort.Rows.Add(dr);
                        dgvCmbTargetSort.DataSource = dtTargetPrdSort;
                    }
                    dgvCmbTargetSort.ToolTipText = dgvCmbTargetSort.EditedFormattedValue.ToString();
                    // Value is set as a string so it matches the string sortId column of the data
                    // source.
                    dgvCmbTargetSort.Value = productCatalogChoose.SortId.ToString();
                }
            }
        }
        #endregion

        #region lblSelectAll_LinkClicked 全选需手动转换商品
        /// <summary>
        /// 全选需手动转换商品方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Selects every manual row, which changes which rows GetShopCopyInfo and CanGotoNext
            // consider.
            this.dgvNeedConversion.SelectAll();
        }
        #endregion

        #region lblReverseSelect_LinkClicked 反选需手动转换商品
        /// <summary>
        /// 反选需手动转换商品方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Inverts the current selection of the manual grid.
            this.dgvNeedConversion.ReverseSelect();
        }
        #endregion

        #region lblNotSelect_LinkClicked 全不选需手动转换商品
        /// <summary>
        /// 全不选需手动转换商品方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears the selection, so no manual product would be returned by GetShopCopyInfo.
            this.dgvNeedConversion.ClearSelect();
        }
        #endregion

        #region btnSetSort_Click 批量设置需手动转换商品的网店类目
        /// <summary>
        /// 批量设置需手动转换商品的网店类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSort_Click(object sender, EventArgs e)
        {
            // One dialog choice is applied to every selected row; each row's candidate table is
            // extended on its own.
            ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(this.targetSysId);
            if (productCatalogChoose.ShowDialog() == DialogResult.OK)
            {
                foreach (DataGridViewRow dr in this.dgvNeedConversion.SelectedRows)
                {
                    DataGridViewComboBoxCell dgvCmbTargetSort = (DataGridViewComboBoxCell)dr.Cells["targetSort"];
                    if (dgvCmbTargetSort == null)
                    {
                        // A null cell ends the whole batch, including rows not yet processed.
                        return;
                    }
                    DataTable dtTargetPrdSort = dgvCmbTargetSort.DataSource as DataTable;
                    if (dtTargetPrdSort == null)
                    {
                        dtTargetPrdSort = new DataTable();
                        dtTargetPrdSort.Columns.AddRange(
                            new DataColumn[] {
                                new DataColumn("sortName"),
                                new DataColumn("sortId") 
                            }
                        );
                    }
                    // Uses the same add-if-missing logic as the single-row handler, applied per
                    // row.
                    DataRow[] arrayRow = dtTargetPrdSort.Select(string.Format("sortId='{0}'", productCatalogChoose.SortId));
                    if (arrayRow.Length <= 0)
                    {
                        DataRow dr2 = dtTargetPrdSort.NewRow();
                        dr2["sortName"] = productCatalogChoose.SortName;
                        dr2["sortId"] = productCatalogChoose.SortId;
                        dtTargetPrdSort.Rows.Add(dr2);
                        dgvCmbTargetSort.DataSource = dtTargetPrdSort;
                    }
                    dgvCmbTargetSort.ToolTipText = dgvCmbTargetSort.EditedFormattedValue.ToString();
                    dgvCmbTargetSort.Value = productCatalogChoose.SortId.ToString();
                }
            }
        }
        #endregion

        #endregion -需手动转换商品列表Grid事件-

        #region -已自动转换商品列表Grid事件-

        #region dgvConversion_SelectionChanged 更新数据选中信息提示
        /// <summary>
        /// 更新数据选中信息提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConversion_SelectionChanged(object sender, EventArgs e)
        {
            // Same count text as the manual grid, for the auto-converted grid.
            this.lblSelectionInfo2.Text = "提示：共" + this.dgvConversion.Rows.Count + "条商品，您当前勾选了"
                + this.dgvConversion.SelectedRows.Count + "条商品";
        }
        #endregion

        #region dgvConversion_CellContentClick 总的单元格点击方法
        /// <summary>
        /// 总的单元格点击方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConversion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Auto-converted rows have plain text cells, so the dialog's name and id are written
            // straight into them without any candidate table.
            if (this.dgvConversion.Columns[e.ColumnIndex].Name.Equals("setSort2"))    //选择类目
            {
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(this.targetSysId);
                if (productCatalogChoose.ShowDialog() == DialogResult.OK)
                {
                    this.dgvConversion.Rows[e.RowIndex].Cells["targetSort2"].Value = productCatalogChoose.SortName;
                    // targetSortId2 is the cell GetShopCopyInfo reads, so this overrides the
                    // automatic result.
                    this.dgvConversion.Rows[e.RowIndex].Cells["targetSortId2"].Value = productCatalogChoose.SortId;
                }
            }
        }
        #endregion

        #region lblSelectAll2_LinkClicked 全选自动转换商品
        /// <summary>
        /// 全选自动转换商品方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectAll2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Selects every auto-converted row.
            this.dgvConversion.SelectAll();
        }
        #endregion

        #region lblReverseSelect2_LinkClicked 反选自动转换商品
        /// <summary>
        /// 反选自动转换商品方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReverseSelect2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Inverts the selection in the auto-converted grid.
            this.dgvConversion.ReverseSelect();
        }
        #endregion

        #region lblNotSelect2_LinkClicked 全不选自动转换商品
        /// <summary>
        /// 全不选自动转换商品方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNotSelect2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears the selection, so no auto-converted product is returned.
            this.dgvConversion.ClearSelect();
        }
        #endregion

        #region btnSetSort2_Click 批量设置自动转换商品的网店类目
        /// <summary>
        /// 批量设置自动转换商品的网店类目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSort2_Click(object sender, EventArgs e)
        {
            // With no rows selected, choosing a category changes nothing; otherwise every selected
            // row gets the same name and id.
            ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(this.targetSysId);
            if (productCatalogChoose.ShowDialog() == DialogResult.OK)
            {
                foreach (DataGridViewRow dr in this.dgvConversion.SelectedRows)
                {
                    dr.Cells["targetSort2"].Value = productCatalogChoose.SortName;
                    dr.Cells["targetSortId2"].Value = productCatalogChoose.SortId;
                }
            }
        }
        #endregion

        #endregion -已自动转换商品列表Grid事件-

        #endregion 事件函数
    }
}
