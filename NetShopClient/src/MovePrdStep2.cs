/*
 * Lists a source shop's products, lets the user filter and pick them, and builds a target grid
 * that pairs each picked product with target-shop category ids and names, as one step of a
 * multi-step move. When the control becomes visible it reads the source and target shop ids from
 * LastStepSetInfo. If either shop changed, it reloads both category combos, the source products
 * and the auto-match dictionaries, and empties the target grid. Products reach the target grid
 * with categories picked in a ChooseShopSortForm (the > and >> buttons) or derived from
 * dicAutoMatchIds (the Auto button), and both paths reuse an existing row for the same product id.
 * ValidateStep requires at least one target row, and CurStepSetInfo hands the shop ids and the
 * target grid itself to the next step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using DataUtil;
using Renrafen.CommonUtil;
namespace NetShop.Client
{
    public partial class MovePrdStep2 : BaseMovePrdStep
    {
        /// <summary>
        /// Data access for categories, products and shop sorts; created once in the constructor and
        /// shared by every loader and filter.
        /// </summary>
        private NetShop.Client.Controller.MoveProductController controller;
        /// <summary>
        /// Both shop entities are refetched on every show; the ids they held from the previous show
        /// decide whether the lists reload.
        /// </summary>
        private Entity sourceShop;
        private Entity targetShop;
        /// <summary>
        /// Maps a source shop-sort id to the target shop-sort id matched by name, or to "-1" as a
        /// fallback; rebuilt by GetAutoMatchDic and read only by the Auto button.
        /// </summary>
        private Dictionary<string, string> dicAutoMatchIds;
        /// <summary>
        /// Target shop-sort id to sort name; every value stored in dicAutoMatchIds is one of its
        /// keys, which lets btnAuto_Click look up names without a check.
        /// </summary>
        private Dictionary<string, string> dicTargetIdAndName;
        public MovePrdStep2()
        {
            InitializeComponent();
            // The check-box columns are added after InitializeComponent because the grids must
            // already exist; the move handlers later read and set these check-box cells.
            dgvSourceShop.AddCheckBoxColumn();
            dgvTargetShop.AddCheckBoxColumn();
            controller = new MoveProductController();
        }
        private void MovePrdStep2_VisibleChanged(object sender, EventArgs e)
        {

            // Hiding the control also raises this event; nothing is reloaded then.
            if (!this.Visible)
            {
                return;
            }
            // The comparison uses the entities kept from the previous show, so it must run before
            // they are reassigned below; on the first show both are null and both flags stay true.
            bool isLoadSource = true;
            if (sourceShop != null && sourceShop.GetString("id") == LastStepSetInfo[0].ToString())
            {
                isLoadSource = false;
            }
            bool isLoadTarget = true;
            if (targetShop != null && targetShop.GetString("id") == LastStepSetInfo[1].ToString())
            {
                isLoadTarget = false;
            }
            // Refetched even when nothing reloads, so the entities always follow the ids from the
            // previous step.
            sourceShop = new Entity("sys_shop").FindByKey(LastStepSetInfo[0]);
            targetShop = new Entity("sys_shop").FindByKey(LastStepSetInfo[1]);
            // A change of either shop reloads everything and empties the target grid, discarding
            // earlier picks; returning with the same two shops keeps the target grid as the user
            // left it.
            if (isLoadSource || isLoadTarget)
            {
                LoadSourceShopCategory();
                LoadTargetShopCategory();
                LoadSourceProduct();
                this.dgvTargetShop.Rows.Clear();
                GetAutoMatchDic();
            }

        }
        public override string ValidateStep()
        {
            // Rows.Count includes hidden rows, so products hidden by the target category filter
            // still satisfy this check; null means valid, otherwise the message is shown.
            bool isValidate = this.dgvTargetShop.Rows.Count > 0;
            if (!isValidate)
            {
                this.NeedGotFocusCtl = null;
                return "请将搬家的商品移入目标网店中";
            }
            return null;
        }
        public override IList<object> CurStepSetInfo()
        {
            // The next step depends on this order: source shop id, target shop id, then the target
            // grid object itself rather than a copy of its rows.
            IList<object> result = new List<object>();
            result.Add(LastStepSetInfo[0]);
            result.Add(LastStepSetInfo[1]);
            result.Add(this.dgvTargetShop);
            return result;
        }
        /// <summary>
        /// 加载源网店的分类
        /// </summary>
        private void LoadSourceShopCategory()
        {
            // SelectedIndex 0 below assumes the returned category table has at least one entry.
            cmbSourceShopCategory.DataSource = controller.GetShopCatagoryByShop(sourceShop);
            cmbSourceShopCategory.DisplayMember = "SortName";
            cmbSourceShopCategory.ValueMember = "id";
            cmbSourceShopCategory.SelectedIndex = 0;
            // The filter handler is attached only after DataSource and SelectedIndex are set, so
            // on the first load the initial selection does not run the filter; LoadSourceProduct
            // runs it itself.
            cmbSourceShopCategory.SelectedIndexChanged += new EventHandler(cmbSourceShopCategory_SelectedIndexChanged);
        }
        /// <summary>
        /// 加载目标网店的分类
        /// </summary>
        private void LoadTargetShopCategory()
        {
            // The designer already wires SelectedIndexChanged for this combo, so no handler is
            // attached here.
            cmbTargetShopCategory.DataSource = controller.GetShopCatagoryByShop(targetShop);
            cmbTargetShopCategory.DisplayMember = "SortName";
            cmbTargetShopCategory.ValueMember = "id";
            cmbTargetShopCategory.SelectedIndex = 0;
        }
        /// <summary>
        /// 加载源商品
        /// </summary>
        private void LoadSourceProduct()
        {
            if (sourceShop == null)
            {
                return;
            }
            dgvSourceShop.Rows.Clear();
            DataTable dt = controller.GetSourceProduct(sourceShop);
            string shopSortIds_id = string.Empty;
            string shopSortIds_name = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Leading and trailing commas are stripped, e.g. ",3,7," becomes "3,7"; a product
                // with no sort gets id "-1" and name "未分类" so the category filter always has a
                // value to split.
                string shopSortIds = dt.Rows[i]["shopSortIds"].ToString().TrimStart(',');
                shopSortIds_id = shopSortIds.TrimEnd(',');
                shopSortIds_name = dt.Rows[i]["shopSortNames"].ToString();
                int rowIndex = dgvSourceShop.Rows.Add();
                DataGridViewRow addRow = dgvSourceShop.Rows[rowIndex];
                addRow.Cells["ProductId"].Value = dt.Rows[i]["id"];
                addRow.Cells["ProductName"].Value = dt.Rows[i]["name"];
                addRow.Cells["ShopCategoryIds"].Value = string.IsNullOrEmpty(shopSortIds_id)?"-1":shopSortIds_id;
                addRow.Cells["ShopCategoryName"].Value = string.IsNullOrEmpty(shopSortIds_name) ? "未分类" : shopSortIds_name;
            }
            // Freshly loaded rows go through the same three filters as any later filter change.
            SelectSoureShopProduct();
            this.dgvSourceShop.SortRowHeaderIndex();
            dgvSourceShop.ClearSelection();
        }
        /// <summary>
        /// 创建源商品自定义分类和目标网店商品自定义分类名称匹配字典
        /// </summary>
        private void GetAutoMatchDic()
        {
            // Both dictionaries are replaced rather than cleared, so the Auto button never sees
            // matches from a previous shop pair.
            dicAutoMatchIds = new Dictionary<string, string>();
            dicTargetIdAndName = new Dictionary<string, string>();
            DataTable dtSource = controller.GetShopSortDt(sourceShop.GetInt("id"));
            DataTable dtTarget = controller.GetShopSortDt(targetShop.GetInt("id"));
            Dictionary<string, string> dicSourceIdAndName = new Dictionary<string, string>();
            foreach (DataRow dr in dtSource.Rows)
            {
                dicSourceIdAndName[dr["id"].ToString()] = dr["sortName"].ToString();
            }
            foreach (DataRow dr in dtTarget.Rows)
            {
                dicTargetIdAndName[dr["id"].ToString()] = dr["sortName"].ToString();
            }
            // otherShop holds the name of a target sort with id "-1", if there is one; only then
            // can an unmatched source sort fall back to "-1".
            bool isShopHave = false;
            string otherShop = null;
            if (dicTargetIdAndName.ContainsKey("-1"))
            {
                otherShop = dicTargetIdAndName["-1"];
            }
            //寻找name相同的分类
            foreach (KeyValuePair<string, string> sourceSort in dicSourceIdAndName)
            {
                // Each source sort tries an exact trimmed name first, then a substring match in
                // either direction, then the "-1" fallback; the first target in dictionary order
                // that passes wins. E.g. with targets "Men Shoes" and "Shoes", a source "Shoes"
                // maps to "Shoes" in the exact pass; with only "Men Shoes" present, the substring
                // pass picks it.
                isShopHave = false;
                foreach (KeyValuePair<string, string> TargetSort in dicTargetIdAndName)
                {
                    isShopHave = IsSame(sourceSort.Value, TargetSort.Value);
                    if (isShopHave)
                    {
                        dicAutoMatchIds.Add(sourceSort.Key, TargetSort.Key);
                        break;
                    }
                }
                if (!isShopHave)
                {
                    //寻找类似name的相似分类
                    foreach (KeyValuePair<string, string> TargetSort in dicTargetIdAndName)
                    {
                        isShopHave = IsMatch(sourceSort.Value, TargetSort.Value);
                        if (isShopHave)
                        {
                            dicAutoMatchIds.Add(sourceSort.Key, TargetSort.Key);
                            break;
                        }
                    }
                    // A source sort that matches nothing and has no fallback gets no entry, so the
                    // Auto button drops that id.
                    if (!isShopHave && !string.IsNullOrEmpty(otherShop))
                    {
                        dicAutoMatchIds.Add(sourceSort.Key, "-1");
                    }
                }
            }
        }
        /// <summary>
        /// 两个自定义分类名称是否相同
        /// </summary>
        private bool IsSame(string sourceName, string targetName)
        {
            // Only surrounding whitespace is ignored; case and inner spaces must match exactly.
            if (sourceName.Trim() == targetName.Trim())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 两个自定义分类名称是否相似
        /// </summary>
        private bool IsMatch(string sourceName, string targetName)
        {
            // No trimming here, and an empty name is found at index 0 of any string, so an empty
            // source or target name matches the first candidate.
            if (sourceName.IndexOf(targetName) >= 0 || targetName.IndexOf(sourceName) >= 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 构造目标网店商品PrdId与dgvrow关系字典
        /// </summary>
        private Dictionary<int, DataGridViewRow> GetDicTargetShopPrdIdAndDgvRow()
        {
            // Both add paths reuse an existing row for a product id, so each id appears once; a
            // repeated id would make Add throw.
            Dictionary<int, DataGridViewRow> dic = new Dictionary<int, DataGridViewRow>();
            int Prdid = 0;
            foreach (DataGridViewRow row in dgvTargetShop.Rows)
            {
                Prdid = DataConvert.ToInt(row.Cells["MoveProductId"].Value);
                dic.Add(Prdid, row);
            }
            return dic;
        }
        /// <summary>
        /// Set by KeyDown on the Up key, cleared by a mouse click or any other key; it tells the
        /// category handler which way to step past an entry that has children.
        /// </summary>
        bool isPressUp = false;
        private void cmbTargetShopCategory_MouseClick(object sender, MouseEventArgs e)
        {
            isPressUp = false;
        }
        private void cmbTargetShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTargetShopCategory.SelectedIndex == -1)
            {
                return;
            }
            // isTopSort becomes true when some entry lists the selected id as its parentId, that
            // is, when the selected category has children.
            int sortId = DataConvert.ToInt(((DataRowView)cmbTargetShopCategory.SelectedItem)["id"]);
            bool isTopSort = false;
            foreach (DataRowView dr in cmbTargetShopCategory.Items)
            {
                if (DataConvert.ToInt(dr["parentId"]) == sortId)
                {
                    isTopSort = true;
                    break;
                }
            }
            //淘宝不允许选择顶级栏目
            if (isTopSort && targetShop.GetInt("sysid") != 3)
            {
                // Changing SelectedIndex re-enters this handler, which checks the new entry again,
                // so a run of parent entries is skipped one at a time in the same direction; e.g.
                // Up onto index 4, which has children, moves to 3. Down or a mouse pick moves to
                // the next entry, and isPressUp is cleared first so the nested call keeps going
                // down.
                if (isPressUp && cmbTargetShopCategory.SelectedIndex > 0)
                {
                    cmbTargetShopCategory.SelectedIndex = cmbTargetShopCategory.SelectedIndex - 1;
                }
                else
                {
                    isPressUp = false;
                    cmbTargetShopCategory.SelectedIndex = cmbTargetShopCategory.SelectedIndex + 1;
                }
            }
            // When a nested call returns, the outer call still runs the filter below against the
            // final selection.
            isPressUp = false;
            //过滤
            foreach (DataGridViewRow dr in dgvTargetShop.Rows)
            {
                // "查看全部" shows every row; otherwise a row stays visible only if the combo's
                // SelectedValue is one of its comma-separated MoveShopCategoryId values, so a row
                // with no ids is hidden.
                if (((DataRowView)cmbTargetShopCategory.SelectedItem)["SortName"].ToString() == "查看全部")
                {
                    dr.Visible = true;
                    continue;
                }
                string shopCategoryIds = Convert.ToString(dr.Cells["MoveShopCategoryId"].Value);
                string[] cateIds = new string[0];
                bool isBelong = false;
                if (!string.IsNullOrEmpty(shopCategoryIds))
                {
                    cateIds = shopCategoryIds.Split(',');
                }
                foreach (string id in cateIds)
                {
                    if (id == cmbTargetShopCategory.SelectedValue.ToString())
                    {
                        isBelong = true;
                        break;
                    }
                }
                if (isBelong)
                {
                    dr.Visible = true;
                }
                else
                {
                    dr.Visible = false;
                }
            }
            dgvTargetShop.SortRowHeaderIndex();
        }

        private void cmbTargetShopCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                isPressUp = true;
                return;
            }
            isPressUp = false;
        }

        private void chkNotContainDataExist_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the check box reruns all three source filters, not only the one for
            // existing products.
            SelectSoureShopProduct();
        }
        /// <summary>
        /// 筛选源商品
        /// </summary>
        private void cmbSourceShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSourceShopCategory.SelectedIndex == -1)
            {
                return;
            }
            // Same parent-skipping rule as the target combo, driven by
            // isPressUpSourceShopCategory; SelectSoureShopProduct runs once in every nested call
            // as the index moves.
            int sortId = DataConvert.ToInt(((DataRowView)cmbSourceShopCategory.SelectedItem)["id"]);
            bool isTopSort = false;
            foreach (DataRowView dr in cmbSourceShopCategory.Items)
            {
                if (DataConvert.ToInt(dr["parentId"]) == sortId)
                {
                    isTopSort = true;
                    break;
                }
            }
            //淘宝不允许选择顶级栏目
            if (isTopSort && sourceShop.GetInt("sysid") != 3)
            {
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
        /// Source-combo counterpart of isPressUp, set and cleared by the two handlers below.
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
                return;
            }
            isPressUpSourceShopCategory = false;
        }

        /// <summary>
        /// 筛选分类
        /// </summary>
        private void SelectSoureShopProduct()
        {
            // Selection is cleared first so no row hidden below stays selected; each filter only
            // hides rows, so a visible row has passed all three.
            dgvSourceShop.ClearSelect();
            //过滤商品名称
            foreach (DataGridViewRow dr in dgvSourceShop.Rows)
            {
                // Empty or whitespace-only search text shows every row; otherwise the match is a
                // case-sensitive Contains on the product name.
                dr.Visible = (dr.Cells["ProductName"].Value.ToString().Contains(txtSourceProductName.Text.Trim()) || string.IsNullOrEmpty(txtSourceProductName.Text.Trim())) ? true : false;
            }
            //过滤自定义分类
            if (dgvSourceShop.Rows.Count > 0)
            {
                // Values are compared as strings against the row's split ids, so uncategorised
                // rows ("-1") show only for a category whose id is -1.
                string sortId = cmbSourceShopCategory.SelectedValue.ToString();
                if (((DataRowView)cmbSourceShopCategory.SelectedItem)["SortName"].ToString() != "查看全部")
                {
                    foreach (DataGridViewRow dr in dgvSourceShop.Rows)
                    {
                        if (dr.Visible == false)
                        {
                            continue;
                        }
                        string shopCategoryIds = dr.Cells["ShopCategoryIds"].Value.ToString().TrimStart(',');
                        string shopSortIds_id = shopCategoryIds.TrimEnd(',');
                        string[] shop_ids = shopSortIds_id.Split(',');
                        ArrayList arrId = new ArrayList();
                        foreach (string id in shop_ids)
                        {
                            arrId.Add(id);
                        }
                        if (!arrId.Contains(sortId))
                        {
                            dr.Visible = false;
                        }
                    }
                }
            }
            //过滤目标网店已有商品                
            DataTable dtPrdIdIsNotExist;
            Dictionary<int, int> dicProductId;
            // While the control is hidden the query is skipped; while it is shown the query runs
            // even with the check box cleared, and the check box only decides whether matching
            // rows are hidden.
            if (this.Visible)
            {
                dtPrdIdIsNotExist = controller.FindItemIdIfTargetShopHave(this.sourceShop.GetInt("id"), this.targetShop.GetInt("id"));
                dicProductId = new Dictionary<int, int>();
                foreach (DataRow dr in dtPrdIdIsNotExist.Rows)
                {
                    // Ids returned more than once are skipped so Add does not throw.
                    if (!dicProductId.ContainsKey(Convert.ToInt32(dr["id"])))
                    {
                        dicProductId.Add(Convert.ToInt32(dr["id"]), Convert.ToInt32(dr["id"]));
                    }
                }
                foreach (DataGridViewRow dr in dgvSourceShop.Rows)
                {
                    if (dr.Visible && chkNotContainDataExist.Checked && dicProductId.ContainsKey(Convert.ToInt32(dr.Cells["ProductId"].Value)))
                    {
                        dr.Visible = false;
                    }
                }
            }
            dgvSourceShop.SortRowHeaderIndex();
        }

        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvSourceShop.SelectAll();
        }

        private void btnAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvSourceShop.ReverseSelect();
        }

        private void btnRevertAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvSourceShop.ClearSelect();
        }

        private void btnRemoveSelectPrd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Rows leave only this grid; they return the next time the source products are loaded.
            foreach (DataGridViewRow dr in dgvSourceShop.SelectedRows)
            {
                dgvSourceShop.Rows.Remove(dr);
            }
        }

        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvTargetShop.SelectAll();
        }

        private void lnkAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvTargetShop.ReverseSelect();
        }

        private void lnkRevertSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvTargetShop.ClearSelect();
        }

        private void btnRemoveRightPrd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow dr in dgvTargetShop.SelectedRows)
            {
                dgvTargetShop.Rows.Remove(dr);
            }
        }
        /// <summary>
        /// 编辑自定义分类
        /// </summary>
        private void dgvTargetShop_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells report an index of -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // A press on any cell makes its row the only selected one before the edit column is
            // checked.
            dgvTargetShop.ClearSelection();
            dgvTargetShop.Rows[e.RowIndex].Selected = true;
            if (dgvTargetShop.Columns[e.ColumnIndex].Name == "edit")
            {
                string ShopCategoryId = DataConvert.ToString(dgvTargetShop.Rows[e.RowIndex].Cells["MoveShopCategoryId"].Value);
                // The row's current comma-separated category ids are passed in; on OK the form's
                // Tag holds the new choice as an id-to-name dictionary.
                ChooseShopSortForm chooseShopSortForm = new ChooseShopSortForm(targetShop.GetInt("id"), ShopCategoryId);
                chooseShopSortForm.Text = "选择需要移动到目标网店的自定义分类";
                DialogResult dr = chooseShopSortForm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    Dictionary<int, string> dicMoveShopSortIdAndName = new Dictionary<int, string>();
                    dicMoveShopSortIdAndName = (Dictionary<int, string>)chooseShopSortForm.Tag;
                    string moveProductShopSortIds = null;
                    string moveProductShopSortNames = null;
                    // Ids and names are joined in dictionary order, e.g. {5:"A", 9:"B"} gives
                    // "5,9" and "A,B"; an empty dictionary leaves both null and clears the row's
                    // categories.
                    foreach (int moveShopSortId in dicMoveShopSortIdAndName.Keys)
                    {
                        if (string.IsNullOrEmpty(moveProductShopSortIds))
                        {
                            moveProductShopSortIds = moveShopSortId.ToString();
                            moveProductShopSortNames = dicMoveShopSortIdAndName[moveShopSortId];
                            continue;
                        }
                        moveProductShopSortIds = moveProductShopSortIds + "," + moveShopSortId.ToString();
                        moveProductShopSortNames = moveProductShopSortNames + "," + dicMoveShopSortIdAndName[moveShopSortId];
                    }
                    dgvTargetShop.Rows[e.RowIndex].Cells["MoveShopCategoryId"].Value = moveProductShopSortIds;
                    dgvTargetShop.Rows[e.RowIndex].Cells["MoveShopCategory"].Value = moveProductShopSortNames;
                    chooseShopSortForm.Close();
                }
            }
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            // With no selected source row a tooltip appears above the grid and nothing moves; x is
            // the grid's left edge plus the row-header width plus half of column 0, e.g. 6 + 65 +
            // 20 = 91 for a 40-pixel column.
            if (dgvSourceShop.SelectedRows.Count == 0)
            {
                BaseController tp = new BaseController();
                Point p = dgvSourceShop.Location;
                int x = p.X + dgvSourceShop.RowHeadersWidth + dgvSourceShop.Columns[0].Width / 2;
                int y = p.Y;
                tp.SetToolTip("请勾选商品", this, x, y);
                return;
            }

            int index = 0;
            DataGridViewRow dgvtargetRow = null;
            string targetSortIds = string.Empty;
            string[] sourceSortIds = null;
            string sourceSortName = string.Empty;
            // Rows added or updated below end up selected, so the earlier target selection is
            // cleared first.
            dgvTargetShop.ClearSelect();
            int currPrdId = 0;
            Dictionary<int, DataGridViewRow> dicTargetShopPrdIdAndDgvRow = GetDicTargetShopPrdIdAndDgvRow();
            foreach (DataGridViewRow dr in dgvSourceShop.SelectedRows)
            {
                // Selected rows hidden by a filter are skipped.
                if (dr.Visible)
                {
                    currPrdId = DataConvert.ToInt(dr.Cells["ProductId"].Value);
                    if (dicTargetShopPrdIdAndDgvRow.ContainsKey(currPrdId))
                    {
                        dgvtargetRow = dicTargetShopPrdIdAndDgvRow[currPrdId];
                    }
                    else
                    {
                        index = dgvTargetShop.Rows.Add();
                        dgvtargetRow = dgvTargetShop.Rows[index];
                        dgvtargetRow.Cells["MoveProductName"].Value = dr.Cells["ProductName"].Value;
                        dgvtargetRow.Cells["MoveProductId"].Value = dr.Cells["ProductId"].Value;
                        dgvtargetRow.Cells["edit"].Value = "编辑";
                        dgvtargetRow.Cells["edit"].ToolTipText = "编辑自定义分类";
                    }
                    // Empty entries are dropped, so "3,7" gives ["3","7"] and "-1" gives ["-1"].
                    sourceSortIds = dr.Cells["ShopCategoryIds"].Value.ToString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    targetSortIds = string.Empty;
                    List<string> targetParentIds = new List<string>();
                    foreach (string id in sourceSortIds)
                    {
                        if (dicAutoMatchIds.ContainsKey(id))
                        {
                            // The "-1" fallback is kept only while nothing has been collected, and
                            // real matches are always appended; e.g. ids 3 and 7 mapping to "12"
                            // and "-1" give "12", while "-1" then "12" give "-1,12". Ids with no
                            // entry are skipped, so a product can end up with empty ids and names.
                            if (!(string.IsNullOrEmpty(targetSortIds) || dicAutoMatchIds[id] != "-1"))
                            {
                                continue;
                            }
                            targetSortIds = targetSortIds + "," + dicAutoMatchIds[id];
                            targetParentIds.Add(dicAutoMatchIds[id]);
                        }
                    }
                    targetSortIds = targetSortIds.Trim(',');
                    sourceSortName = string.Empty;
                    foreach (string id in targetParentIds)
                    {
                        // Every id here came from dicAutoMatchIds, whose values are keys of
                        // dicTargetIdAndName, so the lookup always finds a name.
                        sourceSortName = sourceSortName + "," + dicTargetIdAndName[id];
                    }
                    sourceSortName = sourceSortName.Trim(',');
                    dgvtargetRow.Cells["MoveShopCategoryId"].Value = targetSortIds;
                    dgvtargetRow.Cells["MoveShopCategory"].Value = sourceSortName;
                    // The row is ticked and selected; an existing row keeps its position and only
                    // its categories are replaced.
                    dgvtargetRow.Cells["checkBox"].Value = true;
                    dgvtargetRow.Selected = true;
                }
            }
            this.dgvSourceShop.SortRowHeaderIndex();
        }

        private void btnGoTarget_Click(object sender, EventArgs e)
        {
            // Same guard as the Auto button, but the move itself then picks rows by their
            // check-box cells, not by selection.
            if (dgvSourceShop.SelectedRows.Count == 0)
            {
                BaseController tp = new BaseController();
                Point p = dgvSourceShop.Location;
                int x = p.X + dgvSourceShop.RowHeadersWidth + dgvSourceShop.Columns[0].Width / 2;
                int y = p.Y;
                tp.SetToolTip("请勾选商品", this, x, y);
                return;
            }
            SelectDataGoTarget(null);
        }

        private void btnAllGoTarget_Click(object sender, EventArgs e)
        {
            // "all" moves every visible source row, ticked or not, and needs no selection.
            SelectDataGoTarget("all");
        }
        /// <summary>
        /// 搬家入目标网店
        /// </summary>
        /// <param name="type">all,选择该字段;null选择选中的行</param>
        public void SelectDataGoTarget(string type)
        {
            // Cancelling the dialog leaves both grids unchanged.
            ChooseShopSortForm chooseShopSortForm = new ChooseShopSortForm(targetShop.GetInt("id"));
            chooseShopSortForm.Text = "选择目标网店的自定义分类";
            DialogResult dr = chooseShopSortForm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The target category filter goes back to its first entry before rows are added or
                // changed.
                cmbTargetShopCategory.SelectedIndex = 0;
                Dictionary<int, string> dicMoveShopSortIdAndName = new Dictionary<int, string>();
                dicMoveShopSortIdAndName = (Dictionary<int, string>)chooseShopSortForm.Tag;
                string moveProductShopSortIds = null;
                string moveProductShopSortNames = null;
                // Same join as in the edit column; every product moved in this call gets the same
                // ids and names.
                foreach (int moveShopSortId in dicMoveShopSortIdAndName.Keys)
                {
                    if (string.IsNullOrEmpty(moveProductShopSortIds))
                    {
                        moveProductShopSortIds = moveShopSortId.ToString();
                        moveProductShopSortNames = dicMoveShopSortIdAndName[moveShopSortId];
                        continue;
                    }
                    moveProductShopSortIds = moveProductShopSortIds + "," + moveShopSortId.ToString();
                    moveProductShopSortNames = moveProductShopSortNames + "," + dicMoveShopSortIdAndName[moveShopSortId];
                }
                dgvTargetShop.ClearSelect();
                Dictionary<int, DataGridViewRow> dic = GetDicTargetShopPrdIdAndDgvRow();
                int prdId = 0;
                // Rows are walked from last to first; a new product gets an appended target row,
                // and one already present has its row reused and its categories replaced.
                for (int i = dgvSourceShop.Rows.Count - 1; i >= 0; i--)
                {
                    if (dgvSourceShop.Rows[i].Visible)
                    {
                        // Without "all", both hidden and unticked rows are skipped.
                        if (type != "all" && !Convert.ToBoolean(dgvSourceShop.Rows[i].Cells["CheckBox"].Value))
                        {
                            continue;
                        }
                        DataGridViewRow sourceRow = dgvSourceShop.Rows[i];
                        DataGridViewRow targetRow = null;
                        prdId = DataConvert.ToInt(sourceRow.Cells["ProductId"].Value);
                        if (dic.ContainsKey(prdId))
                        {
                            targetRow = dic[prdId];
                        }
                        if (targetRow == null)
                        {
                            int index = dgvTargetShop.Rows.Add();
                            targetRow = dgvTargetShop.Rows[index];
                            targetRow.Cells["MoveProductName"].Value = sourceRow.Cells["ProductName"].Value;
                            targetRow.Cells["MoveProductId"].Value = sourceRow.Cells["ProductId"].Value;
                            targetRow.Cells["edit"].Value = "编辑";
                            targetRow.Cells["edit"].ToolTipText = "编辑自定义分类";
                        }
                        targetRow.Cells["MoveShopCategoryId"].Value = moveProductShopSortIds;
                        targetRow.Cells["MoveShopCategory"].Value = moveProductShopSortNames;
                        targetRow.Cells["checkBox"].Value = true;
                        targetRow.Selected = true;
                    }
                }
                this.dgvTargetShop.SortRowHeaderIndex();
            }
        }

        private void btnMoveTarget_Click(object sender, EventArgs e)
        {
            if (dgvTargetShop.SelectedRows.Count == 0)
            {
                BaseController tp = new BaseController();
                // The tooltip x starts from the right group box's left edge plus the row-header
                // width and half of column 0.
                int x = myGroupBox2.Location.X + dgvTargetShop.RowHeadersWidth + dgvTargetShop.Columns[0].Width / 2;
                int y = dgvTargetShop.Location.Y;
                tp.SetToolTip("请勾选商品", this, x, y);
                return;
            }
            // Each pass calls the remove-link handler, which removes every currently selected
            // target row; the products stay in the source grid and can be moved again.
            foreach (DataGridViewRow dr in dgvTargetShop.SelectedRows)
            {
                btnRemoveRightPrd_LinkClicked(null, null);
            }
        }

        private void btnAllMoveTarget_Click(object sender, EventArgs e)
        {
            // Empties the whole target grid, hidden rows included, without asking first.
            dgvTargetShop.Rows.Clear();
        }
    }

}
