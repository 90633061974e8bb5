/*
 * Builds the left navigation tree of the stock client and turns a node selection into an action in
 * the main window. The constructor builds the tree through InitializeComponent and reads two user
 * settings. It then expands the nodes and removes the opening-stock and purchase-order entries
 * when their settings say so, with FindTreeNode doing the recursive search. tvStock_AfterSelect
 * maps the selected node's Name to one of three actions: a NodeInfoDTO passed to
 * CreateNewOrUpdateTab, a modal dialog, or a grproLib report template opened in the designer.
 * CreateNewOrUpdateTab asks the shared MainUCL for a tab of the same stock type and either creates
 * one or retargets it. BeforeSelect and Leave repaint node colours so the chosen entry stays
 * visible while the tree is unfocused.
 */
namespace NetShop.Client {
    using NetShop.Client.DTO;
    using NetShop.Client.Properties;
    using NetShop.OperateUtil;
    using Renrafen.CommonUtil;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;

    /// <summary>
    /// Navigation tree for the purchasing, sales and stock client. Entries are filtered by user
    /// settings at construction. Selecting an entry opens or focuses a tab, shows a dialog, or
    /// opens a print-template designer.
    /// </summary>
    public class StockLeftSpineUCL2 : BaseUC {
        /// <summary>
        /// Holds the node info last passed to CreateNewOrUpdateTab; each tab case replaces it.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO=null;//树节点信息
        /// <summary>
        /// Container that owns imgList, since InitializeComponent creates the image list with it;
        /// Dispose releases it through this field.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The navigation tree. InitializeComponent sets up its nodes and handlers, and the node
        /// Names set there are the keys used by the filter and by tvStock_AfterSelect.
        /// </summary>
        private TreeView tvStock;
        /// <summary>
        /// The template report of the designer cases. Each case makes it afresh, so a template file
        /// not made yet opens empty rather than with the layout loaded last.
        /// </summary>
        private grproLib.GridppReport report = new grproLib.GridppReportClass();
        /// <summary>
        /// Icons for tvStock, addressed both by position and by key name. A node's ImageIndex 21
        /// and the key 标题_起始.png point to the same entry, so reordering the list changes every icon
        /// that is set by index.
        /// </summary>
        private ImageList imgList;
        /// <summary>
        /// 构造函数
        /// </summary>
        public StockLeftSpineUCL2() {
            // This must run first: it creates tvStock and its nodes, which the filtering below
            // reads and removes.
            this.InitializeComponent();
            // A missing setting falls back to the default string. The opening-stock entry is shown
            // unless turned off; the purchase-order entry is hidden unless turned on.
            bool isShowInitStock = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopStock", "SysSetting", "SourceStockSetting", "true"));
            // Both flags are read once, here. Later changes to the settings do not alter this
            // instance's tree.
            bool isShowPurchase = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopStock", "SysSetting", "PurchaseSetting", "false"));
            // InitializeComponent adds six top-level nodes, so this branch always runs for a tree
            // built here. An empty tree would be left unselected and unfiltered.
            if (this.tvStock.Nodes.Count > 0) {
                // Selection is set before filtering. Nodes[0] is the start page ("None"), which
                // the filter never removes.
                this.tvStock.SelectedNode = this.tvStock.Nodes[0];
                // Under mono Expand makes the tree's handle, which applies the selection and opens the
                // start page, whose constructor builds a new spine: the update block keeps it from that.
                this.tvStock.BeginUpdate();
                // Walks the top-level nodes in designer order: None, PurchasePage, Sale, Stock,
                // Report, Info. Each one is expanded and then searched by FindTreeNode.
                foreach (TreeNode parentNode in tvStock.Nodes) {
                    parentNode.Expand();
                    // Handles a removable entry placed at the top level. In the tree built by
                    // InitializeComponent both removable entries are children, so FindTreeNode is
                    // what removes them.
                    if (parentNode.Name == "IinitStockCount") {
                        if (!isShowInitStock) {
                            parentNode.Remove();
                            // The top-level collection was changed, so the loop cannot continue.
                            break;
                        }
                    }
                    if (parentNode.Name == "Purchase") {
                        if (!isShowPurchase) {
                            parentNode.Remove();
                            break;
                        }
                    }
                    // Worked trace with the defaults, where opening stock is shown and the
                    // purchase order is hidden. For PurchasePage, FindTreeNode expands
                    // InfoProvider, then finds Purchase and removes it, leaving InfoProvider,
                    // PurchaseCheck and PurchaseOut. For Stock, IinitStockCount stays because its
                    // flag is true.
                    this.FindTreeNode(parentNode, isShowInitStock, isShowPurchase);
                }
                // Also reached after a break, because break only leaves the foreach. The
                // BeginUpdate above is therefore always paired with this EndUpdate.
                this.tvStock.EndUpdate();
            }

        }

        /// <summary>
        /// Written only by GetSingleInstance, so it refers to the most recently built spine.
        /// </summary>
        private static StockLeftSpineUCL2 leftSpineUCL;
        /// <summary>
        /// Each call builds a new control and replaces the stored reference, so callers always get
        /// a freshly filtered tree.
        /// </summary>
        public static StockLeftSpineUCL2 GetSingleInstance() {
            // The constructor re-reads both settings, so a changed setting shows on the next call.
            // Controls already returned keep the tree they were built with.
            leftSpineUCL = new StockLeftSpineUCL2();
            return leftSpineUCL;
        }
        /// <summary>递归展开子节点，并按设置移除不显示的节点</summary>
        /// <param name="node">父节点</param>
        public  void FindTreeNode(TreeNode node, bool InitStockVisible, bool purchaseVisible) {
            // A null node returns at once, so the recursion can be started on any node.
            if (node != null && node.Nodes != null) {
                foreach (TreeNode item in node.Nodes) {
                    // Expand runs before the name checks, so a visited node is opened even if it
                    // is removed right after. Together with the top-level loop this leaves the
                    // visited part of the tree fully expanded.
                    item.Expand();
                    // Both checks compare Name exactly, including case. A node with any other name
                    // is never removed.
                    if (item.Name == "IinitStockCount") {
                        if (!InitStockVisible) {
                            item.Remove();
                            // Removing an item changes node.Nodes while foreach is enumerating it,
                            // so the loop has to end here. Siblings after the removed node are
                            // then neither expanded nor searched. In the tree built by
                            // InitializeComponent those siblings are leaves (PurchaseCheck and
                            // PurchaseOut after Purchase, stockChangedItemManage after
                            // IinitStockCount), so nothing that needs expanding is skipped.
                            break;
                        }
                    }
                    if (item.Name == "Purchase") {
                        if (!purchaseVisible) {
                            item.Remove();
                            // The enumeration must stop once the collection has changed, as above.
                            break;
                        }
                    }
                    // A removed node is never recursed into, because the break comes first. In the
                    // designer tree the groups are two levels deep, so each top-level call reaches
                    // its leaves in one recursive step.
                    this.FindTreeNode(item, InitStockVisible, purchaseVisible);
                }
            }
        }

        /// <summary>
        /// Hooked to Load by InitializeComponent but empty. Filtering and the first selection
        /// already happen in the constructor.
        /// </summary>
        private void StockLeftSpineUCL2_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// 处理选中项变化事件
        /// </summary>
        private void tvStock_AfterSelect(object sender, TreeViewEventArgs e) {
            // AfterSelect is not raised when the already-selected node is clicked again, so that
            // click does not reopen its tab or dialog.
            TreeNode node = e.Node;
            // The previously selected node was reset to white on black in BeforeSelect; only the
            // new node gets the control colour.
            node.BackColor = SystemColors.Control;
            // The switch is keyed on the node's Name, not on its displayed Text, so renaming a
            // label in the designer does not change which case runs.
            string s = node.Name;

            string excelPath = string.Empty;
            // Shared by the six template-designer cases; each of them assigns a new designer
            // before showing it.
            Common.ReportDesigner form = null;

            // Cases are keyed on TreeNode.Name as set in InitializeComponent, including the
            // spelling "IinitStockCount". A name with no matching case does nothing when selected.
            switch (s) {
                // Every tab case builds a NodeInfoDTO with NodeTypeEnum.ShopMenuTagForm and
                // differs only in nodeStockTypeEnum, title and icon. nodeStockTypeEnum is what
                // CreateNewOrUpdateTab uses to find an existing tab, and the new DTO is also
                // stored in the nodeInfoDTO field.
                case "None"://起始页
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.None, ShopSortName = "进销存起始页", Image = Resources.标题_起始 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoProvider"://供应商
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Companies, ShopSortName = "供应商管理", Image = Resources.标题_供应商 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "Purchase":
                    // Reachable only when PurchaseSetting reads true, since otherwise the
                    // constructor removes the Purchase node.
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Purchase, ShopSortName = "采购单", Image = Resources.标题_采购单 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "PurchaseCheck"://采购
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.PurchaseInStock, ShopSortName = "采购入库单", Image = Resources.标题_采购_入库 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "PurchaseOut"://采购
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.PurchaseRefund, ShopSortName = "采购退货单", Image = Resources.标题_退货 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "PurchasePage":
                    // Group nodes such as PurchasePage, Sale and Stock can be selected too. Each
                    // one opens a tab of its own besides holding its children.
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.PurchasePage, ShopSortName = "采购", Image = Resources.标题_采购 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "SaleOrder"://订单
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.SaleOrder, ShopSortName = "订单查看", Image = Resources.标题_订单 };
                    CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoCustomer"://客户
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Customer, ShopSortName = "客户信息", Image = Resources.标题_客户 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "SaleCheck"://销售
                    // Uses the same icon as the Purchase entry, matching the SelectedImageKey
                    // given to this node in InitializeComponent.
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.SaleGoods, ShopSortName = "销售出库", Image = Resources.标题_采购单 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "SaleOut":
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.SaleRefund, ShopSortName = "销售退货入库", Image = Resources.标题_退货 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "Sale":
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Sale, ShopSortName = "销售", Image = Resources.标题_销售 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoItem"://商品
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Item, ShopSortName = "货品信息", Image = Resources.标题_货品 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoWarehouse"://库存查询
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ItemStockPrice, ShopSortName = "库存查询", Image = Resources.标题_库存 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "StockTake"://盘点
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockTake, ShopSortName = "库存盘点", Image = Resources.标题_盘点 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "StockAdjust"://库位调整
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockAdjust, ShopSortName = "调库管理", Image = Resources.标题_库位调整 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "IinitStockCount"://设置原始库存
                    // Modal dialog instead of a tab, so nodeInfoDTO keeps the value from the last
                    // tab entry.
                    NetShop.Stock.Client.StockInitForm StockInitForm = new NetShop.Stock.Client.StockInitForm();
                    // Reachable only when SourceStockSetting reads true. ShowDialog blocks until
                    // the dialog closes, and no tab is opened or changed.
                    StockInitForm.ShowDialog();
                    break;
                case "Stock"://库存
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Stock, ShopSortName = "库存", Image = Resources.标题_库存 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "stockChangedItemManage"://库存同步
                    // Has a stock type of its own, so it opens a tab separate from Stock and
                    // InfoWarehouse, even though all three use the same icon.
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockChangedItemManage, ShopSortName = "库存同步", Image = Resources.标题_库存 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportItemSaleRanking"://销售货品排行
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportItemSaleRanking, ShopSortName = "货品销售排行统计", Image = Resources.标题_报表_排行 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportItemSaleWell"://畅销货品
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportItemSaleWell, ShopSortName = "畅销货品统计", Image = Resources.标题_报表_排行 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportSaleProfit"://销售利润统计
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportSaleProfit, ShopSortName = "利润统计", Image = Resources.标题_报表_活跃度 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportItemSaleBad"://滞销货品
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportItemSaleBad, ShopSortName = "滞销货品", Image = Resources.标题_报表_滞销 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportNotItemSale"://未销售货品
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportNotItemSale, ShopSortName = "未销售货品统计", Image = Resources.标题_报表_未销 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportStockTrackRecord":
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportStockTrackRecord, ShopSortName = "库存跟踪记录", Image = Resources.标题_报表_跟踪 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "StockReport"://报表
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockReport, ShopSortName = "报表", Image = Resources.标题_报表 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportCustomerBuyerCycleCount"://顾客购买周期统计
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportCustomerBuyerCycleCount, ShopSortName = "顾客购买周期统计", Image = Resources.标题_报表_周期 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "ReportCustomerBuyerActiveCount"://顾客购买活跃度统计
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.ReportCustomerBuyerActiveCount, ShopSortName = "顾客购买活跃度统计", Image = Resources.标题_报表_活跃度 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "OtherReport"://其他报表
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockReport, ShopSortName = "报表", Image = Resources.标题_报表 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "Report"://报表
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockReport, ShopSortName = "报表", Image = Resources.标题_报表 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoEmployee"://员工信息
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.EmployeeIndex, ShopSortName = "员工信息", Image = Resources.标题_资料_员工 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "Employee"://进销存_资料
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Store, ShopSortName = "资料", Image = Resources.标题_资料 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "StockLocationItem":////仓库与库位信息
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockLocationItem, ShopSortName = "仓库与库位信息", Image = Resources.标题_库位 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoBaseInfo":
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.StockBaseInfo, ShopSortName = "基本资料", Image = Resources.标题_资料_基础 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "SetInfo"://设置参数
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Store, ShopSortName = "资料", Image = Resources.标题_资料 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InfoLog"://日志记录
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.LogOperate, ShopSortName = "操作日志", Image = Resources.标题_资料_日志 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "InitDB"://数据初始化
                    // Modal dialog instead of a tab; nodeInfoDTO is left unchanged.
                    NetShop.Stock.Client.InitialDatabaseForm initialDatabaseForm = new NetShop.Stock.Client.InitialDatabaseForm();
                    // ShowDialog blocks selection handling until this dialog closes, and no tab is
                    // touched.
                    initialDatabaseForm.ShowDialog();
                    break;
                case "OtherInfo"://其他资料
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Store, ShopSortName = "资料", Image = Resources.标题_资料 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "PurchaseReport":
                    // The concatenation relies on CurrentDomainDirectory ending with a path
                    // separator, because "Report\" is appended directly.
                    string purchaseReportPath = AppConfig.CurrentDomainDirectory + @"Report\采购单.grf";
                    // The designer is opened even when the file does not exist; loading only
                    // happens for an existing file.
                    this.report = new grproLib.GridppReportClass();
                    // For a base directory "base\" the path is "base\Report\采购单.grf". Without that
                    // file the new report stays empty, so the designer starts from a blank
                    // template at that same path.
                    if (File.Exists(purchaseReportPath))
                    {
                        this.report.LoadFromFile(purchaseReportPath);                        
                    }
                    form = new NetShop.Common.ReportDesigner();
                    // AttachReport gets both the report and the path, so the designer is tied to
                    // the file named above whether or not it existed.
                    form.AttachReport(this.report, purchaseReportPath);                    
                    // Modal: selection handling waits here until the designer is closed.
                    form.ShowDialog();
                    break;
                // Same steps as PurchaseReport with another template file. The five designer cases
                // from here on differ only in the file name.
                case "PurchaseInReport":
                    string purchaseInReportPath = AppConfig.CurrentDomainDirectory + @"Report\采购入库单.grf";
                    this.report = new grproLib.GridppReportClass();
                    if (File.Exists(purchaseInReportPath))
                    {
                        this.report.LoadFromFile(purchaseInReportPath);
                    }
                    form = new NetShop.Common.ReportDesigner();
                    form.AttachReport(this.report, purchaseInReportPath);
                    form.ShowDialog();
                    break;
                case "PurchaseOutReport":
                    string purchaseOutReportPath = AppConfig.CurrentDomainDirectory + @"Report\采购退货单.grf";
                    this.report = new grproLib.GridppReportClass();
                    if (File.Exists(purchaseOutReportPath))
                    {
                        this.report.LoadFromFile(purchaseOutReportPath);
                    }
                    form = new NetShop.Common.ReportDesigner();
                    form.AttachReport(this.report, purchaseOutReportPath);
                    form.ShowDialog();
                    break;
                case "StockAdjustReport":
                    string stockAdjustReportPath = AppConfig.CurrentDomainDirectory + @"Report\调库单.grf";
                    this.report = new grproLib.GridppReportClass();
                    if (File.Exists(stockAdjustReportPath))
                    {
                        this.report.LoadFromFile(stockAdjustReportPath);
                    }
                    form = new NetShop.Common.ReportDesigner();
                    form.AttachReport(this.report, stockAdjustReportPath);
                    form.ShowDialog();
                    break;
                case "SaleInReport":
                    string saleInReportPath = AppConfig.CurrentDomainDirectory + @"Report\销售退货单.grf";
                    this.report = new grproLib.GridppReportClass();
                    if (File.Exists(saleInReportPath))
                    {
                        this.report.LoadFromFile(saleInReportPath);
                    }
                    form = new NetShop.Common.ReportDesigner();
                    form.AttachReport(this.report, saleInReportPath);
                    form.ShowDialog();
                    break;
                case "StockTakeReport":
                    string stockTakeReportPath = AppConfig.CurrentDomainDirectory + @"Report\库存盘点.grf";
                    this.report = new grproLib.GridppReportClass();
                    if (File.Exists(stockTakeReportPath))
                    {
                        this.report.LoadFromFile(stockTakeReportPath);
                    }
                    form = new NetShop.Common.ReportDesigner();
                    form.AttachReport(this.report, stockTakeReportPath);
                    form.ShowDialog();
                    break;
                case "ReportInfo"://报表资料
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Store, ShopSortName = "资料", Image = Resources.标题_资料 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
                case "Info"://报表资料
                    nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.ShopMenuTagForm, nodeStockTypeEnum = NodeStockTypeEnum.Store, ShopSortName = "资料", Image = Resources.标题_资料 };
                    this.CreateNewOrUpdateTab(nodeInfoDTO);
                    break;
            }
        }

        /// <summary>
        /// e.Cancel is never set, so every selection goes ahead. On the first selection
        /// SelectedNode is null and nothing is repainted.
        /// </summary>
        private void tvStock_BeforeSelect(object sender, TreeViewCancelEventArgs e) {
            // SelectedNode is still the old node here; its colours are reset before the new one is
            // selected, undoing what Leave painted.
            TreeNode node = this.tvStock.SelectedNode;
            if (node != null) {
                // White on black is the tree's plain look. It undoes both the highlight colours
                // Leave set and the control colour AfterSelect set.
                node.BackColor = Color.White;
                node.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// With HideSelection true, the native highlight disappears when the tree loses focus.
        /// Painting Highlight with white text here keeps the selected entry visible until
        /// BeforeSelect resets it. HideSelection is never set back to false.
        /// </summary>
        private void tvStock_Leave(object sender, EventArgs e) {
            //获取被选中的树节点
            TreeNode node = this.tvStock.SelectedNode;
            if (node != null) {
                //树节点隐藏选择框
                this.tvStock.HideSelection = true;
                //将选中背景色修改为蓝色
                node.BackColor = SystemColors.Highlight;
                //设置节点字体颜色为白色
                node.ForeColor = Color.White;
            }
        }


        /// <summary>没有同类型的TAB选项卡时新建，否则选中并更新已有的选项卡</summary>
        ///  <param name="nodeInfoDTO">树体点信息</param>
        public void CreateNewOrUpdateTab(NodeInfoDTO nodeInfoDTO) {
            // The parameter hides the field of the same name, so every use below refers to the
            // argument. Each caller in this file builds the DTO right before the call, so it is
            // not null here.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            // Only one tab per stock type: lookup is by nodeStockTypeEnum alone. Entries sharing a
            // type, such as StockReport for "StockReport", "OtherReport" and "Report", or Store
            // for "Employee", "SetInfo", "OtherInfo", "ReportInfo" and "Info", all land on the
            // same tab.
            FATabStripItem item = mainUCL.GetFaTabStripItemHasSameShopOptType(nodeInfoDTO.nodeStockTypeEnum);
            // A null result means no open tab has this stock type, for example the first time Sale
            // is chosen. Choosing Sale again then takes the else branch and reuses that tab.
            if (item == null) {
                //创建一个新Tab
                mainUCL.CreateNewTab(nodeInfoDTO);
                // Focus goes to the tab strip in both branches, so keyboard input leaves the tree
                // after a selection.
                mainUCL.faTabStrip.Focus();
            }
            else {
                // The existing tab's Tag is replaced with the new node info before the tab is
                // focused, selected and updated.
                item.Tag = nodeInfoDTO;
                //获取焦点
                mainUCL.faTabStrip.Focus();

                //选中当前Tab
                mainUCL.faTabStrip.SelectedItem = item;
                //更新当前Tab
                mainUCL.UpdateTab(item, nodeInfoDTO);
            }
        }

        /// <summary>
        /// 注册对象的释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            // components owns imgList, so the image list is disposed here. tvStock sits in
            // Controls and is left to base.Dispose.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 组件初始化
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("起始页");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("供应商");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("采购单");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("采购入库");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("采购退货");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("采购", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("订单");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("客户");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("销售出库");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("销售退货");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("销售", new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("货品");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("仓库");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("盘点");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("货品移仓");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("设置原始库存");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("库存同步");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("库存", new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("报表");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("资料");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockLeftSpineUCL2));
            this.tvStock = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tvStock
            // 
            this.tvStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStock.ImageIndex = 0;
            this.tvStock.ImageList = this.imgList;
            this.tvStock.ItemHeight = 18;
            this.tvStock.Location = new System.Drawing.Point(0, 25);
            this.tvStock.Name = "tvStock";
            treeNode1.ImageKey = "标题_起始.png";
            treeNode1.Name = "None";
            treeNode1.SelectedImageIndex = 21;
            treeNode1.Text = "起始页";
            treeNode2.ImageIndex = 13;
            treeNode2.Name = "InfoProvider";
            treeNode2.SelectedImageKey = "标题_供应商.png";
            treeNode2.Text = "供应商";
            treeNode3.ImageIndex = 11;
            treeNode3.Name = "Purchase";
            treeNode3.SelectedImageKey = "标题_采购单.png";
            treeNode3.Text = "采购单";
            treeNode4.ImageIndex = 10;
            treeNode4.Name = "PurchaseCheck";
            treeNode4.SelectedImageKey = "标题_采购_入库.png";
            treeNode4.Text = "采购入库";
            treeNode5.ImageIndex = 22;
            treeNode5.Name = "PurchaseOut";
            treeNode5.SelectedImageKey = "标题_退货.png";
            treeNode5.Text = "采购退货";
            treeNode6.ImageKey = "标题_采购.png";
            treeNode6.Name = "PurchasePage";
            treeNode6.SelectedImageKey = "标题_采购.png";
            treeNode6.Text = "采购";
            treeNode7.ImageIndex = 12;
            treeNode7.Name = "SaleOrder";
            treeNode7.SelectedImageKey = "标题_订单.png";
            treeNode7.Text = "订单";
            treeNode8.ImageIndex = 16;
            treeNode8.Name = "InfoCustomer";
            treeNode8.SelectedImageKey = "标题_客户.png";
            treeNode8.Text = "客户";
            treeNode9.ImageIndex = 11;
            treeNode9.Name = "SaleCheck";
            treeNode9.SelectedImageKey = "标题_采购单.png";
            treeNode9.Text = "销售出库";
            treeNode10.ImageIndex = 22;
            treeNode10.Name = "SaleOut";
            treeNode10.SelectedImageKey = "标题_退货.png";
            treeNode10.Text = "销售退货";
            treeNode11.ImageIndex = 23;
            treeNode11.Name = "Sale";
            treeNode11.SelectedImageKey = "标题_销售.png";
            treeNode11.Text = "销售";
            treeNode12.ImageIndex = 14;
            treeNode12.Name = "InfoItem";
            treeNode12.SelectedImageKey = "标题_货品.png";
            treeNode12.Text = "货品";
            treeNode13.ImageIndex = 17;
            treeNode13.Name = "InfoWarehouse";
            treeNode13.SelectedImageKey = "标题_库存.png";
            treeNode13.Text = "仓库";
            treeNode14.ImageKey = "标题_盘点.png";
            treeNode14.Name = "StockTake";
            treeNode14.SelectedImageKey = "标题_盘点.png";
            treeNode14.Text = "盘点";
            treeNode15.ImageIndex = 19;
            treeNode15.Name = "StockAdjust";
            treeNode15.SelectedImageKey = "标题_库位调整.png";
            treeNode15.Text = "货品移仓";
            treeNode16.ImageIndex = 28;
            treeNode16.Name = "IinitStockCount";
            treeNode16.SelectedImageKey = "进销存_报表_库存.png";
            treeNode16.Text = "设置原始库存";
            treeNode17.ImageKey = "标题_库存.png";
            treeNode17.Name = "stockChangedItemManage";
            treeNode17.SelectedImageKey = "标题_库存.png";
            treeNode17.Text = "库存同步";
            treeNode18.ImageKey = "标题_库存.png";
            treeNode18.Name = "Stock";
            treeNode18.SelectedImageKey = "标题_库存.png";
            treeNode18.Text = "库存";
            treeNode19.ImageIndex = 1;
            treeNode19.Name = "Report";
            treeNode19.SelectedImageKey = "标题_报表.png";
            treeNode19.Text = "报表";
            treeNode20.ImageIndex = 24;
            treeNode20.Name = "Info";
            treeNode20.SelectedImageKey = "标题_资料.png";
            treeNode20.Text = "资料";
            this.tvStock.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode6,
            treeNode11,
            treeNode18,
            treeNode19,
            treeNode20});
            this.tvStock.SelectedImageIndex = 0;
            this.tvStock.Size = new System.Drawing.Size(277, 485);
            this.tvStock.TabIndex = 0;
            this.tvStock.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvStock_AfterSelect);
            this.tvStock.Leave += new System.EventHandler(this.tvStock_Leave);
            this.tvStock.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvStock_BeforeSelect);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "进销存_报表_销售.png");
            this.imgList.Images.SetKeyName(1, "标题_报表.png");
            this.imgList.Images.SetKeyName(2, "标题_报表_跟踪.png");
            this.imgList.Images.SetKeyName(3, "标题_报表_活跃度.png");
            this.imgList.Images.SetKeyName(4, "标题_报表_排行.png");
            this.imgList.Images.SetKeyName(5, "标题_报表_统计.png");
            this.imgList.Images.SetKeyName(6, "标题_报表_未销.png");
            this.imgList.Images.SetKeyName(7, "标题_报表_滞销.png");
            this.imgList.Images.SetKeyName(8, "标题_报表_周期.png");
            this.imgList.Images.SetKeyName(9, "标题_采购.png");
            this.imgList.Images.SetKeyName(10, "标题_采购_入库.png");
            this.imgList.Images.SetKeyName(11, "标题_采购单.png");
            this.imgList.Images.SetKeyName(12, "标题_订单.png");
            this.imgList.Images.SetKeyName(13, "标题_供应商.png");
            this.imgList.Images.SetKeyName(14, "标题_货品.png");
            this.imgList.Images.SetKeyName(15, "标题_货品库位.png");
            this.imgList.Images.SetKeyName(16, "标题_客户.png");
            this.imgList.Images.SetKeyName(17, "标题_库存.png");
            this.imgList.Images.SetKeyName(18, "标题_库位.png");
            this.imgList.Images.SetKeyName(19, "标题_库位调整.png");
            this.imgList.Images.SetKeyName(20, "标题_盘点.png");
            this.imgList.Images.SetKeyName(21, "标题_起始.png");
            this.imgList.Images.SetKeyName(22, "标题_退货.png");
            this.imgList.Images.SetKeyName(23, "标题_销售.png");
            this.imgList.Images.SetKeyName(24, "标题_资料.png");
            this.imgList.Images.SetKeyName(25, "标题_资料_基础.png");
            this.imgList.Images.SetKeyName(26, "标题_资料_日志.png");
            this.imgList.Images.SetKeyName(27, "标题_资料_员工.png");
            this.imgList.Images.SetKeyName(28, "进销存_报表_库存.png");
            this.imgList.Images.SetKeyName(29, "进销存_库存_初始化.png");
            this.imgList.Images.SetKeyName(30, "进销存_起始页_资料.png");
            this.imgList.Images.SetKeyName(31, "进销存_资料_报表.png");
            this.imgList.Images.SetKeyName(32, "进销存_资料_报表set.png");
            this.imgList.Images.SetKeyName(33, "进销存_资料_初始化.png");
            this.imgList.Images.SetKeyName(34, "进销存_资料_客户32x32.png");
            this.imgList.Images.SetKeyName(35, "进销存_资料_其他.png");
            this.imgList.Images.SetKeyName(36, "进销存_资料_设置.png");
            // 
            // StockLeftSpineUCL2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvStock);
            this.Name = "StockLeftSpineUCL2";
            this.Padding = new System.Windows.Forms.Padding(0, 25, 0, 0);
            this.Size = new System.Drawing.Size(277, 510);
            this.Load += new System.EventHandler(this.StockLeftSpineUCL2_Load);
            this.ResumeLayout(false);

        }
    }
}
