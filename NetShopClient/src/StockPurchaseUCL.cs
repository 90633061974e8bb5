/*
 * Purchase start page of the stock module. The constructor reads a per-user setting that decides
 * whether the purchase-order step (its picture, down arrow and caption) is shown, and the
 * tips-panel link flips that setting and saves it. On Load the control asks the controller for
 * purchase counts and writes them into the to-do links. Each picture or count link builds a new
 * NodeInfoDTO with a stock node type, title and icon, and hands it to the shared left-spine object
 * to open a tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Stock;
using NetShop.Client.Properties;

namespace NetShop.Client
{
    public partial class StockPurchaseUCL : UserControl
    {
        /// <summary>
        /// Every click handler overwrites this with a fresh DTO, so it only ever holds the last one
        /// sent to the spine.
        /// </summary>
        private NetShop.Client.DTO.NodeInfoDTO nodeInfoDTO;//工作区节点显示属性   
        private StockLeftSpineUCL stockLeftSpineUCL;//框架引对象 权限检查用
        /// <summary>
        /// Used for three things: reading the setting, writing the setting, and fetching counts. It
        /// is created in the constructor, so it already exists when Load runs.
        /// </summary>
        private Stock.Controller.StarPageController starPageController;
        private Stock.DTO.StarPageDTO starPageDTO;
       
        public StockPurchaseUCL()
        {
            InitializeComponent();
            // Fetched once after InitializeComponent. Every click handler calls
            // CreateNewOrUpdateTab on it without a null check.
            stockLeftSpineUCL = StockLeftSpineUCL.GetSingleInstance();
            starPageController = new NetShop.Stock.Controller.StarPageController();
            // The stored value is read as a string with "false" as the default and then converted
            // to bool. When nothing has been saved yet, the purchase-order step starts hidden.
            if (Renrafen.CommonUtil.DataConvert.ToBoolean(starPageController.GetUserConfig("NetShopStock", "SysSetting", "PurchaseSetting", "false")))
            {
                picPurchase.Visible = true;
                pictureBox7.Visible = true;
                myLabel4.Visible = true;
                // myLabel10 shows the current state, and the link offers the opposite action. The
                // leading spaces in the link text leave room for its left-aligned image.
                myLabel10.Text = "启用";
                myLinkLabel1.Text = "     关闭";
            }
            else
            {
                picPurchase.Visible = false;
                pictureBox7.Visible = false;
                myLabel4.Visible = false;
                myLabel10.Text = "关闭";
                myLinkLabel1.Text = "     启用";
            }


        }

        /// <summary>
        /// The picture handlers differ only in node type, title text and icon. All of them pass the
        /// result to CreateNewOrUpdateTab.
        /// </summary>
        private void picPurchase_Click(object sender, EventArgs e)
        {
            //采购申请单
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.采购单;
            nodeInfoDTO.ShopSortName = "采购单";
            nodeInfoDTO.Image = Resources.标题_采购单;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void picPurchaseCheck_Click(object sender, EventArgs e)
        {
            //采购入库单
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.采购入库单;
            nodeInfoDTO.ShopSortName = "采购入库单";
            nodeInfoDTO.Image = Resources.标题_采购_入库;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void picStock_Click(object sender, EventArgs e)
        {
            //库存
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.仓库库存查询;
            nodeInfoDTO.ShopSortName = "库存查询";
            nodeInfoDTO.Image = Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void pictPurchaseOut_Click(object sender, EventArgs e)
        {
            //采购退货单
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.采购退货单;
            nodeInfoDTO.ShopSortName = "采购退货单";
            nodeInfoDTO.Image = Resources.标题_退货;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void picWarehouse_Click(object sender, EventArgs e)
        {
            //供应商
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.供应商管理;
            nodeInfoDTO.ShopSortName = "供应商管理";
            nodeInfoDTO.Image = Resources.标题_供应商;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void myLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Trim strips the padding spaces before comparing. Any text other than exactly "关闭" or
            // "启用" makes the click do nothing. If the constructor's texts are changed, these
            // checks must change with them.
            if (myLinkLabel1.Text.Trim() == "关闭")
            {
                picPurchase.Visible = false;
                pictureBox7.Visible = false;
                myLabel4.Visible = false;

                myLabel10.Text = "关闭";
                myLinkLabel1.Text = "     启用";
                // The value is saved as the string "false" or "true". The constructor reads it
                // back through ToBoolean the next time the control is built.
                starPageController.SetUserConfig("NetShopStock", "SysSetting", "PurchaseSetting", "false");
            }
            else if (myLinkLabel1.Text.Trim() == "启用")
            {
                picPurchase.Visible = true;
                pictureBox7.Visible = true;
                myLabel4.Visible = true;
                myLabel10.Text = "启用";
                myLinkLabel1.Text = "     关闭";
                starPageController.SetUserConfig("NetShopStock", "SysSetting", "PurchaseSetting", "true");
            }
        }

        /// <summary>
        /// Counts are fetched only here, once, when the control first loads. Later changes to the
        /// orders are not reflected until a new instance is loaded.
        /// </summary>
        private void StockPurchaseUCL_Load(object sender, EventArgs e)
        {
            // The argument "采购" selects the purchase counts. The returned DTO supplies four
            // integers, and each one becomes the prefix of a link text. For example, an
            // UnCheckedPurchaseCount of 3 gives "3个未审核".
            starPageDTO = starPageController.GetCount("采购");

            lklbPurchase.Text = starPageDTO.UnCheckedPurchaseCount.ToString() + "个未审核";
            lklbPurchaseCheck.Text = starPageDTO.UnCheckedPurchaseCheckCount.ToString() + "个未审核";
            lklbPurchaseCheckOut.Text = starPageDTO.UnCheckedPurchaseCheckOutCount.ToString() + "个未审核";
            // The stock count gets only the "个" suffix, because it is not an unreviewed-document
            // count.
            lklbStockCheck.Text = starPageDTO.StockCheckCount.ToString() + "个";
        }

        /// <summary>
        /// Each count link opens the same node type and title as the matching picture in the
        /// diagram above, so both entry points lead to the same tab.
        /// </summary>
        private void lklbPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.采购单;
            nodeInfoDTO.ShopSortName = "采购单";
            nodeInfoDTO.Image = Resources.标题_采购;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbPurchaseCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.采购入库单;
            nodeInfoDTO.ShopSortName = "采购入库单";
            nodeInfoDTO.Image = Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbPurchaseCheckOut_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.采购退货单;
            nodeInfoDTO.ShopSortName = "采购退货单";
            nodeInfoDTO.Image = Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// This handler opens the warehouse stock query, the same node as picStock_Click.
        /// </summary>
        private void lklbStockCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO();
            nodeInfoDTO.nodeTypeEnum = NodeTypeEnum.NetShopStockType;
            nodeInfoDTO.nodeStockTypeEnum = NodeStockTypeEnum.仓库库存查询;
            nodeInfoDTO.ShopSortName = "库存查询";
            nodeInfoDTO.Image = Resources.标题_库存;
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }
    }
}
