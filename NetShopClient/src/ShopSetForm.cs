/*
 * Shows the shops loaded from the shop controller in a list and lets the user edit the selected
 * one. The form can also open with a given shop already selected. InitSysShop loads the platform
 * table into cobtShopType and the shop table into myListView1 through AfterOnLoad. Selecting a
 * list item copies that row's id and sysid into shopId and sysId, and Initialize then rebuilds
 * every page for that shop. InitShopInfo fills the inputs and shows only the tab pages that fit
 * the shop's platform. SaveShopInfo reads the inputs back into a ShopDTO, stores it through the
 * controller and UpdateShop, and hands it to the caller in Tag. The static RijndaelCrypt Key and
 * IV, set in InitSysShop, are shared by the decrypting and encrypting steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OperateUtil.Top;
using NetShopEngine;

namespace NetShop.Client
{
    public partial class ShopSetForm : BaseForm
    {
        public bool IsShowUpload = true;
        public bool isShow = true;

        /// <summary>
        /// Controllers created in the constructors; of these, only shopController is called in the
        /// methods shown here.
        /// </summary>
        ShopController shopController;
        OrderListController orderListController;
        ProductListController productListControllercs;
        DownloadTaskController downloadController;
        ChooseShopSortController chooseShopSortController;
        LeftSpineController leftSpineController;
        ProductBaseController productBaseController;

        #region 构造
        /// <summary>
        /// Shop table filled by shopController.Load in InitSysShop and bound to the list by
        /// AfterOnLoad.
        /// </summary>
        DataTable dtShops;

        //编辑平台
        public ShopSetForm()
        {
            InitializeComponent();

            Icon = LoginOnLine.GetIcon();
            this.shopController = new ShopController();
            this.orderListController = new OrderListController();
            this.productListControllercs = new ProductListController();
            this.chooseShopSortController = new ChooseShopSortController();
            this.downloadController = new DownloadTaskController();
            this.productBaseController = new ProductBaseController();
            this.leftSpineController = new LeftSpineController();
            // Runs after every controller is created, because InitSysShop calls shopController.
            // shopId is still 0 here, so AfterOnLoad selects the first shop.
            this.InitSysShop();
            // Registers the refresh buttons with BalloonServer under fixed keys.
            BalloonServer.Register("downloadShopSort", btnSSortFresh);
            BalloonServer.Register("downloadFreightTemplate", btnFTemplateFresh);
            BalloonServer.Register("downloadAddress", btnAddressFresh);
            BalloonServer.Register("downAfterSaleTemplate", btnAfterSaleTempleRefresh);
        }

        //编辑平台
        public ShopSetForm(int shopId, int sysid)
        {
            InitializeComponent();

            this.shopController = new ShopController();
            this.orderListController = new OrderListController();
            this.productListControllercs = new ProductListController();
            this.chooseShopSortController = new ChooseShopSortController();
            this.downloadController = new DownloadTaskController();
            this.leftSpineController = new LeftSpineController();
            // shopId and sysId are assigned before InitSysShop so that AfterOnLoad can find and
            // select the row whose id equals shopId.
            this.shopId = shopId;
            this.sysId = sysid;
            this.InitSysShop();
        }
        #endregion

        #region 获取网店
        /// <summary>
        /// Platform id and shop id of the shop being edited. They are set by the second constructor
        /// or by a list selection, and read by Initialize, InitShopInfo and SaveShopInfo.
        /// </summary>
        int sysId;
        int shopId;
        string appKey;
        string appSere;
        /// <summary>
        /// Seller number and the two Amazon secrets as InitShopInfo last loaded them, after
        /// decryption.
        /// </summary>
        string strSellerNum;
        string strAWSkey;
        string strAWSerct;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel, so the caller gets no saved shop from Tag.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 绑定店铺信息列表
        /// </summary>
        /// <param name="dtShops"></param>
        private void AfterOnLoad(DataTable dtShops)
        {
            // Rebuilds the list from scratch. It uses a single headerless column widened to the
            // list width minus 5, so each shop name takes a full row.
            this.myListView1.Items.Clear();
            this.myListView1.View = View.Details;
            this.myListView1.Columns[0].Width = this.myListView1.Width - 5;
            this.myListView1.HeaderStyle = ColumnHeaderStyle.None;
            this.myListView1.GridLines = true;
            // The tabs and the delete button start enabled and are disabled only when the table is
            // null or has no rows.
            this.tabControl1.Enabled = true;
            this.btnDel.Enabled = true;
            bool isFound = false;
            if (dtShops != null && dtShops.Rows.Count > 0)
            {   
                foreach (DataRow dataRow in dtShops.Rows)
                {
                    ListViewItem item = new ListViewItem(dataRow["name"].ToString());
                    item.Tag = dataRow;
                    // The platform picks the icon from imageList1. A sysId outside these four
                    // cases keeps the item's default image index.
                    int sysId = Renrafen.CommonUtil.DataConvert.ToInt(dataRow["sysId"]);
                    if (sysId == (int)SysInfoEnum.Taobao)
                    {
                        item.ImageIndex = 0;
                    }
                    else if (sysId == (int)SysInfoEnum.Ralsavel)
                    {
                        item.ImageIndex = 1;
                    }
                    else if (sysId == (int)SysInfoEnum.Amazon)
                    {
                        item.ImageIndex = 3;
                    }
                    else if (sysId == (int)SysInfoEnum.ObdeVio)
                    {
                        item.ImageIndex = 2;
                    }
                    this.myListView1.Items.Add(item);
                    // The row whose id equals shopId is selected. If ids repeat, every matching
                    // item is selected, and the selection handler reads only the first one.
                    if (this.shopId == Renrafen.CommonUtil.DataConvert.ToInt(dataRow["id"]))
                    {
                        item.Selected = true;
                        isFound = true;
                    }
                }
                // Falls back to the first item when no shop was requested (shopId 0 or less) or
                // the requested id is not in the table. For example, new ShopSetForm(42, 1) with
                // no row of id 42 selects the first shop.
                if (this.shopId <= 0)
                {
                    this.myListView1.Items[0].Selected = true;
                }
                else
                {
                    if (!isFound)
                    {
                        this.myListView1.Items[0].Selected = true;
                    }
                }
            }
            else
            {
                this.tabControl1.Enabled = false;
                this.btnDel.Enabled = false;
            }
        }
        #endregion

        private void myListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires while the selection is empty, so nothing is reloaded until an
            // item with a DataRow Tag is selected.
            if (this.myListView1.SelectedItems.Count > 0)
            {
                if (this.myListView1.SelectedItems[0].Tag != null)
                {
                    DataRow drShop = this.myListView1.SelectedItems[0].Tag as DataRow;
                    if (drShop != null)
                    {
                        // Copies the selected row's ids into the fields that Initialize and
                        // SaveShopInfo work on.
                        this.sysId = Renrafen.CommonUtil.DataConvert.ToInt(drShop["sysid"]);
                        this.shopId = Renrafen.CommonUtil.DataConvert.ToInt(drShop["id"]);
                        this.Initialize();
                    }
                }
            }
        }

        #region 公共方法

        /// <summary>
        /// 初始化页面
        /// </summary>
        public void Initialize()
        {
            // Loads the current shop's data into every page in a fixed order. InitShopInfo runs
            // before the other steps because it adds and removes the tab pages that they fill.
            this.defaultValue2ObdeVioUC1.getDefaultSet(this.shopId);
            //初始化网店信息
            this.InitShopInfo();

            this.InitShopSort();

            this.InitTemplate();

            this.InitAddress();

            this.InitPrecedence();

            this.InitStoreHouse();

            this.GetShopCount();

            // Runs the platform combo's change handler directly with null arguments. By this point
            // InitShopInfo has set cobtShopType.SelectedValue to this shop's platform.
            this.cobtShopType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 初始化网店信息
        /// </summary>
        private void InitShopInfo()
        {
            // Clears any status text from an earlier save. If no shop is found for shopId, the
            // method stops here and the inputs keep the previous shop's values.
            this.lblInfo.Text = "";

            ShopDTO shopDTO = this.shopController.OnGetShopInfo(this.shopId);

            if (shopDTO == null)
            {
                return;
            }
            try
            {
                if (shopDTO.SysId == (int)SysInfoEnum.Taobao)
                {
                    this.rtxAuthCode.Text = shopDTO.AuthCode;
                    this.chIsAPI.Enabled = true;
                }
                else
                {
                    // For platforms other than Taobao the API option is disabled and the mall-shop
                    // checkbox is hidden.
                    this.chIsAPI.Enabled = false;
                    this.chkIsMallShop.Visible = false;
                }

                // Selects this shop's platform in the combo by its id value, which is the
                // ValueMember bound in InitSysShop.
                this.cobtShopType.SelectedValue = shopDTO.SysId;
                this.txtShopName.Text = shopDTO.Name;
                this.txtUsername.Text = shopDTO.UserName;
                // The user name is read-only while an existing shop is being edited.
                this.txtUsername.ReadOnly = true;
                this.chkDefaultShop.Checked = shopDTO.IsDefault;
                this.txtRemark.Text = shopDTO.Remark;
                if (shopDTO.SysId == (int)SysInfoEnum.Taobao)
                {
                    if (!String.IsNullOrEmpty(shopDTO.AuthCode))
                    {
                        this.rtxAuthCode.Text = shopDTO.AuthCode;
                    }
                }
                else if (shopDTO.SysId == (int)SysInfoEnum.Ralsavel)
                {
                    if (!String.IsNullOrEmpty(shopDTO.AuthCode))
                    {
                        this.rtxAuthCode.Text = shopDTO.AuthCode;
                    }

                    // Ralsavel shops keep their auth code but are switched off the API, with the
                    // app key and secret inputs cleared and disabled.
                    this.chIsAPI.Checked = false;
                    this.txtAppKey.Text = String.Empty;
                    this.txtAppSere.Text = String.Empty;
                    this.txtAppKey.Enabled = false;
                    this.txtAppSere.Enabled = false;
                }
                else
                {
                    this.rtxAuthCode.Text = String.Empty;
                    this.chIsAPI.Checked = false;
                    this.txtAppKey.Text = String.Empty;
                    this.txtAppSere.Text = String.Empty;
                    this.txtAppKey.Enabled = false;
                    this.txtAppSere.Enabled = false;
                }

                if (shopDTO.SysId == (int)SysInfoEnum.Amazon)
                {
                    // For Amazon, AppKey holds the seller number. AwsSecret and AppSecret hold
                    // encrypted values, which are decrypted into txtAWSkey and txtAWSerct.
                    this.txtSellerNum.Text = shopDTO.AppKey;
                    if (!string.IsNullOrEmpty(shopDTO.AwsSecret))
                    {
                        // An empty result from DecryptTo is treated as a decryption error. Key and
                        // IV are then reloaded from the config, and the value is decrypted again
                        // on the next line.
                        if (string.IsNullOrEmpty(RijndaelCrypt.DecryptTo(shopDTO.AwsSecret)))//解密出错
                        {
                            RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                            RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
                        }
                        this.txtAWSkey.Text = RijndaelCrypt.DecryptTo(shopDTO.AwsSecret);
                    }
                    if (!string.IsNullOrEmpty(shopDTO.AppSecret))
                    {
                        if (string.IsNullOrEmpty(RijndaelCrypt.DecryptTo(shopDTO.AppSecret)))//解密出错
                        {
                            RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                            RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
                        }
                        this.txtAWSerct.Text = RijndaelCrypt.DecryptTo(shopDTO.AppSecret);
                    }
                    strSellerNum = this.txtSellerNum.Text;
                    strAWSkey = this.txtAWSkey.Text;
                    strAWSerct = this.txtAWSerct.Text;
                }
                this.defaultValueUC1.ShowShopCombox = false;

                if (shopDTO.SysId == (int)SysInfoEnum.Amazon)
                {
                    // Amazon shops hide myGroupBox1 and drop the sort, freight, precedence,
                    // warehouse, after-sale, brand and product tabs. Nothing is added back, so
                    // only the pages not listed here stay visible.
                    this.myGroupBox1.Visible = false;
                    this.tabControl1.TabPages.Remove(this.tabShopSort);
                    this.tabControl1.TabPages.Remove(this.tabFreightTemplate);
                    this.tabControl1.TabPages.Remove(this.tabPrecedence);
                    this.tabControl1.TabPages.Remove(this.tabWareHouse);
                    this.tabControl1.TabPages.Remove(this.tabAfterSaleTemplate);
                    this.tabControl1.TabPages.Remove(this.tabBrand);//删除品牌页面
                    this.tabControl1.TabPages.Remove(this.tabProduct);//删除商品页面
                }
                else if (shopDTO.SysId == 8)//如果是1688
                {
                    // Shops with sysId 8 drop the address, after-sale, brand, product and freight
                    // tabs. The precedence and warehouse pages are appended at the end if they are
                    // missing.
                    this.myGroupBox1.Visible = true;

                    this.tabControl1.TabPages.Remove(this.tabAddress);
                    this.tabControl1.TabPages.Remove(this.tabAfterSaleTemplate);
                    this.tabControl1.TabPages.Remove(this.tabBrand);
                    this.tabControl1.TabPages.Remove(this.tabProduct);
                    //添加选项卡
                    this.tabControl1.TabPages.Remove(this.tabFreightTemplate);
                    if (!this.tabControl1.TabPages.Contains(this.tabPrecedence))
                    {
                        this.tabControl1.TabPages.Add(this.tabPrecedence);
                    }
                    if (!this.tabControl1.TabPages.Contains(this.tabWareHouse))
                    {
                        this.tabControl1.TabPages.Add(this.tabWareHouse);
                    }

                }
                else
                {
                    this.myGroupBox1.Visible = true;
                    //删除部分选项卡
                    this.tabControl1.TabPages.Remove(this.tabPrecedence);
                    this.tabControl1.TabPages.Remove(this.tabWareHouse);
                    this.tabControl1.TabPages.Remove(this.tabShopSort);
                    this.tabControl1.TabPages.Remove(this.tabFreightTemplate);
                    this.tabControl1.TabPages.Remove(this.tabAddress);
                    this.tabControl1.TabPages.Remove(this.tabAfterSaleTemplate);
                    this.tabControl1.TabPages.Remove(this.tabBrand);//删除品牌页面
                    this.tabControl1.TabPages.Remove(this.tabProduct);//删除商品页面
                    //添加选项卡
                    if (!this.tabControl1.TabPages.Contains(this.tabShopSort))
                    {
                        this.tabControl1.TabPages.Add(this.tabShopSort);
                    }
                    if (!this.tabControl1.TabPages.Contains(this.tabFreightTemplate))
                    {
                        this.tabControl1.TabPages.Add(this.tabFreightTemplate);
                    }
                    if (!this.tabControl1.TabPages.Contains(this.tabAddress))
                    {
                        this.tabControl1.TabPages.Add(this.tabAddress);
                    }
                    // Only Taobao shops get the after-sale tab, and only Taobao shops flagged
                    // IsTmall also get the brand and product tabs.
                    if (shopDTO.SysId == (int)SysInfoEnum.Taobao)
                    {
                        if (!this.tabControl1.TabPages.Contains(this.tabAfterSaleTemplate))
                        {
                            this.tabControl1.TabPages.Add(this.tabAfterSaleTemplate);
                        }
                        if (shopDTO.IsTmall)
                        {
                            //初始化品牌获取页面
                            if (!this.tabControl1.TabPages.Contains(this.tabBrand))
                            {
                                this.tabControl1.TabPages.Add(this.tabBrand);
                            }
                            //初始化商品获取页面
                            if (!this.tabControl1.TabPages.Contains(this.tabProduct))
                            {
                                this.tabControl1.TabPages.Add(this.tabProduct);
                            }
                        }
                    }
                }

                // Passes the shop id to the defaults control. This happens only if nothing above
                // threw.
                this.defaultValueUC1.ShopId = this.shopId;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and the user sees only its message.
                ExceptionLog.WriteLog("绑定网店信息出现异常，" + ex);
                MessageBox.Show("绑定网店信息出现异常，" + ex.Message);
            }
        }

        /// <summary>
        /// 获取网店个数
        /// </summary>
        private void GetShopCount()
        {
            // When exactly one shop exists, the default-shop checkbox is disabled, since there is
            // no other shop to choose between.
            DataTable dtShop = this.shopController.GetAllShopInfo();

            if (dtShop.Rows.Count == 1)
            {
                this.chkDefaultShop.Enabled = false;
            }
        }

        /// <summary>
        /// 初始化系统平台
        /// </summary>
        private void InitSysShop()
        {
            try
            {
                // Sets the static key and IV that RijndaelCrypt uses for every later DecryptTo and
                // EncryptTo call on this form. This must happen before the shop data is read.
                RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
                RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");

                DataTable dt = null;
                // Fills two tables: dt holds the platforms for the combo, and dtShops holds the
                // user's shops for the list.
                this.shopController.Load(out dt, out dtShops);

                // The old data source is detached before rebinding. If Load returns no platform
                // table, the combo stays unbound.
                cobtShopType.DataSource = null;

                if (dt != null)
                {
                    cobtShopType.DataSource = dt;
                    cobtShopType.DisplayMember = "name";
                    cobtShopType.ValueMember = "id";
                    cobtShopType.SelectedIndex = 0;
                }

                // Fills the shop list even when the platform table is null.
                this.AfterOnLoad(dtShops);
            }
            catch (Exception e)
            {
                ExceptionLog.WriteLog("绑定网店平台出现异常，" + e.Message);
                MessageBox.Show("绑定网店平台出现异常，" + e.Message);
            }
        }
        /// <summary>
        /// 验证保存网店信息
        /// </summary>
        /// <returns></returns>
        private string SaveShopInfo()
        {
            // The returned string is the result. It is empty on success, holds the controller's
            // error text if the save fails, and holds a fixed validation text if CheckData rejects
            // the input.
            string msg = String.Empty;
            CommonMethod.OperateSynch();

            string code = String.Empty;
            string accessToken = String.Empty;
            string refreshToken = String.Empty;
            string expiresIn = String.Empty;
            string w2_expiresIn = String.Empty;

            string strJsonRalsaVel = String.Empty;
            string strJsonYiHaoDian = String.Empty;

            // The auth code box is parsed differently for each platform. sysId 1 yields an auth
            // code, tokens and two expiry strings. Ralsavel yields JSON strings. Other platforms
            // leave every value empty.
            if (this.sysId == 1)//旗舰店
            {
                TopContextFactory.GetParameters(this.rtxAuthCode.Text, out code, out accessToken, out refreshToken
                    , out expiresIn, out w2_expiresIn);
            }
            else if (this.sysId == (int)SysInfoEnum.Ralsavel)//拍拍
            {
                RalsaVelTokenFactory.GetParameters(this.rtxAuthCode.Text, ref strJsonRalsaVel, ref strJsonYiHaoDian);
            }
            // Nothing is built or written unless CheckData accepts the parsed values. In that case
            // only the fixed message is returned, and no message box is shown.
            if (CheckData(code, accessToken, refreshToken, strJsonRalsaVel, strJsonYiHaoDian))
            {
                DownloadOfTianmaoInfos tmDown = new DownloadOfTianmaoInfos();
                this.lblInfo.Text = String.Empty;
                ShopDTO shopDTO = new ShopDTO();
                shopDTO.ShopId = this.shopId;
                shopDTO.SysId = this.sysId;
                // The user name and shop name are trimmed. The remark is kept as typed. Password
                // is always empty and AutoLogin is always false.
                shopDTO.UserName = Renrafen.CommonUtil.DataConvert.ToString(txtUsername.Text.Trim());
                shopDTO.Name = Renrafen.CommonUtil.DataConvert.ToString(txtShopName.Text.Trim());
                shopDTO.Password = "";
                shopDTO.Remark = Renrafen.CommonUtil.DataConvert.ToString(this.txtRemark.Text);
                // The Tmall flag comes from the parsed code. For platforms other than sysId 1 the
                // code is the empty string.
                shopDTO.IsTmall = tmDown.IsTianmao (code);
                shopDTO.IsDefault = this.chkDefaultShop.Checked;
                shopDTO.AutoLogin = false;
                // UseApi follows the checkbox only for sysId 1 and Amazon. The Ralsavel and
                // fallback branches below force it to 0.
                shopDTO.UseApi = this.chIsAPI.Checked ? 1 : 0;

                if (this.sysId == 1)//旗舰店
                {
                    shopDTO.AuthCode = code;
                    // For sysId 1, the app key and secret come from the config, not from the form.
                    // The secret is encrypted before it is stored.
                    string key = NetShop.OperateUtil.SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppKey");
                    string secret = NetShop.OperateUtil.SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "TbAppSecret");
                    shopDTO.AppKey = key;
                    shopDTO.AppSecret = RijndaelCrypt.EncryptTo(secret);
                    // Expiry strings are counted in seconds from now. For example, an expiresIn of
                    // "86400" gives an expiresDate one day after the save.
                    shopDTO.expiresDate = DateTime.Now.AddSeconds(Renrafen.CommonUtil.DataConvert.ToDouble(expiresIn));
                    shopDTO.R2expiresDate = DateTime.Now.AddSeconds(Renrafen.CommonUtil.DataConvert.ToDouble(w2_expiresIn));
                    shopDTO.ExpiresIn = Renrafen.CommonUtil.DataConvert.ToInt(expiresIn);
                }
                else if (this.sysId == (int)SysInfoEnum.Amazon)//亚马逊
                {
                    // The seller number becomes AppKey and also forms the end of the shop page
                    // URL. The two secrets are encrypted into the same DTO fields that
                    // InitShopInfo later decrypts.
                    shopDTO.AppKey = Renrafen.CommonUtil.DataConvert.ToString(this.txtSellerNum.Text.Trim());//工号
                    shopDTO.ShopShowUrl = "http://www.amazon.cn/shops/" + Renrafen.CommonUtil.DataConvert.ToString(this.txtSellerNum.Text.Trim());//工号
                    shopDTO.AwsSecret = RijndaelCrypt.EncryptTo(this.txtAWSkey.Text.Trim());
                    shopDTO.AppSecret = RijndaelCrypt.EncryptTo(this.txtAWSerct.Text.Trim());
                }
                else if (this.sysId == (int)SysInfoEnum.Ralsavel)
                {
                    // Ralsavel stores the parsed JSON as its auth code and drops any app
                    // credentials. Other platforms also drop their app credentials.
                    shopDTO.AuthCode = strJsonRalsaVel;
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
                // The shop is written through the controller and, once that succeeded, through
                // UpdateShop.
                this.shopController.OnUpdateShop(shopDTO, out msg);
                // An empty message means the save succeeded. Only then is the shop written through
                // UpdateShop, the saved DTO put into Tag for the caller and the brand download run.
                if (String.IsNullOrEmpty(msg))
                {
                    Main.Form.UpdateShop save = new Main.Form.UpdateShop();
                    save.AddOrUpdateUserShop(shopDTO);
                    //下载天猫店品牌
                    shopDTO.ShopId = this.shopId;
                    // The saved DTO is left in Tag for whoever opened the form. The brand download
                    // then runs for the same shop id.
                    this.Tag = shopDTO;
                    tmDown.DoanloadOfBrandAndSave(this.shopId);
                }
                else
                {
                    // A failed save shows the controller's message here and also returns it to the
                    // caller.
                    MessageBox.Show(msg, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                msg = "网店信息校验时出错";
            }
            return msg;
        }
        #endregion

        /// <summary>
        /// Controls of the form. The methods above fill, enable and hide these, and add or remove
        /// the tab pages to match the shop's platform.
        /// </summary>
        private IContainer components;
        private MyButton btnCancel;
        private MyListView myListView1;
        private ColumnHeader columnHeader1;
        private TabControl tabControl1;
        private TabPage tabPageShopInfo;
        private MyPanel gbPanel;
        private MyGroupBox myGroupBox1;
        private DefaultValue2ObdeVioUC defaultValue2ObdeVioUC1;
        private DefaultValueUC defaultValueUC1;
        private Button btnSave;
        private MyGroupBox gbShopInfo;
        private MyLabel myLabel1;
        private MyRichTextBox txtRemark;
        private MyCheckBox chkDefaultShop;
        private MyLabel lblId;
        private MyLabel lblRemark;
        private MyTextBox txtUsername;
        private MyLabel lblUsername;
        private ComboBox cobtShopType;
        private MyLabel lblShopType;
        private MyTextBox txtShopName;
        private MyLabel lblShopName;
        private MyCheckBox chkIsMallShop;
        /// <summary>
        /// One of the optional pages that InitShopInfo adds to or removes from tabControl1,
        /// depending on the platform.
        /// </summary>
        private TabPage tabShopSort;
        private MyPanel myPanel2;
        private MyButton btnDownLoadShopSort;
        private MyTreeView tvShopSort;
        private TabPage tabFreightTemplate;
        private MyPanel myPanel3;
        private MyButton btnDownLoadFTemplate;
        private MyLinkLabel lblFtemplateOnLine;
        private MyDataGridViewWithCheckBox dgvFreightTemplate;
        private DataGridViewTextBoxColumn template;
        private DataGridViewTextBoxColumn templateId;
        private TabPage tabAddress;
        private MyPanel myPanel4;
        private MyButton btnNewAddress;
        private MyLinkLabel lblAddressOnline;
        private MyButton btnDownLoadAddress;
        private MyDataGridViewWithCheckBox dgvAddress;
        private DataGridViewCheckBoxColumn check;
        private DataGridViewLinkColumn edit;
        private DataGridViewLinkColumn del;
        private DataGridViewLinkColumn isDefault;
        private DataGridViewTextBoxColumn Deliverer;
        private DataGridViewTextBoxColumn contact;
        private DataGridViewTextBoxColumn address;
        private DataGridViewTextBoxColumn streetAddress;
        private DataGridViewTextBoxColumn zip;
        private DataGridViewTextBoxColumn telphont;
        private DataGridViewTextBoxColumn mobile;
        private DataGridViewTextBoxColumn id;
        private TabPage tabPrecedence;
        private MyDataGridViewWithCheckBox dgvPrecedence;
        private DataGridViewTextBoxColumn sortPath;
        private DataGridViewTextBoxColumn sortName;
        private DataGridViewTextBoxColumn sysSortId;
        private MyPanel myPanel5;
        private MyLinkLabel lblPrecedenceManOnline;
        private MyButton btnDownloadPrecedence;
        private TabPage tabWareHouse;
        private MyPanel myPanel6;
        private MyButton btnDownloadStock;
        private MyDataGridViewWithCheckBox dgvWareHouse;
        private DataGridViewTextBoxColumn storeHouseName;
        private DataGridViewTextBoxColumn storeHouseState;
        private DataGridViewTextBoxColumn storeHouseDesc;
        private DataGridViewTextBoxColumn storeHouseId;
        /// <summary>
        /// Status text that InitShopInfo and SaveShopInfo clear before they work.
        /// </summary>
        private MyLabel lblInfo;
        private ImageList imageList1;
        private MyButton btnAdd;
        private MyButton btnDel;
        private MyLabel myLabel12;
        private MyLinkLabel lkshopshort;
        private MyButton btnSSortFresh;
        private MyButton btnFTemplateFresh;
        private MyButton btnAddressFresh;
        private TabPage tabAfterSaleTemplate;
        private MyDataGridViewWithCheckBox dgvAfterSaleTemplate;
        private MyButton btnAfterSaleTempleRefresh;
        private MyButton btnDownLoadAfterSaleTemplate;
        private MyLinkLabel lbtnOnLineManage;
        private DataGridViewTextBoxColumn afterSaleTemplate;
        private DataGridViewTextBoxColumn afterSaleTemplateId;
        private MyPanel mpTaobao;
        private Button btnCode;
        private Button btnPaste;
        private MyLinkLabel mlkAuthCode;
        private MyLabel myLabel13;
        /// <summary>
        /// Holds the pasted auth text. SaveShopInfo parses it into the code and tokens for sysId 1,
        /// or into JSON for Ralsavel.
        /// </summary>
        private MyRichTextBox rtxAuthCode;
        private MyTextBox txtAppSere;
        private MyCheckBox chIsAPI;
        private MyTextBox txtAppKey;
        private MyLinkLabel myLinkLabel1;
        private MyLabel myLabel2;
        private MyLabel myLabel4;
        private MyLabel myLabel6;
        private MyLabel myLabel5;
        private MyPanel mpAmazon;
        private MyLabel myLabel11;
        private MyLabel myLabel10;
        /// <summary>
        /// Amazon secret inputs. Their contents are encrypted on save into AppSecret (this one) and
        /// AwsSecret (txtAWSkey).
        /// </summary>
        private MyTextBox txtAWSerct;
        private MyTextBox txtAWSkey;
        private MyLabel myLabel9;
        private MyLabel myLabel3;
        /// <summary>
        /// Amazon seller number, stored as the shop's AppKey.
        /// </summary>
        private MyTextBox txtSellerNum;
        private MyLabel myLabel8;
        private MyLabel myLabel7;
        private MyLinkLabel myLinkLabel2;
        /// <summary>
        /// The brand and product pages are shown only for Taobao shops flagged IsTmall.
        /// </summary>
        private TabPage tabBrand;
        private TabPage tabProduct;
        private MyButton btnBrand;
        private MyDataGridViewWithCheckBox dgvBrand;
        private MyButton btnProduct;
        private MyDataGridViewWithCheckBox dgvProduct;
        private DataGridViewTextBoxColumn brandId;
        private DataGridViewTextBoxColumn brandName;
        private DataGridViewTextBoxColumn brandPropName;
        private DataGridViewTextBoxColumn productId;
        private DataGridViewTextBoxColumn productName;
        private DataGridViewTextBoxColumn productCode;
        private DataGridViewTextBoxColumn productPrice;
        private DataGridViewTextBoxColumn productDesc;
        private DataGridViewTextBoxColumn productStatus;
        private DataGridViewTextBoxColumn createdTime;
    }
}
