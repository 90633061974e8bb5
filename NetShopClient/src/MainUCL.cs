/*
 * Provides the client's main work area: a tree on the left (leftSpine) and a tab strip on the
 * right (faTabStrip). Selecting a tree node either opens a platform page in the default browser,
 * or reuses the open tab of the same operation type through UpdateTab and otherwise builds one
 * through CreateNewTab. Every tree-driven tab keeps a NodeInfoDTO in its Tag, and lookups,
 * selection changes and title updates all read that Tag back. Single-purpose tabs such as the
 * start page and embedded web pages carry a SingleTabTypeEnum value in Tag instead and are found
 * through GetSingleTab. When the tab selection changes, the tree selection is updated under the
 * autoSelectNode guard, and only the list timer that matches the selected tab's operation type is
 * enabled. One shared instance comes from GetMainUCL, and full-screen requests from the tab strip
 * collapse the tree panel and are passed on through FullScreenEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShop.Stock.Client;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Client
{
    public class MainUCL : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shop id recorded when a shop-bound tab (download, upload, sync or shop) is refreshed on
        /// selection, and compared in UpdateTabOfUpload to detect a switch to another shop. Zero
        /// means no shop has been recorded yet, and that case takes its own branch in
        /// UpdateTabOfUpload.
        /// </summary>
        public int ShopId = 0;
        public ProductCopyInfoDTO ProductCopyInfoDTO { get; set; }
        /// <summary>
        /// True only while AutoSelectNode moves the tree selection. tvShop_AfterSelect returns
        /// early while it is set, so a tree change made to follow a tab change does not open or
        /// update a tab and start the cycle again.
        /// </summary>
        bool autoSelectNode = false;
        /// <summary>
        /// Backing field for the shared instance that GetMainUCL builds on its first call.
        /// faTabStrip_AddNewTab also calls through this field, so that handler relies on GetMainUCL
        /// having filled it.
        /// </summary>
        public static MainUCL mainUCL;
        /// <summary>
        /// Set to true by tvShop_AfterSelect just before it creates or updates a tab.
        /// CreateNewTabOfUpload and UpdateTabOfUpload copy the value into the upload list, and
        /// UpdateTabOfUpload reads it to decide whether to show the shop's upload tasks when no
        /// shop has been recorded yet.
        /// </summary>
        public bool IsShowUpload = false;
        /// <summary>
        /// 判断树节点选择，是否点击了 进销存 和 店铺 的根节点，当点击的是 进销存 节点的时候为true
        /// </summary>
        private bool isClickShopOrStock = false;

        /// <summary>
        /// Read once and then cleared by faTabStrip_AddNewTab. When it is true and the tab strip
        /// has no child controls, that add-new-tab request opens nothing, and the flag is reset for
        /// the next request.
        /// </summary>
        public bool IsClickShopOrStock
        {
            get { return isClickShopOrStock; }
            set { isClickShopOrStock = value; }
        }

        private bool isCreateNewTab=false;
        /// <summary>
        /// Chooses what faTabStrip_AddNewTab opens. True opens the single start page tab through
        /// ShowSingleTab. False asks MainForm to create or update the stock start page tab.
        /// </summary>
        public bool IsCreateNewTab
        {
            get { return isCreateNewTab; }
            set { isCreateNewTab = value; }
        }
        public bool isShop { get; set; }
        public IList<ProductCopyInfoDTO> ListProductCopyInfoDTO { get; set; }

        /// <summary>
        /// Returns the one shared instance and builds it on the first call. The constructor is
        /// private, so outside callers reach this control only through here and all of them share
        /// the same tree and tab state.
        /// </summary>
        public static MainUCL GetMainUCL()
        {
            if (mainUCL == null)
            {
                mainUCL = new MainUCL();
            }
            return mainUCL;
        }
        #region 启动NetShopWatch应用程序 using System.Diagnostics;
        /// <summary>
        /// 启动NetShopWatch应用程序 using System.Diagnostics;
        /// </summary>
        public void StartSynch()
        {
            // Starts the companion watcher executable only when no process with that name is
            // running, so repeated calls do not launch duplicates. The new process gets the
            // application's startup folder as its working directory and a relative file name.
            Process[] processes = ProcessUtil.GetProcessesByName("NetShopWatch");
            if (processes.Length <= 0)
            {
                //启动应用程序 
                ProcessStartInfo pyProcessStartInfo = new ProcessStartInfo();
                pyProcessStartInfo.WorkingDirectory = Application.StartupPath;
                pyProcessStartInfo.FileName = "NetShopWatch.exe";
                // The only argument passed is the logged-in user's name, so
                // LoginOnLine.CurLoginUser must already be set when this runs.
                pyProcessStartInfo.Arguments = LoginOnLine.CurLoginUser.UserName;
                Process.Start(pyProcessStartInfo);
            }

        }
        #endregion

        #region 新建And初始化
        /// <summary>
        /// Builds the designer controls first, because every line after it touches tsLeft, splMain,
        /// leftSpine or faTabStrip. It then hides the "expand sidebar" strip by giving it zero
        /// width and wires the tree and tab strip events to the handlers below.
        /// </summary>
        private MainUCL()
        {
            InitializeComponent();
            //不显示“展开边栏”按钮
            tsLeft.Width = 0;
            // The 200-pixel minimum for the tree panel is the value that tsBtnShow_Click and
            // FullScreen(false) restore. FullScreen(true) lowers it to 0 before collapsing the
            // panel.
            splMain.Panel1MinSize = 200;
            splMain.Panel2MinSize = 700;
            //左侧边栏
            leftSpine.tvShop.AfterSelect += new TreeViewEventHandler(tvShop_AfterSelect);
            // Records the width leftSpine has right after InitializeComponent, where the designer
            // sizes it to 202 pixels, before any user resize.
            leftSpine.defaultWidth = leftSpine.Width;
            // A hide request from the tree panel is treated as a full-screen toggle, see
            // leftSpine_HideControl.
            leftSpine.HideControl += new HideControlEventHandler(leftSpine_HideControl);
            //右侧选项卡
            faTabStrip.TabStripItemChanged += new TabStripItemChangedHandler(faTabStrip_TabStripItemChanged);
            // The tab strip's "new tab" button is routed to faTabStrip_AddNewTab, and its
            // full-screen event to the FullScreen(bool) overload, which also notifies this
            // control's own FullScreenEvent subscribers.
            faTabStrip.AddNewTab += new AddNewTabEventHandler(faTabStrip_AddNewTab);
            faTabStrip.FullScreenEvent += new FullScreenEventHandler(FullScreen);
          downloadController = new DownloadTaskController();
        }

        /// <summary>
        /// Handles the tab strip's request for a new tab. A tab is opened when the strip already
        /// holds child controls, or when the request did not come from clicking the shop or stock
        /// root. Example: IsClickShopOrStock true with an empty strip opens nothing, and the flag
        /// is still cleared at the end, so it affects only one request.
        /// </summary>
        private void faTabStrip_AddNewTab()
        {
            if (this.faTabStrip.Controls.Count > 0 || !IsClickShopOrStock)
            {
                if (this.isCreateNewTab == true)
                {
                    // Goes through the static mainUCL field rather than this. Both refer to the
                    // same object once GetMainUCL has run.
                    mainUCL.ShowSingleTab(SingleTabTypeEnum.StartPage, null);
                }
                else
                {
                    // Builds a temporary descriptor for the stock start page.
                    // MainForm.CreateNewOrUpdateTab decides whether to create that tab or reuse an
                    // existing one.
                    NodeInfoDTO nodeInfoDTO = new NodeInfoDTO
                    {
                        nodeTypeEnum = NodeTypeEnum.进销存,
                        nodeStockTypeEnum = NodeStockTypeEnum.基础起始页,
                        ShopSortName = "进销存起始页",
                        Image = NetShop.Client.Properties.Resources.标题_起始
                    };
                    MainForm.GetMainForm().CreateNewOrUpdateTab(nodeInfoDTO);
                }
            }
            this.IsClickShopOrStock = false;
        }

        /// <summary>
        /// Reacts to two kinds of tab strip change. A selection change syncs the tree, the
        /// breadcrumb, the list timers and the tab content. A removal releases the browsers in the
        /// closed tabs.
        /// </summary>
        private void faTabStrip_TabStripItemChanged(TabStripItemChangedEventArgs e)
        {
            #region Change
            if (e.ChangeType == FATabStripItemChangeTypes.SelectionChanged)
            {
                FATabStripItem faTabStripItem = this.faTabStrip.SelectedItem;

                // A tab with no content is left alone. This also protects every Controls[0] access
                // further down in this branch.
                if (faTabStripItem.Controls.Count <= 0)
                    return;

                // Tree-driven tabs carry a NodeInfoDTO in Tag. Start page and web tabs carry a
                // SingleTabTypeEnum and take the else-if branch below.
                if (faTabStripItem.Tag is NodeInfoDTO)
                {
                    NodeInfoDTO nodeInfoDTO = faTabStripItem.Tag as NodeInfoDTO;
                    //如果是进销存改变主页面位置显示
                    if (nodeInfoDTO.nodeTypeEnum == NodeTypeEnum.进销存)
                    {
                        // Stock tabs have no matching tree path here, so the breadcrumb is built
                        // from the tab's ShopSortName under a fixed stock prefix.
                        ShowNodePosition(nodeInfoDTO.ShopSortName);
                    }
                    //控制树选中
                    if (nodeInfoDTO.ShopId != 0)//不是进销存
                    {
                        // Goes through AutoSelectNode so the tree moves to the matching node
                        // without tvShop_AfterSelect opening or updating a tab again.
                        AutoSelectNode(nodeInfoDTO);//控制树选中
                    }
                    // Each of the three calls passes true only for the type that matches the
                    // selected tab. Example: selecting an upload tab enables the upload list timer
                    // and disables the download and sync list timers. Each call affects only the
                    // first tab of its type that GetFaTabStripItemHasSameShopOptType finds.
                    ChangeTimerEnabled(NodeShopOptTypeEnum.下载, (NodeShopOptTypeEnum.下载 == nodeInfoDTO.ShopOptType));
                    ChangeTimerEnabled(NodeShopOptTypeEnum.上传, (NodeShopOptTypeEnum.上传 == nodeInfoDTO.ShopOptType));
                    ChangeTimerEnabled(NodeShopOptTypeEnum.数据同步, (NodeShopOptTypeEnum.数据同步 == nodeInfoDTO.ShopOptType));
                    // For shop-bound list types whose content supports refreshing, the tab's shop
                    // becomes the recorded ShopId before the content reloads. UpdateTabOfUpload
                    // later compares against this value.
                    if ((nodeInfoDTO.ShopOptType == NodeShopOptTypeEnum.下载
                        || nodeInfoDTO.ShopOptType == NodeShopOptTypeEnum.上传
                        || nodeInfoDTO.ShopOptType == NodeShopOptTypeEnum.数据同步
                        || nodeInfoDTO.ShopOptType == NodeShopOptTypeEnum.店铺) && faTabStripItem.Controls[0] is ITabUCL)
                    {
                        ShopId = nodeInfoDTO.ShopId;
                        (faTabStripItem.Controls[0] as ITabUCL).RefreshTab();
                    }
                }
                else if (faTabStripItem.Tag != null)
                {
                    // The autoSelectNode guard set inside AutoSelectNode keeps any resulting tree
                    // selection event from opening a tab.
                    AutoSelectNode(null);//控制树全取消选中
                    // Reading the tag through ToString lets an enum tag be compared with the enum
                    // value's name.
                    string tag = faTabStripItem.Tag.ToString().Trim();
                    // The start page is refreshed only when it is reselected. When the stack trace
                    // contains OnInsertComplete (case-insensitive), the selection change is
                    // happening while the tab is still being inserted, and CreateNewTabOfStartPage
                    // has just initialized it, so the refresh is skipped.
                    if (tag == SingleTabTypeEnum.StartPage.ToString() && (Environment.StackTrace == null || Environment.StackTrace.IndexOf("OnInsertComplete", StringComparison.OrdinalIgnoreCase) < 0)
                        && faTabStripItem.Controls[0] is ITabUCL)
                    {
                        (faTabStripItem.Controls[0] as ITabUCL).RefreshTab();
                    }
                }
            }

            #endregion

            #region remove
            // Every tab reported as removed is searched for WebBrowserUCL children, and each one
            // found gets ClearWB. Other content types are not touched here.
            if (e.ChangeType == FATabStripItemChangeTypes.Removed)
            {
                FATabStripItem C_FaTabStripItem = null;
                WebBrowserUCL browser =null;
                for (int i = 0; i < e.Items.Count; i++)
                {
                    C_FaTabStripItem = e.Items[i];
                    foreach (Control con in C_FaTabStripItem.Controls)
                    {
                        if (con is WebBrowserUCL)
                        {
                            browser = con as WebBrowserUCL;
                            browser.ClearWB();
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Finds the first non-stock tab whose operation type matches and sets its list's timer.
        /// Nothing happens when no such tab is open, or when its first child is not the expected
        /// list type. Operation types other than download, upload and sync fall through to the
        /// default case and have no timer.
        /// </summary>
        private void ChangeTimerEnabled(NodeShopOptTypeEnum ShopOptType, bool enabled)
        {
            FATabStripItem faTabStripItem = GetFaTabStripItemHasSameShopOptType(ShopOptType);
            if (null == faTabStripItem)
                return;

            switch (ShopOptType)
            {
                case NodeShopOptTypeEnum.下载:
                    if (faTabStripItem.Controls.Count > 0 && faTabStripItem.Controls[0] is DownloadTaskListUCL)
                    {
                        DownloadTaskListUCL downloadTaskListUCL = faTabStripItem.Controls[0] as DownloadTaskListUCL;
                        downloadTaskListUCL.ChangeTimerEnable(enabled);
                    }
                    break;
                case NodeShopOptTypeEnum.上传:
                    if (faTabStripItem.Controls.Count > 0 && faTabStripItem.Controls[0] is UploadTaskListUCL)
                    {
                        UploadTaskListUCL uploadTaskListUCL = faTabStripItem.Controls[0] as UploadTaskListUCL;
                        uploadTaskListUCL.ChangeTimerEnable(enabled);
                    }
                    break;
                case NodeShopOptTypeEnum.数据同步:
                    if (faTabStripItem.Controls.Count > 0 && faTabStripItem.Controls[0] is ISynchList)
                    {
                        ISynchList synchList = faTabStripItem.Controls[0] as ISynchList;
                        synchList.ChangeTimerEnable(enabled);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hands the hide request to the tab strip's full-screen toggle. The strip's
        /// FullScreenEvent is wired to FullScreen(bool) in the constructor.
        /// </summary>
        void leftSpine_HideControl()//展开边栏操控
        {
            this.FullScreen();
        }
        #endregion

        /// <summary>
        /// Shows the tree panel again with its 200-pixel minimum, the same layout FullScreen(false)
        /// sets. Unlike FullScreen(false), it does not notify FullScreenEvent subscribers.
        /// </summary>
        private void tsBtnShow_Click(object sender, EventArgs e)
        {
            this.tsLeft.Width = 0;
            this.splMain.Panel1MinSize = 200;
            this.splMain.Panel1Collapsed = false;
        }

        #region 
        /// <summary>
        /// 打开平台官网
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        private void OpenWB(NodeInfoDTO nodeInfoDTO)
        {
            // Opens a platform management page in the user's default browser; it never creates a
            // tab. 淘宝 and 拍拍 get fixed addresses. For 亚马逊 and 京东 the address is read from
            // SysConfig under the "Url" group, using a section per platform and a key chosen by
            // the node's management type. ObdeVio gets a fixed address, and any other SysInfo
            // value opens nothing.
            string url = string.Empty;
            if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍)
            {

                url = NodeOnLineManageTypeGetter.GetNodeOnLineManageTypeName(nodeInfoDTO.OnLineManageType);
                if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝)
                {
                    CommonMethod.OpenUrlUseDefaultBrowser("http://i.taobao.com/my_taobao.htm");
                }
                else
                {
                    CommonMethod.OpenUrlUseDefaultBrowser("http://my.ralsavel.com/myppindex/seller");
                }
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
            {
                url = NodeAmazonOnLineManageTypeGetter.GetNodeAmazonOnLineManageTypeName(nodeInfoDTO.AmazonOnLineManageType);
                url = string.Empty;
                // Maps each 亚马逊 management type to its configuration key under the "Amazon"
                // section.
                switch (nodeInfoDTO.AmazonOnLineManageType)
                {
                    case NodeAmazonOnLineManageTypeEnum.促销管理:
                        {
                            url = SysConfig.GetSysConfig("Url", "Amazon", "PromotionHome");
                            break;
                        }
                    case NodeAmazonOnLineManageTypeEnum.付款管理:
                        {
                            url = SysConfig.GetSysConfig("Url", "Amazon", "PaymentsAccount");
                            break;
                        }
                    case NodeAmazonOnLineManageTypeEnum.买家反馈管理:
                        {
                            url = SysConfig.GetSysConfig("Url", "Amazon", "FeedbackManager");
                            break;
                        }
                    case NodeAmazonOnLineManageTypeEnum.亚马逊FBA入仓服务:
                        {
                            url = SysConfig.GetSysConfig("Url", "Amazon", "FBAShipping");
                            break;
                        }
                    case NodeAmazonOnLineManageTypeEnum.设置:
                        {
                            url = SysConfig.GetSysConfig("Url", "Amazon", "Configuration");
                            break;
                        }
                    case NodeAmazonOnLineManageTypeEnum.亚马逊首页:
                        {
                            url = SysConfig.GetSysConfig("Url", "Amazon", "ManageHome");
                            break;
                        }
                }
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.京东)
            {
                url = NodeOnLineManageTypeGetter.GetNodeOnLineManageTypeName(nodeInfoDTO.OnLineManageType);

                url = string.Empty;
                // Maps each 京东 management type to a key under the "Pinju" section. Any type
                // without its own case falls back to the ManageHome key.
                switch (nodeInfoDTO.OnLineManageType)
                {
                    case NodeOnLineManageTypeEnum.投诉管理:
                        {
                            url = SysConfig.GetSysConfig("Url", "Pinju", "Denounce");
                            break;
                        }
                    case NodeOnLineManageTypeEnum.商品信息:
                        {
                            url = SysConfig.GetSysConfig("Url", "Pinju", "ProductMsg");
                            break;
                        }
                    case NodeOnLineManageTypeEnum.评价管理:
                        {
                            url = SysConfig.GetSysConfig("Url", "Pinju", "RateManage");
                            break;
                        }
                    case NodeOnLineManageTypeEnum.专属权益卡管理:
                        {
                            url = SysConfig.GetSysConfig("Url", "Pinju", "Right");
                            break;
                        }
                    case NodeOnLineManageTypeEnum.店铺信息:
                        {
                            url = SysConfig.GetSysConfig("Url", "Pinju", "ShopMsg");
                            break;
                        }
                    default:
                        {
                            url = SysConfig.GetSysConfig("Url", "Pinju", "ManageHome");
                            break;
                        }
                }
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.ObdeVio)
            {
                url = NodeOnLineManageTypeGetter.GetNodeOnLineManageTypeName(nodeInfoDTO.OnLineManageType);
                url = "http://seller.buy.qq.com/index.xhtml";
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
        }

        #endregion
        /// <summary>
        /// Handles a user or code selection in the shop tree. The breadcrumb is updated first, then
        /// the node is either opened in the browser, or mapped onto an existing tab of the same
        /// operation type or onto a new one.
        /// </summary>
        private void tvShop_AfterSelect(object sender, TreeViewEventArgs e)
        {
             // The breadcrumb is only updated when this control sits directly inside a MainForm
             // container (Parent.Parent). It runs before the autoSelectNode check, so automatic
             // selections also update it.
             if (this.Parent.Parent is MainForm)
            {
                ShowNodePosition();
             }

            // The rest of the handler is skipped during AutoSelectNode, so syncing the tree to a
            // tab never reopens or reloads a tab.
            if (autoSelectNode)
                return;
            TreeView tv = sender as TreeView;
            // Every tree node is expected to carry a NodeInfoDTO in its Tag.
            NodeInfoDTO nodeInfoDTO = tv.SelectedNode.Tag as NodeInfoDTO;
            FATabStripItem faTabStripItem = null;
            // A 平台官网 node opens an external page through OpenWB and never opens a tab.
            if (nodeInfoDTO.ShopOptType == NodeShopOptTypeEnum.平台官网)
            {
                OpenWB(nodeInfoDTO);
                return;
            }

            // A stock-level node with sysId -1 reuses the order tab. CreateNewTabOfOrder has a
            // matching sysId -1 branch that builds the shared order list.
            if (nodeInfoDTO.SysInfo == SysInfoEnum.进销存 && nodeInfoDTO.sysId == -1)
                faTabStripItem = GetFaTabStripItemHasSameShopOptType(NodeShopOptTypeEnum.订单);
            else
                faTabStripItem = GetFaTabStripItemHasSameShopOptType(nodeInfoDTO.ShopOptType);

            // With no open tab of this operation type, a new tab is built. Otherwise the single
            // existing tab of that type is retargeted, so two shops share one tab per operation
            // type.
            if (null == faTabStripItem)
            {
                IsShowUpload = true;
                CreateNewTab(nodeInfoDTO);
            }
            else if (faTabStripItem != null)
            {
                // The tab gets its own copy of the node's fields, so the tab Tag and the tree
                // node's Tag are separate objects and later tab updates leave the tree node
                // unchanged.
                NodeInfoDTO newNodeInfoDTO = new NodeInfoDTO();
                newNodeInfoDTO.DownloadState = nodeInfoDTO.DownloadState;
                newNodeInfoDTO.InRefundmentType = nodeInfoDTO.InRefundmentType;
                newNodeInfoDTO.OnLineManageType = nodeInfoDTO.OnLineManageType;
                newNodeInfoDTO.OrderType = nodeInfoDTO.OrderType;
                newNodeInfoDTO.ProductState = nodeInfoDTO.ProductState;
                newNodeInfoDTO.ShopId = nodeInfoDTO.ShopId;
                newNodeInfoDTO.ShopOptType = nodeInfoDTO.ShopOptType;
                newNodeInfoDTO.ShopSortId = nodeInfoDTO.ShopSortId;
                newNodeInfoDTO.ShopSortName = nodeInfoDTO.ShopSortName;
                newNodeInfoDTO.SysInfo = nodeInfoDTO.SysInfo;
                newNodeInfoDTO.sysId = nodeInfoDTO.sysId;
                newNodeInfoDTO.UploadState = nodeInfoDTO.UploadState;
                newNodeInfoDTO.Image = nodeInfoDTO.Image;
                faTabStripItem.Tag = newNodeInfoDTO;
               
                IsShowUpload = true;
                //打开显示FATabStripItem
                this.faTabStrip.Focus();
                // UpdateTab reloads the content for the new node, sets the title and selects the
                // tab.
                UpdateTab(faTabStripItem, newNodeInfoDTO);
            }
        }

        #region 控制LeftSpine层

        /// <summary>
        /// These methods pass calls straight through to leftSpine, so code holding only MainUCL can
        /// count shops, toggle the shop and stock sections and rebuild their visibility.
        /// </summary>
        public int GetShopCount()
        {
            return leftSpine.GetShopCount();
        }

        public void initStockVisible()
        {
            leftSpine.initStockVisible();
        }
        
        /// <summary>
        /// Forwards the sender and event args unchanged, as if the shop or stock toolbar button in
        /// leftSpine had been clicked.
        /// </summary>
        public void ClickShop(object sender, EventArgs e)
        {
            leftSpine.tsbShop_Click(sender,e);
        }
        public void ClickStock(object sender, EventArgs e)
        {
            leftSpine.tsbStock_Click(sender,e);
        }

        public void SetShop(bool enbled)
        {
            leftSpine.SetShop(enbled);
        }
        public void SetStock(bool enbled)
        {
            leftSpine.SetStock(enbled);
        }

        #endregion

        #region 节点位置全路径展示
        /// <summary>
        /// Builds the breadcrumb from whatever node the tree currently has selected.
        /// </summary>
        public void ShowNodePosition()
        {
            TreeNode selNode = leftSpine.tvShop.SelectedNode;
            ShowNodePosition(selNode);
        }
        /// <summary>
        /// Without a selected node the status text keeps only its "current position" label and no
        /// path.
        /// </summary>
        private void ShowNodePosition(TreeNode node)
        {
            MainForm mainFrm = MainForm.GetMainForm();
            if (node != null)
                mainFrm.ShowPosition("当前位置：" + GetPosition(node));
            else
                mainFrm.ShowPosition("当前位置：");
        }

        /// <summary>
        /// The stock breadcrumb uses a fixed stock root plus the given name joined with "--&gt;",
        /// unlike the " -&gt; " separator GetPosition uses for tree paths.
        /// </summary>
        private void ShowNodePosition(string name)
        {
            MainForm mainFrm = MainForm.GetMainForm();
               mainFrm.ShowPosition("当前位置：进销存-->" + name);
        }
        /// <summary>
        /// Starts the upward walk with an empty suffix.
        /// </summary>
        private string GetPosition(TreeNode treeNode)
        {
            return GetPosition(treeNode, string.Empty);
        }

        /// <summary>
        /// Walks from the node up to the root, putting each parent's text in front of the path
        /// built so far. Example: node C under B under root A calls GetPosition(C, "") →
        /// GetPosition(B, "C") → GetPosition(A, "B -&gt; C"), and the root returns "A -&gt; B -&gt;
        /// C". A root node on its own returns just its text. The recursion depth equals the node's
        /// depth in the tree.
        /// </summary>
        private string GetPosition(TreeNode treeNode, string positionPre)
        {
            if (treeNode.Parent == null)
            {
                if (string.IsNullOrEmpty(positionPre))
                {
                    return treeNode.Text;
                }
                else
                {
                    return treeNode.Text + " -> " + positionPre;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(positionPre))
                {
                    return GetPosition(treeNode.Parent, treeNode.Text);
                }
                else
                {
                    return GetPosition(treeNode.Parent, treeNode.Text + " -> " + positionPre);
                }
            }
        }
        #endregion

        #region 控制树节点选中

        #region 选择树节点
        /// <summary>
        /// Sets the guard flag around the tree selection, so tvShop_AfterSelect only updates the
        /// breadcrumb and returns. The flag is cleared right after the selection call returns.
        /// </summary>
        public void AutoSelectNode(NodeInfoDTO nodeInfoDTO)
        {
            autoSelectNode = true;
            SelectTreeNode(nodeInfoDTO);
            autoSelectNode = false;
        }

        /// <summary>
        /// Leaves the guard unset, so if the tree selection changes, tvShop_AfterSelect runs in
        /// full and can create or update a tab.
        /// </summary>
        public void ManualSelectNode(NodeInfoDTO nodeInfoDTO)
        {
            SelectTreeNode(nodeInfoDTO);
        }

        /// <summary>
        /// leftSpine picks the node that matches the descriptor and returns it. The returned node,
        /// which may be null, drives the breadcrumb.
        /// </summary>
        private void SelectTreeNode(NodeInfoDTO nodeInfoDTO)
        {
            TreeNode selectedNode = leftSpine.SelectTreeNode(nodeInfoDTO);

            ShowNodePosition(selectedNode);
        }
        #endregion

        #region 选择选项卡
        /// <summary>
        /// Opens or reuses the tab for a descriptor without going through the tree. Unlike
        /// tvShop_AfterSelect, it stores the caller's object in Tag instead of a copy, and it
        /// selects the tab before UpdateTab reloads it.
        /// </summary>
        public void ManualSelectTab(NodeInfoDTO nodeInfoDTO)
        {
            FATabStripItem faTabStripItem = GetFaTabStripItemHasSameShopOptType(nodeInfoDTO.ShopOptType);
            if (null == faTabStripItem)
            {
                CreateNewTab(nodeInfoDTO);
            }
            else
            {
                faTabStripItem.Tag = nodeInfoDTO;
                //打开显示FATabStripItem
                this.faTabStrip.Focus();
                this.faTabStrip.SelectedItem = faTabStripItem;
                UpdateTab(faTabStripItem, nodeInfoDTO);
            }
        }

        /// <summary>
        /// Returns the first tab whose Tag is a non-stock NodeInfoDTO with the same operation type,
        /// or null. Stock tabs are skipped, so a stock tab is never reused for a shop operation.
        /// </summary>
        private FATabStripItem GetFaTabStripItemHasSameShopOptType(NodeShopOptTypeEnum selectedShopOptType)
        {
            foreach (FATabStripItem item in faTabStrip.Items)
            {
                if (item.Tag is NodeInfoDTO)
                {
                    NodeShopOptTypeEnum nodeShopOptTypeEnum = (item.Tag as NodeInfoDTO).ShopOptType;
                    if ((item.Tag as NodeInfoDTO).nodeTypeEnum != NodeTypeEnum.进销存 && nodeShopOptTypeEnum == selectedShopOptType)
                        return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches on nodeStockTypeEnum alone for any NodeInfoDTO tag. Non-stock tabs also carry a
        /// nodeStockTypeEnum value and are compared as well. Returns the first match, or null.
        /// </summary>
        public FATabStripItem GetFaTabStripItemHasSameShopOptType(NodeStockTypeEnum selectedNodeStockTypeEnum)
        {
            foreach (FATabStripItem item in faTabStrip.Items)
            {
                if (item.Tag is NodeInfoDTO)
                {
                    NodeStockTypeEnum nodeShopOptTypeEnum = (item.Tag as NodeInfoDTO).nodeStockTypeEnum;
                    if (nodeShopOptTypeEnum == selectedNodeStockTypeEnum)
                        return item;
                }
            }
            return null;
        }
        #endregion

        #endregion

        #region 控制单个显示的TabItem
        /// <summary>
        /// Keeps at most one tab per single-tab type. An existing tab is refreshed if its content
        /// supports refreshing. A missing one is built according to the type. In both cases the tab
        /// ends up selected. SingleTabTypeEnum.None and unknown types build nothing.
        /// </summary>
        public void ShowSingleTab(SingleTabTypeEnum singleTabType, Dictionary<string, string> dicParameters)
        {
            FATabStripItem faTabStripItem = GetSingleTab(singleTabType);
            if (faTabStripItem == null)
            {
                switch (singleTabType)
                {
                    case SingleTabTypeEnum.None:
                        break;
                    case SingleTabTypeEnum.StartPage:
                        {
                            faTabStripItem = new FATabStripItem();
                            CreateNewTabOfStartPage(faTabStripItem);
                            // The start page tab is added here explicitly. Web page tabs are added
                            // to the strip inside CreateWebBrowserUCL, so their cases only set the
                            // Tag.
                            this.faTabStrip.Items.Add(faTabStripItem);
                            break;
                        }
                    case SingleTabTypeEnum.Question:
                        {
                            // Question, MenuContactUs, MenuHome, EMSQuery, MobileLocation and
                            // ZipCode read their address from AppConfig. Course, HelpPro and
                            // OnlineQQ read theirs from SysConfig. Each case then stores the enum
                            // in Tag so GetSingleTab finds the tab next time.
                            faTabStripItem = OpenPageRenrafenByAppconfig("AppConfig", "FormBrowser", "BackQuestion", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.Course:
                        {
                            faTabStripItem = OpenPageRenrafenBySysconfig("AppConfig", "FormBrowser", "Course", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.HelpPro:
                        {
                            faTabStripItem = OpenPageRenrafenBySysconfig("AppConfig", "FormBrowser", "HelpPro", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.MenuContactUs:
                        {
                            faTabStripItem = OpenPageRenrafenByAppconfig("AppConfig", "Login", "ContactUs", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.MenuHome:
                        {
                            faTabStripItem = OpenPageRenrafenByAppconfig("AppConfig", "Login", "Site", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.EMSQuery:
                        {
                            faTabStripItem = OpenPageRenrafenByAppconfig("AppConfig", "NetToolUrl", "Ems", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.MobileLocation:
                        {
                            faTabStripItem = OpenPageRenrafenByAppconfig("AppConfig", "NetToolUrl", "MobileLocation", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.ZipCode:
                        {
                            faTabStripItem = OpenPageRenrafenByAppconfig("AppConfig", "NetToolUrl", "Zip", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    case SingleTabTypeEnum.OnlineQQ:
                        {
                            faTabStripItem = OpenPageRenrafenBySysconfig("AppConfig", "FormBrowser", "OnlineQQ", dicParameters);
                            if (faTabStripItem != null)
                            {
                                faTabStripItem.Tag = singleTabType;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            else
            {
                // Found tabs are assumed to have at least one child. A first child that is not an
                // ITabUCL is simply not refreshed.
                ITabUCL iTabUCL = faTabStripItem.Controls[0] as ITabUCL;
                if (iTabUCL != null)
                {
                    iTabUCL.RefreshTab();
                }
            }
            // When building a web tab fails, the helper has already shown a message and returned
            // null, and the selection stays where it was.
            if (faTabStripItem != null)
            {
                this.faTabStrip.SelectedItem = faTabStripItem;
            }
        }

        /// <summary>
        /// 查找存在的单个显示Tab
        /// </summary>
        /// <param name="singleTabType"></param>
        /// <returns></returns>
        public FATabStripItem GetSingleTab(SingleTabTypeEnum singleTabType)
        {
            // Only tabs whose Tag is a SingleTabTypeEnum count here. The first one whose converted
            // tag equals the requested type is returned, or null when none matches.
            foreach (FATabStripItem item in faTabStrip.Items)
            {
                if (item.Tag is SingleTabTypeEnum)
                {
                    SingleTabTypeEnum nodeShopOptTypeEnum = SingleTabTypeGetter.GetSingleTab(item.Tag);
                    if (singleTabType == nodeShopOptTypeEnum)
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 打开AppConfig设置的甩手掌柜页面
        /// </summary>
        /// <param name="configKey">appconfig中的config key</param>
        private FATabStripItem OpenPageRenrafenByAppconfig(string sectionGroup, string section, string configKey, Dictionary<string, string> dicParameters)
        {
            // Builds the page address by reading it from AppConfig, adding a secId parameter from
            // the logged-in user's sequence, and then adding each dictionary entry in enumeration
            // order. A null dictionary adds no more parameters. Any exception from reading the
            // config, building the address or creating the browser tab is shown in a message box
            // and turns into a null return.
            try
            {
                string toUrl = AppConfig.GetConfig(sectionGroup, section, configKey);
                toUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(toUrl, "secId", LoginOnLine.CurLoginUser.Sequence);
                if (dicParameters != null)
                {
                    foreach (var item in dicParameters)
                    {
                        toUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(toUrl, item.Key, item.Value);
                    }
                }

                return CreateNewTabOfWebBrowser(toUrl, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("访问甩手掌柜失败," + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        /// <summary>
        /// 打开系统配置设置的甩手掌柜页面
        /// </summary>
        /// <param name="configKey">sysconfig中的config key</param>
        private FATabStripItem OpenPageRenrafenBySysconfig(string sectionGroup, string section, string configKey, Dictionary<string, string> dicParameters)
        {
            // Same steps as the AppConfig variant, except the base address comes from SysConfig. A
            // failure is reported the same way and returns null.
            try
            {
                string toUrl = SysConfig.GetSysConfig(sectionGroup, section, configKey);
                toUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(toUrl, "secId", LoginOnLine.CurLoginUser.Sequence);
                if (dicParameters != null)
                {
                    foreach (var item in dicParameters)
                    {
                        toUrl = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(toUrl, item.Key, item.Value);
                    }
                }

                return CreateNewTabOfWebBrowser(toUrl, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("访问甩手掌柜失败," + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }
        #endregion

        #region 创建And更新Tab
        #region 创建选项卡
        /// <summary>
        /// Builds one tab for a descriptor, choosing between two families by nodeTypeEnum. Shop
        /// operation nodes copy their full field set, including SynchState, and pick a builder by
        /// ShopOptType. Stock nodes copy only type, stock type, name and image, and pick a builder
        /// by nodeStockTypeEnum. In both families the Tag and image are set before the builder
        /// runs, and a new tab is added and selected only after its content has been built.
        /// </summary>
        public void CreateNewTab(NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.nodeTypeEnum != NodeTypeEnum.进销存)
            {
                FATabStripItem faTabStripItem = new FATabStripItem();
                NodeInfoDTO newNodeInfoDTO = new NodeInfoDTO();
                newNodeInfoDTO.DownloadState = nodeInfoDTO.DownloadState;
                newNodeInfoDTO.InRefundmentType = nodeInfoDTO.InRefundmentType;
                newNodeInfoDTO.OnLineManageType = nodeInfoDTO.OnLineManageType;
                newNodeInfoDTO.OrderType = nodeInfoDTO.OrderType;
                newNodeInfoDTO.ProductState = nodeInfoDTO.ProductState;
                newNodeInfoDTO.ShopId = nodeInfoDTO.ShopId;
                newNodeInfoDTO.ShopOptType = nodeInfoDTO.ShopOptType;
                newNodeInfoDTO.ShopSortId = nodeInfoDTO.ShopSortId;
                newNodeInfoDTO.ShopSortName = nodeInfoDTO.ShopSortName;
                newNodeInfoDTO.SysInfo = nodeInfoDTO.SysInfo;
                newNodeInfoDTO.sysId = nodeInfoDTO.sysId;
                newNodeInfoDTO.UploadState = nodeInfoDTO.UploadState;
                newNodeInfoDTO.Image = nodeInfoDTO.Image;
                newNodeInfoDTO.SynchState = nodeInfoDTO.SynchState;
                faTabStripItem.Image = newNodeInfoDTO.Image;
                faTabStripItem.Tag = newNodeInfoDTO;
                switch (nodeInfoDTO.ShopOptType)
                {
                    case NodeShopOptTypeEnum.店铺:
                        CreateNewTabOfShop(faTabStripItem, newNodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.宝贝模版:
                        CreateNewTabOfProductTemplet(faTabStripItem, newNodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.宝贝:
                        CreateNewTabOfProduct(faTabStripItem, newNodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.订单:
                        CreateNewTabOfOrder(faTabStripItem, newNodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.下载:
                        CreateNewTabOfDownload(faTabStripItem, newNodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.上传:
                        CreateNewTabOfUpload(faTabStripItem, newNodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.数据同步:
                        CreateNewTabOfSynch(faTabStripItem, newNodeInfoDTO);
                        break;
                    default:
                        // An operation type without a builder (for example 平台官网) leaves the new
                        // tab unused. It is never added to the strip.
                        return;
                }
                this.faTabStrip.Items.Add(faTabStripItem);
                this.faTabStrip.SelectedItem = faTabStripItem;
                return;
            }
            else
            {
                FATabStripItem faTabStripItem2 = new FATabStripItem();
                NodeInfoDTO newNodeInfoDTO2 = new NodeInfoDTO();
                newNodeInfoDTO2.nodeTypeEnum = nodeInfoDTO.nodeTypeEnum;
                newNodeInfoDTO2.nodeStockTypeEnum = nodeInfoDTO.nodeStockTypeEnum;
                newNodeInfoDTO2.ShopSortName = nodeInfoDTO.ShopSortName;
                newNodeInfoDTO2.Image = nodeInfoDTO.Image;
                faTabStripItem2.Image = newNodeInfoDTO2.Image;
                faTabStripItem2.Tag = newNodeInfoDTO2;
                // Maps each stock page type to its own content control. Every builder follows the
                // same pattern: fill-docked content, with the title taken from ShopSortName when
                // that is not empty.
                switch (nodeInfoDTO.nodeStockTypeEnum)
                {
                    case NodeStockTypeEnum.基础起始页:
                        CreateNewOfStartPage(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.基础资料:
                        CreateNewTabOfInfo(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.采购基础:
                        CreateNewOfPurchasePage(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.进销存报表:
                        CreateNewOfReport(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.销售基础:
                        CreateNewOfSale(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存管理:
                        CreateNewOfStock(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.客户资料:
                        CreateNewOfInfoCustomer(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.供应商资料:
                        CreateNewOfInfoProvider(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.仓库资料:
                        CreateNewOfInfoWarehouse(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.员工资料:
                        CreateNewOfInfoEmployee(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.商品资料:
                        CreateNewOfInfoItem(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.日志管理:
                        CreateNewOfBaseInfo(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.系统参数:
                        CreateNewOfSysParameter(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存日志:
                        CreateNewOfLog(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.采购单:
                        CreateNewOfPurchase(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.采购验收确认:
                        CreateNewOfPurchaseCheck(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.采购退货出库:
                        CreateNewOfPurchaseOut(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.销售订单:
                        CreateNewOfSaleOrder(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.销售退货入库:
                        CreateNewOfSaleCheck(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.销售发货出库:
                        CreateNewOfSaleOut(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存查询:
                        CreateNewOfStockSearch(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存调整:
                        CreateNewOfStockAdjust(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存盘点:
                        CreateNewOfStockTake(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存物流关联:
                        CreateNewOfStockLocationItem(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.畅销商品:
                        CreateNewOfReportItemSaleWell(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.滞销商品:
                        CreateNewOfReportItemSaleBad(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.零库存商品:
                        CreateNewOfReportStockTrackRecord(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.销售排行榜:
                        CreateNewOfReportSaleRanking(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.已购未销售商品:
                        CreateNewOfReportNotItemSale(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.商品库存统计:
                        CreateNewOfReportStockCount(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.活跃买家统计:
                        CreateNewOfReportCustomerBuyerActiveCount(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.最近交易时间统计:
                        CreateNewOfReportCustomerBuyerCycleCount(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.毛利统计:
                        CreateNewOfReportSaleProfit(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.库存异动统计:
                        CreateNewOfStockChangedItemManage(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    case NodeStockTypeEnum.商品销售统计:
                        CreateNewOfItemSaleByMonth(faTabStripItem2, newNodeInfoDTO2);
                        break;
                    default:
                        // A stock type without a builder leaves the new tab unused and not added
                        // to the strip.
                        return;
                }
                this.faTabStrip.Items.Add(faTabStripItem2);
                this.faTabStrip.SelectedItem = faTabStripItem2;
            }
        }


        /// <summary>
        /// The stock page builders below share one pattern: create the control, dock it to fill the
        /// tab, add it, then take the title from ShopSortName. When ShopSortName is empty, the tab
        /// keeps the title a new FATabStripItem starts with.
        /// </summary>
        private void CreateNewOfItemSaleByMonth(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportItemSaleByMonthUCL reportItemSaleByMonthUCL = new ReportItemSaleByMonthUCL();
            reportItemSaleByMonthUCL.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(reportItemSaleByMonthUCL);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfStockChangedItemManage(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            StockChangedItemManageUCL uc = new StockChangedItemManageUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportCustomerBuyerCycleCount(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportCustomerBuyerCycleCountUCL uc = new ReportCustomerBuyerCycleCountUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportCustomerBuyerActiveCount(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportCustomerBuyerActiveCountUCL uc = new ReportCustomerBuyerActiveCountUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportStockCount(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportStockCountUCL uc = new ReportStockCountUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportNotItemSale(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportNotItemSaleUCL uc = new ReportNotItemSaleUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportSaleProfit(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportSaleProfitUCL uc = new ReportSaleProfitUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportSaleRanking(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportItemSaleRankingUCL uc = new ReportItemSaleRankingUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportStockTrackRecord(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportStockTrackRecordUCL uc = new ReportStockTrackRecordUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportItemSaleBad(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportItemSaleBadUCL uc = new ReportItemSaleBadUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReportItemSaleWell(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            ReportItemSaleWellUCL uc = new ReportItemSaleWellUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfStockLocationItem(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            StockAndItemRelationUCL uc = new StockAndItemRelationUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;

        }

        private void CreateNewOfStockTake(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            StockTakeUCL uc = new StockTakeUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfStockAdjust(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            StockAdjustUCL uc = new StockAdjustUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfStockSearch(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            StockListUCL uc = new StockListUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfSaleOut(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {

            KcSaleReturnUCL uc = new KcSaleReturnUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfSaleCheck(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            kcSaleCheckUCL uc = new kcSaleCheckUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        /// <summary>
        /// The order list is initialized and bound to the descriptor before it is added to the tab.
        /// When the name is "未发货订单查看", the grid is bound a second time after the title is set.
        /// </summary>
        private void CreateNewOfSaleOrder(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            OrderListUCL uc = new OrderListUCL();
            uc.Dock = DockStyle.Fill;
            uc.Initialize(newNodeInfoDTO);
            uc.BindingGridByTradeDTO(newNodeInfoDTO);
            faTabStripItem.Controls.Add(uc);
            OrderViewUCL view;
            view = new OrderViewUCL();

            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
            {
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
                if (newNodeInfoDTO.ShopSortName == "未发货订单查看")
                {
                    uc.BindingGridByTradeDTO(newNodeInfoDTO);
                }
            }
        }
        private void CreateNewOfPurchaseOut(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            KcPurchaseReturnUCL uc = new KcPurchaseReturnUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfPurchaseCheck(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            KcPurchaseCheckUCL uc = new KcPurchaseCheckUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfPurchase(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            KcPurchaseUCL uc = new KcPurchaseUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfLog(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            KcLogUCL uc = new KcLogUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfSysParameter(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            SysParameterUCL uc = new SysParameterUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }


        private void CreateNewOfBaseInfo(FATabStripItem faTabStripItem, NodeInfoDTO newNodeInfoDTO)
        {
            KcBaseInfoUCL uc = new KcBaseInfoUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(newNodeInfoDTO.ShopSortName))
                faTabStripItem.Title = newNodeInfoDTO.ShopSortName;
        }

        private void CreateNewTabOfInfo(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockInfoUCL stockInfoUCL = new StockInfoUCL();
            stockInfoUCL.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(stockInfoUCL);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfStartPage(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockStarPageUCL stockInfoUCL = new StockStarPageUCL();
            stockInfoUCL.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(stockInfoUCL);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfPurchasePage(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockPurchaseUCL uc = new StockPurchaseUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfReport(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockReportUCL uc = new StockReportUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }
        private void CreateNewOfSale(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockSaleUCL uc = new StockSaleUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }
        private void CreateNewOfStock(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockStockUCL uc = new StockStockUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }

        private void CreateNewOfInfoCustomer(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            KcCustomerUCL uc = new KcCustomerUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }
        private void CreateNewOfInfoProvider(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            KcProviderUCL uc = new KcProviderUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }
        private void CreateNewOfInfoWarehouse(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            KcWarehouseUCL uc = new KcWarehouseUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
            // The warehouse control's init runs only after the control has been added to the tab
            // and the title has been set.
            uc.init();
        }
        private void CreateNewOfInfoEmployee(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            KcEmployeeUCL uc = new KcEmployeeUCL();
            uc.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(uc);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }
        private void CreateNewOfInfoItem(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            ItemManageUCL ucItemManage = new ItemManageUCL();
            ucItemManage.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(ucItemManage);
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
        }

        /// <summary>
        /// Reads the shop record to get its platform id and writes it into the tab's own descriptor
        /// before ShopIndexUC is initialized. The shop view, and the later per-platform checks in
        /// UpdateTab, therefore see the platform stored for that shop, whatever the tree node said.
        /// The title is the shop's stored name.
        /// </summary>
        private void CreateNewTabOfShop(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            //平台类型
            DataUtil.Entity entity = FormUtil.GetShopInforById(nodeInfoDTO.ShopId);
            int sysId = Renrafen.CommonUtil.DataConvert.ToInt(entity["sysId"]);
            nodeInfoDTO.SysInfo = (SysInfoEnum)sysId;

            ShopIndexUC shopIndexUC = new ShopIndexUC();
            shopIndexUC.Dock = DockStyle.Fill;
            shopIndexUC.Initialize(nodeInfoDTO);
            faTabStripItem.Controls.Add(shopIndexUC);
            string shopName = ShopGetter.GetShopById(nodeInfoDTO.ShopId)["name"].ToString();
            faTabStripItem.Title = shopName;
        }
       

        /// <summary>
        /// 淘宝 and 拍拍 share one template list and 亚马逊 has its own. Any other platform leaves the tab
        /// without content, and the title is still set from the template operation name for that
        /// platform.
        /// </summary>
        private void CreateNewTabOfProductTemplet(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍)
            {
                ProductTplListUC productTplListUC = new ProductTplListUC();
                productTplListUC.Dock = DockStyle.Fill;
                productTplListUC.Initialize(nodeInfoDTO);
                faTabStripItem.Controls.Add(productTplListUC);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
            {
                AmazonProductTmpListUCL ucAmazonProductTmpListUCL = new AmazonProductTmpListUCL();
                ucAmazonProductTmpListUCL.Dock = DockStyle.Fill;
                faTabStripItem.Controls.Add(ucAmazonProductTmpListUCL);
                ucAmazonProductTmpListUCL.Initialize(nodeInfoDTO);
            }

            if (nodeInfoDTO.OrderType == NodeOrderTypeEnum.所有订单)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝模版, nodeInfoDTO.SysInfo);
            }
            else
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝模版, nodeInfoDTO.SysInfo);
            }
        }

        private void CreateNewTabOfProduct(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            // Only the 淘宝/拍拍 family, 亚马逊 and ObdeVio get a product list. Any other platform leaves
            // the tab without content.
            if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍)
            {
                ProductListUCL productListUCL = new ProductListUCL();
                productListUCL.Dock = DockStyle.Fill;
                faTabStripItem.Controls.Add(productListUCL);
                productListUCL.InitializeControls();
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
            {
                AmazonProductListUCL amazonProductListUCL = new AmazonProductListUCL();
                amazonProductListUCL.Dock = DockStyle.Fill;
                faTabStripItem.Controls.Add(amazonProductListUCL);
                amazonProductListUCL.InitializeControls();
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.ObdeVio)
            {
                ObdeVioProductListUCL obdeVioProductListUCL = new ObdeVioProductListUCL();
                obdeVioProductListUCL.Dock = DockStyle.Fill;
                faTabStripItem.Controls.Add(obdeVioProductListUCL);
                obdeVioProductListUCL.InitializeControls();
            }

            // Title rule: a non-empty ShopSortName wins. Otherwise 所有商品 shows the product
            // operation name for the platform, and any other product state shows that state's own
            // name.
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
            else
            {
                if (nodeInfoDTO.ProductState == NodeProductStateEnum.所有商品)
                {
                    faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝, nodeInfoDTO.SysInfo);
                }
                else
                {
                    faTabStripItem.Title = NodeProductStateGetter.GetNodeProductStateName(nodeInfoDTO.ProductState);
                }
            }
        }

        /// <summary>
        /// Picks the order list by platform. 淘宝, 拍拍 and 京东 share OrderListUCL. The
        /// platform-independent sysId -1 node also uses OrderListUCL. ObdeVio and 亚马逊 each have
        /// their own list. Every list is initialized and bound to the descriptor before being
        /// added.
        /// </summary>
        private void CreateNewTabOfOrder(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍 || nodeInfoDTO.SysInfo == SysInfoEnum.京东)
            {
                OrderListUCL orderListUCL = new OrderListUCL();
                orderListUCL.Dock = DockStyle.Fill;
                orderListUCL.Initialize(nodeInfoDTO);
                orderListUCL.BindingGridByTradeDTO(nodeInfoDTO);
                faTabStripItem.Controls.Add(orderListUCL);
            }
            else if (nodeInfoDTO.sysId == -1)
            {
                OrderListUCL orderListUCL = new OrderListUCL();
                orderListUCL.Dock = DockStyle.Fill;
                orderListUCL.Initialize(nodeInfoDTO);
                orderListUCL.BindingGridByTradeDTO(nodeInfoDTO);
                faTabStripItem.Controls.Add(orderListUCL);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.ObdeVio)
            {
                ObdeVio.Trade.UCL.QQOrderListUCL productListUCL = new ObdeVio.Trade.UCL.QQOrderListUCL();
                productListUCL.Dock = DockStyle.Fill;
                productListUCL.Initialize(nodeInfoDTO);
                productListUCL.BindingGridByTradeDTO(nodeInfoDTO);
                faTabStripItem.Controls.Add(productListUCL);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
            {
                AmazonOrderListUCL amazonOrderListUCL = new AmazonOrderListUCL();
                amazonOrderListUCL.Dock = DockStyle.Fill;
                amazonOrderListUCL.Initialize(nodeInfoDTO);
                amazonOrderListUCL.BindingGridByTradeDTO(nodeInfoDTO);
                faTabStripItem.Controls.Add(amazonOrderListUCL);
            }

            // Title rule, checked in order: all orders → the order operation name for the
            // platform; refunded orders → the refund type's name; 亚马逊 → that platform's order type
            // names; anything else → the common order type names. UpdateTabTitleOfOrder applies
            // the same rule when a tab is reused.
            if (nodeInfoDTO.OrderType == NodeOrderTypeEnum.所有订单)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.订单, nodeInfoDTO.SysInfo);
            }
            else if (nodeInfoDTO.OrderType == NodeOrderTypeEnum.已退款订单)
            {
                faTabStripItem.Title = NodeInRefundmentTypeGetter.GetNodeInRefundmentTypeName(nodeInfoDTO.InRefundmentType);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
            {
                faTabStripItem.Title = NodeOrderTypeGetter.GetNodeOrderTypeNameAmazon(nodeInfoDTO.OrderType);
            }
            else
            {
                faTabStripItem.Title = NodeOrderTypeGetter.GetNodeOrderTypeName(nodeInfoDTO.OrderType);
            }
        }

        /// <summary>
        /// The download list is set up for the node's task type before it is added. The title is
        /// the platform's download operation name for "all tasks", and otherwise the name of the
        /// selected download state.
        /// </summary>
        private void CreateNewTabOfDownload(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            DownloadTaskListUCL downloadTaskListUCL = new DownloadTaskListUCL();
            downloadTaskListUCL.Dock = DockStyle.Fill;
            downloadTaskListUCL.InitializeUCLByTaskType(nodeInfoDTO);
            faTabStripItem.Controls.Add(downloadTaskListUCL);
            if (nodeInfoDTO.DownloadState == NodeDownloadStateEnum.所有下载任务)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.下载, nodeInfoDTO.SysInfo);
            }
            else
            {
                faTabStripItem.Title = NodeDownloadStateGetter.GetNodeDownloadStateName(nodeInfoDTO.DownloadState);
            }
        }

        /// <summary>
        /// IsShowUpload is copied into the list before InitializeUCLByTaskType, so the list already
        /// has it during setup. The title follows the same all-tasks-or-state rule as downloads.
        /// </summary>
        private void CreateNewTabOfUpload(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            UploadTaskListUCL uploadTaskListUCL = new UploadTaskListUCL();
            uploadTaskListUCL.IsShowUpload = this.IsShowUpload;
            uploadTaskListUCL.Dock = DockStyle.Fill;
            uploadTaskListUCL.InitializeUCLByTaskType(nodeInfoDTO);
            faTabStripItem.Controls.Add(uploadTaskListUCL);
            if (nodeInfoDTO.UploadState == NodeUploadStateEnum.所有上传任务)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.上传, nodeInfoDTO.SysInfo);
            }
            else
            {
                faTabStripItem.Title = NodeUploadStateGetter.GetNodeUploadStateName(nodeInfoDTO.UploadState);
            }
        }

        /// <summary>
        /// The sync view is set up for the selected node, and the title is always the platform's
        /// sync operation name.
        /// </summary>
        private void CreateNewTabOfSynch(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            SynchUCL synchUCL = new SynchUCL();
            synchUCL.Dock = DockStyle.Fill;
            synchUCL.InitializeForSelect(nodeInfoDTO);
            faTabStripItem.Controls.Add(synchUCL);
            faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.数据同步, nodeInfoDTO.SysInfo);
        }

        /// <summary>
        /// Tags the tab with SingleTabTypeEnum.StartPage. GetSingleTab finds it by that tag, and
        /// the selection handler recognizes it to refresh it when it is reselected.
        /// </summary>
        private void CreateNewTabOfStartPage(FATabStripItem faTabStripItem)
        {
            StartPageUCL startPageUCL = new StartPageUCL();
            startPageUCL.Dock = DockStyle.Fill;
            startPageUCL.Initialize();
            faTabStripItem.Controls.Add(startPageUCL);
            faTabStripItem.Image = NetShop.Client.Properties.Resources.浏览器_主页;
            faTabStripItem.Tag = SingleTabTypeEnum.StartPage;
            faTabStripItem.Title = "起始页";
        }

        #endregion

        #region 创建But不显示在faTabStrip
        /// <summary>
        /// Convenience overload that passes true for the navigation flag. The single-tab helpers in
        /// this file pass false instead.
        /// </summary>
        public FATabStripItem CreateNewTabOfWebBrowser(string url)
        {
            return CreateNewTabOfWebBrowser(url, true);
        }

		 /// <summary>
		 /// Removes every tab from the strip.
		 /// </summary>
		 public void SetFaTabStrip(bool isShop)
        {
            this.faTabStrip.Items.RemoveAll();
        }

        /// <summary>
        /// The returned tab has already been added to the strip by CreateWebBrowserUCL, so callers
        /// must not add it again. The browser then navigates to the given address.
        /// </summary>
        public FATabStripItem CreateNewTabOfWebBrowser(string url, bool enable)
        {
            FATabStripItem faTabStripItem=null;
            WebBrowserUCL browserUCL = CreateWebBrowserUCL(null, null, out faTabStripItem);
            browserUCL.Navigate(url, enable);
            return faTabStripItem; 
        }
        /// <summary>
        /// Creates a web page tab holding a fill-docked browser. A missing or empty title falls
        /// back to the blank page text. The tab is added through AddTab before the browser is
        /// returned, and the tab itself comes back through the out parameter.
        /// </summary>
        private WebBrowserUCL CreateWebBrowserUCL(string text, Image image, out FATabStripItem faTabStripItem)
        {
            faTabStripItem = new FATabStripItem();
            faTabStripItem.ItemType = FATabStripItemTypeEnum.WebPage;
            faTabStripItem.Image = image;
            if (string.IsNullOrEmpty(text))
            {
                faTabStripItem.Title = "空白页";
            }
            else
            {
                faTabStripItem.Title = text;
            }
            WebBrowserUCL browserUCL = new WebBrowserUCL();
            browserUCL.Dock = DockStyle.Fill;
            faTabStripItem.Controls.Add(browserUCL);
            faTabStrip.AddTab(faTabStripItem);
            return browserUCL;
        }
        #endregion

        /// <summary>
        /// Reloads the selected tab's content. Nothing happens when no tab is selected, when the
        /// tab is empty, or when its first child does not implement ITabUCL.
        /// </summary>
        internal void RefreshSelectedTab()
        {
            if (faTabStrip.SelectedItem == null)
            {
                return;
            }
            Control.ControlCollection array = faTabStrip.SelectedItem.Controls;
            if (array.Count > 0)
            {
                ITabUCL itab = array[0] as ITabUCL;
                if (itab != null)
                {
                    itab.RefreshTab();
                }
            }
        }

        #region 更新选项卡
        /// <summary>
        /// Points an existing tab at a new descriptor. It sets the image and Tag, reloads the
        /// content with the per-type updater, refreshes the title and selects the tab. Among stock
        /// types only 基础资料 has an updater; other stock tabs are just retagged and selected.
        /// UpdateTabTitle leaves stock titles unchanged.
        /// </summary>
        public void UpdateTab(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.nodeTypeEnum != NodeTypeEnum.进销存)
            {
                if (null == faTabStripItem)
                    return;
                if (null == nodeInfoDTO)
                    return;
                // An empty tab is left unchanged and not selected.
                if (faTabStripItem.Controls.Count == 0)
                    return;
                faTabStripItem.Image = nodeInfoDTO.Image;
                faTabStripItem.Tag = nodeInfoDTO;
                switch (nodeInfoDTO.ShopOptType)
                {
                    case NodeShopOptTypeEnum.店铺:
                        UpdateTabOfShop(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.宝贝模版:
                        UpdateTabOfProductTemplet(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.宝贝:
                        UpdateTabOfProduct(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.订单:
                        UpdateTabOfOrder(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.下载:
                        UpdateTabOfDownload(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.上传:
                        UpdateTabOfUpload(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.数据同步:
                        UpdateTabOfSynch(faTabStripItem, nodeInfoDTO);
                        break;
                    default:
                        break;
                }
                UpdateTabTitle(faTabStripItem, nodeInfoDTO);
                this.faTabStrip.SelectedItem = faTabStripItem;
            }
            else
            {
                if (null == faTabStripItem)
                    return;
                if (null == nodeInfoDTO)
                    return;
                if (faTabStripItem.Controls.Count == 0)
                    return;
                faTabStripItem.Image = nodeInfoDTO.Image;
                faTabStripItem.Tag = nodeInfoDTO;
                switch (nodeInfoDTO.nodeStockTypeEnum)
                {
                    case NodeStockTypeEnum.基础资料:
                        UpdateTabOfInfo(faTabStripItem, nodeInfoDTO);
                        break;
                    default:
                        break;
                }
                UpdateTabTitle(faTabStripItem, nodeInfoDTO);
                this.faTabStrip.SelectedItem = faTabStripItem;
            }
        }
        private void UpdateTabOfInfo(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            StockInfoUCL stockInfoUCL = (StockInfoUCL)faTabStripItem.Controls["StockInfoUCL"];
        }

        /// <summary>
        /// Finds the shop view by control name through the collection's string indexer, which
        /// returns null when no child has that name. When the view is found, it is reinitialized
        /// for the new shop and its inner tab control is refreshed.
        /// </summary>
        private void UpdateTabOfShop(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            ShopIndexUC shopIndexUC = (ShopIndexUC)faTabStripItem.Controls["shopIndexUC"];
            if (shopIndexUC != null)
            {
                shopIndexUC.Initialize(nodeInfoDTO);
                shopIndexUC.ChangeTabControl();
            }
        }

        /// <summary>
        /// Keeps the template list when the new platform belongs to the same family as the list
        /// already shown; otherwise it clears the tab and rebuilds it. Example: a tab showing the
        /// 淘宝 list that receives a 亚马逊 node is cleared and gets AmazonProductTmpListUCL. A 拍拍 node
        /// reuses the 淘宝 list.
        /// </summary>
        private void UpdateTabOfProductTemplet(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            IProductTplList iProductTplList = faTabStripItem.Controls[0] as IProductTplList;
            SysInfoEnum sysType = iProductTplList.GetSysId();
            if (sysType == SysInfoEnum.淘宝 || sysType == SysInfoEnum.拍拍)
            {
                if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍)
                {
                    iProductTplList.Initialize(nodeInfoDTO);
                }
                else
                {
                    faTabStripItem.Controls.Clear();
                    CreateNewTabOfProductTemplet(faTabStripItem, nodeInfoDTO);
                }
            }
            else if (sysType == SysInfoEnum.亚马逊)
            {
                if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
                {
                    iProductTplList.Initialize(nodeInfoDTO);
                }
                else
                {
                    faTabStripItem.Controls.Clear();
                    CreateNewTabOfProductTemplet(faTabStripItem, nodeInfoDTO);
                }
            }
            else if (sysType == SysInfoEnum.京东)
            {
                if (nodeInfoDTO.SysInfo == SysInfoEnum.京东)
                {
                    iProductTplList.Initialize(nodeInfoDTO);
                }
                else
                {
                    faTabStripItem.Controls.Clear();
                    CreateNewTabOfProductTemplet(faTabStripItem, nodeInfoDTO);
                }
            }
        }

        /// <summary>
        /// 更新宝贝选项卡
        /// </summary>
        /// <param name="faTabStripItem">选项卡</param>
        /// <param name="nodeInfoDTO">信息</param>
        private void UpdateTabOfProduct(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            // Tabs without a product list as their first child are left unchanged.
            if (faTabStripItem.Controls.Count <= 0 || !(faTabStripItem.Controls[0] is IProductList))
            {
                return;
            }

            // Same platform family: the filters are cleared and the existing list reloads.
            // Different family: the content is discarded and rebuilt through
            // CreateNewTabOfProduct, which also sets the title again.
            IProductList productListUCL = faTabStripItem.Controls[0] as IProductList;
            SysInfoEnum sysType = productListUCL.GetSysId();
            if ((sysType == SysInfoEnum.淘宝 || sysType == SysInfoEnum.拍拍))
            {
                if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍)
                {
                    productListUCL.ClearCondition();
                    productListUCL.InitializeControls();
                }
                else
                {
                    faTabStripItem.Controls.Clear();
                    CreateNewTabOfProduct(faTabStripItem, nodeInfoDTO);
                }
            }
            else if (sysType == SysInfoEnum.亚马逊)
            {
                if (sysType == nodeInfoDTO.SysInfo)
                {
                    productListUCL.ClearCondition();
                    productListUCL.InitializeControls();
                }
                else
                {
                    faTabStripItem.Controls.Clear();
                    CreateNewTabOfProduct(faTabStripItem, nodeInfoDTO);
                }
            }
            else if (sysType == SysInfoEnum.ObdeVio)
            {
                if (sysType == nodeInfoDTO.SysInfo)
                {
                    productListUCL.ClearCondition();
                    productListUCL.InitializeControls();
                }
                else
                {
                    faTabStripItem.Controls.Clear();
                    CreateNewTabOfProduct(faTabStripItem, nodeInfoDTO);
                }
            }
        }


        /// <summary>
        /// 更新订单选项卡
        /// </summary>
        /// <param name="faTabStripItem">选项卡</param>
        /// <param name="nodeInfoDTO">信息</param>
        private void UpdateTabOfOrder(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            // 淘宝, 拍拍 and 京东 form one family because they share OrderListUCL. ObdeVio and 亚马逊 are
            // reused only for their own platform. A first child that is not an IOrderList, or a
            // list reporting any other platform, is left as it is.
            IOrderList iOrderList = faTabStripItem.Controls[0] as IOrderList;
            if (iOrderList != null)
            {
                SysInfoEnum sysType = iOrderList.GetSysId();
                if ((sysType == SysInfoEnum.淘宝 || sysType == SysInfoEnum.拍拍 || sysType == SysInfoEnum.京东))
                {
                    if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍 || nodeInfoDTO.SysInfo == SysInfoEnum.京东)
                    {
                        iOrderList.ClearCondition();
                        iOrderList.BindingGridByTradeDTO(nodeInfoDTO);
                    }
                    else
                    {
                        faTabStripItem.Controls.Clear();
                        CreateNewTabOfOrder(faTabStripItem, nodeInfoDTO);
                    }
                }


                else if (sysType == SysInfoEnum.ObdeVio)
                {
                    if (sysType == nodeInfoDTO.SysInfo)
                    {
                        iOrderList.ClearCondition();
                        iOrderList.BindingGridByTradeDTO(nodeInfoDTO);
                       
                    }
                    else
                    {
                        faTabStripItem.Controls.Clear();
                        CreateNewTabOfOrder(faTabStripItem, nodeInfoDTO);
                    }
                }
                else if (sysType == SysInfoEnum.亚马逊)
                {
                    if (sysType == nodeInfoDTO.SysInfo)
                    {
                        iOrderList.ClearCondition();
                        iOrderList.BindingGridByTradeDTO(nodeInfoDTO);
                    }
                    else
                    {
                        faTabStripItem.Controls.Clear();
                        CreateNewTabOfOrder(faTabStripItem, nodeInfoDTO);
                    }
                }

            }
        }

        /// <summary>
        /// 更新下载选项卡
        /// </summary>
        /// <param name="faTabStripItem">选项卡</param>
        /// <param name="nodeInfoDTO">信息</param>
        private void UpdateTabOfDownload(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {


            // Finds the download list by control name and reinitializes it for the node's task
            // type. Nothing happens when no child has that name.
            DownloadTaskListUCL downloadTaskListUCL = (DownloadTaskListUCL)faTabStripItem.Controls["DownloadTaskListUCL"];
            if (downloadTaskListUCL != null)
            {
                downloadTaskListUCL.InitializeUCLByTaskType(nodeInfoDTO);
            }
        }

        private DownloadTaskController downloadController;

        /// <summary>
        /// 更新上传选项卡
        /// </summary>
        /// <param name="faTabStripItem">选项卡</param>
        /// <param name="nodeInfoDTO">信息</param>
        private void UpdateTabOfUpload(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            // Besides reinitializing the list, this decides whether to show a shop's upload tasks.
            // With no shop recorded (ShopId 0), the node's shop is recorded and shown only if the
            // list's isShow is false and IsShowUpload is set, and isShow is then cleared. With a
            // different shop recorded, the new shop is recorded and shown. Example: ShopId 5 and a
            // node for shop 8 → ShopId becomes 8 and ShowUploadTask(8) runs; a second node for
            // shop 8 shows nothing new.
            UploadTaskListUCL uploadTaskListUCL = (UploadTaskListUCL)faTabStripItem.Controls["UploadTaskListUCL"];
            uploadTaskListUCL.IsShowUpload = IsShowUpload;
            if (uploadTaskListUCL != null)
            {
                uploadTaskListUCL.InitializeUCLByTaskType(nodeInfoDTO);
                #region
                if (this.ShopId == 0)
                {
                    if (!uploadTaskListUCL.isShow)
                    {
                        ShopId = nodeInfoDTO.ShopId;
                        if (this.IsShowUpload)
                        {
                            uploadTaskListUCL.ShowUploadTask(nodeInfoDTO.ShopId);
                        }
                    }
                    uploadTaskListUCL.isShow = false;
                }
                else if (ShopId != nodeInfoDTO.ShopId)
                {
                    ShopId = nodeInfoDTO.ShopId;
                    uploadTaskListUCL.ShowUploadTask(nodeInfoDTO.ShopId);
                }
                #endregion
            }
        }

        /// <summary>
        /// 更新同步选项卡
        /// </summary>
        /// <param name="faTabStripItem">选项卡</param>
        /// <param name="nodeInfoDTO">信息</param>
        private void UpdateTabOfSynch(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            // Same family rule as the order tab: 淘宝, 拍拍 and 京东 reuse one sync view, and 亚马逊 is
            // reused only for itself. A platform change clears the tab and rebuilds it.
            ISynchList iSynchList = faTabStripItem.Controls["SynchUCL"] as ISynchList;
            if (iSynchList != null)
            {
                SysInfoEnum sysType = iSynchList.GetSysId();
                if ((sysType == SysInfoEnum.淘宝 || sysType == SysInfoEnum.拍拍 || sysType == SysInfoEnum.京东))
                {
                    if (nodeInfoDTO.SysInfo == SysInfoEnum.淘宝 || nodeInfoDTO.SysInfo == SysInfoEnum.拍拍 || nodeInfoDTO.SysInfo == SysInfoEnum.京东)
                    {
                        iSynchList.InitializeForSelect(nodeInfoDTO);
                    }
                    else
                    {
                        faTabStripItem.Controls.Clear();
                        CreateNewTabOfSynch(faTabStripItem, nodeInfoDTO);
                    }
                }
                else if (sysType == SysInfoEnum.亚马逊)
                {
                    if (sysType == nodeInfoDTO.SysInfo)
                    {
                        iSynchList.InitializeForSelect(nodeInfoDTO);
                    }
                    else
                    {
                        faTabStripItem.Controls.Clear();
                        CreateNewTabOfSynch(faTabStripItem, nodeInfoDTO);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the title rule by operation type, the same rules the create methods use. Stock
        /// descriptors skip this, so their titles stay as they were.
        /// </summary>
        private void UpdateTabTitle(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.nodeTypeEnum != NodeTypeEnum.进销存)
            {
                switch (nodeInfoDTO.ShopOptType)
                {
                    case NodeShopOptTypeEnum.店铺:
                        UpdateTabTitleOfShop(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.宝贝模版:
                        UpdateTabTitleOfProductTemplet(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.宝贝:
                        UpdateTabTitleOfProduct(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.订单:
                        UpdateTabTitleOfOrder(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.下载:
                        UpdateTabTitleOfDownload(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.上传:
                        UpdateTabTitleOfUpload(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.数据同步:
                        UpdateTabTitleOfSynch(faTabStripItem, nodeInfoDTO);
                        break;
                    case NodeShopOptTypeEnum.平台官网:
                        UpdateTabTitleOfOnLineManage(faTabStripItem, nodeInfoDTO);
                        break;
                    default:
                        break;
                }
            }
        }

        private void UpdateTabTitleOfShop(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            string shopName = ShopGetter.GetShopById(nodeInfoDTO.ShopId)["name"].ToString();
            faTabStripItem.Title = shopName;
        }

        private void UpdateTabTitleOfProductTemplet(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝模版, nodeInfoDTO.SysInfo);
        }

        private void UpdateTabTitleOfProduct(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (!string.IsNullOrEmpty(nodeInfoDTO.ShopSortName))
                faTabStripItem.Title = nodeInfoDTO.ShopSortName;
            else
            {
                if (nodeInfoDTO.ProductState == NodeProductStateEnum.所有商品)
                {
                    faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝, nodeInfoDTO.SysInfo);
                }
                else
                {
                    faTabStripItem.Title = NodeProductStateGetter.GetNodeProductStateName(nodeInfoDTO.ProductState);
                }
            }
        }

        private void UpdateTabTitleOfOrder(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.OrderType == NodeOrderTypeEnum.所有订单)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.订单, nodeInfoDTO.SysInfo);
            }
            else if (nodeInfoDTO.OrderType == NodeOrderTypeEnum.已退款订单)
            {
                faTabStripItem.Title = NodeInRefundmentTypeGetter.GetNodeInRefundmentTypeName(nodeInfoDTO.InRefundmentType);
            }
            else if (nodeInfoDTO.SysInfo == SysInfoEnum.亚马逊)
            {
                faTabStripItem.Title = NodeOrderTypeGetter.GetNodeOrderTypeNameAmazon(nodeInfoDTO.OrderType);
            }
            else
            {
                faTabStripItem.Title = NodeOrderTypeGetter.GetNodeOrderTypeName(nodeInfoDTO.OrderType);
            }
        }

        private void UpdateTabTitleOfDownload(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.DownloadState == NodeDownloadStateEnum.所有下载任务)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.下载, nodeInfoDTO.SysInfo);
            }
            else
            {
                faTabStripItem.Title = NodeDownloadStateGetter.GetNodeDownloadStateName(nodeInfoDTO.DownloadState);
            }
        }

        private void UpdateTabTitleOfUpload(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            if (nodeInfoDTO.UploadState == NodeUploadStateEnum.所有上传任务)
            {
                faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.上传, nodeInfoDTO.SysInfo);
            }
            else
            {
                faTabStripItem.Title = NodeUploadStateGetter.GetNodeUploadStateName(nodeInfoDTO.UploadState);
            }
        }

        private void UpdateTabTitleOfSynch(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            faTabStripItem.Title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.数据同步, nodeInfoDTO.SysInfo);
        }


        /// <summary>
        /// The 淘宝首页 management type is titled with the operation type's name for the platform.
        /// Every other management type uses its own name.
        /// </summary>
        private void UpdateTabTitleOfOnLineManage(FATabStripItem faTabStripItem, NodeInfoDTO nodeInfoDTO)
        {
            string title = string.Empty;
            if (nodeInfoDTO.OnLineManageType == NodeOnLineManageTypeEnum.淘宝首页)
            {
                title = NodeShopOptTypeGetter.GetNodeShopOptTypeName(nodeInfoDTO.ShopOptType, nodeInfoDTO.SysInfo);
            }
            else
            {
                title = NodeOnLineManageTypeGetter.GetNodeOnLineManageTypeName(nodeInfoDTO.OnLineManageType);
            }
            faTabStripItem.Title = title;
        } 
        #endregion

        #endregion

        /// <summary>
        /// Rebuilds the shop tree through leftSpine.
        /// </summary>
        public void InitializeTreeView()
        {
            leftSpine.InitializeTreeView();
        }

        #region 获取主窗口选项卡标签页
        /// <summary>
        /// A new controller is created on each read, and its HomePage is returned.
        /// </summary>
        private string NewTabUrl
        {
            get
            { 
                WebBrowserController controller = new WebBrowserController();
                return controller.HomePage;
            }
        }  
        #endregion

        //获取leftSpine层中图片列表中的图片
        public Image GetImageByKey(string imageKey)
        {
            return leftSpine.GetImageByKey(imageKey);
        }
        //获取leftSpine层中图片列表中的图片所在的键名
        public string GetImageKey(SysInfoEnum sysInfo)
        {
            return leftSpine.GetImageKey(sysInfo);
        }

        /// <summary>
        /// These overloads map a node attribute to the icon key the tree uses for it, so tab code
        /// can show the same icon as the matching tree node.
        /// </summary>
        public string GetImageKey(NodeShopOptTypeEnum shopOptType)
        {
            return leftSpine.GetImageKey(shopOptType);
        }
        public string GetImageKey(NodeProductStateEnum productState)
        {
            return leftSpine.GetImageKey(productState);
        }

        public string GetImageKey(NodeOrderTypeEnum orderType)
        {
            return leftSpine.GetImageKey(orderType);
        }

        public string GetImageKey(NodeInRefundmentTypeEnum inRefundmentType)
        {
            return leftSpine.GetImageKey(inRefundmentType);
        }

        public string GetImageKey(NodeDownloadStateEnum downloadState)
        {
            return leftSpine.GetImageKey(downloadState);
        }
        public string GetImageKey(NodeUploadStateEnum uploadState)
        {
            return leftSpine.GetImageKey(uploadState);
        }

        public string GetImageKey(NodeOnLineManageTypeEnum onLineManageType)
        {
            return leftSpine.GetImageKey(onLineManageType);
        }

        #region 全屏功能
        /// <summary>
        /// Toggles full screen through the tab strip. The strip's FullScreenEvent is wired to
        /// FullScreen(bool) in the constructor.
        /// </summary>
        public void FullScreen()
        {
            faTabStrip.FullScreen();           
        }
        /// <summary>
        /// Entering full screen lowers the tree panel's minimum size to 0 before collapsing the
        /// panel. Leaving restores the 200-pixel minimum and shows it again. Both paths keep tsLeft
        /// hidden at zero width and then pass the new state to FullScreenEvent subscribers.
        /// </summary>
        public void FullScreen(bool isFullScreen)
        {
            if (isFullScreen)
            {
                this.tsLeft.Width = 0;
                this.splMain.Panel1MinSize = 0;
                this.splMain.Panel1Collapsed = true;
                this.fullScreenHandler(isFullScreen);
            }
            else
            {
                this.tsLeft.Width = 0;
                this.splMain.Panel1MinSize = 200;
                this.splMain.Panel1Collapsed = false;
                this.fullScreenHandler(isFullScreen);
            }
        }

        /// <summary>
        /// Passes the flag straight to the tab strip.
        /// </summary>
        public void SetFullScreenChangeOver(bool isOver)
        {
            faTabStrip.SetfullScreenChangeOver(isOver);
        }

        public void ExitFullScreen()
        {
            faTabStrip.ExitFullScreen();
        }

        /// <summary>
        /// Backing delegate for FullScreenEvent, invoked by FullScreen(bool). Its add and remove
        /// accessors are marked Synchronized, so subscribing and unsubscribing lock on this
        /// instance.
        /// </summary>
        private FullScreenEventHandler fullScreenHandler;
        public event FullScreenEventHandler FullScreenEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { fullScreenHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { fullScreenHandler -= value; }
        } 
        #endregion

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tsLeft;
        private System.Windows.Forms.ToolStripButton tsBtnShow;
        private MySplitContainer splMain;
        public LeftSpine leftSpine;
        public FATabStrip faTabStrip;

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. splMain is added before tsLeft, and WinForms docks the control added
        /// last first, so tsLeft takes the left edge and splMain fills the rest. FixedPanel.Panel1
        /// keeps the tree panel's width when the control is resized, starting from a 202-pixel
        /// splitter distance.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsLeft = new System.Windows.Forms.ToolStrip();
            this.tsBtnShow = new System.Windows.Forms.ToolStripButton();
            this.splMain = new MySplitContainer();
            this.leftSpine = new LeftSpine();
            this.faTabStrip = new FATabStrip();
            this.tsLeft.SuspendLayout();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.faTabStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // tsLeft
            // 
            this.tsLeft.AutoSize = false;
            this.tsLeft.CanOverflow = false;
            this.tsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsLeft.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold);
            this.tsLeft.ForeColor = System.Drawing.Color.White;
            this.tsLeft.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnShow});
            this.tsLeft.Location = new System.Drawing.Point(0, 0);
            this.tsLeft.Name = "tsLeft";
            this.tsLeft.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsLeft.Size = new System.Drawing.Size(27, 647);
            this.tsLeft.TabIndex = 19;
            this.tsLeft.Text = "tsLeft";
            // 
            // tsBtnShow
            // 
            this.tsBtnShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnShow.Image = NetShop.Client.Properties.Resources.树_右;
            this.tsBtnShow.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsBtnShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnShow.Name = "tsBtnShow";
            this.tsBtnShow.Size = new System.Drawing.Size(25, 20);
            this.tsBtnShow.Text = "tsBtnShow";
            this.tsBtnShow.ToolTipText = "展开边栏";
            this.tsBtnShow.Click += new System.EventHandler(this.tsBtnShow_Click);
            // 
            // splMain
            // 
            this.splMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splMain.Location = new System.Drawing.Point(27, 0);
            this.splMain.Name = "splMain";
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.leftSpine);
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.faTabStrip);
            this.splMain.Size = new System.Drawing.Size(997, 647);
            this.splMain.SplitterDistance = 202;
            this.splMain.TabIndex = 20;
            this.splMain.TabStop = false;
            // 
            // leftSpine
            // 
            this.leftSpine.BackColor = System.Drawing.Color.Transparent;
            this.leftSpine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftSpine.Location = new System.Drawing.Point(0, 0);
            this.leftSpine.Name = "leftSpine";
            this.leftSpine.Size = new System.Drawing.Size(202, 647);
            this.leftSpine.TabIndex = 0;
            this.leftSpine.TabStop = false;
            // 
            // faTabStrip
            // 
            this.faTabStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faTabStrip.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.faTabStrip.Location = new System.Drawing.Point(0, 0);
            this.faTabStrip.Name = "faTabStrip";
            this.faTabStrip.Size = new System.Drawing.Size(791, 647);
            this.faTabStrip.TabIndex = 0;
            this.faTabStrip.Text = "faTabStrip1";
            // 
            // MainUCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.tsLeft);
            this.Name = "MainUCL";
            this.Size = new System.Drawing.Size(1024, 647);
            this.tsLeft.ResumeLayout(false);
            this.tsLeft.PerformLayout();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.faTabStrip)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
