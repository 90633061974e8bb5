/*
 * Checks whether each given product has an image online and shows the outcome in a read-only grid.
 * The constructor collects distinct ASINs and maps each one to the first entity that carries it.
 * For a single item with no stored key, the ASIN comes from a competitive-pricing request for its
 * seller SKU. The ASINs are split into batches of ten and handed, with the shop id, to a
 * product-list controller run through a wait form, whose first result entry is taken as an
 * ASIN-to-URL map. The grid is then filled from that map, and each row whose URL is non-empty has
 * its image link saved through the same controller.
 */
using DataUtil;
using NetShop.Amazon;
using NetShop.Client.Controller;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShop.Synch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NetShop.Client
{
    public class AmazonCheckPicForm : Form
    {
        List<Entity> entSpItemList = new List<Entity>();
        /// <summary>
        /// Distinct ASINs in the order first seen; DoGetMatchingProduct splits this list into
        /// batches.
        /// </summary>
        List<string> codeList = new List<string>();
        /// <summary>
        /// Maps each ASIN to the first entity that carried it; its keys decide which rows the grid
        /// shows.
        /// </summary>
        Dictionary<string, Entity> dicCodeAndEnt = new Dictionary<string, Entity>();

        /// <summary>
        /// Used only by DoCompetitivePricingForSKU for the single-item lookup.
        /// </summary>
        private AmazonGetProductData amazonGetProductData = new AmazonGetProductData();

        /// <summary>
        /// Maps ASIN to image URL. DoGetMatchingProduct replaces it only when the run returns a
        /// result, and BandingGrid reads it.
        /// </summary>
        private Dictionary<string, string> dicasinAndUrl = new Dictionary<string, string>();
        private int shopId;
        /// <summary>
        /// One instance serves two roles: it is the task the wait form runs, and it saves image
        /// links for rows that have one.
        /// </summary>
        private AmazonProductListController productListController;

        private IContainer components;
        private MyDataGridViewWithCheckBox dgvDownloadData;
        private MyButton tbnClose;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn sku;
        private DataGridViewTextBoxColumn asin;
        private DataGridViewTextBoxColumn result;

        public AmazonCheckPicForm(List<Entity> list, int shopId)
        {
            this.InitializeComponent();
            this.Icon = NetShop.OperateUtil.LoginOnLine.GetIcon();
            this.productListController = new AmazonProductListController();

            this.entSpItemList = list;
            this.shopId = shopId;

            // Only a single item with an empty "onlinekey" gets its ASIN looked up through the
            // pricing call; with several items each key is read as stored under "onlineKey",
            // without a lookup.
            if (list.Count == 1 && string.IsNullOrEmpty(list[0].GetString("onlinekey")))
            {
                // When no ASIN is found the lookup returns null, which becomes an empty string so
                // the item still gets a key and a grid row.
                string asin = this.GetResultData(list[0].GetString("code"), shopId) ?? string.Empty;
                if (!this.codeList.Contains(asin))
                {
                    this.codeList.Add(asin);
                }
                if (!this.dicCodeAndEnt.ContainsKey(asin))
                {
                    this.dicCodeAndEnt.Add(asin, list[0]);
                }
            }
            else
            {
                foreach (Entity ent in list)
                {
                    string asin = ent.GetString("onlineKey");
                    // Repeated keys are kept once. The dictionary keeps the first entity for a
                    // key, so later items sharing that key get no row.
                    if (!this.codeList.Contains(asin))
                    {
                        this.codeList.Add(asin);
                    }
                    if (!this.dicCodeAndEnt.ContainsKey(asin))
                    {
                        this.dicCodeAndEnt.Add(asin, ent);
                    }
                }
            }

            // This must run before BandingGrid, because the grid reads dicasinAndUrl to decide
            // each row's result.
            this.DoGetMatchingProduct();
            this.BandingGrid();
        }

        /// <summary>
        /// Adds one row per distinct ASIN, in the dictionary's key order. Each row is filled from
        /// the entity mapped to that ASIN, and its result comes from dicasinAndUrl.
        /// </summary>
        private void BandingGrid()
        {
            foreach (string value in this.dicCodeAndEnt.Keys)
            {
                // Rows.Add() appends an empty row and returns its index, which is then used to
                // reach the new row's cells.
                int index = this.dgvDownloadData.Rows.Add();
                DataGridViewRow row = this.dgvDownloadData.Rows[index];

                // Cells are addressed by column name, so these names must match the Name values
                // set in InitializeComponent.
                row.Cells["id"].Value = this.dicCodeAndEnt[value].GetInt("id");
                row.Cells["name"].Value = this.dicCodeAndEnt[value].GetString("name");
                row.Cells["sku"].Value = this.dicCodeAndEnt[value].GetString("code");
                
                row.Cells["asin"].Value = value;
                // A missing ASIN and an empty URL both count as no image online.
                if (this.dicasinAndUrl.ContainsKey(value))
                {
                    if (!string.IsNullOrEmpty(dicasinAndUrl[value]))
                    {
                        row.Cells["result"].Value = "线上有图片";
                        // The image link is saved only for a non-empty URL, and at most once per
                        // distinct ASIN.
                        this.productListController.SaveSpPic(dicCodeAndEnt[value].GetInt("id"), dicasinAndUrl[value]);

                    }
                    else
                    {
                        row.Cells["result"].Value = "线上无图片，需重新上传图片";
                    }
                }
                else
                {
                    row.Cells["result"].Value = "线上无图片，需重新上传图片";
                }
            }
            dgvDownloadData.SortRowHeaderIndex();
        }

        /// <summary>
        /// Returns the first marketplace ASIN found in the results, or null if no result carries
        /// one.
        /// </summary>
        private string GetResultData(string code, int shopId)
        {
            // Fetches the pricing results for one SKU and stops at the first product whose
            // identifiers include a marketplace ASIN.
            List<MarketplaceWebServiceProducts.Model.GetCompetitivePricingForSKUResult> resultList = DoCompetitivePricingForSKU(code, shopId);
            foreach (MarketplaceWebServiceProducts.Model.GetCompetitivePricingForSKUResult result in resultList)
            {
                if (result.IsSetProduct())
                {
                    MarketplaceWebServiceProducts.Model.Product menProduct = result.Product;
                    if (menProduct.IsSetIdentifiers() && menProduct.Identifiers.IsSetMarketplaceASIN())
                    {
                        return menProduct.Identifiers.MarketplaceASIN.ASIN;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Splits codeList into batches, runs the controller through a wait form with them, and
        /// keeps the map the run returns.
        /// </summary>
        private void DoGetMatchingProduct()
        {
            List<List<string>> pageList = new List<List<string>>();
            // Holds the batch being filled; a fresh list follows each closed batch, so no two
            // batches are the same list object.
            List<string> oneList = new List<string>();
            for (int i = 0; i < this.codeList.Count; i++)
            {
                // A batch closes every tenth code or at the last one. For example, 23 codes close
                // at indexes 9, 19 and 22, giving batches of 10, 10 and 3. With no codes, pageList
                // stays empty.
                if ((i + 1) % 10 == 0 || i == this.codeList.Count - 1)
                {
                    oneList.Add(this.codeList[i]);
                    pageList.Add(oneList);
                    oneList = new List<string>();
                }
                else
                {
                    oneList.Add(this.codeList[i]);
                }
            }

            // The controller is set up here, before BeginExc, because this same instance is what
            // the wait form runs.
            this.productListController.ExcCode = "CheckPicOfAmazon";
            this.productListController.ExcText = "图片检测";
            this.productListController.ExcName = "图片检测";
            this.productListController.CurOpereateInfo = "正在进行图片检测，请稍候";
            this.productListController.MaxProgress = 100;
            this.productListController.AutoChangeProgerss = true;
            this.productListController.TimerInterval = 100;
            WaitExcFinishForm exc = new WaitExcFinishForm();
            // The run receives one object array, with the list of batches at index 0 and the shop
            // id at index 1.
            object[] objDataList = new object[2];
            objDataList[0] = pageList;
            objDataList[1] = this.shopId;
            exc.BeginExc(this.productListController, objDataList);

            // The outcome is read from exc.Tag once BeginExc returns.
            ExcResult result = exc.Tag as ExcResult;
            // With no result, dicasinAndUrl keeps its previous value, which starts empty, so every
            // row reports no image.
            if (result == null || result.ResultList == null || result.ResultList.Count <= 0)
            {
                return;
            }
            // The first result entry is read as a map from ASIN to image URL.
            this.dicasinAndUrl = result.ResultList[0] as Dictionary<string, string>;
        }


        /// <summary>
        /// Builds a competitive-pricing request for one seller SKU, using the credentials of the
        /// current user's shop.
        /// </summary>
        private List<MarketplaceWebServiceProducts.Model.GetCompetitivePricingForSKUResult> DoCompetitivePricingForSKU(string code, int shopId)
        {
            // Single quotes are doubled because the user name is placed inside a quoted SQL
            // literal. shopId is an int, so it is formatted as a number.
            string userName = (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''");
            // Fetches the shop row that is not deleted, belongs to the logged-in user and has this
            // id. The token built from it supplies the marketplace and seller ids for the request.
            Entity entShop = new Entity("sys_Shop").GetFirstByWhere(string.Format("isDelete=0 and renrafenUserName = '{0}' and id = {1}", userName, shopId));
            AmazonToken tokenN = AmazonTokenBuilderFactory.BuilderAmazonToken(entShop);
            MarketplaceWebServiceProducts.Model.GetCompetitivePricingForSKURequest request = new MarketplaceWebServiceProducts.Model.GetCompetitivePricingForSKURequest();
            request.MarketplaceId = tokenN.MarketplaceId;
            request.SellerId = tokenN.MerchantId;
            List<string> skuList = new List<string>();
            // Each request asks about exactly one seller SKU.
            skuList.Add(code); 
            MarketplaceWebServiceProducts.Model.SellerSKUListType skutype = new MarketplaceWebServiceProducts.Model.SellerSKUListType();
            skutype.SellerSKU = skuList;
            request.SellerSKUList = skutype;
            List<MarketplaceWebServiceProducts.Model.GetCompetitivePricingForSKUResult> rList = null;
            // Returns the result list as the data call gives it; GetResultData walks this list.
            rList = this.amazonGetProductData.GetCompetitivePricingForSKU(request, tokenN);
            return rList;
        }

        private void tbnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container's components only when called with disposing set, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and the Close button. The id column is hidden but still holds each row's
        /// entity id. The column Name values set here are the keys BandingGrid uses to fill cells,
        /// so renaming one breaks that lookup.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dgvDownloadData = new MyDataGridViewWithCheckBox();
            this.tbnClose = new MyButton();
            this.id = new DataGridViewTextBoxColumn();
            this.name = new DataGridViewTextBoxColumn();
            this.sku = new DataGridViewTextBoxColumn();
            this.asin = new DataGridViewTextBoxColumn();
            this.result = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dgvDownloadData).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDownloadData
            // 
            this.dgvDownloadData.AllowUserToAddRows = false;
            this.dgvDownloadData.AllowUserToDeleteRows = false;
            alternatingStyle.BackColor = SystemColors.Info;
            this.dgvDownloadData.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvDownloadData.BackgroundColor = SystemColors.Window;
            this.dgvDownloadData.BorderStyle = BorderStyle.Fixed3D;
            this.dgvDownloadData.CheckBoxColumnVisible = true;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDownloadData.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvDownloadData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDownloadData.Columns.AddRange(new DataGridViewColumn[] {
                this.id,
                this.name,
                this.sku,
                this.asin,
                this.result});
            this.dgvDownloadData.Location = new Point(1, 12);
            this.dgvDownloadData.Name = "dgvDownloadData";
            this.dgvDownloadData.ReadOnly = true;
            this.dgvDownloadData.RowHeadersWidth = 65;
            this.dgvDownloadData.RowTemplate.Height = 18;
            this.dgvDownloadData.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgvDownloadData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDownloadData.Size = new Size(660, 261);
            this.dgvDownloadData.TabIndex = 10;
            // 
            // tbnClose
            // 
            this.tbnClose.Location = new Point(577, 281);
            this.tbnClose.Name = "tbnClose";
            this.tbnClose.Size = new Size(75, 23);
            this.tbnClose.TabIndex = 108;
            this.tbnClose.Text = "关闭";
            this.tbnClose.UseVisualStyleBackColor = true;
            this.tbnClose.Click += new EventHandler(this.tbnClose_Click);
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // name
            // 
            this.name.HeaderText = "商品名称";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 235;
            // 
            // sku
            // 
            this.sku.HeaderText = "卖家sku";
            this.sku.Name = "sku";
            this.sku.ReadOnly = true;
            // 
            // asin
            // 
            this.asin.HeaderText = "ASIN";
            this.asin.Name = "asin";
            this.asin.ReadOnly = true;
            // 
            // result
            // 
            this.result.HeaderText = "检测结果";
            this.result.Name = "result";
            this.result.ReadOnly = true;
            this.result.Width = 135;
            // 
            // AmazonCheckPicForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 314);
            this.Controls.Add(this.tbnClose);
            this.Controls.Add(this.dgvDownloadData);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmazonCheckPicForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "商品图片检测";
            ((ISupportInitialize)this.dgvDownloadData).EndInit();
            this.ResumeLayout(false);
        }
    }
}
