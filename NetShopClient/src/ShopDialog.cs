/*
 * Collects and saves a new shop account for one of several platforms. Load fills the platform list
 * and the existing shops, and each change of platform re-runs a handler that resizes the form and
 * swaps the credential panels and default-value controls for that platform. On save, btnSave_Click
 * reads the pasted authorization text, CheckData validates it in a fixed order and stops at the
 * first failure, and a ShopDTO is built and stored. After that the defaults are saved, an optional
 * download dialog runs, and the main window is refreshed. dtShops, loaded once in Load, is the
 * shared state that the duplicate checks read.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using MarketplaceWebService;
using MarketplaceWebService.Model;
using NetShop.Amazon;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.OperateUtil.ObdeVio;
using NetShop.OperateUtil.Taobao;
using NetShop.Synch;
using NetShopControls;
using NetShopEngine;
using SelneNo;
using SelneNo.Request;
using SelneNo.Response;
using Validator = NetShop.Common.Validator;
using NetShop.OperateUtil.Top;
// NetShop.Synch (NetShopSynch) has a BaseController too; the client's is meant
using BaseController = NetShop.Client.Controller.BaseController;

#endregion

namespace NetShop.Client
{
    public partial class ShopDialog : BaseForm
    {
        /// <summary>
        /// Reads the per-user flag that decides whether choosing certain platforms first shows
        /// UserForm.
        /// </summary>
        private BaseController baseController;
        private ShopController shopController;
        /// <summary>
        /// Holds the shops that already exist, as returned by ShopController.Load. CheckData
        /// filters it by its sysId, name and username columns, so those column names must stay in
        /// step with the filters.
        /// </summary>
        private DataTable dtShops;
        /// <summary>
        /// Built in btnSave_Click and handed to the caller through Tag once the shop has been
        /// saved.
        /// </summary>
        private ShopDTO shopDTO;
        /// <summary>
        /// Reads the CurrentMode setting after a save, to decide whether the main tree view is
        /// rebuilt.
        /// </summary>
        private LoginController controller;
        public ShopDialog()
        {
            // The designer controls must exist before the icon is set, because the form's own
            // handle and properties are configured there.
            InitializeComponent();
            Icon = LoginOnLine.GetIcon();
            
            this.baseController = new BaseController();
            this.shopController = new ShopController();
            this.controller = new LoginController();
        }
        private void ShopDialog_Load(object sender, EventArgs e)
        {
            DataTable sysData;
            // sysData lists the platforms (id and name columns, bound to the combo box). dtShops
            // must be filled before InitializeControls, which counts its rows.
            shopController.Load(out sysData, out dtShops);
            // Overrides the designer value of true, so templates are turned off while a new shop
            // is being created.
            defaultValueUC2.CanUseTpl = false;
            InitializeControls(sysData);
            
            
			// Depends on InitializeControls having selected index 0. If sysData has no rows, that
			// selection throws and this line is never reached.
			defaultValueUC2.SysId=DataConvert.ToInt(sltShopType.SelectedValue.ToString());
            
			// The keys registered here are the names that BalloonServer.ShowBalloonTip uses in
			// CheckData. Renaming a key on one side only means that tip no longer finds its
			// control.
			BalloonServer.Register("newshop_defaultValueUC2", this.defaultValueUC2);
			BalloonServer.Register("newshop_defaultValue2ObdeVioUC1", this.defaultValue2ObdeVioUC1);
			BalloonServer.Register("newshop_txtShopName", this.txtShopName);
			BalloonServer.Register("newshop_txtUsername", this.txtUsername);
			BalloonServer.Register("newshop_txtAppKey", this.txtAppKey);
			BalloonServer.Register("newshop_txtAppSecre", this.txtAppSecre);
			BalloonServer.Register("newshop_txtSellerNum", this.txtSellerNum);
			BalloonServer.Register("newshop_txtAWSkey", this.txtAWSkey);
			BalloonServer.Register("newshop_txtAWSerct", this.txtAWSerct);
            BalloonServer.Register("newshop_rtxauthCode", this.rtxauthCode);
            
        }
        /// <summary>
        /// Fixes the form to a height and derives the inner sizes from it, keeping the width at 857
        /// through equal minimum and maximum sizes. For height 452: the tab page becomes 352, the
        /// tab control 376, the shop group 310, and both buttons sit at y 389.
        /// </summary>
        private void SetFormSize(int height)
        {
            this.Height = height;
            this.MaximumSize = new Size(857, height);
            this.MinimumSize = new Size(857, height);
            tbAccount.Height = height - 100;
            tbCtrlShop.Height = height - 76;

            gbShopInfo.Height = height - 142;

            btnCancel.Location = new Point(762, height - 63);
            btnSave.Location = new Point(684, height - 63);
        }
        private void InitializeControls(DataTable dtSysInfo)
        {
            // Clears the designer's placeholder text so no message shows until validation sets
            // one.
            lblInfo.Text = null;

            sltShopType.DataSource = dtSysInfo;
            sltShopType.DisplayMember = "name";
            sltShopType.ValueMember = "id";
            // Throws if the platform table is empty. Setting the index here, while the change
            // handler is still unsubscribed, keeps that handler from running during data binding.
            sltShopType.SelectedIndex = 0;
            //默认第一次显示
            SetFormSize(452);

            #region //是否默认

            // The first shop a user creates is forced to be the default. The box is checked and
            // disabled so it cannot be turned off. Once any shop exists, the choice is left to the
            // user.
            var shopCount = dtShops.Rows.Count;
            if (shopCount < 1)
            {
                chkDefaultShop.Checked = true;
                chkDefaultShop.Enabled = false;
            }
            else
            {
                chkDefaultShop.Checked = false;
                chkDefaultShop.Enabled = true;
            }
            #endregion
            // The handler is subscribed only after binding and then called once by hand with null
            // arguments. That call applies the layout for the first platform, which binding alone
            // would not do through this handler.
            sltShopType.SelectedIndexChanged += sltShopType_SelectedIndexChanged;
            sltShopType_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Maps three platforms to their resource icons and returns null for every other value.
        /// </summary>
        private Image GetImageBySysInfo(SysInfoEnum sysInfo)
        {
            if (sysInfo == SysInfoEnum.Taobao)
            {
                return Properties.Resources.taobao;
            }
            if (sysInfo == SysInfoEnum.Ralsavel)
            {
                return Properties.Resources.ralsavel;
            }
            if (sysInfo == SysInfoEnum.ECShop )
            {
                return Properties.Resources.品聚ICO;
            }
            return null;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // SelectedValue is the id column of the chosen platform row. The branches below
            // compare it against SysInfoEnum values.
            int sysId = DataConvert.ToInt(sltShopType.SelectedValue);
            // All token fields start empty. Platforms that do not parse authorization text
            // therefore pass empty strings into CheckData and IsTianmao.
            string authCode = string.Empty, refresh_token = string.Empty,visitor_nick = string.Empty, expires_in = string.Empty, r2_expires_in = string.Empty ;
            string ralsavelToken=string.Empty,ralsavelUserName = string.Empty;
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                // Splits the pasted Taobao authorization text into its code, refresh token,
                // account nick and two expiry values given in seconds.
                TopContextFactory.GetParameters(rtxauthCode.Text, out authCode, out refresh_token, out visitor_nick, out expires_in, out r2_expires_in);
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                // For this platform only a token and a user name are taken from the pasted text.
                RalsaVelTokenFactory.GetParameters(rtxauthCode.Text, ref ralsavelToken, ref ralsavelUserName);
            }
            bool isDownData = true;//是否下载类目信息和类目属性信息
            // Nothing is saved unless every check passes. CheckData also shows its own message and
            // focuses the offending field.
            if (CheckData(out isDownData, authCode, refresh_token, visitor_nick, ralsavelToken, ralsavelUserName))
            {
                DownloadOfTianmaoInfos download = new DownloadOfTianmaoInfos();

                CommonMethod.OperateSynch();
                shopDTO = new ShopDTO();
                shopDTO.SysId = DataConvert.ToInt(sltShopType.SelectedValue);
                // Name and account are trimmed here, matching the trimmed values that CheckData
                // compared against existing shops.
                shopDTO.Name = DataConvert.ToString(txtShopName.Text.Trim());
                shopDTO.UserName = DataConvert.ToString(txtUsername.Text.Trim());
                //NOTE: 密码不再存储
                shopDTO.Password = "";
                shopDTO.Remark = DataConvert.ToString(txtRemark.Text);
                // For platforms other than Taobao this receives the empty authCode.
                shopDTO.IsTmall = download.IsTianmao(authCode);
                shopDTO.IsDefault = chkDefaultShop.Checked;
                shopDTO.AutoLogin = false;
                //保存网店时，记录app key和app secret，支持自动登录时使用
                string  key, secret;
                if (sysId == (int)SysInfoEnum.Taobao)
                {
                    shopDTO.AuthCode = authCode;
                    // On the Taobao path the stored app key and secret come from system
                    // configuration, not from the form's key boxes. The secret is encrypted before
                    // it goes into the DTO.
                    key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppKey");
                    secret = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppSecret");

                    shopDTO.AppKey = key;
                    shopDTO.AppSecret = RijndaelCrypt.EncryptTo(secret);
                    // The expiry times are the current time plus the parsed seconds. For example,
                    // an expires_in of 86400 gives a date one day ahead.
                    shopDTO.expiresDate = DateTime.Now.AddSeconds(DataConvert.ToDouble(expires_in));
                    shopDTO.R2expiresDate = DateTime.Now.AddSeconds(DataConvert.ToDouble(r2_expires_in));
                    shopDTO.ExpiresIn = DataConvert.ToInt(expires_in);
                }
                else if (sysId == (int)SysInfoEnum.Amazon) //如果是亚马逊,保存卖家ID和AWS访问密钥
                {
                    // For Amazon the seller number is stored as AppKey, the access key as
                    // AwsSecret and the secret as AppSecret. This is the same mapping CheckAmazon
                    // places into its sys_shop entity.
                    shopDTO.AppKey = DataConvert.ToString(txtSellerNum.Text.Trim());
                    //这里认为ShopShowUrl就代表了卖家编号,在其他地方也是这样认为的
                    shopDTO.ShopShowUrl = "http://www.amazon.cn/shops/" + DataConvert.ToString(txtSellerNum.Text.Trim());
                    shopDTO.AwsSecret = RijndaelCrypt.EncryptTo(txtAWSkey.Text.Trim());
                    shopDTO.AppSecret = RijndaelCrypt.EncryptTo(txtAWSerct.Text.Trim());
                }
                else if (sysId == (int)SysInfoEnum.Ralsavel)
                {
                    shopDTO.AuthCode = ralsavelToken;
                    shopDTO.UseApi = 0;
                    shopDTO.AppKey = null;
                    shopDTO.AppSecret = null;
                }
                else
                {
                    shopDTO.UseApi = 0;
                    shopDTO.AppKey = null;
                    shopDTO.AppSecret = null;
                }
                string error;
                int shopId;
                // An empty error means the save succeeded and shopId holds the new shop's id. Any
                // non-empty error is shown as is, and the dialog stays open.
                shopController.SaveShop(shopDTO, out error, out shopId);
                if (string.IsNullOrEmpty(error))
                {
                    // For ObdeVio the shop is saved first because the service call is made per
                    // shopId. If the account then proves not to be authorized, the new shop is
                    // deleted again and the dialog closes without setting a result.
                    if (sysId == (int)SysInfoEnum.ObdeVio)
                    {
                        QQAPIService qqService = new QQAPIService();
                        GetCooperatorBaseInfoRequest request = new GetCooperatorBaseInfoRequest();
                        GetCooperatorBaseInfoResponse response = qqService.GetCooperatorBaseInfo(request, shopId);
                        // A null response is treated the same as a rejected account: the shop is
                        // removed, a message is shown, and the method stops.
                        if (response == null)
                        {
                            shopController.DelShop(shopId);
                            MessageBox.Show("保存失败，当前帐号不是QQ网购授权的商家帐号", "甩手掌柜提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Close();
                            return;

                        }
                        // Only error code 5120 undoes the save. Any other error response carries
                        // on and saves the ObdeVio defaults.
                        if (response.IsError && response.ErrorCode == "5120")
                        {
                            shopController.DelShop(shopId);
                            MessageBox.Show("保存失败，当前帐号不是QQ网购授权的商家帐号", "甩手掌柜提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.Close();
                            return;
                        }
                        // Each platform saves its defaults through the control that btnSave_Click
                        // pairs with it, using the id that was just created.
                        defaultValue2ObdeVioUC1.SaveData(shopId);
                    }
                    else
                    {
                        defaultValueUC2.SaveDefaultValue(shopId);
                    }
                    // The DTO gets its id only now, after the save, so that Tag gives the caller a
                    // complete record.
                    shopDTO.ShopId = shopId;
                    this.Tag = shopDTO;

                    // The download dialogs are modal. Setting DialogResult afterwards closes this
                    // form only after the handler returns, so the refresh and the brand download
                    // below still run first.
                    if (isDownData)
                    {
                        if (sysId == (int)SysInfoEnum.ObdeVio)
                        {
                            DownloadForQQShopForm dlForm = new DownloadForQQShopForm(shopId, sysId);
                            dlForm.ShowDialog();
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            DownloadForShopForm dfForm = new DownloadForShopForm(shopId, sysId);
                            dfForm.ShowDialog();
                            DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        DialogResult = DialogResult.Yes; //修改关闭窗口的情况
                    }

                    MainUCL mUcl = MainUCL.GetMainUCL();

                    #region 添加网店
                    // The default value is "true", so the tree view is rebuilt unless the setting
                    // explicitly says otherwise.
                    if (controller.GetUserConfig("NetShopClient", "CurrentMode", "IsNetShop", "true") == "true")
                    {
                        mUcl.InitializeTreeView();
                    }

                    // Adds the new shop to the main window's list, refreshes the selected tab, and
                    // then switches to the original-product download node.
                    NetShop.Client.Main.Form.UpdateShop test = new Main.Form.UpdateShop();
                    test.AddOrUpdateUserShop(shopDTO);
                    mUcl.RefreshSelectedTab();
                    NodeInfoDTO nd = new NodeInfoDTO();
                    nd.ShopOptType = NodeShopOptTypeEnum.DownloadOfOriginalProduct;
                    nd.Image = mUcl.GetImageByKey("树-下载.png");
                    mUcl.ManualSelectTab(nd);
                    #endregion

                    //重新下载淘宝品牌和添加保存到本地化平台数据中
                    //以免保存网店重新下载时因网络问题而下载不成功
                    #region //下载淘宝品牌

                    download.DoanloadOfBrandAndSave(shopId);
                    #endregion
                }
                else
                {
                    MessageBox.Show(error);
                }
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns false at the first failure, after writing
        /// the message to lblInfo, usually with a balloon tip and focus on the field. The order is:
        /// a confirmation for a third Taobao shop, then name, account, platform-specific
        /// authorization or Amazon keys, and finally the default values.
        /// </summary>
        private bool CheckData(out bool isDownData, string authCode, string refresh_token, string visitor_nick, string ralsavelToken, string ralsavelUserName)
        {
            isDownData = true;
            lblInfo.Text = "";
            lblInfo.ForeColor = Color.Brown;
            var sysId = DataConvert.ToInt(sltShopType.SelectedValue);
            // Counts only the existing shops on the selected platform. It drives both the Taobao
            // confirmation and whether the duplicate lookups below are needed at all.
            var shopCount = dtShops.Select("sysId=" + sysId).Length;
            if (shopCount >= 2 && sysId == (int)SysInfoEnum.Taobao)
            {
                var mess = "您已创建了两个淘宝店。创建更多淘宝店时，可能会使您电脑的运行速度变慢。" + Environment.NewLine + "" +
                           "您确定要创建更多淘宝店吗？";
                // Cancel is the default button, so pressing Enter in this prompt does not create
                // the extra shop.
                var result = MessageBox.Show(mess,
                              "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.OK)
                {
                    return false;
                }
            }
            #region //网店名称判断

            if (string.IsNullOrEmpty(txtShopName.Text.Trim()))
            {
                lblInfo.Text = "请填写网店名称";
                BalloonServer.ShowBalloonTip("newshop_txtShopName",lblInfo.Text);
                txtShopName.Focus();
                return false;
            }
            if (shopCount > 0)
            {

                // Single quotes are doubled so that the name fits inside the filter literal. For
                // example, O'Neil becomes 'O''Neil' and does not break the expression.
                var rows = dtShops.Select(string.Format("name='{0}' and sysId={1}", txtShopName.Text.Trim().Replace("'", "''"), sysId));
                if (rows.Length > 0)
                {
                    lblInfo.Text = "同一个平台下的网店名称不能重复";
                    BalloonServer.ShowBalloonTip("newshop_txtShopName", lblInfo.Text);
                    txtShopName.Focus();
                    return false;
                }
            }

            #endregion

            #region //网店账号判断

            if (string.IsNullOrEmpty(txtUsername.Text.Trim()))
            {
                lblInfo.Text = "请填写网店账号";
                BalloonServer.ShowBalloonTip("newshop_txtUsername", lblInfo.Text);
                txtUsername.Focus();
                return false;
            }
            if (sysId == (int)SysInfoEnum.ObdeVio)
            {
                // Accepts only 5 to 10 digits. For example, 12345 and 1234567890 pass, while 1234
                // and 12345678901 fail.
                if (!System.Text.RegularExpressions.Regex.IsMatch(txtUsername.Text.Trim(), @"^\d{5,10}$"))
                {
                    lblInfo.Text = "请填写正确的QQ号";
                    BalloonServer.ShowBalloonTip("newshop_txtUsername", lblInfo.Text);
                    txtUsername.Focus();
                    return false;
                }
            }
            if (shopCount > 0)
            {
                var rows =
               dtShops.Select(string.Format("username='{0}' and sysId={1}",
                                            txtUsername.Text.Trim().Replace("'", "''"), sysId));
                if (rows.Length > 0)
                {
                    lblInfo.Text = "同一个平台下的网店账号不能重复";
                    BalloonServer.ShowBalloonTip("newshop_txtUsername", lblInfo.Text);
                    txtUsername.Focus();
                    return false;
                }
            }

            #endregion

            #region //授权码判断

            // Only runs while the API box is checked, and the Taobao branch of the platform
            // handler always checks it.
            if (chIsAPI.Checked && sysId == 1)
            {
                if (string.IsNullOrEmpty(rtxauthCode.Text.Trim()))
                {
                    lblInfo.Text = "请填写淘宝授权码";
                    rtxauthCode.Focus();
                    return false;
                }
                // The text box is not empty but could not be parsed into a code, so the pasted
                // text is reported as wrong.
                if (string.IsNullOrEmpty(authCode))
                {
                    
                    lblInfo.Text = "淘宝授权码错误";
                    rtxauthCode.Focus();
                    return false;
                }
                //验证淘宝帐号
                if (string.IsNullOrEmpty(visitor_nick))
                {
                    visitor_nick = string.Empty;
                }
                // Both sides are lowercased before comparing. A nick of ShopA therefore matches an
                // account typed as shopa.
                visitor_nick = visitor_nick.ToLower();
                //lower 淘宝大小写的问题
                if (txtUsername.Text.Trim().ToLower() != visitor_nick)
                {
                    lblInfo.Text = "授权码的淘宝帐号与当前网店的淘宝帐号不一致";
                    rtxauthCode.Focus();
                    return false;
                }

                // The final remote check runs only after the cheaper local checks have passed.
                if (!TopContextFactory.IsValid(authCode,txtUsername.Text.Trim()))
                {
                    lblInfo.Text = "淘宝授权码错误";
                    rtxauthCode.Focus();
                    return false;
                }
            }
            #endregion

            //拍拍验证
            if ( sysId == 2 )
            {
                // Uses the same text box as the Taobao path. This case is reached when the
                // selected id is 2.
                if (string.IsNullOrEmpty(rtxauthCode.Text.Trim()))
                {
                    lblInfo.Text = "请填写拍拍授权码";
                    rtxauthCode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(ralsavelToken))
                {

                    lblInfo.Text = "拍拍授权码错误";
                    rtxauthCode.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(ralsavelUserName))
                {
                    ralsavelUserName = string.Empty;
                }
                ralsavelUserName = ralsavelUserName.ToLower();
                // Unlike the Taobao path, an empty user name from the RalsaVel token skips the
                // account match. Only a non-empty name has to agree with the QQ number.
                if (!string.IsNullOrEmpty(ralsavelUserName) && txtUsername.Text.Trim().ToLower() != ralsavelUserName)
                {
                    lblInfo.Text = "授权码的QQ号与当前网店的qq号不一致";
                    rtxauthCode.Focus();
                    return false;
                }
                if (!RalsaVelTokenFactory.AuthCodeIsRight(ralsavelToken, txtUsername.Text.Trim()))
                {
                    lblInfo.Text = "拍拍授权码错误";
                    rtxauthCode.Focus();
                    return false;
                }
            }

            // The Amazon checks run in field order. The remote CheckAmazon call comes last, so it
            // is reached only with a well-formed email, seller number, 20-character access key and
            // 40-character secret.
            if (sysId == 5)
            {
                #region //网店账号判断

                if (!Validator.Email(txtUsername.Text.Trim()))
                {
                    lblInfo.Text = "亚马逊帐号必须为邮箱格式";
                    BalloonServer.ShowBalloonTip("newshop_txtUsername", lblInfo.Text);
                    txtUsername.Focus();
                    return false;
                }
                #endregion

                #region//卖家编号
                if (string.IsNullOrEmpty(txtSellerNum.Text.Trim()))
                {
                    lblInfo.Text = "请填写卖家编号";
                    BalloonServer.ShowBalloonTip("newshop_txtSellerNum", lblInfo.Text);
                    txtSellerNum.Focus();
                    return false;
                }
                #endregion

                #region//AWS访问密钥
                if (string.IsNullOrEmpty(txtAWSkey.Text.Trim()))
                {
                    lblInfo.Text = "请填写AWS访问密钥";
                    BalloonServer.ShowBalloonTip("newshop_txtAWSkey", lblInfo.Text);
                    txtAWSkey.Focus();
                    return false;
                }
                #endregion

                #region//密钥
                if (string.IsNullOrEmpty(txtAWSerct.Text.Trim()))
                {
                    lblInfo.Text = "请填写密钥";
                    BalloonServer.ShowBalloonTip("newshop_txtAWSerct", lblInfo.Text);
                    txtAWSerct.Focus();
                    return false;
                }
                #endregion

                #region//AWS访问密码长度判断
                // Both the character check and an exact length of 20 must hold after trimming. A
                // 19- or 21-character key fails even if its characters are valid.
                if (Validator.NumWord(txtAWSkey.Text.Trim()) == false || txtAWSkey.Text.Trim().Length != 20)
                {
                    lblInfo.Text = "AWS密钥编码必须是包含字母和数字的20位字符";
                    BalloonServer.ShowBalloonTip("newshop_txtAWSkey", lblInfo.Text);
                    txtAWSkey.Focus();
                    return false;
                }
                #endregion

                #region//密钥长度判断
                if (txtAWSerct.Text.Trim().Length != 40)
                {
                    lblInfo.Text = "密钥编码必须是40位字符";
                    BalloonServer.ShowBalloonTip("newshop_txtAWSerct", lblInfo.Text);
                    txtAWSerct.Focus();
                    return false;
                } 
                #endregion

                #region //根据接口账户密钥来判断

                var sellerNum = txtSellerNum.Text.Trim();
                // The values are encrypted the same way btnSave_Click stores them. CheckAmazon
                // therefore receives the same form the shop record will hold.
                var awsSecret = RijndaelCrypt.EncryptTo(txtAWSkey.Text.Trim());
                var appSecret = RijndaelCrypt.EncryptTo(txtAWSerct.Text.Trim());
                var error_descript = string.Empty;
                var checkResult = CheckAmazon(sellerNum, awsSecret, appSecret, ref error_descript);

                if (checkResult != true)
                {
                    // A specific message from CheckAmazon takes precedence. Without one, a generic
                    // invalid-key message is shown.
                    if (!string.IsNullOrEmpty(error_descript))
                    {
                        lblInfo.Text = error_descript;
                        BalloonServer.ShowBalloonTip("newshop_txtAWSkey", lblInfo.Text);
                        txtAppKey.Focus();
                    }
                    else
                    {
                        lblInfo.Text = @"输入的AWS密钥与密钥无效";
                        BalloonServer.ShowBalloonTip("newshop_txtAWSkey", lblInfo.Text);
                        txtAppKey.Focus();
                    }
                    return false;
                }
                #endregion
            }

            // Runs for every platform that gets this far, whether or not the default-value group
            // is visible.
            var error = defaultValueUC2.CheckData();
            if (!string.IsNullOrEmpty(error))
            {
                lblInfo.Text = error;
                BalloonServer.ShowBalloonTip("newshop_defaultValueUC2", lblInfo.Text);
                return false;
            }
            return true;
        }

        //检验亚马逊接口是否正确
        private bool CheckAmazon(string txtShopNum, string txtAWSkey,string txtAWSerct,ref string error)
        {
            // Stays false unless the report request returns an object, or unless one of the cases
            // in the inner catch sets it.
            bool result = false;
            try
            {
                var downloadOfProduct = new AmazonApiDownloadOfProduct();
                ReportRequestInfo request = null;//亚马逊请求
                // The field names match those of a stored shop record, so the token is built
                // exactly as it would be for a saved Amazon shop.
                var ds = new Entity("sys_shop");//亚马逊数据实体
                ds["appkey"] = txtShopNum;
                ds["awsSecret"] = txtAWSkey;
                ds["appSecret"] = txtAWSerct;
                var token = AmazonTokenBuilderFactory.BuilderAmazonToken(ds);//亚马逊令牌
                //这是亚马逊的方法
                var apiRequest = new AmazonProductClient();//亚马逊请求
                //这是亚马逊产品 ReportRequestRequest对象
                RequestReportRequest req = GetReportRequestRequest(token);
                //获得亚马逊提交请求函数
                try
                {
                    // One real report request is used as a credential probe. A non-null result
                    // counts as success.
                    request = apiRequest.RequestReport(req, token);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    // The order of the checks matters. A message containing "AWS Secret" also
                    // contains "AWS", so the secret case must be tested before the general
                    // access-key case.
                    if (ex.Message.Contains("Value is invalid."))
                        error = "输入的卖家编号有误";
                    else if (ex.Message.Contains("AWS Secret"))
                        error = "输入的密钥有误";
                    else if (ex.Message.Contains("AWS"))
                        error = "输入的AWS访问密钥有误";
                    else if (ex.Message.Contains("Invalid seller id"))
                        error = "输入的卖家编号有误";
                    else
                    {
                        Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                        result = true;
                    }
                }
                // This is reached only after a successful call, or after a caught exception that
                // leaves request null.
                if (request != null)
                {
                    result = true;
                }
            }
            catch
            {
                
            }
            // A failure outside the inner try, such as in token building, lands in the outer
            // catch. It returns false with error unchanged, and CheckData then shows its generic
            // message.
            return result;
        }

        //亚马逊提交请求
        private RequestReportRequest GetReportRequestRequest(AmazonToken token)
        {
            // Asks for the merchant listings report for the merchant id taken from the token.
            RequestReportRequest reportRequestRequest = new RequestReportRequest
            {
                //卖家编号
                Merchant = token.MerchantId,
                ReportType = "_GET_MERCHANT_LISTINGS_DATA_"
            };
            return reportRequestRequest;
        } 

        /// <summary>
        /// Each recognised platform gets its own full layout: form height, account label text,
        /// which panels and default-value control are visible, and absolute positions. A platform
        /// that matches no branch keeps whatever layout was shown before.
        /// </summary>
        private void sltShopType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int sysId = DataConvert.ToInt(sltShopType.SelectedValue);
                // The id from the combo box is mapped to the enum, which picks the layout branch.
                SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(sysId);

                chkIsMallShop.Checked = false;
                lblInfo.Text = "";
                if (sysInfo == SysInfoEnum.Taobao)
                {
                    SetFormSize(452);
                    lblUsername.Text = "淘宝/天猫帐号";
                    gbDefaultValue.Visible = true;
                    chIsAPI.Enabled = true;
                    // Setting Checked may raise chIsAPI_CheckedChanged. With the value true, that
                    // handler only enables the key boxes and shows their markers.
                    chIsAPI.Checked = true;
                    mpTaobao.Visible = true;
                    mpAmazon.Visible = false;
                    myLinkLabel2.Visible = false;
                    txtAWSkey.Visible = false;
                    txtAWSerct.Visible = false;
                    txtRemark.Height = 146;


                    lblShopType.Location = new Point(61, 18);
                    lblShopName.Location = new Point(60, 45);
                    lblUsername.Location = new Point(34, 70);
                    lblRemark.Location = new Point(60, 100);

                    myLabel1.Location = new Point(119, 19);
                    myLabel2.Location = new Point(119, 46);
                    myLabel3.Location = new Point(119, 71);
                    sltShopType.Location = new Point(137, 15);
                    chkDefaultShop.Location = new Point(300, 17);
                    txtShopName.Location = new Point(136, 40);
                    txtUsername.Location = new Point(137, 66);
                    txtRemark.Location = new Point(137, 97);
                    mpTaobao.Location = new Point(6, 154);
                    chIsAPI.Location = new Point(91, 5);
                    myLinkLabel1.Location = new Point(130, 8);

                    myLabel4.Location = new Point(23, 30);
                    myLabel5.Location = new Point(5, 57);
                    myLabel7.Location = new Point(118, 57);
                    myLabel6.Location = new Point(118, 30);

                    txtAppKey.Location = new Point(131, 27);
                    txtAppSecre.Location = new Point(131, 54);
                    defaultValueUC2.Location = new Point(8, 15);
                    // The visible defaults control has to match the one btnSave_Click saves to:
                    // defaultValue2ObdeVioUC1 for sysId 8, and defaultValueUC2 for every other
                    // platform.
                    defaultValue2ObdeVioUC1.Visible = false;
                    defaultValueUC2.Visible = true;
                    defaultValueUC2.SysId = DataConvert.ToInt(sltShopType.SelectedValue.ToString());
                }
                else if (sysInfo == SysInfoEnum.Ralsavel)
                {
                    SetFormSize(452);
                    lblUsername.Text = "QQ号";
                    gbDefaultValue.Visible = true;
                    chkIsMallShop.Enabled = false;
                    myLinkLabel2.Visible = false;
                    mpAmazon.Visible = false;
                    mpTaobao.Visible = true;
                    txtAWSkey.Visible = false;
                    txtAWSerct.Visible = false;
                    txtRemark.Height = 146;

                    lblShopType.Location = new Point(61, 18);
                    lblShopName.Location = new Point(60, 45);
                    lblUsername.Location = new Point(61, 70);
                    lblRemark.Location = new Point(60, 100);

                    myLabel1.Location = new Point(119, 19);
                    myLabel2.Location = new Point(119, 46);
                    myLabel3.Location = new Point(119, 71);
                    myLabel15.Visible = true;
                    myLabel15.Text = "拍拍授权码";
                    rtxauthCode.Visible = true;

                    sltShopType.Location = new Point(137, 15);
                    chkDefaultShop.Location = new Point(300, 17);
                    txtShopName.Location = new Point(136, 40);
                    txtUsername.Location = new Point(137, 66);
                    txtRemark.Location = new Point(137, 97);

                    defaultValueUC2.Location = new Point(8, 15);
                    defaultValue2ObdeVioUC1.Visible = false;
                    defaultValueUC2.Visible = true;
                    defaultValueUC2.SysId = DataConvert.ToInt(sltShopType.SelectedValue.ToString());
                    // If the user flag is still "false", UserForm is shown first. Cancelling it
                    // closes this dialog straight from the selection change.
                    if (baseController.GetUserConfig("NetShopClient", "LoginUser", "LoginUser", "false") == "false")
                    {
                        var form = new UserForm();
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                }
                else if (sysInfo == SysInfoEnum.QQ)
                {
                    SetFormSize(452);
                    lblUsername.Text = "QQ号";
                    gbDefaultValue.Visible = true;
                    chkIsMallShop.Enabled = false;
                    myLinkLabel2.Visible = false;
                    mpAmazon.Visible = false;
                    mpTaobao.Visible = false;
                    txtAWSkey.Visible = false;
                    txtAWSerct.Visible = false;
                    txtRemark.Height = 146;

                    lblShopType.Location = new Point(61, 18);
                    lblShopName.Location = new Point(60, 45);
                    lblUsername.Location = new Point(61, 70);
                    lblRemark.Location = new Point(60, 100);

                    myLabel1.Location = new Point(119, 19);
                    myLabel2.Location = new Point(119, 46);
                    myLabel3.Location = new Point(119, 71);

                    sltShopType.Location = new Point(137, 15);
                    chkDefaultShop.Location = new Point(300, 17);
                    txtShopName.Location = new Point(136, 40);
                    txtUsername.Location = new Point(137, 66);
                    txtRemark.Location = new Point(137, 97);
                    // Unlike the other branches, this platform shows the alternate default-value
                    // control and changes the group's caption.
                    defaultValueUC2.Visible = false;
                    defaultValue2ObdeVioUC1.Visible = true;
                    defaultValue2ObdeVioUC1.Location = new Point(8, 15);
                    gbDefaultValue.Text = "(新建网店)新增时,可以使用默认值!";
                    defaultValueUC2.SysId = DataConvert.ToInt(sltShopType.SelectedValue.ToString());
                    if (baseController.GetUserConfig("NetShopClient", "LoginUser", "LoginUser", "false") == "false")
                    {
                        var form = new UserForm();
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                }
                    //亚马逊
                else if (sysInfo == SysInfoEnum.Amazon)
                {
                    SetFormSize(452);
                    lblUsername.Text = "亚马逊帐号";
                    // The default-value group is hidden for Amazon, and the remark box shrinks to
                    // 61 so the credential panel below it fits.
                    gbDefaultValue.Visible = false;
                    mpTaobao.Visible = false;
                    mpAmazon.Visible = true;
                    myLinkLabel2.Visible = true;
                    txtRemark.Height = 61;
                    txtAWSkey.Visible = true;
                    txtAWSerct.Visible = true;
                    lblShopType.Location = new Point(61, 18);
                    lblShopName.Location = new Point(60, 45);
                    lblUsername.Location = new Point(50, 70);

                    myLabel1.Location = new Point(119, 19);
                    myLabel2.Location = new Point(119, 46);
                    myLabel3.Location = new Point(119, 71);
                    sltShopType.Location = new Point(137, 15);
                    chkDefaultShop.Location = new Point(300, 17);
                    txtShopName.Location = new Point(136, 40);
                    txtUsername.Location = new Point(137, 66);
                    myLinkLabel2.Location = new Point(134, 290);
                    mpAmazon.Location = new Point(5, 148);
                    myLinkLabel3.Location = new Point(130, 9);


                    myLabel9.Location = new Point(113, 56);
                    myLabel13.Location = new Point(115, 85);
                    myLabel12.Location = new Point(115, 112);

                    myLabel8.Location = new Point(55, 58);
                    myLabel10.Location = new Point(37, 85);
                    myLabel11.Location = new Point(79, 112);

                    txtSellerNum.Location = new Point(131, 55);//appkey
                    txtAWSkey.Location = new Point(131, 82);//访问密钥
                    txtAWSerct.Location = new Point(131, 109);//密钥

                    lblRemark.Location = new Point(60, 95);
                    txtRemark.Location = new Point(137, 92);
                    if (baseController.GetUserConfig("NetShopClient", "LoginUser", "LoginUser", "false") == "false")
                    {
                        var form = new UserForm();
                        if (form.ShowDialog() != DialogResult.OK)
                        {
                            this.Close();
                        }
                    }
                }
                else if (sysInfo == SysInfoEnum.ECShop)
                {
                    SetFormSize(452);
                    lblUsername.Text = "品聚帐号";
                    gbDefaultValue.Visible = true;
                    chkIsMallShop.Enabled = false;
                    myLinkLabel2.Visible = false;
                    mpAmazon.Visible = false;
                    mpTaobao.Visible = false;
                    txtAWSkey.Visible = false;
                    txtAWSerct.Visible = false;
                    txtRemark.Height = 146;

                    lblShopType.Location = new Point(61, 18);
                    lblShopName.Location = new Point(60, 45);
                    lblUsername.Location = new Point(61, 70);
                    lblRemark.Location = new Point(60, 100);

                    myLabel1.Location = new Point(119, 19);
                    myLabel2.Location = new Point(119, 46);
                    myLabel3.Location = new Point(119, 71);

                    sltShopType.Location = new Point(137, 15);
                    chkDefaultShop.Location = new Point(300, 17);
                    txtShopName.Location = new Point(136, 40);
                    txtUsername.Location = new Point(137, 66);
                    txtRemark.Location = new Point(137, 97);
                    // This branch places the defaults control at a negative y offset, which is
                    // different from the other branches.
                    defaultValueUC2.Location = new Point(27, -5);
                    defaultValue2ObdeVioUC1.Visible = false;
                    defaultValueUC2.Visible = true;
                    defaultValueUC2.SysId = DataConvert.ToInt(sltShopType.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any exception during the relayout or the UserForm check is logged and shown
                // instead of escaping the event handler.
                ExceptionLog.WriteLog(ex, "填充商品类目时出现异常");
                MessageBox.Show(@"填充商品类目时出现异常，" + ex.Message);
            }

        }

        /// <summary>
        /// Wired to the account box, so pressing Enter there runs the full save, validation
        /// included.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSave_Click(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Unchecking is blocked when the installed IE version is 9 or higher: the box is
        /// re-checked and the method returns. Otherwise the user must confirm the choice.
        /// </summary>
        private void chIsAPI_CheckedChanged(object sender, EventArgs e)
        {
            txtAppSecre.Enabled = chIsAPI.Checked;
            txtAppKey.Enabled = chIsAPI.Checked;
            myLabel6.Visible = chIsAPI.Checked;
            myLabel7.Visible = chIsAPI.Checked;
            if (chIsAPI.Checked == false)
            {
                var Version = HtmlUtil.GetIEVersion();
                if (Version >= 9)
                {
                    MessageBox.Show(string.Format("你安装的是IE{0}，需要您配置淘宝官方接口后才能使用实现网店与甩手掌柜的数据同步", Version));
                    // Setting Checked inside this handler raises it again. The nested call sees
                    // true and only re-enables the fields, so there is no loop.
                    chIsAPI.Checked = true;
                    return;
                }
                var result = MessageBox.Show("强烈建议您使用淘宝官方接口。使用淘宝官方接口时，有下列好处：" + Environment.NewLine + "" +
                              "一、上传下载速度更快，更稳定" + Environment.NewLine + "" +
                              "二、占用内存和CPU资源更少" + Environment.NewLine +
                              "" + Environment.NewLine + "" +
                              "您确定不使用淘宝官方接口吗？",
                              "甩手展柜提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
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
        /// <summary>
        /// While the box is disabled, both key fields are disabled whatever its check state. Once
        /// it is enabled again, the fields follow Checked.
        /// </summary>
        private void chIsAPI_EnabledChanged(object sender, EventArgs e)
        {
            if (chIsAPI.Enabled)
            {
                txtAppKey.Enabled = chIsAPI.Checked;
                txtAppSecre.Enabled = chIsAPI.Checked;
            }
            else
            {
                txtAppKey.Enabled = chIsAPI.Enabled;
                txtAppSecre.Enabled = chIsAPI.Enabled;
            }
        }
        private void myLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL mUcl = MainUCL.GetMainUCL();
            var url = AppConfig.GetConfig("AppConfig", "FormBrowser", "TaoBaoApi");
            // The current user's sequence is appended as the secId parameter before the page
            // opens.
            url = UrlUtil.AddParmToUrl(url, "secId",LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }
        /// <summary>
        /// Follows Parent links upward and returns the first control that has no parent.
        /// </summary>
        private Control GetTopParentControl(Control col)
        {
            if (col.Parent == null)
            {
                return col;
            }
            return GetTopParentControl(col.Parent);
        }
        private void myLinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL mUcl = MainUCL.GetMainUCL();
            CommonMethod.OpenUrlUseDefaultBrowser("http://kaidian.amazon.cn/?ld=INCNSOASSZG ");
        }
        private void myLinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainUCL mUcl = MainUCL.GetMainUCL();
            // Like the Taobao help link, this takes its address from configuration and adds the
            // user's secId.
            var url = SysConfig.GetSysConfig("AppConfig", "FormBrowser", "HowToShopNum");
            url = UrlUtil.AddParmToUrl(url, "secId",LoginOnLine.CurLoginUser.Sequence);
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }
        /// <summary>
        /// Focus is set on Shown rather than Load because a control cannot take focus before the
        /// form is visible.
        /// </summary>
        private void ShopDialog_Shown(object sender, EventArgs e)
        {
            txtShopName.Focus();
        }

        private void lnkAutoApply_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtUsername.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请先填写淘宝/天猫网店账号");
                return;
            }
            // A null result does nothing. A non-null result with a Remark means failure, and the
            // Remark text is shown instead of filling the fields.
            var shop = shopController.AutoGetTaobaoApi(txtUsername.Text.Trim());
            if (shop != null)
            {
                if (string.IsNullOrEmpty(shop.Remark))
                {
                    txtAppKey.Text = shop.AppKey;
                    txtAppSecre.Text = shop.AppSecret;
                }
                else
                {
                    MessageBox.Show("一键获取淘宝网店接口失败，" + shop.Remark);
                }
            }
        }

        private void lnkAutoGetAmazon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtUsername.Text.Trim().Length <= 0)
            {
                MessageBox.Show("请先填写亚马逊网店账号");
                return;
            }
            // Follows the same convention as the Taobao lookup: an empty Remark means the seller
            // number and both keys can be copied into the form.
            var shop = shopController.AutoGetAmazonApi(txtUsername.Text.Trim());
            if (shop != null)
            {
                if (string.IsNullOrEmpty(shop.Remark))
                {
                    txtSellerNum.Text = shop.AppKey;
                    txtAWSkey.Text = shop.AwsSecret;
                    txtAWSerct.Text = shop.AppSecret;
                }
                else
                {
                    MessageBox.Show("一键获取亚马逊中国的接口失败，" + shop.Remark);
                }
            }
        }

        private void lnkLinkToRenrafen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonMethod.OpenLinkToRenrafen();
        }

        private void lnkToRenrafen1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommonMethod.OpenLinkToRenrafen();
        }

        private void lnkRegist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = AppConfig.GetConfig("AppConfig", "Login", "Register");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void lnkForgetPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = AppConfig.GetConfig("AppConfig", "Login", "FindPwd");
            CommonMethod.OpenUrlUseDefaultBrowser(url);
        }

        private void mlkauthCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a help page only for ids 1 and 2. Any other platform gets no response.
            var sysId = DataConvert.ToInt(sltShopType.SelectedValue);
            if (sysId == 1)
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://www.shop-helper.example/Help.aspx?id=2449");
            }
            else if (sysId == 2)
            {
                CommonMethod.OpenUrlUseDefaultBrowser("http://www.shop-helper.example/Help.aspx?id=3620");
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // The box is cleared before reading, so a previously pasted code is gone even when the
            // clipboard turns out to be empty.
            rtxauthCode.Text = "";
            string paste = null;
            try
            {
                // A clipboard read that throws is swallowed and treated the same as an empty
                // clipboard, which leads to the prompt below.
                paste = Clipboard.GetText();
            }
            catch
            {
            }
            if (!string.IsNullOrEmpty(paste))
            {
                rtxauthCode.Text = paste;
            }
            else
            {
                MessageBox.Show("剪切板中无数据。您需要先在网页中复制授权码后，再单击本按钮");
            }
        }

        private void btnCode_Click(object sender, EventArgs e)
        {
            var sysId = DataConvert.ToInt(sltShopType.SelectedValue);
            if (sysId == 1)
            {
                var url = "http://container.api.taobao.com/container?appkey=";
                var key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppKey");
                // Any existing appkey parameter is removed before the configured key is added, so
                // the address ends up carrying only one appkey value.
                url = UrlUtil.RemoveParmFromUrl(url, "appkey");
                url = UrlUtil.AddParmToUrl(url, "appkey", key);
                // The authorization address is placed behind a logout step as its redirect target.
                url = "http://login.taobao.com/member/logout.jhtml?f=top&out=true&redirectURL=" + url;
                CommonMethod.OpenUrlUseDefaultBrowser(url);
            }
            else if (sysId == 2)
            {
                string paipUrl = "http://fuwu.ralsavel.com/my/app/authorizeGetAccessToken.xhtml?responseType=access_token";
                string appOAuthID = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "AppOAuthID");
                // Uses the same remove-then-add step as the Taobao branch, so only the configured
                // appOAuthID is sent.
                paipUrl = UrlUtil.RemoveParmFromUrl(paipUrl, "appOAuthID");
                paipUrl = UrlUtil.AddParmToUrl(paipUrl, "appOAuthID", appOAuthID);
                CommonMethod.OpenUrlUseDefaultBrowser(paipUrl);
            }
        }
    }
}
