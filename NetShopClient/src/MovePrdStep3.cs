/*
 * Third step of a product-copy wizard. Each time it becomes visible, it reads the previous step's
 * source system id, target shop id and product grid. It runs a category-conversion controller
 * through a wait form and fills a review grid with each product's target category and custom
 * categories. Link columns let the user change a row's category or custom categories, and category
 * changes are also stored in the two dictionaries that CurStepSetInfo passes on. The same file
 * defines a dialog that lists products that failed to copy, each with a link that opens an edit
 * form for that product in a given shop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Client.Controller;

namespace NetShop.Client
{
    /// <summary>
    /// 移动商品第三步用户控件
    /// </summary>
    public partial class MovePrdStep3 : BaseMovePrdStep
    {
        /// <summary>
        /// Maps product id to target-system category id (and, below, to category name). Both are
        /// replaced by the controller result whenever the step is shown, then patched per row by
        /// ChangeSort edits.
        /// </summary>
        private Dictionary<int, int> dicPrdIdAndToSysSortId = new Dictionary<int, int>();
        private Dictionary<int, string> dicPrdIdAndSortName = new Dictionary<int, string>();
        public MovePrdStep3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set in VisibleChanged; toSysId keeps its previous value if the shop lookup returns null.
        /// </summary>
        private int toShopId;
        private int toSysId;
        /// <summary>
        /// Hiding returns early so the grid survives going back and forth; showing clears the grid
        /// first so it is rebuilt rather than appended. LastStepSetInfo is read as [0] source
        /// system id, [1] target shop id, [2] the previous step's grid.
        /// </summary>
        private void MovePrdStep3_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            this.dgvMoveProductView.Rows.Clear();
            int fromSysId = DataConvert.ToInt(LastStepSetInfo[0]);
            toShopId = DataConvert.ToInt(LastStepSetInfo[1]);
            Entity eShop = new Entity("sys_shop").FindByKey(toShopId);
            if (eShop != null)
            {
                toSysId = eShop.GetInt("sysId");
            }
            DataGridView dgvSource = LastStepSetInfo[2] as DataGridView;

            MoveProductController ctlProduct = new MoveProductController();
            ctlProduct.ExcCode = "TranseferSort";
            ctlProduct.ExcText = "转换商品类目";
            ctlProduct.ExcName = "转换商品类目";
            ctlProduct.CurOpereateInfo = "正在转换商品类目，请稍候";
            int prdId = 0;
            List<int> lstPrdId = new List<int>();
            // Keyed by product id, so if the source grid holds the same id twice, only the last
            // row is shown, while lstPrdId still lists the id twice.
            Dictionary<int, DataGridViewRow> dicPrdIdAndRow = new Dictionary<int, DataGridViewRow>();
            foreach (DataGridViewRow dgvr in dgvSource.Rows)
            {
                prdId = DataConvert.ToInt(dgvr.Cells["MoveProductId"].Value);
                lstPrdId.Add(prdId);
                dicPrdIdAndRow[prdId] = dgvr;
            }

            WaitExcFinishForm frm = new WaitExcFinishForm();
            // The arguments go to the controller as source system id, target shop id and product
            // id list; the result is read from the wait form's Tag after BeginExc returns.
            frm.BeginExc(ctlProduct, new object[] { fromSysId, toShopId, lstPrdId });
            ExcResult eResult = frm.Tag as ExcResult;
            // Needs at least two result entries, [0] id-to-category-id and [1]
            // id-to-category-name; otherwise the grid stays empty and the dictionaries keep their
            // earlier contents.
            if (eResult == null || eResult.ResultList == null || eResult.ResultList.Count < 2)
            {
                return;
            }
            dicPrdIdAndToSysSortId = eResult.ResultList[0] as Dictionary<int, int>;
            dicPrdIdAndSortName = eResult.ResultList[1] as Dictionary<int, string>;
            DataGridViewRow dgvRow = null;
            int rowIndex = 0;
            // A product missing from either result dictionary gets an empty SortId or SortName
            // cell; name and custom categories always come from the source row.
            foreach (KeyValuePair<int, DataGridViewRow> item in dicPrdIdAndRow)
            {
                rowIndex = this.dgvMoveProductView.Rows.Add();
                dgvRow = this.dgvMoveProductView.Rows[rowIndex];
                prdId = item.Key;
                dgvRow.Cells["ProductId"].Value = prdId;
                if (dicPrdIdAndToSysSortId.ContainsKey(prdId))
                {
                    dgvRow.Cells["SortId"].Value = dicPrdIdAndToSysSortId[prdId];
                }
                if (dicPrdIdAndSortName.ContainsKey(prdId))
                {
                    dgvRow.Cells["SortName"].Value = dicPrdIdAndSortName[prdId];
                }
                dgvRow.Cells["ProductName"].Value = item.Value.Cells["MoveProductName"].Value;
                dgvRow.Cells["ShopCategory"].Value = item.Value.Cells["MoveShopCategory"].Value;
                dgvRow.Cells["ShopCategoryIds"].Value = item.Value.Cells["MoveShopCategoryId"].Value;
                dgvRow.Cells["ChangeSort"].Value = "更改类目";
                dgvRow.Cells["ChangeSort"].ToolTipText = "更改商品类目";
                dgvRow.Cells["edit"].Value = "更改分类";
                dgvRow.Cells["edit"].ToolTipText = "更改自定义分类";
            }
            this.dgvMoveProductView.SortRowHeaderIndex();
        }

        /// <summary>返回当前页的信息，每个信息以对象方式从0开始存于IList当中。
        /// 顺序依次是源系统Id，目标店铺Id，商品列表控件，商品对应目标类目Id，商品对应类目名称
        /// </summary>
        public override IList<object> CurStepSetInfo()
        {
            // The order here is what the next step relies on. Custom-category edits travel only
            // inside the grid at index 2, while category edits are in both the grid and the
            // dictionaries.
            IList<object> lstSetInfo = new List<object>();
            lstSetInfo.Add(LastStepSetInfo[0]);
            lstSetInfo.Add(LastStepSetInfo[1]);
            lstSetInfo.Add(this.dgvMoveProductView);
            lstSetInfo.Add(this.dicPrdIdAndToSysSortId);
            lstSetInfo.Add(this.dicPrdIdAndSortName);
            return lstSetInfo;
        }
        #region 自定义分类选择版块
        /// <summary>
        /// Header clicks arrive with index -1 and are ignored; the clicked row is selected before
        /// any dialog opens.
        /// </summary>
        private void dgvMoveProductView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            this.dgvMoveProductView.ClearSelection();
            this.dgvMoveProductView.Rows[e.RowIndex].Selected = true;
            if (this.dgvMoveProductView.Columns[e.ColumnIndex].Name == "edit")
            {
                // The row's current comma-separated custom category ids go to the dialog along
                // with the target shop id.
                string ids = DataConvert.ToString(this.dgvMoveProductView.Rows[e.RowIndex].Cells["ShopCategoryIds"].Value);
                ChooseShopSortForm frm = new ChooseShopSortForm(toShopId, ids);
                frm.Text = "选择需要移动到的自定义分类";
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    Dictionary<int, string> dic = new Dictionary<int, string>();
                    dic = (Dictionary<int, string>)frm.Tag;
                    string idcs = null, namecs = null;
                    // Joins keys and names in the same order, e.g. {3:"A", 7:"B"} gives "3,7" and
                    // "A,B". An empty result leaves both null, which clears the cells.
                    foreach (int key in dic.Keys)
                    {
                        if (String.IsNullOrEmpty(idcs))
                        {
                            idcs = key.ToString();
                            namecs = dic[key];
                        }
                        else
                        {
                            idcs += "," + key.ToString();
                            namecs += "," + dic[key];
                        }
                    }
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["ShopCategoryIds"].Value = idcs;
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["ShopCategory"].Value = namecs;
                    frm.Close();
                }
            }
            else if (this.dgvMoveProductView.Columns[e.ColumnIndex].Name == "ChangeSort")
            {
                ProductCatalogChoose frm = new ProductCatalogChoose(this.toSysId);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["SortId"].Value = frm.SortId;
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["SortName"].Value = frm.SortName;

                    // The dictionaries are updated as well as the cells, so CurStepSetInfo passes
                    // on the chosen category.
                    int prdId = DataConvert.ToInt(this.dgvMoveProductView.Rows[e.RowIndex].Cells["ProductId"].Value);
                    dicPrdIdAndToSysSortId[prdId] = frm.SortId;
                    dicPrdIdAndSortName[prdId] = frm.SortName;
                }
            }
        }
        #endregion

    }
    /// <summary>
    /// 移动商品不成功窗体
    /// </summary>
    public partial class MovePrdFailForm : BaseDialog
    {
        /// <summary>
        /// Hides the checkbox column and fills the grid from a product id to name map; shopId is
        /// kept for the edit link.
        /// </summary>
        public MovePrdFailForm(int shopId, Dictionary<int, string> dicPrdIdAndName)
        {
            InitializeComponent();
            this.shopId = shopId;
            this.dgvPrdList.CheckBoxColumnVisible = false;
            FillGrid(dicPrdIdAndName);
        }

        private int shopId = 0;
        /// <summary>
        /// A null map leaves the grid untouched; otherwise it is cleared and gets one row per
        /// entry, with the id in the hidden id column.
        /// </summary>
        private void FillGrid(Dictionary<int, string> dicPrdIdAndName)
        {
            if (dicPrdIdAndName == null)
            {
                return;
            }
            this.dgvPrdList.Rows.Clear();
            int rowIndex = 0;
            DataGridViewRow dgvRow = null;
            foreach (KeyValuePair<int, string> item in dicPrdIdAndName)
            {
                rowIndex = this.dgvPrdList.Rows.Add();
                dgvRow = this.dgvPrdList.Rows[rowIndex];
                dgvRow.Cells["edit"].Value = "编辑";
                dgvRow.Cells["id"].Value = item.Key;
                dgvRow.Cells["name"].Value = item.Value;
            }
            this.dgvPrdList.SortRowHeaderIndex();
        }

        /// <summary>
        /// Only the edit column reacts: it selects the row and opens the edit form modally for the
        /// stored shop id and the row's product id.
        /// </summary>
        private void dgvPrdList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (this.dgvPrdList.Columns[e.ColumnIndex].Name == "edit")
            {
                this.dgvPrdList.ClearSelection();
                this.dgvPrdList.Rows[e.RowIndex].Selected = true;
                int prdId = DataConvert.ToInt(this.dgvPrdList.Rows[e.RowIndex].Cells["id"].Value);
                EditProductInfoForm frm = new EditProductInfoForm();
                frm.FillControl(this.shopId, prdId);
                frm.ShowDialog();
            }
        }
    }
}
