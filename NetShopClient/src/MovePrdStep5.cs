/*
 * Runs one step of a product copy wizard that maps each copied product onto a product category in
 * the target shop. Each time the control becomes visible it reads the source shop id, the target
 * shop id and the product grid handed over by the previous step, builds one ShopCopyDTO per source
 * product, and runs the "TranseferPrdSort" controller through a wait form. The returned DTOs are
 * split into two grids: products with exactly one candidate target category go to the
 * auto-converted grid, all others to the grid where the user picks from a combo box. Categories
 * can be set per row or in bulk through ProductCatalogChoose, scoped to the target shop's system
 * id. Only selected rows are passed on: GetShopCopyInfo writes the chosen category ids back into
 * the shared DTOs, and CurStepSetInfo packages them for the next step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class MovePrdStep5 : BaseMovePrdStep
    {
        /// <summary>
        /// Passed on unchanged as the fifth item of CurStepSetInfo.
        /// </summary>
        private Dictionary<int, string> dicPrdIdAndSortName = new Dictionary<int, string>();

        public MovePrdStep5()
        {
            // The check-box column is added after InitializeComponent so that it joins the
            // designer's columns. The grid-level ReadOnly set by the designer is turned off so the
            // targetSort combo cells can be edited; the other columns keep their own ReadOnly
            // setting.
            InitializeComponent();

            dgvNeedConversion.AddCheckBoxColumn();
            dgvNeedConversion.ReadOnly = false;
            dgvNeedConversion.ShowEditingIcon = false;
            // This grid stays read only; its target category changes only through the catalog
            // dialog handlers.
            dgvConversion.AddCheckBoxColumn();
        }

        private int toShopId;
        /// <summary>
        /// Read from the target shop's sys_shop row and passed to every ProductCatalogChoose so the
        /// dialog offers that system's categories. If the shop row is not found, it keeps its
        /// previous value, which is 0 on the first showing.
        /// </summary>
        private int toSysId;
        private int fromShopId;
        /// <summary>
        /// Keyed by source product id and rebuilt on every showing. GetShopCopyInfo writes the
        /// chosen target category into these same DTO objects.
        /// </summary>
        private Dictionary<int, Client.DTO.ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO ;
        /// <summary>
        /// Runs on every visibility change, so coming back to this step rebuilds both grids from
        /// scratch and discards earlier manual choices.
        /// </summary>
        private void MovePrdStep5_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the control also raises VisibleChanged; there is nothing to load then.
            if (!Visible)
            {
                return;
            }

            // Expected layout of LastStepSetInfo: [0] source shop id, [1] target shop id, [2] the
            // previous step's product DataGridView.
            fromShopId = DataConvert.ToInt(LastStepSetInfo[0]);
            toShopId = DataConvert.ToInt(LastStepSetInfo[1]);
            Entity entShop = new Entity("sys_shop").FindByKey(toShopId);
            if (entShop != null)
            {
                toSysId = entShop.GetInt("sysId");
            }

            DataGridView dgvPrdInfo = LastStepSetInfo[2] as DataGridView;

            //初始化复制源商品集合
            dicSourcePrdIdAndShopCopyDTO = new Dictionary<int, Client.DTO.ShopCopyDTO>();
            // A product id that appears in several rows keeps only the DTO built from its last
            // row.
            foreach (DataGridViewRow item in dgvPrdInfo.Rows)
            {
                Client.DTO.ShopCopyDTO shopCopyDTO = new Client.DTO.ShopCopyDTO();
                shopCopyDTO.SourcePrdId = DataConvert.ToInt(item.Cells["MoveProductId"].Value);
                shopCopyDTO.SourcePrdName = DataConvert.ToString(item.Cells["MoveProductName"].Value);
                shopCopyDTO.SourceShopSortIds = DataConvert.ToString(item.Cells["MoveShopCategoryId"].Value);
                shopCopyDTO.SourceShopSortNames = DataConvert.ToString(item.Cells["MoveShopCategory"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(shopCopyDTO.SourcePrdId))
                {
                    dicSourcePrdIdAndShopCopyDTO[shopCopyDTO.SourcePrdId] = shopCopyDTO;
                }
                else
                {
                    dicSourcePrdIdAndShopCopyDTO.Add(shopCopyDTO.SourcePrdId, shopCopyDTO);
                }
            }

            // The controller gets the source shop id, the target shop id and the DTO dictionary as
            // one object array.
            Controller.ShopCopyController controller = new Client.Controller.ShopCopyController();
            controller.ExcCode = "TranseferPrdSort";
            controller.ExcText = "转换商品类目";
            controller.ExcName = "转换商品类目";
            controller.CurOpereateInfo = "正在转换商品类目，请稍候";

            OperateUtil.WaitExcFinishForm waitExcFinishForm = new OperateUtil.WaitExcFinishForm();
            object[] objs = new object[]{fromShopId
                    ,toShopId,dicSourcePrdIdAndShopCopyDTO};
            waitExcFinishForm.BeginExc(controller, objs);

            // The outcome is read from the wait form's Tag as soon as BeginExc returns.
            OperateUtil.ExcResult result = waitExcFinishForm.Tag as OperateUtil.ExcResult;

            // With no result, both grids keep whatever rows they had, and the dictionary still
            // holds the locally built DTOs.
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            // The first result item replaces the local dictionary. If it is not of this type, the
            // cast yields null and BindDataGrid only clears the grids.
            dicSourcePrdIdAndShopCopyDTO = result.ResultList[0] as Dictionary<int, Client.DTO.ShopCopyDTO>;

            BindDataGrid(dicSourcePrdIdAndShopCopyDTO);
        }

        /// <summary>
        /// Items in order: source shop id, target shop id, two dictionaries of selected DTOs, and
        /// dicPrdIdAndSortName. The two dictionaries come from separate GetShopCopyInfo calls, so
        /// they are distinct dictionaries that share the same DTO objects.
        /// </summary>
        public override IList<object> CurStepSetInfo()
        {
            IList<object> lstObj = new List<object>();
            lstObj.Add(LastStepSetInfo[0]);
            lstObj.Add(LastStepSetInfo[1]);
            lstObj.Add(GetShopCopyInfo());
            lstObj.Add(GetShopCopyInfo());
            lstObj.Add(dicPrdIdAndSortName);

            return lstObj;
        }

        /// <summary>
        /// 将转换的数据集合加载到GridView
        /// </summary>
        /// <param name="dicSourcePrdIdAndShopCopyDTO"></param>
        private void BindDataGrid(Dictionary<int, Client.DTO.ShopCopyDTO> dicSourcePrdIdAndShopCopyDTO)
        {
            // Both grids are emptied first so that repeated showings do not append duplicate rows.
            dgvNeedConversion.Rows.Clear();
            dgvConversion.Rows.Clear();

            if (dicSourcePrdIdAndShopCopyDTO != null && dicSourcePrdIdAndShopCopyDTO.Count > 0)
            {
                IList<Entity> lstTargetPrdSort = null;
                foreach (var item in dicSourcePrdIdAndShopCopyDTO.Values)
                {
                    lstTargetPrdSort = item.LstEntTargetPrdSort;
                    // Exactly one candidate counts as already converted. Null, zero or several
                    // candidates need a manual choice; for example, three candidates put the row
                    // in the manual grid with three combo options.
                    if (lstTargetPrdSort != null && lstTargetPrdSort.Count == 1)
                    {
                        //转换到商品已存在的类目中
                        AddRowForDgvConversion(item);
                    }
                    else
                    {
                        //需要手动转换自定义类目
                        AddRowForDgvNeedConversion(item);
                    }
                }
                dgvNeedConversion.SortRowHeaderIndex();
                dgvConversion.SortRowHeaderIndex();
                //界面默认全选
                dgvNeedConversion.SelectAll();
                dgvConversion.SelectAll();
            }
            // Also reached for an empty result, in which case both labels read 共0条 and 勾选了0条.
            lblSelectionInfo.Text = "提示：共" + dgvNeedConversion.Rows.Count + "条商品，您当前勾选了" + dgvNeedConversion.SelectedRows.Count + "条商品";
            lblSelectionInfo2.Text = "提示：共" + dgvConversion.Rows.Count + "条商品，您当前勾选了" + dgvConversion.SelectedRows.Count + "条商品";
        }

        /// <summary>
        /// 加载需手动转换类目的GridView
        /// </summary>
        /// <param name="shopCopyDTO"></param>
        private void AddRowForDgvNeedConversion(Client.DTO.ShopCopyDTO shopCopyDTO)
        {
            // The row is added empty first and then filled cell by cell using column names.
            int rowIndex = dgvNeedConversion.Rows.Add();
            DataGridViewRow grvRow = dgvNeedConversion.Rows[rowIndex];

            DataGridViewComboBoxCell cbc = grvRow.Cells["targetSort"] as DataGridViewComboBoxCell;
            // Null when the product has no candidates; the combo then stays empty until a category
            // is picked through the dialog.
            cbc.DataSource = GetDataSourceForTargetSort(shopCopyDTO.LstEntTargetPrdSort);
            cbc.DisplayMember = "sortName";
            cbc.ValueMember = "sortId";
            cbc.DropDownWidth = 300;
            cbc.ToolTipText = cbc.EditedFormattedValue.ToString();

            grvRow.Cells["prdName"].Value = shopCopyDTO.SourcePrdName;
            grvRow.Cells["prdName"].ToolTipText = shopCopyDTO.SourcePrdName;
            grvRow.Cells["sourceSort"].Value = shopCopyDTO.SourcePrdSortName;
            grvRow.Cells["setSort"].Value = "设置类目";
            // The hidden itemid cell holds the source product id that GetShopCopyInfo uses to find
            // the DTO.
            grvRow.Cells["itemid"].Value = shopCopyDTO.SourcePrdId;
        }

        /// <summary>
        /// 获取用于绑定转换后类目下拉框的数据源
        /// </summary>
        /// <param name="lstEntTargetPrdSort"></param>
        /// <returns></returns>
        private DataTable GetDataSourceForTargetSort(IList<Entity> lstEntTargetPrdSort)
        {
            // Returns null for a null or empty list; callers treat a null DataSource as "no
            // options yet".
            if (lstEntTargetPrdSort == null || lstEntTargetPrdSort.Count <= 0)
            {
                return null;
            }

            DataTable dt = new DataTable();
            // These column names must match the combo's DisplayMember and ValueMember, and the
            // tables built in the dialog handlers.
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("sortName"), new DataColumn("sortId"), });
            string sortFullPath = string.Empty;
            string path = string.Empty;
            string name = string.Empty;
            string sortId = string.Empty;
            DataRow dr = null;
            foreach (var item in lstEntTargetPrdSort)
            {
                dr = dt.NewRow();

                path = item.GetString("path");
                name = item.GetString("name");
                // Builds the shown text as path>name. For example, path "Clothing>Men" and name
                // "Shirts" give "Clothing>Men>Shirts", while an empty path gives just "Shirts".
                if (string.IsNullOrEmpty(path))
                {
                    sortFullPath = name;
                }
                else
                {
                    sortFullPath = path + ">" + name;
                }
                // The id is stored as a string, so the combo's Value is a string that
                // GetShopCopyInfo later converts with DataConvert.ToInt.
                sortId = item.GetString("id");

                dr["sortName"] = sortFullPath;
                dr["sortId"] = sortId;

                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 加载已自动转换类目的GridView
        /// </summary>
        /// <param name="shopCopyDTO"></param>
        private void AddRowForDgvConversion(Client.DTO.ShopCopyDTO shopCopyDTO)
        {
            int rowIndex = dgvConversion.Rows.Add();
            DataGridViewRow grvRow = dgvConversion.Rows[rowIndex];
            grvRow.Cells["prdName2"].Value = shopCopyDTO.SourcePrdName;
            grvRow.Cells["prdName2"].ToolTipText = shopCopyDTO.SourcePrdName;
            grvRow.Cells["sourceSort2"].Value = shopCopyDTO.SourcePrdSortName;
            // Only reached from BindDataGrid when the list has exactly one entry, so index 0
            // exists.
            Entity targetSortEntity = shopCopyDTO.LstEntTargetPrdSort[0];
            string sortFullPath2 = string.Empty;
            string path2 = targetSortEntity.GetString("path");
            string name2 = targetSortEntity.GetString("name");
            if (string.IsNullOrEmpty(path2))
            {
                sortFullPath2 = name2;
            }
            else
            {
                sortFullPath2 = path2 + ">" + name2;
            }
            grvRow.Cells["targetSort2"].Value = sortFullPath2;
            grvRow.Cells["setSort2"].Value = "设置类目";
            grvRow.Cells["itemid2"].Value = shopCopyDTO.SourcePrdId;
            // This hidden cell holds the id that GetShopCopyInfo reads; targetSort2 holds only
            // display text.
            grvRow.Cells["targetSortId2"].Value = targetSortEntity["id"];
        }

        /// <summary>
        /// 转换前未转换商品项勾选改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvNeedConversion_SelectionChanged(object sender, EventArgs e)
        {
            // Shows the total row count against the number of selected rows; the selected rows are
            // what GetShopCopyInfo passes on.
            lblSelectionInfo.Text = "提示：共" + dgvNeedConversion.Rows.Count + "条商品，您当前勾选了" + dgvNeedConversion.SelectedRows.Count + "条商品";
        }

        /// <summary>
        /// 转换前已转换商品项勾选改变时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConversion_SelectionChanged(object sender, EventArgs e)
        {
            lblSelectionInfo2.Text = "提示：共" + dgvConversion.Rows.Count + "条商品，您当前勾选了" + dgvConversion.SelectedRows.Count + "条商品";
        }

        /// <summary>
        /// 转换前未转换填加类目事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvNeedConversion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the setSort link column opens the catalog dialog; clicks in other columns are
            // ignored.
            if (dgvNeedConversion.Columns[e.ColumnIndex].Name.Equals("setSort"))
            {
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
                DialogResult dlg = productCatalogChoose.ShowDialog();
                if (dlg == System.Windows.Forms.DialogResult.OK)
                {
                    DataGridViewComboBoxCell dccell = dgvNeedConversion.Rows[e.RowIndex].Cells["targetSort"] as DataGridViewComboBoxCell;
                    if (dccell == null)
                    {
                        return;
                    }
                    // A row that had no candidates has a null DataSource. A fresh table with the
                    // same two columns is created so the chosen category can become an option.
                    DataTable dataSource = dccell.DataSource as DataTable;
                    if (dataSource == null)
                    {
                        dataSource = new DataTable();
                        dataSource.Columns.AddRange(new DataColumn[] { new DataColumn("sortName"), new DataColumn("sortId"), });
                    }
                    // The chosen id is quoted into a DataTable filter expression. A new option row
                    // is added only when no row has that sortId, so repeated picks do not
                    // duplicate options.
                    if (dataSource.Select(string.Format("sortId='{0}'", productCatalogChoose.SortId)).Length <= 0)
                    {
                        //如果不存在该类目则为绑定的数据源中添加一下类目来源
                        DataRow dr = dataSource.NewRow();
                        dr["sortName"] = productCatalogChoose.SortName;
                        dr["sortId"] = productCatalogChoose.SortId;
                        dataSource.Rows.Add(dr);
                        // Reassigning DataSource is what attaches a newly created table to the
                        // cell.
                        dccell.DataSource = dataSource;
                    }
                    dccell.ToolTipText = dccell.EditedFormattedValue.ToString();
                    // Set as a string to match the sortId column's string values, so the combo
                    // finds the matching option.
                    dccell.Value = productCatalogChoose.SortId.ToString();
                }
            }
        }

        /// <summary>
        /// 转换前已转换填加类目事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvConversion_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvConversion.Columns[e.ColumnIndex].Name.Equals("setSort2"))
            {
                ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
                DialogResult dlg = productCatalogChoose.ShowDialog();
                if (dlg == System.Windows.Forms.DialogResult.OK)
                {
                    // The auto-converted grid has no option list; the dialog's name and id
                    // overwrite the text and the hidden id cell directly.
                    dgvConversion.Rows[e.RowIndex].Cells["targetSort2"].Value = productCatalogChoose.SortName;
                    dgvConversion.Rows[e.RowIndex].Cells["targetSortId2"].Value = productCatalogChoose.SortId;
                }
            }
        }

        /// <summary>
        /// 界面下方全选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The selection controls what is copied. Rows that are not selected are left out of
            // GetShopCopyInfo's result.
            dgvNeedConversion.SelectAll();
        }

        /// <summary>
        /// 界面下方反选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvNeedConversion.ReverseSelect();
        }

        /// <summary>
        /// 界面下方全部不选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clearing the selection here means no manual-grid product is passed on.
            dgvNeedConversion.ClearSelect();
        }

        /// <summary>
        /// 界面下方全选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectAll2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvConversion.SelectAll();
        }

        /// <summary>
        /// 界面下方反选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReverseSelect2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvConversion.ReverseSelect();
        }

        /// <summary>
        /// 界面下方全部不选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNotSelect2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvConversion.ClearSelect();
        }

        #region 按钮单击事件

        /// <summary>
        /// 为需手动转换的商品批量设置销售类目的功能按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSort_Click(object sender, EventArgs e)
        {
            ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
            DialogResult dlg = productCatalogChoose.ShowDialog();
            if (dlg == System.Windows.Forms.DialogResult.OK)
            {
                // Applies the same add-if-missing and set-value logic as the single-row handler to
                // every selected row.
                foreach (DataGridViewRow dgvRow in dgvNeedConversion.SelectedRows)
                {
                    DataGridViewComboBoxCell dccell = dgvRow.Cells["targetSort"] as DataGridViewComboBoxCell;
                    if (dccell == null)
                    {
                        // A non-combo cell ends the whole loop, so later selected rows are left
                        // unchanged.
                        return;
                    }
                    DataTable dataSource = dccell.DataSource as DataTable;
                    if (dataSource == null)
                    {
                        dataSource = new DataTable();
                        dataSource.Columns.AddRange(new DataColumn[] { new DataColumn("sortName"), new DataColumn("sortId"), });
                    }
                    if (dataSource.Select(string.Format("sortId='{0}'", productCatalogChoose.SortId)).Length <= 0)
                    {
                        //如果不存在该类目则为绑定的数据源中添加一下类目来源
                        DataRow dr = dataSource.NewRow();
                        dr["sortName"] = productCatalogChoose.SortName;
                        dr["sortId"] = productCatalogChoose.SortId;
                        dataSource.Rows.Add(dr);
                        dccell.DataSource = dataSource;
                    }
                    dccell.ToolTipText = dccell.EditedFormattedValue.ToString();
                    dccell.Value = productCatalogChoose.SortId.ToString();
                }
            }
        }

        /// <summary>
        /// 为转换前已转换批量设置销售类目的功能按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetSort2_Click(object sender, EventArgs e)
        {
            ProductCatalogChoose productCatalogChoose = new ProductCatalogChoose(toSysId);
            DialogResult dlg = productCatalogChoose.ShowDialog();
            if (dlg == System.Windows.Forms.DialogResult.OK)
            {
                // The dialog's name and id are written into every selected row of the
                // auto-converted grid.
                foreach (DataGridViewRow dgvRow in dgvConversion.SelectedRows)
                {
                    dgvRow.Cells["targetSort2"].Value = productCatalogChoose.SortName;
                    dgvRow.Cells["targetSortId2"].Value = productCatalogChoose.SortId;
                }
            }
        }

        #endregion

        /// <summary>
        /// 返回类目转换后的复制DTO
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, Client.DTO.ShopCopyDTO> GetShopCopyInfo()
        {
            // Only selected rows are read from each grid. Rows whose id is not in
            // dicSourcePrdIdAndShopCopyDTO are skipped. The target category id is written into the
            // shared DTO objects, so the source dictionary changes too. The result is keyed by
            // product id, so a repeated id keeps one entry.
            int prdId = 0;
            var dicShopCopyDTO = new Dictionary<int, Client.DTO.ShopCopyDTO>();
            foreach (DataGridViewRow row in dgvNeedConversion.SelectedRows)
            {
                prdId = DataConvert.ToInt(row.Cells["itemid"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(prdId))
                {
                    // The manual grid's target id is the combo's selected sortId value.
                    dicSourcePrdIdAndShopCopyDTO[prdId].TargetPrdSortId = DataConvert.ToInt(row.Cells["targetSort"].Value);
                    dicShopCopyDTO[prdId] = dicSourcePrdIdAndShopCopyDTO[prdId];
                }
            }

            foreach (DataGridViewRow row in dgvConversion.SelectedRows)
            {
                prdId = DataConvert.ToInt(row.Cells["itemid2"].Value);
                if (dicSourcePrdIdAndShopCopyDTO.ContainsKey(prdId))
                {
                    // The auto grid's target id comes from the hidden targetSortId2 cell, which is
                    // set by binding or by the dialog.
                    dicSourcePrdIdAndShopCopyDTO[prdId].TargetPrdSortId = DataConvert.ToInt(row.Cells["targetSortId2"].Value);
                    dicShopCopyDTO[prdId] = dicSourcePrdIdAndShopCopyDTO[prdId];
                }
            }
            return dicShopCopyDTO;
        }
    }
}
