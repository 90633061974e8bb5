/*
 * A sales start page. Its picture tiles and link labels each open a work tab: the handler fills a
 * fresh NodeInfoDTO and passes it to the StockLeftSpineUCL instance taken in the constructor,
 * whose CreateNewOrUpdateTab creates or updates that tab. When the control loads,
 * StarPageController.GetCount("销售") supplies pending counts that become the link label texts. All
 * event wiring is done in InitializeComponent, so the constructor must call it before any handler
 * can fire. The nodeInfoDTO field is shared by every handler and replaced on each click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Stock.DTO;
using NetShop.OperateUtil;
using NetShop.Controls;
using NetShop.Stock.Controller;

namespace NetShop.Client
{
    /// <summary>
    /// 销售出库首页模块
    /// </summary>
    public partial class StockSaleUCL : UserControl
    {
        #region 声明变量

        /// <summary>
        /// Tab host that every click handler sends its NodeInfoDTO to; assigned once in the
        /// constructor.
        /// </summary>
        StockLeftSpineUCL stockLeftSpineUCL;
        /// <summary>
        /// Each handler assigns a new object here rather than editing the previous one, so a later
        /// click never alters an object this control already handed over.
        /// </summary>
        NodeInfoDTO nodeInfoDTO = null;
        StarPageController starPageController = null;
        /// <summary>
        /// Holds the counts fetched on load; read only in StockSaleUCL_Load.
        /// </summary>
        StarPageDTO starPageDTO = null;

        #endregion


        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public StockSaleUCL()
        {
            // Must come first: it creates the picture boxes and link labels and hooks Load and
            // every Click and LinkClicked handler.
            InitializeComponent();
            this.stockLeftSpineUCL = StockLeftSpineUCL.GetSingleInstance();
            this.starPageController = new StarPageController();
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picOrder_Click(object sender, EventArgs e)
        {
            // Every handler follows the same pattern: EditNode as node type, a stock type that
            // selects the tab content, ShopSortName as the caption, and a title image.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.订单查看;
            nodeInfoDTO.ShopSortName = "订单查看";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_订单;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// 销售退货入库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSaleIn_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.销售退货单;
            nodeInfoDTO.ShopSortName = "销售退货入库";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_退货;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// 销售出库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSaleOut_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.销售出库单;
            nodeInfoDTO.ShopSortName = "销售出库";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_采购单;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// 库存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picStock_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.库存查询;
            nodeInfoDTO.ShopSortName = "库存查询";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// 客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCustomer_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.客户信息编辑;
            nodeInfoDTO.ShopSortName = "客户信息";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_客户;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);

        }

        private void StockSaleUCL_Load(object sender, EventArgs e)
        {
            // GetCount takes the module name. The four label texts are set only here, so this
            // control does not refresh them after load.
            starPageDTO = starPageController.GetCount("销售");
            // Each label shows the count followed by a suffix; for example,
            // UnDeliverGoodsOrdersCount of 3 gives the text 3个未发货, while the stock label gets only
            // 个.
            this.lklbOrder.Text = starPageDTO.UnDeliverGoodsOrdersCount.ToString() + "个未发货";
            this.lklbSaleCheckIn.Text = starPageDTO.UnCheckedSaleCheckInCount.ToString() + "个未审核";
            this.lklbSaleCheckOut.Text = starPageDTO.UnCheckedSaleCheckOutCount.ToString() + "个未审核";
            this.lklbStockCheck.Text = starPageDTO.StockCheckCount.ToString() + "个";
        }

        private void lklbOrder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.订单查看;
            // Uses the same 订单查看 stock type as picOrder_Click, but a different caption and image,
            // so the two entry points differ only in ShopSortName and Image.
            nodeInfoDTO.ShopSortName = "未发货订单查看";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_销售;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbSaleCheckOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.销售出库单;
            // Matches picSaleOut_Click in stock type and caption; only the image differs.
            nodeInfoDTO.ShopSortName = "销售出库";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbSaleCheckIn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.销售退货单;
            // Matches picSaleIn_Click in stock type and caption; only the image differs.
            nodeInfoDTO.ShopSortName = "销售退货入库";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbStockCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Identical in every field to picStock_Click, so the link and the tile request the
            // same tab.
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.EditNode;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.库存查询;
            nodeInfoDTO.ShopSortName = "库存查询";
            nodeInfoDTO.Image = NetShop.Client.Properties.Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        #endregion


    }
}
