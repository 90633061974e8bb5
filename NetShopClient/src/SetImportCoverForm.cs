/*
 * Lets the logged-in user pick, tab by tab, which product fields are ticked for import covering,
 * and keeps each pick as a per-user setting under the "ImportCover" group of the "TaoBao",
 * "RalsaVel" or "Amazon" section. The constructor builds the controls, then fills every check box
 * through UserConfig.GetUserConfig. The Set methods write the boxes back only when OK is pressed,
 * so cancelling changes nothing stored. On each tab three boxes are tied together by
 * CheckedChanged handlers so they always carry one value. Those handlers are wired before loading,
 * so they also run during the load, and the order of the load calls decides the tied boxes'
 * starting state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Client
{
    public partial class SetImportCoverForm : BaseForm
    {
        /// <summary>
        /// InitializeComponent must run before the loads: it creates the check boxes and attaches
        /// the CheckedChanged handlers. Any Get call made earlier would hit null fields. The three
        /// loads can run in any order, because each handler only touches boxes on its own tab.
        /// </summary>
        public SetImportCoverForm()
        {
            InitializeComponent();
            // The window icon comes from LoginOnLine.GetIcon, and nothing else in this form reads
            // it.
            this.Icon = LoginOnLine.GetIcon();
            GetTaoBaoCoverContent();
            GetRalsaVelCoverContent();
            GetAmazonCoverContent();
        }
        
        /// <summary>
        /// 取数据库 淘宝 覆盖内容
        /// </summary>
        private void GetTaoBaoCoverContent()
        {
            // Every read has the same shape: section name, the fixed group "ImportCover", a key, a
            // "true"/"false" string, and the current user name. The returned string goes through
            // DataConvert.ToBoolean. The user name is fetched again on each call, so the values
            // belong to whoever is logged in when the form is built.
            this.chkTaoBaoCode.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "code", "false",LoginUser.CurrentUser.UserName));
            // Of the fourteen keys here, only code, name and content pass "false" as the fourth
            // argument. Every other key passes "true".
            this.chkTaoBaoName.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "name", "false", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoContent.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "content", "false", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoProperty.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "property", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoPicture.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "picture", "true", LoginUser.CurrentUser.UserName));
            // Setting this box raises chkTaoBaoSellProperty_CheckedChanged, which at once
            // overwrites the price and quantity boxes. So the next two lines are not independent
            // loads.
            this.chkTaoBaoSellProperty.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "sellProperty", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoPrice.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "price", "true", LoginUser.CurrentUser.UserName));
            // Quantity is the last of the three tied boxes to load, so its stored value ends up in
            // all three. For example, stored sellProperty=True, price=False, nums=True: 831 makes
            // all three true, 832 makes all three false, and this line makes all three true again.
            // The stored price value is lost on screen.
            this.chkTaoBaoNums.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "nums", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoIsRepair.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "isRepair", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoNewOrOld.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "newOrOld", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoIsTicket.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "isTicket", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoPayType.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "payType", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoShipWay.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "shipWay", "true", LoginUser.CurrentUser.UserName));
            this.chkTaoBaoIsRmd.Checked = DataConvert.ToBoolean( UserConfig.GetUserConfig("TaoBao", "ImportCover", "isRmd", "true", LoginUser.CurrentUser.UserName));
        }

        /// <summary>
        /// 取得数据库 拍拍 覆盖内容 
        /// </summary>
        private void GetRalsaVelCoverContent()
        {
            // Same keys and defaults as the TaoBao tab, under the "RalsaVel" section.
            this.chkRalsaVelCode.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "code", "false", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelName.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "name", "false", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelContent.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "content", "false", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelProperty.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "property", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelPicture.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "picture", "true", LoginUser.CurrentUser.UserName));
            // As on the TaoBao tab, sellProperty, price and nums load in that order, so the stored
            // nums value decides all three tied boxes.
            this.chkRalsaVelSellProperty.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "sellProperty", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelPrice.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "price", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelNums.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("RalsaVel", "ImportCover", "nums", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelIsRepair.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "isRepair", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelNewOrOld.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "newOrOld", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelIsTicket.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "isTicket", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelPayType.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "payType", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelShipWay.Checked = DataConvert.ToBoolean (UserConfig.GetUserConfig("RalsaVel", "ImportCover", "shipWay", "true", LoginUser.CurrentUser.UserName));
            this.chkRalsaVelIsRmd.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("RalsaVel", "ImportCover", "isRmd", "true", LoginUser.CurrentUser.UserName));
        }

        /// <summary>
        /// 取得数据库 亚马逊 覆盖内容 
        /// </summary>
        private void GetAmazonCoverContent()
        {
            // The Amazon tab reads 22 keys. standardProductId, name and content pass "false" as
            // the fourth argument, and the other nineteen pass "true".
            this.chkAmazonStandardProductId.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "standardProductId", "false", LoginUser.CurrentUser.UserName));
            this.chkAmazonName.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "name", "false", LoginUser.CurrentUser.UserName));
            this.chkAmazonContent.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "content", "false", LoginUser.CurrentUser.UserName));
            this.chkAmazonManufacturer.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "manufacturer", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonPicture.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "picture", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonBulletPint.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "bulletPint", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonSalePrice.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "salePrice", "true", LoginUser.CurrentUser.UserName));
            // Price and quantity here are tied to childProduct, not to a sale-property box.
            // Loading this box changes nums and childProduct as well.
            this.chkAmazonPrice.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "price", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonNums.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "nums", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonProperty.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "property", "true", LoginUser.CurrentUser.UserName));
            // childProduct is the last of the three tied Amazon boxes to load, so its stored value
            // replaces whatever price and nums just loaded. For example, stored price=False,
            // nums=False, childProduct=True leaves all three checked.
            this.chkAmazonChildProduct.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "childProduct", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonBrowseNode.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "browseNode", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonFulfillment.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "fulfillment", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonNewOrOld.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "newOrOld", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonCountryOfOrigin.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "countryOfOrigin", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonPlatiNumKeyWords.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "platiNumKeyWords", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonSearchTerms.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "searchTerms", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonItemWarranty.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "itemWarranty", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonSellOfDate.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "sellOfDate", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonLengthOfWeight.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "lengthOfWeight", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonBatteries.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "batteries", "true", LoginUser.CurrentUser.UserName));
            this.chkAmazonOthers.Checked = DataConvert.ToBoolean(UserConfig.GetUserConfig("Amazon", "ImportCover", "others", "true", LoginUser.CurrentUser.UserName));
        }

        /// <summary>
        /// 更新数据库 淘宝覆盖内容
        /// </summary>
        private void SetTaoBaoCoverContent()
        {
            // Values are written with bool.ToString, which gives "True" or "False" with a capital
            // letter, unlike the lowercase strings passed when reading. Writing does not raise any
            // CheckedChanged handler, so the boxes are saved exactly as shown.
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "code", this.chkTaoBaoCode.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "name", this.chkTaoBaoName.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "content", this.chkTaoBaoContent.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "property", this.chkTaoBaoProperty.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "picture", this.chkTaoBaoPicture.Checked.ToString(), LoginUser.CurrentUser.UserName);
            // The tied boxes are equal after loading, and every user click keeps them equal. So
            // sellProperty, price and nums are always saved with one shared value.
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "sellProperty", this.chkTaoBaoSellProperty.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "price", this.chkTaoBaoPrice.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "nums", this.chkTaoBaoNums.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "isRepair", this.chkTaoBaoIsRepair.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "newOrOld", this.chkTaoBaoNewOrOld.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "isTicket", this.chkTaoBaoIsTicket.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "payType", this.chkTaoBaoPayType.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "shipWay", this.chkTaoBaoShipWay.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("TaoBao", "ImportCover", "isRmd", this.chkTaoBaoIsRmd.Checked.ToString(), LoginUser.CurrentUser.UserName);
        }

        /// <summary>
        /// 更新数据库 拍拍 覆盖内容
        /// </summary>
        private void SetRalsaVelCoverContent()
        {
            // Key names must match those read in GetRalsaVelCoverContent.
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "code", this.chkRalsaVelCode.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "name", this.chkRalsaVelName.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "content", this.chkRalsaVelContent.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "property", this.chkRalsaVelProperty.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "picture", this.chkRalsaVelPicture.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "sellProperty", this.chkRalsaVelSellProperty.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "price", this.chkRalsaVelPrice.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "nums", this.chkRalsaVelNums.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "isRepair", this.chkRalsaVelIsRepair.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "newOrOld", this.chkRalsaVelNewOrOld.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "isTicket", this.chkRalsaVelIsTicket.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "payType", this.chkRalsaVelPayType.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "shipWay", this.chkRalsaVelShipWay.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("RalsaVel", "ImportCover", "isRmd", this.chkRalsaVelIsRmd.Checked.ToString(), LoginUser.CurrentUser.UserName);
        }
        /// <summary>
        /// 更新数据库 亚马逊 覆盖内容
        /// </summary>
        private void SetAmazonCoverContent()
        {
            // Key strings must match GetAmazonCoverContent character for character, including
            // "bulletPint" and "platiNumKeyWords" as spelled. Renaming a key here alone would
            // leave earlier saved values unread.
            UserConfig.SetUserConfig("Amazon", "ImportCover", "standardProductId", this.chkAmazonStandardProductId.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "name", this.chkAmazonName.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "content", this.chkAmazonContent.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "manufacturer", this.chkAmazonManufacturer.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "picture", this.chkAmazonPicture.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "bulletPint", this.chkAmazonBulletPint.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "salePrice", this.chkAmazonSalePrice.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "price", this.chkAmazonPrice.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "nums", this.chkAmazonNums.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "property", this.chkAmazonProperty.Checked.ToString(), LoginUser.CurrentUser.UserName);
            // childProduct, price and nums are always saved with the same value, for the same
            // reason as the TaoBao tied boxes.
            UserConfig.SetUserConfig("Amazon", "ImportCover", "childProduct", this.chkAmazonChildProduct.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "browseNode", this.chkAmazonBrowseNode.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "fulfillment", this.chkAmazonFulfillment.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "newOrOld", this.chkAmazonNewOrOld.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "countryOfOrigin", this.chkAmazonCountryOfOrigin.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "platiNumKeyWords", this.chkAmazonPlatiNumKeyWords.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "searchTerms", this.chkAmazonSearchTerms.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "itemWarranty", this.chkAmazonItemWarranty.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "sellOfDate", this.chkAmazonSellOfDate.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "lengthOfWeight", this.chkAmazonLengthOfWeight.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "batteries", this.chkAmazonBatteries.Checked.ToString(), LoginUser.CurrentUser.UserName);
            UserConfig.SetUserConfig("Amazon", "ImportCover", "others", this.chkAmazonOthers.Checked.ToString(), LoginUser.CurrentUser.UserName);
        }

        /// <summary>
        /// OK is the only path that stores anything. Until then, every toggle exists only in the
        /// check boxes of this form instance.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Tabs are saved in this order: Amazon, then TaoBao, then RalsaVel. If one write
                // throws, the remaining settings are not written, but those already written stay.
                // The stored choices can then mix old and new values.
                SetAmazonCoverContent();
                SetTaoBaoCoverContent();
                SetRalsaVelCoverContent();
                // DialogResult.OK tells the caller that all three sections were written in full.
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                // On failure the caller gets DialogResult.No instead of OK, and the form closes
                // either way. No message box is shown. Only the exception's Message text is
                // written to ExceptionLog, after the close, so the stack trace is not kept.
                DialogResult = DialogResult.No;
                this.Close();
                ExceptionLog.WriteLog(ex.Message);
            }


        }

        /// <summary>
        /// Cancel sets no DialogResult and writes nothing. A later instance of the form reads the
        /// stored values again, so ticks changed here are dropped.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Ticking or clearing sale properties copies that state to quantity and price. Each
        /// assignment can raise the other two handlers, which copy the same value back. The chain
        /// settles once all three boxes already hold that value, so one click flips all three
        /// together.
        /// </summary>
        private void chkTaoBaoSellProperty_CheckedChanged(object sender, EventArgs e)
        {
            this.chkTaoBaoNums.Checked = this.chkTaoBaoSellProperty.Checked;
            this.chkTaoBaoPrice.Checked = this.chkTaoBaoSellProperty.Checked;
        }

        /// <summary>
        /// Entered from the price box. It makes quantity and sale properties follow it, keeping the
        /// three TaoBao boxes equal no matter which one the user clicks.
        /// </summary>
        private void chkTaoBaoPrice_CheckedChanged(object sender, EventArgs e)
        {
            this.chkTaoBaoNums.Checked = this.chkTaoBaoPrice.Checked;
            this.chkTaoBaoSellProperty.Checked = this.chkTaoBaoPrice.Checked;
        }

        /// <summary>
        /// Entered from the quantity box. This is the last tied box during loading, which is why
        /// its stored value wins on the TaoBao tab.
        /// </summary>
        private void chkTaoBaoNums_CheckedChanged(object sender, EventArgs e)
        {
            this.chkTaoBaoPrice.Checked = this.chkTaoBaoNums.Checked;
            this.chkTaoBaoSellProperty.Checked = this.chkTaoBaoNums.Checked;
        }

        /// <summary>
        /// Same linking rule on the RalsaVel tab: sale variants, price and quantity always share one
        /// state.
        /// </summary>
        private void chkRalsaVelSellProperty_CheckedChanged(object sender, EventArgs e)
        {
            // Quantity is set first, and its own handler already sets price and sale properties.
            // The price assignment on the next line usually finds the value in place.
            this.chkRalsaVelNums.Checked = this.chkRalsaVelSellProperty.Checked;
            this.chkRalsaVelPrice.Checked = this.chkRalsaVelSellProperty.Checked;
        }

        /// <summary>
        /// Entered from the RalsaVel price box.
        /// </summary>
        private void chkRalsaVelPrice_CheckedChanged(object sender, EventArgs e)
        {
            // During loading this handler runs after the sale-property load and overwrites both
            // other boxes with the stored price value, until quantity loads next.
            this.chkRalsaVelNums.Checked = this.chkRalsaVelPrice.Checked;
            this.chkRalsaVelSellProperty.Checked = this.chkRalsaVelPrice.Checked;
        }

        /// <summary>
        /// Entered from the RalsaVel quantity box.
        /// </summary>
        private void chkRalsaVelNums_CheckedChanged(object sender, EventArgs e)
        {
            // Quantity loads last on this tab, so this handler's copy is the one the form opens
            // with.
            this.chkRalsaVelPrice.Checked = this.chkRalsaVelNums.Checked;
            this.chkRalsaVelSellProperty.Checked = this.chkRalsaVelNums.Checked;
        }

        /// <summary>
        /// On the Amazon tab child products, price and quantity are tied instead of sale
        /// properties. Changing any one of them changes all three.
        /// </summary>
        private void chkAmazonChildProduct_CheckedChanged(object sender, EventArgs e)
        {
            this.chkAmazonNums.Checked = this.chkAmazonChildProduct.Checked;
            this.chkAmazonPrice.Checked = this.chkAmazonChildProduct.Checked;
        }

        /// <summary>
        /// Entered from the Amazon price box. It sets quantity, whose handler then sets
        /// childProduct, before the direct childProduct assignment below finds nothing left to
        /// change.
        /// </summary>
        private void chkAmazonPrice_CheckedChanged(object sender, EventArgs e)
        {
            this.chkAmazonNums.Checked = this.chkAmazonPrice.Checked;
            this.chkAmazonChildProduct.Checked = this.chkAmazonPrice.Checked;
        }

        /// <summary>
        /// Entered from the Amazon quantity box. The chain back through the price handler ends once
        /// all three boxes match.
        /// </summary>
        private void chkAmazonNums_CheckedChanged(object sender, EventArgs e)
        {
            this.chkAmazonPrice.Checked = this.chkAmazonNums.Checked;
            this.chkAmazonChildProduct.Checked = this.chkAmazonNums.Checked;
        }
    }
}
