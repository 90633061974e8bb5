/*
 * Builds the start page of the stock module: a strip listing the first shop, counts of pending
 * documents, and picture labels that open module tabs. On construction and again on Load,
 * Initialize resets the shop strip's height and FillShops rebuilds its contents from the shop
 * table. Binding then fills each to-do link with a count from StarPageController. Every navigation
 * click builds a NodeInfoDTO and hands it to the shared StockLeftSpineUCL2 instance, which opens
 * or updates the matching tab. The shop dialogs call Initialize when they close so the strip
 * reflects edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Stock.Controller;
using NetShop.Stock.DTO;
using NetShop.OperateUtil;

using NetShopEngine;
using DataConvert = Renrafen.CommonUtil.DataConvert;

namespace NetShop.Client
{
    public partial class StockStarPageUCL : UserControl, ITabUCL
    {
        /// <summary>
        /// Obtained through GetSingleInstance, so every click handler here sends its NodeInfoDTO to
        /// the one shared left-spine control that owns the tabs.
        /// </summary>
        private StockLeftSpineUCL2 stockLeftSpineUCL;
        /// <summary>
        /// Scratch field that each click handler overwrites with a fresh DTO just before passing it
        /// on. It carries no state between clicks.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO;
        private StarPageController starPageController;
        private StarPageDTO starPageDTO;
        private NetShop.Stock.Controller.BaseController baseController;
        private RoleController roleController;
        DataInfoController dataInfoController;
        /// <summary>
        /// Height of pannelShopInfo as laid out by the designer, captured once. Initialize restarts
        /// from this value, so wrap rows added by earlier fills do not pile up.
        /// </summary>
        private int pannelShopHeight;
        private int pannelTopHeight;

        public StockStarPageUCL()
        {
            // InitializeComponent must run first, because the height captured below and the
            // controls that FillShops touches are created there.
            InitializeComponent();          
            starPageController = new StarPageController();
            stockLeftSpineUCL = StockLeftSpineUCL2.GetSingleInstance();
            baseController = new NetShop.Stock.Controller.BaseController();
            dataInfoController = new DataInfoController();
            roleController = new RoleController();
            #region 起始页网店信息区域动态变化
            // This runs before Initialize, so the captured value is the designer height and not a
            // height already grown by a fill.
            pannelShopHeight = pannelShopInfo.Height;
            Initialize();
            // The static "add shop" link in the no-shop panel is wired here in code, not by the
            // designer.
            lklblAddNewShop.LinkClicked+=new LinkLabelLinkClickedEventHandler(lklblAddNewShop_LinkClicked);
            #endregion
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Resets the strip to the base height plus 2 before FillShops adds 28 for each wrapped
            // row. This method is called again after every shop dialog, so the reset keeps
            // repeated calls from stacking heights.
            pannelShopInfo.Height = pannelShopHeight + 2;
            // The bool result of FillShops is discarded here.
            this.FillShops();
        }

        /// <summary>
        /// 填充网店信息
        /// </summary>
        /// <returns></returns>
        private bool FillShops()
        {
            // Stays true when the fill throws, because the catch below only logs. Only an empty or
            // null shop table sets it false.
            bool hasShops = true;
            try
            {
                DataTable dtShops = dataInfoController.GetShopDt();
                // With no shops, the designer's "no shop" panel with its add link is shown in
                // place of the dynamic strip.
                if (dtShops == null || dtShops.Rows.Count == 0)
                {
                    innerPannelNoShop.Visible = true;
                    innerPannelShops.Visible = false;
                    hasShops = false;
                }
                else
                {
                    innerPannelNoShop.Visible = false;
                    innerPannelShops.Visible = true;

                    // The strip is rebuilt from scratch on each call. Clearing first keeps earlier
                    // icons and links from doubling up, and on the first fill it also removes the
                    // designer-added child control.
                    innerPannelShops.Controls.Clear();
                    int left = 0, top = 0;

                    // Only the first row of the shop table is shown; further shops are reached
                    // through the "more" link.
                    string shopID = dtShops.Rows[0]["id"].ToString();
                    SysInfoEnum sysInfoEnum = SysInfoGetter.GetSysInfo(dtShops.Rows[0]["sysid"]);
                    //先放图片
                    PictureBox pictureBox = new PictureBox();
                    pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    pictureBox.Size = new System.Drawing.Size(28, 28);
                    // Tags the icon with "shop_" and the id. No handler in this class reads this
                    // tag.
                    pictureBox.Tag = "shop_" + shopID;
                    pictureBox.Cursor = Cursors.Hand;                    

                    // 文本
                    LinkLabel label = new LinkLabel();
                    label.AutoSize = true;
                    label.Text = dtShops.Rows[0]["name"].ToString();
                    Font labelFont = new Font("宋体", 9f, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
                    label.Font = labelFont;
                    // Packs "shopID,sysEnumInt" into the tag, for example "12,1". lbl_LinkClicked
                    // splits this on the comma to reopen the shop's settings.
                    label.Tag = shopID + "," + ((int)sysInfoEnum).ToString();
                    label.Cursor = Cursors.Hand;
                    label.LinkClicked += new LinkLabelLinkClickedEventHandler(lbl_LinkClicked);
                    #region 根据文字长度判断是否调整图片的位置
                    Graphics g = CreateGraphics();
                    // Width reserved for the name is its measured width rounded up plus 10 px of
                    // gap. A name measuring 60.3 px, for instance, reserves 61 + 10 = 71 px.
                    int labelWidth = DataConvert.ToInt(Math.Ceiling(g.MeasureString(label.Text, labelFont).Width)) + 10;
                    #endregion
                    // System values not listed below leave the icon without an image.
                    switch (sysInfoEnum)
                    {
                        case SysInfoEnum.Ralsavel:
                            pictureBox.Image = NetShop.Client.Properties.Resources.ralsavel;
                            break;
                        case SysInfoEnum.Taobao:
                            pictureBox.Image = NetShop.Client.Properties.Resources.taobao;
                            break;
                        case SysInfoEnum.ObdeVio:
                            pictureBox.Image = NetShop.Client.Properties.Resources.ObdeVio;
                            break;
                        case SysInfoEnum.Amazon:
                            pictureBox.Image = NetShop.Client.Properties.Resources.amazon;
                            break;
                        case SysInfoEnum.jd:
                            pictureBox.Image = NetShop.Client.Properties.Resources.品聚ICO;
                            break;
                    }
                    // Wrap rule used for each item: a 30 px icon slot plus the text width must fit
                    // in innerPannelShops. If it does not, the item starts a new 28 px row and
                    // both panels grow by 28. With a width of 517 and a 71 px name, 0+30+71=101
                    // fits, so the icon goes at (0,2) and the name at (30,10).
                    if (left + 30 + labelWidth > innerPannelShops.Width)
                    {
                        left = 0;
                        top += 28;
                        innerPannelShops.Height += 28;
                        pannelShopInfo.Height += 28;
                    }
                    // The icon sits 2 px below the row top and the text 10 px below it, so the
                    // text lines up with the middle of the 28 px icon.
                    pictureBox.Location = new System.Drawing.Point(left, top + 2);
                    left += 30;
                    label.Location = new System.Drawing.Point(left, top + 10);
                    left += labelWidth;
                    innerPannelShops.Controls.Add(pictureBox);
                    innerPannelShops.Controls.Add(label);

                    // 网店设置的图片和链接
                    PictureBox picSet = new PictureBox();
                    picSet.SizeMode = PictureBoxSizeMode.CenterImage;
                    picSet.Size = new System.Drawing.Size(28, 28);
                    picSet.Cursor = Cursors.Hand;
                    picSet.Image = Properties.Resources.工作区_新建;
                    LinkLabel lblSet = new LinkLabel();
                    lblSet.Text = "添加网店";
                    lblSet.Width = 80;
                    lblSet.Font = new Font("宋体", 9f, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
                    lblSet.Cursor = Cursors.Hand;
                    // Shares the handler of the designer's add-shop link, so both open ShopDialog
                    // and refresh only on OK.
                    lblSet.LinkClicked += new LinkLabelLinkClickedEventHandler(lklblAddNewShop_LinkClicked);
                    // Continuing the example, 101+30+80=211 fits, so this icon goes at (101,2) and
                    // "添加网店" at (131,10), leaving left at 211.
                    if (left + 30 + lblSet.Width > innerPannelShops.Width)
                    {
                        left = 0;
                        top += 28;
                        innerPannelShops.Height += 28;
                        pannelShopInfo.Height += 28;
                    }
                    picSet.Location = new System.Drawing.Point(left, top + 2);
                    left += 30;
                    lblSet.Location = new System.Drawing.Point(left, top + 10);
                    left += lblSet.Width;
                    innerPannelShops.Controls.Add(picSet);
                    innerPannelShops.Controls.Add(lblSet);

                    //更多的
                    LinkLabel lblMore = new LinkLabel();
                    lblMore.Text = "更多>>";
                    lblMore.Width = 70;
                    lblMore.Font = new Font("宋体", 9f, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
                    lblMore.Cursor = Cursors.Hand;
                    lblMore.LinkClicked += new LinkLabelLinkClickedEventHandler(lklblMoreShop_LinkClicked);
                    // Same wrap test, with the 70 px width set above. In the example,
                    // 211+30+70=311 fits, so "更多>>" lands at (241,10).
                    if (left + 30 + lblMore.Width > innerPannelShops.Width)
                    {
                        left = 0;
                        top += 28;
                        innerPannelShops.Height += 28;
                        pannelShopInfo.Height += 28;
                    }
                    // The link skips a 30 px slot even though no icon is placed beside it.
                    left += 30;
                    lblMore.Location = new System.Drawing.Point(left, top + 10);
                    innerPannelShops.Controls.Add(lblMore);


                    #region 系统参数
                    // This pass only decides whether the "more" link is enabled. It runs only when
                    // at least one shop exists, and lblMore keeps its default enabled state if no
                    // role qualifies.
                    DataTable dtRoles = roleController.GetRoles();
                    foreach (DataRow dr in dtRoles.Rows)
                    {
                        // Only the first role whose stored config under its own name reads "true"
                        // is examined. Every path inside this test breaks, so later roles are
                        // never checked.
                        if (roleController.GetUserConfig("NetShopClient", dr["roleName"].ToString(), dr["roleName"].ToString(), "false") == "true")//登录的角色(在库存主界面更新)
                        {
                            // A null role entity ends the scan with lblMore left in its default
                            // state.
                            DataUtil.Entity eRoleEnt = roleController.GetRoleEnt(dr["roleName"].ToString());
                            if (eRoleEnt == null)
                            {
                                break;
                            }
                            else
                            {
                                // Matches id 4 as a whole number within the functionsIds text.
                                if (System.Text.RegularExpressions.Regex.IsMatch(eRoleEnt.GetString("functionsIds"), @"(?<!\d)4(?!\d)"))//有系统设置权限
                                {
                                    lblMore.Enabled = true;
                                }
                                else
                                {
                                    lblMore.Enabled = false;
                                }
                                break;
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Failures are logged rather than rethrown, so a bad shop or role lookup leaves
                // the strip partly built but keeps the page usable.
                ExceptionLog.WriteLog("填充网店信息时失败：" + ex);
            }
            return hasShops;
        }

        protected void lklblMoreShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens shop settings with no shop selected. The strip is rebuilt after the dialog
            // closes, whatever result it returns.
            ShopSetForm form = new ShopSetForm();
            form.ShowDialog();
            Initialize();
        }

        protected void lklblAddNewShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShopDialog formShopDialog = new ShopDialog();
            // Only an OK result triggers a rebuild. Cancelling leaves the strip as it was.
            if (formShopDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Initialize();
            }
        }

        protected void lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int shopID = 0;
            int sysID = 0;
            // Expects the "shopID,sysEnumInt" tag written by FillShops. Fewer than two parts leave
            // both ids at 0.
            string[] infos = ((LinkLabel)sender).Tag.ToString().Split(new Char[] { ',' });
            if (infos.Length >= 2)
            {
                shopID = DataConvert.ToInt(infos[0]);
                sysID = DataConvert.ToInt(infos[1]);
            }
            // A shop id of 0 opens nothing. Otherwise the settings form opens for that shop and
            // its system, and the strip is rebuilt after it closes.
            if (shopID != 0)
            {
                ShopSetForm form = new ShopSetForm(shopID, sysID);
                form.ShowDialog();//新建窗体
                Initialize();
            }
        }

        private void StockStarPageUCL_Load(object sender, EventArgs e)
        {
            // Wired to Load by the designer. Initialize also ran in the constructor, so the shop
            // strip is built twice on first display.
            Binding();
        }

        private void Binding()
        {
            // Rebuilds the shop strip before the counts are fetched, so a refresh updates both.
            Initialize();
            // All pending counts come from one call keyed by the start page name. Each link below
            // shows its count plus a suffix, for example 3 becomes "3个未审核".
            starPageDTO = this.starPageController.GetCount("首页");
            lklbOrder.Text = starPageDTO.UnDeliverGoodsOrdersCount.ToString() + "个未发货";

            lklbPurchase.Text = starPageDTO.UnCheckedPurchaseCount.ToString() + "个未审核";
            lklbPurchaseCheck.Text = starPageDTO.UnCheckedPurchaseCheckCount.ToString() + "个未审核";
            lklbPurchaseCheckOut.Text = starPageDTO.UnCheckedPurchaseCheckOutCount.ToString() + "个未审核";

            lklbSaleCheckIn.Text = starPageDTO.UnCheckedSaleCheckInCount.ToString() + "个未审核";
            lklbSaleCheckOut.Text = starPageDTO.UnCheckedSaleCheckOutCount.ToString() + "个未审核";

            lklbStockAdjust.Text = starPageDTO.UnCheckedStockAdjustCount.ToString() + "个未审核";
            // Unlike the other links, this count gets no "未审核" suffix, so 5 shows as "5个".
            lklbStockCheck.Text = starPageDTO.StockCheckCount.ToString() + "个";
            lklbStocktake.Text = starPageDTO.UnCheckedStockTakeCount.ToString() + "个未审核";
        }

        private void lklbOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            // Each to-do link opens a DataViewForm tab whose view type matches its row. The name
            // and title image passed along go to the spine control with it.
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Order_NotDeliverGoods;
            nodeInfoDTO.ShopSortName = "未发货订单查看";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_销售;

            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Purchase;
            nodeInfoDTO.ShopSortName = "采购单";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_采购;

            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbStockAdjust_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockAdjust;
            nodeInfoDTO.ShopSortName = "调库管理";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbStocktake_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockTake;
            nodeInfoDTO.ShopSortName = "库存盘点";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbPurchaseCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.PurchaseCheckIn;
            nodeInfoDTO.ShopSortName = "采购入库单";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbPurchaseCheckOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.PurchaseCheckOut;
            nodeInfoDTO.ShopSortName = "采购退货单";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbSaleCheckOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SaleCheckOut;
            nodeInfoDTO.ShopSortName = "销售出库";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbSaleCheckIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.SaleCheckIn;
            nodeInfoDTO.ShopSortName = "销售退货入库";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbStockCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockCheck;
            nodeInfoDTO.ShopSortName = "库存查询";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Entry point for the tab host. It re-runs Binding, so both the shop strip and every
        /// pending count are reloaded.
        /// </summary>
        public void RefreshTab()
        {
            Binding();
        }
        #region
        private void lblSys_Click(object sender, EventArgs e)
        {
            // Opens the settings dialog modally. Nothing on this page is refreshed when it closes.
            SystemSettingForm ssForm = new SystemSettingForm();
            ssForm.ShowDialog();
        }

        /// <summary>
        /// The picture labels on the central diagram use the same pattern as the to-do links,
        /// opening a broad module view instead of a filtered one.
        /// </summary>
        private void lblBuy_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Buy;
            nodeInfoDTO.ShopSortName = "采购";
            nodeInfoDTO.Image = Properties.Resources.标题_采购;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);

        }

        private void lblSale_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Sale;
            nodeInfoDTO.ShopSortName = "销售";
            nodeInfoDTO.Image = Properties.Resources.标题_销售;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);

        }

        private void lblStock_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Stock;
            nodeInfoDTO.ShopSortName = "库存";
            nodeInfoDTO.Image = Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblStat_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Stat;
            nodeInfoDTO.ShopSortName = "报表";
            nodeInfoDTO.Image = Properties.Resources.标题_报表;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblInfo_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Data;
            nodeInfoDTO.ShopSortName = "资料";
            nodeInfoDTO.Image = Properties.Resources.标题_资料;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lblSku_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.Sku;
            nodeInfoDTO.ShopSortName = "货品信息";
            nodeInfoDTO.Image = Properties.Resources.标题_货品;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Opens the warehouse and bin information view through the same spine call as the other
        /// handlers.
        /// </summary>
        private void lblStockInfo_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.DataViewForm;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.StockInfo;
            nodeInfoDTO.ShopSortName = "仓库与库位信息";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库位;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        #endregion
    }
}
