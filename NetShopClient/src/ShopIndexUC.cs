/*
 * Shows one shop's summary and details on two tabs, and lets the user jump to that shop's item,
 * order, download and upload views. Initialize remembers the node, loads the shop through the
 * controller and fills the labels. Each link built by NewLink carries its own operation type. A
 * click sends the remembered shop with that operation type to MainUCL for selection, so the links
 * do nothing until Initialize has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 网店首页（网店树的网店节点）：网店概况（商品数，到商品、交易、下载、上传的链接）与网店信息
    /// </summary>
    public class ShopIndexUC : BaseUC
    {
        private MyTabControl tabShop;
        private TabPage tpOverview;
        private TabPage tpInfo;
        private MyLabel lblTitle;
        private MyLabel lblItemCount;
        private MyLinkLabel lnkProduct;
        private MyLinkLabel lnkOrder;
        private MyLinkLabel lnkDownload;
        private MyLinkLabel lnkUpload;
        private MyLabel lblInfo;
        private LeftSpineController controller;
        private NodeInfoDTO nodeInfoDTO;

        public ShopIndexUC()
        {
            this.InitializeComponent();
            this.controller = new LeftSpineController();
        }

        /// <summary>
        /// 显示节点所指网店的概况与信息
        /// </summary>
        public void Initialize(NodeInfoDTO nodeInfoDTO)
        {
            // Stored before the lookup, so the links still work when the shop record is missing.
            this.nodeInfoDTO = nodeInfoDTO;
            Entity shop = this.controller.GetShopInfoByShopId(nodeInfoDTO.ShopId);
            // With no shop found, the labels keep whatever text they had before.
            if (shop == null)
            {
                return;
            }
            string sysName = SysInfoGetter.GetSysNameByEnum(nodeInfoDTO.SysInfo);
            this.lblTitle.Text = shop.GetString("name") + "（" + sysName + "）";
            this.lblItemCount.Text = "本地商品数：" + this.controller.GetItemCount(nodeInfoDTO.ShopId);
            this.lblInfo.Text = "网店名称：" + shop.GetString("name") + Environment.NewLine + Environment.NewLine
                + "平台：" + sysName + Environment.NewLine + Environment.NewLine
                + "网店帐号：" + shop.GetString("userName") + Environment.NewLine + Environment.NewLine
                + "默认网店：" + (shop.GetInt("isDefault") == 1 ? "是" : "否") + Environment.NewLine + Environment.NewLine
                + "备注：" + shop.GetString("remark");
        }

        /// <summary>
        /// 回到网店概况页
        /// </summary>
        public void ChangeTabControl()
        {
            this.tabShop.SelectedTab = this.tpOverview;
        }

        private void SelectNode(NodeShopOptTypeEnum shopOptType)
        {
            if (this.nodeInfoDTO == null)
            {
                return;
            }
            // A new DTO is built, so setting ShopOptType leaves the stored node unchanged.
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.ShopId = this.nodeInfoDTO.ShopId;
            dto.SysInfo = this.nodeInfoDTO.SysInfo;
            dto.sysId = this.nodeInfoDTO.sysId;
            dto.ShopOptType = shopOptType;
            MainUCL.GetMainUCL().ManualSelectNode(dto);
        }

        private MyLinkLabel NewLink(string text, int y, NodeShopOptTypeEnum shopOptType)
        {
            MyLinkLabel link = new MyLinkLabel();
            link.AutoSize = true;
            link.Location = new Point(24, y);
            link.Text = text;
            // The handler reads this.nodeInfoDTO at click time, so it always uses the node from
            // the latest Initialize.
            link.LinkClicked += delegate { this.SelectNode(shopOptType); };
            return link;
        }

        private void InitializeComponent()
        {
            this.tabShop = new MyTabControl();
            this.tpOverview = new TabPage("网店概况");
            this.tpInfo = new TabPage("网店信息");
            this.lblTitle = new MyLabel();
            this.lblItemCount = new MyLabel();
            this.lnkProduct = this.NewLink("查看商品", 90, NodeShopOptTypeEnum.宝贝);
            this.lnkOrder = this.NewLink("查看交易", 116, NodeShopOptTypeEnum.订单);
            this.lnkDownload = this.NewLink("查看下载任务", 142, NodeShopOptTypeEnum.下载);
            this.lnkUpload = this.NewLink("查看上传任务", 168, NodeShopOptTypeEnum.上传);
            this.lblInfo = new MyLabel();
            this.SuspendLayout();

            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.lblTitle.Location = new Point(20, 20);
            this.lblItemCount.AutoSize = true;
            this.lblItemCount.Location = new Point(24, 58);
            this.tpOverview.Controls.AddRange(new Control[] { this.lblTitle, this.lblItemCount, this.lnkProduct, this.lnkOrder, this.lnkDownload, this.lnkUpload });

            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(24, 24);
            this.tpInfo.Controls.Add(this.lblInfo);

            this.tabShop.Dock = DockStyle.Fill;
            this.tabShop.TabPages.Add(this.tpOverview);
            this.tabShop.TabPages.Add(this.tpInfo);

            this.Controls.Add(this.tabShop);
            this.Name = "shopIndexUC";
            this.Size = new Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
