/*
 * Runs the second export step. A left grid lists the chosen source shop's products, filtered by
 * shop category and name, and a right grid collects the products picked for export. Initial loads
 * the categories, then the products, then empties the right grid, so SourceShop must be set first
 * and the control must be visible. In each grid the first checkbox column and the row selection
 * are kept in step by the SelectionChanged and CellMouseDown handlers, and the
 * notCauseSelectionChanged flags stop re-entry. The arrow button copies checked products across,
 * the remove link deletes checked rows, and EnableNextButton reports through two events whether
 * both grids have rows.
 */
using NetShop.Client.Controller;
using NetShop.Controls;
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;


namespace NetShop.Client
{
    public partial class ExportSecondStepUC : BaseUC
    {
        public ExportSecondStepUC()
        {
            InitializeComponent();
            controller = new MoveProductController();

            // Replaces the tooltip text the designer set on the arrow button.
            toolTipBtnGoTarget.SetToolTip(this.btnGoTarget, "将选中的商品移至导出列表");

        }


        /// <summary>
        /// Raised by EnableNextButton when both grids hold at least one row; NoRowsSelected is
        /// raised when either grid is empty.
        /// </summary>
        public event EventHandler SelectedSomeRows;
        public event EventHandler NoRowsSelected;


        MoveProductController controller;

        /// <summary>
        /// True until the first plain left click or select-all on the source grid, which shows a
        /// one-time balloon hint beside the arrow button; Initial sets it back to true.
        /// </summary>
        private bool firstClick = true;

        DataUtil.Entity sourceShop;
        /// <summary>
        /// 源条件
        /// </summary>
        public DataUtil.Entity SourceShop
        {
            get { return sourceShop; }
            set
            {
                // Assigning a new shop reloads nothing; Initial must run afterwards to load its
                // categories and products.
                if (sourceShop == value) return;


                sourceShop = value;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initial()
        {
            // Nothing loads while the control is hidden, so Initial has to be called again once it
            // is shown.
            if (!Visible) return;
            firstClick = true;
            txtSourceProductName.Text = string.Empty;

            // Categories load first because LoadSourceProduct ends by filtering on the selected
            // category.
            LoadSourceShopCategory();
            LoadSourceProduct();

            // The export list is emptied after loading, so products picked for an earlier shop
            // never carry over.
            dgvTargetShop.Rows.Clear();
        }


        /// <summary>
        /// 获取选择的商品ids
        /// </summary>
        public string[] GetSelectedItemIds()
        {
            DataGridView dgv = this.dgvTargetShop;
            ArrayList arrayIds = new ArrayList();
            string sProductId;
            // Every row of the export list counts, checked or not; empty ids are skipped and
            // duplicates kept once in first-seen order, e.g. ids 5, 7, 5 give {"5","7"}.
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                sProductId = dgv.Rows[i].Cells["MoveProductId"].Value == null ? "" : dgv.Rows[i].Cells["MoveProductId"].Value.ToString(); ;
                if (!string.IsNullOrEmpty(sProductId) && !arrayIds.Contains(sProductId))
                {
                    arrayIds.Add(sProductId);
                }
            }

            string[] sProductIdArray = (string[])arrayIds.ToArray(typeof(string));

            return sProductIdArray;
        }  

        public void EnableNextButton()
        {
            // The next step needs rows in both grids, e.g. an empty source shop disables it even
            // while the export list is empty too.
            if (dgvTargetShop.Rows.Count <= 0 || dgvSourceShop.Rows.Count <= 0)
            {
                this.NoRowsSelected(this, new EventArgs());
            }
            else
            {
                this.SelectedSomeRows(this, new EventArgs());
            }
        } 

        private void ReFreshToolTip()
        {
            // Disposing and recreating tipInfo drops any balloon it still shows before the next
            // one appears; the new instance waits 100 ms instead of the designer's 0.
            tipInfo.Dispose();
            tipInfo = new MyToolTip();
            tipInfo.IsBalloon = true;
            tipInfo.InitialDelay = 100;
            tipInfo.AutomaticDelay = 200;
            tipInfo.AutoPopDelay = 5000;
            tipInfo.ReshowDelay = 40;
        }

        private void ExportSecondStepUC_VisibleChanged(object sender, EventArgs e)
        {
            // Hides any balloon still showing whenever the step is shown or hidden.
            tipInfo.Hide(myGroupBox1);
            tipInfo.Hide(myGroupBox2);
            toolTipBtnGoTarget.Hide(this.btnGoTarget);
        }

        private void dgvSourceShop_SelectionChanged(object sender, EventArgs e)
        {
            // Set while code changes the selection itself, so those changes are not mirrored back
            // into the checkboxes.
            if (notCauseSelectionChanged)
            {
                return;
            }

            // With single-row selection the checkboxes always follow the selection.
            if (!dgvSourceShop.MultiSelect)
            {
                isClickChk = false;
            }
            // After a checkbox-column click the checkboxes lead: the selection is rebuilt from
            // them under the guard.
            if (isClickChk)
            {
                notCauseSelectionChanged = true;
                for (int i = 0; i < dgvSourceShop.Rows.Count; i++)
                {
                    dgvSourceShop.Rows[i].Selected = Convert.ToBoolean(dgvSourceShop.Rows[i].Cells[0].Value);
                }
                notCauseSelectionChanged = false;
            }
            else
            {
                // Otherwise the selection leads, e.g. a Shift-click selecting rows 2 to 4 leaves
                // exactly those three rows checked.
                for (int i = 0; i < dgvSourceShop.Rows.Count; i++)
                {
                    dgvSourceShop.Rows[i].Cells[0].Value = dgvSourceShop.Rows[i].Selected;
                }
            }
        }

        /// <summary>
        /// isClickChk is true only when the latest plain left click hit the checkbox column.
        /// </summary>
        bool isClickChk;
        public bool notCauseSelectionChanged;
        private void dgvSourceShop_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the column header (row index -1) are ignored.
            if (e.RowIndex < 0) return;

            // Reset first, so Shift or Control clicks, which skip the branch below, let the grid's
            // own selection drive the checkboxes.
            isClickChk = false;
            bool @checked = Convert.ToBoolean(dgvSourceShop.Rows[e.RowIndex].Cells[0].Value);

            // Only a plain left click is handled here; clicks with Shift or Control fall through
            // to the grid's default multi-select.
            if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                //气泡提示
                if (firstClick)
                {
                    ReFreshToolTip();
                    tipInfo.Show("将选中的商品移至导出列表", panelLeftRight, 0, 120, 2000);
                    firstClick = false;
                }

                if (e.ColumnIndex == 0)
                {
                    isClickChk = true;
                    // Toggles only the clicked box; the loop then selects exactly the checked
                    // rows, e.g. rows 1 and 3 checked plus a click on row 2's box selects 1, 2 and
                    // 3.
                    dgvSourceShop.Rows[e.RowIndex].Cells[0].Value = !@checked;
                    #region 全选
                    for (int i = 0; i < dgvSourceShop.Rows.Count; i++)
                    {
                        dgvSourceShop.Rows[i].Selected = Convert.ToBoolean(dgvSourceShop.Rows[i].Cells[0].Value);
                    }
                    #endregion
                }
                else
                {
                    // ClearSelection runs under the guard, but the Selected = true below fires
                    // SelectionChanged unguarded with isClickChk false, so only this row stays
                    // checked, e.g. rows 1 and 3 checked and a click on row 2's name leaves just
                    // row 2.
                    notCauseSelectionChanged = true;
                    dgvSourceShop.ClearSelection();
                    notCauseSelectionChanged = false;
                    dgvSourceShop.Rows[e.RowIndex].Selected = true;

                }
            }
        }

        /// <summary>
        /// Same pair of flags for the export list grid, used like isClickChk and
        /// notCauseSelectionChanged.
        /// </summary>
        bool isClickChk2;
        public bool notCauseSelectionChanged2;
        

        private void dgvTargetShop_SelectionChanged(object sender, EventArgs e)
        {
            if (notCauseSelectionChanged2)
            {
                return;
            }
            if (!dgvTargetShop.MultiSelect)
            {
                isClickChk2 = false;
            }
            if (isClickChk2)
            {
                notCauseSelectionChanged2 = true;
                for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
                {
                    dgvTargetShop.Rows[i].Selected = Convert.ToBoolean(dgvTargetShop.Rows[i].Cells[0].Value);
                }
                notCauseSelectionChanged2 = false;
            }
            else
            {
                for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
                {
                    dgvTargetShop.Rows[i].Cells[0].Value = dgvTargetShop.Rows[i].Selected;
                }
            }
        }
        /// <summary>
        /// Mirrors dgvSourceShop_CellMouseDown for the export list, without the first-click hint.
        /// </summary>
        private void dgvTargetShop_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;

            isClickChk2 = false;
            bool @checked = Convert.ToBoolean(dgvTargetShop.Rows[e.RowIndex].Cells[0].Value);
            if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                if (e.ColumnIndex == 0)
                {
                    isClickChk2 = true;
                    dgvTargetShop.Rows[e.RowIndex].Cells[0].Value = !@checked;
                    #region 全选
                    for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
                    {
                        dgvTargetShop.Rows[i].Selected = Convert.ToBoolean(dgvTargetShop.Rows[i].Cells[0].Value);
                    }
                    #endregion
                }
                else
                {
                    notCauseSelectionChanged2 = true;
                    dgvTargetShop.ClearSelection();
                    notCauseSelectionChanged2 = false;
                    dgvTargetShop.Rows[e.RowIndex].Selected = true;

                }
            }
        }

        /// <summary>
        /// 加载店内分类
        /// </summary>
        private void LoadSourceShopCategory()
        {
            // Items are data rows; this class reads their id, SortName and parentId columns.
            cmbSourceShopCategory.DataSource = controller.GetShopCatagoryByShop(sourceShop);
            cmbSourceShopCategory.DisplayMember = "SortName";
            cmbSourceShopCategory.ValueMember = "id";

            // Setting the index raises SelectedIndexChanged, which filters the product rows still
            // in the grid before LoadSourceProduct replaces them.
            cmbSourceShopCategory.SelectedIndex = 0;

        }

        /// <summary>
        /// 加载网店商品
        /// </summary>
        private void LoadSourceProduct()
        {
            // With no shop set, the grid keeps its previous rows.
            if (sourceShop == null)
                return;

            dgvSourceShop.Rows.Clear();
            DataTable dtProduct = controller.GetSourceProduct(sourceShop);

            string sShopSortIds = string.Empty;
            string sShopSortNames = string.Empty;

            for (int i = 0; i < dtProduct.Rows.Count; i++)
            {
                // A DataRow returns DBNull rather than null for empty fields, and DBNull becomes
                // an empty string, so such products get the defaults below.
                if (dtProduct.Rows[i]["shopSortIds"] != null)
                    sShopSortIds = dtProduct.Rows[i]["shopSortIds"].ToString().Trim();
                if (dtProduct.Rows[i]["shopSortNames"] != null)
                    sShopSortNames = dtProduct.Rows[i]["shopSortNames"].ToString();

                int idx = dgvSourceShop.Rows.Add();
                DataGridViewRow r = dgvSourceShop.Rows[idx];
                // Numbers follow the table order at first; SelectSoureShopProduct renumbers the
                // visible rows just after.
                r.Cells["Number"].Value = (i + 1);
                r.Cells["ProductId"].Value = dtProduct.Rows[i]["id"];
                r.Cells["ProductName"].Value = dtProduct.Rows[i]["name"];
                //自定义分类为空时归为未分类(-3)
                r.Cells["ShopCategoryIds"].Value = string.IsNullOrEmpty(sShopSortIds) ? "-3" : sShopSortIds;
                r.Cells["ShopCategoryName"].Value = string.IsNullOrEmpty(sShopSortNames) ? "未分类" : sShopSortNames;
            }
            SelectSoureShopProduct();
            // Starts with nothing selected; new rows have no checkbox value, which
            // Convert.ToBoolean reads as unchecked.
            dgvSourceShop.ClearSelection();
            ReFreshToolTip();

            // An empty shop also refreshes the next-step state, which then reports no rows.
            if (dgvSourceShop.Rows.Count <= 0)
            {
                tipInfo.Show("当前网店没有商品，您可以返回第一步重新选择网店", myGroupBox1, 6, 20, 4000);
                EnableNextButton();
            }
            else
            {
                tipInfo.Show("请勾选需要导出的商品", myGroupBox1, 6, 20, 4000);
            }


        }

        private void cmbSourceShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A category that is the parent of any other item cannot stay chosen unless the shop's
            // sysid is 3; the selection moves off it instead.
            int currentId = Convert.ToInt32(((DataRowView)cmbSourceShopCategory.SelectedItem)["id"]);
            bool isHaveChildNote = false;
            foreach (DataRowView drv in cmbSourceShopCategory.Items)
            {
                if (Renrafen.CommonUtil.DataConvert.ToInt(drv["parentId"].ToString()) == currentId)
                {
                    isHaveChildNote = true;
                    break;
                }
            }
            // Moving the index re-enters this handler, so a run of parent items is skipped one by
            // one, e.g. with items A (id 10) and B (parent 10), a mouse pick of A lands on B.
            if (isHaveChildNote && sourceShop.GetInt("sysid") != 3)
            {
                //top有上个节点则选择上个节点，否则选择下个节点
                if (isPressUpSourceShopCategory)
                {
                    cmbSourceShopCategory.SelectedIndex = cmbSourceShopCategory.SelectedIndex - 1;
                }
                else
                {
                    cmbSourceShopCategory.SelectedIndex = cmbSourceShopCategory.SelectedIndex + 1;
                }

            }
            SelectSoureShopProduct();
        }

        private void txtSourceProductName_TextChanged(object sender, EventArgs e)
        {
            SelectSoureShopProduct();
        }

        /// <summary>
        /// Remembers whether the last key in the category box was Up, so parent-skipping moves the
        /// same way; a mouse click resets it to downward.
        /// </summary>
        bool isPressUpSourceShopCategory = false;
        private void cmbSourceShopCategory_MouseClick(object sender, MouseEventArgs e)
        {
            isPressUpSourceShopCategory = false;
        }

        private void cmbSourceShopCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                isPressUpSourceShopCategory = true;
            }
            else
            {
                isPressUpSourceShopCategory = false;
            }
        }

        /// <summary>
        /// Filters in two passes: the name filter sets each row's visibility from scratch, and the
        /// category filter can then only hide more rows.
        /// </summary>
        private void SelectSoureShopProduct()
        {
            //适应网店总类分组过滤
            foreach (DataGridViewRow selectSourceShopProductRow in dgvSourceShop.Rows)
            {
                // A row stays visible when its name contains the trimmed search text or the text
                // is blank; hidden rows lose their check, so the arrow button cannot move them.
                selectSourceShopProductRow.Visible = (selectSourceShopProductRow.Cells["ProductName"].Value.ToString().Contains(txtSourceProductName.Text.Trim()) || string.IsNullOrEmpty(txtSourceProductName.Text.Trim()));
                if (!selectSourceShopProductRow.Visible)
                {
                    selectSourceShopProductRow.Cells["Checkbox"].Value = false;
                }
            }            
            ArrayList rowCategoryIds = new ArrayList();
            string shopCategory, tempShopCategory;
            string[] shopCategoryList;
            if (dgvSourceShop.Rows.Count > 0)
            {
                shopCategory = cmbSourceShopCategory.SelectedValue.ToString();
                // The item named "查看全部" keeps every row that passed the name filter.
                if (((DataRowView)cmbSourceShopCategory.SelectedItem)["SortName"].ToString() != "查看全部")
                {
                    foreach (DataGridViewRow selectSourceShopProductRow in dgvSourceShop.Rows)
                    {
                        if (selectSourceShopProductRow.Visible)
                        {
                            // Ids are a comma-separated list. Example: ",12,34," gives
                            // {"12","34"}, and the row stays visible only for category 12 or 34.
                            // Uncategorised rows carry "-3"; under "未分类" (-1) only they, and rows
                            // with "0", stay visible.
                            tempShopCategory = selectSourceShopProductRow.Cells["ShopCategoryIds"].Value.ToString().TrimStart(',');
                            tempShopCategory = tempShopCategory.TrimEnd(',');
                            if (shopCategory.Equals("-1"))
                            {
                                if ((!string.IsNullOrEmpty(tempShopCategory)) && (!tempShopCategory.Equals("0")) && (!tempShopCategory.Equals("-3")))
                                {
                                    selectSourceShopProductRow.Visible = false;
                                    selectSourceShopProductRow.Cells["CheckBox"].Value = false;
                                }
                                continue;
                            }
                            // Matching is by exact string, so category 1 does not match a row
                            // listing 12.
                            shopCategoryList = tempShopCategory.Split(',');
                            rowCategoryIds.Clear();
                            foreach (string temp in shopCategoryList)
                            {
                                rowCategoryIds.Add(temp);
                            }
                            if (!rowCategoryIds.Contains(shopCategory))
                            {
                                selectSourceShopProductRow.Visible = false;
                                selectSourceShopProductRow.Cells["CheckBox"].Value = false;
                            }
                        }
                    }
                }
            }

            // Visible rows are renumbered 1, 2, 3 in grid order; hidden rows keep their old
            // numbers.
            int pro = 1;
            for (int i = 0; i < dgvSourceShop.Rows.Count; i++)
            {
                //重新排序
                if (dgvSourceShop.Rows[i].Visible)
                {
                    dgvSourceShop.Rows[i].Cells["Number"].Value = pro;
                    pro++;
                }
            }            
        }

 
        /// <summary>
        /// Checks only the visible rows, then rebuilds the selection from the checks under the
        /// guard, so SelectionChanged does not overwrite them.
        /// </summary>
        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ///使用全选，不根据事件
            foreach (DataGridViewRow selectSourceShopProductRow in dgvSourceShop.Rows)
            {
                if (selectSourceShopProductRow.Visible)
                {
                    selectSourceShopProductRow.Cells["CheckBox"].Value = true;
                }
            }
            notCauseSelectionChanged = true;
            for (int i = 0; i < dgvSourceShop.Rows.Count; i++)
            {
                dgvSourceShop.Rows[i].Selected = Convert.ToBoolean(dgvSourceShop.Rows[i].Cells[0].Value);
            }
            notCauseSelectionChanged = false;

            if (firstClick)
            {
                ReFreshToolTip();
                tipInfo.Show("将选中的商品移至导出列表", panelLeftRight, 0, 120, 2000);
                firstClick = false;
            }
        }

        /// <summary>
        /// Inverts the checks of visible rows only; hidden rows were unchecked by the filter and
        /// stay that way.
        /// </summary>
        private void btnAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ///使用按指定点反选，不根据事件
            foreach (DataGridViewRow selectSourceShopProductRow in dgvSourceShop.Rows)
            {
                if (selectSourceShopProductRow.Visible)
                {
                    selectSourceShopProductRow.Cells["CheckBox"].Value = !Convert.ToBoolean(selectSourceShopProductRow.Cells["CheckBox"].Value);
                }
            }
            this.dgvSourceShop.ClearSelection();
            notCauseSelectionChanged = true;
            for (int i = 0; i < dgvSourceShop.Rows.Count; i++)
            {
                dgvSourceShop.Rows[i].Selected = Convert.ToBoolean(dgvSourceShop.Rows[i].Cells[0].Value);
            }
            notCauseSelectionChanged = false;
            
        }

        /// <summary>
        /// Unchecks visible rows and clears the selection.
        /// </summary>
        private void btnRevertAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ///取消选择所有行，不根据事件
            foreach (DataGridViewRow selectSourceShopProductRow in dgvSourceShop.Rows)
            {
                if (selectSourceShopProductRow.Visible)
                {
                    selectSourceShopProductRow.Cells["CheckBox"].Value = false;
                }
            }
            this.dgvSourceShop.ClearSelection();
        }

        /// <summary>
        /// The export-list links act on every row, without the visibility test used on the source
        /// side.
        /// </summary>
        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ///使用全选，不根据事件
            foreach (DataGridViewRow selectTargetShopProductRow in dgvTargetShop.Rows)
            {
                selectTargetShopProductRow.Cells["MoveCheckBox"].Value = true;
            }
            notCauseSelectionChanged2 = true;
            for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
            {
                dgvTargetShop.Rows[i].Selected = Convert.ToBoolean(dgvTargetShop.Rows[i].Cells[0].Value);
            }
            notCauseSelectionChanged2 = false;
        }

        private void lnkAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ///使用按指定点反选，不根据事件
            foreach (DataGridViewRow selectTargetShopProductRow in dgvTargetShop.Rows)
            {
                selectTargetShopProductRow.Cells["MoveCheckBox"].Value = !Convert.ToBoolean(selectTargetShopProductRow.Cells["MoveCheckBox"].Value);
            }

            this.dgvTargetShop.ClearSelection();
            notCauseSelectionChanged2 = true;
            for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
            {
                dgvTargetShop.Rows[i].Selected = Convert.ToBoolean(dgvTargetShop.Rows[i].Cells[0].Value);
            }
            notCauseSelectionChanged2 = false;
        }

        private void lnkRevertSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ///取消选择所有行，不根据事件
            foreach (DataGridViewRow selectTargetShopProductRow in dgvTargetShop.Rows)
            {
                selectTargetShopProductRow.Cells["MoveCheckBox"].Value = false;
            }
            this.dgvTargetShop.ClearSelection();
        }

        private void btnRemoveRightPrd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool haveCheckedProduct = false;
            // Walks backwards so a removal does not shift the indices still to be visited; each
            // removal runs under the guard so SelectionChanged cannot rewrite checkboxes midway.
            for (int i = dgvTargetShop.Rows.Count - 1; i >= 0; i--)
            {
                if (Convert.ToBoolean(dgvTargetShop.Rows[i].Cells["MoveCheckBox"].Value))
                {
                    haveCheckedProduct = true;
                    DataGridViewRow r = dgvTargetShop.Rows[i];
                    notCauseSelectionChanged2 = true;
                    dgvTargetShop.Rows.Remove(r);
                    notCauseSelectionChanged2 = false;

                    
                }
            }            
            // Remaining rows are renumbered from 1, e.g. removing row 2 of 3 leaves numbers 1 and
            // 2.
            int pro = 1;
            for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
            {
                //重新排序
                if (dgvTargetShop.Rows[i].Visible)
                {
                    dgvTargetShop.Rows[i].Cells["MoveNumber"].Value = pro;
                    pro++;
                }
            }
            // Removing the last row makes EnableNextButton report no rows.
            EnableNextButton();

            if (!haveCheckedProduct)
            {
                ReFreshToolTip();
                tipInfo.Show("请先勾选需要移除导出列表的商品", myGroupBox2, 10, 22, 4000);
            }
            dgvTargetShop.ClearSelection();
        }

        private void btnGoTarget_Click(object sender, EventArgs e)
        {
            //判断左侧列表中是否有checked = true的行
            bool haveCheckedProduct = false;
            // The source grid is walked from the bottom, so checked rows 2 and 5 reach the export
            // list as 5, then 2.
            for (int i = dgvSourceShop.Rows.Count - 1; i >= 0; i--)
            {
                // Only rows both checked and visible move; their checks stay set afterwards.
                if (Convert.ToBoolean(dgvSourceShop.Rows[i].Cells["CheckBox"].Value) && dgvSourceShop.Rows[i].Visible)
                {
                    haveCheckedProduct = true;
                    DataGridViewRow sourceRow = dgvSourceShop.Rows[i];

                    bool existsInTargetcmbCategory = false;

                    for (int j = dgvTargetShop.Rows.Count - 1; j >= 0; j--)
                    {
                        if (dgvTargetShop.Rows[j].Visible)
                        {
                            DataGridViewRow targetRow = dgvTargetShop.Rows[j];
                            // Cell values are compared with the object == operator; a match among
                            // the visible export rows means the product is not added again.
                            if (sourceRow.Cells["ProductId"].Value == targetRow.Cells["MoveProductId"].Value)
                            {
                                existsInTargetcmbCategory = true;
                                break;
                            }
                        }
                    }
                    if (!existsInTargetcmbCategory)
                    {
                        int idx = dgvTargetShop.Rows.Add();
                        DataGridViewRow newRow = dgvTargetShop.Rows[idx];
                        newRow.Cells["MoveCheckBox"].Value = false;
                        // The new row is numbered after the existing ones, so the ascending sort
                        // on MoveNumber keeps it last.
                        newRow.Cells["MoveNumber"].Value = (idx + 1);
                        newRow.Cells["MoveProductName"].Value = sourceRow.Cells["ProductName"].Value;
                        newRow.Cells["MoveProductId"].Value = sourceRow.Cells["ProductId"].Value;
                        dgvTargetShop.Sort(dgvTargetShop.Columns["MoveNumber"],
                                   System.ComponentModel.ListSortDirection.Ascending);
                    }


                }
            }
            // Renumbers the export list 1..n once all additions are done.
            int pro = 1;
            for (int i = 0; i < dgvTargetShop.Rows.Count; i++)
            {
                //重新排序
                if (dgvTargetShop.Rows[i].Visible)
                {
                    dgvTargetShop.Rows[i].Cells["MoveNumber"].Value = pro;
                    pro++;
                }
            }
            EnableNextButton();

            // When no visible row was checked, a hint appears over the source box instead.
            if (!haveCheckedProduct)
            {
                ReFreshToolTip();
                tipInfo.Show("请先勾选需要导出的商品", myGroupBox1, 6, 20, 4000);
            }
        }

        
    }
}
