/*
 * Looks up competing marketplace offers for one item and shows their prices and offer counts in
 * two grids: ASIN results on the first tab and seller SKU results on the second. Each query
 * resolves the shop from the node's ShopId, builds that shop's token, sends a one-item request and
 * turns every competitive price into one grid row. The product's offer counts go into the shared
 * dicConditionValue and are copied onto each of that product's rows. A query runs at construction
 * from the identifiers passed in, again when the user switches tabs, and for typed text when the
 * button is clicked or Enter is pressed. The identifiers given at construction are stored in
 * fields and always win over typed text when tabs change.
 */
using NetShop.Amazon;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Synch;
using NetShop.OperateUtil;
using DataUtil;
using MarketplaceWebServiceProducts.Model;
using NetShop.Controls;
using Renrafen.CommonUtil;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
// NetShop.Synch (NetShopSynch) has a BaseController too; the client's is meant
using BaseController = NetShop.Client.Controller.BaseController;

namespace NetShop.Client
{
    /// <summary>
    /// Window that asks the marketplace for competing offers on one item, showing ASIN results on
    /// the first tab and seller SKU results on the second.
    /// </summary>
    public class CompetitivePricingForm : Form
    {
        #region Init

        #region Controller

        /// <summary>
        /// Used only to resolve the shop entity from the node's ShopId at the start of each query.
        /// </summary>
        private BaseController  baseController;

        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;

        #region Common
        /// <summary>
        /// Per-condition offer counts for the product being read, such as "New" or "Used". Each
        /// query rebuilds it only when the response carries NumberOfOfferListings.
        /// </summary>
        private Dictionary<string, decimal> dicConditionValue;
        /// <summary>
        /// Created once in the constructor and shared by the ASIN and SKU requests for the life of
        /// the form.
        /// </summary>
        AmazonGetProductData amazonGetProductData=null;
        
        /// <summary>
        /// Its ShopId picks the shop whose token supplies the marketplace and seller ids on every
        /// request, including those started from the button and tab switches.
        /// </summary>
        private NodeInfoDTO nodeInfoDTO;

        #endregion
        #region Add
        private MyLabel myLabel1;
        /// <summary>
        /// The ASIN grid on tabPage1. Its six columns have the Names that
        /// DoCompetitivePricingForASIN uses in its cell lookups.
        /// </summary>
        private MyDataGridViewWithCheckBox dgvDownloadData;
        private MyTextBox txtStandardProductId;
        private MyButton btnCompetitivePricing;
        /// <summary>
        /// Column Name strings such as "ListingPrice" are the keys for the drow.Cells lookups, so
        /// these fields and those strings must stay in step.
        /// </summary>
        private DataGridViewTextBoxColumn ListingPrice;
        private DataGridViewTextBoxColumn Shipping;
        private DataGridViewTextBoxColumn LandedPrice;
        private DataGridViewTextBoxColumn NewListingCount;
        private DataGridViewTextBoxColumn UsedListingCount;
        private DataGridViewTextBoxColumn AnyListingCount;
        private MyButton tbnClose;
        private MyTabControl mytab1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// The SKU grid on tabPage2. Its columns end in "2" so their Names stay distinct from the
        /// ASIN grid's columns.
        /// </summary>
        private MyDataGridViewWithCheckBox dgvComprices;
        private DataGridViewTextBoxColumn ListingPrice2;
        private DataGridViewTextBoxColumn Shipping2;
        private DataGridViewTextBoxColumn LandedPrice2;
        private DataGridViewTextBoxColumn NewListingCount2;
        private DataGridViewTextBoxColumn UsedListingCount2;
        private DataGridViewTextBoxColumn AnyListingCount2;
        /// <summary>
        /// Kept from construction, not from the text box, so switching to the ASIN tab always
        /// reloads this value.
        /// </summary>
        private string asin = string.Empty;
        #endregion
        #endregion
        /// <summary>
        /// Kept from construction, not from the text box, so switching to the SKU tab always
        /// reloads this value.
        /// </summary>
        private string sku = string.Empty;

        #region Construction

        /// <summary>
        /// Either value may be empty. When both are empty the form opens with empty grids and only
        /// the manual query button enabled.
        /// </summary>
        public CompetitivePricingForm(NodeInfoDTO nodeInfoDTO,string sku, string asin)
        {
            // Must run first, because the initial query below writes to the grids, the text box
            // and the button, which exist only after this call.
            this.InitializeComponent();
            Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.nodeInfoDTO = nodeInfoDTO;
            // The controller and the data reader are created before the initial query, which needs
            // both.
            baseController = new BaseController();
            amazonGetProductData = new AmazonGetProductData();
            // Stored so that mytab1_SelectedIndexChanged can query again without reading the text
            // box.
            this.sku = sku;
            this.asin = asin;
            // The initial query runs inside the constructor and waits for the marketplace reply,
            // so the form is not shown until the request returns or fails.
            intiCompertivePrice(nodeInfoDTO,sku, asin);
        }
        /// <summary>
        /// A SKU takes precedence over an ASIN. Only the matching grid is filled, and its tab is
        /// selected afterwards.
        /// </summary>
        private void intiCompertivePrice(NodeInfoDTO nodeInfoDTO,string sku, string asin)
        {
            // Example: sku "X" and asin "Y" run only the SKU query and select tab index 1. The
            // ASIN grid stays empty until the user opens tab 0, and the handler then queries "Y".
            if (!string.IsNullOrEmpty(sku))
            {
                
                // false leaves the query button disabled while the form was opened for a given
                // item.
                DoCompetitivePricingForSKU(nodeInfoDTO, sku, false);
                // Index 1 is tabPage2, the SKU page, because it was added to mytab1 second.
                mytab1.SelectedIndex = 1;
            }
            else if (!string.IsNullOrEmpty(asin))
            {
                DoCompetitivePricingForASIN(nodeInfoDTO, asin, false);
                // Index 0 is tabPage1, the ASIN page, which is also the designer's starting
                // selection.
                mytab1.SelectedIndex = 0;
            }
            else if (string.IsNullOrEmpty(asin)&&string.IsNullOrEmpty(sku))
            {
                // The only start-up path that enables the button, so the user can type an
                // identifier.
                btnCompetitivePricing.Enabled = true;
            }
        }
        /// <summary>
        /// 通过MWS拿数据
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        /// <param name="asin"></param>
        /// <param name="isEnable"></param>
        private void DoCompetitivePricingForASIN(NodeInfoDTO nodeInfoDTO,string asin,  bool isEnable)
        {
            // Rows are cleared before the request so repeated queries do not pile up rows from
            // earlier results.
            dgvDownloadData.Rows.Clear();
            this.dgvDownloadData.SuspendLayout();
            // The shop and its token are resolved again on every call. Nothing is cached between
            // queries.
            DataUtil.Entity ShopEntity = baseController.GetShopEntityByShopId(nodeInfoDTO.ShopId);
            // The shop's token supplies both the marketplace and the seller id sent with the
            // request.
            AmazonToken amazonToken = AmazonTokenBuilderFactory.BuilderAmazonToken(ShopEntity);
            // The text box shows the identifier being queried, so a tab switch replaces whatever
            // the user typed.
            txtStandardProductId.Text = asin;
            // false comes from construction and tab switches, and true comes from the button and
            // Enter key. After a tab switch the button stays disabled.
            btnCompetitivePricing.Enabled = isEnable;
            // Despite its name, this variable holds the ASIN request.
            GetCompetitivePricingForASINRequest GetCompetitivePricingForSKURequest = new GetCompetitivePricingForASINRequest();
            GetCompetitivePricingForSKURequest.MarketplaceId = amazonToken.MarketplaceId;
            GetCompetitivePricingForSKURequest.SellerId = amazonToken.MerchantId;
            // The request carries exactly one ASIN, so the result list concerns that single item.
            List<string> actionList = new List<string>();
            actionList.Add(asin);
            ASINListType ASINlistType = new ASINListType();
            ASINlistType.ASIN = actionList;

            GetCompetitivePricingForSKURequest.ASINList = ASINlistType;
            // Stays null unless the call returns, and null is then treated as nothing to show.
            List<GetCompetitivePricingForASINResult> getCompetitivePricingForSKUResultList = null;
            try
            {
                getCompetitivePricingForSKUResultList = amazonGetProductData.GetCompetitivePricingForASIN( GetCompetitivePricingForSKURequest,  amazonToken);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The user sees an empty grid and no dialog.
                Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                this.dgvDownloadData.ResumeLayout();
                return;
            }
            // A null list gets the same handling as a failure: layout resumes and the grid stays
            // empty.
            if (getCompetitivePricingForSKUResultList == null)
            {
                this.dgvDownloadData.ResumeLayout();
                return;
            }

            // Results without a Product are skipped silently and add no row.
            foreach (var getCompetitivePricingForSKUResult in getCompetitivePricingForSKUResultList)
            {
                if (getCompetitivePricingForSKUResult.IsSetProduct())
                {
                    MarketplaceWebServiceProducts.Model.Product product = getCompetitivePricingForSKUResult.Product;
                    // Here a product is shown only when it has both identifiers and competitive
                    // pricing. The SKU path checks only for pricing.
                    if (product.IsSetIdentifiers() && product.IsSetCompetitivePricing())
                    {
                        CompetitivePricingType CompetitivePricing = product.CompetitivePricing;
                        // Counts are read before prices so they are ready for every row built in
                        // the price loop below.
                        if (CompetitivePricing.IsSetNumberOfOfferListings())
                        {
                            // Counts come from the current product only. When a response lacks
                            // NumberOfOfferListings, the dictionary keeps whatever the previous
                            // read left in it.
                            dicConditionValue = new Dictionary<string, decimal>();
                            //包含商品状态为NEW、USED、COLLECTIBLE、REFURBISHED的卖家和Listing(在售商品)的总数量
                            NumberOfOfferListingsList NumberOfOfferListings = CompetitivePricing.NumberOfOfferListings;
                            // Each entry pairs a condition name with its count and may lack either
                            // one.
                            List<OfferListingCountType> OfferListingCountList = NumberOfOfferListings.OfferListingCount;
                            foreach (OfferListingCountType OfferListingCount in OfferListingCountList)
                            {
                                // Only the first value for each condition is kept, and later
                                // duplicates are skipped. Entries without a condition or value are
                                // ignored.
                                if (OfferListingCount.IsSetcondition() && OfferListingCount.IsSetValue() && !dicConditionValue.ContainsKey(OfferListingCount.condition))
                                { dicConditionValue.Add(OfferListingCount.condition, OfferListingCount.Value); }
                            }
                        }

                        // Without a CompetitivePrices block no row is added, so offer counts alone
                        // never reach the grid.
                        if (CompetitivePricing.IsSetCompetitivePrices())
                        {
                            CompetitivePriceList CompetitivePriceList = CompetitivePricing.CompetitivePrices;
                            List<CompetitivePriceType> CompetitivePriceTypeLis = CompetitivePriceList.CompetitivePrice;
                            foreach (CompetitivePriceType CompetitivePrice in CompetitivePriceTypeLis)
                            {
                                // One row is added per competitive price, even when that price has
                                // no Price block. Such a row shows only the offer counts.
                                int Index = this.dgvDownloadData.Rows.Add();
                                // The index returned by Rows.Add addresses the new empty row,
                                // whose cells are then filled one by one.
                                DataGridViewRow drow = this.dgvDownloadData.Rows[Index];
                                string CompetitivePriceId = CompetitivePrice.CompetitivePriceId;
                                // Cells left unset here stay blank, such as the price cells when
                                // Price is absent.
                                if (CompetitivePrice.IsSetPrice())
                                {
                                    PriceType Price = CompetitivePrice.Price;
                                    if (Price.IsSetLandedPrice())
                                    {
                                        MoneyType LandedPrice = Price.LandedPrice;
                                        string LandedPriceCurrencyCode = string.Empty;
                                        if (LandedPrice.IsSetCurrencyCode())
                                        {
                                            LandedPriceCurrencyCode = LandedPrice.CurrencyCode;
                                        }
                                        if (LandedPrice.IsSetAmount())
                                        {
                                            // Amounts go into the cells as decimal. The currency
                                            // is not shown, so the figures read in the
                                            // marketplace's own currency.
                                            drow.Cells["LandedPrice"].Value = LandedPrice.Amount;
                                        }
                                    }
                                    if (Price.IsSetListingPrice())
                                    {
                                        MoneyType ListingPrice = Price.ListingPrice;
                                        string ListingPriceCurrencyCode = string.Empty;
                                        if (ListingPrice.IsSetCurrencyCode())
                                        {
                                            ListingPriceCurrencyCode = ListingPrice.CurrencyCode;
                                        }
                                        if (ListingPrice.IsSetAmount())
                                        {
                                            drow.Cells["ListingPrice"].Value = ListingPrice.Amount;
                                        }
                                    }
                                    if (Price.IsSetShipping())
                                    {
                                        MoneyType Shipping = Price.Shipping;
                                        string ShippingCurrencyCode = string.Empty;
                                        if (Shipping.IsSetCurrencyCode())
                                        {
                                            ShippingCurrencyCode = Shipping.CurrencyCode;
                                        }
                                        if (Shipping.IsSetAmount())
                                        {
                                            drow.Cells["Shipping"].Value = Shipping.Amount;
                                        }
                                    }
                                }
                                // The same product-level counts are repeated on every price row.
                                // Only "Any", "New" and "Used" are shown, matched
                                // case-sensitively, and other conditions are dropped.
                                if (dicConditionValue != null && dicConditionValue.Count > 0)
                                {
                                    // Example: counts [Any 5, New 3, New 2, Collectible 1] give
                                    // the dictionary {Any 5, New 3, Collectible 1}. Each row then
                                    // shows Any 5 and New 3, while Used stays blank and
                                    // Collectible is dropped.
                                    foreach (string condition in dicConditionValue.Keys)
                                    {
                                        if (condition == "Any")
                                        {
                                            // The cell name must match the column Name set in
                                            // InitializeComponent. Renaming either side makes this
                                            // lookup throw.
                                            drow.Cells["AnyListingCount"].Value = dicConditionValue[condition];
                                        }
                                        else if (condition == "New")
                                        {
                                            drow.Cells["NewListingCount"].Value = dicConditionValue[condition];
                                        }
                                        else if (condition == "Used")
                                        {
                                            drow.Cells["UsedListingCount"].Value = dicConditionValue[condition];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Balances the SuspendLayout above. It runs once, after all rows are added.
            this.dgvDownloadData.ResumeLayout();
            // Runs after layout resumes, once the full set of rows is present.
            this.dgvDownloadData.SortRowHeaderIndex();
        }


        /// <summary>
        /// 通过MWS拿数据
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        /// <param name="sku"></param>
        /// <param name="isEnable"></param>
        private void DoCompetitivePricingForSKU(NodeInfoDTO nodeInfoDTO, string sku, bool isEnable)
        {
            // Cleared before the request, as in the ASIN path, so a failed or empty reply leaves
            // no old rows behind.
            dgvComprices.Rows.Clear();
            this.dgvComprices.SuspendLayout();
            // Resolved the same way as the ASIN path, from the node's ShopId for every call.
            DataUtil.Entity ShopEntity = baseController.GetShopEntityByShopId(nodeInfoDTO.ShopId);
            AmazonToken amazonToken = AmazonTokenBuilderFactory.BuilderAmazonToken(ShopEntity);
            // Writes the SKU into the shared text box, which the ASIN path also writes to.
            txtStandardProductId.Text = sku;
            btnCompetitivePricing.Enabled = isEnable;
            // Despite its name, this variable holds the SKU request. It is filled with the same
            // token ids as the ASIN request.
            GetCompetitivePricingForSKURequest GetCompetitivePricingForSKURequest = new GetCompetitivePricingForSKURequest();
            GetCompetitivePricingForSKURequest.MarketplaceId = amazonToken.MarketplaceId;
            GetCompetitivePricingForSKURequest.SellerId = amazonToken.MerchantId;
            // A single-entry list, so each call asks about exactly one seller SKU.
            List<string> actionList = new List<string>();
            actionList.Add(sku);
            SellerSKUListType sellerSKUlistType = new SellerSKUListType();
            sellerSKUlistType.SellerSKU = actionList;

            GetCompetitivePricingForSKURequest.SellerSKUList = sellerSKUlistType;
            List<GetCompetitivePricingForSKUResult> getCompetitivePricingForSKUResultList = null;
            try
            {
                // The SKU request is guarded. A failure is logged, and the grid stays cleared
                // instead of showing stale rows.
                getCompetitivePricingForSKUResultList = amazonGetProductData.GetCompetitivePricingForSKU(GetCompetitivePricingForSKURequest, amazonToken);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and no dialog is shown.
                Renrafen.CommonUtil.Log.WriteLog(ex.Message);
                // Layout must be resumed on the early return too, or the grid stays suspended.
                this.dgvComprices.ResumeLayout();
                return;
            }
            // A null list shows nothing. Layout is resumed before returning, just as in the catch
            // block.
            if (getCompetitivePricingForSKUResultList == null)
            {
                this.dgvComprices.ResumeLayout();
                return;
            }
            // Each result without a Product is skipped and adds no row.
            foreach (var getCompetitivePricingForSKUResult in getCompetitivePricingForSKUResultList)
            {
                if (getCompetitivePricingForSKUResult.IsSetProduct())
                {
                    MarketplaceWebServiceProducts.Model.Product product = getCompetitivePricingForSKUResult.Product;
                    // Unlike the ASIN path, no Identifiers check is made here.
                    if (product.IsSetCompetitivePricing())
                    {
                        CompetitivePricingType CompetitivePricing = product.CompetitivePricing;
                        // This writes the same dicConditionValue field as the ASIN path. When this
                        // reply has no counts, the rows take whatever the last ASIN or SKU read
                        // left.
                        if (CompetitivePricing.IsSetNumberOfOfferListings())
                        {
                            // Same rule as the ASIN path. The first value per condition wins, and
                            // the dictionary is rebuilt only when counts are present.
                            dicConditionValue = new Dictionary<string, decimal>();
                            //包含商品状态为NEW、USED、COLLECTIBLE、REFURBISHED的卖家和Listing(在售商品)的总数量
                            NumberOfOfferListingsList NumberOfOfferListings = CompetitivePricing.NumberOfOfferListings;
                            // Entries may lack a condition or a value. The check below filters
                            // them out.
                            List<OfferListingCountType> OfferListingCountList = NumberOfOfferListings.OfferListingCount;
                            foreach (OfferListingCountType OfferListingCount in OfferListingCountList)
                            {
                                if (OfferListingCount.IsSetcondition() && OfferListingCount.IsSetValue() && !dicConditionValue.ContainsKey(OfferListingCount.condition))
                                { dicConditionValue.Add(OfferListingCount.condition, OfferListingCount.Value); }
                            }
                        }

                        // No row is added when the reply has counts but no competitive prices.
                        if (CompetitivePricing.IsSetCompetitivePrices())
                        {
                            CompetitivePriceList CompetitivePriceList = CompetitivePricing.CompetitivePrices;
                            List<CompetitivePriceType> CompetitivePriceTypeLis = CompetitivePriceList.CompetitivePrice;
                            foreach (CompetitivePriceType CompetitivePrice in CompetitivePriceTypeLis)
                            {
                                // One row per competitive price, even when Price is absent.
                                int Index = this.dgvComprices.Rows.Add();
                                // The new row is fetched by the index that Rows.Add returned.
                                DataGridViewRow drow = this.dgvComprices.Rows[Index];
                                string CompetitivePriceId = CompetitivePrice.CompetitivePriceId;
                                // When Price is absent, the three price cells in this row stay
                                // blank.
                                if (CompetitivePrice.IsSetPrice())
                                {
                                    PriceType Price = CompetitivePrice.Price;
                                    if (Price.IsSetLandedPrice())
                                    {
                                        MoneyType LandedPrice = Price.LandedPrice;
                                        string LandedPriceCurrencyCode = string.Empty;
                                        if (LandedPrice.IsSetCurrencyCode())
                                        {
                                            LandedPriceCurrencyCode = LandedPrice.CurrencyCode;
                                        }
                                        if (LandedPrice.IsSetAmount())
                                        {
                                            // Cell names here end in "2" to match the second
                                            // grid's column names. Mixing them with the first
                                            // grid's names makes the lookup throw.
                                            drow.Cells["LandedPrice2"].Value = LandedPrice.Amount;
                                        }
                                    }
                                    if (Price.IsSetListingPrice())
                                    {
                                        MoneyType ListingPrice = Price.ListingPrice;
                                        string ListingPriceCurrencyCode = string.Empty;
                                        if (ListingPrice.IsSetCurrencyCode())
                                        {
                                            ListingPriceCurrencyCode = ListingPrice.CurrencyCode;
                                        }
                                        if (ListingPrice.IsSetAmount())
                                        {
                                            drow.Cells["ListingPrice2"].Value = ListingPrice.Amount;
                                        }
                                    }
                                    if (Price.IsSetShipping())
                                    {
                                        MoneyType Shipping = Price.Shipping;
                                        string ShippingCurrencyCode = string.Empty;
                                        if (Shipping.IsSetCurrencyCode())
                                        {
                                            ShippingCurrencyCode = Shipping.CurrencyCode;
                                        }
                                        if (Shipping.IsSetAmount())
                                        {
                                            drow.Cells["Shipping2"].Value = Shipping.Amount;
                                        }
                                    }
                                }
                                // Product-level counts are copied onto every price row. Only
                                // "Any", "New" and "Used" fill cells.
                                if (dicConditionValue != null && dicConditionValue.Count > 0)
                                {
                                    foreach (string condition in dicConditionValue.Keys)
                                    {
                                        if (condition == "Any")
                                        {
                                            drow.Cells["AnyListingCount2"].Value = dicConditionValue[condition];
                                        }
                                        else if (condition == "New")
                                        {
                                            drow.Cells["NewListingCount2"].Value = dicConditionValue[condition];
                                        }
                                        else if (condition == "Used")
                                        {
                                            drow.Cells["UsedListingCount2"].Value = dicConditionValue[condition];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Balances the SuspendLayout at the top and runs once after every row has been added.
            this.dgvComprices.ResumeLayout();
            this.dgvComprices.SortRowHeaderIndex();
        }



        #endregion
        #region ButtonEvent

        /// <summary>
        /// Queries whatever is typed. The text is not stored in the asin or sku fields, so a later
        /// tab switch queries the identifiers from construction again instead.
        /// </summary>
        private void btnCompetitivePricing_Click(object sender, EventArgs e)
        {
            // Only an empty box is refused. Whitespace or an unknown code still goes to the
            // marketplace.
            if (string.IsNullOrEmpty(this.txtStandardProductId.Text))
            {
                // Returning here happens before either grid is cleared, so the previous results
                // stay visible.
                MessageBox.Show("请输入有效的SKU或者ASIN", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The box may hold either kind of code, so it is queried both as an ASIN and as a SKU,
            // filling each tab. true keeps the button enabled for further queries.
            DoCompetitivePricingForASIN(nodeInfoDTO, txtStandardProductId.Text, true);
            // Runs after the ASIN query has finished. The selected tab does not change, so only
            // the grid on the current tab is visible until the user switches, and switching may
            // query again.
            DoCompetitivePricingForSKU(nodeInfoDTO, txtStandardProductId.Text, true);
        }

        private void txtStandardProductId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same validation and double query as the button.
            if (e.KeyCode == Keys.Return)
            {
                // The key arguments are passed on as plain event arguments, and the click handler
                // does not read them.
                btnCompetitivePricing_Click(sender, e);
            }
        }

        #endregion

        #region InitializeComponent
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the component container before the base form cleans
            // up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form disposes its child controls, including both grids and the tab control.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CompetitivePricingForm));
            myLabel1 = new MyLabel();
            dgvDownloadData = new MyDataGridViewWithCheckBox();
            ListingPrice = new DataGridViewTextBoxColumn();
            Shipping = new DataGridViewTextBoxColumn();
            LandedPrice = new DataGridViewTextBoxColumn();
            NewListingCount = new DataGridViewTextBoxColumn();
            UsedListingCount = new DataGridViewTextBoxColumn();
            AnyListingCount = new DataGridViewTextBoxColumn();
            txtStandardProductId = new MyTextBox();
            btnCompetitivePricing = new MyButton();
            tbnClose = new MyButton();
            mytab1 = new MyTabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            dgvComprices = new MyDataGridViewWithCheckBox();
            ListingPrice2 = new DataGridViewTextBoxColumn();
            Shipping2 = new DataGridViewTextBoxColumn();
            LandedPrice2 = new DataGridViewTextBoxColumn();
            NewListingCount2 = new DataGridViewTextBoxColumn();
            UsedListingCount2 = new DataGridViewTextBoxColumn();
            AnyListingCount2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dgvDownloadData).BeginInit();
            mytab1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)dgvComprices).BeginInit();
            SuspendLayout();
            // 
            // myLabel1
            // 
            myLabel1.AutoSize = true;
            myLabel1.Location = new Point(10, 20);
            myLabel1.Name = "myLabel1";
            myLabel1.ShowSuffix = false;
            myLabel1.Size = new Size(83, 12);
            myLabel1.SuffixColor = Color.Red;
            myLabel1.SuffixText = "";
            myLabel1.TabIndex = 0;
            myLabel1.Text = "输入SKU或ASIN";
            // 
            // dgvDownloadData
            // 
            dgvDownloadData.AllowUserToAddRows = false;
            dgvDownloadData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle.BackColor = SystemColors.Info;
            dgvDownloadData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            dgvDownloadData.BackgroundColor = SystemColors.Window;
            dgvDownloadData.BorderStyle = BorderStyle.Fixed3D;
            dgvDownloadData.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;            
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvDownloadData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvDownloadData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDownloadData.Columns.AddRange(new DataGridViewColumn[] { ListingPrice, Shipping, LandedPrice, NewListingCount, UsedListingCount, AnyListingCount });
            dgvDownloadData.Location = new Point(6, 6);
            dgvDownloadData.Name = "dgvDownloadData";
            dgvDownloadData.ReadOnly = true;
            dgvDownloadData.RowHeadersWidth = 65;
            dgvDownloadData.RowTemplate.Height = 18;
            dgvDownloadData.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvDownloadData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDownloadData.Size = new Size(708, 198);
            dgvDownloadData.TabIndex = 9;
            // 
            // ListingPrice
            // 
            ListingPrice.HeaderText = "出售价";
            ListingPrice.Name = "ListingPrice";
            ListingPrice.ReadOnly = true;
          
            // 
            // Shipping
            // 
            Shipping.HeaderText = "运费";
            Shipping.Name = "Shipping";
            Shipping.ReadOnly = true;
           
            // 
            // LandedPrice
            // 
            LandedPrice.HeaderText = "总价";
            LandedPrice.Name = "LandedPrice";
            LandedPrice.ReadOnly = true;
        
            // 
            // NewListingCount
            // 
            NewListingCount.HeaderText = "全新品数量";
            NewListingCount.Name = "NewListingCount";
            NewListingCount.ReadOnly = true;
            // 
            // UsedListingCount
            // 
            UsedListingCount.HeaderText = "二手商品数量";
            UsedListingCount.Name = "UsedListingCount";
            UsedListingCount.ReadOnly = true;
            UsedListingCount.Width = 135;
            // 
            // AnyListingCount
            // 
            AnyListingCount.HeaderText = "总数量";
            AnyListingCount.Name = "AnyListingCount";
            AnyListingCount.ReadOnly = true;
            // 
            // txtStandardProductId
            // 
            txtStandardProductId.Location = new Point(103, 16);
            txtStandardProductId.MaxLength = 50;
            txtStandardProductId.Name = "txtStandardProductId";
            txtStandardProductId.ShowWaterMark = false;
            txtStandardProductId.Size = new Size(203, 21);
            txtStandardProductId.TabIndex = 87;
            txtStandardProductId.WaterMarkColor = Color.Gray;
            txtStandardProductId.WaterMarkText = "";
            txtStandardProductId.KeyDown += new KeyEventHandler(txtStandardProductId_KeyDown);
            // 
            // btnCompetitivePricing
            // 
            btnCompetitivePricing.Location = new Point(319, 14);
            btnCompetitivePricing.Name = "btnCompetitivePricing";
            btnCompetitivePricing.Size = new Size(49, 23);
            btnCompetitivePricing.TabIndex = 104;
            btnCompetitivePricing.Text = "比价";
            btnCompetitivePricing.UseVisualStyleBackColor = true;
            btnCompetitivePricing.Click += new EventHandler(btnCompetitivePricing_Click);
            // 
            // tbnClose
            // 
            tbnClose.Location = new Point(657, 284);
            tbnClose.Name = "tbnClose";
            tbnClose.Size = new Size(75, 23);
            tbnClose.TabIndex = 106;
            tbnClose.Text = "关闭";
            tbnClose.UseVisualStyleBackColor = true;
            tbnClose.Click += new EventHandler(tbnClose_Click);
            // 
            // mytab1
            // 
            mytab1.Controls.Add(tabPage1);
            mytab1.Controls.Add(tabPage2);
            mytab1.Location = new Point(7, 43);
            mytab1.Name = "mytab1";
            mytab1.SelectedIndex = 0;
            mytab1.Size = new Size(725, 235);
            mytab1.TabIndex = 107;
            mytab1.SelectedIndexChanged += new EventHandler(mytab1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(dgvDownloadData);
            tabPage1.Location = new Point(4, 21);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(717, 210);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "ASIN比价结果";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(dgvComprices);
            tabPage2.Location = new Point(4, 21);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(717, 210);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "SKU比价结果";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvComprices
            // 
            dgvComprices.AllowUserToAddRows = false;
            dgvComprices.AllowUserToDeleteRows = false;
            dataGridViewCellStyle3.BackColor = SystemColors.Info;
            dgvComprices.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            dgvComprices.BackgroundColor = SystemColors.Window;
            dgvComprices.BorderStyle = BorderStyle.Fixed3D;
            dgvComprices.CheckBoxColumnVisible = true;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvComprices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvComprices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvComprices.Columns.AddRange(new DataGridViewColumn[] { ListingPrice2, Shipping2, LandedPrice2, NewListingCount2, UsedListingCount2, AnyListingCount2 });
            dgvComprices.Location = new Point(6, 6);
            dgvComprices.Name = "dgvComprices";
            dgvComprices.ReadOnly = true;
            dgvComprices.RowHeadersWidth = 65;
            dgvComprices.RowTemplate.Height = 18;
            dgvComprices.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvComprices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvComprices.Size = new Size(708, 198);
            dgvComprices.TabIndex = 10;
            // 
            // ListingPrice2
            // 
            ListingPrice2.HeaderText = "出售价";
            ListingPrice2.Name = "ListingPrice2";
            ListingPrice2.ReadOnly = true;
          
            // 
            // Shipping2
            // 
            Shipping2.HeaderText = "运费";
            Shipping2.Name = "Shipping2";
            Shipping2.ReadOnly = true;
         
            // 
            // LandedPrice2
            // 
            LandedPrice2.HeaderText = "总价";
            LandedPrice2.Name = "LandedPrice2";
            LandedPrice2.ReadOnly = true;
            
            // 
            // NewListingCount2
            // 
            NewListingCount2.HeaderText = "全新品数量";
            NewListingCount2.Name = "NewListingCount2";
            NewListingCount2.ReadOnly = true;
            // 
            // UsedListingCount2
            // 
            UsedListingCount2.HeaderText = "二手商品数量";
            UsedListingCount2.Name = "UsedListingCount2";
            UsedListingCount2.ReadOnly = true;
            UsedListingCount2.Width = 135;
            // 
            // AnyListingCount2
            // 
            AnyListingCount2.HeaderText = "总数量";
            AnyListingCount2.Name = "AnyListingCount2";
            AnyListingCount2.ReadOnly = true;
            // 
            // CompetitivePricingForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(743, 322);
            Controls.Add(mytab1);
            Controls.Add(tbnClose);
            Controls.Add(btnCompetitivePricing);
            Controls.Add(txtStandardProductId);
            Controls.Add(myLabel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CompetitivePricingForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "商品比价";
            ((ISupportInitialize)dgvDownloadData).EndInit();
            mytab1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ((ISupportInitialize)dgvComprices).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private void tbnClose_Click(object sender, EventArgs e)
        {
            // Closes the window. Query results live only in the grids, so nothing else is kept.
            Close();
        }

        /// <summary>
        /// Also raised whenever the selected tab changes in code, which makes any change to
        /// SelectedIndex a possible trigger for a marketplace query.
        /// </summary>
        private void mytab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab reloads from the identifier given at construction. With none given,
            // switching tabs leaves the grid and text box as they are.
            if (mytab1.SelectedTab == tabPage1)
            {
              
                // With no ASIN from construction, the tab shows what the last button query put in
                // its grid.
                if (!string.IsNullOrEmpty(asin))
                {
                    // Overwrites whatever the user typed with the stored ASIN before querying.
                    this.txtStandardProductId.Text = asin;
                    // false disables the query button, even if the user had been running manual
                    // queries.
                    DoCompetitivePricingForASIN(this.nodeInfoDTO, asin, false);
                }
              
            }
            // A separate check rather than an else branch. Only one tab can be selected, so at
            // most one of the two blocks runs.
            if (mytab1.SelectedTab == tabPage2)
            {
               
                // With no SKU from construction, the SKU grid keeps the rows from any earlier
                // button query.
                if (!string.IsNullOrEmpty(sku))
                {
                    // Overwrites whatever the user typed with the stored SKU before querying.
                    this.txtStandardProductId.Text = sku;
                    // Reloads the SKU grid from the stored SKU and disables the button, the same
                    // as at start-up.
                    DoCompetitivePricingForSKU(this.nodeInfoDTO, sku, false);
                }
              
            }
        }
    }
}
