/*
 * Runs the first step of a batch product copy between two shops: the left grid lists the chosen
 * source products and the right grid collects the products to copy, each with the target-shop
 * category ids and names it will go under. Products reach the right grid in two ways. The arrow
 * buttons use categories picked in ChooseShopSortForm. The auto button uses a table built once at
 * construction that maps source category ids to target ones by their names. The category combo box
 * filters the right grid and skips parent categories. CurStepSetInfo hands the shop ids and the
 * right grid to the next step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.Controller;


namespace NetShop.Client
{
    public partial class BatchCopyPrdStep1 : BaseBatchCopyPrdStep
    {
        /// <summary>
        /// Supplies the product rows and the category tables for both shops.
        /// </summary>
        MoveProductController controller;//控制器
        /// <summary>
        /// Record of the target shop from sys_shop. Its "id" opens the category dialogs and its
        /// "sysid" decides whether parent categories may be chosen in the combo box.
        /// </summary>
        private Entity targetShop;
        /// <summary>
        /// Maps a source category id to a matched target category id, or to "-1" when nothing
        /// matched and the target shop has an entry keyed "-1". Source ids with no entry are
        /// dropped by the auto button.
        /// </summary>
        private Dictionary<string, string> dicAutoMatchIds;//自动匹配的分类ID
        /// <summary>
        /// Target category id to name, used to rebuild the name list for auto-matched ids.
        /// </summary>
        private Dictionary<string, string> dicTargetIdAndName;

        private int sourceShopId;
        private int targetShopId;

        //添加商品
        public BatchCopyPrdStep1(int sourceShopId, int targetShopId,List<int> lstSelectedPrdIds)
        {
            // Must run first: every control used below is created here.
            InitializeComponent();

            // The "checkBox" cell written by the move methods relies on these check box columns.
            dgvSourceShop.AddCheckBoxColumn();
            dgvTargetShop.AddCheckBoxColumn();

            // Both ids are stored before BinddgvSourceShop and GetAutoMatchDic, which read them.
            this.sourceShopId = sourceShopId;
            this.targetShopId = targetShopId;

            controller = new MoveProductController();
            BinddgvSourceShop(lstSelectedPrdIds);


            // Loaded before LoadTargetShopCategory because setting the combo selection raises
            // SelectedIndexChanged, which reads targetShop.
            targetShop = new DataUtil.Entity("sys_shop").FindByKey(this.targetShopId);
            LoadTargetShopCategory();

            // Builds the match tables the auto button needs. The user can only press it after the
            // constructor returns.
            GetAutoMatchDic();
        }

        /// <summary>
        /// 绑定数据到待复制商品列表
        /// </summary>
        /// <param name="lstSelectedPrdIds"></param>
        private void BinddgvSourceShop(List<int> lstSelectedPrdIds)
        {
            // One DataTable row per product, with comma-separated shopSortIds and shopSortNames.
            DataTable dt = controller.GetProductsByIds(sourceShopId, lstSelectedPrdIds);


            string shopSortIds = string.Empty;
            string shopSortNames = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Leading and trailing commas are removed, so ",3,8," becomes "3,8". A product
                // with no category gets "-1" and the name 未分类, so it can still be looked up in
                // dicAutoMatchIds.
                shopSortIds = dt.Rows[i]["shopSortIds"].ToString().Trim(new char[]{','});
                shopSortNames = dt.Rows[i]["shopSortNames"].ToString();
                int rowIndex = this.dgvSourceShop.Rows.Add();//增加一行
                DataGridViewRow rowNew = this.dgvSourceShop.Rows[rowIndex];
                rowNew.Cells["ProductId"].Value = dt.Rows[i]["id"];
                rowNew.Cells["ProductName"].Value = dt.Rows[i]["name"];
                rowNew.Cells["ShopCategoryIds"].Value = string.IsNullOrEmpty(shopSortIds) ? "-1" : shopSortIds;
                rowNew.Cells["ShopCategoryName"].Value = string.IsNullOrEmpty(shopSortNames) ? "未分类" : shopSortNames;
            }
            // Renumbers the row headers once all rows are added, then clears the grid's default
            // first-row selection.
            this.dgvSourceShop.SortRowHeaderIndex();
            this.dgvSourceShop.ClearSelection();
        }

        public override bool ValidateStep()
        {
            // The step passes only when the right grid holds at least one product. Hidden rows
            // still count.
            bool isValid = this.dgvTargetShop.Rows.Count == 0 ? false : true;
            if (!isValid)
            {
                // Cleared so that no control is marked for focus after the message box.
                NeedGotFocusCtl = null;
                MessageBox.Show("请将复制的商品移入目标网店中");
                return false;
            }

            return true;
        }

        public override IList<Object> CurStepSetInfo()
        {
            // The next step reads these items by position: source shop id, target shop id, then
            // the right grid control itself, not a copy of its rows.
            IList<Object> valuePassToNextStep = new List<Object>();
            valuePassToNextStep.Add(this.sourceShopId);
            valuePassToNextStep.Add(this.targetShopId);
            valuePassToNextStep.Add(this.dgvTargetShop);
            return valuePassToNextStep;
        }

        /// <summary>
        /// 自动获取匹配表
        /// </summary>
        private void GetAutoMatchDic()
        {
            // Both tables are rebuilt from scratch, so calling this again discards earlier
            // matches.
            dicAutoMatchIds = new Dictionary<string, string>();
            dicTargetIdAndName = new Dictionary<string, string>();
            DataTable sourceSortDt = controller.GetShopSortDt(this.sourceShopId);
            DataTable targettSortDt = controller.GetShopSortDt(this.targetShopId);

            Dictionary<string, string> dicSourceIdAndName = new Dictionary<string, string>();
            foreach (DataRow row in sourceSortDt.Rows)
            {
                // Later rows with the same id overwrite earlier ones, so each id keeps one name.
                dicSourceIdAndName[row["id"].ToString()] = row["sortName"].ToString();
            }

            foreach (DataRow row in targettSortDt.Rows)
            {
                dicTargetIdAndName[row["id"].ToString()] = row["sortName"].ToString();
            }

            bool isMatch = false;
            string unSortName = null;
            // The "-1" entry, if the target shop has one, is the fallback for unmatched source
            // categories. Its name only serves as the flag checked below.
            if (dicTargetIdAndName.ContainsKey("-1"))
            {
                unSortName = dicTargetIdAndName["-1"];
            }

            // Each source category gets at most one target. Exact name equality is tried first,
            // then substring matching, then the "-1" fallback. In each pass the first target in
            // dictionary order wins. Source keys are unique, so Add never meets a duplicate.
            foreach (KeyValuePair<string, string> sourcekv in dicSourceIdAndName)
            {
                isMatch = false;
                //首先完全匹配
                foreach (KeyValuePair<string, string> targetkv in dicTargetIdAndName)
                {
                    // Example: source "Shoes " equals target "Shoes", because IsSame trims both
                    // names.
                    isMatch=IsSame(sourcekv.Value,targetkv.Value);
                    if (isMatch)
                    {
                        dicAutoMatchIds.Add(sourcekv.Key, targetkv.Key);
                        break;
                    }
                }

                if (!isMatch)
                {
                    //完全匹配不成功匹配 模糊匹配  
                    foreach (KeyValuePair<string, string> targetkv in dicTargetIdAndName)
                    {
                        // Example: source "Men Shoes" matches target "Shoes", because one name
                        // contains the other.
                        isMatch = IsMatch(sourcekv.Value, targetkv.Value);
                        if (isMatch)
                        {
                            dicAutoMatchIds.Add(sourcekv.Key, targetkv.Key);
                            break;
                        }
                    }

                    //没匹配到 如果未分类有值 值为-1
                    if (!isMatch && !string.IsNullOrEmpty(unSortName))
                    {
                        // Only reached when neither pass found a target. Without a "-1" entry the
                        // source id stays unmapped.
                        dicAutoMatchIds.Add(sourcekv.Key, "-1");
                    }
                }
            }
        }
     

        /// <summary>
        /// 加载目标网店的分类
        /// </summary>
        private void LoadTargetShopCategory()
        {
            // The combo box binds to a table with id, SortName and parentId columns. SelectedIndex
            // 0 raises SelectedIndexChanged, so targetShop must already be set.
            this.cmbTargetShopCategory.DataSource = controller.GetShopCatagoryByShop(this.targetShop);
            this.cmbTargetShopCategory.DisplayMember = "SortName";
            this.cmbTargetShopCategory.ValueMember = "id";
            this.cmbTargetShopCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// True while the last key pressed in the combo box was Up. It makes the parent-category
        /// skip step upward instead of downward.
        /// </summary>
        bool isPressUp;
        private void cmbTargetShopCategory_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse pick always skips parent categories downward.
            isPressUp = false;
        }

        private void cmbTargetShopCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no item is selected, for example while the binding is being replaced.
            if (this.cmbTargetShopCategory.SelectedIndex == -1)
            {
                return;
            }

            //筛选不是一级分类的数据
            int selectedId = DataConvert.ToInt((this.cmbTargetShopCategory.SelectedItem as DataRowView)["id"]);
            bool isNotValid = false;
            foreach (DataRowView drv in this.cmbTargetShopCategory.Items)
            {
                if (DataConvert.ToInt(drv["parentId"]) == selectedId)
                {
                    isNotValid = true;
                    break;
                }
            }
            // A parent is not selectable unless the target shop's sysid is 3. Changing
            // SelectedIndex raises this handler again, so stepping repeats until a category with
            // no children is reached. Going up keeps isPressUp true through the recursion; going
            // down clears it first.
            if (isNotValid && targetShop.GetInt("sysid") != 3)
            {
                if (isPressUp && this.cmbTargetShopCategory.SelectedIndex > 0)
                {
                    this.cmbTargetShopCategory.SelectedIndex = this.cmbTargetShopCategory.SelectedIndex - 1;
                }
                else
                {
                    isPressUp = false;
                    this.cmbTargetShopCategory.SelectedIndex = this.cmbTargetShopCategory.SelectedIndex + 1;
                }
            }
            // Reset after the recursion so the next mouse or key change starts fresh.
            isPressUp = false; ;//恢复

            string[] productSortIds;
            bool canShow;
            foreach (DataGridViewRow row in this.dgvTargetShop.Rows)
            {
                // The entry whose SortName is 查看全部 shows every row, whatever its categories are.
                if ((this.cmbTargetShopCategory.SelectedItem as DataRowView)["SortName"].ToString() == "查看全部")
                {
                    row.Visible = true;
                    continue;
                }

                // A row is shown only when its comma-separated target ids contain the selected id.
                // For example "4,9" is shown for id 9 and hidden for id 2. An empty value hides
                // the row.
                string moveShopSortIds = Convert.ToString(row.Cells["MoveShopCategoryId"].Value);
                productSortIds = new string[0];
                canShow = false;
                if (!string.IsNullOrEmpty(moveShopSortIds))
                {
                    productSortIds = moveShopSortIds.Split(',');
                }

                foreach (string sortId in productSortIds)
                {
                    if (sortId == this.cmbTargetShopCategory.SelectedValue.ToString())
                    {
                        canShow = true;
                        break;
                    }
                }

                if (canShow)
                {
                    row.Visible = true;
                }
                else
                {
                    row.Visible = false;
                }
            }
            // Renumbers the row headers after visibility changes.
            this.dgvTargetShop.SortRowHeaderIndex();
        }

        private void cmbTargetShopCategory_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Up clears the flag, so only the most recent key press counts.
            if (e.KeyCode == Keys.Up)
            {
                isPressUp = true;
            }
            else
            {
                isPressUp = false;
            }
        }

        private void btnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // These three links change the left grid's check box selection through the grid's own
            // helpers.
            this.dgvSourceShop.SelectAll();
        }

        private void btnAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvSourceShop.ReverseSelect();
        }

        private void btnRevertAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvSourceShop.ClearSelect();
        }

        private void btnRemoveSelectPrd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Removes only rows from the left list. A target row already made for a removed
            // product stays.
            foreach (DataGridViewRow row in this.dgvSourceShop.SelectedRows)
            {
                this.dgvSourceShop.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Same three selection helpers, applied to the right grid.
        /// </summary>
        private void lnkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvTargetShop.SelectAll();
        }

        private void lnkAntiSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvTargetShop.ReverseSelect();
        }

        private void lnkRevertSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dgvTargetShop.ClearSelect();
        }

        private void btnRemoveRightPrd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Removes the selected products from the right grid. Their source rows are untouched
            // and can be moved again.
            foreach (DataGridViewRow row in this.dgvTargetShop.SelectedRows)
            {
                this.dgvTargetShop.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 修改目标网店的分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTargetShop_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks report index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;


            //改为选中形式
            this.dgvTargetShop.ClearSelection();
            // Clicking any cell selects only that row, so later actions use just this product.
            this.dgvTargetShop.Rows[e.RowIndex].Selected = true;

            // Only the edit link column opens the category dialog. The dialog is preloaded with
            // the row's current ids.
            if (this.dgvTargetShop.Columns[e.ColumnIndex].Name == "edit")
            {
                string moveShopSortIds = DataConvert.ToString(this.dgvTargetShop.Rows[e.RowIndex].Cells["MoveShopCategoryId"].Value);

                ChooseShopSortForm modifysort = new ChooseShopSortForm(this.targetShop.GetInt("id"), moveShopSortIds);
                modifysort.Text = "选择需要移动到的自定义分类";
                DialogResult modifyresult = modifysort.ShowDialog();
                if (modifyresult == DialogResult.OK)
                {
                    Dictionary<int, string> newShopSorts = new Dictionary<int, string>();
                    // On OK the dialog's Tag holds the chosen categories as an id-to-name map.
                    newShopSorts = (Dictionary<int, string>)modifysort.Tag;

                    string newSortIds = null;
                    string newSortNames = null;
                    // Joins ids and names in the same order. For example {4:"A", 9:"B"} gives
                    // "4,9" and "A,B". An empty map leaves both values null.
                    foreach (int sortid in newShopSorts.Keys)
                    {
                        if (string.IsNullOrEmpty(newSortIds))
                        {
                            newSortIds = sortid.ToString();
                            newSortNames = newShopSorts[sortid];
                        }
                        else
                        {
                            newSortIds += "," + sortid.ToString();
                            newSortNames += "," + newShopSorts[sortid];
                        }
                    }
                    this.dgvTargetShop.Rows[e.RowIndex].Cells["MoveShopCategoryId"].Value = newSortIds;
                    this.dgvTargetShop.Rows[e.RowIndex].Cells["MoveShopCategory"].Value = newSortNames;
                    modifysort.Close();
                }
            }
        }

        /// <summary>
        /// 自动归类分类，如果源网店的分类名称能匹配目标网店 则归为匹配的分类，如果没匹配的 且目标网店有未分类 则归为未分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAuto_Click(object sender, EventArgs e)
        {
           //选择产品
            if (this.dgvSourceShop.SelectedRows.Count == 0)
            {
                // With nothing selected, a tooltip is shown just above the first data column of
                // the left grid. With the grid at (6,20) and 65-pixel row headers, x is 6+65 plus
                // half of column 0's width.
                BaseController basecontroler=new BaseController();
                Point tiplablocation=this.dgvSourceShop.Location;
                int x = tiplablocation.X + this.dgvSourceShop.RowHeadersWidth+this.dgvSourceShop.Columns[0].Width / 2;
                int y = tiplablocation.Y - this.dgvSourceShop.ColumnHeadersHeight;

                basecontroler.SetToolTip("请勾选商品", this, x, y);
                return;
            }

             int rowIndex=0;
            DataGridViewRow targetRowNew=null;
            string matchValue = string.Empty;
            string[] sourceShopCategoryIds;
            string matchValueName = string.Empty;
            // Target selection is cleared so that only the products handled here end up selected.
            this.dgvTargetShop.ClearSelect();
            int productid;
            // Built once before the loop, because rows added inside the loop never repeat a
            // product. Each product keeps a single target row.
            Dictionary<int, DataGridViewRow> dicTargetShopPrdIdAndDgvRow = GetDicTargetShopPrdIdAndDgvRow();
            foreach (DataGridViewRow sourceRow in this.dgvSourceShop.SelectedRows)
            {
                // Rows hidden in the left grid are skipped even when they are selected.
                if (!sourceRow.Visible)
                {
                    continue;
                }
                productid = DataConvert.ToInt(sourceRow.Cells["ProductId"].Value);
                // An existing target row is reused and its categories are overwritten, not merged.
                if (dicTargetShopPrdIdAndDgvRow.ContainsKey(productid))
                {
                    targetRowNew = dicTargetShopPrdIdAndDgvRow[productid];
                }
                else
                {
                    rowIndex = this.dgvTargetShop.Rows.Add();//增加一行
                    targetRowNew = this.dgvTargetShop.Rows[rowIndex];

                    targetRowNew.Cells["MoveProductName"].Value = sourceRow.Cells["ProductName"].Value;
                    targetRowNew.Cells["MoveProductId"].Value = sourceRow.Cells["ProductId"].Value;
                    targetRowNew.Cells["edit"].Value = "编辑";
                    targetRowNew.Cells["edit"].ToolTipText = "编辑自定义分类";
                }

                // Ids come from the left grid's ShopCategoryIds, which BinddgvSourceShop always
                // fills, so Value is never null here.
                sourceShopCategoryIds = sourceRow.Cells["ShopCategoryIds"].Value.ToString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                matchValue = string.Empty;//重新赋值

                List<string> lstTargetIds = new List<string>();
               
                //匹配分类Id

                foreach (string sourceShopCatId in sourceShopCategoryIds)
                {
                    if (dicAutoMatchIds.ContainsKey(sourceShopCatId))
                    {
                        // "-1" is kept only when it comes first. Real matches are always appended.
                        // With ids "5,7" where 5→-1 and 7→12 the result is "-1,12". If 5→12 and
                        // 7→-1 it is just "12". Unmapped ids add nothing.
                        if (string.IsNullOrEmpty(matchValue) || dicAutoMatchIds[sourceShopCatId] != "-1")
                        {
                            matchValue = matchValue + "," + dicAutoMatchIds[sourceShopCatId];
                            lstTargetIds.Add(dicAutoMatchIds[sourceShopCatId]);
                        }
                    }
                }
                // Removes the leading comma added by the concatenation above, so ",12,15" becomes
                // "12,15".
                matchValue = matchValue.Trim(',');

                //匹配分类名字
                sourceRow.Cells["ShopCategoryName"].Value.ToString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                matchValueName = string.Empty;

                foreach (string id in lstTargetIds)
                {
                     // Every id here is a key of dicTargetIdAndName, because "-1" is only mapped
                     // when the target table contains it.
                     matchValueName=matchValueName +","+ this.dicTargetIdAndName[id];
                }
                matchValueName = matchValueName.Trim(',');

                targetRowNew.Cells["MoveShopCategoryId"].Value = matchValue;
                targetRowNew.Cells["MoveShopCategory"].Value = matchValueName;
                // Writes the check box cell added in the constructor and marks the row as handled.
                targetRowNew.Cells["checkBox"].Value = true;
                targetRowNew.Selected=true;

            }
            this.dgvTargetShop.SortRowHeaderIndex();
        }

        private bool IsSame(string sourceName, string targetName)
        {
            // Exact comparison after trimming spaces on both sides. Case and inner spaces must
            // match.
            if (sourceName.Trim() == targetName.Trim())
            {
                return true;
            }
            return false;
        }

        private bool IsMatch(string sourceName, string targetName)
        {
            // Containment in either direction. An empty name on either side matches every name,
            // because IndexOf of an empty string returns 0.
            if (sourceName.IndexOf(targetName) >= 0 || targetName.IndexOf(sourceName) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取目标网店中商品ID和行的字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, DataGridViewRow> GetDicTargetShopPrdIdAndDgvRow()
        {
            // Keyed by the target grid's MoveProductId. Add throws on a repeated id, which the
            // move methods avoid by reusing existing rows.
            Dictionary<int, DataGridViewRow> dicSourceShopPrdIdAndDgvRow = new Dictionary<int, DataGridViewRow>();

            int proId = 0;
            foreach (DataGridViewRow row in this.dgvTargetShop.Rows)
            {
                proId = DataConvert.ToInt(row.Cells["MoveProductId"].Value);
                dicSourceShopPrdIdAndDgvRow.Add(proId, row);
            }

            return dicSourceShopPrdIdAndDgvRow;
        }

        /// <summary>
        /// 选中商品搬到目标网店的分类下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGoTarget_Click(object sender, EventArgs e)
        {
            
            // Same empty-selection tooltip as the auto button. The "all" button skips this check.
            if (this.dgvSourceShop.SelectedRows.Count == 0)
            {
                BaseController basecontroler = new BaseController();
                Point tiplablocation = this.dgvSourceShop.Location;
                int x = tiplablocation.X + this.dgvSourceShop.RowHeadersWidth + this.dgvSourceShop.Columns[0].Width / 2;
                int y = tiplablocation.Y - this.dgvSourceShop.ColumnHeadersHeight;

                basecontroler.SetToolTip("请勾选商品", this, x, y);
                return;
            }
            SelectDataGoTarget(null);
        }

        private void btnAllGoTarget_Click(object sender, EventArgs e)
        {
            // Moves every visible source row, whether or not it is selected.
            SelectDataGoTarget("all");
        }

        /// <summary>
        /// type "all" moves every visible source row, and any other value moves only the selected
        /// visible rows. Every moved product gets the same category list chosen in the dialog. If
        /// the dialog is cancelled, nothing changes.
        /// </summary>
        public void SelectDataGoTarget(string type)
        {
            ChooseShopSortForm newsort = new ChooseShopSortForm(this.targetShop.GetInt("id"));
            newsort.Text = "选择目标网店的自定义分类";
            DialogResult newresult = newsort.ShowDialog();
            if (newresult == DialogResult.OK)
            {
                Dictionary<int, string> newShopSorts = new Dictionary<int, string>();
                // Converted to comma-separated id and name lists in matching order, exactly as in
                // the edit-cell handler.
                newShopSorts = (Dictionary<int, string>)newsort.Tag;

                string newSortIds = null;
                string newSortNames = null;
                foreach (int sortid in newShopSorts.Keys)
                {
                    if (string.IsNullOrEmpty(newSortIds))
                    {
                        newSortIds = sortid.ToString();
                        newSortNames = newShopSorts[sortid];
                    }
                    else
                    {
                        newSortIds += "," + sortid.ToString();
                        newSortNames += "," + newShopSorts[sortid];
                    }
                }

                this.dgvTargetShop.ClearSelect();

                Dictionary<int, DataGridViewRow> dicTargetShopPrdIdAndDgvRow = GetDicTargetShopPrdIdAndDgvRow();

                int proId = 0;
                // Walks the source rows from last to first, so new target rows appear in reverse
                // source order. Source rows are never removed.
                for (int i= this.dgvSourceShop.Rows.Count -1; i >= 0; i--)
                {
                    if (!this.dgvSourceShop.Rows[i].Visible)
                    {
                        continue;
                    }
                    if (type == "all" || this.dgvSourceShop.Rows[i].Selected)
                    {
                       DataGridViewRow sourceRow= this.dgvSourceShop.Rows[i];
                        DataGridViewRow targetRowNew=null;
                        proId = DataConvert.ToInt(sourceRow.Cells["ProductId"].Value);
                        //存在就用，否则添加
                        if (dicTargetShopPrdIdAndDgvRow.ContainsKey(proId))
                        {
                            targetRowNew = dicTargetShopPrdIdAndDgvRow[proId];
                        }
                        if (targetRowNew == null)
                        {
                            int rowIndex = this.dgvTargetShop.Rows.Add();//增加一行
                            targetRowNew = this.dgvTargetShop.Rows[rowIndex];

                            targetRowNew.Cells["MoveProductName"].Value = sourceRow.Cells["ProductName"].Value;
                            targetRowNew.Cells["MoveProductId"].Value = sourceRow.Cells["ProductId"].Value;
                            targetRowNew.Cells["edit"].Value = "编辑";
                            targetRowNew.Cells["edit"].ToolTipText = "编辑自定义分类";
                        }
                        // Replaces any categories the product already had in the target grid.
                        targetRowNew.Cells["MoveShopCategoryId"].Value = newSortIds;
                        targetRowNew.Cells["MoveShopCategory"].Value = newSortNames;
                        targetRowNew.Cells["checkBox"].Value = true;
                        targetRowNew.Selected = true;
                    }
                }
                // Renumbers the right grid's row headers after the additions.
                this.dgvTargetShop.SortRowHeaderIndex();
            }
        }

        private void btnMoveTarget_Click(object sender, EventArgs e)
        {
           
            // The tooltip for an empty right-grid selection is placed from the group box's X and
            // the grid's Y.
            if (this.dgvTargetShop.SelectedRows.Count == 0)
            {
                BaseController controller = new BaseController();
                Point tiplablocation = myGroupBox2.Location;
                int x = tiplablocation.X  +this.dgvTargetShop.RowHeadersWidth + this.dgvTargetShop.Columns[0].Width / 2;
                int y = this.dgvTargetShop.Location.Y- this.dgvTargetShop.ColumnHeadersHeight;

                controller.SetToolTip("请勾选商品", this, x, y);
                return;
            }

            foreach (DataGridViewRow row in this.dgvTargetShop.SelectedRows)
            {
                // The handler removes every selected target row and never reads the null arguments
                // it is given.
                btnRemoveRightPrd_LinkClicked(null,null);
            }
        }

        private void btnAllMoveTarget_Click(object sender, EventArgs e)
        {
            // Empties the right grid. The source list is left as it was.
            this.dgvTargetShop.Rows.Clear();
        }
    }
}
