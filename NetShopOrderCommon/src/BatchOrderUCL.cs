/*
 * A WinForms user control that shows one order's header fields and its product lines, and opens a
 * product page in the browser when a product name is clicked. The constructor's order matters:
 * InitializeComponent creates dgvOrder, BindDgv then adds the named columns, Databind fills rows
 * by looking cells up by those names, and Init loads the header fields and sets shopId and
 * OrderId. Amazon orders get a smaller grid with no image or property column. The click handler
 * reads sysid and shopId to choose how the product URL is built.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using DataUtil;
using System.IO;
using NetShop.Common;
using Renrafen.CommonUtil;
using NetShop.Controls;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.OrderCommon
{
    public partial class BatchOrderUCL : UserControl
    {
        /// <summary>
        /// Set by Init from the order's "shopId" field; the click handler passes it to Geturl for
        /// every system except Amazon.
        /// </summary>
        private int shopId;
        /// <summary>
        /// Kept so the click handler can make the same Amazon-or-other choice that BindDgv and
        /// Databind made from the constructor argument.
        /// </summary>
        private string sysid;
        public BatchOrderUCL(string orderCode,string sysId)
        {
            sysid = sysId;
            InitializeComponent();
            BindDgv(sysId);
            Databind(orderCode,sysId);
            Init(orderCode);
        }

        /// <summary>
        /// Filled by Init from the order's "id" field and returned unchanged by GetOrderId.
        /// </summary>
        int OrderId;
        /// <summary>
        /// 初始化成DataGridView
        /// </summary>
        public void BindDgv(string sysId)
        {
            // cell1 right-aligns the price and count columns, and cell2 left-aligns the product
            // name; both override the centered default style set on the grid.
            DataGridViewCellStyle cell1 = new DataGridViewCellStyle();
            cell1.Alignment = DataGridViewContentAlignment.MiddleRight;
            DataGridViewCellStyle cell2 = new DataGridViewCellStyle();
            cell2.Alignment = DataGridViewContentAlignment.MiddleLeft;

            DataGridViewImageColumn imgColumn = new DataGridViewImageColumn();
            imgColumn.HeaderText = "商品图片";
            imgColumn.Name = "ColumnproductImage";
            imgColumn.Width = 120;
            imgColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            imgColumn.DisplayIndex = 0;

            DataGridViewLinkColumn productNameLink = new DataGridViewLinkColumn();
            productNameLink.HeaderText = "商品名称";
            productNameLink.Name = "ColumnProductName";
            productNameLink.ReadOnly = true;
            productNameLink.Width = 220;
            productNameLink.DisplayIndex = 1;
            productNameLink.DefaultCellStyle = cell2;

            DataGridViewTextBoxColumn productPropretyColumn = new DataGridViewTextBoxColumn();
            productPropretyColumn.HeaderText = "商品属性";
            productPropretyColumn.Name = "ColumnProductProprety";
            productPropretyColumn.ReadOnly = true;
            productPropretyColumn.DisplayIndex = 2;

            DataGridViewTextBoxColumn priceColumn = new DataGridViewTextBoxColumn();
            priceColumn.HeaderText = "单价(元)";
            priceColumn.Name = "ColumnPrice";
            priceColumn.ReadOnly = true;
            priceColumn.DisplayIndex = 3;
            priceColumn.DefaultCellStyle = cell1;

            DataGridViewTextBoxColumn countColumn = new DataGridViewTextBoxColumn();
            countColumn.HeaderText = "数量";
            countColumn.ReadOnly = true;
            countColumn.Name = "ColumnCount";
            countColumn.DisplayIndex = 4;
            countColumn.DefaultCellStyle = cell1;

            // Hidden column that holds each row's "productOnlineKey". The click handler reads it
            // to build the product URL.
            DataGridViewTextBoxColumn productGuidColumn = new DataGridViewTextBoxColumn();
            productGuidColumn.HeaderText = "关键字";
            productGuidColumn.Name = "ColumnProductGUID";
            productGuidColumn.Visible = false;

            // Amazon grids get only the name, price, count and hidden key columns. Databind and
            // the click handler must therefore never touch ColumnproductImage or
            // ColumnProductProprety for Amazon, since those cells do not exist there.
            if (DataConvert.ToInt(sysId) == (int)SysInfoEnum.Amazon)
            {
                dgvOrder.Columns.Add(productNameLink);
                dgvOrder.Columns.Add(priceColumn);
                dgvOrder.Columns.Add(countColumn);
                dgvOrder.Columns.Add(productGuidColumn);
            }
            else
            {
                dgvOrder.Columns.Add(imgColumn);
                dgvOrder.Columns.Add(productNameLink);
                dgvOrder.Columns.Add(productPropretyColumn);
                dgvOrder.Columns.Add(priceColumn);
                dgvOrder.Columns.Add(countColumn);
                dgvOrder.Columns.Add(productGuidColumn);
            }

            // Rows are added by hand in Databind, so automatic column generation is turned off and
            // the empty new-row line is removed.
            this.dgvOrder.AutoGenerateColumns = false;
            this.dgvOrder.AllowUserToAddRows = false;
            this.dgvOrder.RowHeadersVisible = false;
            this.dgvOrder.Rows.Clear();

        }

        private void Databind(string ordercode, string sysId)
        {
            try
            {
                // Single quotes are doubled so the code stays inside the SQL string literal; for
                // example, O'1 becomes O''1. A null code becomes an empty string.
                string sql = string.Format("select * from bill_orderProduct where orderCode = '{0}'", (ordercode ?? string.Empty).Replace("'", "''"));
                DataTable dt = DbUtil.FindDtBySql(sql);
                // FillProductImage adds and fills the "firstImg" column that the image cell reads
                // below. It is skipped for Amazon because that grid has no image column.
                if (DataConvert.ToInt(sysId) != (int)SysInfoEnum.Amazon)
                {
                    FillProductImage(dt);
                }

                foreach (DataRow dr in dt.Rows)
                {
                    // Rows.Add() returns the new row's index, and that row is then filled cell by
                    // cell using the column names from BindDgv.
                    int index = dgvOrder.Rows.Add();
                    DataGridViewRow row = this.dgvOrder.Rows[index];
                    if (DataConvert.ToInt(sysId) != (int)SysInfoEnum.Amazon)
                    {
                        row.Cells["ColumnproductImage"].Value = dr["firstImg"];
                    }

                    row.Cells["ColumnProductName"].Value = dr["productName"].ToString();

                    if (DataConvert.ToInt(sysId) != (int)SysInfoEnum.Amazon)
                    {
                        row.Cells["ColumnProductProprety"].Value = dr["productSellProperty"].ToString();
                    }
                    row.Cells["ColumnPrice"].Value = dr["price"].ToString();
                    row.Cells["ColumnCount"].Value = dr["nums"].ToString();
                    row.Cells["ColumnProductGUID"].Value = dr["productOnlineKey"].ToString();
                }
                // Cleared so no product row shows as selected when the order first appears.
                this.dgvOrder.ClearSelection();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public String GetSellerMessage()
        {
            // Returns the editable seller note without leading or trailing whitespace; it is the
            // only message box that is not read-only.
            return this.txtSellerMessage.Text.Trim().ToString();
        }

        public string GetOrderCode()
        {
            return this.txtOrderCode.Text;
        }

        public int GetOrderId()
        {
            return OrderId;
        }

        public string GetBuyerMsg()
        {
            return this.txtBuyerMessage.Text.Trim();
        }

        private void BatchOrderUCL_Load(object sender, EventArgs e)
        {
            // Selection is cleared again on load, because the grid can select its first row when
            // it is first shown.
            this.dgvOrder.ClearSelection();
        }

        private void Init(string orderCode)
        {
            OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
            // The header text boxes are read-only except the seller message, so these values are
            // shown as loaded.
            Entity entity = controller.GetOrderInfo(orderCode);
            this.txtOrderCode.Text = entity.GetString("orderCode");
            this.txtTradeTime.Text = entity.GetDate("tradeTime", "yyyy-MM-dd HH:mm:ss");
            this.txtBuyerNick.Text = entity.GetString("buyerNick");
            this.txtBuyerMessage.Text = entity.GetString("buyerMessage");
            this.txtSellerMessage.Text = entity.GetString("sellerMessage");
            this.shopId = entity.GetInt("shopId");
            OrderId = entity.GetInt("id");

            DataTable dtOrderProduct = controller.GetOrderProduct(orderCode);
            FillProductImage(dtOrderProduct);

            this.dgvOrder.AutoGenerateColumns = false;
            this.dgvOrder.AutoSize = true;

        }


        /// <summary>
        /// Adds a byte[] "firstImg" column if it is missing. For each row it takes the first
        /// '|'-separated path in "photo", resolves it against the application base directory, and
        /// stores the file's bytes. Rows with a null photo or a missing file keep an empty image.
        /// </summary>
        private void FillProductImage(DataTable table)
        {
            foreach (DataRow drow in table.Rows)
            {
                if (!drow.Table.Columns.Contains("firstImg"))
                {
                    drow.Table.Columns.Add("firstImg", typeof(byte[]));
                }

                if (drow["photo"] == System.DBNull.Value)
                {
                    continue;
                }
                string[] photoPaths = drow["photo"].ToString().Split('|');
                if (photoPaths.Length == 0)
                {
                    continue;
                }
                // For example, a photo value "img/a.jpg|img/b.jpg" loads only BaseDirectory +
                // "img/a.jpg".
                string fileName = AppDomain.CurrentDomain.BaseDirectory + photoPaths[0];
                if (!File.Exists(fileName))
                {
                    continue;
                }
                drow["firstImg"] = File.ReadAllBytes(fileName);
                // This step is reached only for rows whose image file was read, so rows without an
                // image keep an empty property.
                if (string.IsNullOrEmpty(drow["productSellProperty"].ToString()))
                {
                    drow["productSellProperty"] = "-";
                }
            }
        }

        /// <summary>
        /// dgvOrder CellContentClick
        /// </summary>
        private void dgvOrder_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string url=null;
            // Header clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The column is matched by its header text, so this check depends on the text set on
            // the link column in BindDgv.
            if (this.dgvOrder.Columns[e.ColumnIndex].HeaderText == "商品名称")
            {
                if (Renrafen.CommonUtil.DataConvert.ToInt(sysid) == (int)SysInfoEnum.Amazon)
                {
                    string productId = this.dgvOrder.Rows[e.RowIndex].Cells["ColumnProductGUID"].Value.ToString();
                    // The configured value is used as a string.Format pattern; for example,
                    // ".../dp/{0}" with key "B01" gives ".../dp/B01". If the setting is empty, an
                    // empty string is passed to the browser helper.
                    url = SysConfig.GetSysConfig("Url", "Amazon", "OrderProductUrl");
                    string replaceUrl = string.Empty;
                    if (!string.IsNullOrEmpty(url))
                    {
                        replaceUrl = string.Format(url, productId);
                    }
                    Common.CommonMethod.OpenUrlUseDefaultBrowser(replaceUrl);
                    return;
                }
                else
                {
                    // For non-Amazon rows the hidden key is passed to Geturl, which puts it in
                    // place of a placeholder in the system's "orderProductUrl" template.
                    string tradeid = this.dgvOrder.Rows[e.RowIndex].Cells["ColumnProductGUID"].Value.ToString();
                    url = Geturl(shopId, tradeid);
                    Common.CommonMethod.OpenUrlUseDefaultBrowser(url);
                }
            }
        }

        /// <summary>
        /// Looks up the shop's sysId, then that system's "orderProductUrl", and puts the key in
        /// place of "{onlineKey}" for a sysId of 6 and of "{tradeId}" for the others. For example,
        /// "item?id={tradeId}" with key "A1" gives "item?id=A1".
        /// </summary>
        public string Geturl(int shopId, string productGUID)
        {
            string url = "";
            // The shop row gives the system id, and that system's row holds the URL template, so
            // two lookups by key are needed.
            Entity shopEntity = new Entity("sys_shop").FindByKey(shopId);
            int sysId = shopEntity.GetInt("sysId");
            Entity sysEntity = new Entity("sys_sysInfo").FindByKey(sysId);
            url = sysEntity.GetString("orderProductUrl");
            // If the template lacks the chosen placeholder, Replace returns it unchanged.
            url = url.Replace(sysId == (int)SysInfoEnum.Pinju ? "{onlineKey}" : "{tradeId}", productGUID);
            return url;
        }


    }
}
