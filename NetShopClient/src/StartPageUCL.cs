/*
 * Shows the start page: a row for the first shop in the shop table with links to add or manage
 * shops, plus upload and download counts whose links jump to tabs in the main control. Initialize
 * (also run by RefreshTab and after the shop dialogs close) resets the shop panel height and
 * rebuilds the shop row through FillShops. Only when FillShops reports a shop does it fill the
 * counts and show the lower panel. Row layout grows the panels by 28 px for each wrapped row. The
 * Navigate methods build a NodeInfoDTO with operation type, state and icon and hand it to
 * MainUCL.GetMainUCL().ManualSelectTab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShopEngine;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShop.Common;
using DataUtil;
using NetShop.Client.Properties;
using System.Drawing.Drawing2D;

namespace NetShop.Client
{
    public partial class StartPageUCL : BaseUC,ITabUCL
    {
        /// <summary>
        /// Source of both the shop table read by FillShops and the counts read by
        /// FillDonwloadAndUpload.
        /// </summary>
        private DataInfoController dataInfoController;

        /// <summary>
        /// Designer height of pannelShopInfo (44), read once. Every refresh starts from this value,
        /// so the 28 px added per wrapped row does not pile up across refreshes.
        /// </summary>
        private int pannelShopHeight;

        private int pannelTopHeight;

        /// <summary>
        /// Read by FillShops to decide whether the "more" link is enabled.
        /// </summary>
        private RoleController roleController;

        public StartPageUCL()
        {
            InitializeComponent();
            // Must be read right after InitializeComponent, before FillShops changes the height,
            // or the baseline would include rows added by an earlier fill.
            pannelShopHeight = pannelShopInfo.Height;
            dataInfoController = new DataInfoController();
            roleController = new RoleController();
            // Wires the designer's add-shop link in code; FillShops attaches the same handler to
            // its own add link, so both open the same dialog.
            lklblAddNewShop.LinkClicked += lklblAddNewShop_LinkClicked;
        }

        public void Initialize()
        {           
            // Base height plus 2 px; with the designer value 44 this gives 46 before any wrapped
            // rows are added.
            pannelShopInfo.Height = pannelShopHeight + 2;
            // The lower panel with the upload/download counts is shown only when FillShops found
            // at least one shop.
            if (FillShops())
            {
                FillDonwloadAndUpload();
                pannelOtherInfo.Visible = true;
            }
            else
            {
                pannelOtherInfo.Visible = false;
            }
        }

        /// <summary>
        /// 修改网店信息后刷新
        /// </summary>
        public void InitializeShop()
        {            
            // Runs the same steps as Initialize, for callers refreshing after shop details change.
            pannelShopInfo.Height = pannelShopHeight + 2;
            if (FillShops())
            {
                FillDonwloadAndUpload();
                pannelOtherInfo.Visible = true;
            }
            else
            {
                pannelOtherInfo.Visible = false;
            }
        }

        /// <summary>
        /// 填充网店信息面板
        /// </summary>
        private bool FillShops()
        {
            // Becomes false only for a null or empty shop table; if an exception is thrown, the
            // catch only logs and the true value is returned.
            bool isValid = true;
            try
            {
                DataTable shopDt = dataInfoController.GetShopDt();
                if (shopDt == null || shopDt.Rows.Count == 0)
                {
                    innerPannelNoShop.Visible = true;
                    innerPannelShops.Visible = false;
                    isValid = false;
                }
                else
                {
                    innerPannelNoShop.Visible = false;
                    innerPannelShops.Visible = true;
                    // Removes controls added by an earlier fill so refreshes do not stack them; on
                    // the first fill it also removes the designer-placed
                    // obdeVioEditSellPropertyUCL1 child.
                    innerPannelShops.Controls.Clear();

                    // wide is the x cursor within the current row and top is the row offset; each
                    // item takes a 30 px icon slot followed by its link width.
                    int wide = 0;
                    int top = 0;

                    // Only the first row of the table is shown; other shops are reached through
                    // the "more" link.
                    string shopId = shopDt.Rows[0]["id"].ToString();
                    SysInfoEnum type = SysInfoGetter.GetSysInfo(shopDt.Rows[0]["sysid"]);

                    PictureBox imgLogo = new PictureBox();
                    imgLogo.SizeMode = PictureBoxSizeMode.CenterImage;
                    imgLogo.Size = new Size(28, 28);
                    // The icon gets a "shop_" tag but no click handler here.
                    imgLogo.Tag = "shop_" + shopId;
                    imgLogo.Cursor = Cursors.Hand;

                    System.Windows.Forms.LinkLabel linkLael = new LinkLabel();
                    linkLael.AutoSize = true;
                    linkLael.Text = shopDt.Rows[0]["name"].ToString();
                    Font linkLaelFlont = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
                    linkLael.Font = linkLaelFlont;
                    // Tag format "id,typeNumber" is split on the comma by lbl_LinkClicked to open
                    // that shop's settings.
                    linkLael.Tag = shopId + "," + (int)type;
                    linkLael.Cursor = Cursors.Hand;
                    linkLael.LinkClicked += lbl_LinkClicked;

                    Graphics gg = this.CreateGraphics();                    
                    // Measured text width rounded up, then 10 px of padding is added: a width of
                    // 57.3 becomes 58, giving 68.
                    double linkLaelTextWidth = Math.Ceiling(gg.MeasureString(linkLael.Text, linkLaelFlont).Width);
                    int linkLaelWidth = Renrafen.CommonUtil.DataConvert.ToInt(linkLaelTextWidth) + 10;

                    // A type not listed here leaves the icon without an image while the link is
                    // still laid out.
                    switch (type)
                    {
                        case SysInfoEnum.Ralsavel:
                            imgLogo.Image = Resources.ralsavel;
                            break;
                        case SysInfoEnum.Taobao:
                            imgLogo.Image = Resources.taobao;
                            break;
                        case SysInfoEnum.ObdeVio:
                            imgLogo.Image = Resources.ObdeVio;
                            break;
                        case SysInfoEnum.Amazon:
                            imgLogo.Image = Resources.amazon;
                            break;
                        case SysInfoEnum.Pinju:
                            imgLogo.Image = Resources.品聚ICO;
                            break;
                    }

                    // Wrap rule: if the 30 px icon plus the link would pass the inner panel width
                    // (517), move to a new row 28 px down and grow both panels by 28 so it stays
                    // visible. Example: wide 420 and link 80 give 530 > 517, so it wraps.
                    if (wide + 30 + linkLaelWidth > innerPannelShops.Width)
                    {
                        wide = 0;
                        top += 28;
                        innerPannelShops.Height += 28;
                        pannelShopInfo.Height += 28;
                    }
                    // The icon sits 2 px below the row top and the link 10 px below it, so the
                    // text lines up with the middle of the 28 px icon.
                    imgLogo.Location = new Point(wide, top+2);
                    wide += 30;
                    linkLael.Location = new Point(wide, top+10);
                    wide += linkLaelWidth;
                    innerPannelShops.Controls.Add(imgLogo);
                    innerPannelShops.Controls.Add(linkLael);

                    PictureBox imgLogoAdd = new PictureBox();
                    imgLogoAdd.SizeMode = PictureBoxSizeMode.CenterImage;
                    imgLogoAdd.Size = new Size(28, 28);
                    imgLogoAdd.Cursor = Cursors.Hand;
                    imgLogoAdd.Image = Resources.工作区_新建;
                    
                    LinkLabel linkLaelShopAdd = new LinkLabel();
                    linkLaelShopAdd.Text = "添加网店";
                    linkLaelShopAdd.Width = 80;
                    Font linkLaelAddFlont = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
                    linkLaelShopAdd.Font = linkLaelAddFlont;
                    linkLaelShopAdd.Cursor = Cursors.Hand;
                    linkLaelShopAdd.LinkClicked += lklblAddNewShop_LinkClicked;


                    // Same wrap rule, using the fixed 80 px width of the add link.
                    if (wide + 30 + linkLaelShopAdd.Width > innerPannelShops.Width)
                    {
                        wide = 0;
                        top += 28;
                        innerPannelShops.Height += 28;
                        pannelShopInfo.Height += 28;
                    }
                    imgLogoAdd.Location = new Point(wide, top+2);
                    wide += 30;
                    linkLaelShopAdd.Location = new Point(wide, top + 10);
                    wide += linkLaelShopAdd.Width;
                    innerPannelShops.Controls.Add(imgLogoAdd);
                    innerPannelShops.Controls.Add(linkLaelShopAdd);

                    LinkLabel linkLaelShopMore = new LinkLabel();
                    linkLaelShopMore.Text ="更多>>";
                    linkLaelShopMore.Width =70;
                    Font linkLaelMoreFlont = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
                    linkLaelShopMore.Font = linkLaelMoreFlont;
                    linkLaelShopMore.Cursor = Cursors.Hand;
                    linkLaelShopMore.LinkClicked += lklblMoreShop_LinkClicked;

                    // The "more" link has no icon, but the check and the placement still reserve
                    // the 30 px icon slot before it.
                    if (wide + 30 + linkLaelShopMore.Width > innerPannelShops.Width)
                    {
                        wide = 0;
                        top += 28;
                        innerPannelShops.Height += 28;
                        pannelShopInfo.Height += 28;
                    }
                    wide += 30;
                    linkLaelShopMore.Location = new Point(wide, top + 10);
                    innerPannelShops.Controls.Add(linkLaelShopMore);

                    //有更多权限管理才可用更多按钮
                    DataTable dtRoles = roleController.GetRoles();
                    foreach (DataRow drR in dtRoles.Rows)
                    {
                        // Only roles whose user config value is "true" are checked (default
                        // "false"); the first such role decides, since every branch below leaves
                        // the loop. If no role is flagged, Enabled keeps its default value.
                        if (roleController.GetUserConfig("NetShopClient", drR["roleName"].ToString(), drR["roleName"].ToString(), "false") == "true")
                        {
                            DataUtil.Entity role = roleController.GetRoleEnt(drR["roleName"].ToString());
                            if (role == null)
                            {
                                // A missing role entity ends the loop without changing Enabled.
                                break;
                            }
                            // Function id 4 as a whole number in the role's functionsIds
                            // enables the link.
                            if (System.Text.RegularExpressions.Regex.IsMatch(role.GetString("functionsIds"), @"(?<!\d)4(?!\d)"))
                            { 
                                linkLaelShopMore.Enabled = true;
                                break;
                            }
                            else
                            {
                                linkLaelShopMore.Enabled = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Logged only; controls already added stay in place and the current isValid is
                // returned.
                ExceptionLog.WriteLog("填充网店信息时失败：" + ee);
            }
            return isValid;
        }

        /// <summary>
        /// 填充下载上传数据
        /// </summary>
        private void FillDonwloadAndUpload()
        {
            try
            {
                DataInfoDTO dataInfo = new DataInfoDTO();
                dataInfo = dataInfoController.GetDownAndUploadInfo();

                // Text becomes e.g. "待上传（12） "; LinkArea(4, 2) starts after the three characters
                // and the full-width bracket, so only the digits "12" are clickable. The designer
                // sets LinkArea(0,0) so nothing is a link before the fill.
                lklblWaitUpload.Text = "待上传（" + dataInfo.WaitUploadCount + "） ";
                lklblWaitUpload.LinkArea = new LinkArea(4, dataInfo.WaitUploadCount.ToString().Length);

                lklblUploadFail.Text = "上传失败（" + dataInfo.UploadFailCount + "） ";
                // Start index is 5 because this prefix is four characters plus the bracket; the
                // link length is the digit count of the number.
                lklblUploadFail.LinkArea = new LinkArea(5, dataInfo.UploadFailCount.ToString().Length);

                // Same layout as the waiting-upload link: a three-character prefix, so the digits
                // start at index 4.
                lklblUnfinishUpload.Text = "未完成（" + dataInfo.UnFinishUploadCount + "） ";
                lklblUnfinishUpload.LinkArea = new LinkArea(4, dataInfo.UnFinishUploadCount.ToString().Length);

                lklblUnfinishDown.Text = "未完成（" + dataInfo.UnFinishDownloadCount + "） ";
                lklblUnfinishDown.LinkArea = new LinkArea(4, dataInfo.UnFinishDownloadCount.ToString().Length);

                lklblDownFail.Text = "下载失败（" + dataInfo.DownloadFailCount + "） ";
                lklblDownFail.LinkArea = new LinkArea(5, dataInfo.DownloadFailCount.ToString().Length);

            }
            catch (Exception ee)
            {
                // On failure the labels keep their designer text and empty link areas.
                ExceptionLog.WriteLog("填充上传下载信息时失败：" + ee);
            }
        }

        /// <summary>
        /// 导到甩手掌柜起始页
        /// </summary>
        private void FillWebBrowser()
        {
            try
            {
                string url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "StartPage");
                url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "secId", LoginOnLine.CurLoginUser.Sequence);                
            }
            catch (Exception ee)
            {
                ExceptionLog.WriteLog("导航到甩手掌柜起始页失败：" + ee);
            }
        }

        /// <summary>
        /// 导航到待上传的TAB面板
        /// </summary>
        private void NavigateUploadTab(NodeUploadStateEnum uploadState)
        {
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.ShopOptType = NodeShopOptTypeEnum.Upload;
            dto.UploadState = uploadState;
            dto.Image = GetImageByNodeUploadStateEnum(uploadState);
            // IsShowUpload is set to true only for the Wait state and reset to false for every
            // other state before the tab is selected.
            if (uploadState == NodeUploadStateEnum.Wait)
            {
                MainUCL.GetMainUCL().IsShowUpload = true;
            }
            else 
            {
                MainUCL.GetMainUCL().IsShowUpload = false;
            }
            MainUCL.GetMainUCL().ManualSelectTab(dto);
        }        
        
        private Image GetImageByNodeUploadStateEnum(NodeUploadStateEnum state)
        {
            // Success uses the tree "done" icon; Wait and any other value fall to the waiting
            // icon.
            switch (state)
            {
                //上传失败
                case NodeUploadStateEnum.Fail:
                    return Resources.起始页_失败;
                case NodeUploadStateEnum.Sucess:
                    return Resources.树_完成;
                case NodeUploadStateEnum.UnFinish:
                    return Resources.起始页_上传未完成;
                default:
                    return Resources.起始页_等待;
            }
        }

        private Image GetImageByNodeDownloadStateEnum(NodeDownloadStateEnum state)
        {
            // Mirrors the upload mapping, but the unfinished case uses the download-specific icon.
            switch (state)
            {
                //下载失败
                case NodeDownloadStateEnum.Fail:
                    return Resources.起始页_失败;
                case NodeDownloadStateEnum.Sucess:
                    return Resources.树_完成;
                case NodeDownloadStateEnum.UnFinish:
                    return Resources.起始页_下载未完成;
                default:
                    return Resources.起始页_等待;
            }
        }

        private void NavigateDonwloadTab(NodeDownloadStateEnum downloadState)
        {
            // Unlike the upload path, this does not touch MainUCL.IsShowUpload.
            NodeInfoDTO dto = new NodeInfoDTO();
            dto.DownloadState = downloadState;
            dto.ShopOptType = NodeShopOptTypeEnum.Download;
            dto.Image = GetImageByNodeDownloadStateEnum(downloadState);
            DownloadTaskListUCL downloadTaskListUCL = new DownloadTaskListUCL();
            downloadTaskListUCL.InitializeUCLByTaskType(dto);
            MainUCL.GetMainUCL().ManualSelectTab(dto);
        }

        /// <summary>
        /// 导到同步树节点
        /// </summary>
        private void NavigateSynchTab(NodeSynchStateEnum state)
        {
            NodeInfoDTO dto = new NodeInfoDTO();            
            dto.ShopOptType = NodeShopOptTypeEnum.Synch;
            dto.SynchState = state;
            // The synch icon is the same for every state.
            dto.Image = Resources.树_同步;
            MainUCL.GetMainUCL().ManualSelectTab(dto);
        }
        
        /// <summary>
        /// 立即添加网店
        /// </summary>
        protected void lklblAddNewShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShopDialog dlgShopDialog = new ShopDialog();
            // Only an OK result refreshes the page and shows the balloon tip; cancelling leaves
            // the page unchanged.
            if (dlgShopDialog.ShowDialog() == DialogResult.OK)
            {
                Initialize();
                BalloonServer.ShowBalloonTip("download", "下载商品，订单等数据");
            }
        }

        /// <summary>
        /// 显示所有网店
        /// </summary>
        protected void lklblMoreShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShopSetForm dlgShopManager = new ShopSetForm();
            dlgShopManager.ShowDialog();
            // Refreshes whatever the dialog result, since shops may have been added, edited or
            // removed inside it.
            Initialize();
        }


        /// <summary>
        /// 点击网店
        /// </summary>
        protected void lbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            int shopId = 0;
            int type = 0;

            // Reads the "id,typeNumber" tag written by FillShops; with fewer than two parts both
            // values stay 0.
            string[] shopInfo = ((LinkLabel)sender).Tag.ToString().Split(',');

            if (shopInfo.Length >= 2)
            {
                shopId = Renrafen.CommonUtil.DataConvert.ToInt(shopInfo[0]);
                type = Renrafen.CommonUtil.DataConvert.ToInt(shopInfo[1]);
            }

            // A shop id that converts to 0 opens nothing.
            if (shopId != 0)
            {
                ShopSetForm dlgShopManager = new ShopSetForm(shopId, type);
                dlgShopManager.ShowDialog();
                Initialize();
            }
        }
        #region 待上传
        private void lklblWaitUpload_Click(object sender, EventArgs e)
        {
            NavigateUploadTab(NodeUploadStateEnum.Wait);
        }

        private void lklblUploadFail_Click(object sender, EventArgs e)
        {
            NavigateUploadTab(NodeUploadStateEnum.Fail);
        }

        private void lklblUnfinishUpload_Click(object sender, EventArgs e)
        {
            NavigateUploadTab(NodeUploadStateEnum.UnFinish);
        }

        #endregion

        #region 待下载

        private void lklblUnfinishDown_Click(object sender, EventArgs e)
        {
            NavigateDonwloadTab(NodeDownloadStateEnum.UnFinish);
        }

        private void lklblDownFail_Click(object sender, EventArgs e)
        {
            NavigateDonwloadTab(NodeDownloadStateEnum.Fail);
        }
        #endregion

        #region 待同步

        private void lklblWaitSyn_Click(object sender, EventArgs e)
        {
            NavigateSynchTab(NodeSynchStateEnum.Wait);
        }

        private void lklblSynFail_Click(object sender, EventArgs e)
        {
            NavigateSynchTab(NodeSynchStateEnum.Fail);
        }
        #endregion

        public void RefreshTab()
        {
            // Entry point used when the hosting tab asks for a refresh; it rebuilds the whole
            // page.
            Initialize();
        }

        private void webHome_NewWindow3(object sender, csExWB.NewWindow3EventArgs e)
        {
            // The new window is always cancelled; a non-null URL is opened in a new browser tab of
            // the main control, and a null URL is simply dropped.
            e.Cancel = true;
            if (e.url != null)
            {
                MainUCL main = MainUCL.GetMainUCL();
                main.CreateNewTabOfWebBrowser(e.url);
            }
        }

        private void webHome_BeforeNavigate2(object sender, csExWB.BeforeNavigate2EventArgs e)
        {
        }

        private void lblCreat_Click(object sender, EventArgs e)
        {
            // Same behaviour as the add-shop link: refresh and balloon tip only after OK.
            ShopDialog dlgShopDialog = new ShopDialog();
            if (dlgShopDialog.ShowDialog() == DialogResult.OK)
            {
                Initialize();
                BalloonServer.ShowBalloonTip("download", "下载商品，订单等数据");
            }
        }

        private void lblDown_Click(object sender, EventArgs e)
        {
            // The large download label opens the download tab in the Wait state.
            NavigateDonwloadTab(NodeDownloadStateEnum.Wait);
        }

        private void lblUp_Click(object sender, EventArgs e)
        {
            // Same target as the waiting-upload count link, so IsShowUpload is set to true.
            NavigateUploadTab(NodeUploadStateEnum.Wait);
        }

        private void lnkDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a fixed forum page in the default browser; the designer hides this link, so it
            // only runs if the link is made visible.
            string url = "http://bbs.taobao.com/catalog/thread/514518-262948087.htm?spm=0.0.0.0.fl29fC";
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

    }
}
