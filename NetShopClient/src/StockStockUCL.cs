/*
 * Serves as the stock start page: clicks on its pictures, labels and link labels each build a
 * NodeInfoDTO and pass it to the StockLeftSpineUCL instance, which creates or updates the matching
 * tab. On Load it asks the StarPageController for the "库存" counts and writes them into the three
 * link labels. It also shows or hides the original-stock label from a user setting. That setting
 * is read again after the initialisation dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client;
using NetShop.Client.DTO;
using NetShop.Client.Properties;
using NetShop.Stock.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using DataUtil;

namespace NetShop.Client {
    /// <summary>
    /// 库存管理窗体
    /// </summary>
    public partial class StockStockUCL : UserControl {
        /// <summary>
        /// Fetched once in the constructor; every click handler sends its node to this instance.
        /// </summary>
        private StockLeftSpineUCL stockLeftSpineUCL;

        /// <summary>
        /// Each click handler replaces this before passing it on, so it holds only the most recent
        /// request.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO = null;

        /// <summary>
        /// Created in the constructor so that it exists before the Load handler calls GetCount.
        /// </summary>
        private NetShop.Stock.Controller.StarPageController starPageController;
        private StarPageDTO starPageDTO;

        public StockStockUCL() {
            InitializeComponent();
            stockLeftSpineUCL = StockLeftSpineUCL.GetSingleInstance();

            starPageController = new NetShop.Stock.Controller.StarPageController();
        }

        private void picStockList_Click(object sender, EventArgs e) {
            nodeInfoDTO = new  NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.库存查询, ShopSortName = "库存查询", Image = Resources.标题_库存 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Same node type as lklbStocktake_LinkClicked; only the title image differs.
        /// </summary>
        private void picStockTake_Click(object sender, EventArgs e) {
            nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.盘点, ShopSortName = "库存盘点", Image = Resources.标题_盘点 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Same node type as lklbStockAdjust_LinkClicked, but with a different tab name and title
        /// image.
        /// </summary>
        private void picAdjust_Click(object sender, EventArgs e) {
            nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.货品移仓, ShopSortName = "货品移仓", Image = Resources.标题_库位调整 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Replaces the designer placeholder text with counts; for example, an
        /// UnCheckedStockAdjustCount of 3 gives "3个未审核".
        /// </summary>
        private void StockStockUCL_Load(object sender, EventArgs e) {
            starPageDTO = starPageController.GetCount("库存");
            lklbStockAdjust.Text = starPageDTO.UnCheckedStockAdjustCount.ToString() + "个未审核";
            lklbStockCheck.Text = starPageDTO.StockCheckCount.ToString() + "个";
            lklbStocktake.Text = starPageDTO.UnCheckedStockTakeCount.ToString() + "个未审核";

            // Falls back to "true" when the setting is absent, so the label stays visible by
            // default.
            bool isShowSourceSetting = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopStock", "SysSetting", "SourceStockSetting", "true"));
            lblSys.Visible = isShowSourceSetting;
        }

        private void lklbStocktake_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.盘点, ShopSortName = "库存盘点", Image = Resources.标题_库存 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbStockAdjust_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.货品移仓, ShopSortName = "调库管理", Image = Resources.标题_库存 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        private void lklbStockCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.库存查询, ShopSortName = "库存查询", Image = Resources.标题_库存 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }

        /// <summary>
        /// Opens the dialog modally and refreshes visibility from the setting only when it returns
        /// OK; any other result leaves the label as it was.
        /// </summary>
        private void lblSys_Click(object sender, EventArgs e) {
            NetShop.Stock.Client.StockInitForm sif = new NetShop.Stock.Client.StockInitForm();
            if (sif.ShowDialog() == DialogResult.OK) {
                bool isShowSourceSetting = DataConvert.ToBoolean(UserConfig.GetUserConfig("NetShopStock", "SysSetting", "SourceStockSetting", "true"));
                lblSys.Visible = isShowSourceSetting;
            }
        }

        /// <summary>
        /// Opens the goods-information tab, using the goods title image.
        /// </summary>
        private void lblSku_Click_1(object sender, EventArgs e) {
            nodeInfoDTO = new NodeInfoDTO { nodeTypeEnum = NodeTypeEnum.购销存, nodeStockTypeEnum = NodeStockTypeEnum.货品信息, ShopSortName = "货品信息", Image = Resources.标题_货品 };
            stockLeftSpineUCL.CreateNewOrUpdateTab(nodeInfoDTO);
        }
    }
}
