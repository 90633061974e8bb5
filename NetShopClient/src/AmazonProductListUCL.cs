/*
 * Lists one shop node's products in a tree grid and edits the chosen one in the lower panel. Rows
 * with a parentid above zero are nested under their parent row. Every query, menu state and action
 * reads its context (shop id, product state, shop category) from the NodeInfoDTO stored in the Tag
 * of the FATabStripItem that hosts the control, so the control must sit in such a tab before
 * InitializeControls or any handler runs. A query method fills productListQuery, BindGrid runs the
 * shared controller through WaitExcFinishForm, and it then rebuilds the tree from the returned
 * DataTable. Selection changes drive the editor and SetControlsEnabled. Other actions either
 * rebind the grid or patch single rows in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShop.Controls;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShop.Client.DTO;
using System.Collections;
using AdvancedDataGridView;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class AmazonProductListUCL : BaseUC, ITabUCL, IBatchEdit, IProductList
    {
        /// <summary>
        /// Set to true for the whole of BindGrid's clear-and-refill, so tgvPrd_SelectionChanged
        /// returns at once for the selection events raised while rows are removed and added.
        /// Without it the editor would reload data and the buttons would be recomputed for every
        /// row added. BindGrid sets it back to false once the tree is built and the selection is
        /// cleared.
        /// </summary>
        private bool isAutoSelect = false;

        /// <summary>
        /// Resolves to the immediate parent only when that parent is a FATabStripItem; any other
        /// host, or no host, gives null.
        /// </summary>
        private FATabStripItem faTabStripItem
        {
            get
            {
                return this.Parent as FATabStripItem;
            }
        }

        //获取左侧树节点
        private NodeInfoDTO nodeInfoDTO
        {


            // Yields null when there is no hosting tab. Only tgvPrd_SelectionChanged checks for
            // that case. Every other member dereferences the result directly, so the tab and its
            // Tag must be set before they run.
            get
            {
                if (faTabStripItem == null)
                {
                    return null;
                }
                return faTabStripItem.Tag as NodeInfoDTO;

            }
        }

        /// <summary>
        /// Returns a constant, independent of the node; the SysInfo property further down reads the
        /// node's own value instead.
        /// </summary>
        public SysInfoEnum GetSysId()
        {
            return SysInfoEnum.Amazon;
        }
        /// <summary>
        /// 商品控制器
        /// </summary>
        AmazonProductListController amazonProductListController = null;
        /// <summary>
        /// Used here only for GetChildItemID in ExportData and GetAssociatedPrds in
        /// SetControlsEnabled.
        /// </summary>
        ProductTplController productTplController = null;
        ProductListController productListController = null;
        /// <summary>
        /// controlName and fileName together key the stored column layout and sort settings. They
        /// are passed to GetSelectSortColunms, GetGridViewColumns, SetColunmSortController.OnLoad
        /// and SetColunmSortForm, so changing either value detaches the grid from its saved
        /// settings.
        /// </summary>
        string controlName = "amazonDgvPrd";
        string fileName = "AmazonProductListUCL.cs";
        private string spName;
        /// <summary>
        /// The current filter sent by BindGrid. InitializeControls, InitializeControlsByItemId,
        /// SelectPrds and tsQuerySearch_Click replace it with a new object. RefreshTab and
        /// GetSpName change fields on the existing object, so any filters they do not touch carry
        /// over.
        /// </summary>
        ProductListQuery productListQuery = new ProductListQuery();
        /// <summary>
        /// 视图ID
        /// </summary>
        int gridViewId = 0;
        /// <summary>
        /// 表格数据源
        /// </summary>
        System.Data.DataTable dtPrd = null;
        /// <summary>
        /// Each entry has the form "showName,sortType,index,fieldName". Entries are built in
        /// InitGetColumnSort or returned by SetColunmSortForm, and ColumnSort reads only parts 1
        /// and 3.
        /// </summary>
        string[] strSort = null;
        /// <summary>
        /// Comma-separated sort list that ColumnSort builds from strSort and that rides along on
        /// every query as ColunmSortSQL. It is null when no sort is set.
        /// </summary>
        string colunmSortSQl = String.Empty;
        /// <summary>
        /// Saved sort rows as last loaded by InitGetColumnSort. strSort is derived from them only
        /// on the first load.
        /// </summary>
        System.Data.DataTable dtColunmSort = null;
        /// <summary>
        /// Despite the type, this object is used here for the grid's column visibility settings:
        /// GetGridViewColumns and OnSaveGridColumns.
        /// </summary>
        OrderListController orderController = null;
        SetColunmSortController setColunmSortController = null;
        SpecificProductDownloadController controller = new SpecificProductDownloadController();

        /// <summary>
        /// Supplies the shop table for the two copy-to menus and IsSameSys, and the shop entity for
        /// tsbUpdate_Click.
        /// </summary>
        DownloadTaskController downloadController = null;

        //工作界面
        MainUCL ucl;

        /// <summary>
        /// Working fields for BindGrid. node holds the parent node of the group being built, so the
        /// child loop can attach to it. nodeChild is reset for every candidate child row.
        /// </summary>
        private TreeGridNode node;
        private TreeGridNode nodeChild;

        /// <summary>
        /// InitializeComponent must run first, because everything after it touches designer-created
        /// controls.
        /// </summary>
        public AmazonProductListUCL()
        {
            InitializeComponent();
            amazonEditProductInfoUCL.InitializeControl();
            // Seeds the boolean toggle that txtItemName_MouseUp casts with (bool). The Tag must
            // hold a bool before the first mouse-up, or that cast fails.
            txtItemName.Tag = true;
            ucl = MainUCL.GetMainUCL();
            // Adds the row check box column that the tree grid uses beside the designer columns.
            tgvPrd.AddCheckBoxColumn();
            amazonProductListController = new AmazonProductListController();
            productTplController = new ProductTplController();
            productListController = new ProductListController();
            orderController = new OrderListController();
            setColunmSortController = new SetColunmSortController();
            downloadController = new DownloadTaskController();
            // Lets the batch edit dropdown read the current selection and shop through IBatchEdit.
            // Its finish event, hooked next, patches the edited rows in place instead of
            // rebinding.
            tssbBatch.BatchEdit = this;//加载完后设置

            tssbBatch.batchEditFinish += new BatchEditFinishEventHandler(tssbBatch_batchEditFinish);
            // The context menu's batch entry reuses the toolbar button's own dropdown, so both
            // show the same batch edit items and reach the same finish handler.
            tsMenuBatchEdit.DropDown = tssbBatch.cmsBatchEdit;


          

            // After the lower editor saves, only that product's row is refreshed through
            // RefreshSpecificRows, not the whole grid.
            amazonEditProductInfoUCL.EditPrdInfoSuccess += amazonEditProductInfoUCL_EditPrdInfoSuccess;
            amazonEditProductInfoUCL.ChangeControlsLocation(true);
            imageStrip.ImageSize = new Size(16, 16);
            imageStrip.TransparentColor = Color.Magenta;
            imageStrip.ImageSize = new Size(16, 16);
            // The strips are appended in this order into one list. The ImageIndex values set in
            // BindGrid and RefreshNodes index into the combined list, so reordering these calls
            // changes which picture each row shows.
            imageStrip.Images.AddStrip(Properties.Resources.newGroupPostIconStrip);
            imageStrip.Images.AddStrip(Properties.Resources.工作区_新建);
            imageStrip.Images.AddStrip(Properties.Resources.起始页_失败);
            imageStrip.Images.AddStrip(Properties.Resources.newGroupPostIconStrip1);
            
            
            // Assigned only after the strips are loaded, so the grid gets a filled list.
            tgvPrd.ImageList = imageStrip; 
        }

        /// <summary>
        /// Does nothing beyond the base call. The setup work is done by ProductListUCL_Load, which
        /// the designer wires to the Load event.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
        }



        /// <summary>
        /// 初始化
        /// </summary>
        public void InitializeControls()
        {
            // Runs first so that colunmSortSQl is ready before it is copied into the new query
            // below.
            InitGetColumnSort();
            // A fresh query drops any earlier name, item-id or advanced filters, and the node's
            // state, shop and system are copied in.
            productListQuery = new ProductListQuery();
            productListQuery.ItemState = (int)nodeInfoDTO.ProductState;
            productListQuery.ShopId = nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            // A ShopSortId of zero means no shop category is chosen. In that case ShopSort is left
            // as the new query object has it, rather than being set to an empty list.
            if (nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(nodeInfoDTO.ShopSortId);
                productListQuery.ShopSort = list;
            }

            productListQuery.ColunmSortSQL = colunmSortSQl;

            amazonEditProductInfoUCL.InitializeByShopIdAndSysId(this.nodeInfoDTO.ShopId, 5);

            // Products in the deleted state open with the editor's controls disabled. Any other
            // state turns them back on, because the same control instance can be re-initialized
            // for another node.
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
            {
                amazonEditProductInfoUCL.SetControlEnable(false);
                
            }
            else
            {
                amazonEditProductInfoUCL.SetControlEnable(true);
            }
            // Loads the grid last, once the query and the editor are both prepared.
            BindGrid();
        }

        /// <summary>
        /// Same setup as InitializeControls, plus an ItemId restriction so the grid shows only that
        /// item. This path does not change the editor's enabled state.
        /// </summary>
        public void InitializeControlsByItemId(string itemId)
        {
            InitGetColumnSort();
            productListQuery = new ProductListQuery();
            productListQuery.ItemState = (int)nodeInfoDTO.ProductState;
            productListQuery.ShopId = nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            if (nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(nodeInfoDTO.ShopSortId);
                productListQuery.ShopSort = list;
            }

            productListQuery.ColunmSortSQL = colunmSortSQl;
            // Stays on the shared query until something replaces it or clears it. RefreshTab, for
            // example, blanks ItemId only when the search box holds text.
            productListQuery.ItemId = itemId;
            amazonEditProductInfoUCL.InitializeByShopIdAndSysId(this.nodeInfoDTO.ShopId, 5);

            BindGrid();
        }

        /// <summary>
        /// 初始化Toolstrip菜单
        /// </summary>
        public void InitializetsToolStripShops()
        {
            // Cleared first because SetControlsEnabled calls this on every non-empty selection
            // outside the deleted state. Without the clear, each selection change would append
            // another full set of shop items.
            tsShopNames.DropDownItems.Clear();

            // Re-queries the full shop table on every rebuild; each row gives one menu entry.
            DataTable allShopInfo = downloadController.GetAllShopInfo();
            int shopId = 0;
            ToolStripMenuItem toolStripMenuItem = null;
            int sysId;
            foreach (DataRow row in allShopInfo.Rows)
            {
                sysId = DataConvert.ToInt(row["sysid"]);
                // Shops whose sysid is SysInfoEnum.ObdeVio are left out of the menu entirely.
                if (sysId == (int)SysInfoEnum.ObdeVio)
                {
                    continue;
                }
                toolStripMenuItem = new ToolStripMenuItem();
                shopId = DataConvert.ToInt(row["id"]);
                // The shop id kept in Tag is what tsMenuItem_Click reads to know the copy target.
                toolStripMenuItem.Tag = shopId;

                //显示相应的图标
                switch (sysId)
                {
                    case (int)SysInfoEnum.Taobao:
                        toolStripMenuItem.Image = Properties.Resources.taobao_14;
                        break;
                    case (int)SysInfoEnum.Ralsavel:
                        toolStripMenuItem.Image = Properties.Resources.ralsavel_14;
                        break;
                    case (int)SysInfoEnum.Amazon:
                        toolStripMenuItem.Image = Properties.Resources.amazon;
                        break;
                    case (int)SysInfoEnum.YQD:
                        toolStripMenuItem.Image = Properties.Resources.品聚ICO;
                        break;
                }

                // The current node's own shop gets a suffix added to its name, but it stays
                // selectable as a copy target.
                if (shopId == this.nodeInfoDTO.ShopId)
                {
                    toolStripMenuItem.Text = row["name"].ToString() + "(本店)";
                }
                else
                {
                    toolStripMenuItem.Text = row["name"].ToString();
                }
                // The toolbar entries and the context menu entries share this handler, so both
                // copy the same way.
                toolStripMenuItem.Click += new System.EventHandler(this.tsMenuItem_Click);
                tsShopNames.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// 初始化复制到菜单
        /// </summary>
        public void InitializetsMenuCopyToShops()
        {
            tsMenuCopyToShops.DropDownItems.Clear();

            DataTable allShopInfo = downloadController.GetAllShopInfo();
            ToolStripMenuItem toolStripMenuItem = null;
            int shopId = 0;
            int sysId;
            foreach (DataRow row in allShopInfo.Rows)
            {
                sysId = DataConvert.ToInt(row["sysid"]);
                toolStripMenuItem = new ToolStripMenuItem();
                shopId = DataConvert.ToInt(row["id"]);
                toolStripMenuItem.Tag = shopId;

                // This test comes after the item has been created and tagged, but a skipped item
                // is never added, so it does not show.
                if (sysId == (int)SysInfoEnum.ObdeVio)
                {
                    continue;
                }
                //显示相应的图标
                switch (sysId)
                {
                    case (int)SysInfoEnum.Taobao:
                        toolStripMenuItem.Image = Properties.Resources.taobao_14;
                        break;
                    case (int)SysInfoEnum.Ralsavel:
                        toolStripMenuItem.Image = Properties.Resources.ralsavel_14;
                        break;
                    case (int)SysInfoEnum.Amazon:
                        toolStripMenuItem.Image = Properties.Resources.amazon;
                        break;
                    case (int)SysInfoEnum.YQD:
                        toolStripMenuItem.Image = Properties.Resources.品聚ICO;
                        break;
                    default:
                        break;
                }

                if (shopId == this.nodeInfoDTO.ShopId)
                {
                    toolStripMenuItem.Text = row["name"].ToString() + "(本店)";
                }
                else
                {
                    toolStripMenuItem.Text = row["name"].ToString();
                }
                toolStripMenuItem.Click += new System.EventHandler(this.tsMenuItem_Click);
                tsMenuCopyToShops.DropDownItems.Add(toolStripMenuItem);
            }
        }

        /// <summary>
        /// Compares the sysId of the two shops' rows in the shop table. It returns false when
        /// either id is missing. For example, source and target rows with equal sysId give true,
        /// while a target id with no row gives false whatever the source is.
        /// </summary>
        private bool IsSameSys(int sourceShopId, int targetShopId)
        {
            DataTable allShopInfo = downloadController.GetAllShopInfo();
            bool isSame = false;
            // The filter expression is built by concatenating the integer id, so it is always a
            // plain numeric comparison.
            DataRow[] sourceRows = allShopInfo.Select("id=" + sourceShopId);
            if (sourceRows.Length > 0)
            {
                int sourceSysId = DataConvert.ToInt(sourceRows[0]["sysId"]);
                sourceRows = allShopInfo.Select("id=" + targetShopId);
                if (sourceRows.Length > 0)
                {
                    int targetSysId = DataConvert.ToInt(sourceRows[0]["sysId"]);
                    if (sourceSysId == targetSysId)
                    {
                        isSame = true;
                    }
                }
            }
            return isSame;
        }

        /// <summary>
        /// 复制商品到不同网店
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItem_Click(object sender, EventArgs e)
        {
            var currentSelectItem = sender as ToolStripMenuItem;
            int shopId = DataConvert.ToInt(currentSelectItem.Tag);
            List<int> lstSelectedPrdIds = null;
            // When nothing is selected, GetSelectedPrdIds has already shown the prompt and returns
            // false.
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }

            // Both conditions must hold. For example, two selected rows, or one row copied to a
            // shop of another system, both take the batch path below.
            if (lstSelectedPrdIds.Count == 1 && IsSameSys(this.nodeInfoDTO.ShopId, shopId))
            {

                var prdOrTmpForm = new ProductOrPrdTmpForm(false, ProductAndTmpTypeEnum.PRODUCT);
                var itemId = lstSelectedPrdIds[0];

                // The form is first loaded from the source shop's item and then pointed at the
                // target shop, so it opens with a copy of the item's data to be saved into the
                // other shop.
                prdOrTmpForm.InitializeByShopIdAndItemId(false, this.nodeInfoDTO.ShopId, itemId, true);
                prdOrTmpForm.AddRelativeItem(itemId);
                prdOrTmpForm.ShopId = shopId;
                prdOrTmpForm.itemIdForKc = itemId.ToString();

                if (prdOrTmpForm.ShowDialog() == DialogResult.OK)
                {
                    BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                    // A copy saved into another shop does not appear in this list, so the grid is
                    // reloaded only when the target is this node's shop.
                    if (this.nodeInfoDTO.ShopId == shopId)
                    {
                        BindGrid();
                    }
                }
            }
            else
            {
                var batchCopyPrdForm = new BatchCopyPrdForm(this.nodeInfoDTO.ShopId, shopId, lstSelectedPrdIds);
                if (batchCopyPrdForm.ShowDialog() == DialogResult.OK)
                {
                    BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                    if (this.nodeInfoDTO.ShopId == shopId)
                    {
                        BindGrid();
                    }
                }
            }
        }

        /// <summary>
        /// 绑定数据源，并生成界面控件 
        /// </summary>
        private void BindGrid()
        {
            // ExcCode selects the operation that the shared controller runs when WaitExcFinishForm
            // starts it. The text and progress fields drive the wait dialog. Because the same
            // controller object serves every operation here, these fields are set again before
            // each run.
            amazonProductListController.ExcCode = "GetPrdInfo";
            amazonProductListController.ExcText = "获取商品列表";
            amazonProductListController.ExcName = "获取商品列表";
            amazonProductListController.CurOpereateInfo = "正在获取商品列表，请稍候";
            amazonProductListController.MaxProgress = 100;
            amazonProductListController.AutoChangeProgerss = true;
            amazonProductListController.TimerInterval = 100;

            WaitExcFinishForm waitForm = new WaitExcFinishForm();

            object[] objs = new object[] { productListQuery };

            // The result is read from waitForm.Tag right after BeginExc returns. The first entry
            // of ResultList is expected to be the product DataTable.
            waitForm.BeginExc(amazonProductListController, objs);

            ExcResult rs = waitForm.Tag as ExcResult;
            if (rs == null || rs.ResultList == null || rs.ResultList.Count <= 0)
            {
                return;
            }
            DataTable dtSource = rs.ResultList[0] as DataTable;


            // Suppresses tgvPrd_SelectionChanged until the rebuild finishes; see the field above.
            isAutoSelect = true;

            string operateTypes = string.Empty;
            // Both the tree nodes and the grid rows are cleared before refilling, so no node from
            // the previous query survives.
            tgvPrd.Nodes.Clear();
            tgvPrd.Rows.Clear();
            tgvPrd.SuspendLayout();
            tgvPrd.ClearSelection();

            // Key is the group's parent id, value is the group's rows in source order. A top-level
            // row (parentid at most zero) keys on its own id, and a child keys on its parentid.
            // For example, rows id 10 (parentid 0), id 11 (parentid 10) and id 12 (parentid 10)
            // all end up in dic[10].
            Dictionary<int, List<DataRow>> dic = new Dictionary<int, List<DataRow>>();

            foreach (DataRow item in dtSource.Rows)
            {
                List<DataRow> listTmp = new List<DataRow>();

                // This if has no braces, so the inner if/else below is its whole body, and the
                // later else belongs to this parentid test.
                if (DataConvert.ToInt(item["parentid"]) <= 0)
                
                    if (!dic.ContainsKey(DataConvert.ToInt(item["id"])))
                    {
                        listTmp.Add(item);
                        dic.Add(DataConvert.ToInt(item["id"]), listTmp);
                    }
                    else
                    {
                        dic[DataConvert.ToInt(item["id"])].Add(item);
                    }
                else
                {
                    if (!dic.ContainsKey(DataConvert.ToInt(item["parentid"])))
                    {
                        listTmp.Add(item);
                        dic.Add(DataConvert.ToInt(item["parentid"]), listTmp);
                    }
                    else
                    {
                        dic[DataConvert.ToInt(item["parentid"])].Add(item);
                    }
                }
            }

            // One bold font, created once and shared by every parent name cell in this rebuild.
            Font fontBold = new Font(tgvPrd.DefaultCellStyle.Font, FontStyle.Bold);
            Image ImageBlue = NetShop.Client.Properties.Resources.amazom完整数据;
            Image ImageRed = NetShop.Client.Properties.Resources.amazom不完整数据;

            // Each key becomes one group. The parent row, if present, is placed first, and the
            // group's remaining rows follow as its children.
            foreach (var id in dic.Keys)
            {
                // Empty groups cannot occur, because every key is added together with its first
                // row; the check only guards the loops below.
                if (dic[id].Count <= 0)
                    continue;


                //绑定父
                {
                    // Reset per group. If no row in the group has an id equal to the key (the
                    // parent was filtered out of the result), node stays null and the children
                    // below are added at top level.
                    node = null;
                    foreach (DataRow item in dic[id])
                    {
                        // Only a row whose own id equals the group key becomes the parent node.
                        if (id == DataConvert.ToInt(item["id"]))
                        {
                            node = tgvPrd.Nodes.Add();
                            node.Cells["name"].Style.Font = fontBold;
                            node.Cells["id"].Value = item["id"];
                            node.Cells["name"].Value = DataConvert.ToString(item["name"]);
                            node.Cells["price"].Value = DataConvert.ToDecimal(item["price"]);
                            node.Cells["nums"].Value = DataConvert.ToInt(item["nums"]);
                            node.Cells["code"].Value = DataConvert.ToString(item["code"]).Trim();

                            string xjcd = DataConvert.ToString(item["newOrOld"]).Trim();
                            // The stored code is turned into a display name through
                            // EnumItemManager under the key "xjcd"; the fulfillment column below
                            // uses the key "psfs" the same way.
                            node.Cells["newOrOld"].Value = NetShop.Common.EnumItemManager.GetInstance().GetEnumItemName(SysInfoEnum.Amazon, "xjcd", xjcd);
                            node.Cells["standardProductId"].Value = DataConvert.ToString(item["standardProductId"]);
                            string psfs = DataConvert.ToString(item["fulfillment"]);
                            node.Cells["fulfillment"].Value = NetShop.Common.EnumItemManager.GetInstance().GetEnumItemName(SysInfoEnum.Amazon, "psfs", psfs);
                            node.Cells["browseNodeName1"].Value = DataConvert.ToString(item["browseNodeName1"]);
                            node.Cells["browseNodeName2"].Value = DataConvert.ToString(item["browseNodeName2"]);
                            node.Cells["modifyDate"].Value = DataConvert.ToDateTime(item["modifyDate"]);
                            node.Cells["state"].Value = DataConvert.ToString(item["state"]);
                            node.Cells["kcItemId"].Value = DataConvert.ToString(item["kcItemId"]);

                            string onlinekey = item["onlinekey"].ToString();


                            node.Cells["sysSortName"].Value = DataConvert.ToString(item["sysSortName"]);

                            node.Cells["onlinekey"].Value = onlinekey;
                            node.Cells["operateTypes"].Value = item["operateTypes"].ToString();

                            int integrity = DataConvert.ToInt(item["integrity"]);

                            node.Cells["integrity"].Value = integrity;

                            int state = DataConvert.ToInt(item["state"]);


                            // The status picture and node image are chosen from the state column.
                            // A row in Completesuccess gets the complete picture and ImageIndex 5;
                            // any other state gets the incomplete picture and ImageIndex 0.
                            // RefreshNodes decides the same by the integrity value instead.
                            if (state == (int)OnlineGoodsstateEnum.Completesuccess)
                            {
                                
                                node.Cells["image"].Value = ImageBlue;
                                node.Cells["image"].ToolTipText = "完整数据";
                                node.ImageIndex = 5;
                            }
                            else
                            {
                                
                                node.Cells["image"].Value = ImageRed;
                                node.Cells["image"].ToolTipText = "不完整数据";
                                node.ImageIndex = 0;
                            }
                            // The link texts appear only when the row has an onlinekey (ASIN).
                            // When they are blank, the link branches in tgvPrd_CellMouseDown find
                            // nothing to act on, or return early.
                            if (!string.IsNullOrEmpty(onlinekey))
                            {
                                node.Cells["view"].Value = "查看";
                                node.Cells["SKUPrice"].Value = "比价";
                                node.Cells["picDetection"].Value = "图片检测";
                            }
                            else
                            {
                                node.Cells["view"].Value = "";
                                node.Cells["ASINPrice"].Value = "";
                                node.Cells["SKUPrice"].Value = "";
                                node.Cells["picDetection"].Value = "";
                            }

                            // The picture check link is also shown when state is 1, even without
                            // an onlinekey.
                            if (!string.IsNullOrEmpty(onlinekey) || state == 1)
                            {
                                node.Cells["picDetection"].Value = "图片检测";
                            }



                            // Any non-empty operateTypes turns the whole row blue.
                            // tsUpdatePro_Click and ChangeDisplayMenu use the same column to
                            // decide which rows can be uploaded.
                            operateTypes = DataConvert.ToString(item["operateTypes"]);
                            if (!string.IsNullOrEmpty(operateTypes))
                            {
                                node.DefaultCellStyle.ForeColor = Color.Blue;
                            }
                            // The hidden parentId cell is what ChangeDisplayMenu,
                            // SetControlsEnabled, DeletePrd and tgvPrd_SelectionChanged read to
                            // tell child rows from parents.
                            node.Cells["parentId"].Value = DataConvert.ToInt(item["parentid"]);
                            // Stops at the first row whose id matches the key, so a duplicate
                            // parent row in the result would not get a second top-level node.
                            break;
                        }
                    }
                    

                    //绑定子
                    foreach (DataRow item2 in  dic[id])
                    {
                        nodeChild = null;
                        if (id != DataConvert.ToInt(item2["id"]))
                        {
                            // When the parent row is missing from this result, the child becomes a
                            // top-level node instead of being dropped.
                            if (node==null)
                            {
                                nodeChild = tgvPrd.Nodes.Add();
                            }
                            else
                            {
                                nodeChild = node.Nodes.Add();
                            }

                            // Child cells are addressed by ProductListFieldsEnum positions, while
                            // parent cells use column names. The enum values must therefore line
                            // up with the grid's column positions, or child values land in the
                            // wrong columns.
                            nodeChild.Cells[(int)ProductListFieldsEnum.ID].Value = item2["id"];
                            nodeChild.Cells["name"].Value = DataConvert.ToString(item2["name"]);
                            nodeChild.Cells["price"].Value = DataConvert.ToDecimal(item2["price"]);
                            nodeChild.Cells["nums"].Value = DataConvert.ToInt(item2["nums"]);
                            nodeChild.Cells["code"].Value = DataConvert.ToString(item2["code"]).Trim();

                            string xjcd = DataConvert.ToString(item2["newOrOld"]).Trim();
                            nodeChild.Cells["newOrOld"].Value = NetShop.Common.EnumItemManager.GetInstance().GetEnumItemName(SysInfoEnum.Amazon, "xjcd", xjcd);
                            nodeChild.Cells["standardProductId"].Value = DataConvert.ToString(item2["standardProductId"]);
                            string psfs = DataConvert.ToString(item2["fulfillment"]);
                            nodeChild.Cells["fulfillment"].Value = NetShop.Common.EnumItemManager.GetInstance().GetEnumItemName(SysInfoEnum.Amazon, "psfs", psfs);
                            nodeChild.Cells["sysSortName"].Value = DataConvert.ToString(item2["sysSortName"]);
                            nodeChild.Cells["browseNodeName1"].Value = DataConvert.ToString(item2["browseNodeName1"]);
                            nodeChild.Cells["browseNodeName2"].Value = DataConvert.ToString(item2["browseNodeName2"]);
                            nodeChild.Cells["modifyDate"].Value = DataConvert.ToDateTime(item2["modifyDate"]);
                            nodeChild.Cells["state"].Value = DataConvert.ToString(item2["state"]);
                            nodeChild.Cells["kcItemId"].Value = DataConvert.ToString(item2["kcItemId"]);
                            string onlinekey = item2["onlinekey"].ToString();
                            nodeChild.Cells["onlinekey"].Value = onlinekey;
                            nodeChild.Cells["operateTypes"].Value = item2["operateTypes"].ToString();

                            int integrity = DataConvert.ToInt(item2["integrity"]);
                            nodeChild.Cells["integrity"].Value = integrity;

                            int state = DataConvert.ToInt(item2["state"]);

                            // Same state rule as for parents, but child nodes use ImageIndex 6 and
                            // 1 so they can be told apart from parents at 5 and 0.
                            if (state == (int)OnlineGoodsstateEnum.Completesuccess)
                            {
                                nodeChild.Cells[(int)ProductListFieldsEnum.IMAGE].Value = ImageBlue;
                                nodeChild.Cells[(int)ProductListFieldsEnum.IMAGE].ToolTipText = "完整数据";
                                nodeChild.ImageIndex = 6;
                            }
                            else
                            {
                                
                                nodeChild.Cells[(int)ProductListFieldsEnum.IMAGE].Value = ImageRed;
                                nodeChild.Cells[(int)ProductListFieldsEnum.IMAGE].ToolTipText = "不完整数据";
                                nodeChild.ImageIndex = 1;
                            }
                            if (!string.IsNullOrEmpty(onlinekey))
                            {
                                nodeChild.Cells[(int)ProductListFieldsEnum.VIEW].Value = "查看";
                                nodeChild.Cells[(int)ProductListFieldsEnum.SKUPRICE].Value = "比价";
                                nodeChild.Cells[(int)ProductListFieldsEnum.PICDETECTION].Value = "图片检测";
                            }
                            else
                            {
                                nodeChild.Cells[(int)ProductListFieldsEnum.VIEW].Value = "";
                                nodeChild.Cells[(int)ProductListFieldsEnum.ASINPRICE].Value = "";
                                nodeChild.Cells[(int)ProductListFieldsEnum.SKUPRICE].Value = "";
                                nodeChild.Cells[(int)ProductListFieldsEnum.PICDETECTION].Value = "";
                            }

                            if (!string.IsNullOrEmpty(onlinekey) || state == 1)
                            {
                                nodeChild.Cells[(int)ProductListFieldsEnum.PICDETECTION].Value = "图片检测";
                            }



                            operateTypes = DataConvert.ToString(item2["operateTypes"]);
                            if (!string.IsNullOrEmpty(operateTypes))
                            {
                                nodeChild.DefaultCellStyle.ForeColor = Color.Blue;
                            }
                            nodeChild.Cells[(int)ProductListFieldsEnum.PARENTID].Value = DataConvert.ToInt(item2["parentid"]);  
                        }
                    }

                }
            
            }

            // Layout resumes only after every node is added. SortRowHeaderIndex then refreshes the
            // row header numbers for the new row order.
            tgvPrd.ResumeLayout();
            tgvPrd.SortRowHeaderIndex();



            // Cleared again because adding nodes can leave a row selected. The guard flag is
            // dropped only after that, so the clearing raises no editor load.
            tgvPrd.ClearSelection();
            isAutoSelect = false;

            //绑定数据并重新赋值
            amazonEditProductInfoUCL.ClearData();

            // The editor is emptied first, and SetControlsEnabled then disables the
            // selection-dependent buttons, since no row is selected at this point.
            SetControlsEnabled();
        }

        /// <summary>
        /// Fetches and redraws just the saved product's row in place; the balloon then points the
        /// user to the upload step.
        /// </summary>
        private void amazonEditProductInfoUCL_EditPrdInfoSuccess(int prdId)
        {
            RefreshSpecificRows(new List<int>() { prdId });
            BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductListUCL_Load(object sender, EventArgs e)
        {
            string tstrimUpload = string.Empty;
            tgvPrd.ClearSelection();
            tgvPrd.SelectionChanged += new EventHandler(tgvPrd_SelectionChanged);
            
            // Column visibility from the saved layout is applied here, and the column header menu
            // is built.
            InitializeColumnsControl();

            #region 配置菜单项

            // Keeps the editor panel at its size when the control is resized.
            // ProductListUCL_SizeChanged also moves the splitter.
            splPrd.FixedPanel = FixedPanel.Panel2;
        
            #endregion
        }

        /// <summary>
        /// Loads the saved sort rows and fills gridViewId through the ref argument. strSort and
        /// colunmSortSQl are built only on the first call, while strSort is still null. Later calls
        /// refresh dtColunmSort but keep the sort chosen in tsbSetting_Click.
        /// </summary>
        public void InitGetColumnSort()
        {
            dtColunmSort = amazonProductListController.GetSelectSortColunms(controlName, fileName, ref gridViewId);
            if (strSort == null && dtColunmSort != null)
            {
                strSort = new string[dtColunmSort.Rows.Count];
                for (int j = 0; j < dtColunmSort.Rows.Count; j++)
                {
                    // For example, a row with fieldShowName "price label", sortType 1 and
                    // fieldName "price" at position 0 gives "price label,1,0,price". ColumnSort
                    // later reads parts 1 and 3 of that string.
                    strSort[j] = dtColunmSort.Rows[j]["fieldShowName"].ToString() + "," + dtColunmSort.Rows[j]["sortType"].ToString() + "," + j + "," + dtColunmSort.Rows[j]["fieldName"];                
                }
                ColumnSort();
            }

        }



        /// <summary>
        /// 初始化列标题菜单项
        /// </summary>
        private void InitializeColumnsControl()
        {
            // Loads the stored column rows and refreshes gridViewId, which is later passed to
            // SetColunmSortForm. dtPrd is kept because tsItemOrder_Click and tgvPrd_CellMouseDown
            // read and update it.
            dtPrd = orderController.GetGridViewColumns(controlName, fileName, ref gridViewId);
            foreach (DataRow dataRow in dtPrd.Rows)
            {
                var toolItem = new ToolStripMenuItem();
                toolItem.Text = dataRow["columnHeaderText"].ToString();
                toolItem.Name = dataRow["columnName"].ToString();
                // Columns flagged mustShow get a disabled menu item, so the user cannot hide them.
                if (DataConvert.ToBoolean(dataRow["mustShow"]))
                {
                    toolItem.Enabled = false;
                }
                // Grid columns are matched by header text, not by name. A stored row therefore
                // applies its visibility to every column with the same caption, including every
                // column whose caption is empty.
                foreach (DataGridViewColumn column in tgvPrd.Columns)
                {
                    if (toolItem.Text == column.HeaderText)
                    {
                        column.Visible = DataConvert.ToBoolean(dataRow["visible"]);
                    }
                }
                // The new item starts unchecked. tgvPrd_CellMouseDown syncs its check mark from
                // dtPrd before the menu is shown.
                toolItem.Click += new EventHandler(tsItemOrder_Click);
                ContextMenuDisplay.Items.Add(toolItem);
            }

            DataTable dtPrdGridViewColumnSort = null;

            DataTable dtPrdGridViewColumnSortView = null;
            
            setColunmSortController.OnLoad(controlName, fileName, out dtPrdGridViewColumnSort, out dtPrdGridViewColumnSortView);
        }

        /// <summary>
        /// 某列是否显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsItemOrder_Click(object sender, EventArgs e)
        {
            var toolItem = sender as ToolStripMenuItem;
            // Flipping here works because the check mark was synced from dtPrd just before the
            // menu opened. For example, a visible column shows checked, and clicking it hides the
            // column.
            toolItem.Checked = !toolItem.Checked;
            foreach (DataRow dataRow in dtPrd.Rows)
            {
                if (dataRow["columnHeaderText"].ToString() == toolItem.Text)
                {
                    dataRow["visible"] = DataConvert.ToBoolean(toolItem.Checked);
                }
            }

            foreach (DataGridViewColumn column in tgvPrd.Columns)
            {
                if (toolItem.Text == column.HeaderText)
                {
                    column.Visible = toolItem.Checked;
                }
            }

            orderController.OnSaveGridColumns(toolItem.Name, toolItem.Checked);
        }


        
        /// <summary>
        /// The toolbar button always takes the simple flow; only the menu handlers below record a
        /// flow choice.
        /// </summary>
        private void tssbNew_Click(object sender, EventArgs e)
        {
            SimpleNew();
        }

        /// <summary>
        /// 新建向导式流程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuGuideNew_Click(object sender, EventArgs e)
        {
            // Records "2" under AddNewItem before opening the guided flow. The simple flow stores
            // "1", and tssbNew_DropDownOpening compares the stored value against "1".
            amazonProductListController.SetUserConfig("NetShopSynch", "sp_item", "AddNewItem", "2");
            GuideNew();
        }
        /// <summary>
        /// 新建简易流程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuSimpleNew_Click(object sender, EventArgs e)
        {
            amazonProductListController.SetUserConfig("NetShopSynch", "sp_item", "AddNewItem", "1");
            SimpleNew();
        }
        /// <summary>
        /// 简易流程新建
        /// </summary>
        private void SimpleNew()
        {
            // Opens the product form in new-product mode for this node's shop, and locks the shop
            // choice so the new item cannot be saved to another shop from here.
            var prdOrTmpForm = new ProductOrPrdTmpForm(false, ProductAndTmpTypeEnum.NEW_PRODUCT);
            prdOrTmpForm.InitializeByShopId(this.nodeInfoDTO.ShopId);

            prdOrTmpForm.ChangeCmbShopEnabled(false);

            // Only an OK result reloads the grid, so a cancelled form leaves the list as it was.
            if (prdOrTmpForm.ShowDialog() == DialogResult.OK)
            {
                BindGrid();
                prdOrTmpForm.ShowBalloonTip();
            }
        }

        /// <summary>
        /// 向导式流程新建
        /// </summary>
        private void GuideNew()
        {
            // The guided form comes from a shared accessor rather than a new instance. It is
            // locked to this shop before being shown.
            NewProduct_GrideForm npForm = NewProduct_GrideForm.GetNewProduct_GrideForm();
            npForm.cmbShopEnabled = false;
            npForm.InitShopId = this.nodeInfoDTO.ShopId;

            npForm.ShowDialog();

            // The grid is reloaded only when the form's needShowBallon flag is set after it
            // closes.
            if (npForm.needShowBallon)
            {
                BindGrid();
                BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
            }
        }

        /// <summary>
        /// tssbNew控件打开时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tssbNew_DropDownOpening(object sender, EventArgs e)
        {
            // Reads the stored flow choice, defaulting to "2" when none is set, and treats "1" as
            // the step setting.
            string tstrimUpload = amazonProductListController.GetUserConfig("NetShopSynch", "sp_item", "AddNewItem", "2");
            bool isSetStep = tstrimUpload.Trim() == "1";

           
        }

        /// <summary>
        /// 打开下载界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDownloadItem_Click(object sender, EventArgs e)
        {
            DownloadTaskForm downloadForm = new DownloadTaskForm();
            // Opens the download dialog preset to the download operation and this node's shop.
            downloadForm.SelectDownloadShopAndType((int)OptTypeEnum.DOWNLOAD, ShopId);
            downloadForm.ShowDialog();
        }

        /// <summary>
        /// 上传商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsUpload_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            // The toolbar delete and the context menu delete share DeletePrd, so both follow the
            // same state-dependent prompts.
            DeletePrd();
        }

        /// <summary>
        /// 上架,下架时调用
        /// </summary>
        /// <param name="lstSelectedPrdIds">主键列表</param>
        /// <param name="listOperationEnum">商品处理方式：上架还是下架</param>
        /// <param name="onSellText">onSell还是deListing</param>
        public void LoadUploadTask(List<int> lstSelectedPrdIds, ListOperationEnum listOperationEnum, string onSellText)
        {
            //创建上传任务队列
            DataOpeType dataOpeType = null;
            // Picks the upload operation whose Code matches the action: "product_enlist" for
            // ONSELL, "product_delist" for DELISTING. If several items share a code, the last
            // match wins. Any other action leaves dataOpeType null, which raises the exception
            // below.
            IList<DataOpeType> lst = DataOpeTypeGetter.GetList(ContentTypeEnum.ITEM, OpeTypeEnum.UPLOAD);
            foreach (DataOpeType item in lst)
            {
                if (listOperationEnum == ListOperationEnum.ONSELL)
                {
                    if (item.Code == "product_enlist")
                    {
                        dataOpeType = item;
                    }
                }
                else if (listOperationEnum == ListOperationEnum.DELISTING)
                {
                    if (item.Code == "product_delist")
                    {
                        dataOpeType = item;
                    }
                }
            }
            if (dataOpeType == null)
                throw new Exception("未找到上传商品的操作类型");
            IList<DataOpeType> listOpeType = new List<DataOpeType>();
            listOpeType.Add(dataOpeType);

            // The upload request carries only the single chosen operation type, for item content.
            var uploadTypeDTO = new UplaodTypeDTO();
            uploadTypeDTO.ContentType = ContentTypeEnum.ITEM;
            uploadTypeDTO.ListDataOpeType = listOpeType;

            IList<UplaodTypeDTO> listUploadTypeDTO = new List<UplaodTypeDTO>();
            listUploadTypeDTO.Add(uploadTypeDTO);

            //根据上传的活动类型和商品类型查出需要上传的数据[点选]
            IList<Entity> entShopIList = new Entity("sys_shop").FindByWhere("id=" + ShopId);
            var uploadTaskController = new UploadTaskController();
            // Collects what should be uploaded for those operations, this shop and only the given
            // product ids.
            IList<WaitUploadDataDTO> listWaitUploadDataInfoDTO = uploadTaskController.SelectUploadData(listUploadTypeDTO, entShopIList, lstSelectedPrdIds);

            //创建上传任务
            uploadTaskController.ExcCode = "save";
            uploadTaskController.ExcText = "创建上传任务";
            uploadTaskController.ExcName = "创建上传任务";
            uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
            // The progress bar's maximum equals the number of pending upload entries, so each
            // entry advances it by one.
            uploadTaskController.MaxProgress = listWaitUploadDataInfoDTO.Count;

            var wff = new WaitExcFinishForm();
            {
                object[] objs = new object[] { listWaitUploadDataInfoDTO };

                wff.BeginExc(uploadTaskController, objs);

                // Success is judged from the wait form's DialogResult. The message reuses the
                // hidden upload button's caption as the operation name.
                if (wff.DialogResult == DialogResult.OK)
                {
                    MessageBox.Show(tsUpload.Text + "完成,你可以到 [上传］列表中查询上传结果", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    BalloonServer.ShowBalloonTip("upload", "单击这里查看商品上传结果");
                }
            }
        }


        /// <summary>
        /// 批量修改完成后的触发事件
        /// </summary>
        /// <param name="batchEditType"></param>
        /// <param name="lstNewPrdInfo"></param>
        void tssbBatch_batchEditFinish(BatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo)
        {
            Dictionary<int, DataGridViewRow> selectIndex = new Dictionary<int, DataGridViewRow>();
            int prdId = 0;
            DataGridViewRow selectRow = null;

            foreach (DataGridViewRow row in tgvPrd.SelectedRows)
            {
                prdId = DataConvert.ToInt(row.Cells["id"].Value);
                // Dictionary.Add throws on a duplicate key, so this relies on each selected row
                // having a distinct id.
                selectIndex.Add(prdId, row);
            }

            foreach (EntityCustom entity in lstNewPrdInfo)
            {
                if (batchEditType == BatchEditTypeEnum.ASSOCIATEINFO)
                {
                    prdId = entity.GetInt("itemId");
                }
                else
                {
                    prdId = entity.GetInt("id");
                }

                // Every returned entity must match a selected row; the dictionary indexer throws
                // KeyNotFoundException when the id is not among them.
                selectRow = selectIndex[prdId];
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.NAME:
                        selectRow.Cells[(int)ProductListFieldsEnum.NAME].Value = entity.GetString("name");
                        break;
                    case BatchEditTypeEnum.PRICE:
                        selectRow.Cells[(int)ProductListFieldsEnum.PRICE].Value = entity.GetString("price");
                        break;
                    case BatchEditTypeEnum.STORENUM:
                        selectRow.Cells[(int)ProductListFieldsEnum.NUMS].Value = entity.GetString("nums");
                        break;
                    case BatchEditTypeEnum.CODE:
                        selectRow.Cells[(int)ProductListFieldsEnum.CODE].Value = entity.GetString("code");
                        break;
                    case BatchEditTypeEnum.XJCD:
                        selectRow.Cells[(int)ProductListFieldsEnum.NEWOROLD].Value = entity.GetString("enumItemName");
                        break;
                    case BatchEditTypeEnum.PSFS:
                        selectRow.Cells[(int)ProductListFieldsEnum.FULFILLMENT].Value = entity.GetString("fulfillment");
                        break;
                    case BatchEditTypeEnum.SYS_BROWSE_NODE:
                        selectRow.Cells[(int)ProductListFieldsEnum.BROWSENODE1].Value = entity.GetString("browseNodeName1");
                        selectRow.Cells[(int)ProductListFieldsEnum.BROWSENODE2].Value = entity.GetString("browseNodeName2");
                        break;
                    // These edit types change no visible column, but the rows still get the blue
                    // color and the date and operateTypes update below.
                    case BatchEditTypeEnum.PARENT_ID:
                        break;
                    case BatchEditTypeEnum.ASSOCIATE_ID:
                        break;
                    case BatchEditTypeEnum.ASSOCIATEINFO:
                        break;
                    default:
                        break;
                }
                // Every edited row turns blue, matching the rule in BindGrid that rows with
                // operateTypes are drawn blue.
                selectRow.DefaultCellStyle.ForeColor = Color.Blue;
                // Written as a formatted "MM-dd HH:mm" string, whereas BindGrid and RefreshNodes
                // store a date value in this column.
                selectRow.Cells[(int)ProductListFieldsEnum.MODIFYDATE].Value = entity.GetDate("modifyDate", "MM-dd HH:mm").Trim();
                selectRow.Cells[(int)ProductListFieldsEnum.OPERATETYPES].Value = entity.GetString("operateTypes");                                
            }
            // Lets the lower editor reload so it shows the batch-edited values.
            amazonEditProductInfoUCL.RefreshControl();
        }
        /// <summary>
        /// After the sort dialog closes with OK, its Tag holds the new sort entries, or null to
        /// drop sorting. The sort text is rebuilt, written into the current query, and the grid is
        /// reloaded.
        /// </summary>
        private void tsbSetting_Click(object sender, EventArgs e)
        {
            SetColunmSortForm setColunmSortForm = new SetColunmSortForm(controlName, fileName, gridViewId);
            if (setColunmSortForm.ShowDialog() == DialogResult.OK)
            {
                if (setColunmSortForm.Tag != null)
                {
                    strSort = (string[])setColunmSortForm.Tag;
                }
                else
                {
                    strSort = null;
                }
                setColunmSortForm.Close();
                // Reset before ColumnSort because ColumnSort appends to any existing text; keeping
                // the old value would duplicate the sort fields.
                colunmSortSQl = null;
                ColumnSort();
                productListQuery.ColunmSortSQL = colunmSortSQl;
                BindGrid();
            }
        }

        /// <summary>
        /// 搜索框中输入搜索关键字搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtItemName_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search; other keys just edit the box.
            if (e.KeyCode == Keys.Return)
            {
                SelectPrds();                
            }
        }

        /// <summary>
        /// 单击查询按钮时查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsddbSelect_Click(object sender, EventArgs e)
        {
            // The query button and Enter in the search box run the same search.
            SelectPrds();
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsQuerySearch_Click(object sender, EventArgs e)
        {
            // The dialog is opened for this node's state, system and shop.
            AmazonProductQuerySetForm productQuery = new AmazonProductQuerySetForm(nodeInfoDTO.ProductState, nodeInfoDTO.SysInfo,nodeInfoDTO.ShopId);
            DialogResult showResult = productQuery.ShowDialog();
            if (showResult == DialogResult.OK)
            {
                productListQuery = new ProductListQuery();
                // The query returned in Tag replaces the current one completely, so the search box
                // text and earlier filters are not carried over. The column sort is then
                // reapplied.
                productListQuery = productQuery.Tag as ProductListQuery;
                productListQuery.ColunmSortSQL = colunmSortSQl;
                productQuery.Close();
                BindGrid();
            }            
        }

        /// <summary>
        /// 右键菜单打开时先初始化，根据分类所属平台显示相应的菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsPrdList_Opening(object sender, CancelEventArgs e)
        {
            // The shop submenu is rebuilt before ChangeDisplayMenu sets which items are enabled
            // for the current node state and selection.
            InitializetsMenuCopyToShops();
            ChangeDisplayMenu();
        }

        /// <summary>
        /// 将有修改的商品上传到网店
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsUpdatePro_Click(object sender, EventArgs e)
        {
            IList<UplaodTypeDTO> listUploadTypeDTO = new List<UplaodTypeDTO>();
            List<int> lstSelectedPrdIds = new List<int>();
            var uploadTaskController = new UploadTaskController();

            foreach (DataGridViewRow item in tgvPrd.SelectedRows)
            {
                // BindGrid and RefreshNodes always store a string in this cell, which is why Value
                // is read without a null check.
                if (string.IsNullOrEmpty(item.Cells["operateTypes"].Value.ToString()))
                {
                    continue;
                }
                if (tgvPrd.SelectedRows.Count <= 0)
                {
                    MessageBox.Show("请选择待上传的商品");
                    return;
                }
                lstSelectedPrdIds.Add(DataConvert.ToInt(item.Cells["id"].Value));

                IList<DataOpeType> listOpeType = new List<DataOpeType>();
                IList<DataOpeType> lst = DataOpeTypeGetter.GetList(ContentTypeEnum.ITEM, OpeTypeEnum.UPLOAD);
                foreach (DataOpeType dataOpeType in lst)
                {
                    listOpeType.Add(dataOpeType);
                }

                var uploadTypeDTO = new UplaodTypeDTO();
                uploadTypeDTO.ContentType = ContentTypeEnum.ITEM;
                uploadTypeDTO.ListDataOpeType = listOpeType;
                // The request entry is the same for every row, so only the first one is added.
                if (listUploadTypeDTO.Count == 0)
                {
                    listUploadTypeDTO.Add(uploadTypeDTO);
                }
            }

            IList<Entity> entShopIList = new Entity("sys_shop").FindByWhere("id=" + ShopId);
            // Narrowed to the shop entity and the collected product ids.
            IList<WaitUploadDataDTO> listWaitUploadDataInfoDTO = uploadTaskController.SelectUploadData(listUploadTypeDTO, entShopIList, lstSelectedPrdIds);

            //创建上传任务
            uploadTaskController.ExcCode = "save";
            uploadTaskController.ExcText = "创建上传任务";
            uploadTaskController.ExcName = "创建上传任务";
            uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
            // The progress maximum is the number of upload entries found.
            uploadTaskController.MaxProgress = listWaitUploadDataInfoDTO.Count;

            var wff = new WaitExcFinishForm();
            object[] objs = new object[] { listWaitUploadDataInfoDTO };

            wff.BeginExc(uploadTaskController, objs);

            if (wff.DialogResult == DialogResult.OK)
            {
                MessageBox.Show("商品已成功添加到上传任务列表中,您可以到［上传］列表中查询上传结果");
                BalloonServer.ShowBalloonTip("upload", "单击这里查看商品上传结果");
            }
        }

        /// <summary>
        /// 根据分类所属平台显示不同的菜单项
        /// </summary>
        private void ChangeDisplayMenu()
        {            
            // In the edit state, upload starts off and is turned on by any selected row with
            // operateTypes. A child row in Completesuccess then turns it off again. The result
            // depends on row order, because a later row with operateTypes can turn it back on.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_EDIT)
            {
                tsMenuBatchEdit.Enabled = true;
                tsMenuCopyToShops.Enabled = true;
                tsmSaveAsProduct.Enabled = true;
                tsMenuCopy.Enabled = true;
                tsMenuDel.Enabled = true;
                tsmExport.Enabled = true;
                tsMenuRec.Enabled = false;
                tsMenuPast.Enabled = false;
                tsUpdatePro.Enabled = false;

                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    int state = DataConvert.ToInt(item.Cells["state"].Value);
                    if (!string.IsNullOrEmpty(item.Cells["operateTypes"].Value.ToString()))
                    {
                        tsUpdatePro.Enabled = true;
                    }

                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsMenuCopyToShops.Enabled = false;
                        tsmSaveAsProduct.Enabled = false;
                        tsMenuCopy.Enabled = false;
                        tsMenuRec.Enabled = false;
                        tsMenuDel.Enabled = false;
                        tsmExport.Enabled = false;
                        if (state ==(int)OnlineGoodsstateEnum.Completesuccess)
                        {
                            tsUpdatePro.Enabled = false;
                        }
                    }
                }
            }

            
            // In this state, upload starts enabled and only a selected child row disables it.
            // Paste is enabled only when MainUCL holds copied products that came from this same
            // shop.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_SELL)
            {
                tsMenuBatchEdit.Enabled = true;
                tsMenuCopyToShops.Enabled = true;
                tsmSaveAsProduct.Enabled = true;
                tsMenuCopy.Enabled = true;
                tsMenuRec.Enabled = false;
                tsUpdatePro.Enabled = true;
                tsMenuDel.Enabled = true;
                tsmExport.Enabled = true;
                // ProductCopyInfoDTO lives on the shared MainUCL, so a copy made in one tab is
                // visible here. tsMenuCopy_Click sets it, and tsMenuPast_Click clears it.
                if (ucl.ProductCopyInfoDTO == null)
                {
                    tsMenuPast.Enabled = false;
                }
                else
                {
                    if (ucl.ProductCopyInfoDTO.FromShopId == nodeInfoDTO.ShopId)
                    {
                        tsMenuPast.Enabled = true;
                    }
                    else
                    {
                        tsMenuPast.Enabled = false;
                    }
                }

                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsMenuCopyToShops.Enabled = false;
                        tsmSaveAsProduct.Enabled = false;
                        tsMenuCopy.Enabled = false;
                        tsMenuRec.Enabled = false;
                        tsMenuDel.Enabled = false;
                        tsmExport.Enabled = false;
                        tsUpdatePro.Enabled = false;
                    }

                }
                
            }

            // Deleted products can only be deleted permanently, exported or restored. Batch edit,
            // copying and paste stay off, and upload is turned on only by rows with operateTypes.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
            {
                tsMenuBatchEdit.Enabled = false;
                tsMenuCopyToShops.Enabled = false;
                tsmSaveAsProduct.Enabled = false;
                tsMenuCopy.Enabled = false;
                tsMenuPast.Enabled = false;
                tsUpdatePro.Enabled = false;

                tsMenuDel.Enabled = true;
                tsmExport.Enabled = true;
                tsMenuRec.Enabled = true;
                
                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(item.Cells["operateTypes"].Value.ToString()))
                    {
                        tsUpdatePro.Enabled = true;
                    }

                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsMenuCopyToShops.Enabled = false;
                        tsmSaveAsProduct.Enabled = false;
                        tsMenuCopy.Enabled = false;
                        tsMenuRec.Enabled = false;
                        tsMenuDel.Enabled = false;
                        tsmExport.Enabled = false;
                    }
                }
            }

            // Central stock and on-sale nodes share one rule: everything but restore and paste
            // starts enabled, and upload depends on operateTypes.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.CENTRAL_STOCK || nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_ONSELL)
            {
                tsMenuBatchEdit.Enabled = true;
                tsMenuCopyToShops.Enabled = true;
                tsmSaveAsProduct.Enabled = true;
                tsMenuCopy.Enabled = true;
                tsMenuRec.Enabled = false;
                tsMenuPast.Enabled = false;
                tsUpdatePro.Enabled = false;
                tsMenuDel.Enabled = true;
                tsmExport.Enabled = true;

                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(item.Cells["operateTypes"].Value.ToString()))
                    {
                        tsUpdatePro.Enabled = true;
                    }

                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsMenuCopyToShops.Enabled = false;
                        tsmSaveAsProduct.Enabled = false;
                        tsMenuCopy.Enabled = false;
                        tsMenuRec.Enabled = false;
                        tsMenuDel.Enabled = false;
                        tsmExport.Enabled = false;
                    }
                }
            }

            // Same rule as the block above, for online nodes.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_ONINE)
            {
                tsMenuBatchEdit.Enabled = true;
                tsMenuCopyToShops.Enabled = true;
                tsmSaveAsProduct.Enabled = true;
                tsMenuCopy.Enabled = true;
                tsMenuRec.Enabled = false;
                tsMenuPast.Enabled = false;
                tsUpdatePro.Enabled = false;
                tsMenuDel.Enabled = true;
                tsmExport.Enabled = true;
                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(item.Cells["operateTypes"].Value.ToString()))
                    {
                        tsUpdatePro.Enabled = true;
                    }

                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsMenuCopyToShops.Enabled = false;
                        tsmSaveAsProduct.Enabled = false;
                        tsMenuCopy.Enabled = false;
                        tsMenuRec.Enabled = false;
                        tsMenuDel.Enabled = false;
                        tsmExport.Enabled = false;
                    }
                }
            }

            // Same rule again, for off-sale nodes.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_OFFSELL)
            {
                tsMenuBatchEdit.Enabled = true;
                tsMenuCopyToShops.Enabled = true;
                tsmSaveAsProduct.Enabled = true;
                tsMenuCopy.Enabled = true;
                tsMenuRec.Enabled = false;
                tsMenuPast.Enabled = false;
                tsUpdatePro.Enabled = false;
                tsMenuDel.Enabled = true;
                tsmExport.Enabled = true;

                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(item.Cells["operateTypes"].Value.ToString()))
                    {
                        tsUpdatePro.Enabled = true;
                    }

                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsMenuCopyToShops.Enabled = false;
                        tsmSaveAsProduct.Enabled = false;
                        tsMenuCopy.Enabled = false;
                        tsMenuRec.Enabled = false;
                        tsMenuDel.Enabled = false;
                        tsmExport.Enabled = false;
                    }
                }
            }

            
        }

        /// <summary>
        /// 排序方式
        /// </summary>
        private void ColumnSort()
        {
            if (strSort != null)
            {
                if (strSort.Length > 0)
                {
                    for (int j = 0; j < strSort.Length; j++)
                    {
                        // Only part 1 (the sort type) and part 3 (the field name) are used.
                        // int.Parse throws if part 1 is not a number.
                        string[] sortString = strSort[j].ToString().Split(',');
                        // The first appended field gets no leading comma, and every later field
                        // does.
                        if (string.IsNullOrEmpty(colunmSortSQl))
                        {
                            if (int.Parse(sortString[1].ToString()) >= 0)
                            {
                                if (int.Parse(sortString[1].ToString()) == 0)
                                {
                                    colunmSortSQl = sortString[3].ToString();
                                }
                                else
                                {
                                    colunmSortSQl = sortString[3].ToString() + " DESC";
                                }
                            }
                        }
                        else
                        {
                            if (int.Parse(sortString[1].ToString()) >= 0)
                            {
                                if (int.Parse(sortString[1].ToString()) == 0)
                                {
                                    colunmSortSQl = colunmSortSQl + "," + sortString[3].ToString();
                                }
                                else
                                {
                                    colunmSortSQl = colunmSortSQl + "," + sortString[3].ToString() + " DESC";
                                }
                            }
                        }

                    }
                }
            }
            else
            {
                colunmSortSQl = null;
            }
        }

        /// <summary>
        /// 刷新TAB
        /// </summary>
        public void RefreshTab()
        {
            productListQuery.ItemState = (int)nodeInfoDTO.ProductState;
            productListQuery.ShopId = nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            if (nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(nodeInfoDTO.ShopSortId);
            }
            productListQuery.ShopSort = list;
            // When the search box has text, any ItemId restriction left by GetSpName or
            // InitializeControlsByItemId is blanked, so the name search governs. An empty box
            // keeps the ItemId restriction.
            if (!string.IsNullOrEmpty(txtItemName.Text.Trim()))
            {
                productListQuery.ItemId = "";
            }
            // The name filter is always overwritten; an empty box clears a previous name filter.
            productListQuery.Name = txtItemName.Text.Trim();
            productListQuery.ColunmSortSQL = colunmSortSQl;
            BindGrid();
        }

        /// <summary>
        /// 获取选中的商品的ID
        /// </summary>
        /// <param name="lstPrdIds">选中的商品的一组ID</param>
        /// <returns></returns>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds)
        {
            // Walks every grid row in display order rather than SelectedRows, so the ids come out
            // top to bottom whatever order the user clicked in. For example, selecting row 3 and
            // then row 1 gives the id of row 1 first.
            lstPrdIds = new List<int>();
            int id = 0;
            for (int i = 0; i < tgvPrd.Rows.Count; i++)
            {
                //行是否被选中
                if (tgvPrd.Rows[i].Selected)
                {
                    id = DataConvert.ToInt(tgvPrd.Rows[i].Cells["id"].Value);

                    lstPrdIds.Add(id);
                }
            }
            // With nothing selected, the prompt is shown here, so callers just return on false.
            if (lstPrdIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps each selected id to its state text. A repeated id keeps its first state. DeletePrd
        /// uses the state text to decide whether to show the prompt form.
        /// </summary>
        public bool GetSelectedPrdIds(out Dictionary<int, string> itemIds)
        {
            itemIds = new Dictionary<int, string>();
            int id = 0;
            string listStatus = "";
            foreach (DataGridViewRow row in tgvPrd.SelectedRows)
            {
                id = DataConvert.ToInt(row.Cells["id"].Value);
                // Read with ToString, so the state cell must hold a value; BindGrid always stores
                // a string there.
                listStatus = row.Cells["state"].Value.ToString();

                if (!itemIds.ContainsKey(id))
                {
                    itemIds.Add(id, listStatus);
                }
            }
            if (itemIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike GetSysId, these two properties read the node and need the hosting tab.
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get { return nodeInfoDTO.SysInfo; }
        }

        public int ShopId
        {
            get { return nodeInfoDTO.ShopId; }
        }
        /// <summary>
        /// Keeps the lower editor panel about 410 pixels tall. For example, a Height of 683 puts
        /// the splitter at 273. At 410 or less the splitter is left where it was.
        /// </summary>
        private void ProductListUCL_SizeChanged(object sender, EventArgs e)
        {
            if (this.Height > 410)
            {
                splPrd.SplitterDistance = this.Height - 410;
            }
        }

        /// <summary>
        /// Toggles the box's selection between clicks using the bool held in Tag. The first
        /// mouse-up on a focused box with text selects all of it and sets Tag to false. The next
        /// mouse-up removes the selection and sets Tag back to true. An empty box leaves Tag
        /// unchanged.
        /// </summary>
        private void txtItemName_MouseUp(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtItemName.Text))
            {
                if ((bool)txtItemName.Tag && txtItemName.Focused)
                {
                    txtItemName.SelectAll();
                    txtItemName.Tag = false;
                }
                else
                {
                    txtItemName.SelectionLength = 0;
                    txtItemName.Tag = true;
                }
            }
        }

        /// <summary>
        /// Opens the shop doctor window on the selected products. The accessor returns the doctor
        /// window and reports through its ref argument whether this call created it.
        /// </summary>
        private void tsMenuCheckItem_Click(object sender, EventArgs e)
        {
            //显示医生
            List<int> selectItem = null;
            if (!GetSelectedPrdIds(out selectItem))
            {
                return;
            }

            bool opendInHereFirst = false;


            var dlgShopDoctorForm = ShopDoctorForm.GetShopDoctorForm(ref opendInHereFirst);

            #region 此处代码为新医生部分

            // Newly created here: show, restore and bring it forward, then load the selection and
            // stop.
            if (opendInHereFirst == true)//窗体在此处第一次调用
            {
                dlgShopDoctorForm.Show();
                dlgShopDoctorForm.WindowState = FormWindowState.Normal;
                dlgShopDoctorForm.Activate();

                dlgShopDoctorForm.SetShopDoctorForm(selectItem, this.ShopId);
                return;
            }


            // The window already existed: its current run is stopped and its state reset before it
            // is disposed. The accessor is then called again to obtain the window that is shown
            // and loaded.
            dlgShopDoctorForm.Stop();//停止当前运行
            dlgShopDoctorForm.SetShopDoctorForm();//清理现场

            dlgShopDoctorForm.Dispose();//退出刚显示的窗体

            ShopDoctorForm newDocForm = ShopDoctorForm.GetShopDoctorForm(ref opendInHereFirst);//重新运行，打开窗体

            newDocForm.Show();
            newDocForm.WindowState = FormWindowState.Normal;
            newDocForm.Activate();

            newDocForm.SetShopDoctorForm(selectItem, this.ShopId);
            #endregion

        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // The shop name defaults to an empty string when no shop entity is found for this id.
            DataUtil.Entity ent = downloadController.GetShopEntityByShopId(this.ShopId);
            string shopName="";
            if (ent!=null)
            {
                shopName=ent.GetString("name");
            }
            DownloadPrdOrPrdStateForm form = new DownloadPrdOrPrdStateForm(this.ShopId, (int)this.SysInfo, shopName);
            form.ShowDialog();
        }

        private void tsCompetitivePricingForSku_Click(object sender, EventArgs e)
        {
            // Empty SKU and ASIN open the pricing form with no product chosen in advance. The link
            // column handler passes real values instead.
            CompetitivePricingForm form = new CompetitivePricingForm(nodeInfoDTO, "","");
            form.ShowDialog();
        }

        private void tsCompetitivePricingForASIN_Click(object sender, EventArgs e)
        {
            // Same as the SKU toolbar action: the form opens with no SKU or ASIN.
            CompetitivePricingForm form = new CompetitivePricingForm(nodeInfoDTO, "","");
            form.ShowDialog();
        }

        /// <summary>
        /// Collects the selected rows that have an onlinekey (ASIN) into entities for the picture
        /// check form. Rows without one are skipped. The form still opens when every selected row
        /// was skipped, with an empty list.
        /// </summary>
        private void tsbPicDetection_Click(object sender, EventArgs e)
        {
            if (tgvPrd.SelectedRows.Count > 0)
            {
                List<DataUtil.Entity> ent = new List<Entity>();
                DataUtil.Entity entity;                
                foreach (DataGridViewRow row in tgvPrd.SelectedRows)
                {
                    if (string.IsNullOrEmpty(DataConvert.ToString(row.Cells["onlinekey"].Value)))
                    {
                        continue;
                    }
                    // Only id, name, code and onlinekey are copied into each entity; the same four
                    // fields are used by the single-row path in tgvPrd_CellMouseDown.
                    entity = new DataUtil.Entity("sp_item");
                    entity["id"] = DataConvert.ToInt(row.Cells["id"].Value);
                    entity["name"] = DataConvert.ToString(row.Cells["name"].Value);
                    entity["code"] = DataConvert.ToString(row.Cells["code"].Value);
                    entity["onlinekey"] = DataConvert.ToString(row.Cells["onlinekey"].Value);
                    ent.Add(entity);
                }
                
                AmazonCheckPicForm picDeteForm = new AmazonCheckPicForm(ent, this.nodeInfoDTO.ShopId);
                picDeteForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选择需要进行图片检测的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }  
        }

        /// <summary>
        /// 导出选中商品数据
        /// </summary>
        /// <param name="type"> 导出类型： 0 为 甩手掌柜模版; 1 为 数据格式为Excel </param>
        public void ExportData(int type, bool isTaoBao5)
        {
            List<int> selectItem = null;
            if (!GetSelectedPrdIds(out selectItem))
            {
                return;
            }

            int exportType = type;

            List<string> ids = new List<string>();
            for (int i = 0; i < selectItem.Count; i++)
            {
                ids.Add(selectItem[i].ToString());
                //增加宝贝的子产品ID
                IList<string> listChildItemID = productListController.GetChildItemID(selectItem[i]);
                if (listChildItemID != null && listChildItemID.Count > 0)
                {
                    ids.AddRange(listChildItemID);
                }
            }

            #region 构造预览数据源
            System.Data.DataTable dtPreview = new System.Data.DataTable();
            dtPreview.Columns.Add("num");
            dtPreview.Columns.Add("productName");
            dtPreview.Columns.Add("shopName");
            dtPreview.Columns.Add("sysName");
            DataGridViewSelectedRowCollection rows = tgvPrd.SelectedRows;

            // ShopId reads the node, so the preview's shop name is always this node's shop.
            string shopName = ShopGetter.GetShopById(ShopId).GetString("name");

            for (int i = 0; i < rows.Count; i++)
            {

                DataGridViewRow row = rows[i];
                string itemName = row.Cells["name"].Value == null ? "" : row.Cells["name"].Value.ToString();

                DataRow dr = dtPreview.NewRow();
                dr["num"] = (i + 1).ToString();
                dr["productName"] = itemName;
                dr["shopName"] = shopName;
                // The system label follows the node's system; systems not listed here leave
                // sysName blank.
                switch (nodeInfoDTO.SysInfo)
                {
                    case SysInfoEnum.Taobao:
                        dr["sysName"] = "淘宝";
                        break;
                    case SysInfoEnum.Ralsavel:
                        dr["sysName"] = "拍拍";
                        break;
                    case SysInfoEnum.Amazon:
                        dr["sysName"] = "卓越";
                        break;
                    default:
                        break;
                }                
                dtPreview.Rows.Add(dr);
            }
            #endregion

            ProductExportCsvForm form = new ProductExportCsvForm(isTaoBao5, nodeInfoDTO.ShopId, exportType, ids.ToArray(), dtPreview);
            form.ShowDialog();
        }


        /// <summary>
        /// Exports in the RENRAFENMode format, with isTaoBao5 false.
        /// </summary>
        private void tsmExportRENRAFEN_Click(object sender, EventArgs e)
        {
            ExportData((int)ExportDesType.RENRAFENMode, false);
        }
        #region 右键菜单

        /// <summary>
        /// 单击列表项时处理链接列，右击列标题时弹出列选择菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tgvPrd_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A click on the row header column removes any context menu, so a right-click there
            // shows no menu.
            if (e.ColumnIndex<0)
            {
                tgvPrd.ContextMenuStrip = null;
                return;
            }

            // A right-click on a column header swaps in the column visibility menu and syncs each
            // item's check mark from dtPrd.
            if (e.RowIndex < 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    tgvPrd.ContextMenuStrip = ContextMenuDisplay;

                    //遍历sys_grid_view_column
                    foreach (DataRow dataRow in dtPrd.Rows)
                    {
                        //遍历菜单
                        foreach (ToolStripMenuItem toolItem in ContextMenuDisplay.Items)
                        {
                            if (toolItem.Text == dataRow["columnHeaderText"].ToString())
                            {
                                toolItem.Checked = DataConvert.ToBoolean(dataRow["visible"]);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Left clicks made with Shift or Control held are left to the grid's own
                    // multi-select handling and open nothing.
                    if ((ModifierKeys != Keys.Shift) && (ModifierKeys != Keys.Control))
                    {
                        var row = tgvPrd.Rows[e.RowIndex];

                        // The view link opens the product's page for its ASIN in the default
                        // browser. Without an ASIN nothing opens.
                        if (tgvPrd.Columns[e.ColumnIndex].Name=="view")
                        {
                            string ps = string.Empty;
                            string asin = DataConvert.ToString(row.Cells["onlinekey"].Value);
                            if (!string.IsNullOrEmpty(asin))
                            {
                                ps = string.Format("http://www.amazon.cn/gp/product/{0}", asin);
                                NetShop.Common.CommonMethod.OpenUrlUseDefaultBrowser(ps);
                                return;
                            }
                        }
                        else if (tgvPrd.Columns[e.ColumnIndex].Name=="SKUPrice")
                        {
                            // The SKU price link needs both the ASIN and the seller SKU (code)
                            // before it opens the pricing form for that product.
                            string asin = DataConvert.ToString(row.Cells["onlinekey"].Value);
                            string sellerSku = DataConvert.ToString(row.Cells["code"].Value);
                            if (!string.IsNullOrEmpty(asin)&&!string.IsNullOrEmpty(sellerSku))
                            {
                               
                                CompetitivePricingForm form1 = new CompetitivePricingForm(nodeInfoDTO, sellerSku,asin);
                                form1.ShowDialog();                                    
                                return;
                            }
                            
                        }
                        else if (tgvPrd.Columns[e.ColumnIndex].Name == "ASINPrice")
                        {
                            // The ASIN price link needs only the ASIN; the SKU is passed along
                            // even if empty.
                            string asin = DataConvert.ToString(row.Cells["onlinekey"].Value);
                            string sellerSku = DataConvert.ToString(row.Cells["code"].Value);
                            if (!string.IsNullOrEmpty(asin))
                            {
                                CompetitivePricingForm form1 = new CompetitivePricingForm(nodeInfoDTO, sellerSku,asin);                                
                                form1.ShowDialog();
                                return;
                            }
                            
                        }
                        else if (tgvPrd.Columns[e.ColumnIndex].Name == "picDetection")
                        {
                            // Acts only when the cell shows the label BindGrid sets, so blank
                            // cells in rows without an ASIN, and not in state 1, do nothing.
                            if (DataConvert.ToString(tgvPrd.Rows[e.RowIndex].Cells["picDetection"].Value) != "图片检测")
                            {
                                return;
                            }

                            // Builds the same four-field entity as tsbPicDetection_Click, for this
                            // one row.
                            DataUtil.Entity entity = new DataUtil.Entity("sp_item");
                            entity["id"] = DataConvert.ToInt(row.Cells["id"].Value);
                            entity["name"] = DataConvert.ToString(row.Cells["name"].Value);
                            entity["code"] = DataConvert.ToString(row.Cells["code"].Value);
                            entity["onlinekey"] = DataConvert.ToString(row.Cells["onlinekey"].Value);
                            List<DataUtil.Entity> ent = new List<Entity>();
                            ent.Add(entity);

                            AmazonCheckPicForm picDeteForm = new AmazonCheckPicForm(ent, this.nodeInfoDTO.ShopId);
                            picDeteForm.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 在表格中的任意位置右击则弹出菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tgvPrd_MouseDown(object sender, MouseEventArgs e)
        {
            //判断是否右键
            if (e.Button == MouseButtons.Right)
            {
                //菜单控件
                tgvPrd.ContextMenuStrip = cmsPrdList;
            }

        }
        #endregion        
                
        /// <summary>
        /// Keeps the editor and buttons in step with the selection. Selection events raised by the
        /// grid itself (NotCauseSelectionChanged) or during BindGrid are ignored. No selection
        /// clears the editor. A single row loads it. Several rows leave the editor showing its
        /// previous product.
        /// </summary>
        private void tgvPrd_SelectionChanged(object sender, EventArgs e)
        {
            if (tgvPrd.NotCauseSelectionChanged || this.isAutoSelect)
                return;
            if (this.nodeInfoDTO == null)
            {
                return;
            }
            // Any leftover save message is hidden before the editor shows different data.
            amazonEditProductInfoUCL.ShowOrClearSaveMessage(false);
            
            //获取所有选中的行并设置按钮的状态
            int selectCount = tgvPrd.SelectedRows.Count;
            // Runs before the editor is filled, so CurrentKcItemList for the first selected row is
            // already set when FillControl runs.
            SetControlsEnabled();

            if (selectCount == 0)
            {
                amazonEditProductInfoUCL.ClearData();
            }
            else if (selectCount == 1)
            {
                var dataRow = tgvPrd.SelectedRows[0]; 
                int prdId = DataConvert.ToInt(dataRow.Cells["id"].Value);
                int parentId = DataConvert.ToInt(dataRow.Cells["parentId"].Value);

             
                // A child row whose id no longer resolves locally is looked up by its SKU (code)
                // instead. For example, child id 15 with no entity but SKU "A1" found as item 20
                // makes the editor load item 20. Parent rows always use their own id.
                if (parentId>0&&amazonProductListController.GetEntById(prdId,false)==null)
                {
                    string sku=DataConvert.ToString(dataRow.Cells["code"].Value);
                    if (amazonProductListController.GetEntBySKu(sku)!=null)
                    {
                        prdId = amazonProductListController.GetEntBySKu(sku).GetInt("id");
                    }
                }
                amazonEditProductInfoUCL.FillControl(this.nodeInfoDTO.ShopId, (int)this.nodeInfoDTO.SysInfo, prdId,false);
            }
        }

        /// <summary>
        /// 同步上传成功但还没有ASIN的商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsUpdate_Click(object sender, EventArgs e)
        {
            // Fetches this shop's items that still lack an ASIN; with none, only a notice is
            // shown.
            IList<Entity> lstSpItem = amazonProductListController.GetEntSpItemList(nodeInfoDTO.ShopId);
            if (lstSpItem.Count > 0)
            {
                amazonProductListController.ExcCode = "UpdateASIN";
                amazonProductListController.ExcText = "更新商品ASIN";
                amazonProductListController.ExcName = "更新商品ASIN";
                amazonProductListController.CurOpereateInfo = "正在更新商品ASIN，请稍候";
                amazonProductListController.MaxProgress = 100;
                amazonProductListController.AutoChangeProgerss = true;
                amazonProductListController.TimerInterval = 100;

                WaitExcFinishForm waitForm = new WaitExcFinishForm();

                object[] objs = new object[] { lstSpItem, nodeInfoDTO.ShopId };

                // The controller runs the "UpdateASIN" operation with the item list and shop id.
                // It returns a SKU-to-ASIN map as the first result.
                waitForm.BeginExc(amazonProductListController, objs);

                ExcResult rs = waitForm.Tag as ExcResult;
                if (rs == null || rs.ResultList == null || rs.ResultList.Count <= 0)
                {
                    return;
                }

                Dictionary<string, string> dicSkuAndAsin = rs.ResultList[0] as Dictionary<string, string>;
                // The map is written back to storage first, and then the visible rows are patched
                // to match.
                amazonProductListController.UpdataASIN(dicSkuAndAsin, nodeInfoDTO.ShopId);

                // Walks top-level nodes and one level of children, matching each row's code cell
                // against the map's SKU keys. Only the onlinekey cell changes. The link texts keep
                // the values BindGrid set until the next rebind.
                foreach (TreeGridNode nodeRefresh in tgvPrd.Nodes)
                {
                    if (dicSkuAndAsin.ContainsKey(nodeRefresh.Cells["code"].Value.ToString()))
                    {
                        nodeRefresh.Cells["onlinekey"].Value = dicSkuAndAsin[nodeRefresh.Cells["code"].Value.ToString()];
                    }
                    if (nodeRefresh.Nodes != null && nodeRefresh.Nodes.Count > 0)
                    {
                        foreach (TreeGridNode nodeChildRefresh in nodeRefresh.Nodes)
                        {
                            if (dicSkuAndAsin.ContainsKey(nodeChildRefresh.Cells[(int)ProductListFieldsEnum.CODE].Value.ToString()))
                            {
                                nodeChildRefresh.Cells[(int)ProductListFieldsEnum.ONLINEKEY].Value = dicSkuAndAsin[nodeChildRefresh.Cells[(int)ProductListFieldsEnum.CODE].Value.ToString()];
                            }
                        }
                    }
                }

                MessageBox.Show("更新ASIN完成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("当前没有需要更新的商品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        ///  设置工具按钮的状态
        /// </summary>
        public void SetControlsEnabled()
        {
            // Sets the toolbar and editor state from the selection. With nothing selected, batch
            // edit, copy-to, delete and the editor are all off.
            if (tgvPrd.SelectedRows.Count > 0)
            {
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
                {
                    tssbBatch.Enabled = false;
                    tsShopNames.Enabled = false;
                    tsMenuCheckItem.Enabled = false;
                }
                else
                {
                    // The copy-to shop list is rebuilt on each non-empty selection, so its entries
                    // and the current shop suffix stay up to date.
                    InitializetsToolStripShops();
                    
                    tssbBatch.Enabled = true;
                    tsShopNames.Enabled = true;
                    tsMenuCheckItem.Enabled = true;
                }
                // Delete starts enabled and is turned off as soon as any selected row is a child
                // row.
                tsDelete.Enabled = true;


                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    if (DataConvert.ToInt(item.Cells["parentid"].Value) > 0)
                    {
                        tsDelete.Enabled = false;
                        break;
                    }
                }

                // Only the first selected row feeds the editor's associated item list.
                DataGridViewRow row = tgvPrd.SelectedRows[0];

                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
                {
                    amazonEditProductInfoUCL.Enabled = false;
                }
                else
                {
                    amazonEditProductInfoUCL.Enabled = true;
                    int productId = DataConvert.ToInt(row.Cells["id"].Value);
                    string sku = DataConvert.ToString(row.Cells["code"].Value);
                    // Associated products are looked up by both the product id and its SKU, and
                    // handed to the editor before it is filled.
                    amazonEditProductInfoUCL.CurrentKcItemList = productListController.GetAssociatedPrds(productId, sku);
                }
            }
            else
            {
                tssbBatch.Enabled = false;
                tsShopNames.Enabled = false;
                tsDelete.Enabled = false;
                amazonEditProductInfoUCL.Enabled = false;
            }
        }

        #region 选中的几项刷新

        /// <summary>
        /// Re-reads the given products and updates their rows in place. It walks top-level nodes
        /// and one level of children, so every row with a listed id is updated wherever it sits.
        /// Ids with no visible row are ignored. entPrd and operateTypes are scratch values passed
        /// by ref into RefreshNodes.
        /// </summary>
        public void RefreshSpecificRows(List<int> lstPrdIds)
        {
            Dictionary<int, EntityCustom> dicIdAndEntPrd=amazonProductListController.GetSelectedPrdInfo(lstPrdIds, (int)this.SysInfo);
            
            EntityCustom entPrd = null;
            string operateTypes = String.Empty;

            foreach (TreeGridNode nodeRefresh in tgvPrd.Nodes)
            {
                
                RefreshNodes(dicIdAndEntPrd, ref  entPrd, ref  operateTypes, nodeRefresh);
                if (nodeRefresh.Nodes!=null&&nodeRefresh.Nodes.Count>0)
                {
                    foreach (TreeGridNode nodeChild in nodeRefresh.Nodes)
                    {
                        RefreshNodes(dicIdAndEntPrd, ref  entPrd, ref  operateTypes, nodeChild);
                    }
                }
            }
            // Recomputed because refreshed rows can change what the current selection allows.
            SetControlsEnabled();
        }

        /// <summary>
        /// Copies one entity's fields into a node when its id is in the map; other nodes are left
        /// alone. Unlike BindGrid, the status picture here depends on integrity equal to 1. The
        /// node image depends on whether the entity's parentid is positive: 6 or 1 for children, 5
        /// or 0 for parents.
        /// </summary>
        private static void RefreshNodes(Dictionary<int, EntityCustom> dicIdAndEntPrd, ref EntityCustom entPrd, ref string operateTypes, TreeGridNode nodeRefresh)
        {
            int productId = DataConvert.ToInt(nodeRefresh.Cells[(int)ProductListFieldsEnum.ID].Value);
            if (dicIdAndEntPrd.ContainsKey(productId))
            {
                entPrd = dicIdAndEntPrd[productId];
                nodeRefresh.Cells[(int)ProductListFieldsEnum.NAME].Value = entPrd.GetString("name").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.PRICE].Value = DataConvert.ToDecimal(entPrd["price"]);
                nodeRefresh.Cells[(int)ProductListFieldsEnum.NUMS].Value = DataConvert.ToInt(entPrd["nums"]);
                nodeRefresh.Cells[(int)ProductListFieldsEnum.CODE].Value = entPrd.GetString("code").Trim();

                string xjcd = entPrd.GetString("newOrOld").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.NEWOROLD].Value = NetShop.Common.EnumItemManager.GetInstance().GetEnumItemName(SysInfoEnum.Amazon, "xjcd", xjcd);
                nodeRefresh.Cells[(int)ProductListFieldsEnum.STANDARDPRODUCTID].Value = entPrd.GetString("standardProductId").Trim();
                string psfs = entPrd.GetString("fulfillment").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.FULFILLMENT].Value = NetShop.Common.EnumItemManager.GetInstance().GetEnumItemName(SysInfoEnum.Amazon, "psfs", psfs);
                nodeRefresh.Cells[(int)ProductListFieldsEnum.SYSSORTNAME].Value = entPrd.GetString("sysSortName").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.BROWSENODE1].Value = entPrd.GetString("browseNodeName1").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.BROWSENODE2].Value = entPrd.GetString("browseNodeName2").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.KCID].Value = entPrd.GetString("kcItemId").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.ONLINEKEY].Value = entPrd.GetString("onlinekey").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.MODIFYDATE].Value = entPrd.GetDate("modifyDate");
                operateTypes = entPrd.GetString("operateTypes").Trim();
                nodeRefresh.Cells[(int)ProductListFieldsEnum.OPERATETYPES].Value = entPrd.GetString("operateTypes").Trim();

                int integrity = entPrd.GetInt("integrity");
                nodeRefresh.Cells[(int)ProductListFieldsEnum.INTEGRITY].Value = integrity;
                // An integrity value of 1 gives the complete picture; any other value, including
                // 0, gives the incomplete one.
                if (integrity==1)
                {
                    nodeRefresh.Cells[(int)ProductListFieldsEnum.IMAGE].Value = NetShop.Client.Properties.Resources.amazom完整数据;
                    nodeRefresh.Cells[(int)ProductListFieldsEnum.IMAGE].ToolTipText = "完整数据";
                    if (entPrd.GetInt("parentid")>0)
                    {
                        nodeRefresh.ImageIndex = 6;
                    }
                    else
                    {
                        nodeRefresh.ImageIndex = 5;
                    }
                }
                else
                {
                    nodeRefresh.Cells[(int)ProductListFieldsEnum.IMAGE].Value = NetShop.Client.Properties.Resources.amazom不完整数据;
                    nodeRefresh.Cells[(int)ProductListFieldsEnum.IMAGE].ToolTipText = "不完整数据";
                    if (entPrd.GetInt("parentid") > 0)
                    {
                        nodeRefresh.ImageIndex = 1;
                    }
                    else
                    {
                        nodeRefresh.ImageIndex = 0;
                    }
                }
                
                
                // Text color is set both ways here. A row whose operateTypes became empty goes
                // back to black, which BindGrid never sets explicitly.
                if (!String.IsNullOrEmpty(operateTypes))
                {
                    nodeRefresh.DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    nodeRefresh.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }
        #endregion

        /// <summary>
        /// Deletes the selected products after a confirmation that depends on the node state. The
        /// delete mode decided here ("noUpload", "upload" or null) goes to the "DelItemInfo"
        /// operation together with the ids and state. On full success the rows are removed from the
        /// grid instead of rebinding.
        /// </summary>
        private void DeletePrd()
        {
            List<int> lstSelectedPrdIds = new List<int>();
            Dictionary<int, string> itemIds = new Dictionary<int, string>();
            bool isOnline = false;
            // This first call checks the selection and shows the prompt once if nothing is
            // selected, before any state branch runs.
            if (!GetSelectedPrdIds(out itemIds))
            {
                return;
            }
            string deleteMode = null;
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_EDIT)
            {
                if (!GetSelectedPrdIds(out itemIds))
                {
                    return;
                }

                foreach (int key in itemIds.Keys)
                {
                    lstSelectedPrdIds.Add(key);
                   
                        // Any selected row whose state text is anything other than "2" sets
                        // isOnline. That sends the edit-state path through the prompt form instead
                        // of a plain confirmation.
                        if (itemIds[key].Trim() != "2")
                        {
                            isOnline = true;
                        }
                  
                }
                if (isOnline)
                {
                    DeleteProductPromptForm form = new DeleteProductPromptForm();
                    if (form.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    // The prompt form's Tag gives the mode: 0 means "noUpload" and
                    // DeleteMode.Internet means "upload". Any other value leaves deleteMode null.
                    if ((int)form.Tag == 0)
                    {
                        deleteMode = "noUpload";
                    }
                    else if ((DeleteMode)form.Tag == DeleteMode.Internet)
                    {
                        deleteMode = "upload";
                    }
                }
                else
                {
                    DialogResult dialog = MessageBox.Show("商品删除后，将被移动到已删除商品中。您确认要删除选中商品吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button2);

                    if (dialog != DialogResult.OK)
                        return;
                    
                }               
            }
            else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
            {
                if (!GetSelectedPrdIds(out lstSelectedPrdIds))
                {
                    return;
                }

                // In the deleted state the removal is final, so the confirmation defaults to
                // Cancel (Button2).
                DialogResult dialog = MessageBox.Show("商品将被永久删除，此操作不可恢复。您确定要删除选中商品吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button2);

                if (dialog != DialogResult.OK)
                    return;
                
            }
            else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_SELL)
            {
                if (!GetSelectedPrdIds(out lstSelectedPrdIds))
                {
                    return;
                }

                DialogResult dialog = MessageBox.Show("商品删除后，将被移动到已删除商品中。您确认要删除选中商品吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button2);

                if (dialog != DialogResult.OK)
                    return;               
            }
            else
            {
                if (!GetSelectedPrdIds(out lstSelectedPrdIds))
                {
                    return;
                }
                // The remaining states (stock, on sale, online, off sale) always ask through the
                // prompt form.
                DeleteProductPromptForm form = new DeleteProductPromptForm();
                DialogResult result = form.ShowDialog();
                if (result != DialogResult.OK)
                {
                    return;
                }
                if ((int)form.Tag == 0)
                {
                    deleteMode = "noUpload";
                }
                else if ((DeleteMode)form.Tag == DeleteMode.Internet)
                {
                    deleteMode = "upload";
                }
            }
            amazonProductListController.ExcCode = "DelItemInfo";
            amazonProductListController.ExcText = "删除商品";
            amazonProductListController.ExcName = "删除商品";
            amazonProductListController.CurOpereateInfo = "正在删除商品，请稍候";
            amazonProductListController.MaxProgress = 100;
            amazonProductListController.AutoChangeProgerss = true;
            amazonProductListController.TimerInterval = 100;

            WaitExcFinishForm waitForm = new WaitExcFinishForm();

            // lstSelectedPrdIds was filled by whichever branch ran: from the dictionary keys in
            // the edit state, or from GetSelectedPrdIds otherwise.
            object[] objs = new object[] { lstSelectedPrdIds, deleteMode, nodeInfoDTO.ProductState };

            waitForm.BeginExc(amazonProductListController, objs);

            ExcResult rs = waitForm.Tag as ExcResult;
            if (rs == null || rs.ResultList == null || rs.ResultList.Count < 1)
            {
                return;
            }

            // The first result is the number of failed deletions, so zero or less means every
            // product was deleted.
            int delCount = DataConvert.ToInt(rs.ResultList[0]);
            if (delCount <= 0)
            {
                int pID = 0;
                // Removes the child rows of deleted parents first. The index steps back after each
                // removal so the row that moves into slot i is checked too. For example, removing
                // row 4 of 6 makes the old row 5 the new row 4, and it is examined next.
                for (int i = 0; i < tgvPrd.Rows.Count; i++)
                {
                    pID = DataConvert.ToInt(tgvPrd.Rows[i].Cells["parentid"].Value);
                   if (pID>0 &&lstSelectedPrdIds.Contains(pID))
                   {
                       tgvPrd.Rows.Remove(tgvPrd.Rows[i]);
                       i--;
                   }
                }

                // The selected rows themselves are removed last.
                tgvPrd.DeleteSelectedRows();

                // The upload balloon appears only when remote deletion was chosen and some row was
                // not in state "2".
                if (deleteMode == "upload")
                {
                    if (isOnline)
                    {
                        BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                    }
                }
            }
            else
            {
                MessageBox.Show(string.Format("共有{0}个商品删除失败", delCount), "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// In the edit state this is true only when exactly one row is selected and its state is
        /// one of the four listed. It is always false in the waiting-to-sell and deleted states,
        /// and true otherwise.
        /// </summary>
        private bool MenuViewEnabled
        {
            get
            {
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_EDIT)
                {
                    if (tgvPrd.SelectedRows.Count <= 0 || tgvPrd.SelectedRows.Count > 1)
                    {
                        return false;
                    }

                    int state = DataConvert.ToInt(tgvPrd.SelectedRows[0].Cells["state"].Value);
                    //编辑 初始完整数据失败 未知数据 未复核成功
                    if (state == (int)OnlineGoodsstateEnum.Informationnotsufficient || state == (int)OnlineGoodsstateEnum.WaitproCompleteUpload || state == (int)OnlineGoodsstateEnum.NotOperating || state == (int)OnlineGoodsstateEnum.NoPass)
                    {
                        return true;
                    }
                    return false;
                }

                //回收站
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_SELL || this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Uses the same rule as MenuViewEnabled: one selected row in one of the four listed states
        /// when editing, false for the waiting-to-sell and deleted states, true otherwise.
        /// </summary>
        private bool MenuCopyUrlEnabled
        {
            get
            {
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_EDIT)
                {
                    if (tgvPrd.SelectedRows.Count <= 0 || tgvPrd.SelectedRows.Count > 1)
                    {
                        return false;
                    }

                    int state = DataConvert.ToInt(tgvPrd.SelectedRows[0].Cells["state"].Value);
                    //编辑 初始完整数据失败 未知数据 未复核成功
                    if (state == (int)OnlineGoodsstateEnum.Informationnotsufficient || state == (int)OnlineGoodsstateEnum.WaitproCompleteUpload || state == (int)OnlineGoodsstateEnum.NotOperating || state == (int)OnlineGoodsstateEnum.NoPass)
                    {
                        return true;
                    }
                    return false;
                }

                //回收站
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_SELL || this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Uses the same rule again, applied to the download action.
        /// </summary>
        private bool MenuDownloadEnabled
        {
            get
            {
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_EDIT)
                {
                    if (tgvPrd.SelectedRows.Count <= 0 || tgvPrd.SelectedRows.Count > 1)
                    {
                        return false;
                    }

                    int state = DataConvert.ToInt(tgvPrd.SelectedRows[0].Cells["state"].Value);
                    //编辑 初始完整数据失败 未知数据 未复核成功
                    if (state == (int)OnlineGoodsstateEnum.Informationnotsufficient || state == (int)OnlineGoodsstateEnum.WaitproCompleteUpload || state == (int)OnlineGoodsstateEnum.NotOperating || state == (int)OnlineGoodsstateEnum.NoPass)
                    {
                        return true;
                    }
                    return false;
                }

                //回收站
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.WAITE_SELL || this.nodeInfoDTO.ProductState == NodeProductStateEnum.SHOP_DEL)
                {
                    return false;
                }
                return true;
            }
        }

        private void tsMenuSelectAll_Click(object sender, EventArgs e)
        {
            // Select all, inverse selection and clear selection go straight to the tree grid's own
            // helpers; each change then flows through tgvPrd_SelectionChanged.
            tgvPrd.SelectAll();
        }

        private void tsMenuRevertSelect_Click(object sender, EventArgs e)
        {
            tgvPrd.ReverseSelect();
        }

        private void tsMenuClearSelect_Click(object sender, EventArgs e)
        {
            tgvPrd.ClearSelect();
        }

        /// <summary>
        /// Saves the selected products as templates through the "SaveAsProduct" operation. The
        /// first result is an error message, and an empty message means success. On success the
        /// main view switches to this shop's template manager node. The progress settings keep
        /// whatever values an earlier operation left on the shared controller.
        /// </summary>
        private void tsmSaveAsProduct_Click(object sender, EventArgs e)
        {
            if (tgvPrd.SelectedRows.Count > 0)
            {
                int id = 0;
                List<int> lstPrdIds = new List<int>();
                foreach (DataGridViewRow item in tgvPrd.SelectedRows)
                {
                    // Rows with no id cell are skipped, and if no ids are gathered the method
                    // returns before running anything.
                    if (item.Cells["id"] != null)
                    {
                        id = DataConvert.ToInt(item.Cells["id"].Value);
                        lstPrdIds.Add(id);
                    }
                }

                if (lstPrdIds.Count <= 0)
                {
                    return;
                }

                amazonProductListController.ExcCode = "SaveAsProduct";
                amazonProductListController.ExcText = "另存为模版";
                amazonProductListController.ExcName = "另存为模版";
                amazonProductListController.CurOpereateInfo = "正在另存为模版，请稍候";

                WaitExcFinishForm waitForm = new WaitExcFinishForm();

                object[] objs = new object[] { lstPrdIds, nodeInfoDTO.ShopId };

                waitForm.BeginExc(amazonProductListController, objs);

                ExcResult rs = waitForm.Tag as ExcResult;

                if (rs == null || rs.ResultList == null || rs.ResultList.Count <= 0)
                {
                    return;
                }

                string errMessage = DataConvert.ToString(rs.ResultList[0]);
                if (!string.IsNullOrEmpty(errMessage))
                {
                    // The error text is written to the log, and the user sees only a short failure
                    // notice.
                    ExceptionLog.WriteLog(errMessage);
                    MessageBox.Show("另存为模板失败");
                    return;
                }
                else
                {
                    // A new node describing this shop's template manager is passed to
                    // ucl.ManualSelectNode.
                    NodeInfoDTO ni = new NodeInfoDTO();
                    ni.ShopId = this.nodeInfoDTO.ShopId;
                    ni.ShopOptType = NodeShopOptTypeEnum.TEMPLATE_MANAGER;
                    ucl.ManualSelectNode(ni);
                }
            }
            else
            {
                MessageBox.Show("请选择要另存为模版的商品", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// 在库中复制商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuCopy_Click(object sender, EventArgs e)
        {
            if (tgvPrd.SelectedRows.Count > 0)
            {
                ucl.ListProductCopyInfoDTO = new List<ProductCopyInfoDTO>();

                for (int i = 0; i < tgvPrd.SelectedRows.Count; i++)
                {
                    ucl.ProductCopyInfoDTO = new ProductCopyInfoDTO();
                    ucl.ProductCopyInfoDTO.isTmp = false;
                    ucl.ProductCopyInfoDTO.FromShopId = this.nodeInfoDTO.ShopId;
                    ucl.ProductCopyInfoDTO.SpItemId = DataConvert.ToInt(tgvPrd.SelectedRows[i].Cells["id"].Value);

                    // Each record is added to the list and also left in ProductCopyInfoDTO, so
                    // after the loop that property is the last selected row's record.
                    ucl.ListProductCopyInfoDTO.Add(ucl.ProductCopyInfoDTO);
                }
                return;
            }

            MessageBox.Show("请选择要复制的商品", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 粘贴已复制的商品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuPast_Click(object sender, EventArgs e)
        {
            // Pastes the products recorded on MainUCL into this shop through the "PastProduct"
            // operation, then reloads the grid. Nothing happens when no copy list is held.
            bool isOper = false;
            bool isTmp = false;

            #region
            IList<ProductCopyInfoDTO> lstProductCopyInfo = new List<ProductCopyInfoDTO>();
            if (ucl.ListProductCopyInfoDTO != null)
            {

                foreach (ProductCopyInfoDTO item in ucl.ListProductCopyInfoDTO)
                {
                    // isTmp ends up as the last record's flag, and that one value is sent for the
                    // whole batch.
                    isTmp = item.isTmp;
                    lstProductCopyInfo.Add(item);
                }


                amazonProductListController.ExcCode = "PastProduct";
                amazonProductListController.ExcText = "粘贴商品";
                amazonProductListController.ExcName = "粘贴商品";
                amazonProductListController.CurOpereateInfo = "正在粘贴商品，请稍候";
                // Turns off automatic progress on the shared controller. Later operations that set
                // it back to true before running are unaffected.
                amazonProductListController.AutoChangeProgerss = false;

                WaitExcFinishForm waitForm = new WaitExcFinishForm();

                object[] objs = new object[] { lstProductCopyInfo, nodeInfoDTO.ShopId, isTmp, isOper };

                waitForm.BeginExc(amazonProductListController, objs);

                ExcResult rs = waitForm.Tag as ExcResult;

                if (rs == null || rs.ResultList == null || rs.ResultList.Count <= 0)
                {
                    return;
                }


                int errCount = DataConvert.ToInt(rs.ResultList[0]);

                // The first result is the number of products that failed to paste; the grid is
                // reloaded either way.
                if (errCount > 0)
                {
                    MessageBox.Show(string.Format("共有{0}个商品粘贴失败", errCount));
                }


                BindGrid();
                

                // The copy buffer is cleared after every paste run that returned a result, even
                // with failures, so the same products cannot be pasted twice.
                ucl.ProductCopyInfoDTO = null;
                ucl.ListProductCopyInfoDTO = null;
            }
            #endregion
        }

        private void tsMenuDel_Click(object sender, EventArgs e)
        {
            DeletePrd();
        }

        /// <summary>
        /// Restores the selected deleted products through the "RecItemList" operation. The first
        /// result is the failure count. The grid is reloaded only when it is zero; otherwise the
        /// count is shown and the rows stay as they were.
        /// </summary>
        private void tsMenuRec_Click(object sender, EventArgs e)
        {
            List<int> lstSelectedPrdIds = new List<int>();
            if (tgvPrd.SelectedRows.Count > 0)
            {
                for (int i = 0; i < tgvPrd.SelectedRows.Count; i++)
                {
                    lstSelectedPrdIds.Add(DataConvert.ToInt(tgvPrd.SelectedRows[i].Cells["id"].Value));
                }
            }
            else
            {
                MessageBox.Show("请选择要还原的商品！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            amazonProductListController.ExcCode = "RecItemList";
            amazonProductListController.ExcText = "还原商品";
            amazonProductListController.ExcName = "还原商品";
            amazonProductListController.CurOpereateInfo = "正在还原商品，请稍候";
            amazonProductListController.MaxProgress = 100;
            amazonProductListController.AutoChangeProgerss = true;
            amazonProductListController.TimerInterval = 100;

            WaitExcFinishForm waitForm = new WaitExcFinishForm();

            object[] objs = new object[] { lstSelectedPrdIds };

            waitForm.BeginExc(amazonProductListController, objs);

            ExcResult rs = waitForm.Tag as ExcResult;
            if (rs == null || rs.ResultList == null || rs.ResultList.Count < 1)
            {
                return;
            }

            int reccount = DataConvert.ToInt(rs.ResultList[0]);
            if (reccount <= 0)
            {
                BindGrid();
            }
            else
            {
                MessageBox.Show(string.Format("共有{0}个商品还原失败", reccount), "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        

        private void tsAsinComPrices_Click(object sender, EventArgs e)
        {
        }

        private void SelectPrds()
        {
            // Starts a fresh query from the node, so earlier advanced or item-id filters are
            // dropped. The name filter is set only when the box holds text.
            productListQuery = new ProductListQuery();
            productListQuery.ItemState = (int)nodeInfoDTO.ProductState;
            productListQuery.ShopId = nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)nodeInfoDTO.SysInfo;
            IList<int> list = new List<int>();
            if (nodeInfoDTO.ShopSortId != 0)
            {
                list.Add(nodeInfoDTO.ShopSortId);
            }

            productListQuery.ShopSort = list;
            productListQuery.ColunmSortSQL = colunmSortSQl;
            string name = txtItemName.Text.Trim();
            if (!string.IsNullOrEmpty(name))
            {
                productListQuery.Name = name;
            }
            BindGrid();
            // Focus moves off the search box after the reload.
            myToolStrip1.Focus();
        }

        /// <summary>
        /// Filters the current query either by item id (when targetId is given) or by name, in
        /// which case the search box is filled to match. Other query fields carry over. spName is
        /// stored for later use.
        /// </summary>
        public void GetSpName(string spName, string targetId)
        {
            this.spName = spName;
            if (!string.IsNullOrEmpty(targetId))
            {
                productListQuery.ItemId = targetId;
            }
            else
            {
                productListQuery.Name = spName;
                txtItemName.Text = spName;
            }
            BindGrid();
        }

        /// <summary>
        /// Empties the search box only; the active query keeps its filters until the next search or
        /// refresh.
        /// </summary>
        public void ClearCondition()
        {
            txtItemName.Text = "";
        }

        /// <summary>
        /// Header cell that draws its base header and then an image on top. GetValue returns null,
        /// so the header shows no text of its own, only the image.
        /// </summary>
        internal class AttachmentColumnHeader : DataGridViewColumnHeaderCell
        {
            public Image _image;

            public AttachmentColumnHeader(Image img)
            {
                _image = img;
            }

            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                // The image is drawn at a fixed offset of 4 pixels across and 2 down from the
                // cell's top left, after the base painting, so it sits over the background.
                graphics.DrawImage(_image, cellBounds.X + 4, cellBounds.Y + 2);
            }

            protected override object GetValue(int rowIndex)
            {
                return null;
            }
        }
    }
}
