/*
 * Third step of the shop-copy wizard: loads the source and target shops, fills a category
 * drop-down and a grid with the products the controller returns for copying, and shows only the
 * rows whose category ids contain the chosen category. Initialize must run first, since it stores
 * both shop entities and binds the combo before the grid, and the grid's final filter pass reads
 * both. Row selection is the user's choice of products, and SelectSoureShopProduct and every
 * selection action end in SetSelectCountMsg to refresh the counter. GetShopCopyInfo later turns
 * the visible selected rows into DTOs keyed by product id.
 */
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.Tool.ShopCopy.IntelFace;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 第三步：选择待复制的商品
    /// </summary>
    public partial class Step_SelectPrdForCopyUCL : BaseUC, ISelectPrdForCopy, IShopCopyStep
    {
        #region Public Property

        /// <summary>
        /// Wizard host whose button-state methods Initialize calls, so it has to be assigned before
        /// Initialize runs.
        /// </summary>
        public IShopCopyView BaseView { get; set; }

        #endregion

        #region Private Property

        /// <summary>
        /// 源店铺
        /// </summary>
        private Entity sourceShop;

        /// <summary>
        /// 目标店铺
        /// </summary>
        private Entity targetShop;
        /// <summary>
        /// 业务控制类
        /// </summary>
        private ShopCopyController shopCopyController;
        /// <summary>
        /// 是否按了向上键
        /// </summary>
        private bool isPressUpSourceShopCategory;

        #endregion

        #region ========== 构造函数 ==========

        /// <summary>
        /// The check-box column is added only after InitializeComponent has created the grid and
        /// its four text columns.
        /// </summary>
        public Step_SelectPrdForCopyUCL()
        {
            InitializeComponent();
            dgvSelectPrd.AddCheckBoxColumn();
            shopCopyController = new ShopCopyController();
        }

        #endregion

        #region ========== ISelectPrdForCopy Members ==========

        /// <summary>
        /// 初始化加载控件
        /// </summary>
        /// <param name="sourceShopId">源店铺ID</param>
        /// <param name="targetShopId">目标店铺ID</param>
        public void Initialize(int sourceShopId, int targetShopId)
        {
            //参数为空时
            if (sourceShopId <= 0 || targetShopId <= 0)
            {
                // With a non-positive id nothing is loaded or bound, so both shop fields stay as
                // they were and the grid keeps its old rows.
                return;
            }

            // Both shops are loaded before any binding, because the filter pass at the end of
            // BindDataGrid reads targetShop.
            sourceShop = new Entity("sys_shop").FindByKey(sourceShopId);
            targetShop = new Entity("sys_shop").FindByKey(targetShopId);

            //设置界面按钮状态
            BaseView.ChangeControlPropertyForPrevious(true, true);
            // BindShopSort has to come before BindDataGrid: the grid's final filter returns early
            // unless the combo already has a selected item.
            BaseView.ChangeControlPropertyForNext(true, true);

            // 绑定源店铺自定义分类
            BindShopSort(sourceShopId);

            // 绑定待复制商品listview
            BindDataGrid(sourceShopId, targetShopId);

        }

        /// <summary>
        /// 获取选中的待复制的商品信息
        /// </summary>
        public Dictionary<int, ShopCopyDTO> GetShopCopyInfo()
        {
            // Only rows that are both selected and visible are collected, so products hidden by
            // the category filter are left out even if still selected.
            Dictionary<int, ShopCopyDTO> shopCopyDic = new Dictionary<int, ShopCopyDTO>();

            if (dgvSelectPrd.SelectedRows.Count > 0)
            {
                ShopCopyDTO itemInfo;
                foreach (DataGridViewRow row in dgvSelectPrd.SelectedRows)
                {
                    if (row.Visible)
                    {
                        itemInfo = new ShopCopyDTO();

                        itemInfo.SourcePrdId = DataConvert.ToInt(row.Cells["ProductId"].Value);
                        itemInfo.SourcePrdName = DataConvert.ToString(row.Cells["ProductName"].Value);
                        itemInfo.SourceShopSortIds = DataConvert.ToString(row.Cells["ShopCategoryIds"].Value);
                        itemInfo.SourceShopSortNames = DataConvert.ToString(row.Cells["ShopCategoryName"].Value);

                        // Keyed by product id; if two rows carry the same id, the row met later in
                        // SelectedRows replaces the earlier entry.
                        if (!shopCopyDic.ContainsKey(itemInfo.SourcePrdId))
                        {
                            shopCopyDic.Add(itemInfo.SourcePrdId, itemInfo);
                        }
                        else
                        {
                            shopCopyDic[itemInfo.SourcePrdId] = itemInfo;
                        }
                    }
                }
            }

            return shopCopyDic;
        }

        /// <summary>
        /// 是否可以进入下一步
        /// </summary>
        /// <returns>true可以 false不可以</returns>
        public bool CanGotoNext()
        {
            bool returnValue = true;

            // This tests the grid's SelectedRows as a whole, so selected rows hidden by the filter
            // also count here.
            if (dgvSelectPrd.SelectedRows.Count <= 0)
            {
                MessageBox.Show("至少选择一个待复制的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// 能否退出此功能
        /// </summary>
        /// <returns></returns>
        public bool CanExitShopCopy()
        {
            bool returnValue = true;
            // Only an explicit No keeps the user in the wizard; Yes returns true.
            DialogResult dlgResult = MessageBox.Show("您确定不进行网店复制吗", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dlgResult == DialogResult.No)
            {
                returnValue = false;
            }

            return returnValue;
        }
        #endregion

        #region ========== 初始化数据控制事件 ==========
        /// <summary>
        /// 绑定览源店铺的自定义分类
        /// </summary>
        /// <param name="sourceShopId">源店铺Id</param>
        private void BindShopSort(int sourceShopId)
        {
            // Columns "SortName", "id" and "parentId" of the returned rows are read here and by
            // the filter code.
            cmbShopSort.DataSource = shopCopyController.OnInitialShopCategory(sourceShopId);
            cmbShopSort.DisplayMember = "SortName";
            cmbShopSort.ValueMember = "id";
            cmbShopSort.SelectedIndex = 0;
            // The handler is attached after index 0 is set, so that first assignment does not fire
            // it; filtering for the initial item happens at the end of BindDataGrid.
            cmbShopSort.SelectedIndexChanged += new EventHandler(cmbShopSort_SelectedIndexChanged);
        }

        /// <summary>
        /// 手动选择源店铺的自定义分类的时候导致datagrid随着变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 当还未选中自定义分类时直接返回为"-1"
            if (cmbShopSort.SelectedIndex == -1)
            {
                return;
            }
            // 得到当前选中自定义分类的ID
            int sortId = DataConvert.ToInt(((DataRowView)cmbShopSort.SelectedItem)["id"]);
            // A category counts as a parent when any combo item names its id as parentId.
            bool hasChildMenu = false;
            // 判断是否有子菜单
            foreach (DataRowView dataRowView in cmbShopSort.Items)
            {
                if (DataConvert.ToInt(dataRowView["parentId"]) == sortId)
                {
                    hasChildMenu = true;
                    break;
                }
            }
            // A parent category is skipped by moving one item in the last key direction. Setting
            // SelectedIndex raises this handler again, so the move repeats until it lands on a
            // category with no children, and each nested call also runs the filter.
            if (hasChildMenu && sourceShop.GetInt("sysid") != 3)
            {
                // 当按向上键的时候自动向上一个分类定位
                if (isPressUpSourceShopCategory)
                {
                    cmbShopSort.SelectedIndex = cmbShopSort.SelectedIndex - 1;
                }
                // 当按向下键的时候自动向下一个分类定位
                else
                {
                    cmbShopSort.SelectedIndex = cmbShopSort.SelectedIndex + 1;
                }
            }
            SelectSoureShopProduct();
        }

        /// <summary>
        /// 点击下拉菜单的时候重置isPressUpSourceShopCategory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopSort_MouseClick(object sender, MouseEventArgs e)
        {
            // A mouse pick resets the direction, so a skipped parent category moves down.
            isPressUpSourceShopCategory = false;
        }

        /// <summary>
        /// 用键盘操作动态决定自定义分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbShopSort_KeyDown(object sender, KeyEventArgs e)
        {
            // Up sets the flag and every other key clears it; the SelectedIndexChanged raised by
            // the key press then reads it.
            if (e.KeyCode == Keys.Up)
            {
                isPressUpSourceShopCategory = true;
                return;
            }
            isPressUpSourceShopCategory = false;
        }

        /// <summary>
        /// 调用controller里面的方法拿到所有的商品信息
        /// </summary>
        /// <param name="sourceShopId">源商店ID</param>
        /// <param name="targetShopId">目标商店ID</param>
        /// <returns>待复制商品的列表</returns>
        private Dictionary<int, ShopCopyDTO> GetPrdInfoForCopy(int sourceShopId, int targetShopId)
        {
            // These four properties describe the operation for the controller; they are set before
            // BeginExc hands it the controller and the two shop ids.
            shopCopyController.ExcCode = "GetPrdInfoForCopy";
            shopCopyController.ExcText = "获取待复制商品列表";
            shopCopyController.ExcName = "获取待复制商品列表";
            shopCopyController.CurOpereateInfo = "正在获取待复制商品列表，请稍候";

            WaitExcFinishForm frm = new WaitExcFinishForm();
            object[] paras = new object[] { sourceShopId, targetShopId };
            frm.BeginExc(shopCopyController, paras);

            // The result is read from the wait form's Tag after BeginExc returns; a missing
            // result, an empty ResultList, or a first element of another type (the as cast) all
            // yield null.
            ExcResult excResult = frm.Tag as ExcResult;
            if (excResult == null || excResult.ResultList == null || excResult.ResultList.Count < 1)
            {
                return null;
            }

            //得到所有请求结果
            Dictionary<int, ShopCopyDTO> prdInfoList = excResult.ResultList[0] as Dictionary<int, ShopCopyDTO>;
            return prdInfoList;
        }
        #endregion

        #region ========== 设定datagrid页面的内容数据 ==========
        /// <summary>
        /// 绑定待复制商品datagrid
        /// </summary>
        /// <param name="sourceShopId">源店铺ID</param>
        /// <param name="targetShopId">目标店铺ID</param>
        private void BindDataGrid(int sourceShopId, int targetShopId)
        {
            // 移除上一轮操作数据
            dgvSelectPrd.Rows.Clear();

            // 调取查询数据方法
            Dictionary<int, ShopCopyDTO> prdInfoList = GetPrdInfoForCopy(sourceShopId, targetShopId);
            // These two locals are overwritten for every product before use.
            string shopSortIds = string.Empty;

            string shopSortNames = string.Empty;
            if (prdInfoList == null)
            {
                // Without data the grid stays empty, and the filter and counter are not run.
                return;
            }

            /**
             * 1. 分析自定义分类和商品字段
             */

            foreach (int prdId in prdInfoList.Keys)
            {
                // 去掉商品分类ID两端的逗号
                ShopCopyDTO itemInfo = prdInfoList[prdId];

                // Commas are trimmed from both ends, e.g. ",12,34," becomes "12,34", which the
                // filter later splits into "12" and "34".
                string tempStrShopSortIds = itemInfo.SourceShopSortIds.ToString().TrimStart(',');

                shopSortIds = tempStrShopSortIds.TrimEnd(',');
                shopSortNames = itemInfo.SourceShopSortNames.ToString();

                // 添加item的Id和name
                int rowIndex = dgvSelectPrd.Rows.Add();
                DataGridViewRow newItemGrid = dgvSelectPrd.Rows[rowIndex];

                newItemGrid.Cells["ProductId"].Value = itemInfo.SourcePrdId;
                newItemGrid.Cells["ProductName"].Value = itemInfo.SourcePrdName;
                // An empty id list is stored as "-1" and an empty name list as "未分类", so neither
                // cell is left empty.
                newItemGrid.Cells["ShopCategoryIds"].Value = (String.IsNullOrEmpty(shopSortIds) ? "-1" : shopSortIds);
                newItemGrid.Cells["ShopCategoryName"].Value = (String.IsNullOrEmpty(shopSortNames) ? "未分类" : shopSortNames);
                // The full DTO is kept on the row, while GetShopCopyInfo rebuilds its DTOs from
                // the cell values.
                newItemGrid.Tag = itemInfo;
            }

            dgvSelectPrd.SortRowHeaderIndex();

            // Every row starts selected; the filter below then only hides rows and does not change
            // their selection.
            dgvSelectPrd.SelectAll();
            SelectSoureShopProduct();
        }

        /// <summary>
        /// 根据源店铺分类改变绑定的商品
        /// </summary>
        private void SelectSoureShopProduct()
        {
            #region 刷选符合的分类

            // 当还未选中自定义分类时直接返回为"-1"
            if (cmbShopSort.SelectedIndex == -1)
            {
                return;
            }
            // 得到当前选中自定义分类的ID
            int sortId = DataConvert.ToInt(((DataRowView)cmbShopSort.SelectedItem)["id"]);

            bool hasChildMenu = false;
            // 判断是否有子菜单
            foreach (DataRowView dataRowView in cmbShopSort.Items)
            {
                if (DataConvert.ToInt(dataRowView["parentId"]) == sortId)
                {
                    hasChildMenu = true;
                    break;
                }
            }
            // The same parent-category skip as in the SelectedIndexChanged handler, using the
            // target shop's sysid here.
            if (hasChildMenu && targetShop.GetInt("sysid") != 3)
            {
                // 当按向上键的时候自动向上一个分类定位
                if (isPressUpSourceShopCategory)
                {
                    cmbShopSort.SelectedIndex = cmbShopSort.SelectedIndex - 1;
                }
                // 当按向下键的时候自动向下一个分类定位
                else
                {
                    cmbShopSort.SelectedIndex = cmbShopSort.SelectedIndex + 1;
                }
            }

            // The direction is cleared after each filter pass, so the next selection change
            // without a key press moves down.
            isPressUpSourceShopCategory = false;
            #endregion

            #region 排除掉不符合的检索项
            // 遍历grid中所有的行
            foreach (DataGridViewRow item in dgvSelectPrd.Rows)
            {
                // 如果选择的是"查看全部"那么所以都要显示
                if (((DataRowView)cmbShopSort.SelectedItem)["SortName"].ToString() == "查看全部")
                {
                    // The item whose SortName is "查看全部" shows every row, whatever its category
                    // ids.
                    item.Visible = true;
                    continue;
                }
                // 获取当前行的hidden控件中的类别目录
                string shopSortIds = item.Cells["ShopCategoryIds"].Value.ToString();

                // 判断每一行的分类ID中是否有和选择的分类ID相等的
                string[] m_CategoriesTemp = null;
                bool canTemp = false;
                if (!String.IsNullOrEmpty(shopSortIds))
                {
                    // 将值分割出所属类别ID
                    m_CategoriesTemp = shopSortIds.Split(',');
                }
                // Matching compares whole tokens as strings: with ids "12,34" and SelectedValue 34
                // the row stays visible, but SelectedValue 3 hides it.
                foreach (string category in m_CategoriesTemp)
                {
                    if (category == cmbShopSort.SelectedValue.ToString())
                    {
                        canTemp = true;
                        break;
                    }
                }
                if (canTemp)
                {
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
            }

            // Row header numbers are refreshed after visibility changes.
            dgvSelectPrd.SortRowHeaderIndex();
            #endregion

            SetSelectCountMsg();

        }
        #endregion

        #region ========== 控制商品选择事件 ==========
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvSelectPrd.SelectAll();
            SetSelectCountMsg();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblReverseSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the helper's ReverseSelect decides the new selection; the counter then counts
            // visible rows only.
            dgvSelectPrd.ReverseSelect();
            SetSelectCountMsg();
        }
        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNotSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            dgvSelectPrd.ClearSelect();
            SetSelectCountMsg();
        }

        /// <summary>
        /// 设置选择商品个数提示信息
        /// </summary>
        private void SetSelectCountMsg()
        {
            // Only visible rows are counted. Example: 10 rows, 4 visible, 3 of those selected,
            // gives "提示:共4条商品，您当前勾选了3条商品".
            int rowsCount = 0;
            int selectCount = 0;

            foreach (DataGridViewRow row in dgvSelectPrd.Rows)
            {
                if (row.Visible)
                {
                    rowsCount++;
                    if (row.Selected)
                    {
                        selectCount++;
                    }
                }
            }
            lblListCount.Text = "提示:共" + rowsCount + "条商品，您当前勾选了" + selectCount + "条商品";
        }

        /// <summary>
        /// 改变了商品选中状态时，修改提示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSelectPrd_SelectionChanged(object sender, EventArgs e)
        {
            // This keeps the counter current after selection changes made directly in the grid.
            SetSelectCountMsg();
        }


        #endregion
    }
}
