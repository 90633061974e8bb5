/*
 * Builds the left sidebar and switches it between a shop tree and a stock panel.
 * InitializeTreeView asks the controller for a shop table and turns each row into a root node with
 * operation and state children. Every node's Tag is a NodeInfoDTO holding shop id, platform,
 * operation type and at most one state value, and its icon key comes from one of the GetImageKey
 * overloads, resolved against imgList. Selecting a node copies its ShopId into shopId, and
 * SelectTreeNode walks the same three levels to find the node that matches a DTO. The two toolbar
 * buttons write the CurrentMode user setting and reconfigure MainUCL and MainForm, and
 * MainForm_Shown picks the starting mode when the host form first appears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Properties;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 左边导航栏：网店树（每个网店一个根节点，其下为商品、商品模板、交易、下载、上传、同步、我的平台），
    /// 与进销存树（StockLeftSpineUCL2）两者切换显示。选中节点由 MainUCL 打开对应的选项卡
    /// </summary>
    public class LeftSpine : UserControl
    {
        /// <summary>
        /// The tree has three levels: shop roots, operation nodes under each root, and state nodes
        /// under some operations. Every node carries a NodeInfoDTO in Tag, set by CreateNode.
        /// </summary>
        public MyTreeView tvShop;
        private MyToolStrip tsSpine;
        private ToolStripButton tsbShopBtn;
        private ToolStripButton tsbStockBtn;
        private ToolStripButton tsbHide;
        private Panel palStock;
        /// <summary>
        /// Keys are the file-like strings added in InitializeImages. Tree nodes look up icons here
        /// by ImageKey, and CreateNode copies the same bitmap into each DTO.
        /// </summary>
        private ImageList imgList;
        /// <summary>
        /// Null until initStockVisible first runs. Each later call disposes the current instance
        /// and installs the one returned by StockLeftSpineUCL2.GetSingleInstance.
        /// </summary>
        private StockLeftSpineUCL2 stockSpine;
        private LeftSpineController controller;

        /// <summary>
        /// 当前选中的网店
        /// </summary>
        public int shopId = 0;

        /// <summary>
        /// 未收起时的宽度
        /// </summary>
        public int defaultWidth;

        /// <summary>
        /// 收起边栏
        /// </summary>
        public event HideControlEventHandler HideControl;

        /// <summary>
        /// InitializeComponent fills imgList and binds it to the tree. The AfterSelect handler is
        /// attached afterwards, so it only sees selections made after construction.
        /// </summary>
        public LeftSpine()
        {
            this.InitializeComponent();
            this.controller = new LeftSpineController();
            this.tvShop.AfterSelect += new TreeViewEventHandler(this.tvShop_AfterSelect);
        }

        #region 图片

        /// <summary>
        /// A null resource is skipped, so its key is never registered. Nodes that use that key then
        /// show no icon, and GetImageByKey returns null for it.
        /// </summary>
        private void AddImage(string key, Image image)
        {
            if (image != null)
            {
                this.imgList.Images.Add(key, image);
            }
        }

        /// <summary>
        /// Every string returned by the GetImageKey overloads must be registered here. The
        /// completed and failed icons are shared by download and upload nodes.
        /// </summary>
        private void InitializeImages()
        {
            this.AddImage("taobao.png", Resources.taobao);
            this.AddImage("ralsavel.png", Resources.ralsavel);
            this.AddImage("amazon.png", Resources.amazon);
            this.AddImage("qq.png", Resources.qq);
            this.AddImage("品聚.png", Resources.品聚ICO);
            this.AddImage("树-网店.png", Resources.树_网店);
            this.AddImage("树-商品.png", Resources.树_商品);
            this.AddImage("树-商品-在售.png", Resources.树_商品_在售);
            this.AddImage("树-商品-库存.png", Resources.树_商品_库存);
            this.AddImage("树-商品-售完.png", Resources.树_商品_售完);
            this.AddImage("树-商品-违规.png", Resources.树_商品_违规);
            this.AddImage("树-商品-待上传.png", Resources.树_商品_待上传);
            this.AddImage("树-商品-已提交.png", Resources.树_商品_已提交);
            this.AddImage("树-交易.png", Resources.树_交易);
            this.AddImage("树-交易-付款.png", Resources.树_交易_付款);
            this.AddImage("树-交易-发货.png", Resources.树_交易_发货);
            this.AddImage("树-交易-收货.png", Resources.树_交易_收货);
            this.AddImage("树-交易-退款.png", Resources.树_交易_退款);
            this.AddImage("树-交易-成功.png", Resources.树_交易_成功);
            this.AddImage("树-交易-关闭.png", Resources.树_交易_关闭);
            this.AddImage("树-交易-评价.png", Resources.树_交易_评价);
            this.AddImage("树-下载.png", Resources.树_下载);
            this.AddImage("树-正在下载.png", Resources.树_正在下载);
            this.AddImage("树-上传.png", Resources.树_上传);
            this.AddImage("树-正在上传.png", Resources.树_正在上传);
            this.AddImage("树-完成.png", Resources.树_完成);
            this.AddImage("树-失败.png", Resources.树_失败);
            this.AddImage("树-同步.png", Resources.树_同步);
        }

        /// <summary>
        /// 取图片列表中的图片，没有该键时为 null
        /// </summary>
        public Image GetImageByKey(string imageKey)
        {
            // An empty key and an unregistered key both give null. CreateNode then stores that
            // null in NodeInfoDTO.Image.
            if (string.IsNullOrEmpty(imageKey) || !this.imgList.Images.ContainsKey(imageKey))
            {
                return null;
            }
            return this.imgList.Images[imageKey];
        }

        public string GetImageKey(SysInfoEnum sysInfo)
        {
            // Any SysInfoEnum value not listed falls back to the generic shop icon.
            switch (sysInfo)
            {
                case SysInfoEnum.淘宝:
                    return "taobao.png";
                case SysInfoEnum.拍拍:
                    return "ralsavel.png";
                case SysInfoEnum.亚马逊:
                    return "amazon.png";
                case SysInfoEnum.ObdeVio:
                    return "qq.png";
                case SysInfoEnum.京东:
                    return "品聚.png";
                default:
                    return "树-网店.png";
            }
        }

        public string GetImageKey(NodeShopOptTypeEnum shopOptType)
        {
            // 宝贝 and 宝贝模版 share the product icon. 店铺, 平台官网 and OnLineManage fall through to the
            // shop icon.
            switch (shopOptType)
            {
                case NodeShopOptTypeEnum.宝贝:
                case NodeShopOptTypeEnum.宝贝模版:
                    return "树-商品.png";
                case NodeShopOptTypeEnum.订单:
                    return "树-交易.png";
                case NodeShopOptTypeEnum.下载:
                    return "树-下载.png";
                case NodeShopOptTypeEnum.上传:
                    return "树-上传.png";
                case NodeShopOptTypeEnum.数据同步:
                    return "树-同步.png";
                default:
                    return "树-网店.png";
            }
        }

        public string GetImageKey(NodeProductStateEnum productState)
        {
            // 所有商品 and HasDelete are not listed, so both the product parent node and the HasDelete
            // child get the plain product icon.
            switch (productState)
            {
                case NodeProductStateEnum.OnSell:
                    return "树-商品-在售.png";
                case NodeProductStateEnum.InStore:
                    return "树-商品-库存.png";
                case NodeProductStateEnum.HasSell:
                    return "树-商品-售完.png";
                case NodeProductStateEnum.HasQuestion:
                    return "树-商品-违规.png";
                case NodeProductStateEnum.WaitUpload:
                    return "树-商品-待上传.png";
                default:
                    return "树-商品.png";
            }
        }

        public string GetImageKey(NodeOrderTypeEnum orderType)
        {
            // 所有订单, the value on the order parent node, gets the plain order icon.
            switch (orderType)
            {
                case NodeOrderTypeEnum.WaitPayMoney:
                    return "树-交易-付款.png";
                case NodeOrderTypeEnum.WaitSendGoods:
                    return "树-交易-发货.png";
                case NodeOrderTypeEnum.AlreadySentGoods:
                    return "树-交易-收货.png";
                case NodeOrderTypeEnum.InRefundment:
                    return "树-交易-退款.png";
                case NodeOrderTypeEnum.Finished:
                    return "树-交易-成功.png";
                case NodeOrderTypeEnum.Canceled:
                    return "树-交易-关闭.png";
                case NodeOrderTypeEnum.NeedAppraise:
                    return "树-交易-评价.png";
                default:
                    return "树-交易.png";
            }
        }

        public string GetImageKey(NodeInRefundmentTypeEnum inRefundmentType)
        {
            // The argument is ignored, so every refund sub-type gets the same icon.
            return "树-交易-退款.png";
        }

        public string GetImageKey(NodeDownloadStateEnum downloadState)
        {
            // 所有下载任务 on the parent node falls through to the plain download icon. 已完成 and 已失败
            // reuse keys shared with upload nodes.
            switch (downloadState)
            {
                case NodeDownloadStateEnum.正在下载:
                    return "树-正在下载.png";
                case NodeDownloadStateEnum.已完成:
                    return "树-完成.png";
                case NodeDownloadStateEnum.已失败:
                    return "树-失败.png";
                default:
                    return "树-下载.png";
            }
        }

        public string GetImageKey(NodeUploadStateEnum uploadState)
        {
            // Follows the same pattern as downloads: 所有上传任务 on the parent gives the plain upload
            // icon.
            switch (uploadState)
            {
                case NodeUploadStateEnum.Running:
                    return "树-正在上传.png";
                case NodeUploadStateEnum.Completed:
                    return "树-完成.png";
                case NodeUploadStateEnum.Failed:
                    return "树-失败.png";
                default:
                    return "树-上传.png";
            }
        }

        public string GetImageKey(NodeOnLineManageTypeEnum onLineManageType)
        {
            // Ignores its argument and returns the shop icon, which is what the platform-site node
            // under each shop shows.
            return "树-网店.png";
        }

        #endregion

        #region 网店树

        /// <summary>
        /// 由数据库中当前用户的网店重建网店树
        /// </summary>
        public void InitializeTreeView()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the tree repaints once. Clear drops
            // every node, so any selection is lost, while the shopId field keeps its last value.
            this.tvShop.BeginUpdate();
            this.tvShop.Nodes.Clear();
            DataTable shopDt = this.controller.GetShopDt();
            // A null table leaves the tree empty, and MainForm is still told to update its
            // controls.
            if (shopDt != null)
            {
                foreach (DataRow row in shopDt.Rows)
                {
                    this.tvShop.Nodes.Add(this.CreateShopNode(row));
                }
            }
            this.tvShop.EndUpdate();
            MainForm.GetMainForm().ChangeControlsEnableByShopCount();
        }

        /// <summary>
        /// Each node gets its own NodeInfoDTO from NewNode, so changing one node's Tag never
        /// affects another. Parent operation nodes carry the "all" value in their state field and
        /// each child carries a single state; SelectTreeNode compares these values.
        /// </summary>
        private TreeNode CreateShopNode(DataRow row)
        {
            // The row columns id, sysId and name are read by name, and DataConvert turns id and
            // sysId into ints.
            int id = DataConvert.ToInt(row["id"]);
            int sysId = DataConvert.ToInt(row["sysId"]);
            SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(sysId);

            NodeInfoDTO shop = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.店铺);
            shop.ShopName = row["name"].ToString();
            // Only the root DTO gets ShopName; child DTOs leave it unset.
            TreeNode shopNode = this.CreateNode(shop.ShopName, this.GetImageKey(sysInfo), shop);

            NodeInfoDTO product = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.宝贝);
            product.ProductState = NodeProductStateEnum.所有商品;
            TreeNode productNode = this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝, sysInfo), this.GetImageKey(NodeShopOptTypeEnum.宝贝), product);
            // 亚马逊的列表与服务只共有“已删除商品”一个状态
            NodeProductStateEnum[] productStates = sysInfo == SysInfoEnum.亚马逊 ? new NodeProductStateEnum[] { NodeProductStateEnum.HasDelete } : new NodeProductStateEnum[] { NodeProductStateEnum.OnSell, NodeProductStateEnum.InStore, NodeProductStateEnum.HasSell, NodeProductStateEnum.HasQuestion, NodeProductStateEnum.WaitUpload, NodeProductStateEnum.HasDelete };
            // For example, a SysInfoEnum.亚马逊 shop gives the product node one child, HasDelete,
            // while every other platform gives six children in the order listed.
            foreach (NodeProductStateEnum productState in productStates)
            {
                NodeInfoDTO child = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.宝贝);
                child.ProductState = productState;
                productNode.Nodes.Add(this.CreateNode(NodeProductStateGetter.GetNodeProductStateName(productState), this.GetImageKey(productState), child));
            }
            shopNode.Nodes.Add(productNode);

            // 商品模板只有淘宝、拍拍与亚马逊的列表
            if (sysInfo == SysInfoEnum.淘宝 || sysInfo == SysInfoEnum.拍拍 || sysInfo == SysInfoEnum.亚马逊)
            {
                // The template node gets no state and no children, so SelectTreeNode stops at it.
                NodeInfoDTO tpl = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.宝贝模版);
                shopNode.Nodes.Add(this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.宝贝模版, sysInfo), this.GetImageKey(NodeShopOptTypeEnum.宝贝模版), tpl));
            }

            NodeInfoDTO order = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.订单);
            order.OrderType = NodeOrderTypeEnum.所有订单;
            TreeNode orderNode = this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.订单, sysInfo), this.GetImageKey(NodeShopOptTypeEnum.订单), order);
            // The seven order states are tried in this fixed order. For SysInfoEnum.亚马逊 shops
            // their names come from a separate getter.
            foreach (NodeOrderTypeEnum orderType in new NodeOrderTypeEnum[] { NodeOrderTypeEnum.WaitPayMoney, NodeOrderTypeEnum.WaitSendGoods, NodeOrderTypeEnum.AlreadySentGoods, NodeOrderTypeEnum.InRefundment, NodeOrderTypeEnum.Finished, NodeOrderTypeEnum.Canceled, NodeOrderTypeEnum.NeedAppraise })
            {
                string name = sysInfo == SysInfoEnum.亚马逊 ? NodeOrderTypeGetter.GetNodeOrderTypeNameAmazon(orderType) : NodeOrderTypeGetter.GetNodeOrderTypeName(orderType);
                // A state whose name is null or empty gets no child node. For example, if Canceled
                // has no name, the order node ends up with six children.
                if (string.IsNullOrEmpty(name))
                {
                    continue;
                }
                NodeInfoDTO child = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.订单);
                child.OrderType = orderType;
                orderNode.Nodes.Add(this.CreateNode(name, this.GetImageKey(orderType), child));
            }
            shopNode.Nodes.Add(orderNode);

            NodeInfoDTO download = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.下载);
            download.DownloadState = NodeDownloadStateEnum.所有下载任务;
            TreeNode downloadNode = this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.下载, sysInfo), this.GetImageKey(NodeShopOptTypeEnum.下载), download);
            // Download and upload nodes get three state children each, for every platform.
            foreach (NodeDownloadStateEnum state in new NodeDownloadStateEnum[] { NodeDownloadStateEnum.正在下载, NodeDownloadStateEnum.已完成, NodeDownloadStateEnum.已失败 })
            {
                NodeInfoDTO child = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.下载);
                child.DownloadState = state;
                downloadNode.Nodes.Add(this.CreateNode(NodeDownloadStateGetter.GetNodeDownloadStateName(state), this.GetImageKey(state), child));
            }
            shopNode.Nodes.Add(downloadNode);

            NodeInfoDTO upload = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.上传);
            upload.UploadState = NodeUploadStateEnum.所有上传任务;
            TreeNode uploadNode = this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.上传, sysInfo), this.GetImageKey(NodeShopOptTypeEnum.上传), upload);
            foreach (NodeUploadStateEnum state in new NodeUploadStateEnum[] { NodeUploadStateEnum.Running, NodeUploadStateEnum.Completed, NodeUploadStateEnum.Failed })
            {
                NodeInfoDTO child = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.上传);
                child.UploadState = state;
                uploadNode.Nodes.Add(this.CreateNode(NodeUploadStateGetter.GetNodeUploadStateName(state), this.GetImageKey(state), child));
            }
            shopNode.Nodes.Add(uploadNode);

            // The sync node has no state field set and no children.
            NodeInfoDTO synch = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.数据同步);
            shopNode.Nodes.Add(this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.数据同步, sysInfo), this.GetImageKey(NodeShopOptTypeEnum.数据同步), synch));

            // The DTO type is 平台官网 while the label comes from OnLineManage, and SelectTreeNode
            // matches on the DTO's 平台官网 value.
            NodeInfoDTO onLine = this.NewNode(id, sysInfo, sysId, NodeShopOptTypeEnum.平台官网);
            shopNode.Nodes.Add(this.CreateNode(NodeShopOptTypeGetter.GetNodeShopOptTypeName(NodeShopOptTypeEnum.OnLineManage, sysInfo), this.GetImageKey(NodeOnLineManageTypeEnum.None), onLine));

            // Only the root is expanded, so the operation nodes show while their state children
            // stay collapsed.
            shopNode.Expand();
            return shopNode;
        }

        /// <summary>
        /// Sets only the fields shared by every node. State fields keep their defaults unless the
        /// caller sets one afterwards.
        /// </summary>
        private NodeInfoDTO NewNode(int id, SysInfoEnum sysInfo, int sysId, NodeShopOptTypeEnum shopOptType)
        {
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.ShopId = id;
            dto.SysInfo = sysInfo;
            dto.sysId = sysId;
            dto.ShopOptType = shopOptType;
            return dto;
        }

        private TreeNode CreateNode(string text, string imageKey, NodeInfoDTO dto)
        {
            // The normal and selected images use the same key, so the icon does not change on
            // selection. dto.Image is null when the key is not in imgList.
            TreeNode node = new TreeNode(text);
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;
            dto.Image = this.GetImageByKey(imageKey);
            node.Tag = dto;
            return node;
        }

        public int GetShopCount()
        {
            // Counts root nodes only, which is one per shop row loaded by InitializeTreeView.
            return this.tvShop.Nodes.Count;
        }

        private void tvShop_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node without a NodeInfoDTO leaves shopId as it was. Every node built by CreateNode
            // has one, so selecting any node selects its shop.
            NodeInfoDTO dto = e.Node.Tag as NodeInfoDTO;
            if (dto != null)
            {
                this.shopId = dto.ShopId;
            }
        }

        /// <summary>
        /// 选中与节点信息对应的树节点（同一网店、同一操作类型，能对上时也同一状态）；
        /// 节点信息为空或没有对应网店时取消选中，返回选中的节点
        /// </summary>
        public TreeNode SelectTreeNode(NodeInfoDTO nodeInfoDTO)
        {
            // Example: a DTO with ShopId 7, 订单 and OrderType WaitSendGoods, with other states at
            // their defaults, finds shop 7, then its order node, then the child whose OrderType is
            // WaitSendGoods. If no state child matches on all four fields, the order node is
            // returned. If no operation matches, the shop root is returned. If no root has ShopId
            // 7, nothing is returned.
            TreeNode found = null;
            if (nodeInfoDTO != null)
            {
                foreach (TreeNode shopNode in this.tvShop.Nodes)
                {
                    NodeInfoDTO shop = shopNode.Tag as NodeInfoDTO;
                    // Roots are scanned in order, and only the first root with the wanted ShopId
                    // is examined; the outer loop ends after that root whatever is found inside
                    // it.
                    if (shop == null || shop.ShopId != nodeInfoDTO.ShopId)
                    {
                        continue;
                    }
                    found = shopNode;
                    if (nodeInfoDTO.ShopOptType == NodeShopOptTypeEnum.店铺)
                    {
                        break;
                    }
                    foreach (TreeNode optNode in shopNode.Nodes)
                    {
                        NodeInfoDTO opt = optNode.Tag as NodeInfoDTO;
                        // opt and state are used without a null check, so every child node must
                        // carry a NodeInfoDTO, as CreateNode always sets.
                        if (opt.ShopOptType != nodeInfoDTO.ShopOptType)
                        {
                            continue;
                        }
                        found = optNode;
                        foreach (TreeNode stateNode in optNode.Nodes)
                        {
                            NodeInfoDTO state = stateNode.Tag as NodeInfoDTO;
                            // All four state fields must match. A DTO meant for a state child must
                            // therefore leave the other three fields at the same defaults that
                            // NewNode gives.
                            if (state.ProductState == nodeInfoDTO.ProductState && state.OrderType == nodeInfoDTO.OrderType && state.DownloadState == nodeInfoDTO.DownloadState && state.UploadState == nodeInfoDTO.UploadState)
                            {
                                found = stateNode;
                                break;
                            }
                        }
                        break;
                    }
                    break;
                }
            }
            // Assigning a different SelectedNode raises AfterSelect, which updates shopId.
            // Assigning null clears the selection.
            this.tvShop.SelectedNode = found;
            return found;
        }

        #endregion

        #region 网店与进销存切换

        /// <summary>
        /// 按系统参数重建进销存树（是否显示设置原始库存、采购单）
        /// </summary>
        public void initStockVisible()
        {
            // The new control is shown if the old one was visible or if the stock panel itself is
            // visible. With no old control, only the panel decides.
            bool visible = this.stockSpine != null && this.stockSpine.Visible;
            if (this.stockSpine != null)
            {
                // The old control is taken out of palStock before Dispose, so the panel never
                // holds a disposed child.
                this.palStock.Controls.Remove(this.stockSpine);
                this.stockSpine.Dispose();
            }
            this.stockSpine = StockLeftSpineUCL2.GetSingleInstance();
            this.stockSpine.Dock = DockStyle.Fill;
            this.palStock.Controls.Add(this.stockSpine);
            this.stockSpine.Visible = visible || this.palStock.Visible;
        }

        /// <summary>
        /// 网店管理：显示网店树与网店工具栏，打开起始页
        /// </summary>
        public void tsbShop_Click(object sender, EventArgs e)
        {
            // CurrentMode/IsNetShop is written before the UI switches. tsbStock_Click writes
            // "false" to the same key.
            this.controller.SetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true");
            this.palStock.Visible = false;
            this.tvShop.Visible = true;
            this.tsbShopBtn.Checked = true;
            this.tsbStockBtn.Checked = false;

            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.IsClickShopOrStock = true;
            mainUCL.IsCreateNewTab = true;
            mainUCL.SetFaTabStrip(true);
            // The tree is rebuilt on every switch back to shop mode, so it always reflects the
            // controller's current shop table. The start page opens last.
            this.InitializeTreeView();
            MainForm.GetMainForm().ChangedToolStripVisible(true);
            mainUCL.ShowSingleTab(SingleTabTypeEnum.StartPage, null);
        }

        /// <summary>
        /// 边栏的“进销存”按钮：与工具栏的“进销存”（MainForm.tsStock_Click）一样，从网店管理切过去前先过收费检查
        /// </summary>
        private void tsbStockBtn_Click(object sender, EventArgs e)
        {
            // The charge check runs only when leaving shop mode. If NeedPayIntermediate returns
            // true, the switch is abandoned. Clicking while already in stock mode skips the check.
            if (this.tsbShopBtn.Checked && ChargeController.NeedPayIntermediate())
            {
                return;
            }
            this.tsbStock_Click(sender, e);
        }

        /// <summary>
        /// 进销存：显示进销存树与进销存工具栏，打开进销存起始页
        /// </summary>
        public void tsbStock_Click(object sender, EventArgs e)
        {
            this.controller.SetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "false");
            // stockSpine is created on the first switch to stock mode, and later switches reuse
            // it.
            if (this.stockSpine == null)
            {
                this.initStockVisible();
            }
            this.tvShop.Visible = false;
            this.palStock.Visible = true;
            // Set explicitly because, on the first switch, initStockVisible runs while palStock is
            // still hidden and so leaves the new control invisible.
            this.stockSpine.Visible = true;
            this.tsbShopBtn.Checked = false;
            this.tsbStockBtn.Checked = true;

            MainUCL mainUCL = MainUCL.GetMainUCL();
            mainUCL.IsClickShopOrStock = true;
            mainUCL.IsCreateNewTab = false;
            mainUCL.SetFaTabStrip(false);
            MainForm.GetMainForm().ChangedToolStripVisible(false);
            MainForm.GetMainForm().initNetStock();
            // The start page tab is described by a DTO of type 进销存 with stock type 基础起始页 and
            // passed to CreateNewOrUpdateTab.
            NodeInfoDTO nodeInfoDTO = new NodeInfoDTO
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.基础起始页,
                ShopSortName = "进销存起始页",
                Image = Resources.标题_起始
            };
            MainForm.GetMainForm().CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Only enables or disables the button; the current mode is not changed.
        /// </summary>
        public void SetShop(bool enbled)
        {
            this.tsbShopBtn.Enabled = enbled;
        }

        public void SetStock(bool enbled)
        {
            this.tsbStockBtn.Enabled = enbled;
        }

        private void LeftSpine_Load(object sender, EventArgs e)
        {
            // 主窗体的 Load（其后才知道 isShop）结束、窗体显示时选定网店或进销存
            Form form = this.FindForm();
            // If the control is not on a form at Load, Shown is never hooked and neither mode is
            // chosen here.
            if (form != null)
            {
                form.Shown += new EventHandler(this.MainForm_Shown);
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // 只有进销存权限时（MainForm_Load 置 isShop）直接进入进销存，否则显示网店的工具栏
            if (MainUCL.GetMainUCL().isShop)
            {
                // The shop button is disabled first, so the user cannot switch back.
                // tsbStock_Click is called directly, which skips the charge check in
                // tsbStockBtn_Click.
                this.SetShop(false);
                this.tsbStock_Click(this, EventArgs.Empty);
            }
            else
            {
                // This branch writes the setting and shows the shop toolbar but does not rebuild
                // the tree.
                this.controller.SetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true");
                MainForm.GetMainForm().ChangedToolStripVisible(true);
            }
        }

        private void tsbHide_Click(object sender, EventArgs e)
        {
            // With no subscriber, the button does nothing.
            if (this.HideControl != null)
            {
                this.HideControl();
            }
        }

        #endregion

        /// <summary>
        /// imgList is filled before it is assigned as the tree's ImageList. tsbShopBtn starts
        /// checked and palStock hidden, which matches shop mode. The toolstrip is added to Controls
        /// last, so it docks first along the top, and the Fill-docked tree and panel share the
        /// remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsSpine = new MyToolStrip();
            this.tsbShopBtn = new ToolStripButton();
            this.tsbStockBtn = new ToolStripButton();
            this.tsbHide = new ToolStripButton();
            this.tvShop = new MyTreeView();
            this.palStock = new Panel();
            this.imgList = new ImageList();
            this.tsSpine.SuspendLayout();
            this.SuspendLayout();
            //
            // imgList
            //
            this.imgList.ColorDepth = ColorDepth.Depth32Bit;
            this.imgList.ImageSize = new Size(16, 16);
            this.InitializeImages();
            //
            // tsSpine
            //
            this.tsSpine.GripStyle = ToolStripGripStyle.Hidden;
            this.tsSpine.Items.AddRange(new ToolStripItem[] { this.tsbShopBtn, this.tsbStockBtn, this.tsbHide });
            this.tsSpine.Name = "tsSpine";
            this.tsSpine.RenderMode = ToolStripRenderMode.System;
            //
            // tsbShopBtn
            //
            this.tsbShopBtn.Checked = true;
            this.tsbShopBtn.Image = Resources.树_网店;
            this.tsbShopBtn.Name = "tsbShop";
            this.tsbShopBtn.Text = "网店管理";
            this.tsbShopBtn.Click += new EventHandler(this.tsbShop_Click);
            //
            // tsbStockBtn
            //
            this.tsbStockBtn.Image = Resources.树_进销存;
            this.tsbStockBtn.Name = "tsbStock";
            this.tsbStockBtn.Text = "进销存";
            this.tsbStockBtn.Click += new EventHandler(this.tsbStockBtn_Click);
            //
            // tsbHide
            //
            this.tsbHide.Alignment = ToolStripItemAlignment.Right;
            this.tsbHide.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbHide.Image = Resources.树_左;
            this.tsbHide.Name = "tsbHide";
            this.tsbHide.ToolTipText = "收起边栏";
            this.tsbHide.Click += new EventHandler(this.tsbHide_Click);
            //
            // tvShop
            //
            this.tvShop.Dock = DockStyle.Fill;
            this.tvShop.HideSelection = false;
            this.tvShop.ImageList = this.imgList;
            this.tvShop.ItemHeight = 20;
            this.tvShop.Name = "tvShop";
            //
            // palStock
            //
            this.palStock.Dock = DockStyle.Fill;
            this.palStock.Name = "palStock";
            this.palStock.Visible = false;
            //
            // LeftSpine
            //
            this.Controls.Add(this.tvShop);
            this.Controls.Add(this.palStock);
            this.Controls.Add(this.tsSpine);
            this.Name = "LeftSpine";
            this.Size = new Size(202, 647);
            this.Load += new EventHandler(this.LeftSpine_Load);
            this.tsSpine.ResumeLayout(false);
            this.tsSpine.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
