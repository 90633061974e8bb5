/*
 * Validates a shop's settings before saving, saves them and refreshes the main window, and loads
 * per-shop reference data into this form. CheckData runs generic checks, then checks for the
 * chosen platform, and can call CheckAmazon to test seller credentials with a live report request.
 * btnSave_Click saves through SaveShopInfo and the default-value controls, then re-reads the form
 * and refreshes the shell in one of two ways, chosen by a user config value. Platform selection in
 * cobtShopType reshapes labels, panels and tabs. The remaining handlers queue download tasks or
 * fill grids and a tree from controller tables keyed by the shared shopId and sysId fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Controls;

namespace NetShop.Client
{

    public partial class ShopSetForm : BaseForm
    {

        #region 检查输入的数据

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. Each failure writes its
        /// message to lblInfo, moves focus to the field at fault and returns false.
        /// Platform-specific checks run only after the name and account pass. authCode,
        /// visitor_nick, ralsavelToken and ralsavelUserName come from the caller; only the ones for the
        /// selected platform are read.
        /// </summary>
        private bool CheckData(string authCode,string refresh_token,
                  string visitor_nick, string ralsavelToken,string ralsavelUserName)
        {
            // Set the colour once, before any check, so every failure message below appears in the
            // same colour.
            lblInfo.ForeColor = Color.Brown;
            int sysShopTypeId = Renrafen.CommonUtil.DataConvert.ToInt(cobtShopType.SelectedValue);

            // Number of known shops on the selected platform; the duplicate name and account
            // checks below run only when it is above zero.
            int count = dtShops.Select("sysId=" + sysShopTypeId).Length;
            DataRow[] drs = null;
            // The name check runs before the account check, so with both fields blank only the
            // name message shows and the name box gets focus.
            if (this.txtShopName.Text.Trim().Length <= 0)
            {
                lblInfo.Text = "请填写网店名称";
                this.txtShopName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.txtUsername.Text.Trim()))
            {
                lblInfo.Text = "请填写网店账号";
                this.txtUsername.Focus();
                return false;
            }
            if (count > 0)
            {
                // The id<>shopId term excludes the shop being edited, so re-saving a shop under
                // its own name passes. Single quotes are doubled so the name stays a valid filter
                // literal: O'Neil becomes O''Neil.
                drs = dtShops.Select(string.Format("name='{0}' and sysId={1} and id<>{2}",
                    this.txtShopName.Text.Trim().Replace("'", "''"), sysShopTypeId, shopId));
                if (drs.Length >= 1)
                {
                    lblInfo.Text = "同一个平台下的网店名称不能重复";
                    this.txtShopName.Focus();
                    return false;
                }

                // Same rule for the account: it must be unique among other shops of this platform,
                // with the quote escaping done the same way.
                drs = dtShops.Select(string.Format("username='{0}' and sysId={1} and id<>{2}",
                    this.txtUsername.Text.Trim().Replace("'", "''"), sysShopTypeId, shopId));
                if (drs.Length >= 1)
                {
                    lblInfo.Text = "同一个平台下的网店账号不能重复";
                    this.txtUsername.Focus();
                    return false;
                }
            }

            // Platform 1 runs four checks in order: the auth code box must be filled, the parsed
            // authCode from the caller must be non-empty, the account must match visitor_nick, and
            // TopContextFactory.IsValid must accept the code for this account.
            if (sysShopTypeId == 1)
            {
                
                #region tao bao

                if (string.IsNullOrEmpty(rtxAuthCode.Text.Trim()))
                {
                    lblInfo.Text = "请填写淘宝授权码";
                    rtxAuthCode.Focus();
                    return false;
                }

                // The box can hold text while authCode is still empty, so a filled box whose code
                // yielded nothing gets the same error message as an invalid code.
                if (string.IsNullOrEmpty(authCode))
                {
                    lblInfo.Text = "淘宝授权码错误";
                    rtxAuthCode.Focus();
                    return false;
                }

                // The match is skipped when no nickname came with the code and ignores case:
                // account "ShopA" with nick "shopa" passes, "ShopB" fails.
                if (!string.IsNullOrEmpty(visitor_nick) 
                    &&this.txtUsername.Text.Trim().ToLower() != visitor_nick.ToLower())
                {
                    lblInfo.Text = "授权码的淘宝帐号与当前网店的淘宝帐号不一致";
                    rtxAuthCode.Focus();
                    return false;
                }

                if (!OperateUtil.Top.TopContextFactory.IsValid(authCode, this.txtUsername.Text.Trim()))
                {
                    lblInfo.Text = "淘宝授权码错误";
                    rtxAuthCode.Focus();
                    return false;
                }

               

                #endregion

            }
            else if (sysShopTypeId == 2)
            {

                #region pai pai

                // Platform 2 follows the same four-step pattern, using ralsavelToken and
                // ralsavelUserName in place of authCode and visitor_nick.
                if (string.IsNullOrEmpty(this.rtxAuthCode.Text.Trim()))
                {
                    lblInfo.Text = "请填写拍拍授权码";
                    this.rtxAuthCode.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(ralsavelToken))
                {
                    lblInfo.Text = "拍拍授权码错误";
                    this.rtxAuthCode.Focus();
                    return false;
                }

                // Case-insensitive match between the account and the user name tied to the token;
                // an empty user name skips this check.
                if (!string.IsNullOrEmpty(ralsavelUserName) 
                    && this.txtUsername.Text.Trim().ToLower() != ralsavelUserName.ToLower())
                {
                    lblInfo.Text = "授权码的QQ号与当前网店的QQ帐号不一致";
                    this.rtxAuthCode.Focus();
                    return false;
                }

                //判断授权码是否有效
                if (!OperateUtil.RalsaVelTokenFactory.AuthCodeIsRight(ralsavelToken, this.txtUsername.Text.Trim()))
                {
                    lblInfo.Text = "拍拍授权码错误";
                    this.rtxAuthCode.Focus();
                    return false;
                }

                #endregion

            }
            else if (sysShopTypeId == 5)
            {
                #region amazon

                // Platform 5 requires an e-mail-shaped account and a seller number. There is no
                // auth code check on this branch.
                if (!NetShop.Common.Validator.Email(this.txtUsername.Text.Trim()))
                {
                    lblInfo.Text = "卓越帐号必须为邮箱格式";
                    this.txtUsername.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(txtSellerNum.Text.Trim()))
                {
                    lblInfo.Text = "请填写卖家编号";
                    txtSellerNum.Focus();
                    return false;
                }

                // The remote credential test runs only when the seller number, key or secret
                // differs from the stored strSellerNum, strAWSkey and strAWSerct values, so saving
                // unchanged credentials makes no network call.
                if (strSellerNum != txtSellerNum.Text.Trim() || strAWSkey != txtAWSkey.Text.Trim() || strAWSerct != txtAWSerct.Text.Trim())
                {
                    string shopNum = txtSellerNum.Text.Trim();
                    // The locals shadow the text box fields; both keys are encrypted with
                    // RijndaelCrypt before CheckAmazon places them on the shop entity it builds.
                    string txtAWSkey = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(this.txtAWSkey.Text.Trim());
                    string txtAWSerct = Renrafen.CommonUtil.RijndaelCrypt.EncryptTo(this.txtAWSerct.Text.Trim());
                    string error = string.Empty;
                    bool isRight = CheckAmazon(shopNum, txtAWSkey, txtAWSerct, ref error);
                    if (!isRight)
                    {
                        // A specific message from CheckAmazon opens ApiErrorForm. An empty one
                        // falls back to a generic label message plus a balloon tip, and focus
                        // moves to the AWS key box.
                        if (!string.IsNullOrEmpty(error))
                        {
                            ApiErrorForm frm = new ApiErrorForm(error, sysShopTypeId);
                            frm.ShowDialog();
                        }
                        else
                        {
                            lblInfo.Text = "输入的AWS密钥与密钥无效";
                            Common.BalloonServer.ShowBalloonTip("newshop_txtAWSkey", lblInfo.Text);
                            this.txtAWSkey.Focus();
                        }
                       
                        return false;
                    }
                }

                #endregion
            }
            // Shops on platforms other than 1, 2 and 5 pass after the name, account and duplicate
            // checks alone.
            return true;
        }

        /// <summary>
        /// Tests Amazon credentials by building a sys_shop entity, turning it into a token and
        /// requesting a merchant listings report. Note the field mapping: the seller number goes to
        /// appkey, the first key to awsSecret, the second to appSecret. It returns true only if
        /// RequestReport returns a non-null result. error is set only when the request throws with
        /// a recognised message.
        /// </summary>
        private bool CheckAmazon(string txtShopNum, string txtAWSkey, string txtAWSerct, ref string error)
        {
            bool isright = false;
            try
            {
                Synch.AmazonApiDownloadOfProduct Download = new Synch.AmazonApiDownloadOfProduct();
                MarketplaceWebService.Model.ReportRequestInfo reportRequestInfo = null;
                DataUtil.Entity shop = new DataUtil.Entity("sys_shop");
                // These three entity fields are what AmazonTokenBuilderFactory reads to build the
                // token, so the keys must already be encrypted here.
                shop["appkey"] = txtShopNum;
                shop["awsSecret"] = txtAWSkey;
                shop["appSecret"] = txtAWSerct;
                Amazon.AmazonToken amazonToken = Synch.AmazonTokenBuilderFactory.BuilderAmazonToken(shop);
                Amazon.AmazonProductClient amazonProduct = new Amazon.AmazonProductClient();
                MarketplaceWebService.Model.RequestReportRequest reportRequestRequest =
                       GetReportRequestRequest(amazonToken);
                try
                {
                    reportRequestInfo = amazonProduct.RequestReport(reportRequestRequest, amazonToken);
                }
                catch(Exception ex)
                {
                    // The message tests run in sequence and later matches overwrite earlier ones.
                    // A message containing "AWS Secret" also contains "AWS", so it ends with the
                    // secret-key message. A message matching none leaves error empty, and the
                    // caller then shows its generic text.
                    if (ex.Message.Contains("Value is invalid."))
                    {
                        error = "输入的卖家编号有误";
                    }
                    if (ex.Message.Contains("AWS"))
                    {
                        error = "输入的AWS访问密钥有误";
                    }
                    if (ex.Message.Contains("AWS Secret"))
                    {
                        error = "输入的密钥有误";
                    }
                }
                // Any exception leaves reportRequestInfo null, so a thrown request always yields
                // false even after error was filled.
                if (reportRequestInfo != null)
                {
                    isright = true;
                }
            }
            catch
            {
                isright = false;
            }
            return isright;
        }
        /// <summary>
        /// Builds the probe request CheckAmazon sends: the merchant id comes from the token and the
        /// report type is the merchant listings report.
        /// </summary>
        private MarketplaceWebService.Model.RequestReportRequest GetReportRequestRequest(Amazon.AmazonToken token)
        {
            MarketplaceWebService.Model.RequestReportRequest request =
                new MarketplaceWebService.Model.RequestReportRequest();
            request.Merchant = token.MerchantId;
            request.ReportType = "_GET_MERCHANT_LISTINGS_DATA_";
            return request;
        }
        #endregion

        #region 保存网店信息

        /// <summary>
        /// Saves in two stages. SaveShopInfo comes first, and a non-empty error string from it
        /// stops the handler. Then the platform's default values are saved. Only after both succeed
        /// does the form reload its data and refresh the main window.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string defaultValueErrorMsg = string.Empty;
            string error = SaveShopInfo();
            if (!string.IsNullOrEmpty(error))
            {
                return;
            }
            //QQ网购
            if (sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
            {
                // For the ObdeVio platform, the defaults control saves for shopId and success is
                // shown without checking any result from SaveData.
                defaultValue2ObdeVioUC1.SaveData(shopId);
                MessageBox.Show("保存成功",
                                           "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }            
            else
            {
                //修改才触发
                if (defaultValueUC1 != null
                    && defaultValueUC1.ShopId == shopId)
                {
                    // Defaults are saved only when the control is bound to this same shopId.
                    // Otherwise defaultValueErrorMsg stays empty and the save counts as
                    // successful.
                    defaultValueErrorMsg = defaultValueUC1.SaveDefaultValue();
                }

                if (string.IsNullOrEmpty(defaultValueErrorMsg))
                {
                    MessageBox.Show("保存成功",
                        "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // A defaults error shows its message and switches to the shop info tab. The
                    // return then skips every refresh step below.
                    if (tabControl1 != null)
                    {
                        MessageBox.Show(defaultValueErrorMsg,
                                                   "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        tabControl1.SelectedTab = tabPageShopInfo;
                    }
                    return;
                }
            }
            //保存完成后，立马刷新网店分类
            InitSysShop();

            //重新初始化数据，否则修改后再点修改，里面的信息还是改之前的
            Initialize();

            //刷新界面
            bool tabmodel = downloadController.GetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true") == "true";
            // The IsNetShop config value, read with a default of "true", picks the refresh path.
            // In shop mode the tree view is rebuilt and the start page is re-initialised if it is
            // open. In the other mode only the selected tab is refreshed.
            if (tabmodel)
            {
                MainUCL mainUCL = MainUCL.GetMainUCL();
                mainUCL.InitializeTreeView();
                FATabStripItem item = mainUCL.GetSingleTab(SingleTabTypeEnum.StartPage);
                // The start page is refreshed only when its tab carries a Tag and holds a control
                // named startPageUCL.
                if (item.Tag != null)
                {
                    StartPageUCL startPageUCL = (StartPageUCL)item.Controls["startPageUCL"];
                    if (startPageUCL != null)
                    {
                        startPageUCL.Initialize();
                    }
                }
            }             
            else
            {
                MainUCL mainUCL = MainUCL.GetMainUCL();
                mainUCL.RefreshSelectedTab();
            }
        }
        #endregion
   
        /// <summary>
        /// Keeps the app key and secret boxes in step with the API checkbox for an existing shop. A
        /// shop id that finds no shop, or a Ralsavel shop, returns early and leaves both boxes as
        /// they were.
        /// </summary>
        private void chIsAPI_CheckedChanged(object sender, EventArgs e)
        {
            DataUtil.Entity shop= NetShopEngine.ShopGetter.GetShopById(shopId);
            if (shop == null) return;
            if (shop.GetInt("sysId") == (int)NetShopEngine.SysInfoEnum.Ralsavel) return;//拍拍：隐藏
            txtAppSere.Enabled = chIsAPI.Checked;
            txtAppKey.Enabled = chIsAPI.Checked;
        }

        /// <summary>
        /// Click runs after the checkbox has already toggled, so the branch handles the user trying
        /// to switch the official API off.
        /// </summary>
        private void chIsAPI_Click(object sender, EventArgs e)
        {
            if (!chIsAPI.Checked)
            {
                 int version = NetShopEngine.HtmlUtil.GetIEVersion();

                 // With IE version 9 or above the API cannot be turned off: a message is shown and
                 // the box is re-checked. For example, version 11 is forced back on, while version
                 // 8 gets the confirmation dialog below.
                 if (version >= 9)
                 {
                     MessageBox.Show("你安装的是IE"+version+"，需要您配置淘宝官方接口后才能使用实现网店与甩手掌柜的数据同步");
                     chIsAPI.Checked = true;                     
                     return;
                 }

                DialogResult result =
                MessageBox.Show("强烈建议您使用淘宝官方接口。使用淘宝官方接口，有下列好处："
                                + Environment.NewLine
                                + "一、上传下载速度更快，更稳定" + Environment.NewLine
                                + "二、占用内存和CPU资源更少" + Environment.NewLine
                                + Environment.NewLine
                                + "您确定不使用淘宝官方接口吗？", "甩手掌柜提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);

                // OK confirms turning the API off; Cancel restores the check. Either assignment
                // may raise CheckedChanged, which updates the key boxes.
                if (result == DialogResult.OK)
                {
                    chIsAPI.Checked = false;
                }
                else
                {
                    chIsAPI.Checked = true;
                }
            }
        }

        private void chIsAPI_EnabledChanged(object sender, EventArgs e)
        {
            // When the checkbox is enabled, the key boxes follow its checked state. When it is
            // disabled, both boxes are disabled whatever the checked state.
            if (chIsAPI.Enabled)
            {
                txtAppKey.Enabled = chIsAPI.Checked;
                txtAppSere.Enabled = chIsAPI.Checked;
            }
            else
            {
                txtAppKey.Enabled = chIsAPI.Enabled;
                txtAppSere.Enabled = chIsAPI.Enabled;
            }
        }

        private void myLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the URL from AppConfig in a browser tab inside the main window.
            MainUCL mainUCL = MainUCL.GetMainUCL();
            string url = Renrafen.CommonUtil.AppConfig.GetConfig("AppConfig", "FormBrowser", "TaoBaoApi");
            mainUCL.CreateNewTabOfWebBrowser(url);
        }

        private void myLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL mainUCL = MainUCL.GetMainUCL();
            // This link opens in the system default browser instead, with the current user's
            // Sequence appended as the secId parameter.
            string url = OperateUtil.SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToShopNum");
            url = Renrafen.CommonUtil.UrlUtil.AddParmToUrl(url, "secId",OperateUtil.LoginOnLine.CurLoginUser.Sequence);
            Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        #region 网店类型下拉框改变，响应事件

        /// <summary>
        /// Reshapes the form for the chosen platform by switching on the enum that SysInfoGetter
        /// maps the combo value to. Each case sets only the controls it names, so any other control
        /// keeps the state left by the previous selection.
        /// </summary>
        private void cobtShopType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int sysShopTypeId = Renrafen.CommonUtil.DataConvert.ToInt(cobtShopType.SelectedValue);
                NetShopEngine.SysInfoEnum sysInfo = NetShopEngine.SysInfoGetter.GetSysInfo(sysShopTypeId);
                switch (sysInfo)
                {
                    #region 淘宝、淘宝分销
                    case NetShopEngine.SysInfoEnum.淘宝:
                        defaultValueUC1.Visible = true;
                        defaultValue2ObdeVioUC1.Visible = false;
                        chIsAPI.Enabled = true;
                        lblUsername.Text = "淘宝/天猫帐号";
                        myLabel1.Text = "淘宝/天猫帐号不能修改，您可以先删除再新增网店来实现修改";
                        mpTaobao.Visible = true;
                        mpAmazon.Visible = false;

                        // The remark box is 57 high when the auth-code panel is shown and 133 when
                        // both credential panels are hidden, as in the QQ and Pinju cases.
                        this.txtRemark.Height = 57;
                        this.lblUsername.Text = "淘宝/天猫账号";
                        this.myLabel13.Text = "淘宝授权码";
                        break;
                    #endregion
                    #region 拍拍
                    case NetShopEngine.SysInfoEnum.拍拍网:
                        defaultValueUC1.Visible = true;
                        defaultValue2ObdeVioUC1.Visible = false;
                        lblUsername.Text = "拍拍帐号";
                        myLabel1.Text = "拍拍帐号不能修改，您可以先删除再新增网店来实现修改";
                        this.myLabel13.Text = "拍拍授权码";
                        mpTaobao.Visible = true;
                        mpAmazon.Visible = false;
                        // Unchecking the API box here can raise its CheckedChanged handler, which
                        // may disable the app key fields.
                        chIsAPI.Checked = false;
                        if (sysInfo == NetShopEngine.SysInfoEnum.拍拍网)
                        {
                            // The QQ-number caption overwrites the platform label set a few lines
                            // above.
                            this.lblUsername.Text = "QQ号";
                        }
                        break;
                    #endregion
                    #region QQ网购
                    case NetShopEngine.SysInfoEnum.QQ网购:
                        this.lblUsername.Text = "QQ网购帐号";
                        this.myLabel1.Text = "QQ网购帐号不能修改，您可以先删除再新增网店来实现修改";
                        // Moves the hint label, since this case hides both credential panels.
                        this.myLabel1.Location = new Point(79,93);
                        mpTaobao.Visible = false;
                        mpAmazon.Visible = false;
                        chIsAPI.Checked = false;
                        txtRemark.Height = 133;
                        defaultValueUC1.Visible = false;
                        defaultValue2ObdeVioUC1.Visible = true;
                        defaultValue2ObdeVioUC1.Location = new Point(2, 14);
                        // Loads this shop's stored defaults into the QQ defaults control and shows
                        // that control in place of defaultValueUC1.
                        defaultValue2ObdeVioUC1.getDefaultSet(shopId);
                        this.myGroupBox1.Text="默认值(新增时,可以使用默认值!)";
                        // The freight template and address tabs are removed from tabControl1.
                        // Nothing in this handler adds them back if another platform is chosen
                        // later.
                        this.tabControl1.TabPages.Remove(tabFreightTemplate);
                        this.tabControl1.TabPages.Remove(tabAddress);
                        if (sysInfo == NetShopEngine.SysInfoEnum.QQ网购)
                        {
                            this.lblUsername.Text = "QQ号";
                        }
                        break;
                    #endregion
                    #region Amazon
                    // The Amazon case swaps the panels and labels only; the defaults controls, the
                    // API checkbox and the remark height keep their earlier state.
                    case NetShopEngine.SysInfoEnum.卓越亚马逊:
                        mpAmazon.Visible = true;
                        mpTaobao.Visible = false;
                        lblUsername.Text = "亚马逊账号";
                        myLabel1.Text = "亚马逊账号不能修改，您可以先删除再新增网店来实现修改";
                        break;
                    #endregion
                    #region 品聚
                    case NetShopEngine.SysInfoEnum.品聚:
                        lblUsername.Text = "品聚帐号";
                        myLabel1.Text = "品聚帐号不能修改，您可以先删除再新增网店来实现修改";
                        mpTaobao.Visible = false;
                        mpAmazon.Visible = false;
                        chIsAPI.Checked = false;
                        this.txtRemark.Height = 133;
                        break;
                    #endregion
                    default:            
                        break;
                }

            }
            catch (Exception ex)
            {
                // Any exception while reshaping is written to the log and shown to the user, so a
                // failed selection change never escapes the handler.
                NetShopEngine.ExceptionLog.WriteLog(ex, "填充网店时出现异常");
                MessageBox.Show("填充网店时出现异常，" + ex.Message);
            }
        }

        #endregion

        #region 淘宝分销用的代码
        private void InitShopSort()
        {
            // Rebuilds the shop sort tree from scratch. Top-level categories are the rows with
            // parentId 0.
            this.tvShopSort.Nodes.Clear();
            DataTable dtShopSort = chooseShopSortController.GetShopSortDt(shopId);
            AddChildNode(null, dtShopSort, 0);
        }

        /// <summary>
        /// Recursive tree builder. For each row whose parentId equals parentId, it creates a
        /// container node with the sort name as Text and the row id as Tag. Nodes that have
        /// children get no checkbox and are filled by recursing on their id. Leaves get a checkbox,
        /// so only leaf categories can be checked. Example: rows (1, parent 0) and (2, parent 1)
        /// give root node 1 with no checkbox and child node 2 with one.
        /// </summary>
        public void AddChildNode(MyStateTreeNode node, DataTable dtShopSort, int parentId)
        {
            int id = 0;
            string Name = string.Empty;
            DataRow[] drs = null;
            MyStateTreeNode newNode = null;
            drs = dtShopSort.Select(string.Format("parentId={0}", parentId));

            foreach (DataRow row in drs)
            {
                newNode = new MyStateTreeNode();
                id = Renrafen.CommonUtil.DataConvert.ToInt(row["id"]);
                Name = row["sortName"].ToString();
                newNode.Text = Name;
                newNode.Tag = id;
                newNode.IsContainer = true;
                DataRow[] rows = dtShopSort.Select(string.Format("parentId={0}", id));
                if (rows.Length > 0)
                {
                    newNode.CheckboxVisible = false;
                    // Children are attached to newNode before newNode itself is added to its
                    // parent or to the tree.
                    AddChildNode(newNode, dtShopSort, id);
                }
                else
                {
                    newNode.CheckboxVisible = true;
                }

                // A null node means the call is at the top level, so new nodes go straight into
                // tvShopSort.
                if (node == null)
                {
                    this.tvShopSort.Nodes.Add(newNode);
                }
                else
                {
                    node.Nodes.Add(newNode);
                }
            }
        }

        /// <summary>
        /// For ObdeVio shops, categories are downloaded at once through the QQBaseDataService
        /// singleton. For other platforms, one download task is queued through downloadController
        /// and the user is pointed to the result.
        /// </summary>
        private void btnDownLoadShopSort_Click(object sender, EventArgs e)
        {
            //QQ网购
            if (sysId == (int)NetShopEngine.SysInfoEnum.ObdeVio)
            {
                DataUtil.Entity shop = shopController.GetShopEntityByShopId(shopId);
                try
                {
                    // Failures are logged and reported, but the balloon tip and the tab refresh
                    // below run whether or not the download threw.
                    OperateUtil.ObdeVio.QQBaseDataService.Singleton().DownloadBaseData(shop);
                }
                catch (Exception ex)
                {
                    NetShopEngine.ExceptionLog.WriteLog(ex);
                    MessageBox.Show("下载自定义分类出错");
                }
                Common.BalloonServer.ShowBalloonTip("downloadShopSort", "已创建下载任务，刷新查看结果");
                this.tabControl1_SelectedIndexChanged(null, null);
                return;
            }
           
            Exception error = null;
            //创建任务
            IList<DownloadTaskDTO> taskList = new List<DownloadTaskDTO>();
            try
            {
                // The task is built inside try because looking up the shop name can throw; in that
                // case a failure message is shown and nothing is queued.
                DownloadTaskDTO task = new DownloadTaskDTO();

                task.DownloadShopID = shopId;
                task.DownloadShopName = NetShopEngine.ShopGetter.GetShopById(shopId).GetString("name");  //将下载店铺名称存进去
                task.DownloadShopSysID = sysId;
                task.DownloadName = "下载所有自定义分类";
                task.DownloadType = NetShopEngine.ContentTypeEnum.下载自定义分类;

                taskList.Add(task);

            }
            catch
            {
                MessageBox.Show("重新下载自定义分类失败！",
                               "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // SaveDownLoadTask returns an Exception rather than throwing, and null means the task
            // was stored.
            error = downloadController.SaveDownLoadTask(taskList);
            if (error != null)
            {
                NetShopEngine.ExceptionLog.WriteLog(error);
                MessageBox.Show("重新自定义分类出错");
                return;
            }

            // The follow-up depends on user config. In the inventory mode a success box is shown
            // and the current tab is refreshed. In shop management mode the shop's download node
            // is selected in the main window. If neither flag is "true", nothing more is shown.
            if (downloadController.GetUserConfig("NetShopClient", "进销存", "进销存", "false") == "true")
            {
                MessageBox.Show("下载自定义分类成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabControl1_SelectedIndexChanged(null, null);
            }
            else if (downloadController.GetUserConfig("NetShopClient", "网店管理", "网店管理", "false") == "true")
            {
                MainUCL mainUCL = MainUCL.GetMainUCL();
                NodeInfoDTO node = new NodeInfoDTO();
                node.ShopId = shopId;
                node.ShopOptType = OperateUtil.NodeShopOptTypeEnum.下载;
                mainUCL.ManualSelectNode(node);
                Common.BalloonServer.ShowBalloonTip("downloadShopSort", "已创建下载任务，刷新查看结果");
            }
        }

        /// <summary>
        /// For Pinju shops the category page URL comes from system config and opens in the default
        /// browser; every other platform opens the custom category flow in the in-app browser.
        /// </summary>
        private void lblShopSortOnLine_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {         
            if (sysId == (int)NetShopEngine.SysInfoEnum.Pinju)
            {         
                string url = null;
                url = OperateUtil.SysConfig.GetSysConfig("Url", "Pinju", "ShopSortView");
                Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
            else
            {        
                Common.CommonMethod.OpenFlowUseRenrafenBrowser(shopId,NetShopEngine.ContentTypeEnum.店铺自定义分类,0,null,"自定义分类");
            }
        }
          
        #endregion

        #region 运费模板
        /// <summary>
        /// Refills the freight template grid for shopId. A null table leaves the grid empty after
        /// the clear.
        /// </summary>
        private void InitTemplate()
        {
            dgvFreightTemplate.Rows.Clear();
            DataTable dt = shopController.OnGetShipTpl(shopId);
            if (dt != null)
            {
                int rowindex;
                DataGridViewRow dr;
                foreach (DataRow row in dt.Rows)
                {
                    rowindex = this.dgvFreightTemplate.Rows.Add();
                    dr = dgvFreightTemplate.Rows[rowindex];
                    dr.Cells["templateId"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["id"]);
                    dr.Cells["template"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["name"]);
                    // Each grid row keeps its source DataRow in Tag so later code can reach the
                    // full template record.
                    dr.Tag = row;
                    dgvFreightTemplate.Rows[rowindex].Tag = row;
                }
                // Clears any selection made by adding rows, then calls SortRowHeaderIndex once all
                // rows are in.
                this.dgvFreightTemplate.ClearSelection();
                this.dgvFreightTemplate.SortRowHeaderIndex();

            }
        }

        /// <summary>
        /// Same queue-and-notify flow as the category download, with the freight template download
        /// type and no ObdeVio branch.
        /// </summary>
        private void btnDownLoadFTemplate_Click(object sender, EventArgs e)
        {
            Exception error = null;
            //创建任务
            IList<DownloadTaskDTO> taskList = new List<DownloadTaskDTO>();
            try
            {
                DownloadTaskDTO task = new DownloadTaskDTO();

                task.DownloadShopID = shopId;
                task.DownloadShopName = NetShopEngine.ShopGetter.GetShopById(shopId).GetString("name");  //将下载店铺名称存进去
                task.DownloadShopSysID = sysId;
                task.DownloadName = "下载所有运费模板";
                task.DownloadType = NetShopEngine.ContentTypeEnum.下载运费模板;

                taskList.Add(task);

            }
            catch
            {
                MessageBox.Show("重新下载运费模板失败！",
                               "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A non-null Exception means the task was not stored; it is logged and the handler
            // stops before any success message.
            error = downloadController.SaveDownLoadTask(taskList);
            if (error != null)
            {
                NetShopEngine.ExceptionLog.WriteLog(error);
                MessageBox.Show("重新下载运费模板出错");
                return;
            }

            // The same two config flags as the category download decide between a success box with
            // a tab refresh and selecting the shop's download node.
            if (downloadController.GetUserConfig("NetShopClient", "进销存", "进销存", "false") == "true")
            {
                MessageBox.Show("下载运费模板成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.tabControl1_SelectedIndexChanged(null, null);
            }
            else if (downloadController.GetUserConfig("NetShopClient", "网店管理", "网店管理", "false") == "true")
            {
                MainUCL mainUCL = MainUCL.GetMainUCL();
                NodeInfoDTO node = new NodeInfoDTO();
                node.ShopId = shopId;
                node.ShopOptType = OperateUtil.NodeShopOptTypeEnum.下载;
                mainUCL.ManualSelectNode(node);
                Common.BalloonServer.ShowBalloonTip("downloadFreightTemplate", "已创建下载任务，刷新查看结果");
            }
        }

        private void lblFtemplateOnLine_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Pinju takes its URL from system config, while Ralsavel and Taobao open fixed pages;
            // a shop on any other platform gets no page.
            if(sysId==(int)NetShopEngine.SysInfoEnum.Pinju)
            {
                string url = null;
                url = OperateUtil.SysConfig.GetSysConfig("Url", "Pinju", "ShipTemplate");
                Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
            else if(sysId==(int)NetShopEngine.SysInfoEnum.Ralsavel)
            {
                Common.CommonMethod.OpenUrlUseDefaultBrowser("http://my.ralsavel.com/cgi-bin/sfmgr_list?total=13&page=1");
            }
            else if(sysId==(int)NetShopEngine.SysInfoEnum.Taobao)
            {
               Common.CommonMethod.OpenUrlUseDefaultBrowser("http://wuliu.taobao.com/user/logis_tools.htm");
            }
        }
        #endregion

        #region 售后模板
        /// <summary>
        /// Same fill pattern as InitTemplate, for after-sale templates, with each row's DataRow
        /// kept in Tag.
        /// </summary>
        private void InitAfterSaleTemplate()
        {
            dgvAfterSaleTemplate.Rows.Clear();
            DataTable dt = shopController.OnGetAfterSaleTemplate(shopId);
            if (dt != null)
            {
                int rowindex;
                DataGridViewRow dr;
                foreach (DataRow row in dt.Rows)
                {
                    rowindex = this.dgvAfterSaleTemplate.Rows.Add();
                    dr = dgvAfterSaleTemplate.Rows[rowindex];
                    dr.Cells["afterSaleTemplateId"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["id"]);
                    dr.Cells["afterSaleTemplate"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["name"]);
                    dr.Tag = row;
                    dgvAfterSaleTemplate.Rows[rowindex].Tag = row;
                }
                this.dgvAfterSaleTemplate.ClearSelection();
                this.dgvAfterSaleTemplate.SortRowHeaderIndex();

            }
        }
        #endregion

        #region 品牌
        /// <summary>
        /// 品牌初始化
        /// </summary>
        private void InitBrand()
        {
            // Fills the brand grid: id goes to brandId, vName to brandName and pName to
            // brandPropName. Unlike the template grids, rows keep no Tag.
            dgvBrand.Rows.Clear();
            DataTable dt = productBaseController.GetbrandByShopId(shopId);
            if (dt != null)
            {
                int rowindex;
                DataGridViewRow dr;
                foreach (DataRow row in dt.Rows)
                {
                    rowindex = this.dgvBrand.Rows.Add();
                    dr = dgvBrand.Rows[rowindex];
                    dr.Cells["brandId"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["id"]);
                    dr.Cells["brandName"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["vName"]);
                    dr.Cells["brandPropName"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["pName"]);
                }
                this.dgvBrand.ClearSelection();
                this.dgvBrand.SortRowHeaderIndex();
            }
        }
        #endregion

        #region 下载的商品
        /// <summary>
        /// 商品初始化
        /// </summary>
        private void InitProduct()
        {
            // Fills the product grid with every field converted to a string, including price,
            // status and created date, so those cells hold text rather than numbers or dates.
            dgvProduct.Rows.Clear();
            DataTable dt = productBaseController.GetProductByShopId(shopId);
            if (dt != null)
            {
                int rowindex;
                DataGridViewRow dr;
                foreach (DataRow row in dt.Rows)
                {
                    rowindex = this.dgvProduct.Rows.Add();
                    dr = dgvProduct.Rows[rowindex];
                    dr.Cells["productId"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["id"]);
                    dr.Cells["productName"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["name"]);
                    dr.Cells["productPrice"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["price"]);
                    dr.Cells["productDesc"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["desc"]);
                    dr.Cells["productStatus"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["status"]);
                    dr.Cells["productCode"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["code"]);
                    dr.Cells["createdTime"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["createdDate"]);
                }
                this.dgvProduct.ClearSelection();
                this.dgvProduct.SortRowHeaderIndex();
            }
        }


        #endregion
    }


}
