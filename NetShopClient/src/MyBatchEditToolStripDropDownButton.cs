/*
 * Lets the user change one field across all products currently selected in a host view that
 * implements IBatchEdit, from a toolbar drop-down button. Each top-level item passes an edit type
 * to BatchEditCommon, which opens ProductBatchEditForm so the user can enter values. Each leaf
 * under the 其它 submenu skips the dialog and goes through BatchEditDirect, which writes fixed field
 * values onto the fetched products and saves them. Both paths ask the host for the selected ids,
 * fetch editable records through GetBatchEditInfo, and raise batchEditFinish with the edit type
 * and resulting list when they succeed. All server work runs on one shared BatchEditController
 * inside a WaitExcFinishForm, whose operation properties are overwritten before each run. The host
 * must assign BatchEdit before any click, and calls TaoBoaList, RalsaVelList or PinjuList to
 * enable, hide or rename items for the current platform.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Client.Controller;
using NetShop.Common;

namespace NetShop.Client
{
    /// <summary>
    /// 批量修改下拉菜单
    /// </summary>
    public class MyBatchEditToolStripDropDownButton : ToolStripDropDownButton
    {
        /// <summary>
        /// Public so the host can reach the strip. The constructor makes it this button's DropDown,
        /// so every item added to it appears when the button is opened.
        /// </summary>
        public MyContextMenuStrip cmsBatchEdit;
        //商品名称
        ToolStripMenuItem tsMenuEditName;
        //商品价格
        ToolStripMenuItem tsMenuPrice;
        //商品分类
        ToolStripMenuItem tsMenuSysSortId;
        //商品属性
        ToolStripMenuItem tsMenuSysProperty;
        //自定义分类
        ToolStripMenuItem tsMenuShipSort;
        //商品描述
        ToolStripMenuItem tsMenuContent;
        //数量
        ToolStripMenuItem tsMenuNums;
        //商品编码
        ToolStripMenuItem tsMenuCode;
        //上架时间
        ToolStripMenuItem tsMenuOnSell;
        //有效期
        ToolStripMenuItem tsMenuValidDate;
        //所在地
        ToolStripMenuItem tsMenuAddress;
        //新旧程度
        ToolStripMenuItem tsMenuNewOrOld;
        //出售方式
        ToolStripMenuItem tsMenuSellType;
        //运费承担
        ToolStripMenuItem tsMenuShipWay;
        //EMS邮费
        ToolStripMenuItem tsMenuShipEMS;
        //快递邮费
        ToolStripMenuItem tsMenuShipFast;
        //平邮邮费
        ToolStripMenuItem tsMenuShipSlow;
        //拍卖加价幅度
        ToolStripMenuItem tsMenuPriceRise;
        //返点比例
        ToolStripMenuItem tsMenuAuctionPoint;
        //食品安全
        ToolStripMenuItem tsMenuFoodSecurity;
        //库存计数
        ToolStripMenuItem tsMenuSubStock;
        //售后说明
        ToolStripMenuItem tsMenuAfterSale;
        //虚拟商品
        ToolStripMenuItem tsMenuXN;
        //是
        ToolStripMenuItem tsMenuIsXN;
        //否
        ToolStripMenuItem tsMenuNoXN;
        //其他
        ToolStripMenuItem tsMenuOthers;
        //发票
        ToolStripMenuItem tsMenuFP;
        //有发票
        ToolStripMenuItem tsMenuIsTicket;
        //无发票
        ToolStripMenuItem tsMenuItemNoTicket;
        //保修
        ToolStripMenuItem tsMenuBX;
        //有保修
        ToolStripMenuItem tsMenuIsRepair;
        //无保修
        ToolStripMenuItem tsMenuNoRepair;
        //橱窗推荐
        ToolStripMenuItem tsMenuTJ;
        //推荐
        ToolStripMenuItem tsMenuRmd;
        //不推荐
        ToolStripMenuItem tsMenuNoRmd;
        //自动发布
        ToolStripMenuItem tsMenuPub;
        //自动发布
        ToolStripMenuItem tsMenuAutoPub;
        //不自动发布
        ToolStripMenuItem tsMenuNoAutoPub;
        //货到付款
        ToolStripMenuItem tsMenuPayType;
        //是
        ToolStripMenuItem tsMenuIsPayType;
        //否
        ToolStripMenuItem tsMenuNoPayType;
        //7天包退
        ToolStripMenuItem tsMenuReturn;
        //是
        ToolStripMenuItem tsMenuIsReturn;
        //否
        ToolStripMenuItem tsMenuNoReturn;
        //会员打折
        ToolStripMenuItem tsMenuDiscount;
        //打折
        ToolStripMenuItem tsMenuIsDiscount;
        //不打折
        ToolStripMenuItem tsMenuNoDiscount;

        /// <summary>
        /// Backing delegate for batchEditFinish. The explicit add and remove accessors keep
        /// subscribers here, so the class can test the delegate for null and invoke it directly. It
        /// stays null until someone subscribes, and until then both edit paths skip raising.
        /// </summary>
        private BatchEditFinishEventHandler batchEditFinishHandler;

        /// <summary>
        /// Raised only after a batch edit succeeds. It passes the edit type and the product list
        /// from the dialog or the save, so the host can refresh its rows. Adding the same handler
        /// twice makes it run twice per edit, as with any multicast delegate.
        /// </summary>
        public event BatchEditFinishEventHandler batchEditFinish
        {
            add { batchEditFinishHandler += value; }
            remove { batchEditFinishHandler -= value; }
        }


        /// <summary>
        /// The host that supplies the selected ids, SysInfo and ShopId. Every handler dereferences
        /// it on each click, so it must be assigned before the menu is used.
        /// </summary>
        private IBatchEdit batchEdit;

        public IBatchEdit BatchEdit
        {
            // Plain get and set with no checks. Handlers read batchEdit at click time rather than
            // caching it, so replacing the host takes effect on the next click.
            set { batchEdit = value; }
            get { return batchEdit; }
        }

        private List<int> lstBatchEditPrdIds
        {
            get
            {
                List<int> lstBatchEditPrdIds = null;
                batchEdit.GetSelectedPrdIds(out lstBatchEditPrdIds);
                return lstBatchEditPrdIds;
            }
        }

        /// <summary>
        /// One controller instance shared by every fetch and save. ExcCode, ExcText, ExcName and
        /// CurOpereateInfo are set just before each run. A fetch followed by a save in
        /// BatchEditDirect therefore reuses the same object, with those properties replaced in
        /// between.
        /// </summary>
        BatchEditController batchEditController = new BatchEditController();

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public MyBatchEditToolStripDropDownButton()
        {
            // Every item object is created before any property is set, because the AddRange calls
            // below need all of them to exist. The yes and no children are created here too,
            // although they only appear inside submenus.
            this.cmsBatchEdit = new MyContextMenuStrip();
            this.tsMenuEditName = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSysSortId = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSysProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShipSort = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuContent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNums = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuOnSell = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuValidDate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNewOrOld = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSellType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShipWay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShipEMS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShipFast = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuShipSlow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPriceRise = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuFP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuItemNoTicket = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuAuctionPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuFoodSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuSubStock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuAfterSale = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuXN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsXN = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoXN = new System.Windows.Forms.ToolStripMenuItem();

            this.tsMenuBX = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoRepair = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuTJ = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuRmd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoRmd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuAutoPub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoAutoPub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuPayType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsPayType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoPayType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuIsDiscount = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenuNoDiscount = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // tsddbBatchEdit
            // 
            this.DropDown = this.cmsBatchEdit;
            // The image and the text 批量修改 both show on the toolbar because DisplayStyle is set to
            // ImageAndText below.
            this.Image = global::NetShop.Client.Properties.Resources.工作区_批量;
            // Pixels of this exact colour in the image are drawn as transparent.
            this.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Name = "tsddbBatchEdit";
            // The toolbar button has a fixed size of 85x22. Top-level menu items below use 160x22
            // and submenu items use 152x22.
            this.Size = new System.Drawing.Size(85, 22);
            this.Text = "批量修改";
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            // 
            // cmsBatchEdit
            // 
            this.cmsBatchEdit.SuspendLayout();
            // Layout of the strip is suspended just above and resumed only at the end of the
            // constructor. Adding and sizing every item therefore costs one layout pass instead of
            // one per change.
            this.cmsBatchEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // Array order is the on-screen order, top to bottom. 售后说明 comes before 库存计数 here even
            // though their properties are set in the other order below. tsMenuOthers is last and
            // holds all the one-click settings.
            this.cmsBatchEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuEditName,
            this.tsMenuPrice,
            this.tsMenuSysSortId,
            this.tsMenuSysProperty,
            this.tsMenuShipSort,
            this.tsMenuContent,
            this.tsMenuNums,
            this.tsMenuCode,
            this.tsMenuOnSell,
            this.tsMenuValidDate,
            this.tsMenuAddress,
            this.tsMenuNewOrOld,
            this.tsMenuSellType,
            this.tsMenuShipWay,
            this.tsMenuShipEMS,
            this.tsMenuShipFast,
            this.tsMenuShipSlow,
            this.tsMenuPriceRise,
            this.tsMenuAuctionPoint,
            this.tsMenuFoodSecurity,
            this.tsMenuAfterSale,
            this.tsMenuSubStock,
            this.tsMenuOthers});
            // 
            // tsMenuEditName
            // 
            this.tsMenuEditName.Name = "tsMenuEditName";
            // The '&' in the text marks the next letter as the access key, so 名称(&N) shows N
            // underlined and pressing N while the menu is open picks it. Items without '&', such
            // as 商家编码, 售后说明 and 库存计数, have no access key.
            this.tsMenuEditName.Size = new System.Drawing.Size(160, 22);
            this.tsMenuEditName.Text = "名称(&N)";
            // Each top-level Click handler only forwards one BatchEditTypeEnum value to
            // BatchEditCommon, so the mapping from item to edit type lives in those handlers.
            this.tsMenuEditName.Click += new System.EventHandler(this.tsMenuEditName_Click);
            // 
            // tsMenuPrice
            // 
            this.tsMenuPrice.Name = "tsMenuPrice";
            this.tsMenuPrice.Size = new System.Drawing.Size(160, 22);
            this.tsMenuPrice.Text = "价格(&P)";
            this.tsMenuPrice.Click += new System.EventHandler(this.tsMenuPrice_Click);
            // 
            // tsMenuSysSortId
            // 
            this.tsMenuSysSortId.Name = "tsMenuSysSortId";
            this.tsMenuSysSortId.Size = new System.Drawing.Size(160, 22);
            this.tsMenuSysSortId.Text = "类目(&C)";
            this.tsMenuSysSortId.Click += new System.EventHandler(this.tsMenuSysSortId_Click);
            // 
            // tsMenuSysProperty
            // 
            this.tsMenuSysProperty.Name = "tsMenuSysProperty";
            this.tsMenuSysProperty.Size = new System.Drawing.Size(160, 22);
            this.tsMenuSysProperty.Text = "属性(&V)";
            this.tsMenuSysProperty.Click += new System.EventHandler(this.tsMenuSysProperty_Click);
            // 
            // tsMenuShipSort
            // 
            this.tsMenuShipSort.Name = "tsMenuShipSort";
            this.tsMenuShipSort.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShipSort.Tag = "";
            this.tsMenuShipSort.Text = "自定义分类(&S)";
            this.tsMenuShipSort.Click += new System.EventHandler(this.tsMenuShipSort_Click);
            // 
            // tsMenuContent
            // 
            this.tsMenuContent.Name = "tsMenuContent";
            this.tsMenuContent.Size = new System.Drawing.Size(160, 22);
            this.tsMenuContent.Text = "描述(&R)";
            this.tsMenuContent.Click += new System.EventHandler(this.tsMenuContent_Click);
            // 
            // tsMenuNums
            // 
            this.tsMenuNums.Name = "tsMenuNums";
            this.tsMenuNums.Size = new System.Drawing.Size(160, 22);
            this.tsMenuNums.Text = "数量(&U)";
            this.tsMenuNums.Click += new System.EventHandler(this.tsMenuNums_Click);
            // 
            // tsMenuCode
            // 
            this.tsMenuCode.Name = "tsMenuCode";
            this.tsMenuCode.Size = new System.Drawing.Size(160, 22);
            this.tsMenuCode.Text = "商家编码";
            this.tsMenuCode.Click += new System.EventHandler(this.tsMenuCode_Click);
            // 
            // tsMenuOnSell
            // 
            this.tsMenuOnSell.Name = "tsMenuOnSell";
            this.tsMenuOnSell.Size = new System.Drawing.Size(160, 22);
            // 上架时间 and 有效期 both open the dialog. Of the two, only 有效期 is among the three items
            // PinjuList hides.
            this.tsMenuOnSell.Text = "上架时间(&A)";
            this.tsMenuOnSell.Click += new System.EventHandler(this.tsMenuOnSell_Click);
            // 
            // tsMenuValidDate
            // 
            this.tsMenuValidDate.Name = "tsMenuValidDate";
            this.tsMenuValidDate.Size = new System.Drawing.Size(160, 22);
            this.tsMenuValidDate.Text = "有效期(&Y)";
            this.tsMenuValidDate.Click += new System.EventHandler(this.tsMenuValidDate_Click);
            // 
            // tsMenuAddress
            // 
            this.tsMenuAddress.Name = "tsMenuAddress";
            this.tsMenuAddress.Size = new System.Drawing.Size(160, 22);
            this.tsMenuAddress.Text = "所在地(&D)";
            this.tsMenuAddress.Click += new System.EventHandler(this.tsMenuAddress_Click);
            // 
            // tsMenuNewOrOld
            // 
            this.tsMenuNewOrOld.Name = "tsMenuNewOrOld";
            this.tsMenuNewOrOld.Size = new System.Drawing.Size(160, 22);
            this.tsMenuNewOrOld.Text = "新旧程度(&X)";
            this.tsMenuNewOrOld.Click += new System.EventHandler(this.tsMenuNewOrOld_Click);
            // 
            // tsMenuSellType
            // 
            this.tsMenuSellType.Name = "tsMenuSellType";
            this.tsMenuSellType.Size = new System.Drawing.Size(160, 22);
            this.tsMenuSellType.Text = "出售方式(&M)";
            this.tsMenuSellType.Click += new System.EventHandler(this.tsMenuSellType_Click);
            // 
            // tsMenuShipWay
            // 
            this.tsMenuShipWay.Name = "tsMenuShipWay";
            this.tsMenuShipWay.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShipWay.Text = "运费承担(&F)";
            this.tsMenuShipWay.Click += new System.EventHandler(this.tsMenuShipWay_Click);
            // 
            // tsMenuShipEMS
            // 
            this.tsMenuShipEMS.Name = "tsMenuShipEMS";
            this.tsMenuShipEMS.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShipEMS.Text = "EMS邮费(&E)";
            // The three postage items differ only in the edit type they pass. The dialog receives
            // that value and is the only place the choice between EMS, express and surface postage
            // is acted on.
            this.tsMenuShipEMS.Click += new System.EventHandler(this.tsMenuShipEMS_Click);
            // 
            // tsMenuShipFast
            // 
            this.tsMenuShipFast.Name = "tsMenuShipFast";
            this.tsMenuShipFast.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShipFast.Text = "快递邮费(&K)";
            this.tsMenuShipFast.Click += new System.EventHandler(this.tsMenuShipFast_Click);
            // 
            // tsMenuShipSlow
            // 
            this.tsMenuShipSlow.Name = "tsMenuShipSlow";
            this.tsMenuShipSlow.Size = new System.Drawing.Size(160, 22);
            this.tsMenuShipSlow.Text = "平邮邮费(&O)";
            this.tsMenuShipSlow.Click += new System.EventHandler(this.tsMenuShipSlow_Click);
            // 
            // tsMenuPriceRise
            // 
            this.tsMenuPriceRise.Name = "tsMenuPriceRise";
            this.tsMenuPriceRise.Size = new System.Drawing.Size(160, 22);
            this.tsMenuPriceRise.Text = "拍卖加价幅度(&B)";
            // 拍卖加价幅度 is hidden by PinjuList and shown again by TaoBoaList or RalsaVelList.
            this.tsMenuPriceRise.Click += new System.EventHandler(this.tsMenuPriceRise_Click);
            // 
            // tsMenuAuctionPoint
            // 
            this.tsMenuAuctionPoint.Name = "tsMenuWeight";
            this.tsMenuAuctionPoint.Size = new System.Drawing.Size(160, 22);
            this.tsMenuAuctionPoint.Text = "返点比例(&W)";
            // Shown by TaoBoaList, hidden by RalsaVelList, and left as it was by PinjuList.
            this.tsMenuAuctionPoint.Click += new System.EventHandler(this.tsMenuAuctionPoint_Click);
            // 
            // tsMenuAfterSale
            // 
            this.tsMenuAfterSale.Name = "tsMenuAfterSale";
            this.tsMenuAfterSale.Size = new System.Drawing.Size(160, 22);
            this.tsMenuAfterSale.Text = "售后说明";
            // 售后说明 and 库存计数 have the same visibility as 返点比例: TaoBoaList shows them, RalsaVelList
            // hides them, and PinjuList does not touch them.
            this.tsMenuAfterSale.Click += new System.EventHandler(this.tsMenuAfterSale_Click);
            // 
            // tsMenuSubStock
            // 
            this.tsMenuSubStock.Name = "tsMenuSubStock";
            this.tsMenuSubStock.Size = new System.Drawing.Size(160, 22);
            this.tsMenuSubStock.Text = "库存计数";
            this.tsMenuSubStock.Click += new System.EventHandler(this.tsMenuSubStock_Click);
            // 
            // tsMenuFoodSecurity
            // 
            this.tsMenuFoodSecurity.Name = "tsMenuFoodSecurity";
            this.tsMenuFoodSecurity.Size = new System.Drawing.Size(160, 22);
            this.tsMenuFoodSecurity.Text = "食品相关";
            this.tsMenuFoodSecurity.Click += new System.EventHandler(this.tsMenuFoodSecurity_Click);
            // 
            // tsMenuOthers
            // 
            this.tsMenuOthers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuFP,
            this.tsMenuBX,
            this.tsMenuTJ,
            this.tsMenuPub,
            this.tsMenuPayType,
            this.tsMenuReturn,
            this.tsMenuDiscount,
            this.tsMenuXN});
            // tsMenuOthers has no Click handler and only opens its submenu. Each child of it is
            // again a group holding one set choice and one unset choice.
            this.tsMenuOthers.Name = "tsMenuOthers";
            this.tsMenuOthers.Size = new System.Drawing.Size(160, 22);
            this.tsMenuOthers.Text = "其它(&Q)";
            // 
            // tsMenuFP
            // 
            this.tsMenuFP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuIsTicket,
            this.tsMenuItemNoTicket});
            // Group items such as tsMenuFP and tsMenuBX have no Click handler; only their two
            // children do. The group captions repeat the first child's text.
            this.tsMenuFP.Name = "tsMenuFP";
            this.tsMenuFP.Size = new System.Drawing.Size(152, 22);
            this.tsMenuFP.Text = "有发票";
            // 
            // tsMenuIsTicket
            // 
            this.tsMenuIsTicket.Name = "tsMenuIsTicket";
            this.tsMenuIsTicket.Size = new System.Drawing.Size(152, 22);
            this.tsMenuIsTicket.Text = "有发票";
            // Both invoice choices look up a platform-specific value in the controller's
            // dictionary before saving. The other yes/no pairs send literal strings instead.
            this.tsMenuIsTicket.Click += new System.EventHandler(this.tsMenuIsTicket_Click);
            // 
            // tsMenuItemNoTicket
            // 
            this.tsMenuItemNoTicket.Name = "tsMenuItemNoTicket";
            this.tsMenuItemNoTicket.Size = new System.Drawing.Size(152, 22);
            this.tsMenuItemNoTicket.Text = "无发票";
            this.tsMenuItemNoTicket.Click += new System.EventHandler(this.tsMenuItemNoTicket_Click);
            // 
            // tsMenuBX
            // 
            this.tsMenuBX.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuIsRepair,
            this.tsMenuNoRepair});
            this.tsMenuBX.Name = "tsMenuBX";
            this.tsMenuBX.Size = new System.Drawing.Size(152, 22);
            this.tsMenuBX.Text = "有保修";
            // 
            // tsMenuIsRepair
            // 
            this.tsMenuIsRepair.Name = "tsMenuIsRepair";
            this.tsMenuIsRepair.Size = new System.Drawing.Size(152, 22);
            this.tsMenuIsRepair.Text = "有保修";
            this.tsMenuIsRepair.Click += new System.EventHandler(this.tsMenuIsRepair_Click);
            // 
            // tsMenuNoRepair
            // 
            this.tsMenuNoRepair.Name = "tsMenuNoRepair";
            this.tsMenuNoRepair.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoRepair.Text = "无保修";
            this.tsMenuNoRepair.Click += new System.EventHandler(this.tsMenuNoRepair_Click);
            // 
            // tsMenuTJ
            // 
            this.tsMenuTJ.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuRmd,
            this.tsMenuNoRmd});
            this.tsMenuTJ.Name = "tsMenuTJ";
            this.tsMenuTJ.Size = new System.Drawing.Size(152, 22);
            this.tsMenuTJ.Text = "橱窗推荐";
            // 
            // tsMenuRmd
            // 
            this.tsMenuRmd.Name = "tsMenuRmd";
            this.tsMenuRmd.Size = new System.Drawing.Size(152, 22);
            this.tsMenuRmd.Text = "推荐";
            this.tsMenuRmd.Click += new System.EventHandler(this.tsMenuRmd_Click);
            // 
            // tsMenuNoRmd
            // 
            this.tsMenuNoRmd.Name = "tsMenuNoRmd";
            this.tsMenuNoRmd.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoRmd.Text = "不推荐";
            this.tsMenuNoRmd.Click += new System.EventHandler(this.tsMenuNoRmd_Click);
            // 
            // tsMenuPub
            // 
            this.tsMenuPub.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuAutoPub,
            this.tsMenuNoAutoPub});
            this.tsMenuPub.Name = "tsMenuPub";
            this.tsMenuPub.Size = new System.Drawing.Size(152, 22);
            this.tsMenuPub.Text = "自动上架";
            // 
            // tsMenuAutoPub
            // 
            this.tsMenuAutoPub.Name = "tsMenuAutoPub";
            this.tsMenuAutoPub.Size = new System.Drawing.Size(152, 22);
            this.tsMenuAutoPub.Text = "自动上架";
            this.tsMenuAutoPub.Click += new System.EventHandler(this.tsMenuAutoPub_Click);
            // 
            // tsMenuNoAutoPub
            // 
            this.tsMenuNoAutoPub.Name = "tsMenuNoAutoPub";
            this.tsMenuNoAutoPub.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoAutoPub.Text = "取消自动上架";
            this.tsMenuNoAutoPub.Click += new System.EventHandler(this.tsMenuNoAutoPub_Click);
            // 
            // tsMenuPayType
            // 
            this.tsMenuPayType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuIsPayType,
            this.tsMenuNoPayType});
            this.tsMenuPayType.Name = "tsMenuPayType";
            this.tsMenuPayType.Size = new System.Drawing.Size(152, 22);
            this.tsMenuPayType.Text = "货到付款";
            // Hidden from the start. RalsaVelList only changes Enabled, so this item stays hidden in
            // every list mode shown here.
            this.tsMenuPayType.Visible = false;
            // 
            // tsMenuIsPayType
            // 
            this.tsMenuIsPayType.Name = "tsMenuIsPayType";
            this.tsMenuIsPayType.Size = new System.Drawing.Size(152, 22);
            this.tsMenuIsPayType.Text = "货到付款";
            this.tsMenuIsPayType.Click += new System.EventHandler(this.tsMenuIsPayType_Click);
            // 
            // tsMenuNoPayType
            // 
            this.tsMenuNoPayType.Name = "tsMenuNoPayType";
            this.tsMenuNoPayType.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoPayType.Text = "预先付款";
            this.tsMenuNoPayType.Click += new System.EventHandler(this.tsMenuNoPayType_Click);
            // 
            // tsMenuReturn
            // 
            this.tsMenuReturn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuIsReturn,
            this.tsMenuNoReturn});
            this.tsMenuReturn.Name = "tsMenuReturn";
            this.tsMenuReturn.Size = new System.Drawing.Size(152, 22);
            // TaoBoaList replaces this caption with 退换货承诺 and RalsaVelList sets it back to this
            // text. The children keep their 是 and 否 captions either way.
            this.tsMenuReturn.Text = "7天包退";
            // 
            // tsMenuIsReturn
            // 
            this.tsMenuIsReturn.Name = "tsMenuIsReturn";
            this.tsMenuIsReturn.Size = new System.Drawing.Size(152, 22);
            this.tsMenuIsReturn.Text = "是";
            this.tsMenuIsReturn.Click += new System.EventHandler(this.tsMenuIsReturn_Click);
            // 
            // tsMenuNoReturn
            // 
            this.tsMenuNoReturn.Name = "tsMenuNoReturn";
            this.tsMenuNoReturn.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoReturn.Text = "否";
            this.tsMenuNoReturn.Click += new System.EventHandler(this.tsMenuNoReturn_Click);
            // 
            // tsMenuDiscount
            // 
            this.tsMenuDiscount.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuIsDiscount,
            this.tsMenuNoDiscount});
            this.tsMenuDiscount.Name = "tsMenuDiscount";
            this.tsMenuDiscount.Size = new System.Drawing.Size(152, 22);
            // Enabled is not set here, so the group starts enabled. TaoBoaList enables it and
            // RalsaVelList disables it.
            this.tsMenuDiscount.Text = "会员打折";
            // 
            // tsMenuIsDiscount
            // 
            this.tsMenuIsDiscount.Name = "tsMenuIsDiscount";
            this.tsMenuIsDiscount.Size = new System.Drawing.Size(152, 22);
            this.tsMenuIsDiscount.Text = "打折";
            this.tsMenuIsDiscount.Click += new System.EventHandler(this.tsMenuIsDiscount_Click);
            // 
            // tsMenuNoDiscount
            // 
            this.tsMenuNoDiscount.Name = "tsMenuNoDiscount";
            this.tsMenuNoDiscount.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoDiscount.Text = "不打折";
            this.tsMenuNoDiscount.Click += new System.EventHandler(this.tsMenuNoDiscount_Click);
            // 
            // tsMenuXN
            // 
            this.tsMenuXN.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuIsXN,
            this.tsMenuNoXN});
            this.tsMenuXN.Name = "tsMenuXN";
            this.tsMenuXN.Size = new System.Drawing.Size(152, 22);
            // Visible from the start. TaoBoaList hides the group and its two children, and
            // RalsaVelList shows all three.
            this.tsMenuXN.Text = "虚拟商品";
            // 
            // tsMenuIsXN
            // 
            this.tsMenuIsXN.Name = "tsMenuIsXN";
            this.tsMenuIsXN.Size = new System.Drawing.Size(152, 22);
            this.tsMenuIsXN.Text = "是";
            this.tsMenuIsXN.Click += new System.EventHandler(this.tsMenuIsXN_Click);
            // 
            // tsMenuNoXN
            // 
            this.tsMenuNoXN.Name = "tsMenuNoXN";
            this.tsMenuNoXN.Size = new System.Drawing.Size(152, 22);
            this.tsMenuNoXN.Text = "否";
            this.tsMenuNoXN.Click += new System.EventHandler(this.tsMenuNoXN_Click);
            // ResumeLayout(false) ends the suspension without laying out at once. The
            // PerformLayout call that follows then lays out the strip a single time with every
            // item in place.
            this.cmsBatchEdit.ResumeLayout(false);
            this.cmsBatchEdit.PerformLayout();
        }

        /// <summary>
        /// 批量修改商品 商品名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuEditName_Click(object sender, EventArgs e)
        {
            // Like every top-level handler, this only chooses the edit type. BatchEditCommon does
            // the selection check, the fetch, the dialog and the event.
            BatchEditCommon(BatchEditTypeEnum.商品名称);
        }

        /// <summary>
        /// 批量修改商品 商品价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuPrice_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.商品价格);
        }

        /// <summary>
        /// 批量修改商品 商品分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuSysSortId_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.商品分类);
        }

        /// <summary>
        /// 批量修改商品 商品属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuSysProperty_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.商品属性);
        }

        /// <summary>
        /// 批量修改商品 自定义分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuShipSort_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.自定义分类);
        }

        /// <summary>
        /// 批量修改商品 商品描述
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuContent_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.商品描述);
        }

        /// <summary>
        /// 批量修改商品 数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNums_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.商品数量);
        }

        /// <summary>
        /// 批量修改商品 商品编码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuCode_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.商品编码);
        }

        /// <summary>
        /// 批量修改商品 上架时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuOnSell_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.上架时间);
        }

        /// <summary>
        /// 批量修改商品 有效期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuValidDate_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.有效期);
        }

        /// <summary>
        /// 批量修改商品 所在地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuAddress_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.所在地);
        }

        /// <summary>
        /// 批量修改商品 新旧程度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNewOrOld_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.新旧程度);
        }

        /// <summary>
        /// 批量修改商品 出售方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuSellType_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.出售方式);
        }

        /// <summary>
        /// 批量修改商品 运费承担
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuShipWay_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.运费承担);
        }

        /// <summary>
        /// 批量修改商品 EMS邮费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuShipEMS_Click(object sender, EventArgs e)
        {
            // Only the enum value differs between this handler and the two that follow, so the
            // dialog alone decides which postage field is edited.
            BatchEditCommon(BatchEditTypeEnum.EMS邮费);
        }

        /// <summary>
        /// 批量修改商品 快递邮费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuShipFast_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.快递邮费);
        }

        /// <summary>
        /// 批量修改商品 平邮邮费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuShipSlow_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.平邮邮费);
        }

        /// <summary>
        /// 批量修改商品 拍卖加价幅度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuPriceRise_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.拍卖加价幅度);
        }

        /// <summary>
        /// 批量修改商品 返点比例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuAuctionPoint_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.返点比例);
        }

        void tsMenuAfterSale_Click(object sender, EventArgs e)
        {
            BatchEditCommon(BatchEditTypeEnum.售后说明);
        }

        void tsMenuSubStock_Click(object sender, EventArgs e)
        {
            // Works like the other dialog handlers: one edit type and no other state.
            BatchEditCommon(BatchEditTypeEnum.库存计数);
        }

        /// <summary>
        /// 批量修改商品 食品相关信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuFoodSecurity_Click(object sender, EventArgs e)
        {
            // The enum value passed here, not the menu caption 食品相关, is what reaches the fetch and
            // the dialog.
            BatchEditCommon(BatchEditTypeEnum.食品安全);
        }

        /// <summary>
        /// 批量修改商品 有发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuIsTicket_Click(object sender, EventArgs e)
        {
            // Fetched again on every click rather than kept in this class. Each key is a prefix,
            // the integer form of SysInfo and a 1 or 0 suffix for the yes or no choice.
            Dictionary<string, string> dicFPAndBX = batchEditController.GetDicFPAndBX();
            string key = string.Empty;
            // Example: if SysInfo converts to 3, this handler looks up "ywfp-3-1" and the 无发票
            // handler looks up "ywfp-3-0".
            key = "ywfp-" + ((int)this.batchEdit.SysInfo).ToString() + "-1";
            // If the dictionary has no entry for the current platform, the click does nothing: no
            // save, no message and no event.
            if (dicFPAndBX.ContainsKey(key))
            {
                Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
                // isTicket gets the dictionary's string value for the platform, not a boolean.
                // ticketName gets the word 有, and BatchEditDirect writes both onto every product.
                dicFiledNameAndValue.Add("isTicket", dicFPAndBX[key]);
                dicFiledNameAndValue.Add("ticketName", "有");
                // The edit type 发票 later becomes the save's ExcCode, as its integer value in
                // string form.
                BatchEditDirect(BatchEditTypeEnum.发票, dicFiledNameAndValue);
            }
        }

        /// <summary>
        /// 批量修改商品 无发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuItemNoTicket_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dicFPAndBX = batchEditController.GetDicFPAndBX();
            string key = string.Empty;
            // Same lookup as the 有发票 handler, but with the -0 suffix and the word 无.
            key = "ywfp-" + ((int)this.batchEdit.SysInfo).ToString() + "-0";
            if (dicFPAndBX.ContainsKey(key))
            {
                Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
                dicFiledNameAndValue.Add("isTicket", dicFPAndBX[key]);
                dicFiledNameAndValue.Add("ticketName", "无");
                BatchEditDirect(BatchEditTypeEnum.发票, dicFiledNameAndValue);
            }
        }

        /// <summary>
        /// 批量修改商品 有保修
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuIsRepair_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dicFPAndBX = batchEditController.GetDicFPAndBX();
            string key = string.Empty;
            // Warranty uses the ywbx prefix with the same SysInfo and 1/0 scheme. It writes
            // isRepair and repairName and saves under edit type 售后服务 rather than a type named
            // after warranty.
            key = "ywbx-" + ((int)this.batchEdit.SysInfo).ToString() + "-1";
            if (dicFPAndBX.ContainsKey(key))
            {
                Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
                dicFiledNameAndValue.Add("isRepair", dicFPAndBX[key]);
                dicFiledNameAndValue.Add("repairName", "有");
                BatchEditDirect(BatchEditTypeEnum.售后服务, dicFiledNameAndValue);
            }
        }

        /// <summary>
        /// 批量修改商品 无保修
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNoRepair_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dicFPAndBX = batchEditController.GetDicFPAndBX();
            string key = string.Empty;
            // Same as the handler above, but with the -0 suffix and the word 无. A missing key
            // again ends the click silently.
            key = "ywbx-" + ((int)this.batchEdit.SysInfo).ToString() + "-0";
            if (dicFPAndBX.ContainsKey(key))
            {
                Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
                dicFiledNameAndValue.Add("isRepair", dicFPAndBX[key]);
                dicFiledNameAndValue.Add("repairName", "无");
                BatchEditDirect(BatchEditTypeEnum.售后服务, dicFiledNameAndValue);
            }
        }

        /// <summary>
        /// 批量修改商品 橱窗推荐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuRmd_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // The flag is the string "true", not a bool. The product indexer receives it as an
            // object, so whatever later reads isRmd sees a string.
            dicFiledNameAndValue.Add("isRmd", "true");
            BatchEditDirect(BatchEditTypeEnum.橱窗推荐, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 不推荐
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNoRmd_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // Same edit type as 推荐; only the string value differs, so a single saved field carries
            // both choices.
            dicFiledNameAndValue.Add("isRmd", "false");
            BatchEditDirect(BatchEditTypeEnum.橱窗推荐, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 自动发布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuAutoPub_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // TaoBoaList disables the auto-listing group, so this path can only be used after
            // RalsaVelList, or before any mode method has been called.
            dicFiledNameAndValue.Add("isAutoPub", "true");
            BatchEditDirect(BatchEditTypeEnum.自动发布, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 取消自动发布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNoAutoPub_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isAutoPub", "false");
            BatchEditDirect(BatchEditTypeEnum.自动发布, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 货到付款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuIsPayType_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // The caption 货到付款 maps to payType "true" and the caption 预先付款 maps to "false", both
            // under edit type 货到付款.
            dicFiledNameAndValue.Add("payType", "true");
            BatchEditDirect(BatchEditTypeEnum.货到付款, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 不货到付款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNoPayType_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("payType", "false");
            BatchEditDirect(BatchEditTypeEnum.货到付款, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 包退
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuIsReturn_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // Saved under 七天退货 whatever caption tsMenuReturn shows, so the TaoBoaList caption
            // 退换货承诺 still writes the same isReturn field.
            dicFiledNameAndValue.Add("isReturn", "true");
            BatchEditDirect(BatchEditTypeEnum.七天退货, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 不包退
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNoReturn_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isReturn", "false");
            BatchEditDirect(BatchEditTypeEnum.七天退货, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 会员打折
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuIsDiscount_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // Reachable only while the discount group is enabled: TaoBoaList and the initial state
            // allow it, and RalsaVelList blocks it.
            dicFiledNameAndValue.Add("discount", "true");
            BatchEditDirect(BatchEditTypeEnum.会员打折, dicFiledNameAndValue);
        }

        /// <summary>
        /// 批量修改商品 不会员打折
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsMenuNoDiscount_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("discount", "false");
            BatchEditDirect(BatchEditTypeEnum.会员打折, dicFiledNameAndValue);
        }

        void tsMenuIsXN_Click(object sender, EventArgs e)
        {
            // isVirtual is a string flag. Its items are only visible in RalsaVelList.
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            dicFiledNameAndValue.Add("isVirtual", "true");
            BatchEditDirect(BatchEditTypeEnum.虚拟商品, dicFiledNameAndValue);
        }

        void tsMenuNoXN_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dicFiledNameAndValue = new Dictionary<string, object>();
            // Same pattern as the other pairs: one string flag under edit type 虚拟商品.
            dicFiledNameAndValue.Add("isVirtual", "false");
            BatchEditDirect(BatchEditTypeEnum.虚拟商品, dicFiledNameAndValue);
        }
        /// <summary>
        /// 批量修改 公共方法
        /// </summary>
        /// <param name="batchEditType"></param>
        private void BatchEditCommon(BatchEditTypeEnum batchEditType)
        {
            // Dialog path used by every top-level item. The steps run in order: selection, fetch,
            // modal dialog, then event. The fetched list is handed to the dialog exactly as
            // GetBatchEditInfo returned it.
            List<int> lstPrdIds;
            // GetSelectedPrdIds reports through its return value whether there is anything to
            // edit. False ends the click with no fetch and no message.
            if (!batchEdit.GetSelectedPrdIds(out lstPrdIds))
            {
                // 获取到的商品为空，不进行任何操作
                return;
            }

            // SysInfo goes to the fetch as its integer value and to the dialog below unconverted,
            // together with ShopId.
            IList<EntityCustom> lstEntityProduct = GetBatchEditInfo(lstPrdIds, (int)this.batchEdit.SysInfo, batchEditType);

            ProductBatchEditForm productBatchEdit = new ProductBatchEditForm(lstEntityProduct, this.batchEdit.SysInfo, this.batchEdit.ShopId, batchEditType);

            // Only DialogResult.OK continues; any other result raises nothing. This method itself
            // saves nothing.
            if (productBatchEdit.ShowDialog() == DialogResult.OK)
            {
                if (batchEditFinishHandler != null)
                {
                    // The dialog hands back its result through Tag. If Tag is not an
                    // IList<EntityCustom>, the cast gives null and subscribers receive null.
                    IList<EntityCustom> lstEntity = productBatchEdit.Tag as IList<EntityCustom>;
                    batchEditFinishHandler(batchEditType, lstEntity);
                }
            }
        }

        /// <summary>
        /// 批量修改 公共方法(直接修改)
        /// </summary>
        private void BatchEditDirect(BatchEditTypeEnum batchEditType, Dictionary<string, object> dicFiledNameAndValue)
        {
            // One-click path: fixed field values are applied to each fetched product and saved
            // without a dialog.
            List<int> lstPrdIds;
            if (!batchEdit.GetSelectedPrdIds(out lstPrdIds))
            {
                // 获取到的商品为空，不进行任何操作
                return;
            }

            // The fetch runs even though the new values are already known, because the values are
            // written onto the full records returned here and those records are what gets saved.
            IList<EntityCustom> lstEntityProduct = GetBatchEditInfo(lstPrdIds, (int)this.batchEdit.SysInfo, batchEditType);
            // Null covers both an empty fetch and a failed fetch whose error GetBatchEditInfo has
            // already shown, so returning here adds no second message.
            if (lstEntityProduct == null)
            {
                return;
            }

            // 设置批量修改内容
            foreach (EntityCustom product in lstEntityProduct)
            {
                // Every key is written onto every product through EntityCustom's string indexer.
                // Example: three products and the two invoice keys give six assignments.
                foreach (KeyValuePair<string, object> kvpFiledNameAndValue in dicFiledNameAndValue)
                {
                    product[kvpFiledNameAndValue.Key] = kvpFiledNameAndValue.Value;
                }
            }

            try
            {
                // These assignments replace the values GetBatchEditInfo left on the shared
                // controller, so they must come after the fetch. ExcCode becomes the edit type's
                // integer as a string; an enum value of 5 would run with code "5".
                this.batchEditController.ExcCode = ((int)batchEditType).ToString();
                this.batchEditController.ExcText = "保存批量修改结果";
                this.batchEditController.ExcName = "保存批量修改结果";
                this.batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";

                WaitExcFinishForm frmWaitExcFinish = new WaitExcFinishForm();
                // The products are passed with false as the last argument. The wait form runs the
                // controller and leaves the outcome in its Tag.
                frmWaitExcFinish.BeginExc(this.batchEditController, lstEntityProduct, false);

                ExcResult result = frmWaitExcFinish.Tag as ExcResult;
                // If the wait form leaves no ExcResult, nothing is shown and no event is raised.
                if (result != null)
                {
                    if (!result.ExcSuc)
                    {
                        // A failed save rethrows the stored exception, so the catch below reports
                        // it in the same message box as any other error in the save.
                        throw result.Ex;
                    }

                    // 把保存完的商品更新一下
                    if (batchEditFinishHandler != null)
                    {
                        // Subscribers get the first entry of the save's ResultList, not the
                        // locally modified products, so rows are refreshed from what the save
                        // returned.
                        IList<EntityCustom> lstEntity = result.ResultList[0] as IList<EntityCustom>;
                        batchEditFinishHandler(batchEditType, lstEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed. Neither the caller nor the subscribers learn
                // that the save failed.
                MessageBox.Show("保存批量修改失败，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获取批量修改的信息
        /// </summary>
        /// <param name="lstPrdIds">选择修改的商品</param>
        /// <param name="batchEditType">批量修改类型</param>
        /// <returns></returns>
        private IList<EntityCustom> GetBatchEditInfo(List<int> lstPrdIds, int sysId, BatchEditTypeEnum batchEditType)
        {
            // Stays null unless the fetch produces a first result, so every failure path returns
            // null to both callers.
            IList<EntityCustom> lstEntityProduct = null;

            try
            {
                // The fetch always runs under the code "GetBatchEditInfo". The edit type travels
                // as an argument instead of through ExcCode.
                this.batchEditController.ExcCode = "GetBatchEditInfo";
                this.batchEditController.ExcText = "获取批量修改信息";
                this.batchEditController.ExcName = "获取批量修改信息";
                this.batchEditController.CurOpereateInfo = "获取批量修改信息，请稍候";

                WaitExcFinishForm frmWaitExcFinish = new WaitExcFinishForm();
                // The ids, the integer SysInfo and the edit type are passed to the controller. The
                // wait form runs it and stores an ExcResult in its Tag.
                frmWaitExcFinish.BeginExc(batchEditController, lstPrdIds, sysId, batchEditType);
                ExcResult result = frmWaitExcFinish.Tag as ExcResult;
                // A missing result, a missing list or an empty list all give null. BatchEditDirect
                // checks for this, and BatchEditCommon passes it on to the dialog.
                if (result == null || result.ResultList == null || result.ResultList.Count <= 0)
                {
                    return null;
                }
                // Only the first entry is used. If it is not an IList<EntityCustom>, the cast
                // yields null.
                lstEntityProduct = result.ResultList[0] as IList<EntityCustom>;
            }
            catch (Exception ex)
            {
                // The exception is shown to the user and swallowed, and the method falls through
                // to return null.
                MessageBox.Show("获取批量修改信息，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            return lstEntityProduct;
        }

        /// <summary>
        /// Load TaoBo menu list
        /// </summary>
        public void TaoBoaList()
        {
            // TaoBoaList and RalsaVelList each set the same twenty properties, so switching
            // between these two modes fully overrides the previous one. Disabling a parent such as
            // tsMenuPayType already blocks its children, and the children are disabled here as
            // well.
            tsMenuPayType.Enabled = false;
            tsMenuIsPayType.Enabled = false;
            tsMenuNoPayType.Enabled = false;
            tsMenuPub.Enabled = false;
            tsMenuAutoPub.Enabled = false;
            tsMenuNoAutoPub.Enabled = false;
            tsMenuDiscount.Enabled = true;
            tsMenuIsDiscount.Enabled = true;
            tsMenuNoDiscount.Enabled = true;
            // Only the caption changes. Both children still send isReturn under 七天退货.
            tsMenuReturn.Text = "退换货承诺";
            // Makes visible again the three items PinjuList hides, so calling this after PinjuList
            // restores them.
            tsMenuOthers.Visible = true;
            tsMenuPriceRise.Visible = true;
            tsMenuValidDate.Visible = true;
            tsMenuAuctionPoint.Visible = true;
            tsMenuFoodSecurity.Visible = true;
            // The virtual-goods group and both its children are hidden together. RalsaVelList
            // shows all three again.
            tsMenuXN.Visible = false;
            tsMenuIsXN.Visible = false;
            tsMenuNoXN.Visible = false;
            tsMenuAfterSale.Visible = true;
            tsMenuSubStock.Visible = true;
        }

        /// <summary>
        /// Load Ralsavel menu list
        /// </summary>
        public void RalsaVelList()
        {
            // Switches the menu to the RalsaVel set, mirroring TaoBoaList. Cash on delivery and auto
            // listing are enabled, discount is disabled, and the caption returns to "7天包退".
            tsMenuPayType.Enabled = true;
            tsMenuIsPayType.Enabled = true;
            tsMenuNoPayType.Enabled = true;
            tsMenuPub.Enabled = true;
            tsMenuAutoPub.Enabled = true;
            tsMenuNoAutoPub.Enabled = true;
            tsMenuDiscount.Enabled = false;
            tsMenuIsDiscount.Enabled = false;
            tsMenuNoDiscount.Enabled = false;
            tsMenuReturn.Text = "7天包退";
            // As in TaoBoaList, these three lines undo what PinjuList hides.
            tsMenuOthers.Visible = true;
            tsMenuPriceRise.Visible = true;
            tsMenuValidDate.Visible = true;
            // 返点比例, 食品安全, 售后说明 and 库存计数, all shown by TaoBoaList, are hidden in this mode, while
            // the virtual-goods group is shown.
            tsMenuAuctionPoint.Visible = false;
            tsMenuFoodSecurity.Visible = false;
            tsMenuXN.Visible = true;
            tsMenuIsXN.Visible = true;
            tsMenuNoXN.Visible = true;
            tsMenuAfterSale.Visible = false;
            tsMenuSubStock.Visible = false;
        }
        /// <summary>
        /// Load Pinju menu lsit
        /// </summary>
        public void PinjuList()
        {
            // Only these three items are hidden here. All other items keep whatever state a
            // previous TaoBoaList or RalsaVelList call left them in, so the call order matters.
            tsMenuOthers.Visible = false;
            // Example: after TaoBoaList then PinjuList, 返点比例, 食品安全, 售后说明 and 库存计数 stay visible
            // while 其它, 拍卖加价幅度 and 有效期 are hidden. After RalsaVelList then PinjuList, those four
            // stay hidden as well. Hiding 其它 also takes every one-click submenu out of reach.
            tsMenuPriceRise.Visible = false;
            tsMenuValidDate.Visible = false;
        }
    }
}
