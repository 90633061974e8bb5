/*
 * Left-side navigation control for the stock sections. Each button click builds a descriptor for
 * one section, hands it to CreateNewOrUpdateTab, and then highlights the clicked button.
 * CreateNewOrUpdateTab either opens a new tab in the main control or reuses the tab already
 * showing that section. The latest descriptor is kept in one shared field that every click
 * overwrites.
 */
using NetShop.Client.DTO;
using NetShop.Client.Properties;
using NetShop.Controls;
using NetShop.OperateUtil;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace NetShop.Client
{
    /// <summary>
    /// 左边导航栏
    /// </summary>
    public partial class StockLeftSpineUCL : UserControl
    {


        /// <summary>
        /// Created when the type is first initialized and returned by GetSingleInstance; the public
        /// constructor can still make separate instances.
        /// </summary>
        static StockLeftSpineUCL leftSpineUCL = new StockLeftSpineUCL();

        public static StockLeftSpineUCL GetSingleInstance()
        {

            return leftSpineUCL; ;
        }

        public StockLeftSpineUCL()
        {

            InitializeComponent();
        }


        /// <summary>
        /// Resets every Button directly inside panel1 to a transparent look, then marks pk. The
        /// reset must run first, or pk's highlight would be cleared in the same loop.
        /// </summary>
        private void SetBtnColor(Button pk)
        {
            foreach (Control p in panel1.Controls)
            {
                if (p is Button)
                {
                    Button pb_b = (Button)p;
                    pb_b.BackColor = Color.Transparent;
                    pb_b.BackgroundImage = Resources.btnBgTr;
                }

            }
            pk.BackColor = Color.Beige;
            pk.BackgroundImage = Resources.btnBg;
        }

        /// <summary>
        /// Holds the descriptor of the most recently clicked section; each click handler replaces
        /// it before passing it on.
        /// </summary>
        NodeInfoDTO nodeInfoDTO;



        private void btnInfo_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO()
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.资料,
                ShopSortName = "资料",
                Image = Resources.标题_资料
            };
            // The info button also keeps its descriptor in its Tag.
            btnInfo.Tag = nodeInfoDTO;
            CreateNewOrUpdateTab(nodeInfoDTO);
            SetBtnColor(btnInfo);


        }

        private void tbnPurchase_Click(object sender, EventArgs e)
        {

            nodeInfoDTO = new NodeInfoDTO()
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.采购,
                ShopSortName = "采购",
                Image = Resources.标题_采购
            };
            CreateNewOrUpdateTab(nodeInfoDTO);
            SetBtnColor(tbnPurchase);
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO()
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.销售,
                ShopSortName = "销售",
                Image = Resources.标题_销售
            };
            CreateNewOrUpdateTab(nodeInfoDTO);
            SetBtnColor(btnSale);
        }

        private void btnStock_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO()
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.库存,
                ShopSortName = "库存",
                Image = Resources.标题_库存
            };
            CreateNewOrUpdateTab(nodeInfoDTO);
            SetBtnColor(btnStock);
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO()
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.报表,
                ShopSortName = "报表",
                Image = Resources.标题_报表
            };
            CreateNewOrUpdateTab(nodeInfoDTO);
            SetBtnColor(btnReport);


        }


        /// <summary>
        /// Looks up an open tab only by nodeStockTypeEnum, so each section gets at most one tab.
        /// For example, the first Sale click creates a tab, and a second Sale click finds that tab,
        /// replaces its Tag, selects it and refreshes it through UpdateTab.
        /// </summary>
        public void CreateNewOrUpdateTab(NodeInfoDTO nodeInfoDTO)
        {
            MainUCL mainUCL = MainUCL.GetMainUCL();
            FATabStripItem existFsi = mainUCL.GetFaTabStripItemHasSameShopOptType(nodeInfoDTO.nodeStockTypeEnum);
            if (existFsi == null)
            {
                mainUCL.CreateNewTab(nodeInfoDTO);
                // Focus goes to the tab strip on both paths, so the result is visible right after
                // a click.
                mainUCL.faTabStrip.Focus();

            }
            else
            {
                existFsi.Tag = nodeInfoDTO;
                mainUCL.faTabStrip.Focus();
                mainUCL.faTabStrip.SelectedItem = existFsi;
                mainUCL.UpdateTab(existFsi, nodeInfoDTO);

            }


        }

        /// <summary>
        /// Same pattern as the other handlers, using the start-page section with its own title text
        /// and image.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            nodeInfoDTO = new NodeInfoDTO()
            {
                nodeTypeEnum = NodeTypeEnum.进销存,
                nodeStockTypeEnum = NodeStockTypeEnum.起始页,
                ShopSortName = "进销存起始页",
                Image = Resources.标题_起始
            };
            CreateNewOrUpdateTab(nodeInfoDTO);
            SetBtnColor(btnHome);
        }
    }
}
