/*
 * Shows one shop's products as a two-level tree grid, with parent rows and their child rows, and
 * puts a product editor in the lower split panel. The tab that hosts it supplies a NodeInfoDTO
 * through its Tag, and that node decides the query filters, which toolbar and context-menu items
 * are enabled, and how delete behaves. Every server call sets an ExcCode on a controller and runs
 * it inside a WaitExcFinishForm, then reads the ExcResult from the form's Tag. Selection changes
 * load the selected child product into the editor. Edits, batch edits, deletes and shelf changes
 * either patch grid rows in place or rebuild the grid through BindGrid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.Controls;

using AdvancedDataGridView;
namespace NetShop.Client
{
    /// <summary>
    /// 商品列表
    /// </summary>
    public partial class ObdeVioProductListUCL : BaseUC, ITabUCL, IProductList, IBatchEdit
    {
        //获取商品数据的Presenter
        private ProductListController productListController = null;
        /// <summary>
        /// Assigned in the constructor but not read by any method in this class.
        /// </summary>
        private DownloadTaskController downloadController = null;

        /// <summary>
        /// Shared filter for BindGrid. RefreshTab and GetSpName change fields on the current
        /// instance and keep the rest, while InitializeControls, SelectPrds and the advanced query
        /// replace it completely.
        /// </summary>
        private ProductListQuery productListQuery = new ProductListQuery();   //查询条件
        /// <summary>
        /// One controller serves several operations: the ExcCode chooses what it runs (GetPrdInfo,
        /// DelItemInfo, RecItemList, EnlistItem), so each caller sets the code and progress
        /// settings just before calling BeginExc.
        /// </summary>
        private ObdeVioProductListController controller = null;
        private DownloadDetailController downloadDetailPresenter = null;
        /// <summary>
        /// Set by GetSpName; nothing else in this class reads it.
        /// </summary>
        private string spName = null;                  //节点名称

        /// <summary>
        /// Fetched once in the constructor from MainUCL.GetMainUCL().
        /// </summary>
        private MainUCL ucl = null;
        /// <summary>
        /// Scratch field for BindGrid: holds the top-level node built for the current group so that
        /// the group's child rows can be attached under it.
        /// </summary>
        private TreeGridNode node = null;
        private TreeGridNode nodeChild = null;
        /// <summary>
        /// True while BindGrid fills the grid, so tgvPrd_SelectionChanged ignores the selection
        /// events that the rebuild raises.
        /// </summary>
        private bool isAutoSelect = false;
        /// <summary>
        /// Null whenever the control is not hosted directly in a FATabStripItem, and nodeInfoDTO
        /// then returns null as well.
        /// </summary>
        private FATabStripItem faTabStripItem
        {
            get
            {
                return this.Parent as FATabStripItem;
            }

        }

        /// <summary>
        /// Builds the controllers, connects the batch-edit button and the editor's events, and
        /// loads the node icons that BindGrid refers to by index.
        /// </summary>
        public ObdeVioProductListUCL()
        {
            InitializeComponent();

            txtItemName.Tag = true;

            ucl = MainUCL.GetMainUCL();

            // Adds the extra checkbox column to the grid, alongside the designer's columns.
            tgvPrd.AddCheckBoxColumn();
            productListController = new ProductListController();
            downloadController = new DownloadTaskController();
            controller = new ObdeVioProductListController();
            // The batch-edit button calls back into this control through IBatchEdit to learn the
            // selected products, and it raises batchEditFinish after the edit so the affected rows
            // can be patched.
            tssbBatch.BatchEdit = this;
            downloadDetailPresenter = new DownloadDetailController();
            tssbBatch.batchEditFinish += new QQBatchEditFinishEventHandler(tssbBatch_batchEditFinish);
            // The context-menu item reuses the batch button's own drop-down, so both places offer
            // the same batch actions.
            tsMenuBatchEdit.DropDown = tssbBatch.cmsBatchEdit;
            // After the editor saves a product, only that product's row is refreshed, not the
            // whole grid.
            obdeVioEditProductInfoUCL1.EditPrdInfoSuccess += new EditPrdInfoSuccessEventHandler(obdeVioEditProductInfoUCL_EditPrdInfoSuccess);

            obdeVioEditProductInfoUCL1.ChangeControlsLocation(true);

            // Loads one strip per resource into the image list with magenta as the transparent
            // colour. BindGrid uses index 0 for top-level rows and index 1 for rows under a
            // parent.
            this.imageStrip.ImageSize = new Size(16, 16);
            this.imageStrip.TransparentColor = Color.Magenta;
            this.imageStrip.ImageSize = new Size(16, 16);
            this.imageStrip.Images.AddStrip(Properties.Resources.newGroupPostIcon);
            this.imageStrip.Images.AddStrip(Properties.Resources.工作区_新建);
            this.imageStrip.Images.AddStrip(Properties.Resources.起始页_失败);
            this.tgvPrd.ImageList = imageStrip;

        }

        /// <summary>
        /// The handler is attached only after ClearSelection, so clearing the initial selection
        /// does not reach tgvPrd_SelectionChanged while nodeInfoDTO may not be available yet.
        /// </summary>
        private void ObdeVioProductListUCL_Load(object sender, EventArgs e)
        {
            this.tgvPrd.ClearSelection();
            this.tgvPrd.SelectionChanged += new EventHandler(this.tgvPrd_SelectionChanged);
            // Fixing Panel2 means that resizing the control resizes the grid panel and keeps the
            // editor panel's height.
            splPrd.FixedPanel = FixedPanel.Panel2;
        }

        /// <summary>
        /// 改变详情的高度
        /// </summary>
        private void ProductListUCL_SizeChanged(object sender, EventArgs e)
        {
            // Keeps about 410 pixels for the editor below the splitter. For a height of 683 the
            // splitter goes to 273. At 410 or less the splitter is left where it is.
            if (this.Height > 410)
            {
                splPrd.SplitterDistance = this.Height - 410;
            }
        }

        #region IProductList 成员

        /// <summary>
        /// Called by the editor after a successful save, with the saved product's id.
        /// </summary>
        private void obdeVioEditProductInfoUCL_EditPrdInfoSuccess(int prdId)
        {
            RefreshSpecificRows(new List<int>() { prdId });

            // 提示类别操作
            BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
        }

        /// <summary>
        /// Re-reads only the given product ids and updates their operateTypes cell and text colour
        /// in place, so the selection and expand state are kept.
        /// </summary>
        public void RefreshSpecificRows(List<int> lstPrdIds)
        {
            // Returns a map from product id to entity. Ids that the grid does not contain are
            // ignored further down.
            Dictionary<int, EntityCustom> dicIdAndEntPrd = controller.GetSelectedPrdInfo(lstPrdIds, (int)GetSysId());//Entity[0] 商品详情
            EntityCustom entPrd = null;
            string operateTypes = string.Empty;
            // Walks top-level nodes and their direct children only. That matches the two levels
            // BindGrid builds.
            foreach (TreeGridNode row in tgvPrd.Nodes)
            {
                RefreshNodes(dicIdAndEntPrd, ref entPrd, ref operateTypes, row);
                if (row.Nodes != null && row.Nodes.Count > 0)
                {
                    foreach (TreeGridNode child in row.Nodes)
                    {
                        RefreshNodes(dicIdAndEntPrd, ref entPrd, ref operateTypes, child);
                    }
                }
            }

            // Re-applies the button states, because the row colour and operateTypes may have
            // changed.
            SetControlsEnabled();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshTab()
        {
            // Updates the existing query instead of replacing it, so fields set elsewhere (for
            // example ItemId or advanced-query fields) stay unless they are overwritten here.
            productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;

            IList<int> lstShopSort = new List<int>();
            // A ShopSortId of 0 means no category filter, so the list stays empty.
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                lstShopSort.Add(this.nodeInfoDTO.ShopSortId);
            }
            productListQuery.ShopSort = lstShopSort;

            // When a name is typed, any ItemId filter is cleared so the search is by name only.
            if (!string.IsNullOrEmpty(txtItemName.Text.Trim()))
            {
                productListQuery.ItemId = "";

            }
            // Name is set on every call, including to an empty string when the box is blank.
            productListQuery.Name = this.txtItemName.Text.Trim();
            BindGrid();
        }

        /// <summary>
        /// Matches a single node against the fetched entities and, on a hit, copies operateTypes
        /// and colours the row: blue when operateTypes is non-empty, black when it is empty. The
        /// ref parameters are only scratch values shared by all nodes.
        /// </summary>
        private static void RefreshNodes(Dictionary<int, EntityCustom> dicIdAndEntPrd, ref EntityCustom entPrd, ref string operateTypes, TreeGridNode node)
        {
            // Cell index 2 is read as the product id, the same index that BindGrid writes the id
            // to for child rows. Inserting or reordering columns changes which cell this reads.
            int prdId = DataConvert.ToInt(node.Cells[2].Value);//类别
            if (dicIdAndEntPrd.ContainsKey(prdId))
            {
                entPrd = dicIdAndEntPrd[prdId];
                operateTypes = entPrd.GetString("operateTypes");
                node.Cells["operateTypes"].Value = operateTypes;
                // A non-empty operateTypes marks a product with local changes that are still
                // pending, and it is shown in blue.
                if (!string.IsNullOrEmpty(operateTypes))
                {
                    node.DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    node.DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// 绑定Grid
        /// </summary>
        private void BindGrid()
        {
            #region wait
            // Runs the GetPrdInfo operation with productListQuery as its single argument. BeginExc
            // shows the wait form until the work ends, and the form's Tag then holds the
            // ExcResult.
            controller.ExcCode = "GetPrdInfo";
            controller.ExcText = "获取商品列表";
            controller.ExcName = "获取商品列表";
            controller.CurOpereateInfo = "正在获取商品列表，请稍候";
            controller.MaxProgress = 100;
            controller.AutoChangeProgerss = true;
            controller.TimerInterval = 100;
            WaitExcFinishForm wait = new WaitExcFinishForm();
            object[] parm = new object[] { productListQuery };
            wait.BeginExc(controller, parm);

            #endregion
            ExcResult result = wait.Tag as ExcResult;
            // With no result, or an empty one, the method returns here and the existing rows stay
            // on screen.
            if (result == null || result.ResultList == null || result.ResultList.Count <= 0)
            {
                return;
            }

            DataTable dt = result.ResultList[0] as DataTable;
            // Turned on before the grid is cleared, because clearing and adding rows raise
            // selection events.
            isAutoSelect = true;
            string editFlag = string.Empty;
            // Both the tree's node list and the underlying rows are cleared before rebuilding.
            this.tgvPrd.Nodes.Clear();
            this.tgvPrd.Rows.Clear();

            this.tgvPrd.SuspendLayout();
            this.tgvPrd.ClearSelection();

            // Groups rows by product family. A top-level row (parentid <= 0) is keyed by its own
            // id, and a child row by its parentid. Example: rows id 5/parent 0, id 7/parent 5 and
            // id 8/parent 5 all end up in the list for key 5, in data-table order, whichever of
            // them comes first.
            Dictionary<int, List<DataRow>> dicPId = new Dictionary<int, List<DataRow>>();
            List<DataRow> lstPrd;
            foreach (DataRow dr in dt.Rows)
            {
                lstPrd = new List<DataRow>();
                // A new list is created on every pass, but it is stored only when the key is new.
                // Otherwise the row is appended to the list that already exists.
                if (DataConvert.ToInt(dr["parentid"]) <= 0)
                {
                    if (!dicPId.ContainsKey(DataConvert.ToInt(dr["id"])))
                    {
                        lstPrd.Add(dr);
                        dicPId.Add(DataConvert.ToInt(dr["id"]), lstPrd);
                    }
                    else
                    {
                        dicPId[DataConvert.ToInt(dr["id"])].Add(dr);
                    }
                }
                else
                {

                    // A child can come before its parent in the table. The key is then created
                    // from the child, and the parent row is appended to it later.
                    if (!dicPId.ContainsKey(DataConvert.ToInt(dr["parentid"])))
                    {
                        lstPrd.Add(dr);
                        dicPId.Add(DataConvert.ToInt(dr["parentid"]), lstPrd);
                    }
                    else
                    {
                        dicPId[DataConvert.ToInt(dr["parentid"])].Add(dr);
                    }

                }
            }

            // Bold font for the names on parent rows.
            Font bold = new Font(this.tgvPrd.DefaultCellStyle.Font, FontStyle.Bold);

            // Each group becomes one top-level node plus its children. Groups come out in the
            // dictionary's own enumeration order.
            foreach (int iKey in dicPId.Keys)
            {
                if (dicPId[iKey].Count > 0)
                {
                    // Reset for every group, so that children of a group with no parent row do not
                    // attach to the previous group's node.
                    node = null;

                    // First pass: find the row whose id equals the key, which is the parent row,
                    // and build the top-level node from it. Only the first match is used.
                    foreach (DataRow dr in dicPId[iKey])
                    {
                        if (iKey == DataConvert.ToInt(dr["id"]))
                        {
                            node = this.tgvPrd.Nodes.Add();
                            node.ImageIndex = 0;
                            node.Cells["name"].Style.Font = bold;
                            node.Cells["id"].Value = dr["id"];
                            node.Cells["state"].Value = DataConvert.ToString(dr["state"]);
                            // The view link and showUrl are filled only when this row itself has a
                            // parent. On an ordinary top-level row both stay blank, so clicking
                            // view does nothing.
                            if (DataConvert.ToInt(dr["parentid"]) > 0)
                            {
                                node.Cells["view"].Value = "查看";
                                node.Cells["showUrl"].Value = DataConvert.ToString(dr["skuId"]);
                            }
                            else
                            {
                                node.Cells["view"].Value = "";
                                node.Cells["showUrl"].Value = "";
                            }
                            // Parent rows show spuinfo as the name, with '|' separators replaced
                            // by commas. Their SKU-level columns are left blank.
                            string tempName = DataConvert.ToString(dr["spuinfo"]);
                            tempName = tempName.Replace('|', ',');
                            node.Cells["name"].Value = tempName;
                            node.Cells["skusaleinfo"].Value = string.Empty;
                            node.Cells["spuid"].Value = DataConvert.ToString(dr["spuId"]);
                            node.Cells["skuid"].Value = DataConvert.ToString(dr["skuid"]);
                            node.Cells["code"].Value = string.Empty;
                            node.Cells["shopsortinfo"].Value = string.Empty;
                            node.Cells["price"].Value = string.Empty;
                            node.Cells["nums"].Value = string.Empty;
                            node.Cells["modifyDate"].Value = DataConvert.ToDateTime(dr["modifytime"]);
                            node.Cells["operateTypes"].Value = dr["operateTypes"].ToString();
                            editFlag = DataConvert.ToString(dr["operateTypes"]);
                            // A non-empty operateTypes shows the row in blue, as RefreshNodes
                            // does.
                            if (!string.IsNullOrEmpty(editFlag))
                            {
                                node.DefaultCellStyle.ForeColor = Color.Blue;
                            }
                            node.Cells["parentId"].Value = DataConvert.ToInt(dr["parentid"]);
                            break;
                        }
                    }

                    // Second pass: every row in the group whose id differs from the key becomes a
                    // child node.
                    foreach (DataRow dr in dicPId[iKey])
                    {
                        nodeChild = null;
                        #region 构建子节点
                        if (iKey != DataConvert.ToInt(dr["id"]))
                        {
                            // When the group has no parent row in the result, its rows are added
                            // as top-level nodes with the parent icon instead of being dropped.
                            if (node != null)
                            {
                                nodeChild = node.Nodes.Add();
                                nodeChild.ImageIndex = 1;
                            }
                            else
                            {
                                nodeChild = this.tgvPrd.Nodes.Add();
                                nodeChild.ImageIndex = 0;
                            }
                            // These positional indexes address the same columns that the parent
                            // branch fills by name: 2 id, 3 state, 4 view, 5 name, 6 sale info, 7
                            // spuId, 8 skuId, 9 code, 10 category, 11 price, 12 limit, 13 modify
                            // date, 14 operateTypes, 15 parentId, 16 showUrl.
                            nodeChild.Cells[2].Value = dr["id"];
                            nodeChild.Cells[3].Value = DataConvert.ToString(dr["state"]);
                            // The view link needs both a parent and a skuId. The skuId is stored
                            // in showUrl and used later by tgvPrd_CellMouseDown.
                            if (DataConvert.ToInt(dr["parentid"]) > 0 && !string.IsNullOrEmpty(DataConvert.ToString(dr["skuId"])))
                            {
                                nodeChild.Cells[4].Value = "查看";
                                nodeChild.Cells[16].Value = DataConvert.ToString(dr["skuId"]);
                            }
                            else
                            {
                                nodeChild.Cells[4].Value = "";
                                nodeChild.Cells[16].Value = "";
                            }
                            nodeChild.Cells[5].Value = DataConvert.ToString(dr["skuTitle"]);
                            nodeChild.Cells[6].Value = DataConvert.ToString(dr["skuInfo"]);
                            nodeChild.Cells[7].Value = DataConvert.ToString(dr["spuId"]);
                            nodeChild.Cells[8].Value = DataConvert.ToString(dr["skuid"]);
                            nodeChild.Cells[10].Value = DataConvert.ToString(dr["shopSortNames"]);
                            nodeChild.Cells[9].Value = DataConvert.ToString(dr["skuLocalCode"]);
                            // marketPrice is in hundredths and is shown with two decimals: 12345
                            // becomes "123.45" (grouping separators follow the current culture).
                            nodeChild.Cells[11].Value = (DataConvert.ToDouble(dr["marketPrice"]) / 100).ToString("N2");
                            nodeChild.Cells[12].Value = DataConvert.ToInt(dr["buyLimit"]);
                            nodeChild.Cells[13].Value = DataConvert.ToDateTime(dr["modifytime"]);
                            nodeChild.Cells[14].Value = dr["operateTypes"].ToString();
                            editFlag = DataConvert.ToString(dr["operateTypes"]);
                            if (!string.IsNullOrEmpty(editFlag))
                            {
                                nodeChild.DefaultCellStyle.ForeColor = Color.Blue;
                            }
                            nodeChild.Cells[15].Value = DataConvert.ToInt(dr["parentid"]);
                        }

                        #endregion
                    }
                }
            }
            // Renumbers the row headers once the whole tree has been built.
            this.tgvPrd.ResumeLayout();
            this.tgvPrd.SortRowHeaderIndex();

            // Leaves nothing selected before isAutoSelect is turned off, so the first user click
            // is the first selection the handler sees.
            this.tgvPrd.ClearSelection();
            isAutoSelect = false;

            // The editor is emptied because no row is selected after a rebuild.
            obdeVioEditProductInfoUCL1.ClearData();
            SetControlsEnabled();
        }

        /// <summary>
        /// 设置控件可用状态
        /// </summary>
        /// <returns></returns>
        private void SetControlsEnabled()
        {
            // With a selection, the shelf button's caption and icon follow the node state.
            // tsOnsell_Click reads that caption to choose between putting products on the shelf
            // and taking them off.
            if (this.tgvPrd.SelectedRows.Count > 0)
            {
                // Products in the InShelf node can only be taken off the shelf, and products in
                // the OffShelf node can only be put on. In any other state the button is disabled.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.InShelf)
                {
                    this.tsOnsell.Image = Properties.Resources.工作区_下架;
                    this.tsOnsell.Text = "下架";
                    this.tsOnsell.Enabled = true;
                }
                else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.OffShelf)
                {
                    this.tsOnsell.Image = Properties.Resources.工作区_上架;
                    this.tsOnsell.Text = "上架";
                    this.tsOnsell.Enabled = true;
                }
                else
                {
                    this.tsOnsell.Enabled = false;
                }

                // Batch edit is not offered in the Deleted node.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.Deleted)
                {
                    tssbBatch.Enabled = false;
                }
                else
                {
                    tssbBatch.Enabled = true;
                }

                this.tsDelete.Enabled = true;
                DataGridViewRow row = this.tgvPrd.SelectedRows[0];

                // The editor is enabled here, but tgvPrd_SelectionChanged disables it again when
                // the first selected row is a parent row.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.Deleted)//已删除商品只能查看，不能编辑
                {
                    obdeVioEditProductInfoUCL1.Enabled = false;
                }
                else
                {
                    obdeVioEditProductInfoUCL1.Enabled = true;

                }
            }
            else
            {
                // With no selection the caption is still set for the node, so it is correct for
                // the next selection, while every action button is disabled.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.InShelf)
                {
                    this.tsOnsell.Text = "下架";
                }
                else if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.OffShelf)
                {
                    this.tsOnsell.Text = "上架";
                }
                this.tssbBatch.Enabled = false;
                this.tsDelete.Enabled = false;
                
                this.obdeVioEditProductInfoUCL1.Enabled = false;
                this.tsOnsell.Enabled = false;
  
            }
        }

        /// <summary>
        /// Runs each time the context menu opens and sets its items from the node state and the
        /// current selection. For states not handled below, the items keep whatever they were last
        /// set to.
        /// </summary>
        private void ChangeDisplayMenu()
        {
            // In the All node, upload is enabled when any selected child row (parentid > 0) has
            // pending operateTypes or has a state value of 2. Restore stays off.
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.All)//全部
            {
                this.tsMenuBatchEdit.Enabled = true;

                this.tsMenuDel.Enabled = true;
                this.tsMenuRec.Enabled = false;
                this.tsUpdatePro.Enabled = false;
                int state;
                // The delete and restore flags set again on each pass have the same values as
                // those set before the loop. Only the upload check depends on the rows.
                foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
                {
                    state = DataConvert.ToInt(row.Cells["state"].Value);
                    this.tsMenuRec.Enabled = false;
                    this.tsMenuDel.Enabled = true;
                    if (DataConvert.ToInt(row.Cells["parentid"].Value) > 0)
                    {
                        if (!string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()))
                        {
                            this.tsUpdatePro.Enabled = true;
                        }
                        if (state == 2)
                        {
                            this.tsUpdatePro.Enabled = true;
                        }
                    }
                }
            }
            // In the HaveFailed node, upload is enabled no matter which rows are selected.
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.HaveFailed)//上传失败
            {
                this.tsMenuBatchEdit.Enabled = true;

                this.tsMenuRec.Enabled = false;
                this.tsUpdatePro.Enabled = true;
                this.tsMenuDel.Enabled = true;
                foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
                {
                    this.tsMenuDel.Enabled = true;
                    this.tsMenuRec.Enabled = false;
                    if (DataConvert.ToInt(row.Cells["parentid"].Value) > 0)
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }
            // In the Deleted node, restore is enabled and batch edit is disabled. Upload is
            // enabled only for a selected child row with pending operateTypes.
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.Deleted)
            {
                this.tsMenuBatchEdit.Enabled = false;

                this.tsMenuRec.Enabled = true;
                this.tsUpdatePro.Enabled = false;
                this.tsMenuDel.Enabled = true;
                foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
                {
                    this.tsMenuRec.Enabled = true;
                    this.tsMenuDel.Enabled = true;
                    if (DataConvert.ToInt(row.Cells["parentid"].Value) > 0 && !string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }
            // InDraft, OffReview, InShelf and OffShelf share one rule: batch edit and delete are
            // on, restore is off, and upload is enabled only when a selected child row has pending
            // operateTypes.
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.InDraft || this.nodeInfoDTO.ProductState == NodeProductStateEnum.OffReview)
            {
                this.tsMenuBatchEdit.Enabled = true;

                this.tsMenuRec.Enabled = false;
                this.tsUpdatePro.Enabled = false;
                this.tsMenuDel.Enabled = true;
                foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
                {
                    this.tsMenuRec.Enabled = false;
                    this.tsMenuDel.Enabled = true;
                    if (DataConvert.ToInt(row.Cells["parentid"].Value) > 0 && !string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.InShelf)
            {
                this.tsMenuBatchEdit.Enabled = true;

                this.tsMenuRec.Enabled = false;
                this.tsUpdatePro.Enabled = false;
                this.tsMenuDel.Enabled = true;
                foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
                {
                    this.tsMenuRec.Enabled = false;
                    this.tsMenuDel.Enabled = true;
                    if (DataConvert.ToInt(row.Cells["parentid"].Value) > 0 && !string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }
            if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.OffShelf)//已下架
            {
                this.tsMenuBatchEdit.Enabled = true;

                this.tsMenuRec.Enabled = false;
                this.tsUpdatePro.Enabled = false;
                this.tsMenuDel.Enabled = true;
                foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
                {
                    this.tsMenuRec.Enabled = false;
                    this.tsMenuDel.Enabled = true;
                    if (DataConvert.ToInt(row.Cells["parentid"].Value) > 0 && !string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()))
                    {
                        this.tsUpdatePro.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Public form used by the batch-edit button and the shop-doctor check. It returns child
        /// rows only.
        /// </summary>
        public bool GetSelectedPrdIds(out List<int> lstPrdIds)
        {
            return GetSelectedPrdIds(out lstPrdIds, false);
        }

        /// <summary>
        /// Collects the ids of selected rows from every grid row. With hasPrarent false, rows with
        /// parentid &lt;= 0 are skipped, so selecting only a parent row gives an empty list.
        /// </summary>
        private bool GetSelectedPrdIds(out List<int> lstPrdIds, bool hasPrarent)
        {
            lstPrdIds = new List<int>();
            int prdId = 0;

            for (int i = 0; i < tgvPrd.Rows.Count; i++)
            {
                if (tgvPrd.Rows[i].Selected)
                {
                    int parentid = DataConvert.ToInt(tgvPrd.Rows[i].Cells["parentid"].Value);
                    prdId = DataConvert.ToInt(tgvPrd.Rows[i].Cells["id"].Value);
                    if (!hasPrarent)
                    {
                        if (parentid > 0)
                        {
                            lstPrdIds.Add(prdId);
                        }
                    }
                    else
                    {
                        lstPrdIds.Add(prdId);
                    }
                }
            }

            // On an empty result the user is told to select products and false is returned.
            // Callers return at once when they get false.
            if (lstPrdIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns selected ids with the text of their state cell, parent rows included. A repeated
        /// id keeps its first state. DeletePrd compares these states with the OffReview value.
        /// </summary>
        public bool GetSelectedPrdIds(out Dictionary<int, string> itemIds)
        {
            itemIds = new Dictionary<int, string>();
            int prdId = 0;
            string state = "";
            foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
            {
                prdId = DataConvert.ToInt(row.Cells["id"].Value);
                state = row.Cells["state"].Value.ToString();
                if (!itemIds.ContainsKey(prdId))
                {
                    itemIds.Add(prdId, state);
                }
            }
            if (itemIds.Count == 0)
            {
                MessageBox.Show("请先勾选商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Taken from the tab's node, so it needs nodeInfoDTO to be present.
        /// </summary>
        public int ShopId
        {
            get { return this.nodeInfoDTO.ShopId; }
        }

        /// <summary>
        ///  获取当前系统信息
        /// </summary>
        /// <returns></returns>
        public SysInfoEnum GetSysId()
        {
            // Returns the same enum value whatever the node's SysInfo. Both RefreshSpecificRows
            // and the SysInfo property rely on it.
            return SysInfoEnum.QQ;
        }

        #endregion

        /// <summary>
        /// Read again from the parent tab's Tag on every access, so it follows whatever node the
        /// hosting tab currently carries.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO//商品列表的初始参数，节点信息
        {
            get
            {
                // Returns null when the control is not placed directly in a tab item.
                if (faTabStripItem == null)
                {
                    return null;
                }
                return this.faTabStripItem.Tag as NodeInfoDTO;
            }
        }

        #region ITabUCL 成员

        /// <summary>
        /// 清空查询条件
        /// </summary>
        public void ClearCondition()
        {
            // Clears only the name box. productListQuery keeps its current fields until the next
            // query is built.
            txtItemName.Text = "";
        }
        /// <summary>
        /// 绑定商品列表
        /// </summary>
        public void InitializeControls()
        {
            // Starts from a new query. Unlike RefreshTab, ShopSort is assigned only when a
            // category is set and otherwise keeps the query's default.
            productListQuery = new ProductListQuery();
            productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;
            IList<int> lstShopSort = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                lstShopSort.Add(this.nodeInfoDTO.ShopSortId);
                productListQuery.ShopSort = lstShopSort;
            }
            obdeVioEditProductInfoUCL1.InitializeByShopIdAndSysId(this.nodeInfoDTO.ShopId, 5);
            //如果所选的商品属性是[已删除]，则编辑商品的状态置为不可编辑
            if (nodeInfoDTO.ProductState == NodeProductStateEnum.Deleted)
            {
                // The editor is locked when the node holds deleted products.
                obdeVioEditProductInfoUCL1.SetControlEnable(false);
            }
            else
            {
                obdeVioEditProductInfoUCL1.SetControlEnable(true);
            }
    
            BindGrid();
        }

        /// <summary>
        /// Opens the list filtered to one item and loads that item into the editor at once, reading
        /// the item id as the product id.
        /// </summary>
        public void InitializeControlsByItemId(string itemId)
        {
            productListQuery = new ProductListQuery();
            productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;
            IList<int> lstShopSort = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                lstShopSort.Add(this.nodeInfoDTO.ShopSortId);
                productListQuery.ShopSort = lstShopSort;
            }
            // itemId is passed to the query as a string and to FillControl converted to an int. A
            // value that does not parse gives whatever DataConvert.ToInt returns for it.
            productListQuery.ItemId = itemId;
            obdeVioEditProductInfoUCL1.FillControl(this.nodeInfoDTO.ShopId, (int)this.nodeInfoDTO.SysInfo, DataConvert.ToInt(itemId), false);
            BindGrid();
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        private void SelectPrds()
        {
            // Builds a fresh query from the node, so an earlier advanced-query or ItemId filter is
            // discarded. Name is set only when the box holds text after trimming.
            productListQuery = new ProductListQuery();
            productListQuery.ItemState = (int)this.nodeInfoDTO.ProductState;
            productListQuery.ShopId = this.nodeInfoDTO.ShopId;
            productListQuery.SysId = (int)this.nodeInfoDTO.SysInfo;

            IList<int> lstShopSort = new List<int>();
            if (this.nodeInfoDTO.ShopSortId != 0)
            {
                lstShopSort.Add(this.nodeInfoDTO.ShopSortId);
            }
            productListQuery.ShopSort = lstShopSort;
            string textName = txtItemName.Text.Trim();
            if (!string.IsNullOrEmpty(textName))
            {
                productListQuery.Name = textName;

            }
            BindGrid();
            // Focus moves to the toolbar after the search.
            myToolStrip1.Focus();
        }

        /// <summary>
        /// With a target id, the existing query is narrowed by ItemId and the name is left as it
        /// was. Without one, the given name is applied to both the query and the search box.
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
                this.txtItemName.Text = spName;
            }
            BindGrid();
        }
        private void tssbNew_Click(object sender, EventArgs e)
        {
            //弹出新建/修改/复制商品窗口

            ProductOrPrdTmpForm formPrdOrTmp = new ProductOrPrdTmpForm(false, ProductAndTmpTypeEnum.NewProduct);
            // The shop selector is set to this tab's shop and locked, so a new product is created
            // for that shop.
            formPrdOrTmp.InitializeByShopId(this.nodeInfoDTO.ShopId);
            formPrdOrTmp.ChangeCmbShopEnabled(false);
            // Returns without showing the dialog when initialisation has already marked it to
            // close.
            if (formPrdOrTmp.IsCloseForm)
            {
                return;
            }
            // On OK the whole grid is rebuilt with the current query, so the new product appears.
            if (formPrdOrTmp.ShowDialog() == DialogResult.OK)
            {
                BindGrid();
                formPrdOrTmp.ShowBalloonTip();
            }

        }

        /// <summary>
        /// The toolbar delete button and the context-menu delete both go through DeletePrd.
        /// </summary>
        private void tsDelete_Click(object sender, EventArgs e)
        {
            DeletePrd();
        }

        /// <summary>
        /// 下载商品
        /// </summary>
        private void tsDownloadItem_Click(object sender, EventArgs e)
        {
            // Opens the download dialog preset for this tab's shop.
            DownloadTaskForm d = new DownloadTaskForm();
            d.SelectDownloadShopAndType(1, ShopId);
            d.ShowDialog();
        }

        private void tsQuerySearch_Click(object sender, EventArgs e)
        {
            // The advanced-query dialog is opened for the current node's state, system and shop.
            ObdeVioProductQuerySetForm setForm = new ObdeVioProductQuerySetForm(this.nodeInfoDTO.ProductState, this.nodeInfoDTO.SysInfo, this.nodeInfoDTO.ShopId);
            DialogResult result = setForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                productListQuery = new ProductListQuery();
                // Replaces the query with the one the dialog left in its Tag, and the grid is
                // rebuilt from it.
                productListQuery = (ProductListQuery)setForm.Tag;

                setForm.Close();

                this.BindGrid();
            }
        }

        /// <summary>
        /// 执行查询方法
        /// </summary>
        private void tsddbSelect_ButtonClick(object sender, EventArgs e)
        {
            SelectPrds();
        }

        /// <summary>
        /// The menu items are computed when the menu opens, so they reflect the selection at that
        /// moment.
        /// </summary>
        private void cmsPrdList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ChangeDisplayMenu();
        }

        /// <summary>
        /// Queues an upload task for the selected child products. The ids and the content type are
        /// collected only once a selected row with pending operateTypes is found.
        /// </summary>
        private void tsUpload_Click(object sender, EventArgs e)
        {
            IList<UplaodTypeDTO> lstDataTypeModel = new List<UplaodTypeDTO>();
            List<int> lstSelectedPrdIds = new List<int>();

            UploadTaskController uploadControl = new UploadTaskController();
            // Looks for the first selected row with pending operateTypes. The break at the end of
            // the block means the ids and the type DTO are built only once.
            foreach (DataGridViewRow row in tgvPrd.SelectedRows)
            {
                if (!string.IsNullOrEmpty(row.Cells["operateTypes"].Value.ToString()))
                {
                    if (this.tgvPrd.SelectedRows.Count <= 0)
                    {
                        MessageBox.Show("请选择待上传的商品");
                        return;
                    }
                    //把选中的商品id加入到list中

                    foreach (DataGridViewRow selectedRow in this.tgvPrd.SelectedRows)
                    {
                        // Every selected child row is queued, not only those with pending changes.
                        // Parent rows are skipped because their parentid is 0 or less.
                        int parentid = DataConvert.ToInt(selectedRow.Cells["parentid"].Value);
                        if (parentid > 0)
                        {
                            lstSelectedPrdIds.Add(DataConvert.ToInt(selectedRow.Cells["id"].Value));
                        }
                    }

                    IList<DataOpeType> lstOpeTypeModel = new List<DataOpeType>();
                    // Uses every upload operation type for items, not a single chosen one.
                    IList<DataOpeType> allOpeTypeModel = DataOpeTypeGetter.GetList(ContentTypeEnum.Item, OpeTypeEnum.Upload);
                    foreach (DataOpeType model in allOpeTypeModel)
                    {
                        lstOpeTypeModel.Add(model);
                    }

                    UplaodTypeDTO dataTypeModel = new UplaodTypeDTO();
                    dataTypeModel.ContentType = ContentTypeEnum.Item;
                    dataTypeModel.ListDataOpeType = lstOpeTypeModel;
                    lstDataTypeModel.Add(dataTypeModel);
                    break;
                }
            }

            // Loads the shop record by id for SelectUploadData.
            IList<Entity> lstEntShop = new Entity("sys_shop").FindByWhere("id=" + ShopId);

            // Turns the selected ids and operation types into the list of pending upload entries.
            // Its count sets the progress maximum below.
            IList<WaitUploadDataDTO> uploadList = uploadControl.SelectUploadData(lstDataTypeModel, lstEntShop, lstSelectedPrdIds);
            #region wait

            uploadControl.ExcCode = "save";
            uploadControl.ExcText = "创建上传任务";
            uploadControl.ExcName = "创建上传任务";
            uploadControl.CurOpereateInfo = "正在创建上传任务，请稍候";
            uploadControl.MaxProgress = uploadList.Count;
            WaitExcFinishForm wait = new WaitExcFinishForm();
            object[] parm = new object[] { uploadList };
            wait.BeginExc(uploadControl, parm);
            #endregion
            // Success is judged from the wait form's DialogResult, not from an ExcResult.
            if (wait.DialogResult == DialogResult.OK)
            {
                MessageBox.Show("商品已成功添加到上传任务列表中,您可以到［上传］列表中查询上传结果");
                // 提示类别操作
                BalloonServer.ShowBalloonTip("upload", "单击这里查看商品上传结果");
            }
        }


        /// <summary>
        /// Sends the selected child products to the shop-doctor form. With no child rows selected,
        /// the id lookup shows its own prompt and nothing opens.
        /// </summary>
        private void tsMenuCheckItem_Click(object sender, EventArgs e)
        {
            List<int> lstSelectedPrdIds = null;
            if (!GetSelectedPrdIds(out lstSelectedPrdIds))
            {
                return;
            }

            bool isCreateNew = false;
            // GetShopDoctorForm reports through isCreateNew whether it made a new form or handed
            // back an existing one.
            ShopDoctorForm formShopDoctor = ShopDoctorForm.GetShopDoctorForm(ref isCreateNew);
            if (isCreateNew)
            {
                formShopDoctor.Show();
                formShopDoctor.WindowState = FormWindowState.Normal;
                formShopDoctor.Activate();

                formShopDoctor.SetShopDoctorForm(lstSelectedPrdIds, this.ShopId);
            }
            else
            {
                // An existing form is stopped, reset and disposed, and then requested again, so
                // the new ids are checked in the form obtained by the second request.
                formShopDoctor.Stop();
                formShopDoctor.SetShopDoctorForm();

                formShopDoctor.Dispose();
                ShopDoctorForm formNew = ShopDoctorForm.GetShopDoctorForm(ref isCreateNew);
                formNew.Show();
                formNew.WindowState = FormWindowState.Normal;
                formNew.Activate();
                formNew.SetShopDoctorForm(lstSelectedPrdIds, this.ShopId);

            }


        }

        /// <summary>
        /// Selection helpers of the tree grid. They change the row selection, which in turn drives
        /// the editor through SelectionChanged.
        /// </summary>
        private void tsMenuSelectAll_Click(object sender, EventArgs e)
        {
            this.tgvPrd.SelectAll();
        }

        private void tsMenuRevertSelect_Click(object sender, EventArgs e)
        {
            this.tgvPrd.ReverseSelect();
        }

        private void tsMenuClearSelect_Click(object sender, EventArgs e)
        {
            this.tgvPrd.ClearSelect();
        }

        private void tsMenuDel_Click(object sender, EventArgs e)
        {
            DeletePrd();
        }
        /// <summary>
        /// Deletes the selected products with a confirmation or delete-mode dialog chosen by node
        /// state, runs DelItemInfo, and on full success removes the rows from the grid without
        /// reloading it.
        /// </summary>
        private void DeletePrd()
        {
            try
            {
                List<int> lstSelectedPrdIds = new List<int>();
                Dictionary<int, string> lstSelectedPrd = new Dictionary<int, string>();
                bool existNoneOffReview = false;
                // Returns early, with the prompt already shown, when nothing is selected at all.
                if (!GetSelectedPrdIds(out lstSelectedPrd))
                {
                    return;
                }
                string tag = null;

                // In the All node, selected parent rows are included. When any selection is not in
                // the OffReview state, the user must choose a delete mode. When all are OffReview,
                // a plain confirmation is shown and tag stays null.
                if (nodeInfoDTO.ProductState == NodeProductStateEnum.All)
                {
                    if (!GetSelectedPrdIds(out lstSelectedPrd))
                    {
                        return;
                    }
                    foreach (int key in lstSelectedPrd.Keys)
                    {
                        lstSelectedPrdIds.Add(key);

                        // State cells hold the numeric state as text, so the enum's integer value
                        // is compared as a string, for example "3" with "3".
                        if (lstSelectedPrd[key].Trim() != ((int)QQProductStateEnum.OffReview).ToString())
                        {
                            existNoneOffReview = true;
                        }
                    }

                    if (existNoneOffReview)
                    {
                        DeleteProductPromptForm formDelete = new DeleteProductPromptForm();
                        DialogResult dr = formDelete.ShowDialog();
                        if (dr != DialogResult.OK)
                        {
                            return;
                        }
                        // The dialog returns its choice in Tag: local-only deletion becomes
                        // "noUpload", and deletion online as well becomes "upload". The controller
                        // receives this string.
                        if ((DeleteMode)formDelete.Tag == DeleteMode.OnlyNative)
                        {
                            tag = "noUpload";
                        }
                        else if ((DeleteMode)formDelete.Tag == DeleteMode.Internet)
                        {
                            tag = "upload";
                        }
                    }
                    else
                    {
                        // The default button is Cancel, so pressing Enter does not confirm the
                        // deletion.
                        DialogResult drResult = MessageBox.Show("商品删除后，将被移动到已删除商品中。您确认要删除选中商品吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (drResult != DialogResult.OK)
                        {
                            return;

                        }
                    }


                }
                else if (nodeInfoDTO.ProductState == NodeProductStateEnum.Deleted)
                {
                    //已删除商品
                    if (!GetSelectedPrdIds(out lstSelectedPrdIds, true))
                    {
                        // In the Deleted node the ids include parent rows, and the confirmation
                        // warns that the deletion is permanent.
                        return;
                    }

                    DialogResult result = MessageBox.Show("商品将被永久删除，此操作不可恢复。您确定要删除选中商品吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result != DialogResult.OK)
                    {
                        return;
                    }
                }
                else if (nodeInfoDTO.ProductState == NodeProductStateEnum.HaveFailed)
                {
                    //上传失败
                    if (!GetSelectedPrdIds(out lstSelectedPrdIds, true))
                    {
                        return;
                    }


                    // Failed-upload products are moved to the deleted list after a plain
                    // confirmation, with no delete-mode choice.
                    DialogResult drResult = MessageBox.Show("商品删除后，将被移动到已删除商品中。您确认要删除选中商品吗？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (drResult != DialogResult.OK)
                    {
                        return;
                    }


                }
                else
                {
                    // Every other node state asks for the delete mode, whatever the rows' states
                    // are.
                    if (!GetSelectedPrdIds(out lstSelectedPrdIds, true))
                    {
                        return;
                    }
                    DeleteProductPromptForm formDelete = new DeleteProductPromptForm();
                    DialogResult dr = formDelete.ShowDialog();
                    if (dr != DialogResult.OK)
                    {
                        return;
                    }
                    if ((DeleteMode)formDelete.Tag == DeleteMode.OnlyNative)
                    {
                        tag = "noUpload";
                    }
                    else if ((DeleteMode)formDelete.Tag == DeleteMode.Internet)
                    {
                        tag = "upload";
                    }
                }

                #region wait
                // The ids, the delete-mode tag and the node state go to DelItemInfo together. The
                // first result element is the number of products that failed to delete.
                controller.ExcCode = "DelItemInfo";
                controller.ExcText = "删除商品";
                controller.ExcName = "删除商品";
                controller.CurOpereateInfo = "正在删除商品，请稍候";
                controller.MaxProgress = 100;
                controller.AutoChangeProgerss = true;
                controller.TimerInterval = 100;
                WaitExcFinishForm wait = new WaitExcFinishForm();
                object[] parmDel = new object[] { lstSelectedPrdIds, tag, nodeInfoDTO.ProductState };
                wait.BeginExc(controller, parmDel);
                #endregion
                ExcResult result1 = wait.Tag as ExcResult;
                if (result1 == null || result1.ResultList == null || result1.ResultList.Count < 1)
                {
                    return;
                }

                // When any product fails, only a count is shown and the grid is left as it was.
                int count = DataConvert.ToInt(result1.ResultList[0]);
                if (count > 0)
                {
                    MessageBox.Show("共有" + count + "个商品删除失败", "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Records parents already checked, so each parent's children are looked up on
                    // the server only once.
                    List<int> lstParentId = new List<int>();
                    for (var i = 0; i < this.tgvPrd.Rows.Count; i++)
                    {
                        int parentid = DataConvert.ToInt(tgvPrd.Rows[i].Cells["parentid"].Value);
                        int id = DataConvert.ToInt(tgvPrd.Rows[i].Cells["id"].Value);
                        // Only child rows are checked here. Selected parent rows are removed by
                        // the selected-row pass below.
                        if (parentid > 0)
                        {
                            // A child whose parent was deleted goes with it. The index steps back
                            // by one because removing a row moves the next row into position i.
                            if (lstSelectedPrdIds.Contains(parentid))
                            {
                                tgvPrd.Rows.Remove(tgvPrd.Rows[i]);
                                i--;
                            }
                            else if (lstSelectedPrdIds.Contains(id))
                            {
                                //判断该父商品下是否还有子商品，如果有子商品则不删除该父节点，否则删除该父节点
                                if (!lstParentId.Contains(parentid))
                                {
                                    // Asks the server for all children of this parent. If every
                                    // one of them is in the deleted list, the parent row is
                                    // removed too. Example: parent 5 with children 7 and 8, and
                                    // both selected: the parent row for 5 is removed.
                                    IList<Entity> lstItems = productListController.GetQQItemIdsList(parentid);
                                    bool haveNoneDeletedChild = true;
                                    //查询该父商品下所有的子分类，如果所有的子分类都被删除，则同时删除该父商品
                                    foreach (var obj in lstItems)
                                    {
                                        if (!lstSelectedPrdIds.Contains(obj.GetInt("id")))
                                        {
                                            haveNoneDeletedChild = false;
                                            break;
                                        }
                                    }
                                    if (haveNoneDeletedChild)
                                    {
                                        for (var j = 0; j < this.tgvPrd.Rows.Count; j++)
                                        {
                                            if (parentid == DataConvert.ToInt(tgvPrd.Rows[j].Cells["id"].Value))
                                            {
                                                tgvPrd.Rows.Remove(tgvPrd.Rows[j]);
                                                break;
                                            }
                                        }
                                        // Only parents whose rows were removed are recorded, so a
                                        // parent that still has children is looked up again for
                                        // its next deleted child.
                                        lstParentId.Add(parentid);
                                    }
                                }
                            }

                        }
                    }
                    for (var j = 0; j < this.tgvPrd.SelectedRows.Count; j--, j++)
                    {
                        tgvPrd.Rows.Remove(tgvPrd.SelectedRows[j]);
                    }
                    // The balloon hint appears only after an online deletion from the All node,
                    // because existNoneOffReview can be true only there.
                    if (tag == "upload")
                    {
                        if (existNoneOffReview)
                        {
                            // 提示类别操作
                            BalloonServer.ShowBalloonTip("upload", "点击这里将商品上传到网店");
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure leaves this method as a new Exception carrying the original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Restores the selected products, parent rows included, through RecItemList, and rebuilds
        /// the grid when none fail.
        /// </summary>
        private void tsMenuRec_Click(object sender, EventArgs e)
        {
            List<int> lstPRDId = new List<int>();
            if (this.tgvPrd.SelectedRows.Count > 0)
            {
                #region 遍历Grid中选定的节点
                for (int i = 0; i < tgvPrd.SelectedRows.Count; i++)
                {

                    lstPRDId.Add(DataConvert.ToInt(tgvPrd.SelectedRows[i].Cells["id"].Value));
                }
                #endregion

                #region wait
                // The first result element is the number of products that could not be restored.
                controller.ExcCode = "RecItemList";
                controller.ExcText = "还原商品";
                controller.ExcName = "还原商品";
                controller.CurOpereateInfo = "正在还原商品，请稍候";
                controller.MaxProgress = 100;
                controller.AutoChangeProgerss = true;
                controller.TimerInterval = 100;
                WaitExcFinishForm wait = new WaitExcFinishForm();
                object[] parm = new object[] { lstPRDId };
                wait.BeginExc(controller, parm);
                #endregion
                ExcResult result = wait.Tag as ExcResult;
                if (result == null || result.ResultList == null || result.ResultList.Count < 1)
                {
                    return;
                }

                int tempCount = DataConvert.ToInt(result.ResultList[0]);
                if (tempCount > 0)
                {
                    MessageBox.Show("共有" + tempCount + "个商品还原失败", "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // A full rebuild removes the restored products from this node's list.
                    BindGrid();
                }
            }
            else
            {
                // Shown when the context menu is used with no rows selected.
                MessageBox.Show("请选择要还原的商品！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 鼠标右键时选中所在行
        /// </summary>
        private void tgvPrd_MouseDown(object sender, MouseEventArgs e)
        {
            // Attaches the context menu on a right click, because tgvPrd_CellMouseDown clears it
            // for clicks on the row header.
            if (e.Button == MouseButtons.Right)
            {
                this.tgvPrd.ContextMenuStrip = this.cmsPrdList;

            }
        }




        /// <summary>
        /// 选择变化后，绑定商品详情
        /// </summary>
        private void tgvPrd_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores events raised while BindGrid fills the grid, and those the tree grid flags
            // as not counting as a selection change.
            if (tgvPrd.NotCauseSelectionChanged || isAutoSelect)
            {
                return;
            }
            // Returns when the control is not inside a tab item and so has no node to read.
            if (nodeInfoDTO == null)
            {
                return;
            }
            // Button states and a cleared editor are applied for any selection change, including a
            // change to no selection.
            int count = tgvPrd.SelectedRows.Count;
            this.SetControlsEnabled();
            obdeVioEditProductInfoUCL1.ClearData();
            if (count > 0)
            {
                DataGridViewRow row = this.tgvPrd.SelectedRows[0];
                int prdId = DataConvert.ToInt(row.Cells["id"].Value);
                // The value read into skuId is the row's parentId.
                int skuId = DataConvert.ToInt(row.Cells["parentId"].Value);//获取父节点

                // A parent row has no product of its own to edit, so the editor stays empty and
                // disabled.
                if (skuId <= 0)//如果是父节点则不更新数据
                {
                    obdeVioEditProductInfoUCL1.SetTabIndex(); 
                    obdeVioEditProductInfoUCL1.Enabled = false;
                    return;
                }
                // Deleted products are loaded for viewing only.
                if (this.nodeInfoDTO.ProductState == NodeProductStateEnum.Deleted)//已删除商品只能查看，不能编辑
                {
                    obdeVioEditProductInfoUCL1.Enabled = false;
                }
                else
                {
                    obdeVioEditProductInfoUCL1.Enabled = true;

                }

                // Loads the first selected child product into the editor. Further selected rows do
                // not affect the editor.
                obdeVioEditProductInfoUCL1.FillControl(this.nodeInfoDTO.ShopId, (int)this.nodeInfoDTO.SysInfo, prdId, false);
            }


        }

        /// <summary>
        /// Clicks on the row-header column remove the context menu. A plain left click on the view
        /// cell opens the product page in the default browser.
        /// </summary>
        private void tgvPrd_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0)
            {
                this.tgvPrd.ContextMenuStrip = null;
                return;
            }
            // Clicks on the column header (row index -1) are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Skipped when exactly Shift or exactly Control is held, so extending the
                // selection does not open a page.
                if ((Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control))
                {
                    DataGridViewRow row = this.tgvPrd.Rows[e.RowIndex];
                    if (this.tgvPrd.Columns[e.ColumnIndex].Name == "view")
                    {
                        // showUrl holds the skuId that BindGrid stored. Rows without one do
                        // nothing.
                        string skuId = DataConvert.ToString(row.Cells["showUrl"].Value);
                        if (!string.IsNullOrEmpty(skuId))
                        {
                            // Turns the skuId into the shop's item id for this shop.
                            string itemId = downloadDetailPresenter.GetItemIdBySkuId(skuId, ShopId);
                            string sellerNick = string.Empty;
                            Entity shopEnt = controller.GetShopEntityByShopId(this.ShopId);
                            string url = string.Empty;
                            if (shopEnt != null)
                            {
                                sellerNick = shopEnt.GetString("username");
                            }
                            // With the shop's username, the page address includes the seller.
                            // Without it, a generic item address is used.
                            if (!string.IsNullOrEmpty(sellerNick))
                            {
                                url = "http://item.buy.qq.com/shop/" + sellerNick + "/" + itemId + ".html";
                            }
                            else
                            {
                                url = "http://item.buy.qq.com/item/" + itemId + ".html";
                            }
                            if (!string.IsNullOrEmpty(url))
                            {
                                UrlUtil.OpenUrlUseDefaultBrowser(url);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        
        #region IQQBuyEdit 成员

        /// <summary>
        /// Returns the same fixed enum value as GetSysId.
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get { return SysInfoEnum.QQ; }
        }


        #endregion

        #region IBatchEdit 成员


        /// <summary>
        /// Called by the batch button after a batch edit. Each returned product's row among the
        /// selected rows is updated, showing only the column that the edit type changed.
        /// </summary>
        void tssbBatch_batchEditFinish(QQBatchEditTypeEnum batchEditType, IList<EntityCustom> lstNewPrdInfo)
        {
            Dictionary<int, DataGridViewRow> dicPrdIdAndRow = new Dictionary<int, DataGridViewRow>();
            int prdId = 0;
            DataGridViewRow selectedRow = null;
            // Indexes the selected rows by product id. Each returned product is looked up by its
            // id in this map.
            foreach (DataGridViewRow row in this.tgvPrd.SelectedRows)
            {
                prdId = DataConvert.ToInt(row.Cells["id"].Value);
                dicPrdIdAndRow.Add(prdId, row);
            }
            foreach (EntityCustom prdInfo in lstNewPrdInfo)
            {
                prdId = prdInfo.GetInt("id");
                selectedRow = dicPrdIdAndRow[prdId];
                switch (batchEditType)
                {
                    // A title edit writes to the name column, which shows skuTitle on child rows.
                    case QQBatchEditTypeEnum.SkuTitle:
                        selectedRow.Cells["name"].Value = prdInfo.GetString("skutitle");
                        break;
                    case QQBatchEditTypeEnum.BuyLimit:
                        selectedRow.Cells["nums"].Value = prdInfo.GetString("BuyLimit");
                        break;
                    case QQBatchEditTypeEnum.SkuOutId:
                        selectedRow.Cells["code"].Value = prdInfo.GetString("skuLocalCode");
                        break;
                    case QQBatchEditTypeEnum.ShopSortInfo:
                        selectedRow.Cells["shopSortInfo"].Value = prdInfo.GetString("shopSortNames");
                        break;
                    case QQBatchEditTypeEnum.MarketPrice:
                        // MarketPrice arrives in hundredths. 1999 becomes 19.99, stored
                        // unformatted, unlike the "N2" text BindGrid writes.
                        selectedRow.Cells["price"].Value = prdInfo.GetInt("MarketPrice") * 0.01;
                        break;
                    // Image and detail edits change no visible column, but the row is still marked
                    // as modified below.
                    case QQBatchEditTypeEnum.SkuThumbImageUrl:
                        break; 
                    case QQBatchEditTypeEnum.SkuDetail:
                        break;
                    default:
                        break;
                }
                // Each edited row turns blue with a new modify time and operateTypes, so it is
                // offered for upload.
                selectedRow.DefaultCellStyle.ForeColor = Color.Blue;
                selectedRow.Cells["modifyDate"].Value = prdInfo.GetDate("modifytime", "yyyy-MM-dd HH:mm").Trim();
                selectedRow.Cells["operateTypes"].Value = prdInfo.GetString("operateTypes");
            }

            // Reloads the editor so it shows the values changed by the batch edit.
            obdeVioEditProductInfoUCL1.RefreshControl();
        }

        #endregion

        /// <summary>
        /// 收缩所有展开节点
        /// </summary>
        private void lblCloseNode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Expand and collapse act on every node in the grid.
            this.tgvPrd.CollapseAllNodes();
        }

        /// <summary>
        /// 展开所有收缩节点
        /// </summary>
        private void lblOpenNode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.tgvPrd.ExpandAllNodes();
        }
        /// <summary>
        /// 商品名称进行查询
        /// </summary>
        private void txtItemName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box runs the same search as the query button.
            if (e.KeyCode == Keys.Enter)
            {
                SelectPrds();
            }
        }


        /// <summary>
        /// 商品上下架
        /// </summary>
        private void tsOnsell_Click(object sender, EventArgs e)
        {
            // The operation is read from the button's current caption, which SetControlsEnabled
            // sets from the node state. A caption that matches neither leaves InOperation.
            ListOperationEnum curOperType = ListOperationEnum.InOperation;
            string selText = this.tsOnsell.Text.Trim();
            if (selText.Equals("上架"))
            {
                curOperType = ListOperationEnum.OnSell;
            }
            else if (selText.Equals("下架"))
            {
                curOperType = ListOperationEnum.OutSell;
            }

            List<int> lstSelectedPrdIds = new List<int>();

            // Collects product ids from every selected row, without duplicates. A child row adds
            // its own id. A parent row is expanded into ids fetched from the server for that
            // operation.
            for (int i = 0; i < tgvPrd.Rows.Count; i++)
            {
                if (tgvPrd.Rows[i].Selected)
                {
                    int parentid = DataConvert.ToInt(tgvPrd.Rows[i].Cells["parentid"].Value);
                    int id = DataConvert.ToInt(tgvPrd.Rows[i].Cells["id"].Value);
                    if (parentid > 0)
                    {
                        if (!lstSelectedPrdIds.Contains(id))
                        {
                            lstSelectedPrdIds.Add(id);
                        }
                    }
                    else
                    {
                        // Parent rows are not sent themselves. The server supplies the matching
                        // child ids for the operation, which can be fewer than all the children.
                        IList<Entity> lstItems = productListController.GetQQItemIdsList(id, curOperType);
                        foreach (Entity obj in lstItems)
                        {
                            if (!lstSelectedPrdIds.Contains(obj.GetInt("id")))
                            {
                                lstSelectedPrdIds.Add(obj.GetInt("id"));
                            }
                        }
                    }
                }
            }

            // EnlistItem gets the ids and the operation. AutoChangeProgerss is turned off here,
            // while the other operations turn it on.
            controller.ExcCode = "EnlistItem";
            controller.ExcText = this.tsOnsell.Text + "商品";
            controller.ExcName = this.tsOnsell.Text + "商品";
            controller.CurOpereateInfo = "正在" + this.tsOnsell.Text + "商品，请稍候";
            controller.AutoChangeProgerss = false;
            WaitExcFinishForm wait = new WaitExcFinishForm();
            object[] param = new object[] { lstSelectedPrdIds, curOperType};
            wait.BeginExc(controller, param);
            ExcResult result = wait.Tag as ExcResult;
            if (result == null || result.ResultList == null || result.ResultList.Count < 1)
            {
                return;
            }

            // The first result element counts the products whose shelf change failed.
            int count = DataConvert.ToInt(result.ResultList[0]);
            if (count > 0)
            {
                MessageBox.Show("共有" + count + "个商品" + selText + "失败", "失败提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // On success the grid is rebuilt first, and then upload tasks are queued for the
                // same ids.
                BindGrid();
                LoadUploadTask(lstSelectedPrdIds, curOperType,this.tsOnsell.Text);
            }
        }

        /// <summary>
        /// Queues an upload of the on-shelf or off-shelf operation for the given products. The
        /// message text is built from the button's caption, not from onSellText.
        /// </summary>
        public void LoadUploadTask(List<int> lstSelectedPrdIds, ListOperationEnum listOperationEnum, string onSellText)
        {

            DataOpeType opeType = null;
            IList<DataOpeType> allOpeTypeModel = DataOpeTypeGetter.GetList(ContentTypeEnum.Item, OpeTypeEnum.Upload);
            // Chooses the operation type by code, product_enlist or product_delist. When several
            // have the same code, the last one wins.
            foreach (DataOpeType model in allOpeTypeModel)
            {
                if (listOperationEnum == ListOperationEnum.OnSell)
                {
                    if (model.Code == "product_enlist")
                    {
                        opeType = model;
                    }
                }
                else if (listOperationEnum == ListOperationEnum.OutSell)
                {
                    if (model.Code == "product_delist")
                    {
                        opeType = model;
                    }
                }
            }
            // Throws when no matching code is found, which also happens when the operation is
            // neither OnSell nor OutSell.
            if (opeType == null)
            {
                throw new Exception("未找到上传商品的操作类型");
            }
            IList<DataOpeType> lstOpeTypeModel = new List<DataOpeType>();
            lstOpeTypeModel.Add(opeType);
            UplaodTypeDTO dataTypeModel = new UplaodTypeDTO();
            dataTypeModel.ContentType = ContentTypeEnum.Item;
            dataTypeModel.ListDataOpeType = lstOpeTypeModel;

            IList<UplaodTypeDTO> lstDataTypeModel = new List<UplaodTypeDTO>();
            lstDataTypeModel.Add(dataTypeModel);


            // The same shop lookup and upload-task steps as tsUpload_Click, but with only the
            // single chosen operation type.
            IList<Entity> lstEntShop = new Entity("sys_shop").FindByWhere("id=" + ShopId);
            UploadTaskController uploadControl = new UploadTaskController();
            IList<WaitUploadDataDTO> uploadList = uploadControl.SelectUploadData(lstDataTypeModel, lstEntShop, lstSelectedPrdIds);
            #region wait

            uploadControl.ExcCode = "save";
            uploadControl.ExcText = "创建上传任务";
            uploadControl.ExcName = "创建上传任务";
            uploadControl.CurOpereateInfo = "正在创建上传任务，请稍候";
            // The progress maximum equals the number of pending upload entries.
            uploadControl.MaxProgress = uploadList.Count;
            WaitExcFinishForm wait = new WaitExcFinishForm();
            object[] parm = new object[] { uploadList };
            wait.BeginExc(uploadControl, parm);

            #endregion
            // Success is read from the wait form's DialogResult.
            if (wait.DialogResult == DialogResult.OK)
            {
                MessageBox.Show(this.tsOnsell.Text + "完成,你可以到 [上传］列表中查询上传结果", "成功提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // 提示类别操作
                BalloonServer.ShowBalloonTip("upload", "单击这里查看商品上传结果");
            }

        }

        /// <summary>
        /// A column header cell that draws an image over the default header.
        /// </summary>
        internal class AttachmentColumnHeader : DataGridViewColumnHeaderCell
        {
            /// <summary>
            /// The image drawn by Paint. It is set in the constructor and also writable from
            /// outside.
            /// </summary>
            public Image _image;

            public AttachmentColumnHeader(Image img)
            {
                _image = img;
            }

            /// <summary>
            /// The base header is painted first, so the image stays on top of the background and
            /// text.
            /// </summary>
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                // The image is drawn at its own size, 4 pixels from the left and 2 pixels from the
                // top edge of the cell.
                graphics.DrawImage(_image, cellBounds.X + 4, cellBounds.Y + 2);
            }

            /// <summary>
            /// Returns null for every row, so the header has no value of its own to show.
            /// </summary>
            protected override object GetValue(int rowIndex)
            {
                return null;
            }
        }

    }
}
