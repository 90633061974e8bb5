/*
 * Shows one shop's product list for a navigation node and keeps the grid, the toolbar, two context
 * menus and an embedded product editor in step. The node's shop, platform, product state and shop
 * sort come from the Tag of the parent tab item, so the control must be hosted in an
 * FATabStripItem before any query runs. Queries are built into the shared productListQuery, and
 * BindGrid runs them through ProductListController inside a WaitExcFinishForm, refills the grid
 * and resets the tool state through SetControlsEnabled. Selecting exactly one row loads it into
 * editProductInfoUCL. Batch edits, editor saves, photo moves and sort changes update rows in place
 * through RefreshSpecialRows or the batch-finish handler instead of a full reload. Column
 * visibility and sort order are read from saved settings keyed by the grid name and the file name.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Common;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using System.Collections;
using NetShopEngine;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    /// <summary>
    /// 在线商品，下架商品，从库存加载的商品列表界面
    /// </summary>
    public partial class ProductListUCL : BaseUC, ITabUCL,IBatchEdit,IProductList
    {
        #region 成员
        /// <summary>
        /// Shared main interface returned by MainUCL.GetMainUCL. It holds the copied-product list
        /// that tsMenuCopy_Click fills and that tsMenuPast_Click and ChangeDisplayMenu read, and it
        /// switches nodes after a save-as-template.
        /// </summary>
        private MainUCL ucl;         //主界面

        /// <summary>
        /// Read in cmsPrdList_Opening, where false cancels the product menu. dgvPrd_CellMouseDown
        /// sets it to false for a press outside any column (ColumnIndex below 0), and
        /// dgvPrd_MouseDown sets it back to true on a right press.
        /// </summary>
        private bool needShowCmsPrdList = true;

        /// <summary>
        /// True while BindGrid refills the grid. dgvPrd_SelectionChanged then returns early, so the
        /// refill does not load the editor or recompute the tools for rows it adds and clears.
        /// </summary>
        private bool isAutoSelect;   //是否自动选择了信息行

        private ProductListController productListController;  //商品列表界面控制器

        private ProductTplController productTplController;    //编辑商品或模板界面控制器

        /// <summary>
        /// Current query, read by BindGrid. InitializeControls, SelectPrds and the advanced query
        /// replace it with a new object. RefreshTab, GetSpName and the sort dialog change it in
        /// place, so fields they do not set keep their earlier values.
        /// </summary>
        private ProductListQuery productListQuery = new ProductListQuery();  //当前查询的商品查询条件对象

        private string spName;     //导航节点名称,通过高级查询使用

        /// <summary>
        /// Supplies the shop list for both copy-to menus and the shop entity that tsbUpdate_Click
        /// uses for its form title.
        /// </summary>
        private DownloadTaskController downloadController;

        /// <summary>
        /// Used by tsMenuDownload_Click to save the re-download task for the selected rows.
        /// </summary>
        private SpecificProductDownloadController controller = new SpecificProductDownloadController();

        #region 属性
        /// <summary>
        /// Null until the control is placed in an FATabStripItem. nodeInfoDTO depends on it.
        /// </summary>
        private FATabStripItem faTabStripItem
        {
            get
            {
                return this.Parent as FATabStripItem;
            }
        }

        /// <summary>
        /// Node settings taken from the parent tab item's Tag. The value is null when there is no
        /// such parent or when the Tag holds another type. Most methods here read its members
        /// without a null check, so they need the control to be hosted first.
        /// </summary>
        NodeInfoDTO nodeInfoDTO
        {
            get
            {
                if (this.faTabStripItem == null)
                {
                    return null;
                }
                return this.faTabStripItem.Tag as NodeInfoDTO;
            }
        }

        /// <summary>
        /// 获取平台信息。
        /// </summary>
        /// <returns></returns>
        public SysInfoEnum GetSysId()
        {
            // Returns SysInfoEnum.Taobao whatever the node is. The SysInfo property below reads
            // the node's platform instead.
            return SysInfoEnum.Taobao;
        }
        #endregion

        /// <summary>
        /// Grid-settings id that GetSelectSortColunms and GetGridViewColumns fill by reference.
        /// tsbSetting_Click passes it to SetColunmSortForm.
        /// </summary>
        private int gridViewId;
        /// <summary>
        /// Cutoff for modify dates. A value at or before 1900-01-01 00:00 is shown as an empty cell
        /// in BindGrid and in RefreshSpecialRows.
        /// </summary>
        private readonly DateTime minDateTime = DateTime.Parse("1900-1-1 0:00:00");

        //列头显示控制相关
        private string controlName = "dgvPrd"; //控件名称
        /// <summary>
        /// controlName and fileName together are the key under which the column visibility and sort
        /// settings are read and saved in every controller call that uses them.
        /// </summary>
        private string fileName = "ProductListUCL.cs";//dgvPrd所在文件名
        /// <summary>
        /// Saved column rows with columnHeaderText, columnName, visible and mustShow, loaded in
        /// InitializeColumnsControl. The header menu reads and updates their visible flags. The
        /// table stays null until Load has run.
        /// </summary>
        private DataTable dtPrd = null;  //取控件属性
        /// <summary>
        /// Sort entries in the form "showName,sortType,index,fieldName". InitGetColumnSort builds
        /// them once from the saved settings, or the settings dialog replaces them. ColumnSort
        /// turns them into colunmSortSql.
        /// </summary>
        private string[] strSort = null;//取列排序数组
        /// <summary>
        /// Order fragment copied into each query, for example "price,name DESC". Null means no
        /// custom order.
        /// </summary>
        private string colunmSortSql = null;
        private DataTable dtColunmSort = null;//取列排序内容
        /// <summary>
        /// orderController reads and saves column visibility. setColunmSortController is loaded
        /// with the sort settings in InitializeColumnsControl.
        /// </summary>
        private OrderListController orderController; //列头控制控制器
        private SetColunmSortController setColunmSortController;//列头排序控制器
        #endregion

        #region 构造函数
        /// <summary>
        /// InitializeComponent must run first, because every following line touches
        /// designer-created controls. The text box Tag is set to true here because
        /// txtItemName_MouseUp casts it to bool. The batch button gets this control as its
        /// IBatchEdit source, and the context menu's batch item reuses the same drop-down, so both
        /// paths end in tssbBatch_batchEditFinish.
        /// </summary>
        public ProductListUCL()
        {
            InitializeComponent();
            // Copy and paste are hidden in the product menu. ChangeDisplayMenu still sets their
            // Enabled state, and their handlers remain wired.
            this.tsMenuCopy.Visible = false;
            this.tsMenuPast.Visible = false;
            //将searchTB初始化为True解决焦点问题
            this.txtItemName.Tag = true;
            ucl = MainUCL.GetMainUCL();
            //加查询列头
            dgvPrd.AddCheckBoxColumn();
            productListController = new ProductListController();
            productTplController = new ProductTplController();
            orderController = new OrderListController();
            this.setColunmSortController = new SetColunmSortController();
            this.downloadController = new DownloadTaskController();
            // Registers this control as the batch-edit target. The finish event then updates the
            // edited rows in place instead of reloading the grid.
            this.tssbBatch.BatchEdit = this;
            this.tssbBatch.batchEditFinish += tssbBatch_batchEditFinish;
            // The context menu's batch item shows the same drop-down as the toolbar button, so
            // both trigger the same batch actions and the same finish event.
            this.tsMenuBatchEdit.DropDown = this.tssbBatch.cmsBatchEdit;
            this.editProductInfoUCL.EditPrdInfoSuccess += editProductInfoUCL_EditPrdInfoSuccess;
            this.editProductInfoUCL.ChangeControlsLocation(true);
            this.MouseWheel += ProductListUCL_MouseWheel;
            // The product menu is the grid's default menu. A right-click on the column header
            // swaps in ContextMenuDisplay, and that menu's Closed handler swaps the product menu
            // back.
            this.dgvPrd.ContextMenuStrip = this.cmsPrdList;
        }

        /// <summary>
        /// 让在控件上鼠标滚轮滚动时，能滚动在tab页面（父控件）上滚动。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ProductListUCL_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel handler only gives the grid focus, so the following wheel messages go to
            // the grid.
            this.dgvPrd.Focus();
        }

        /// <summary>
        /// 创建Tab页，初始化控件项，
        /// </summary>
        public void InitializeControls()
        {
            //取排序
            this.InitGetColumnSort();

            //组装请求查询参数
            this.productListQuery = new ProductListQuery();
            // The query is rebuilt from the node: its state, shop and platform, plus the node's
            // shop sort only when that id is non-zero. InitGetColumnSort has just run, so
            // colunmSortSql is ready for the query.
            this.productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            this.productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            this.productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;
            // Any platform other than TaoBao gets the RalsaVel batch list.
            if (this.nodeInfoDTO.SysInfo == SysInfoEnum.Taobao)
            {
                this.tssbBatch.TaoBoaList();
            }
            else
            {
                this.tssbBatch.RalsaVelList();
            }

            IList<int> list = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(this.nodeInfoDTO.ShopSortId);
                this.productListQuery.ShopSort = list;
            }

            this.productListQuery.ColunmSortSQL = colunmSortSql;

            // The editor is bound to the node's shop and platform before BindGrid, which clears
            // it. Editing is switched off for FromIngnore nodes and switched on for every other
            // state.
            this.editProductInfoUCL.InitializeByShopIdAndSysId(this.nodeInfoDTO.ShopId, (int) this.nodeInfoDTO.SysInfo);
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)
            {
                this.editProductInfoUCL.SetControlEnable(false);
            }
            else
            {
                this.editProductInfoUCL.SetControlEnable(true);
            }

            this.BindGrid();
        }

        /// <summary>
        /// 根据itemid，创建Tab页，初始化控件项，
        /// </summary>
        public void InitializeControlsByItemId(string itemId)
        {
            //取排序
            this.InitGetColumnSort();

            //组装请求查询参数
            this.productListQuery = new ProductListQuery();
            // Builds the same query as InitializeControls plus an ItemId filter. The batch list
            // and the editor's enabled state are left as they were.
            this.productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            this.productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            this.productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(this.nodeInfoDTO.ShopSortId);
                this.productListQuery.ShopSort = list;
            }

            this.productListQuery.ColunmSortSQL = colunmSortSql;
            this.productListQuery.ItemId = itemId;
            this.editProductInfoUCL.InitializeByShopIdAndSysId(this.nodeInfoDTO.ShopId, (int)this.nodeInfoDTO.SysInfo);
            this.BindGrid();
        }

        /// <summary>
        /// 显示内部店铺
        /// </summary>
        public void InitializetsToolStripShops()
        {
            //先清空自身原有的项
            this.tsShopNames.DropDownItems.Clear();

            // Rebuilds the toolbar copy-to list from all shops each time SetControlsEnabled runs
            // with a selection outside FromIngnore. Rows whose sysid is SysInfoEnum.KouCai are
            // skipped. Each item's Tag holds the shop id, which tsMenuItem_Click reads as the
            // target.
            DataTable dtceShops = downloadController.GetAllShopInfo();
            int addShopId = 0;
            ToolStripMenuItem item = null;
            int sysId = 0;
            foreach (DataRow shopRow in dtceShops.Rows)
            {
                sysId = DataConvert.ToInt(shopRow["sysid"]);
                if (sysId == (int)SysInfoEnum.KouCai)//库存过滤掉
                {
                    continue;
                }

                item = new ToolStripMenuItem();
                addShopId = DataConvert.ToInt(shopRow["id"]);
                item.Tag = addShopId;

                // Sets icons for four platforms. Any other sysid gives an item with no image.
                switch (sysId)
                {
                    case (int)SysInfoEnum.Taobao:
                        item.Image = global::NetShop.Client.Properties.Resources.taobao_14;
                        break;
                    case (int)SysInfoEnum.Ralsavel:
                        item.Image = global::NetShop.Client.Properties.Resources.ralsavel_14;
                        break;
                    case (int)SysInfoEnum.Amazon:
                        item.Image = global::NetShop.Client.Properties.Resources.amazon;
                        break;
                    case (int)SysInfoEnum.JuJing:
                        item.Image = global::NetShop.Client.Properties.Resources.品聚ICO;
                        break;
                }

                // The node's own shop is marked with the suffix (本店), meaning this shop.
                // tsMenuItem_Click compares the Tag with the node's shop to choose the
                // single-product path.
                if (addShopId == this.nodeInfoDTO.ShopId)
                {
                    item.Text = shopRow["name"].ToString() + "(本店)";

                }
                else
                {
                    item.Text = shopRow["name"].ToString();

                }
                item.Click += new EventHandler(tsMenuItem_Click);
                this.tsShopNames.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// 显示复制到库存信息
        /// </summary>
        public void InitializetsMenuCopyToShops()
        {
            // Builds the same shop list for the context menu's copy-to item. cmsPrdList_Opening
            // calls this each time the menu opens, so the list reflects the shops at that moment.
            tsMenuCopyToShops.DropDownItems.Clear();

            DataTable dtceShops = downloadController.GetAllShopInfo();
            ToolStripMenuItem item = null;
            int addShopId = 0;
            int sysId = 0;
            foreach (DataRow shopRow in dtceShops.Rows)
            {
                sysId = DataConvert.ToInt(shopRow["sysid"]);
                if (sysId == (int)SysInfoEnum.KouCai)//库存过滤掉
                {
                    continue;
                }

                item = new ToolStripMenuItem();
                addShopId = DataConvert.ToInt(shopRow["id"]);
                item.Tag = addShopId;

                switch (sysId)
                {
                    case (int)SysInfoEnum.Taobao:
                        item.Image = global::NetShop.Client.Properties.Resources.taobao_14;
                        break;
                    case (int)SysInfoEnum.Ralsavel:
                        item.Image = global::NetShop.Client.Properties.Resources.ralsavel_14;
                        break;
                    case (int)SysInfoEnum.Amazon:
                        item.Image = global::NetShop.Client.Properties.Resources.amazon;
                        break;
                    case (int)SysInfoEnum.JuJing:
                        item.Image = global::NetShop.Client.Properties.Resources.品聚ICO;
                        break;
                }

                if (addShopId == this.nodeInfoDTO.ShopId)
                {
                    item.Text = shopRow["name"].ToString() + "(本店)";

                }
                else
                {
                    item.Text = shopRow["name"].ToString();

                }
                item.Click += new EventHandler(tsMenuItem_Click);
                this.tsMenuCopyToShops.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// 判断店铺是否是同一个平台，并做出相应处理
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="targetShopId"></param>
        private bool IsSameSysInfo(int sysId, int targetShopId)
        {
            // True when the target shop's sysId equals sysId. An unknown target shop counts as
            // sysId 0, so it matches only a sysId of 0.
            int targetsysId = 0;
            Entity shopInfo = this.productListController.GetShopInfoByShopId(targetShopId);
            if (shopInfo != null)
            {
                targetsysId = shopInfo.GetInt("sysId");
            }

            if (sysId == targetsysId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 批量复制判断店铺是否相同，进行不同界面的展现
        /// </summary>
        /// <param name="sourceShopId"></param>
        /// <param name="targetShopId"></param>
        private bool IsSameSys(int sourceShopId, int targetShopId)
        {
            // Compares shop ids, not platforms: only a copy within the same shop returns true.
            if (sourceShopId == targetShopId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 批量复制商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuItem_Click(object sender, EventArgs e)
        {
            // The target shop id comes from the clicked item's Tag, set when the copy-to lists
            // were built. Without a selection GetSelectedPrdIds shows its own prompt and returns
            // false, so nothing more happens.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            int tagShopId = DataConvert.ToInt(item.Tag);
            List<int> lstSelectedPrdIds;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }

            //如果只有一个商品，并且是复制在本店内
            //用商品界面
            if (lstSelectedPrdIds.Count == 1 && this.IsSameSys(this.nodeInfoDTO.ShopId, tagShopId))
            {
                // One product copied into the node's own shop opens the single-product form in
                // BatchCopyProduct mode, loaded from the source item, with the source id passed as
                // the related item and as itemIdForKc.
                ProductOrPrdTmpForm productOrPrdTmpForm = new ProductOrPrdTmpForm(false, ProductAndTmpTypeEnum.BatchCopyProduct);
                int itemId = lstSelectedPrdIds[0];
                productOrPrdTmpForm.InitializeByShopIdAndItemId(false, this.nodeInfoDTO.ShopId, itemId,true);
                productOrPrdTmpForm.AddRelativeItem(itemId);
                productOrPrdTmpForm.ShopId = tagShopId;
                productOrPrdTmpForm.itemIdForKc = itemId.ToString();
                if (productOrPrdTmpForm.ShowDialog() == DialogResult.OK)
                {
                    BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                    // The grid reloads only when the target is the shown shop, because copies to
                    // other shops do not appear in this list.
                    if (this.nodeInfoDTO.ShopId == tagShopId)
                    {
                        this.BindGrid();
                    }
                }
            }
            else
                //在本店有多个商品或者复制到其他平台或者店铺复制到平台
            {
                bool isSameSys = this.IsSameSys(this.nodeInfoDTO.ShopId, tagShopId);
                Entity shopInfo = this.productListController.GetShopInfoByShopId(tagShopId);
                int targetSysValue = 0;
                if (shopInfo != null)
                {
                    targetSysValue = shopInfo.GetInt("sysId");
                }

                // A copy to another shop stops here when ChargeController.NeedPayIntermediate
                // returns true. needPay starts as true, so that call is made for every such copy.
                if (!isSameSys)
                {
                    bool needPay = true;
                    if (needPay)
                    {
                        needPay = ChargeController.NeedPayIntermediate();
                        if (needPay)
                        {
                            return;
                        }
                    }
                }

                // Several products, or any copy to a different shop, go through BatchCopyPrdForm
                // with the source shop, the target shop and the ids.
                BatchCopyPrdForm batchCopyPrdForm = new BatchCopyPrdForm(this.nodeInfoDTO.ShopId, tagShopId, lstSelectedPrdIds);
                if (batchCopyPrdForm.ShowDialog() == DialogResult.OK)
                {
                    BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                    if (this.nodeInfoDTO.ShopId == tagShopId)
                    {
                        this.BindGrid();
                    }
                }
            }
        }

        /// <summary>
        /// 绑定网格
        /// </summary>
        private void BindGrid()
        {
            // ExcCode selects the operation the controller runs. WaitExcFinishForm runs it with
            // the query as its only parameter and leaves an ExcResult in its Tag. The remaining
            // fields set the text and progress of the waiting dialog.
            this.productListController.ExcCode = "GetPrdInfo";
            this.productListController.ExcText = "获取商品列表";
            this.productListController.ExcName = "获取商品列表";
            this.productListController.CurOpereateInfo = "正在获取商品列表，请稍候";
            this.productListController.MaxProgress = 100;
            this.productListController.AutoChangeProgerss = true;
            this.productListController.TimerInterval = 100;
            WaitExcFinishForm dlg = new WaitExcFinishForm();
            object[] param = { this.productListQuery };
            dlg.BeginExc(this.productListController, param);
            ExcResult result = dlg.Tag as ExcResult;
            // With no result or an empty result list the method returns without touching the grid,
            // so the previous rows stay on screen.
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            DataTable dtPrdInfo = result.ResultList[0] as DataTable;

            // Keeps dgvPrd_SelectionChanged from reacting while the rows are rebuilt. It is reset
            // after ClearSelection below.
            isAutoSelect = true;
            string operateTypes = string.Empty;
            if (this.dgvPrd.Rows.Count > 0)
            {
                this.dgvPrd.Rows.Clear();
            }
            this.dgvPrd.SuspendLayout();
            int count = dtPrdInfo.Rows.Count;
            DataRow row = null;
            // Rows are added one at a time and filled by column name, so each name used here must
            // exist among the designer columns.
            for (int i = 0; i < count; i++)
            {
                row = dtPrdInfo.Rows[i];
                int index = this.dgvPrd.Rows.Add();
                DataGridViewRow dr = this.dgvPrd.Rows[index];
                dr.Cells["id"].Value = row["id"];
                dr.Cells["kcItemId"].Value = row["kcItemId"].ToString();
                dr.Cells["showUrl"].Value = row["showUrl"].ToString();
                dr.Cells["detailUrl"].Value = row["detailUrl"].ToString();
                dr.Cells["name"].Value = row["name"].ToString();
                dr.Cells["price"].Value = DataConvert.ToDecimal(row["price"]);
                dr.Cells["nums"].Value = DataConvert.ToDecimal(row["nums"]);
                dr.Cells["shopSortNames"].Value = row["shopSortNames"].ToString();
                dr.Cells["code"].Value = row["code"].ToString();
                DateTime dtModify = DataConvert.ToDateTime(row["modifyDate"]);
                // The modify date is shown as yyyy-MM-dd HH:mm:ss only when it is later than
                // minDateTime. For example, 1900-01-01 00:00:00 or DateTime.MinValue gives an
                // empty cell.
                if (row["modifyDate"] != null && dtModify > DateTime.MinValue && dtModify > minDateTime)
                {
                    dr.Cells["modifyDate"].Value = dtModify.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    dr.Cells["modifyDate"].Value = "";
                }
                dr.Cells["sellTypeName"].Value = row["sellTypeName"].ToString();
                dr.Cells["rmdName"].Value = row["rmdName"].ToString();
                dr.Cells["ticketName"].Value = row["ticketName"].ToString();
                dr.Cells["repairName"].Value = row["repairName"].ToString();
                dr.Cells["shipWayName"].Value = row["shipWayName"].ToString();
                dr.Cells["shipSlow"].Value = DataConvert.ToDecimal(row["shipSlow"]);
                dr.Cells["shipFast"].Value =DataConvert.ToDecimal( row["shipFast"]);
                dr.Cells["shipEMS"].Value = DataConvert.ToDecimal(row["shipEMS"]);
                dr.Cells["state"].Value = row["state"].ToString();
                dr.Cells["provinceName"].Value = row["provinceName"].ToString();
                dr.Cells["cityName"].Value = row["cityName"].ToString();
                dr.Cells["sysSortName"].Value = row["sysSortName"].ToString();
                // The list and delist times are set only when the source text is non-empty.
                // Otherwise the cell keeps its default null.
                if (!string.IsNullOrEmpty(row["listTime"].ToString()))
                {
                    dr.Cells["listTime"].Value = DataConvert.ToDateTime(row["listTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                if (!string.IsNullOrEmpty(row["delistTime"].ToString()))
                {
                    dr.Cells["delistTime"].Value = DataConvert.ToDateTime(row["delistTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                }
                dr.Cells["operateTypes"].Value = row["operateTypes"].ToString();

                // A state of 2 clears the view link text. Any other value, including an empty
                // state read as 0, shows the row's view value.
                int state = 0;
                if (!string.IsNullOrEmpty(row["state"].ToString()))
                {
                    state = Convert.ToInt32(row["state"]);
                }
                if (state == 2)
                {
                    dr.Cells["view"].Value = null;
                }
                else
                {
                    dr.Cells["view"].Value = row["view"].ToString();
                }

                // Rows with pending operateTypes are drawn blue. ProductListUCL_Load, the batch
                // handler and RefreshSpecialRows use the same marker.
                operateTypes = dr.Cells["operateTypes"].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(operateTypes))
                {
                    dr.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
            this.dgvPrd.ResumeLayout();
            // The view link column is hidden on FromKouCai nodes. dgvPrd_SelectionChanged reads
            // that visibility to set the editor's isEdit flag.
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromKouCai)
            {
                this.dgvPrd.Columns["view"].Visible = false;
            }
            else
            {
                this.dgvPrd.Columns["view"].Visible = true;
            }

            // Renumbers the row headers and clears the selection. The editor is then cleared, and
            // SetControlsEnabled takes its no-selection branch, which disables the
            // selection-dependent tools.
            this.dgvPrd.SortRowHeaderIndex();
            this.dgvPrd.ClearSelection();
            isAutoSelect = false;
            this.editProductInfoUCL.ClearData();
            this.SetControlsEnabled();
        }

        /// <summary>
        /// 编辑商品界面编辑成功后刷新页面
        /// </summary>
        /// <param name="prdId"></param>
        private void editProductInfoUCL_EditPrdInfoSuccess(int prdId)
        {
            // Only the saved product's row is read again, so the rest of the grid and the current
            // selection stay as they are.
            this.RefreshSpecialRows(new List<int>() { prdId });
            BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
        }

        /// <summary>
        /// Colors any rows added before Load. SelectionChanged is attached only now, so earlier
        /// selection changes never reach the editor. FixedPanel Panel2 keeps the editor panel's
        /// size when the control resizes, and ProductListUCL_SizeChanged places the splitter from
        /// the bottom.
        /// </summary>
        private void ProductListUCL_Load(object sender, EventArgs e)
        {
            string operateTypes = string.Empty;
            foreach (DataGridViewRow item in this.dgvPrd.Rows)
            {
                operateTypes = item.Cells["operateTypes"].Value.ToString().Trim();
                if (!string.IsNullOrEmpty(operateTypes))
                {
                    item.DefaultCellStyle.ForeColor = Color.Blue;
                }
            }
            this.dgvPrd.ClearSelection();
            this.dgvPrd.SelectionChanged += new EventHandler(dgvPrd_SelectionChanged);
            //列头控制
            InitializeColumnsControl();
            this.splPrd.FixedPanel = FixedPanel.Panel2;
        }

        /// <summary>
        /// 列头排序
        /// </summary>
        /// 取列排序
        public void InitGetColumnSort()
        {
            // Reads the saved sort columns and gridViewId on every call. strSort and colunmSortSql
            // are built only while strSort is still null, so a sort chosen in the settings dialog
            // survives later InitializeControls calls.
            dtColunmSort = productListController.GetSelectSortColunms(controlName, fileName, ref gridViewId);
            if (strSort == null && dtColunmSort != null)
            {
                string[] tmpStrSort = new string[dtColunmSort.Rows.Count];
                for (int i = 0; i < dtColunmSort.Rows.Count; i++)
                {
                    // Entry layout matches what ColumnSort parses: field 1 is the sort type and
                    // field 3 is the field name. For example, row 0 with show name 商品名, sortType 1
                    // and field name "name" gives "商品名,1,0,name".
                    tmpStrSort[i] = dtColunmSort.Rows[i]["fieldShowName"].ToString() + "," + dtColunmSort.Rows[i]["sortType"].ToString() + "," + i.ToString() + "," + dtColunmSort.Rows[i]["fieldName"].ToString();
                }
                strSort = tmpStrSort;
                ColumnSort();
            }
        }

        /// <summary>
        /// 列头控制
        /// </summary>
        private void InitializeColumnsControl()
        {
            // Builds the header menu from the saved columns and applies their visibility to the
            // grid. Columns are matched by header text, so a saved row only affects a column whose
            // HeaderText equals its columnHeaderText.
            dtPrd = orderController.GetGridViewColumns(controlName, fileName, ref gridViewId);

            foreach (DataRow row in dtPrd.Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = row["columnHeaderText"].ToString();
                item.Name = row["columnName"].ToString();
                // A mustShow column gets a disabled item, so its visibility can't be toggled from
                // the menu.
                if (Renrafen.CommonUtil.DataConvert.ToBoolean(row["mustShow"]))
                {
                    item.Enabled = false;
                }
                foreach (DataGridViewColumn col in dgvPrd.Columns)
                {
                    if (item.Text == col.HeaderText)
                    {
                        col.Visible = Renrafen.CommonUtil.DataConvert.ToBoolean(row["visible"]);
                    }
                }
                item.Click += new EventHandler(tsItemOrder_Click);
                this.ContextMenuDisplay.Items.Add(item);
            }
            DataTable dtSysSort;//取列排序内容
            DataTable dtColumnsControl;
            this.setColunmSortController.OnLoad(controlName, fileName, out dtSysSort,out dtColumnsControl);
        }

        /// <summary>
        /// Toggles one column. It flips the item's check, copies the new value into dtPrd (read the
        /// next time the header menu opens), into the grid column's visibility, and into the saved
        /// settings by column name. dgvPrd_CellMouseDown copies the checks from dtPrd before the
        /// menu shows, so the flip starts from the saved value.
        /// </summary>
        private void tsItemOrder_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            item.Checked = !item.Checked;
            foreach (DataRow row in dtPrd.Rows)
            {
                if (row["columnHeaderText"].ToString() == item.Text)
                {
                    row["visible"] = Renrafen.CommonUtil.DataConvert.ToBoolean(item.Checked);
                }
            }

            foreach (DataGridViewColumn col in dgvPrd.Columns)
            {
                if (item.Text == col.HeaderText)
                {
                    col.Visible = item.Checked;
                }
            }

            this.orderController.OnSaveGridColumns(item.Name, item.Checked);
        }
        #endregion

        #region 编辑界面代码

        private void tssbNew_Click(object sender, EventArgs e)
        {
            this.SimpleNew();
        }

        private void tsMenuGuideNew_Click(object sender, EventArgs e)
        {
            // Stores "2" in the AddNewItem user setting before the guided creator opens.
            // tsMenuSimpleNew_Click stores "1" before the simple one.
            productListController.SetUserConfig("NetShopSynch", "sp_item", "AddNewItem", "2");
            this.GuideNew();
        }

        private void tsMenuSimpleNew_Click(object sender, EventArgs e)
        {
            productListController.SetUserConfig("NetShopSynch", "sp_item", "AddNewItem", "1");
            this.SimpleNew();
        }

        /// <summary>
        /// 简洁新建商品
        /// </summary>
        private void SimpleNew()
        {
            // The form is fixed to the node's shop with its shop selector disabled. The grid
            // reloads and the balloon shows only after an OK result.
            ProductOrPrdTmpForm productOrPrdTmpForm = new ProductOrPrdTmpForm(false, ProductAndTmpTypeEnum.NewProduct);
            productOrPrdTmpForm.InitializeByShopId(this.nodeInfoDTO.ShopId);
            productOrPrdTmpForm.ChangeCmbShopEnabled(false);
            if (productOrPrdTmpForm.ShowDialog() == DialogResult.OK)
            {
                BindGrid();
                productOrPrdTmpForm.ShowBalloonTip();//气泡
            }
        }

        /// <summary>
        /// 导购新建商品
        /// </summary>
        private void GuideNew()
        {
            // The form comes from a static getter. The reload and balloon depend on the form's
            // needShowBallon flag, not on the dialog result.
            NewProduct_GrideForm dlg = NewProduct_GrideForm.GetNewProduct_GrideForm();
            dlg.cmbShopEnabled = false;
            dlg.InitShopId = this.nodeInfoDTO.ShopId;
            dlg.ShowDialog();
            if (dlg.needShowBallon)
            {
                this.BindGrid();
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
        }

        private void tssbNew_DropDownOpening(object sender, EventArgs e)
        {
            string strTmp = productListController.GetUserConfig("NetShopSynch", "sp_item", "AddNewItem", "2");
        }

        /// <summary>
        /// 下载商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDownloadItem_Click(object sender, EventArgs e)
        {
            // Opens the download task form preset with this node's shop.
            DownloadTaskForm downloadTaskForm = new DownloadTaskForm();
            downloadTaskForm.SelectDownloadShopAndType(1, this.ShopId);
            downloadTaskForm.ShowDialog();
        }
        #endregion

        #region 编辑界面代码2

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            this.DeletePrd();
        }

        /// <summary>
        /// 上架商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsOnSell_Click(object sender, EventArgs e)
        {
            // The operation is read from the button text that SetControlsEnabled sets: 上架 gives
            // OnSell, 下架 gives NotOnSell, and any other text leaves Null.
            List<int> lstSelectedPrdIds;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }

            ListOperationEnum enmlistOperation = ListOperationEnum.Null;
            string strType = this.tsOnSell.Text.Trim();
            if (strType.Equals("上架"))
            {
                enmlistOperation = ListOperationEnum.OnSell;
            }
            else if (strType.Equals("下架"))
            {
                enmlistOperation = ListOperationEnum.NotOnSell;
            }
            this.productListController.ExcCode = "EnlistItem";
            this.productListController.ExcText = this.tsOnSell.Text + "商品";
            this.productListController.ExcName = this.tsOnSell.Text + "商品";
            this.productListController.CurOpereateInfo = "正在" + this.tsOnSell.Text + "商品，请稍候";
            this.productListController.AutoChangeProgerss = false;
            WaitExcFinishForm waitExcFinishForm = new WaitExcFinishForm();
            object[] param = { lstSelectedPrdIds, enmlistOperation };
            waitExcFinishForm.BeginExc(this.productListController, param);
            ExcResult result = waitExcFinishForm.Tag as ExcResult;
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            // The first result is the failure count. Any failure (for example, 1 of 3 selected)
            // shows a message and returns, so no upload task is created and the grid is not
            // reloaded.
            int failuresCount = DataConvert.ToInt(result.ResultList[0]);
            if (failuresCount > 0)
            {
                MessageBox.Show("共有" + failuresCount + "个商品" + strType + "失败", "失败提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The grid is reloaded first, and then the upload task is queued for the same ids and
            // the same operation.
            BindGrid();
            this.LoadUploadTask(lstSelectedPrdIds, enmlistOperation, this.tsOnSell.Text);
        }

        public void LoadUploadTask(List<int> lstSelectedPrdIds, ListOperationEnum listOperationEnum, string onSellText)
        {
            DataOpeType dataOpeType = null;
            // Picks the SpItem update operation whose Code is product_enlist for OnSell or
            // product_delist for NotOnSell. If several match, the last one wins. Null, or any
            // other operation, finds none and the method throws.
            IList<DataOpeType> listDataOpeTypeTmp = DataOpeTypeGetter.GetList(ContentTypeEnum.SpItem, OpeTypeEnum.Update);
            foreach (DataOpeType item in listDataOpeTypeTmp)
            {
                if (listOperationEnum == ListOperationEnum.OnSell)
                {
                    if (item.Code == "product_enlist")
                    {
                        dataOpeType = item;
                    }
                }
                else if (listOperationEnum == ListOperationEnum.NotOnSell)
                {
                    if (item.Code == "product_delist")
                    {
                        dataOpeType = item;
                    }
                }
            }
            if (dataOpeType == null)
            {
                throw new Exception("未找到上传商品的操作类型");
            }
            IList<DataOpeType> listDataOpeType = new List<DataOpeType>();
            listDataOpeType.Add(dataOpeType);
            // A single upload type wraps that one operation. SelectUploadData combines it with the
            // shop row and the product ids into the list of pending uploads.
            UplaodTypeDTO uplaodTypeDTO = new UplaodTypeDTO();
            uplaodTypeDTO.ContentType = ContentTypeEnum.SpItem;
            uplaodTypeDTO.ListDataOpeType = listDataOpeType;
            IList<UplaodTypeDTO> lstUplaodTypeDTO = new List<UplaodTypeDTO>();
            lstUplaodTypeDTO.Add(uplaodTypeDTO);

            IList<Entity> shopInfos = (new Entity("sys_shop")).FindByWhere("id=" + this.ShopId);
            UploadTaskController uploadTaskController = new UploadTaskController();

            IList<WaitUploadDataDTO> listWaitUpload = uploadTaskController.SelectUploadData(lstUplaodTypeDTO, shopInfos, lstSelectedPrdIds);
            uploadTaskController.ExcCode = "save";
            uploadTaskController.ExcText = "创建上传任务";
            uploadTaskController.ExcName = "创建上传任务";
            uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
            // The progress maximum equals the number of pending upload entries, which gives one
            // progress step per entry.
            uploadTaskController.MaxProgress = listWaitUpload.Count;
            WaitExcFinishForm waitExcFinishFormTmp = new WaitExcFinishForm();
            object[] uploadParam = { listWaitUpload };
            waitExcFinishFormTmp.BeginExc(uploadTaskController, uploadParam);
            // The success message uses the toolbar button's text, so it names the operation that
            // just ran.
            if (waitExcFinishFormTmp.DialogResult == DialogResult.OK)
            {
                MessageBox.Show(this.tsOnSell.Text + "完成,你可以到 [上传］列表中查询上传结果", "成功提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information); 
                BalloonServer.ShowBalloonTip("upload", "单击这里查看商品上传结果");
            }
        }

        /// <summary>
        /// 批量操作
        /// </summary>
        /// <param name="batchEditType"></param>
        /// <param name="lstNewPrdInfo"></param>
        void tssbBatch_batchEditFinish(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo)
        {
            //对行的处理流程
            Dictionary<int, DataGridViewRow> dictSelectRows = new Dictionary<int, DataGridViewRow>();
            // Selected rows are indexed by product id, so each returned entity finds its row
            // without scanning the grid. For a duplicate id, the later row overwrites the earlier
            // one.
            int prdId = 0;
            foreach (DataGridViewRow row in this.dgvPrd.SelectedRows)
            {
                prdId = Renrafen.CommonUtil.DataConvert.ToInt(row.Cells["id"].Value);
                dictSelectRows[prdId] = row;
            }

            DataGridViewRow dataRow = null;
            if (lstNewPrdInfo != null && lstNewPrdInfo.Count > 0)
            {
                foreach (EntityCustom item in lstNewPrdInfo)
                {
                    // Promotion results carry the product id in itemId. Every other batch type
                    // uses id.
                    if (batchEditType == BatchEditTypeEnum.Add_or_ClearPromotion)//重新添加或者清除促销
                    {
                        prdId = item.GetInt("itemId");
                    }
                    else
                    {
                        prdId = item.GetInt("id");
                    }

                    if (dictSelectRows.ContainsKey(prdId))
                    {
                        dataRow = dictSelectRows[prdId];
                    }

                    if (dataRow != null)
                    {
                        // Each batch type updates only its own display cells. Values are copied as
                        // strings, so price and fee cells hold text until the next BindGrid or
                        // RefreshSpecialRows writes decimals.
                        switch (batchEditType)
                        {
                            case BatchEditTypeEnum.ChangeInvoice:
                                dataRow.Cells["ticketName"].Value = item.GetString("ticketName");
                                break;
                            case BatchEditTypeEnum.ChangeWarrantyTime:
                                dataRow.Cells["repairName"].Value = item.GetString("repairName");
                                break;
                            case BatchEditTypeEnum.ChangeRecommendInWindow:
                                // An isRmd value containing "true" shows 是 (yes), and anything
                                // else shows 否 (no). RefreshSpecialRows applies the same rule.
                                dataRow.Cells["rmdName"].Value = (item.GetString("isRmd").IndexOf("true") >= 0) ? "是" : "否";
                                break;
                            case BatchEditTypeEnum.ChangeName:
                                dataRow.Cells["name"].Value = item.GetString("name");
                                break;
                            case BatchEditTypeEnum.ChangePrice:
                                dataRow.Cells["price"].Value = item.GetString("price");
                                break;
                            case BatchEditTypeEnum.ChangeStockCount:
                                dataRow.Cells["nums"].Value = item.GetString("nums");
                                break;
                            case BatchEditTypeEnum.ChangeCode:
                                dataRow.Cells["code"].Value = item.GetString("code");
                                break;
                            case BatchEditTypeEnum.ChangePositionCityAndPosition:
                                dataRow.Cells["cityName"].Value = item.GetString("cityName");
                                dataRow.Cells["provinceName"].Value = item.GetString("provinceName");
                                break;
                            case BatchEditTypeEnum.ChangeSellType:
                                dataRow.Cells["sellTypeName"].Value = item.GetString("sellTypeName");
                                break;
                            case BatchEditTypeEnum.ChangeFreightFast:
                                dataRow.Cells["shipFast"].Value = item.GetString("shipFast");
                                break;
                            case BatchEditTypeEnum.ChangeFreightEMS:
                                dataRow.Cells["shipEMS"].Value = item.GetString("shipEMS");
                                break;
                            case BatchEditTypeEnum.ChangeFreightSlow:
                                dataRow.Cells["shipSlow"].Value = item.GetString("shipSlow");
                                break;
                            case BatchEditTypeEnum.ChangeFreightPayType:
                                dataRow.Cells["shipWayName"].Value = item.GetString("shipWayName");
                                break;
                            case BatchEditTypeEnum.ChangeSortShow:
                                dataRow.Cells["shopSortNames"].Value = item.GetString("shopSortNames");
                                break;
                        }
                        // Edited rows are marked blue like rows with pending operations.
                        // operateTypes is taken from the result, so ChangeDisplayMenu and
                        // tsUpdatePro_Click see the row as pending.
                        dataRow.DefaultCellStyle.ForeColor = Color.Blue;
                        if (!string.IsNullOrEmpty(item.GetString("modifyDate")))
                        {
                            dataRow.Cells["modifyDate"].Value = (DataConvert.ToDateTime(item.GetString("modifyDate").Trim())).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            dataRow.Cells["modifyDate"].Value = "";
                        }
                        
                        dataRow.Cells["operateTypes"].Value = item.GetString("operateTypes");
                    }
                }
            }


            // Menu state depends on operateTypes, so it is recomputed after the cells change, and
            // then the editor refreshes.
            this.ChangeDisplayMenu();
            this.editProductInfoUCL.RefreshControl();
        }
        #endregion

        #region 事件处理

        #region 店铺分类
        /// <summary>
        /// 添加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsShopSortAdd_Click(object sender, EventArgs e)
        {
            // "add" and "move" are the two modes SaveShopSort sends to the controller.
            this.SaveShopSort("add");
        }

        /// <summary>
        /// 移动分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsShopSortMove_Click(object sender, EventArgs e)
        {
            this.SaveShopSort("move");
        }
        #endregion

        /// <summary>
        /// 列表布局排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSetting_Click(object sender, EventArgs e)
        {
            // On OK the dialog returns the new sort entries in its Tag, or null when there is no
            // custom order.
            SetColunmSortForm dlg = new SetColunmSortForm(controlName, fileName, gridViewId);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.Tag != null)
                {
                    strSort = (string[])dlg.Tag;
                }
                else
                {
                    strSort = null;
                }
                dlg.Close();
                // ColumnSort appends to a non-null colunmSortSql, so it is cleared first.
                // Otherwise the old order would be placed in front of the new one.
                colunmSortSql = null;
                this.ColumnSort();
                this.productListQuery.ColunmSortSQL = colunmSortSql;
                // The query keeps its filters, and only the order changes before the reload.
                this.BindGrid();
            }
        }

        /// <summary>
        /// 关键词文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemName_KeyDown(object sender, KeyEventArgs e)
        {
            //键盘回车按下时，查询商品列表
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.SelectPrds();
            }
        }

        private void tsddbSelect_Click(object sender, EventArgs e)
        {
            this.SelectPrds();
        }

        private void tsQuerySearch_Click(object sender, EventArgs e)
        {
            // The advanced query form is seeded with the node's state, platform and shop. It
            // returns a complete ProductListQuery in its Tag, which replaces the current query.
            // Only the column order is carried over.
            ProductQuerySetForm productQuerySetForm = new ProductQuerySetForm(this.nodeInfoDTO.ProductState,this.nodeInfoDTO.SysInfo,this.nodeInfoDTO.ShopId);
            DialogResult dlg=productQuerySetForm.ShowDialog();
            if (dlg == DialogResult.OK)
            {
                this.productListQuery = new ProductListQuery();
                this.productListQuery = (ProductListQuery)productQuerySetForm.Tag;

                this.productListQuery.ColunmSortSQL = colunmSortSql;
                productQuerySetForm.Close();
                this.BindGrid();
            }
        }
         
        private void dgvPrd_MouseDown(object sender, MouseEventArgs e)
        {
            // A right press restores the product menu, in case the header menu was swapped in, and
            // allows the menu to open.
            if (e.Button == MouseButtons.Right)
            {
                dgvPrd.ContextMenuStrip = cmsPrdList;
                needShowCmsPrdList = true;
            }
            
        }

        private void dgvPrd_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A press outside any column, such as on the row-header strip, blocks the product menu
            // for this press.
            if (e.ColumnIndex < 0)//非单元格相关区域
            {
                needShowCmsPrdList = false;//阻止右击弹出 cmsPrdList
                return;
            }

            // RowIndex below 0 is the column-header row. A right press there swaps in
            // ContextMenuDisplay and copies each item's check from dtPrd's visible flag, matched
            // by header text.
            if (e.RowIndex < 0)//右击或单击行头部
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgvPrd.ContextMenuStrip = ContextMenuDisplay;
                    foreach (DataRow row in dtPrd.Rows)
                    {
                        foreach (ToolStripMenuItem item in this.ContextMenuDisplay.Items)
                        {
                            if (item.Text == row["columnHeaderText"].ToString())
                            {
                                item.Checked = DataConvert.ToBoolean(row["visible"]);
                                break;
                            }
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
            {
                // A left press, when the modifier state is not exactly Shift or exactly Control,
                // acts on the clicked cell. On the view column it opens the product page in the
                // default browser.
                DataGridViewRow currentDataRow = this.dgvPrd.Rows[e.RowIndex];

                if (dgvPrd.Columns[e.ColumnIndex].Name == "view")
                {
                    string url = null;
                    // TaoBao uses the stored showUrl, and RalsaVel asks the controller by product
                    // id. For other platforms the url stays null.
                    if (this.SysInfo == SysInfoEnum.Taobao)
                    {
                        url = DataConvert.ToString(currentDataRow.Cells["showUrl"].Value);
                    }
                    else if (this.SysInfo == SysInfoEnum.Ralsavel)
                    {
                        url = this.productListController.GetUrl((int)SysInfoEnum.Ralsavel, currentDataRow.Cells["id"].Value.ToString());
                    }

                    CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
        }

        /// <summary>
        /// 封装的行选择改变事件，选择1行是，载入编辑商品界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPrd_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored when the grid marks the change as not user-caused, or while BindGrid refills
            // the rows.
            if (this.dgvPrd.NotCauseSelectionChanged || isAutoSelect)
            {
                return;
            }
            // The tools follow every selection change. The editor changes only for zero rows,
            // where it is cleared, or for exactly one row, where it is loaded. With two or more
            // rows it keeps what it showed.
            this.editProductInfoUCL.ShowOrClearSaveMessage(false);
            int selectedCount = this.dgvPrd.SelectedRows.Count;
            this.SetControlsEnabled();
            if (selectedCount == 0)
            {
                this.editProductInfoUCL.ClearData();
            }
            else if (selectedCount == 1)
            {
                // isEdit follows the view cell's visibility, which follows the view column:
                // BindGrid hides it on FromKouCai nodes, and the saved column settings can also
                // hide it.
                if (this.dgvPrd.SelectedRows[0].Cells["view"].Visible)
                {
                    this.editProductInfoUCL.isEdit = true;
                }
                else
                {
                    this.editProductInfoUCL.isEdit = false;
                }
                this.editProductInfoUCL.ShowTmallInfo(true);//pcTab 显示淘宝 tmalltabpage
                DataGridViewRow dr = this.dgvPrd.SelectedRows[0];
                int itemId = DataConvert.ToInt(dr.Cells["id"].Value);
                this.editProductInfoUCL.FillControl(this.nodeInfoDTO.ShopId, (int)this.nodeInfoDTO.SysInfo, itemId);
            }
        }

        /// <summary>
        /// 在打开菜单上右击时，判断显示哪一个ContextMenuprstrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsPrdList_Opening(object sender, CancelEventArgs e)
        {
            // Rebuilds the copy-to shops and recomputes the item states each time the menu opens.
            // A false flag cancels the opening.
            if (this.needShowCmsPrdList)
            {
                InitializetsMenuCopyToShops();
                ChangeDisplayMenu();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 图片搬家
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuMovePhoto_Click(object sender, EventArgs e)
        {
            // The toolbar photo button forwards here as well, so both paths use the same selection
            // check.
            List<int> lstSelectedPrdIds;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }
            this.ProductPhotoMove(lstSelectedPrdIds);
        }

        /// <summary>
        /// 上传到网店
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsUpdatePro_Click(object sender, EventArgs e)
        {
            string prodIds = null;

            IList<UplaodTypeDTO> lstUplaodTypeDTO = new List<UplaodTypeDTO>();
            List<int> lstSelectedPrdIds = new List<int>();
            UploadTaskController uploadTaskController = new UploadTaskController();

            // Only selected rows with a non-empty operateTypes are queued. Rows without pending
            // operations are skipped without a message.
            foreach (DataGridViewRow row in this.dgvPrd.SelectedRows)
            {
                if (string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()) == false)
                {
                    if (this.dgvPrd.SelectedRows.Count <= 0)
                    {
                        MessageBox.Show("请选择待上传的商品");
                        return;
                    }
                    else if (string.IsNullOrEmpty(prodIds))
                    {
                        prodIds = DataConvert.ToString(row.Cells["id"].Value);
                    }
                    else
                    {
                        prodIds = prodIds + "," + DataConvert.ToString(row.Cells["id"].Value);
                    }
                    lstSelectedPrdIds.Add(DataConvert.ToInt(row.Cells["id"].Value));
                    // All SpItem update operations are used. The upload type is added only once,
                    // so lstUplaodTypeDTO holds at most one entry however many rows qualify.
                    IList<DataOpeType> listDataOpeTypeTmp = DataOpeTypeGetter.GetList(ContentTypeEnum.SpItem, OpeTypeEnum.Update);
                    IList<DataOpeType> listDataOpeType = new List<DataOpeType>();
                    foreach (DataOpeType item in listDataOpeTypeTmp)
                    {
                        listDataOpeType.Add(item);
                    }
                    UplaodTypeDTO uplaodTypeDTO = new UplaodTypeDTO();
                    uplaodTypeDTO.ContentType = ContentTypeEnum.SpItem;
                    uplaodTypeDTO.ListDataOpeType = listDataOpeType;
                    if (lstUplaodTypeDTO.Count == 0)
                    {
                        lstUplaodTypeDTO.Add(uplaodTypeDTO);
                    }
                }
            }

            IList<Entity> shopInfos = (new Entity("sys_shop")).FindByWhere("id=" + this.ShopId);

            IList<WaitUploadDataDTO> listWaitUpload = uploadTaskController.SelectUploadData(lstUplaodTypeDTO, shopInfos, lstSelectedPrdIds);
            //检查图片搬家，比对描述图位置，是否上传成功
            Dictionary<int, string> dictNodeName = null;
            Dictionary<int, List<int>> nowPicMove = null;
            // Before the task is saved, CheckPicMove returns a map from product id to an id list,
            // with messages in dictNodeName. Each product that has a message shows it and then
            // opens ProductPhotoMoveForm with that list and the product id. Products without a
            // message are passed over.
            nowPicMove = uploadTaskController.CheckPicMove(listWaitUpload, out dictNodeName);
            if (nowPicMove != null && nowPicMove.Count > 0)
            {
                int productId = 0;
                string nodeName = string.Empty;
                foreach (KeyValuePair<int, List<int>> item in nowPicMove)
                {
                    productId = item.Key;
                    if (dictNodeName != null && dictNodeName.ContainsKey(productId))
                    {
                        nodeName = dictNodeName[productId];
                        MessageBox.Show(nodeName);
                        ProductPhotoMoveForm producPhotoMoveform = new ProductPhotoMoveForm(item.Value, productId);
                        producPhotoMoveform.ShowDialog();
                    }
                }
            }            
            uploadTaskController.ExcCode = "save";
            uploadTaskController.ExcText = "创建上传任务";
            uploadTaskController.ExcName = "创建上传任务";
            uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
            // The task is saved after the photo dialogs close, whatever they returned.
            uploadTaskController.MaxProgress = listWaitUpload.Count;
            WaitExcFinishForm waitExcFinishFormTmp = new WaitExcFinishForm();
            object[] uploadParam = { listWaitUpload };
            waitExcFinishFormTmp.BeginExc(uploadTaskController, uploadParam);
            if (waitExcFinishFormTmp.DialogResult == DialogResult.OK)
            {
                MessageBox.Show("商品已成功添加到上传任务列表中,您可以到［上传］列表中查询上传结果");
                BalloonServer.ShowBalloonTip("upload", "单击这里查看商品上传结果");
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuSelectAll_Click(object sender, EventArgs e)
        {
            this.dgvPrd.SelectAll();
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuRevertSelect_Click(object sender, EventArgs e)
        {
            this.dgvPrd.ReverseSelect();
        }

        /// <summary>
        /// 全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuClearSelect_Click(object sender, EventArgs e)
        {
            this.dgvPrd.ClearSelect();
        }

        /// <summary>
        /// 导出为甩手掌柜数据文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuExportRenrafen_Click(object sender, EventArgs e)
        {
            this.ExportData(0, false);
        }

        /// <summary>
        /// 导出为淘宝助理数据4文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuExportTaobao_Click(object sender, EventArgs e)
        {
            this.ExportData(1, false);
        }

        /// <summary>
        /// 导出为淘宝助理数据5文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuExportTaobao5_Click(object sender, EventArgs e)
        {
            this.ExportData(2, true); 
        }

        /// <summary>
        /// 导出为拍拍助理数据文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuExportRalsavel_Click(object sender, EventArgs e)
        {
            this.ExportData(3, false); 
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="type"></param>
        public void ExportData(int type,bool isTaoBao5)
        {
            // type is passed unchanged to ProductExportCsvForm. The four menu handlers send 0, 1,
            // 2 (the only one with isTaoBao5 true) and 3.
            List<int> lstSelectedPrdIds;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }
            int exportSysType = type;
            
            // The ids come from GetSelectedPrdIds in grid order, converted to strings for the
            // export form.
            string[] ids = new string[lstSelectedPrdIds.Count];
            for (int j = 0; j < lstSelectedPrdIds.Count; j++)
            {
                ids[j] = lstSelectedPrdIds[j].ToString();
            }
            DataTable tblChosenItem = new DataTable();
            tblChosenItem.Columns.Add("num");
            tblChosenItem.Columns.Add("productName");
            tblChosenItem.Columns.Add("shopName");
            tblChosenItem.Columns.Add("sysName");
            // Builds the summary table shown by the export form: one row per selected row,
            // numbered from 1, with the node shop's name and a platform label. Platforms other
            // than the three listed leave sysName unset.
            DataGridViewSelectedRowCollection drs = this.dgvPrd.SelectedRows;

            string shopName = ShopGetter.GetShopById(this.ShopId).GetString("name");
            for (int j = 0; j < drs.Count; j++)
            {
                DataGridViewRow dr = drs[j];
                string prdName = dr.Cells["name"].Value == null ? "" : dr.Cells["name"].Value.ToString();

                DataRow row = tblChosenItem.NewRow();
                row["num"] = j + 1;
                row["productName"] = prdName;
                row["shopName"] = shopName;
                switch (this.nodeInfoDTO.SysInfo)
                {
                    case SysInfoEnum.Taobao:
                        row["sysName"] = "淘宝";
                        break;
                    case SysInfoEnum.Ralsavel:
                        row["sysName"] = "拍拍";
                        break;
                    case SysInfoEnum.Amazon:
                        row["sysName"] = "卓越";
                        break;
                }
                tblChosenItem.Rows.Add(row);

            }
            ProductExportCsvForm dlg = new ProductExportCsvForm(isTaoBao5, this.nodeInfoDTO.ShopId, exportSysType, ids, tblChosenItem);
            dlg.ShowDialog();
        }

        private void tsmSaveAsProduct_Click(object sender, EventArgs e)
        {
            if (this.dgvPrd.SelectedRows.Count > 0)
            {
                // Each selected row becomes a non-template copy source from the node's shop.
                IList<ProductCopyInfoDTO> productCopyInfoDTOList = new List<ProductCopyInfoDTO>();
                ProductCopyInfoDTO productCopyInfoDTO = null;
                foreach (DataGridViewRow row in this.dgvPrd.SelectedRows)
                {
                    productCopyInfoDTO = new ProductCopyInfoDTO();
                    productCopyInfoDTO.isTmp = false;
                    productCopyInfoDTO.FromShopId = this.nodeInfoDTO.ShopId;
                    productCopyInfoDTO.SpItemId = Renrafen.CommonUtil.DataConvert.ToInt(row.Cells["id"].Value);
                    productCopyInfoDTOList.Add(productCopyInfoDTO);
                   
                }

                this.productListController.ExcCode = "PastProduct";
                this.productListController.ExcText = "另存为模板";
                this.productListController.ExcName = "另存为模板";
                this.productListController.CurOpereateInfo = "正在将选中商品另存为模板，请稍候";
                this.productListController.AutoChangeProgerss = false;
                WaitExcFinishForm dlg = new WaitExcFinishForm();
                // Runs the same PastProduct operation as paste, into the node's own shop, with
                // isTmp false and the last flag true, where paste passes false.
                object[] param = { productCopyInfoDTOList, this.nodeInfoDTO.ShopId, false, true };
                dlg.BeginExc(this.productListController, param);
                ExcResult result = dlg.Tag as ExcResult;
                if (result == null || result.ResultList == null || result.ResultList.Count < 1)
                {
                    return;
                }
                int failuresCount = Renrafen.CommonUtil.DataConvert.ToInt(result.ResultList[0]);
                if (failuresCount > 0)
                {
                    MessageBox.Show("共有" + failuresCount + "个商品另存为模板失败");
                    return;
                }

                // When every product succeeds, the main interface switches to this shop's template
                // node.
                NodeInfoDTO nodeInfo = new NodeInfoDTO();
                nodeInfo.ShopId = this.nodeInfoDTO.ShopId;
                nodeInfo.ShopOptType = NodeShopOptTypeEnum.ProductTpl;
                this.ucl.ManualSelectNode(nodeInfo);

                
            }
            else
            {
                MessageBox.Show("请选择要另存为模版的商品", "错误提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuCopy_Click(object sender, EventArgs e)
        {
            
            if (this.dgvPrd.SelectedRows.Count > 0)
            {
                // The copy list is kept on the shared main interface. ProductCopyInfoDTO ends as
                // the last selected item, and ChangeDisplayMenu checks its FromShopId to decide
                // whether paste is enabled on FromKouCai nodes.
                this.ucl.ListProductCopyInfoDTO = new List<ProductCopyInfoDTO>();
                for (int i = 0; i < this.dgvPrd.SelectedRows.Count; i++)
                {
                    this.ucl.ProductCopyInfoDTO = new ProductCopyInfoDTO();
                    this.ucl.ProductCopyInfoDTO.isTmp = false;
                    this.ucl.ProductCopyInfoDTO.FromShopId = this.nodeInfoDTO.ShopId;
                    this.ucl.ProductCopyInfoDTO.SpItemId = DataConvert.ToInt(this.dgvPrd.SelectedRows[i].Cells["id"].Value);
                    this.ucl.ListProductCopyInfoDTO.Add(this.ucl.ProductCopyInfoDTO);
                }

            }
            else
            {
                MessageBox.Show("请选择要复制的商品", "错误提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuPast_Click(object sender, EventArgs e)
        {
            bool copyasorigin = false;
            bool isTmp = false;
            IList<ProductCopyInfoDTO> productCopyInfoDTOList = new List<ProductCopyInfoDTO>();
            // Nothing happens when no copy list is stored.
            if (this.ucl.ListProductCopyInfoDTO != null)
            {
                foreach (ProductCopyInfoDTO productCopyInfoDTO in this.ucl.ListProductCopyInfoDTO)
                {
                    // The isTmp value sent to the controller is the last item's flag. The whole
                    // list is passed as one batch.
                    isTmp = productCopyInfoDTO.isTmp;
                    productCopyInfoDTOList.Add(productCopyInfoDTO);
                }

                this.productListController.ExcCode = "PastProduct";
                this.productListController.ExcText = "粘贴商品";
                this.productListController.ExcName = "粘贴商品";
                this.productListController.CurOpereateInfo = "正在粘贴商品，请稍候";
                this.productListController.AutoChangeProgerss = false;
                WaitExcFinishForm dlg = new WaitExcFinishForm();
                object[] param = { productCopyInfoDTOList, this.nodeInfoDTO.ShopId, isTmp, copyasorigin };
                dlg.BeginExc(this.productListController, param);
                ExcResult result = dlg.Tag as ExcResult;
                if (result == null || result.ResultList == null || result.ResultList.Count < 1)
                {
                    return;
                }
                int failuresCount = Renrafen.CommonUtil.DataConvert.ToInt(result.ResultList[0]);
                if (failuresCount > 0)
                {
                    // Failures are reported, but the grid still reloads and the stored copy is
                    // cleared, so a stored list is pasted only once.
                    MessageBox.Show("共有" + failuresCount + "个商品粘贴失败");
                }
                this.BindGrid();
                this.ucl.ProductCopyInfoDTO = null;
                this.ucl.ListProductCopyInfoDTO = null;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuDel_Click(object sender, EventArgs e)
        {
            DeletePrd();
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuDownload_Click(object sender, EventArgs e)
        {
            bool creIfAbsent = true;//指定重复时是否覆盖商品

            List<DownloadTaskDetailDTO> downloadTaskDetailDTOList = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO downloadTaskDetailDto = null;

            int shopId = this.nodeInfoDTO.ShopId;
            // Reading the cells is guarded. Any exception while the list is built, for example
            // from a null detailUrl cell, shows a failure message instead of saving a partial
            // task.
            try
            {
                if (this.dgvPrd.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < this.dgvPrd.SelectedRows.Count; i++)
                    {
                        downloadTaskDetailDto = new DownloadTaskDetailDTO();
                        downloadTaskDetailDto.DetailUrl = this.dgvPrd.SelectedRows[i].Cells["detailUrl"].Value.ToString();
                        downloadTaskDetailDto.DataName = this.dgvPrd.SelectedRows[i].Cells["name"].Value.ToString();
                        downloadTaskDetailDto.SpItemId = Renrafen.CommonUtil.DataConvert.ToInt(this.dgvPrd.SelectedRows[i].Cells["id"].Value.ToString());
                        // The remark holds the text 重新下载 (re-download) and the product id,
                        // separated by |.
                        downloadTaskDetailDto.Remark = "重新下载|" + this.dgvPrd.SelectedRows[i].Cells["id"].Value.ToString().Trim();
                        downloadTaskDetailDTOList.Add(downloadTaskDetailDto);
                    }
                }
                else
                {
                    MessageBox.Show("请选择要重新下载的商品！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                    return;
                }
            }
            catch
            {
                MessageBox.Show("重新下载商品失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information); ;
                return;
            }

            // Saves the task through SpecificProductDownloadController with the node's shop and
            // platform and with creIfAbsent. A false return is reported as a failure.
            bool saved = this.controller.OnSaveClose(downloadTaskDetailDTOList, shopId, (int)this.nodeInfoDTO.SysInfo, creIfAbsent);
            if (!saved)
            {
                MessageBox.Show("重新下载失败");
            }
        }
        
        /// <summary>
        /// 打开商品界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuView_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvPrd.SelectedRows.Count > 0)
                {
                    // Uses only the first selected row's showUrl and opens it in a new browser tab
                    // of the main interface. ChangeDisplayMenu disables this item when more than
                    // one row is selected.
                    string url = Renrafen.CommonUtil.DataConvert.ToString(this.dgvPrd.SelectedRows[0].Cells["showUrl"].Value);
                    MainUCL mainUCL = MainUCL.GetMainUCL();
                    mainUCL.CreateNewTabOfWebBrowser(url);
                }
                else
                {
                    MessageBox.Show("请选择要打开商品页面的商品", "错误提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("打开商品页面失败", "错误提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 复制商品url
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuCopyUrl_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvPrd.SelectedRows.Count > 0)
                {
                    // Clipboard access can throw, for example when another process holds the
                    // clipboard. The catch turns any exception into a message.
                    string productUrl = Renrafen.CommonUtil.DataConvert.ToString(this.dgvPrd.SelectedRows[0].Cells["showUrl"].Value);

                    Clipboard.SetDataObject(productUrl);
                }
                else
                {
                    MessageBox.Show("请选择要复制商品地址的商品", "错误提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {

                MessageBox.Show("复制商品地址失败", "错误提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuRec_Click(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            if (this.dgvPrd.SelectedRows.Count > 0)
            {
         
                for (int i = 0; i < this.dgvPrd.SelectedRows.Count; i++)
                {
                    ids.Add(Renrafen.CommonUtil.DataConvert.ToInt(this.dgvPrd.SelectedRows[i].Cells["id"].Value));
                }
           
                // Restores the selected ids through RecItemList. The grid reloads only when every
                // product succeeds.
                this.productListController.ExcCode = "RecItemList";
                this.productListController.ExcText = "还原商品";
                this.productListController.ExcName = "还原商品";
                this.productListController.CurOpereateInfo = "正在还原商品，请稍候";
                this.productListController.AutoChangeProgerss = false;
                WaitExcFinishForm dlg = new WaitExcFinishForm();
                object[] param = { ids };
                dlg.BeginExc(this.productListController, param);
                ExcResult result = dlg.Tag as ExcResult;
                if (result == null || result.ResultList == null || result.ResultList.Count < 1)
                {
                    return;
                }
                int failuresCount = Renrafen.CommonUtil.DataConvert.ToInt(result.ResultList[0]);
                if (failuresCount > 0)
                {
                    MessageBox.Show("共有" + failuresCount + "个商品删除失败", "失败提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                this.BindGrid();
            }
            else
            {
                MessageBox.Show("请选择要还原的商品！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region 公用方法

        #region 处理按关键词查询的商品列表

        /// <summary>
        /// 按关键词查询商品列表
        /// </summary>
        private void SelectPrds()
        {
            //组装请求查询参数
            this.productListQuery = new ProductListQuery();
            // Starts a fresh query, so advanced-query filters and any ItemId set by GetSpName are
            // dropped. ShopSort is always set, as an empty list when the node has no sort.
            this.productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            this.productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            this.productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(this.nodeInfoDTO.ShopSortId);
            }
            this.productListQuery.ShopSort = list;
            this.productListQuery.ColunmSortSQL = colunmSortSql;

            string strName = this.txtItemName.Text.Trim();
            if (!string.IsNullOrEmpty(strName))
            {
                // A blank keyword leaves Name unset instead of searching for an empty name.
                this.productListQuery.Name = strName;
            }
            this.BindGrid();
            this.myToolStrip1.Focus();
        }

        /// <summary>
        /// 图片搬家，完成后刷新对应的行
        /// </summary>
        /// <param name="lstSelectedPrdIds"></param>
        private void ProductPhotoMove(List<int> lstSelectedPrdIds)
        {
            // After an OK result the moved products' rows are read again. The editor reloads its
            // content when its current item is one of them.
            ProductPhotoMoveForm photoMoveForm = new ProductPhotoMoveForm(lstSelectedPrdIds, this.ShopId);
            if (photoMoveForm.ShowDialog() == DialogResult.OK)
            {
                this.RefreshSpecialRows(lstSelectedPrdIds);
                if (lstSelectedPrdIds.Contains(this.editProductInfoUCL.itemId))
                {
                    this.editProductInfoUCL.RefreshContent();
                }
            }
        }

        public void GetSpName(string spName, string targetId)
        {
            // Changes the current query in place. A target id filters by ItemId. Otherwise the
            // name becomes both the Name filter and the search box text, so a later RefreshTab
            // keeps it.
            this.spName = spName;
            if (!string.IsNullOrEmpty(targetId))
            {
                this.productListQuery.ItemId = targetId;
            }
            else
            {
                this.productListQuery.Name = spName;
                this.txtItemName.Text = spName;
            }

            this.BindGrid();
        }

        public void ClearCondition()
        {
            // Only the text box is cleared. productListQuery keeps its Name until the next query
            // is built or RefreshTab copies the empty box.
            this.txtItemName.Text = "";
        }
        #endregion

        #region 刷新特定的行
        /// <summary>
        /// 仅仅是替换对应的值
        /// </summary>
        public void RefreshSpecialRows(List<int> lstPrdIds)
        {
            // Reads the given ids in one controller call and updates only the rows whose id is in
            // the result. id, state, detailUrl and view are not rewritten, and rows keep their
            // position and selection.
            Dictionary<int, Entity> dictEditPrdInfo = this.productListController.GetSelectedPrdInfo(lstPrdIds, (int)this.SysInfo);

            int itemId = 0;
            Entity prdInfo = null;
            string shipWayName = string.Empty;
            string operateTypesStr = string.Empty;
            foreach (DataGridViewRow dr in this.dgvPrd.Rows)
            {
                itemId = Renrafen.CommonUtil.DataConvert.ToInt(dr.Cells["id"].Value);
                if (dictEditPrdInfo.ContainsKey(itemId))
                {
                    prdInfo = dictEditPrdInfo[itemId];
                    dr.Cells["kcItemId"].Value = prdInfo.GetString("kcItemId").Trim();
                    dr.Cells["showUrl"].Value = prdInfo.GetString("showUrl").Trim();
                    dr.Cells["name"].Value = prdInfo.GetString("name").Trim();
                    dr.Cells["price"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(prdInfo["price"]);
                    dr.Cells["nums"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(prdInfo["nums"]);
                    dr.Cells["shopSortNames"].Value = prdInfo.GetString("shopSortNames").Trim();
                    dr.Cells["code"].Value = prdInfo.GetString("code").Trim();
                    var time = prdInfo.GetDate("modifyDate");
                    if (prdInfo["modifyDate"] != null && time > DateTime.MinValue && time > minDateTime)
                    {
                        dr.Cells["modifyDate"].Value = time.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        dr.Cells["modifyDate"].Value = "";
                    }
                    dr.Cells["sellTypeName"].Value = prdInfo.GetString("sellTypeName").Trim();
                    dr.Cells["rmdName"].Value = (prdInfo.GetString("isRmd").IndexOf("true") >= 0)?"是":"否";
                    dr.Cells["ticketName"].Value = prdInfo.GetString("ticketName").Trim();
                    dr.Cells["repairName"].Value = prdInfo.GetString("repairName").Trim();
                    shipWayName = prdInfo.GetString("shipWayName").Trim();
                    dr.Cells["shipWayName"].Value = shipWayName;
                    //如果是买家承担，运费不变，否则设为0
                    if (shipWayName.IndexOf("买家承担")>=0)
                    {
                        dr.Cells["shipSlow"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(prdInfo["shipSlow"]);
                        dr.Cells["shipFast"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(prdInfo["shipFast"]);
                        dr.Cells["shipEMS"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(prdInfo["shipEMS"]);
                    }
                    else
                    {
                        // For example, a shipWayName without 买家承担 shows 0.00 in all three fee
                        // columns through their N2 format.
                        dr.Cells["shipSlow"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(0.0);
                        dr.Cells["shipFast"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(0.0);
                        dr.Cells["shipEMS"].Value = Renrafen.CommonUtil.DataConvert.ToDecimal(0.0);
                    }
                    dr.Cells["provinceName"].Value = prdInfo.GetString("provinceName").Trim();
                    dr.Cells["cityName"].Value = prdInfo.GetString("cityName").Trim();
                    if (!string.IsNullOrEmpty(prdInfo.GetString("listTime")))
                    {
                        dr.Cells["listTime"].Value = (DataConvert.ToDateTime(prdInfo.GetString("listTime").Trim())).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (!string.IsNullOrEmpty(prdInfo.GetString("delistTime")))
                    {
                        dr.Cells["delistTime"].Value = (DataConvert.ToDateTime(prdInfo.GetString("delistTime").Trim())).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    operateTypesStr = prdInfo.GetString("operateTypes").Trim();
                    dr.Cells["operateTypes"].Value = operateTypesStr;
                    // A row without pending operations is set back to black, so a row that was
                    // drawn blue loses the marker once its operateTypes is empty.
                    if (!string.IsNullOrEmpty(operateTypesStr))
                    {
                        dr.DefaultCellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        dr.DefaultCellStyle.ForeColor = Color.Black;
                    }
                }
            }
            // SetControlsEnabled also reloads the editor's associated item list for the first
            // selected row.
            this.SetControlsEnabled();
        }
        #endregion

        #region
        /// <summary>
        /// 删除商品
        /// </summary>
        private void DeletePrd()
        {
            List<int> lstSelectedPrdIds = new List<int>();
            Dictionary<int, string> codePrdStates = new Dictionary<int, string>();
            bool isNoUploadPrd = false;
            bool isInCheck = false;
            // This first call only stops on an empty selection. The branches below collect the ids
            // again for their own use.
            if (!GetSelectedPrdIds(out codePrdStates))
            {
                return;
            }
            string DeleteItemType = null;
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOnSell)
            {
                if (!GetSelectedPrdIds(out codePrdStates))
                {
                    return;
                }
                // On FromOnSell nodes the ids come from the dictionary. Any selected row whose
                // state text differs from OperateTypeEnum.Add's number sets isNoUploadPrd, which
                // asks for the delete mode instead of a plain confirm. For example, two rows, one
                // in Add state and one not, lead to the mode prompt.
                foreach (int itemId in codePrdStates.Keys)
                {
                    lstSelectedPrdIds.Add(itemId);
                    if ((codePrdStates[itemId]).Trim() != OperateTypeEnum.Add.ToInt().ToString())
                    {
                        isNoUploadPrd = true;
                    }
                }

                if (isNoUploadPrd)
                {
                    DeleteProductPromptForm deleteProuductForm = new DeleteProductPromptForm();
                    DialogResult tmpResult = deleteProuductForm.ShowDialog();
                    if (tmpResult != DialogResult.OK)
                    {
                        return;
                    }
                    else
                    {
                        // The prompt's Tag gives the mode: NoUpload sends "noUpload" and Internet
                        // sends "upload". The plain-confirm path leaves DeleteItemType null.
                        if ((DeleteMode)deleteProuductForm.Tag == DeleteMode.NoUpload)
                        {
                            DeleteItemType = "noUpload";
                        }
                        else if ((DeleteMode)deleteProuductForm.Tag == DeleteMode.Internet)
                        {
                            DeleteItemType = "upload";
                        }
                    }
                }
                else
                {
                    DialogResult dlgResult;
                    dlgResult = MessageBox.Show("商品删除后，将被移动到已删除商品中。您确认要删除选中商品吗？", "删除提示",
                      MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (dlgResult != DialogResult.OK)
                    {
                        return;
                    }

                }

            }
            else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)//忽略列表
            {
                if (!GetSelectedPrdIds(out lstSelectedPrdIds))
                {
                    return;
                }

                // For ignored products, OK deletes, Yes deletes with isInCheck true, and any other
                // result cancels.
                DeleteItemPromptForm deleteItemPromptForm = new DeleteItemPromptForm();
                deleteItemPromptForm.ShowDialog();
                if (deleteItemPromptForm.DialogResult != DialogResult.OK)
                {
                    if (deleteItemPromptForm.DialogResult == DialogResult.Yes)
                    {
                        isInCheck = true;
                    }
                    else
                    {
                        return;
                    }

                }
                deleteItemPromptForm.Close();
            }
            else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromKouCai)//库存列表
            {
                if (!GetSelectedPrdIds(out lstSelectedPrdIds))
                {
                    return;
                }

                DialogResult dlgResult;
                dlgResult = MessageBox.Show("商品删除后，将被移动到已删除商品中。您确认要删除选中商品吗？", "删除提示",
                       MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dlgResult != DialogResult.OK)
                {
                    return;
                }
            }
            else
            {
                // Every other node state asks for the delete mode.
                if (!GetSelectedPrdIds(out lstSelectedPrdIds))
                {
                    return;
                }

                DeleteProductPromptForm deleteProuductForm = new DeleteProductPromptForm();
                DialogResult tmpResult = deleteProuductForm.ShowDialog();
                if (tmpResult != DialogResult.OK)
                {
                    return;
                }
                else
                {
                    if ((DeleteMode)deleteProuductForm.Tag == DeleteMode.NoUpload)
                    {
                        DeleteItemType = "noUpload";
                    }
                    else if ((DeleteMode)deleteProuductForm.Tag == DeleteMode.Internet)
                    {
                        DeleteItemType = "upload";
                    }
                }
            }

            this.productListController.ExcCode = "DelItemInfo";
            this.productListController.ExcText = "删除商品";
            this.productListController.ExcName = "删除商品";
            this.productListController.CurOpereateInfo = "正在删除商品，请稍候";
            this.productListController.AutoChangeProgerss = false;
            WaitExcFinishForm dlg = new WaitExcFinishForm();
            // The parameter order is ids, delete type, node state, isInCheck.
            object[] param = { lstSelectedPrdIds, DeleteItemType,this.nodeInfoDTO.ProductState,isInCheck };
            dlg.BeginExc(this.productListController, param);
            ExcResult result = dlg.Tag as ExcResult;
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }
            int failuresCount = Renrafen.CommonUtil.DataConvert.ToInt(result.ResultList[0]);
            if (failuresCount > 0)
            {
                MessageBox.Show("共有" + failuresCount + "个商品删除失败", "失败提示",
                                 MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // When every product succeeds, the selected rows are removed locally without a
                // reload. Any failure keeps all rows.
                this.dgvPrd.DeleteSelectedRows();
                if (DeleteItemType == "upload")
                {
                    // The balloon shows only for an online delete where some product was not in
                    // Add state. Only the FromOnSell branch can set that flag.
                    if (isNoUploadPrd)
                    {
                        BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                    }
                }
            }
        }
        #endregion

        #region 设置控件的启用状态

        /// <summary>
        /// 设置控件的启用状态
        /// </summary>
        public void SetControlsEnabled()
        {
            if (this.dgvPrd.SelectedRows.Count > 0)
            {
                // The sell button's text decides what tsOnSell_Click does: selling lists show 下架
                // (delist), off-sale lists show 上架 (list), and any other list disables the button.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromSelling)
                {
                    this.tsOnSell.Image = global::NetShop.Client.Properties.Resources.工作区_下架;
                    this.tsOnSell.Text = "下架";
                    this.tsOnSell.Enabled = true;
                }
                else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOffSell)//下架列表
                {
                    this.tsOnSell.Image = global::NetShop.Client.Properties.Resources.工作区_上架;
                    this.tsOnSell.Text = "上架";
                    this.tsOnSell.Enabled = true;
                }
                else
                {
                    this.tsOnSell.Enabled = false;
                }

                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore )
                {
                    this.tssbBatch.Enabled = false;
                    this.tsShopNames.Enabled = false;
                    this.tsShopSort.Enabled = false;
                    this.tssBtnMovePhoto.Enabled = false;
                    this.tsMenuCheckItem.Enabled = false;
                }
                else
                {
                    // The toolbar copy-to list is rebuilt on each call that has a selection
                    // outside FromIngnore.
                    this.InitializetsToolStripShops();
                    this.tssbBatch.Enabled = true;
                    this.tsShopSort.Enabled = true;
                    this.tsShopNames.Enabled = true;
                    this.tssBtnMovePhoto.Enabled = true;
                    this.tsMenuCheckItem.Enabled = true;
                }
                this.tsDelete.Enabled = true;

                // The editor's associated items are looked up for the first selected row only, by
                // its id and merchant code.
                DataGridViewRow dr = this.dgvPrd.SelectedRows[0];
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)
                {
                    this.editProductInfoUCL.Enabled = false;
                }
                else
                {
                    this.editProductInfoUCL.Enabled = true;
                    int curItemId = DataConvert.ToInt(dr.Cells["id"].Value);
                    string curItemCode = DataConvert.ToString(dr.Cells["code"].Value);
                    this.editProductInfoUCL.CurrentKcItemList = this.productListController.GetAssociatedPrds(curItemId, curItemCode);
                }
                
                return;
            }

            // With no selection the selection tools are disabled, but the sell button's text is
            // still set to match the list.
            this.tsOnSell.Enabled = false;
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromSelling)
            {
                this.tsOnSell.Text = "下架";
            }
            else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOffSell)//下架列表
            {
                this.tsOnSell.Text = "上架";
            }
            this.tssbBatch.Enabled = false;
            this.tsShopSort.Enabled = false;
            this.tsShopNames.Enabled = false;
            this.tsDelete.Enabled = false;
            this.tssBtnMovePhoto.Enabled = false;
            this.editProductInfoUCL.Enabled = false;
        }

        /// <summary>
        /// 添加归集到
        /// </summary>
        /// <param name="type"></param>
        public void SaveShopSort(string type)
        {
            List<int> lstSelectedPrdIds;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }

            // type "add" gives the adding title. Any other value is treated as a move in the title
            // and the failure message, but it is passed to the controller unchanged.
            int shopId = this.nodeInfoDTO.ShopId;
            //显示选择店铺的自定义分类
            ChooseShopSortForm dlg = new ChooseShopSortForm(this.nodeInfoDTO.ShopId);
            if (type == "add")
            {
                dlg.Text = "选择需要添加到的自定义分类";
            }
            else
            {
                dlg.Text = "选择需要移动到的自定义分类";
            }

            DialogResult tmpResult = dlg.ShowDialog();
            if (tmpResult == DialogResult.OK)
            {
                // The dialog's Tag holds the chosen sorts as an int-to-string dictionary, which is
                // sent to the controller as is.
                Dictionary<int, string> dict = new Dictionary<int, string>();
                dict = (Dictionary<int, string>)dlg.Tag;
                dlg.Close();
                this.productListController.ExcCode = "SaveItemSort";
                this.productListController.ExcText = "保存商品分类";
                this.productListController.ExcName = "保存商品分类";
                this.productListController.CurOpereateInfo = "正在保存商品分类，请稍候";
                this.productListController.AutoChangeProgerss = false;
                WaitExcFinishForm tmpDlg = new WaitExcFinishForm();
                object[] param = { type, lstSelectedPrdIds, shopId, dict };
                tmpDlg.BeginExc(this.productListController, param);
                ExcResult result = tmpDlg.Tag as ExcResult;
                if (result == null || result.ResultList == null || result.ResultList.Count < 1)
                {
                    return;
                }
                int failuresCount = Renrafen.CommonUtil.DataConvert.ToInt(result.ResultList[0]);
                if (failuresCount > 0)
                {
                    string title = null;
                    if (type == "add")
                    {
                        title = "共有" + failuresCount + "个商品添加到分类失败";
                    }
                    else
                    {
                        title = "共有" + failuresCount + "个商品移动到分类失败";
                    }
                    MessageBox.Show(title, "失败提示",
                                     MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // On success only the affected rows are read again, which updates their
                // shopSortNames.
                this.RefreshSpecialRows(lstSelectedPrdIds);
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
        }
        #endregion

        /// <summary>
        /// 查看商品浏览界面菜单可用性
        /// </summary>
        private bool MenuViewEnabled
        {
            get
            {
                // On FromOnSell nodes, exactly one row must be selected and its state must be
                // Upload, UploadFailed, None or ReviewPassed. FromKouCai and FromIngnore give
                // false, and every other state gives true.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOnSell)//在线商品
                {
                    if (this.dgvPrd.SelectedRows.Count > 0 && this.dgvPrd.SelectedRows.Count <= 1)
                    {
                        int state = DataConvert.ToInt(this.dgvPrd.SelectedRows[0].Cells["state"].Value);
                        if (state==OperateTypeEnum.Upload.ToInt() || state == OperateTypeEnum.UploadFailed.ToInt() || state == OperateTypeEnum.None.ToInt() || state == OperateTypeEnum.ReviewPassed.ToInt())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromKouCai || this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)//忽略商品不显示
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 复制商品url菜单可用性
        /// </summary>
        private bool MenuCopyUrlEnabled
        {
            get
            {
                // Uses the same rule as MenuViewEnabled.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOnSell)//在线商品
                {
                    if (this.dgvPrd.SelectedRows.Count > 0 && this.dgvPrd.SelectedRows.Count <= 1)
                    {
                        int state = DataConvert.ToInt(this.dgvPrd.SelectedRows[0].Cells["state"].Value);
                        if (state == OperateTypeEnum.Upload.ToInt() || state == OperateTypeEnum.UploadFailed.ToInt() || state == OperateTypeEnum.None.ToInt() || state == OperateTypeEnum.ReviewPassed.ToInt())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromKouCai || this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)//忽略商品不显示
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 重新下载菜单可用性
        /// </summary>
        private bool MenuDownloadEnabled
        {
            get
            {
                // Uses the same rule as MenuViewEnabled.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOnSell)
                {
                    if (this.dgvPrd.SelectedRows.Count > 0 && this.dgvPrd.SelectedRows.Count <= 1)
                    {
                        int state = DataConvert.ToInt(this.dgvPrd.SelectedRows[0].Cells["state"].Value);
                        if (state == OperateTypeEnum.Upload.ToInt() || state == OperateTypeEnum.UploadFailed.ToInt() || state == OperateTypeEnum.None.ToInt() || state == OperateTypeEnum.ReviewPassed.ToInt())
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromKouCai || this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)//忽略商品不显示
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 改变菜单内容
        /// </summary>
        private void ChangeDisplayMenu()
        {
            //批量替换
            //图片搬家
            //导出
            //复制商品
            //另存为模板
            //菜单 复制到 前需要设置
            //重新下载
            //打开商品页面
            //粘贴商品
            //复制商品url
            //还原
            //删除商品
            //上传到菜单
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOnSell)//在线商品
            {
                // Each block sets every product-menu item for one node state. A state matched by
                // none of the blocks keeps the previous Enabled values, apart from the multi-row
                // and export rules at the end.
                this.tsMenuBatchEdit.Enabled = true;
                this.tsMenuMovePhoto.Enabled = true;
                this.tsMenuExport.Enabled = true;
                this.tsMenuCopyToShops.Enabled = true;
                this.tsmSaveAsProduct.Enabled = true;//另存为模板
                this.tsMenuCopy.Enabled = true;
                this.tsMenuView.Enabled = this.MenuViewEnabled;
                this.tsMenuCopyUrl.Enabled = this.MenuCopyUrlEnabled;
                this.tsMenuRec.Enabled = false;
                this.tsMenuDownload.Enabled = this.MenuDownloadEnabled;
                this.tsMenuPast.Enabled = false;
                this.tsUpdatePro.Enabled = false;
                // Upload is offered when any selected row has pending operateTypes.
                foreach (DataGridViewRow dr in this.dgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(dr.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }

            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromKouCai)//库存商品
            {
                this.tsMenuBatchEdit.Enabled = true;
                this.tsMenuMovePhoto.Enabled = true;
                this.tsMenuExport.Enabled = true;
                this.tsMenuCopyToShops.Enabled = true;
                this.tsmSaveAsProduct.Enabled = true;
                this.tsMenuCopy.Enabled = true;
                
                this.tsMenuView.Enabled =false;
                this.tsMenuCopyUrl.Enabled = false;
                this.tsMenuRec.Enabled = false;
                this.tsMenuDownload.Enabled = false;
                
                // FromKouCai offers upload whatever operateTypes holds.
                this.tsUpdatePro.Enabled = true;

                //如果剪贴板为空，则禁用粘贴按钮
                if (this.ucl.ProductCopyInfoDTO == null)
                {
                    this.tsMenuPast.Enabled = false;
                }
                else if (this.ucl.ProductCopyInfoDTO.FromShopId == this.nodeInfoDTO.ShopId)
                {
                    // Paste is enabled only when the copied products came from this same shop.
                    // ProductCopyInfoDTO is the last item tsMenuCopy_Click stored.
                    this.tsMenuPast.Enabled = true;
                }
                else
                {
                    this.tsMenuPast.Enabled = false;
                }

            }

            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIngnore)//忽略商品
            {
                this.tsMenuBatchEdit.Enabled = false;
                this.tsMenuMovePhoto.Enabled = false;
                this.tsMenuExport.Enabled = false;
                this.tsMenuCopyToShops.Enabled = false;
                this.tsmSaveAsProduct.Enabled = false;//另存为模板
                this.tsMenuCopy.Enabled = false;
                this.tsMenuView.Enabled = false;
                this.tsMenuCopyUrl.Enabled = false;
                this.tsMenuRec.Enabled = true;
                this.tsMenuPast.Enabled = false;
                this.tsMenuDownload.Enabled = false;

                this.tsUpdatePro.Enabled = false;
                foreach (DataGridViewRow dr in this.dgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(dr.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }

            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromIcrollback || this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromRejected)//后台未上传,审核未通过
            {
                this.tsMenuBatchEdit.Enabled = true;
                this.tsMenuMovePhoto.Enabled = true;
                this.tsMenuExport.Enabled = true;
                this.tsMenuCopyToShops.Enabled = true;
                this.tsmSaveAsProduct.Enabled = true;//另存为模板
                this.tsMenuCopy.Enabled = true;
                this.tsMenuView.Enabled = false;
                this.tsMenuCopyUrl.Enabled = false;
                this.tsMenuRec.Enabled = false;
                this.tsMenuPast.Enabled = false;
                this.tsMenuDownload.Enabled = true;

                this.tsUpdatePro.Enabled = false;
                foreach (DataGridViewRow dr in this.dgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(dr.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }
          
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromSelling)
            {
                this.tsMenuBatchEdit.Enabled = true;
                this.tsMenuMovePhoto.Enabled = true;
                this.tsMenuExport.Enabled = true;
                this.tsMenuCopyToShops.Enabled = true;
                this.tsmSaveAsProduct.Enabled = true;//另存为模板
                this.tsMenuCopy.Enabled = true;
                this.tsMenuView.Enabled = true;
                this.tsMenuCopyUrl.Enabled = true;
                this.tsMenuRec.Enabled = false;
                this.tsMenuPast.Enabled = false;
                this.tsMenuDownload.Enabled = true;

                this.tsUpdatePro.Enabled = false;
                foreach (DataGridViewRow dr in this.dgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(dr.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }

            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.FromOffSell)//下架商品
            {
                this.tsMenuBatchEdit.Enabled = true;
                this.tsMenuMovePhoto.Enabled = true;
                this.tsMenuExport.Enabled = true;
                this.tsMenuCopyToShops.Enabled = true;
                this.tsmSaveAsProduct.Enabled = true;//另存为模板
                this.tsMenuCopy.Enabled = true;
                this.tsMenuView.Enabled = true;
                this.tsMenuCopyUrl.Enabled = true;
                this.tsMenuRec.Enabled = false;
                this.tsMenuPast.Enabled = false;
                this.tsMenuDownload.Enabled = true;

                this.tsUpdatePro.Enabled = false;
                foreach (DataGridViewRow dr in this.dgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(dr.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }

            // Selections of more than one row disable page view and url copy, because both act on
            // one row's showUrl.
            if (this.dgvPrd.SelectedRows.Count > 1)
            {
                if (this.tsMenuView.Enabled)
                {
                    this.tsMenuView.Enabled = false;
                }

                if (this.tsMenuCopyUrl.Enabled)
                {
                    this.tsMenuCopyUrl.Enabled = false;
                }
            }
            // The export formats follow the node's platform: Taobao enables two, Ralsavel one, and
            // others none. The first export item is not changed here.
            this.tsMenuExportTaobao.Enabled = false;
            this.tsMenuExportTaobao5.Enabled = false;
            this.tsMenuExportRalsavel.Enabled = false;
            switch (this.nodeInfoDTO.SysInfo)
            {
                case SysInfoEnum.Taobao:
                    this.tsMenuExportTaobao.Enabled = true;//启用导出淘宝助理数据
                    this.tsMenuExportTaobao5.Enabled = true;//启用导出淘宝助理5数据
                    break;
                case SysInfoEnum.Ralsavel:
                    this.tsMenuExportRalsavel.Enabled = true;//启用导出拍拍助理数据
                    break;
            }
        }

        #region 自定义列排序序
        /// <summary>
        /// 自定义列排序
        /// </summary>
        private void ColumnSort()
        {
            // Builds colunmSortSql by appending each entry's field name, with DESC when sortType
            // is positive. A negative sortType skips the entry. For example, "A,0,0,price",
            // "B,1,1,name" and "C,-1,2,code" give "price,name DESC". A null strSort sets the SQL
            // to null, and an empty array leaves it unchanged.
            if (strSort != null)
            {
                if (strSort.Length > 0)
                {
                    for (int i = 0; i < strSort.Length; i++)
                    {
                        string[] strTmp = strSort[i].ToString().Split(',');
                        if (colunmSortSql == null)
                        {
                            if (int.Parse(strTmp[1].ToString()) >= 0)
                            {
                                if (int.Parse(strTmp[1].ToString()) == 0)
                                {
                                    colunmSortSql = strTmp[3].ToString();
                                }
                                else
                                {
                                    colunmSortSql = strTmp[3].ToString() + " DESC";
                                }
                            }
                        }
                        else
                        {
                            if (int.Parse(strTmp[1].ToString()) >= 0)
                            {
                                if (int.Parse(strTmp[1].ToString()) == 0)
                                {
                                    colunmSortSql = colunmSortSql + "," + strTmp[3].ToString();
                                }
                                else
                                {
                                    colunmSortSql = colunmSortSql + "," + strTmp[3].ToString() + " DESC";
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                colunmSortSql = null;
            }
        }
        #endregion

        public void RefreshTab()
        {
            //组装请求查询参数
            this.productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            this.productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            this.productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(this.nodeInfoDTO.ShopSortId);
            }

            this.productListQuery.ShopSort = list;
            // A keyword in the box clears any ItemId, so the name search decides. With an empty
            // box, an ItemId set by GetSpName stays.
            if (!string.IsNullOrEmpty(this.txtItemName.Text.Trim()))
            {
                this.productListQuery.ItemId = "";
            }
            // Name always follows the box, so an empty box removes the name filter.
            this.productListQuery.Name = this.txtItemName.Text.Trim();
            this.productListQuery.ColunmSortSQL = colunmSortSql;

            this.BindGrid();
        }

        /// <summary>
        /// 获取在DataGridView中选中的商品Id列表
        /// </summary>
        /// <param name="lstPrdIds">选择的商品Id列表</param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds)
        {
            // Walks every row and keeps the selected ones in grid order. An empty result shows the
            // prompt and returns false, so callers only check the return value.
            lstPrdIds = new List<int>();
            //在列表中遍历选中的项
            int productId = 0;
            for (int i = 0; i < this.dgvPrd.Rows.Count; i++)
            {

                if (this.dgvPrd.Rows[i].Selected)
                {
                    productId = Renrafen.CommonUtil.DataConvert.ToInt(this.dgvPrd.Rows[i].Cells["id"].Value);
                    lstPrdIds.Add(productId);
                }

            }

            if (lstPrdIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取在DataGridView中选中的商品Id列表
        /// </summary>
        /// <param name="itemIds">选择的商品Id及其状态</param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out Dictionary<int, string> itemIds)
        {
            // Uses SelectedRows and keeps the first state seen for a duplicate id. Each selected
            // row needs a non-null state cell, because its ToString is called.
            itemIds = new Dictionary<int, string>();
            //在列表中遍历选中的项
            int productId = 0;
            string itemState = "";
            foreach (DataGridViewRow row in this.dgvPrd.SelectedRows)
            {
                productId = Renrafen.CommonUtil.DataConvert.ToInt(row.Cells["id"].Value);
                itemState = row.Cells["state"].Value.ToString();
                if (!itemIds.ContainsKey(productId))
                {
                    itemIds.Add(productId, itemState);
                }
            }

            if (itemIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示",
                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }


        public SysInfoEnum SysInfo
        {
            // SysInfo and ShopId both read the node directly, so they need the control to be
            // hosted in a tab item.
            get { return this.nodeInfoDTO.SysInfo; }
        }


        public int ShopId
        {
            get { return this.nodeInfoDTO.ShopId; }

        }

        //窗体自适应
        private void ProductListUCL_SizeChanged(object sender, EventArgs e)
        {
            // Keeps about 410 pixels below the splitter for the editor. A height of 683 puts the
            // splitter at 273. At a height of 410 or less the splitter is left where it is.
            if (this.Height > 410)
            {
                this.splPrd.SplitterDistance = this.Height - 410;
            }
        }

        private void txtItemName_MouseUp(object sender, MouseEventArgs e)
        {
            // Tag alternates, so the first click in a focused, non-empty box selects all the text
            // and the next click only drops the selection. The constructor starts Tag at true,
            // which the bool cast needs.
            if (!string.IsNullOrEmpty(this.txtItemName.Text))
            {
                if ((bool)this.txtItemName.Tag && this.txtItemName.Focused)
                {
                    this.txtItemName.SelectAll();
                    this.txtItemName.Tag = false;
                }
                else
                {
                    this.txtItemName.SelectionLength = 0;
                    this.txtItemName.Tag = true;
                }
            }
        }

        private void tssBtnMovePhoto_Click(object sender, EventArgs e)
        {
            this.tsMenuMovePhoto_Click(sender,e);
        }

        /// <summary>
        /// 使用网店医生检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuCheckItem_Click(object sender, EventArgs e)
        {
            List<int> lstSelectedPrdIds;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }

            bool IsNewCreate = false;
            // GetShopDoctorForm reports through IsNewCreate whether it made a new form. An
            // existing form is stopped, reset and disposed, then the getter is called again, and
            // the form it returns gets the selected ids.
            ShopDoctorForm form = ShopDoctorForm.GetShopDoctorForm(ref IsNewCreate);
            if (IsNewCreate==false)
            {
                form.Stop();
                form.SetShopDoctorForm();
                form.Dispose();
                ShopDoctorForm frm = ShopDoctorForm.GetShopDoctorForm(ref IsNewCreate);
                frm.Show();
                frm.WindowState = FormWindowState.Normal;
                frm.Activate();
                frm.SetShopDoctorForm(lstSelectedPrdIds, this.ShopId);
            }
            else
            {
                // A new form is shown, restored, activated and given the selected ids and the
                // shop.
                form.Show();
                form.WindowState = FormWindowState.Normal;
                form.Activate();
                form.SetShopDoctorForm(lstSelectedPrdIds, this.ShopId);
            }
        }

        private void ContextMenuDisplay_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Restores the product menu after the header menu closes, so the next right-click on a
            // row gets the product actions.
            this.dgvPrd.ContextMenuStrip = cmsPrdList;
        }

        /// <summary>
        /// 更新商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // The shop name is looked up for the form. A missing shop gives an empty name.
            DataUtil.Entity shopInfo = downloadController.GetShopEntityByShopId(this.ShopId);
            string shopName = "";
            if (shopInfo != null)
            {
                shopName = shopInfo.GetString("name");
            }
            DownloadPrdOrPrdStateForm downloadPrdForm = new DownloadPrdOrPrdStateForm(this.ShopId, (int)this.SysInfo, shopName);
            downloadPrdForm.ShowDialog();
        }
        #endregion

        private void tsMenuBatchEdit_Click(object sender, EventArgs e)
        {

        }
    }
}
