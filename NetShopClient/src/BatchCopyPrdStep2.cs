/*
 * Second step of the batch product copy wizard. Each time the step becomes visible, it reads the
 * previous step's settings and sends the selected product ids to a controller run through a wait
 * form. The controller returns two dictionaries: each product's target category id and its
 * category name. The step then rebuilds the review grid from those results and the previous step's
 * rows. Link cells let the user change a row's category or custom shop category. CurStepSetInfo
 * then hands the grid and both dictionaries to the next step.
 */
using System;
using System.Windows.Forms;
using DataUtil;
using System.Collections.Generic;
using NetShop.Client.Controller;
using NetShop.OperateUtil;
using NetShop.Controls;

namespace NetShop.Client
{

    /// <summary>
    /// 批量复制商品步骤二
    /// </summary>
    public partial class BatchCopyPrdStep2 : BaseBatchCopyPrdStep
    {
        /// <summary>
        /// Target shop id, taken from LastStepSetInfo[1] on each show; used for the custom category
        /// dialog.
        /// </summary>
        private int toShopId;

        /// <summary>
        /// 要批量复制到的店铺的标准类目
        /// </summary>
        private int toSysId;

        /// <summary>
        /// 需要移动的产品的目标类目id的字典（key：移动产品id，value：目标类目编号）
        /// </summary>
        private Dictionary<int, int> dicPrdIdAndToSysSortId = new Dictionary<int, int>();

        /// <summary>
        /// 需要移动的产品的目标类目的字典（key：移动产品id，value：目标类目名称）
        /// </summary>
        private Dictionary<int, string> dicPrdIdAndSortName = new Dictionary<int, string>();

        public BatchCopyPrdStep2()
        {
            this.InitializeComponent();
        }

        private void BatchCopyPrdStep2_VisibleChanged(object sender, EventArgs e)
        {
            // The handler fires on hide as well as show, so it only rebuilds when the control
            // becomes visible. Every show clears the grid, which discards edits made on an earlier
            // visit.
            if (!this.Visible)
            {
                return;
            }
            this.dgvMoveProductView.Rows.Clear();
            // The previous step's info is read as [0] source system id, [1] target shop id and [2]
            // the grid of selected products.
            int fromSysId = Renrafen.CommonUtil.DataConvert.ToInt( this.LastStepSetInfo[0]);
            this.toShopId = Renrafen.CommonUtil.DataConvert.ToInt(this.LastStepSetInfo[1]);

            //根据店铺编号查询此店铺对应的标准版本系统id
            Entity en = new Entity("sys_shop").FindByKey(toShopId);
            // If no shop matches, toSysId keeps its previous value (0 on the first show), and that
            // value is later passed to the category chooser.
            if (en != null)
            {
                this.toSysId = en.GetInt("sysId");
            }
            DataGridView dgvSelectPrd = LastStepSetInfo[2] as DataGridView;
            MoveProductController controller = new MoveProductController();
            controller.ExcCode = "TranseferSort";
            controller.ExcText = "转换商品类目";
            controller.ExcName = "转换商品类目";
            controller.CurOpereateInfo = "正在转换商品类目，请稍候";
            int prdId = 0;
            List<int> prdIdList = new List<int>();
            Dictionary<int, DataGridViewRow> dicPrdRow = new Dictionary<int, DataGridViewRow>();
            // Ids are collected in grid order. A duplicate id appears twice in the list sent to
            // the controller, but dicPrdRow keeps only its last row, so the review grid gets one
            // row per distinct id.
            foreach (DataGridViewRow dr in dgvSelectPrd.Rows)
            {
                prdId = Renrafen.CommonUtil.DataConvert.ToInt(dr.Cells["MoveProductId"].Value);
                prdIdList.Add(prdId);
                dicPrdRow[prdId] = dr;
            }
            WaitExcFinishForm wef = new WaitExcFinishForm();
            object[] param = new object[3];
            param[0] = fromSysId;
            param[1] = toShopId;
            param[2] = prdIdList;
            wef.BeginExc(controller, param);
            ExcResult myResult = wef.Tag as ExcResult;
            // With no result or fewer than two result items, the grid stays empty after the clear
            // above and the dictionaries keep any values from a previous show.
            if ((myResult == null) || (myResult.ResultList == null) || (myResult.ResultList.Count < 2))
            {
                return;
            }

            this.dicPrdIdAndToSysSortId = myResult.ResultList[0] as Dictionary<int, int>;
            this.dicPrdIdAndSortName = myResult.ResultList[1] as Dictionary<int, string>;

            DataGridViewRow dgvr = null;
            int rowIndex = 0;
            // Products missing from either result dictionary get a row with an empty SortId or
            // SortName cell.
            foreach (KeyValuePair<int, DataGridViewRow> pairIdAndRow in dicPrdRow)
            {
                rowIndex = this.dgvMoveProductView.Rows.Add();
                dgvr = this.dgvMoveProductView.Rows[rowIndex];
                prdId = pairIdAndRow.Key;
                dgvr.Cells["ProductId"].Value = prdId;
                if (this.dicPrdIdAndToSysSortId.ContainsKey(prdId))
                {
                    dgvr.Cells["SortId"].Value = this.dicPrdIdAndToSysSortId[prdId];
                }
                if (this.dicPrdIdAndSortName.ContainsKey(prdId))
                {
                    dgvr.Cells["SortName"].Value = this.dicPrdIdAndSortName[prdId];
                }
                // Product name and custom category text and ids are copied from the matching row
                // of the previous step's grid.
                dgvr.Cells["ProductName"].Value = pairIdAndRow.Value.Cells["MoveProductName"].Value;
                dgvr.Cells["ShopCategory"].Value = pairIdAndRow.Value.Cells["MoveShopCategory"].Value;
                dgvr.Cells["ShopCategoryIds"].Value = pairIdAndRow.Value.Cells["MoveShopCategoryId"].Value;

                dgvr.Cells["ChangeSort"].Value = "更改类目";
                dgvr.Cells["ChangeSort"].ToolTipText = "更改商品类目";
                dgvr.Cells["edit"].Value = "更改分类";
                dgvr.Cells["edit"].ToolTipText = "更改自定义分类";
            }

            this.dgvMoveProductView.SortRowHeaderIndex();
        }

        /// <summary>
        /// Returns [0] and [1] unchanged, [2] this grid itself, [3] product id to category id, and
        /// [4] product id to category name. Category edits reach both the grid and the
        /// dictionaries, while custom category edits exist only in the grid cells.
        /// </summary>
        public override IList<object> CurStepSetInfo()
        {
            IList<object> curStep = new List<object>();
            curStep.Add(this.LastStepSetInfo[0]);
            curStep.Add(this.LastStepSetInfo[1]);
            curStep.Add(this.dgvMoveProductView);
            curStep.Add(this.dicPrdIdAndToSysSortId);
            curStep.Add(this.dicPrdIdAndSortName);

            return curStep;
        }

        private void dgvMoveProductView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on column or row headers have index -1 and are ignored.
            if ((e.ColumnIndex < 0) || (e.RowIndex < 0))
            {
                return;
            }

            // Any cell click leaves only the clicked row selected.
            this.dgvMoveProductView.ClearSelection();
            this.dgvMoveProductView.Rows[e.RowIndex].Selected = true;
            if (this.dgvMoveProductView.Columns[e.ColumnIndex].Name == "edit")
            {
                string shopCategoryIds = Renrafen.CommonUtil.DataConvert.ToString(this.dgvMoveProductView.Rows[e.RowIndex].Cells["ShopCategoryIds"].Value);
                Entity en = new Entity("sys_shop").FindByKey(this.LastStepSetInfo[1]);
                // The row's current comma-separated custom category ids go to the dialog together
                // with the target shop id.
                ChooseShopSortForm csort = new ChooseShopSortForm(this.toShopId, shopCategoryIds);
                csort.Text = "选择需要移动到的自定义分类";
                DialogResult result = csort.ShowDialog();
                if (result == DialogResult.OK)                                //修改分类后改动数据库数据
                {
                    Dictionary<int, string> dt = new Dictionary<int, string>();
                    dt = (Dictionary<int, string>)csort.Tag;
                    string newIds = null;
                    string shopCategory = null;
                    // The dialog's Tag is treated as id to name pairs, joined with commas in
                    // enumeration order, e.g. {3:"A", 7:"B"} gives "3,7" and "A,B". An empty
                    // selection leaves both null, which clears the two cells.
                    foreach (int key in dt.Keys)
                    {
                        if (string.IsNullOrEmpty(newIds))
                        {
                            newIds = key.ToString();
                            shopCategory = dt[key];
                        }
                        else
                        {
                            newIds = newIds + "," + key.ToString();
                            shopCategory = shopCategory + "," + dt[key];
                        }
                    }
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["ShopCategoryIds"].Value = newIds;
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["ShopCategory"].Value = shopCategory;
                    csort.Close();
                }
            }

            if (this.dgvMoveProductView.Columns[e.ColumnIndex].Name == "ChangeSort")
            {
                // The chooser is scoped to the target shop's standard catalog. On OK the row and
                // both dictionaries are updated, keyed by the row's hidden ProductId, so the next
                // step sees the new category.
                ProductCatalogChoose catalog = new ProductCatalogChoose(toSysId);
                if (catalog.ShowDialog() == DialogResult.OK)
                {
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["SortId"].Value = catalog.SortId;
                    this.dgvMoveProductView.Rows[e.RowIndex].Cells["SortName"].Value = catalog.SortName;

                    int prdId = Renrafen.CommonUtil.DataConvert.ToInt(this.dgvMoveProductView.Rows[e.RowIndex].Cells["ProductId"].Value);
                    this.dicPrdIdAndToSysSortId[prdId] = catalog.SortId;
                    this.dicPrdIdAndSortName[prdId] = catalog.SortName;
                }
            }
        }
    }
}
