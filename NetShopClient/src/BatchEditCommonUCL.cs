/*
 * Shows a batch edit of one product field and saves it. The constructor takes the products, the
 * system type, the shop id and the edit type. InitializeControls then places the matching editor
 * control on the tab page, and BindGrid fills one grid row per product with its current value.
 * Preview and Save both go through TrySave, which hands a fresh copy of the product list to that
 * editor. BindEditedValue then writes the edited values into the grid and colours the rows that
 * failed the check. Save removes those failed products, runs the save through the controller and
 * reports failures. When the user chooses to retry, it narrows the grid and the list to the failed
 * products.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Controls;
using DataUtil;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Common;
using NetShopEngine;
using NetShop.Amazon;

namespace NetShop.Client
{
    public partial class BatchEditCommonUCL : BaseUC, IBatchEditUCL
    {
        /// <summary>
        /// Runs the save inside Save and looks up after-sale records for GetAfterSaleName. Save
        /// sets its ExcCode, ExcText, ExcName and CurOpereateInfo before each run.
        /// </summary>
        BatchEditController batchEditController;
        /// <summary>
        /// The editor control that InitializeControls picks for the system and edit type. TrySave
        /// and Reset call into it, and so does the Ralsavel on-sell step in BindGrid. It stays
        /// unassigned when the system/type pair matches no case in InitializeControls.
        /// </summary>
        IBatchEditCommonUCL batchEditUCL;

        /// <summary>
        /// The caller's list, held by reference. BindGrid removes the products it filters out,
        /// RemoveSavedDatas removes the ones that saved, and TrySave clones it for every attempt.
        /// Those removals therefore also change the list the caller passed in.
        /// </summary>
        IList<EntityCustom> lstBatchEditInfo;
        /// <summary>
        /// 系统类型
        /// </summary>
        SysInfoEnum sysInfo;
        /// <summary>
        /// ShopId
        /// </summary>
        int shopId;
        /// <summary>
        /// 批量修改类型
        /// </summary>
        BatchEditTypeEnum batchEditType;

        /// <summary>
        /// 批量修改信息(在修改的时候会修改其中的值(在保存值的时候需要lstBatchEditInfo))
        /// </summary>
        IList<EntityCustom> lstBatchEditInfo_Copy;

        /// <summary>
        /// 验证不通过的IDs
        /// </summary>
        List<int> lstCheckFailIds;

        /// <summary>
        /// Text returned by the editor's TrySave. Preview and Save show it in lblError, GetMsg puts
        /// it inside the retry prompt, and Save searches it for the needPay marker.
        /// </summary>
        string checkResult;
        /// <summary>
        /// Holds the same value as batchEditType, because the constructor assigns both. Save and
        /// the first switch in GetMsg read this field, while the other methods read batchEditType.
        /// </summary>
        BatchEditTypeEnum typeName;
        /// <summary>
        /// Shop id taken from the first product's "shopid" column. It stays 0 for an empty list.
        /// Only EditShipWayUCL and EditShopCategoryUCL receive it. The separate shopId parameter
        /// goes to EditAfterSaleUCL and to GetAfterSaleName.
        /// </summary>
        int shopid = 0;

        public BatchEditCommonUCL(IList<EntityCustom> lstBatchEditInfo, SysInfoEnum sysInfo, int shopId, BatchEditTypeEnum batchEditType)
        {
            // The designer controls must exist before anything below touches lblError, the grid
            // columns or tabPageEdit.
            InitializeComponent();
            batchEditController = new BatchEditController();
            this.lstBatchEditInfo = lstBatchEditInfo;
            this.sysInfo = sysInfo;
            this.shopId = shopId;
            // Replaces the placeholder text that the designer puts on the error label, so nothing
            // shows until a preview or save sets a message.
            lblError.Text = string.Empty;
            this.typeName = batchEditType;
            this.batchEditType = batchEditType;
            // This runs before InitializeControls because the shipping-way and shop-category
            // editors are built with shopid. If the list is empty, shopid keeps its initial 0.
            if (lstBatchEditInfo.Count > 0)
            {
                shopid = DataConvert.ToInt(lstBatchEditInfo[0]["shopid"]);
            }
            // The columns are reached by position in the designer's AddRange order: 0 is product
            // name, 1 is current value, 2 is edited value and 3 is the hidden product id. A name
            // edit hides only the current value.
            if (batchEditType == BatchEditTypeEnum.EditName)
            {
                dgvPrdList.Columns[1].Visible = false;
            }
            else if(batchEditType == BatchEditTypeEnum.EditScrapage)
            {
                // A food-related edit hides both value columns, and BindGrid writes no current
                // value for it.
                dgvPrdList.Columns[1].Visible = false;
                dgvPrdList.Columns[2].Visible = false;
            }

            // The editor has to exist before BindGrid, which calls into the on-sell editor for
            // Ralsavel.
            InitializeControls();
            BindGrid();
        }

        /// <summary>
        /// Clears the row that the grid selects by default, so no product looks selected when the
        /// control first shows.
        /// </summary>
        private void BatchEditCommonUCL_Load(object sender, EventArgs e)
        {
            dgvPrdList.ClearSelection();
        }

        /// <summary>
        /// 初始化空间
        /// </summary>
        private void InitializeControls()
        {
            // Amazon uses its own set of editors. Types that both branches handle, such as name,
            // price, quantity, category and condition, reuse the same editor classes. In every
            // case the editor gets the system type, and the tab caption names the field being
            // edited.
            if (sysInfo == SysInfoEnum.Amazon)
            {
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.EditName:
                        tabPageEdit.Text = "名称";
                        batchEditUCL = new EditNameUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditPrice:
                        tabPageEdit.Text = "价格";
                        batchEditUCL = new EditPriceUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditAmazonBargainPrice:
                        tabPageEdit.Text = "特价";
                        batchEditUCL = new AmazonEditBargainPriceUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditNums:
                        tabPageEdit.Text = "数量";
                        batchEditUCL = new EditNumsUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditSortId:
                        tabPageEdit.Text = "类目修改";
                        batchEditUCL = new EditSysSortUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditShippingMethod:
                        tabPageEdit.Text = "配送方式";
                        batchEditUCL = new AmazonEditShippingMethodUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditNewOrOld:
                        tabPageEdit.Text = " 新旧程度";
                        batchEditUCL = new EditNewOrOld(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditContent:
                        tabPageEdit.Text = " 商品描述";
                        batchEditUCL = new AmazonEditContentUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditManufacturer:
                        tabPageEdit.Text = "制造商";
                        batchEditUCL = new AmazonEditManufacturerUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditSKU:
                        tabPageEdit.Text = "卖家SKU";
                        batchEditUCL = new AmazonEditProductCodeUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditProvenance:
                        tabPageEdit.Text = "原产地";
                        batchEditUCL = new AmazonEditProvenanceUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditRecommendShopSort:
                        tabPageEdit.Text = "推荐分类";
                        batchEditUCL = new AmazonEditRecommendShopSortUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.SpecialPriceStartOrEndDate:
                        tabPageEdit.Text = "特价及特价日期";
                        batchEditUCL = new AmazonEditSpecialPriceOfStartOrEndUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Covers every system other than Amazon. A few cases make a system-specific choice
                // later: Jinpai in BindGrid's category case and BindMessage, and Ralsavel in the
                // on-sell handling.
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.EditName:
                        tabPageEdit.Text = "名称";
                        batchEditUCL = new EditNameUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;

                    case BatchEditTypeEnum.EditPrice:
                        tabPageEdit.Text = "价格";
                        batchEditUCL = new EditPriceUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditProductCode:
                        tabPageEdit.Text = "商家编码";
                        batchEditUCL = new EditProductCodeUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditNums:
                        tabPageEdit.Text = "数量";
                        batchEditUCL = new EditNumsUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditOnSell:
                        tabPageEdit.Text = "上架时间";
                        batchEditUCL = new EditOnSellUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditValidDate:
                        tabPageEdit.Text = "有效期";
                        batchEditUCL = new EditValidDateUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditAddress:
                        tabPageEdit.Text = "所在地";
                        batchEditUCL = new EditAddressUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditNewOrOld:
                        tabPageEdit.Text = " 新旧程度";
                        batchEditUCL = new EditNewOrOld(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditSellType:
                        tabPageEdit.Text = "出售方式";
                        batchEditUCL = new EditSellType(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditShipFast:
                        tabPageEdit.Text = "快递邮费";
                        batchEditUCL = new EditShipFast(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditShipEMS:
                        tabPageEdit.Text = "EMS邮费";
                        batchEditUCL = new EditShipEMS(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditShipSlow:
                        tabPageEdit.Text = "平邮邮费";
                        batchEditUCL = new EditShipSlow(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditPriceRise:
                        tabPageEdit.Text = "加价程度";
                        batchEditUCL = new EditPriceRise(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditSortId:
                        tabPageEdit.Text = "类目修改";
                        batchEditUCL = new EditSysSortUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditShipWay:
                        tabPageEdit.Text = "运费承担";
                        // The shipping-way editor is built with shopid, the value read from the
                        // first product row, not with the shopId argument of the constructor.
                        batchEditUCL = new EditShipWayUCL(sysInfo,shopid);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditShopCategory:
                        tabPageEdit.Text = "自定义分类";
                        // The shop-category editor also gets the shopid read from the first
                        // product row.
                        batchEditUCL = new EditShopCategoryUCL(sysInfo,shopid);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditAuctionPoint:
                        tabPageEdit.Text = "返点比例";
                        batchEditUCL = new EditAuctionPointUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditStock:
                        tabPageEdit.Text = "库存计数";
                        batchEditUCL = new EidtSubStockUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditAfter:
                        tabPageEdit.Text = "售后说明";
                        // The after-sale editor is built with the shopId passed to the
                        // constructor. GetAfterSaleName uses that same value to resolve names in
                        // the grid.
                        batchEditUCL = new EditAfterSaleUCL(sysInfo,shopId);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;
                    case BatchEditTypeEnum.EditScrapage:
                        tabPageEdit.Text = "食品相关";
                        batchEditUCL = new EditFoodSecurityUCL(sysInfo);
                        tabPageEdit.Controls.Add(batchEditUCL as UserControl);
                        break;

                    default:
                        break;
                }
            }
        }  

        /// <summary>
        /// 绑定列表
        /// </summary>
        private void BindGrid()
        {
            // row and rowIndex are reused for each new grid row. In the ungrouped branch a row is
            // always added first and removed again if its product is filtered out.
            DataGridViewRow row = null;
            int rowIndex = 0;

            // nCount counts products dropped because their state is not 2. nIntegrityCount counts
            // Amazon products dropped for incomplete information. BindMessage receives both
            // counts.
            int nCount = 0;
            int nIntegrityCount = 0;
            // Begins true and is cleared by any on-sell product in state 2. Only the on-sell
            // branch changes it.
            bool isNotifyKuaiJi = true;

            // Collects the entities whose rows were removed, so they can also be taken out of
            // lstBatchEditInfo after the loop.
            List<DataUtil.EntityCustom> lstNotExist = new List<EntityCustom>();

            // Price, quantity and merchant code may have several entries with the same "id". These
            // are grouped, and each group becomes a single grid row.
            if (batchEditType == BatchEditTypeEnum.EditPrice || batchEditType == BatchEditTypeEnum.EditNums || batchEditType == BatchEditTypeEnum.EditProductCode)
            {
                // Maps each id to its entries in list order. A fresh lstInfo is created on each
                // pass but is only stored when the id is seen for the first time.
                Dictionary<int, List<EntityCustom>> dctPriceInfo = new Dictionary<int, List<EntityCustom>>();
                foreach (EntityCustom entity in lstBatchEditInfo)
                {
                    List<EntityCustom> lstInfo = new List<EntityCustom>();
                    if (dctPriceInfo.ContainsKey(entity.GetInt("id")))
                    {
                        dctPriceInfo[entity.GetInt("id")].Add(entity);
                    }
                    else
                    {
                        lstInfo.Add(entity);
                        dctPriceInfo.Add(entity.GetInt("id"), lstInfo);
                    }
                }
                // For price, the row shows the lowest value among the first entry's "price" and
                // the "sellprice" of every entry that has an "itemId". For example, a price of 100
                // with item prices of 90 and 120 shows 90. BindEditedValue repeats this rule on
                // the copy to fill the edited value.
                if (batchEditType == BatchEditTypeEnum.EditPrice)
                {
                    foreach (int id in dctPriceInfo.Keys)
                    {
                        rowIndex = dgvPrdList.Rows.Add();
                        row = dgvPrdList.Rows[rowIndex];
                        if (dctPriceInfo[id].Count > 0)
                        {
                            decimal price = DataConvert.ToDecimal(dctPriceInfo[id][0]["price"]);
                            foreach (EntityCustom entity in dctPriceInfo[id])
                            {
                                // Entries without an itemId do not take part in the minimum. Their
                                // sellprice is never read.
                                if (!string.IsNullOrEmpty(entity.GetString("itemId")))
                                {
                                    if(DataConvert.ToDecimal(entity["sellprice"])<price)
                                    {
                                        price = DataConvert.ToDecimal(entity["sellprice"]);
                                    }
                                }
                            }
                            row.Cells["prdName"].Value = dctPriceInfo[id][0].GetString("name");
                            row.Cells["prdId"].Value = dctPriceInfo[id][0].GetString("id");
                            row.Cells["currentValue"].Value = price;
                        }
                    }
                }
                else if (batchEditType == BatchEditTypeEnum.EditNums)
                {
                    // Quantities are combined in list order. An entry without an itemId sets the
                    // total to its "nums", and an entry with an itemId adds its "sellNums". For
                    // example, nums 10 followed by two items of 3 and 4 gives 17. If the items
                    // come first, the base entry overwrites their sum: 3, then 10, then +4 gives
                    // 14.
                    foreach (int id in dctPriceInfo.Keys)
                    {
                        rowIndex = dgvPrdList.Rows.Add();
                        row = dgvPrdList.Rows[rowIndex];
                        if (dctPriceInfo[id].Count > 0)
                        {
                            int nums = 0;
                            foreach (EntityCustom entity in dctPriceInfo[id])
                            {
                                if (string.IsNullOrEmpty(entity.GetString("itemId")))
                                {
                                    nums = entity.GetInt("nums");
                                }
                                else
                                {
                                    nums += entity.GetInt("sellNums");
                                }
                            }
                            row.Cells["prdName"].Value = dctPriceInfo[id][0].GetString("name");
                            row.Cells["prdId"].Value = dctPriceInfo[id][0].GetString("id");
                            row.Cells["currentValue"].Value =nums;
                        }
                    }
                }
                else if (batchEditType == BatchEditTypeEnum.EditProductCode)
                {
                    // The merchant code shown is the "code" of the first entry in each group.
                    // Codes on the other entries with the same id are not displayed.
                    foreach (int id in dctPriceInfo.Keys)
                    {
                        rowIndex = dgvPrdList.Rows.Add();
                        row = dgvPrdList.Rows[rowIndex];
                        if (dctPriceInfo[id].Count > 0)
                        {
                            row.Cells["prdName"].Value = dctPriceInfo[id][0].GetString("name");
                            row.Cells["prdId"].Value = dctPriceInfo[id][0].GetString("id");
                            row.Cells["currentValue"].Value = dctPriceInfo[id][0].GetString("code");
                        }
                    }
                }
            }
            else
            {
                // Every other edit type gets one row per entity, in list order, with no grouping
                // by id.
                foreach (EntityCustom entity in lstBatchEditInfo)
                {
                    rowIndex = dgvPrdList.Rows.Add();
                    row = dgvPrdList.Rows[rowIndex];

                    if (sysInfo == SysInfoEnum.Amazon)
                    {
                        // Amazon products that are not in state 2 and whose integrity is 0 or less
                        // are dropped from the grid and counted in nIntegrityCount. The
                        // special-price-with-dates edit skips this filter. Because it runs before
                        // the switch, only products that pass it reach the SKU state check below.
                        if (entity.GetInt("state") != 2 && entity.GetInt("integrity") <= 0 && batchEditType != BatchEditTypeEnum.SpecialPriceStartOrEndDate)
                        {
                            nIntegrityCount++;
                            lstNotExist.Add(entity);
                            // The row was added before the decision, so it is removed again. The
                            // entity goes to lstNotExist, and the loop skips the switch for it.
                            dgvPrdList.Rows.Remove(row);
                            continue;
                        }
                        switch (batchEditType)
                        {
                            case BatchEditTypeEnum.EditName:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("name");
                                break;

                            case BatchEditTypeEnum.EditNewOrOld:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("enumItemName");
                                break;
                            case BatchEditTypeEnum.EditSortId:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("sysSortName");
                                break;
                            case BatchEditTypeEnum.EditContent:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("content");
                                break;
                            case BatchEditTypeEnum.EditAmazonBargainPrice:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("saleprice");
                                break;
                            case BatchEditTypeEnum.EditShippingMethod:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");

                                // A new BaseController loads the shipping-method enum table for
                                // every row. The product's trimmed "fulfillment" value is matched
                                // against the table's "value" column.
                                DataTable shippingMethod =
                                    new BaseController().GetEnumDt("psfs", 5);
                                DataRow[] shippingMethodRows = null;
                                string ShippingMethodValue = entity.GetString("fulfillment").Trim();
                                if (!string.IsNullOrEmpty(ShippingMethodValue))
                                {
                                    // Single quotes are doubled because the value sits inside a
                                    // quoted literal of a DataTable filter expression. Without
                                    // this, a value containing a quote would break the expression.
                                    shippingMethodRows = shippingMethod.Select("value='" + ShippingMethodValue.Replace("'", "''") + "'");
                                    if (shippingMethodRows.Length > 0)
                                    {
                                        // The display name is written back into the entity held by
                                        // lstBatchEditInfo, so later clones carry it. When the
                                        // value is not empty but has no match, any earlier
                                        // enumItemName is kept as it was.
                                        entity["enumItemName"] = shippingMethodRows[0]["enumItemName"].ToString();
                                    }
                                }
                                else
                                {
                                    entity["enumItemName"] = string.Empty;
                                }
                                row.Cells["currentValue"].Value = entity["enumItemName"];
                                break;
                            case BatchEditTypeEnum.EditManufacturer:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("manufacturer");
                                break;
                            case BatchEditTypeEnum.EditSKU:
                                // For Amazon, the seller SKU can only be edited in state 2. Other
                                // products are dropped, and nCount drives the matching note in
                                // BindMessage.
                                if (entity.GetInt("state") == 2)//在售
                                {
                                    row.Cells["prdName"].Value = entity.GetString("name");
                                    row.Cells["prdId"].Value = entity.GetString("id");
                                    row.Cells["currentValue"].Value = entity.GetString("code");
                                }
                                else
                                {
                                    nCount += 1;
                                    lstNotExist.Add(entity);
                                    dgvPrdList.Rows.Remove(row);
                                }
                                break;
                            case BatchEditTypeEnum.EditProvenance:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");

                                // Same lookup as the shipping method, but against the
                                // origin-country enum table and the product's "countryoforigin"
                                // value. The resolved name is written back into "enumItemName".
                                DataTable provenance =
                                    new BaseController().GetEnumDt("ycd", 5);
                                DataRow[] provenanceRows = null;
                                string provenanceValue = entity.GetString("countryoforigin").Trim();
                                if (!string.IsNullOrEmpty(provenanceValue))
                                {
                                    provenanceRows = provenance.Select("value='" + provenanceValue.Replace("'", "''") + "'");
                                    if (provenanceRows.Length > 0)
                                    {
                                        entity["enumItemName"] = provenanceRows[0]["enumItemName"].ToString();
                                    }
                                }
                                else
                                {
                                    entity["enumItemName"] = string.Empty;
                                }
                                row.Cells["currentValue"].Value = entity.GetString("enumItemName");
                                break;
                            case BatchEditTypeEnum.EditRecommendShopSort:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                // Joins the two recommended category names with a comma. "A" and
                                // "B" give "A,B", only the second gives "B", and neither gives an
                                // empty cell.
                                string sortName = string.Empty;
                                if (!string.IsNullOrEmpty(entity.GetString("browsenodename1")))
                                {
                                    sortName = entity.GetString("browsenodename1");
                                }
                                if (!string.IsNullOrEmpty(entity.GetString("browsenodename2")))
                                {
                                    if (!string.IsNullOrEmpty(sortName))
                                    {
                                        sortName = sortName + "," + entity.GetString("browsenodename2");
                                    }
                                    else
                                    {
                                        sortName = entity.GetString("browsenodename2");
                                    }
                                }
                                row.Cells["currentValue"].Value = sortName;
                                break;
                            case BatchEditTypeEnum.SpecialPriceStartOrEndDate:
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                // The current value shows only when sale price, start date and end
                                // date are all present. The format is the price, "&", the start
                                // date, "/", and the end date. ToShortDateString formats the dates
                                // in the current culture.
                                if (!string.IsNullOrEmpty(entity.GetString("salepricebegindate")) && !string.IsNullOrEmpty(entity.GetString("salepriceenddate")) && !string.IsNullOrEmpty(entity.GetString("saleprice")))
                                {
                                    row.Cells["currentValue"].Value = entity.GetString("saleprice")
                                    + "&" + entity.GetDate("salepricebegindate").ToShortDateString()
                                    + "/" + entity.GetDate("salepriceenddate").ToShortDateString();
                                }
                                else
                                {
                                    row.Cells["currentValue"].Value = string.Empty;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (batchEditType)
                        {
                        case BatchEditTypeEnum.EditName:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            row.Cells["currentValue"].Value = entity.GetString("name");
                            break;

                        case BatchEditTypeEnum.EditNewOrOld:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            row.Cells["currentValue"].Value = entity.GetString("enumItemName");
                            break;
                        case BatchEditTypeEnum.EditSortId:
                            // On Jinpai a category change is only allowed in state 2. Products in
                            // other states are removed and counted in nCount. On every other
                            // system all products are listed.
                            if (sysInfo ==SysInfoEnum.Jinpai)
                            {
                                if (entity.GetInt("state") == 2)//在售
                                {
                                    row.Cells["prdName"].Value = entity.GetString("name");
                                    row.Cells["prdId"].Value = entity.GetString("id");
                                    row.Cells["currentValue"].Value = entity.GetString("sysSortName");
                                }
                                else
                                {
                                    nCount += 1;
                                    lstNotExist.Add(entity);
                                    dgvPrdList.Rows.Remove(row);
                                }
                            }
                            else
                            {
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("sysSortName");
                            }
                            break;
                        case BatchEditTypeEnum.EditOnSell:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            string onSellTime = entity.GetString("enumItemName");
                            // An on-sell name containing "定" carries a schedule. The date part of
                            // "onSellDate" is combined with "onSellHour" and "onSellMin". For
                            // example, hour 9 and minute 5 end in "09:05" inside the brackets. Any
                            // other name is shown as it is.
                            if (onSellTime.IndexOf("定") >= 0)
                            {
                                if (sysInfo == SysInfoEnum.Ralsavel)
                                {
                                    // For Ralsavel, only products in state 2 show their stored
                                    // schedule; all others show the immediate-listing text.
                                    if (entity.GetInt("state") != 2)
                                    {
                                        row.Cells["currentValue"].Value = "立即上架";
                                    }
                                    else
                                    {
                                        DateTime onSellDate = entity.GetDate("onSellDate");
                                        DateTime onSellDateTime = new DateTime(onSellDate.Year, onSellDate.Month, onSellDate.Day, entity.GetInt("onSellHour"), entity.GetInt("onSellMin"), 0);
                                        row.Cells["currentValue"].Value = onSellTime + "(" + onSellDateTime.ToString("yyyy-MM-dd HH:mm") + ")";
                                    }
                                }
                                else
                                {
                                    DateTime onSellDate = entity.GetDate("onSellDate");
                                    DateTime onSellDateTime = new DateTime(onSellDate.Year, onSellDate.Month, onSellDate.Day, entity.GetInt("onSellHour"), entity.GetInt("onSellMin"), 0);
                                    row.Cells["currentValue"].Value = onSellTime + "(" + onSellDateTime.ToString("yyyy-MM-dd HH:mm") + ")";
                                }
                            }
                            else
                            {
                                row.Cells["currentValue"].Value = onSellTime;
                            }
                            // isNotifyKuaiJi stays true only when no listed product is in state 2,
                            // and it is also true for an empty list. Only then does a Ralsavel
                            // on-sell edit call SetOnSellData on the editor.
                            if (entity.GetInt("state") == 2)//在售
                            {
                                isNotifyKuaiJi = false;
                            }
                            break;
                        case BatchEditTypeEnum.EditValidDate:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            // The validity period is shown as a number of days. For example, 7
                            // gives "7天".
                            row.Cells["currentValue"].Value = entity.GetInt("validDate") + "天";
                            break;
                        case BatchEditTypeEnum.EditAddress:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            row.Cells["currentValue"].Value = entity.GetString("cityName");
                            break;
                        case BatchEditTypeEnum.EditSellType:
                            // Sell type is only editable in state 2. Other products are dropped
                            // and counted, the same way as the Jinpai category case.
                            if (entity.GetInt("state") == 2)
                            {
                                row.Cells["prdName"].Value = entity.GetString("name");
                                row.Cells["prdId"].Value = entity.GetString("id");
                                row.Cells["currentValue"].Value = entity.GetString("enumItemName");
                            }
                            else
                            {
                                nCount += 1;
                                lstNotExist.Add(entity);
                                dgvPrdList.Rows.Remove(row);
                            }
                            break;
                        case BatchEditTypeEnum.EditShipFast:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            // The fee is converted to a decimal and stored back into the entity
                            // before the grid shows its text. The clones made in TrySave start
                            // from that converted value.
                            decimal fee = DataConvert.ToDecimal(entity["shipFast"]);
                            entity["shipFast"] = fee;
                            row.Cells["currentValue"].Value = entity.GetString("shipFast");
                            break;
                        case BatchEditTypeEnum.EditShipEMS:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            decimal Emsfee = DataConvert.ToDecimal(entity["shipEMS"]);
                            entity["shipEMS"] = Emsfee;
                            // Unlike the express and surface-mail cases, the EMS cell holds the
                            // decimal itself rather than its string form.
                            row.Cells["currentValue"].Value = Emsfee;
                            break;
                        case BatchEditTypeEnum.EditShipSlow:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            decimal Slowfee = DataConvert.ToDecimal(entity["shipSlow"]);
                            entity["shipSlow"] = Slowfee;
                            row.Cells["currentValue"].Value = entity.GetString("shipSlow");
                            break;
                        case BatchEditTypeEnum.EditPriceRise:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            row.Cells["currentValue"].Value = entity.GetString("priceRise");
                            break;
                        case BatchEditTypeEnum.EditShipWay:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            row.Cells["currentValue"].Value = entity.GetString("shipWayName");
                            break;
                        case BatchEditTypeEnum.EditShopCategory:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            row.Cells["currentValue"].Value = entity.GetString("shopSortNames");
                            break;
                        case BatchEditTypeEnum.EditAuctionPoint:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            // The stored value is divided by 10 before the percent sign is added.
                            // For example, "35" shows as "3.5%". BindEditedValue uses the same
                            // scale.
                            row.Cells["currentValue"].Value = DataConvert.ToDecimal(entity.GetString("auctionPoint")) / 10 + "%";
                            break;
                        case BatchEditTypeEnum.EditAfter:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            // Each row triggers its own after-sale lookup, and an unknown id shows
                            // as an empty cell.
                            row.Cells["currentValue"].Value = GetAfterSaleName(entity.GetString("afterSaleId"), shopId);
                            break;
                        case BatchEditTypeEnum.EditStock:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            // The stored "subStock" number is turned into a stock type and then
                            // into a display name, both through StockDeleteGetter.
                            row.Cells["currentValue"].Value = StockDeleteGetter.GetSubStockName(StockDeleteGetter.GetSubStockType(DataConvert.ToInt(entity.GetString("subStock"))));
                            break;
                        case BatchEditTypeEnum.EditScrapage:
                            row.Cells["prdName"].Value = entity.GetString("name");
                            row.Cells["prdId"].Value = entity.GetString("id");
                            // Only name and id are filled, because the constructor hid both value
                            // columns for this type.
                            break;
                        default:
                            break;
                        }
                    }
                }
            }

                 // Dropped products are taken out of lstBatchEditInfo, so the grid and the list
                 // hold the same products. The clones made by TrySave, and the save itself, never
                 // include them.
                 if (lstNotExist.Count > 0)
                     foreach (EntityCustom temp in lstNotExist)
                     {
                        lstBatchEditInfo.Remove(temp);
                     }

                // The count passed is the number of rows left after removals, not the size of the
                // incoming list. For example, 10 products with 3 dropped report 7.
                BindMessage(batchEditType, dgvPrdList.Rows.Count, nCount,nIntegrityCount);

            if (batchEditType == BatchEditTypeEnum.EditOnSell)
            {
                if (isNotifyKuaiJi && sysInfo == SysInfoEnum.Ralsavel)
                {
                    // The cast holds because EditOnSell always builds an EditOnSellUCL in the
                    // non-Amazon branch, and this path requires Ralsavel.
                    EditOnSellUCL onSellUCL = batchEditUCL as EditOnSellUCL;
                    onSellUCL.SetOnSellData();
                }
            }
        }

        /// <summary>
        /// Asks the controller for the after-sale record of the given id and shop. It returns the
        /// record's "name", or an empty string when no record comes back.
        /// </summary>
        private string GetAfterSaleName(string afterSaleId,int shopId)
        {
            Entity afterSaleEntity = batchEditController.GetAfterSaleById(afterSaleId, shopId);
            if (afterSaleEntity != null)
            {
                return afterSaleEntity.GetString("name");
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Builds the blue summary above the edit tab. For types with a note, it adds how many
        /// products were dropped and why.
        /// </summary>
        private void BindMessage(BatchEditTypeEnum typeName,int listCount,int nCount, int nIntegrityCount)
        {
            // The label is always blue here. Only its text changes with the system and the edit
            // type.
            lblNumsMessage.ForeColor = Color.Blue;
            string strValue = string.Empty;
            if (sysInfo == SysInfoEnum.Amazon)
            {
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.EditName:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其名称";
                        }
                        break;

                    case BatchEditTypeEnum.EditPrice:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditNums:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditNewOrOld:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其新旧程度";
                        }
                        break;
                    case BatchEditTypeEnum.EditSortId:
                        strValue = "您当前批量修改" + listCount + "个类目";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其类目";
                        }
                        // Amazon category and description edits always end with a fixed note about
                        // sub-products, whether or not any products were dropped.
                        strValue += "(注：子商品不能修改类目)";
                        break;
                    case BatchEditTypeEnum.EditContent:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其商品描述";
                        }
                        strValue += "(注：子商品不能修改商品描述)";
                        break;
                    case BatchEditTypeEnum.EditAmazonBargainPrice:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditManufacturer:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其制造商";
                        }
                        break;
                    case BatchEditTypeEnum.SpecialPriceStartOrEndDate:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditShippingMethod:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其配送方式";
                        }
                        break;
                    case BatchEditTypeEnum.EditRecommendShopSort:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其推荐分类";
                        }
                        break;
                    case BatchEditTypeEnum.EditSKU:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nCount > 0)
                        {
                            // The SKU message can carry two separate notes: one for state-filtered
                            // products (nCount) and one for incomplete ones (nIntegrityCount).
                            strValue += "，有" + nCount + "个商品不能修改 (注意：只有‘待上传新商品’才能修改卖家SKU)";
                        }

                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其卖家SKU";
                        }
                        break;
                    case BatchEditTypeEnum.EditProvenance:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nIntegrityCount > 0)
                        {
                            strValue += "，有" + nIntegrityCount + "个商品信息不完善，不能修改其原产地";
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.EditName:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditPrice:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditNums:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditSortId:
                        strValue = "您当前批量修改" + listCount + "个类目";
                        // Only Jinpai adds the note about products that could not be changed.
                        // Other systems never drop rows for this type.
                        if (sysInfo == SysInfoEnum.Jinpai)
                        {
                            if (nCount > 0)
                            {
                                strValue += "，有" + nCount + "个商品不能修改 (注意：品聚的商品只有‘待上传新商品’才能修改类目)";
                            }
                        }
                        break;
                    case BatchEditTypeEnum.EditProductCode:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditNewOrOld:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditOnSell:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditValidDate:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditAddress:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditSellType:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        if (nCount > 0)
                        {
                            strValue += "，有" + nCount + "个商品不能修改 (注意：只有‘待上传新商品’才能修改出售方式)";
                        }
                        break;
                    case BatchEditTypeEnum.EditShipFast:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditShipEMS:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditShipSlow:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditPriceRise:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditShipWay:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditShopCategory:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditAuctionPoint:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditAfter:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditStock:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    case BatchEditTypeEnum.EditScrapage:
                        strValue = "您当前批量修改" + listCount + "个商品";
                        break;
                    default:
                        break;
                }
            }
                // Types that match no case leave the label empty.
                lblNumsMessage.Text = strValue;
                // The Tag keeps the number of products excluded by state, beside the displayed
                // text.
                lblNumsMessage.Tag = nCount;
        }

        /// <summary>
        /// 预览
        /// </summary>
        public void Preview()
        {
            // Preview runs the same check as Save on a fresh copy but saves nothing.
            // lstCheckFailIds and checkResult are set for the two lines that follow.
            TrySave();
            // Fills the edited-value column from the copy and turns the rows that failed the check
            // blue.
            BindEditedValue(lstCheckFailIds);
            lblError.Text = checkResult;
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Drops the copy from the last attempt and clears every edited value and row colour.
            // The next Preview or Save then starts from lstBatchEditInfo again.
            lstBatchEditInfo_Copy = null;
            foreach (DataGridViewRow row in dgvPrdList.Rows)
            {
                row.Cells["editedValue"].Value = string.Empty;
                //批量前景色ForeColor
                row.DefaultCellStyle.ForeColor = Color.Black;
            }
            lblError.Text = string.Empty;
            // Clears the inputs of the editor control as well. This uses batchEditUCL, so it needs
            // an editor from InitializeControls.
            batchEditUCL.Reset();
        }

        /// <summary>
        /// 保存批量修改
        /// </summary>
        /// <param name="lstSaveFailIds">返回保存值失败的IDs</param>
        /// <returns>是否继续进行(点击否时，保存之前都不变,点击是时将值回填到bindingsource)</returns>
        public void Save(out IList<EntityCustom> lstNewPrdInfo, out List<int> lstSaveFailIds, out bool isContinue)
        {
            // Creates a new copy and runs the editor's check, which sets checkResult and
            // lstCheckFailIds. Every step below works on that copy.
            TrySave();

            // Assigned early so that every return path, including the needPay and cancel paths,
            // hands back at least an empty list.
            lstNewPrdInfo = new List<EntityCustom>();


            // The grid shows the edited values and the blue rows before any prompt appears, so the
            // user sees what is about to be saved.
            BindEditedValue(lstCheckFailIds);
            //各自进行验证后最终的结果
            if (checkResult.Contains("needPay"))
            {
                // When the check text contains "needPay", nothing is removed or saved. The method
                // returns the check failures with isContinue true, and lblError is left unchanged.
                lstSaveFailIds = lstCheckFailIds;
                isContinue = true;
                return;
            }
            else
            {
                lblError.Text = checkResult;
                // lstSaveFailIds refers to the same List object as lstCheckFailIds. Save failures
                // added below therefore join the check failures, and failCount counts both. For
                // example, 1 check failure and 1 save failure give 2.
                lstSaveFailIds = lstCheckFailIds;
                isContinue = true;
            }

            // Products that failed the check are removed only from the copy. lstBatchEditInfo and
            // the grid keep them until RemoveSavedDatas runs.
            RemoveCheckFailPrd();

            // needSync is passed to the controller together with the copy. It is true for price
            // only after confirmation, always true for quantity and merchant code, and false for
            // every other type.
            bool needSync = false;
            if (typeName == BatchEditTypeEnum.EditPrice)
            {
                // The default button is Cancel (Button2), so pressing Enter does not confirm.
                // Cancelling returns with isContinue false before the controller is called.
                DialogResult dialogResult = MessageBox.Show("批量修改价格时，相关商品销售属性中的价格也会根据当前设定进行修改。您确认这么做吗？", "批量修改提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dialogResult.Equals(DialogResult.OK))
                {
                    needSync = true;
                }
                else
                {
                    isContinue = false;
                    return;
                }
            }
            else if (typeName == BatchEditTypeEnum.EditNums||typeName==BatchEditTypeEnum.EditProductCode)
            {
                needSync = true;
            }

            try
            {
                #region 保存
                // The controller gets the numeric value of the edit type as text, plus the labels
                // the wait form shows while the save runs.
                batchEditController.ExcCode = ((int)batchEditType).ToString();
                batchEditController.ExcText = "保存批量修改结果";
                batchEditController.ExcName = "保存批量修改结果";
                batchEditController.CurOpereateInfo = "正在保存批量修改结果，请稍候";
                WaitExcFinishForm frmWait = new WaitExcFinishForm();
                // The copy, already cleared of check failures, and needSync are the two arguments
                // of the run.
                frmWait.BeginExc(batchEditController, new object[] { lstBatchEditInfo_Copy, needSync });
                // The outcome is read from the form's Tag after BeginExc returns. When it is not
                // an ExcResult, no product info or fail ids are added, and lstNewPrdInfo stays
                // empty.
                ExcResult result = frmWait.Tag as ExcResult;
                if (result != null)
                {
                    if (!result.ExcSuc)
                    {
                        // A failed run is rethrown so that the catch below handles it like any
                        // other exception.
                        throw result.Ex;
                    }
                    // ResultList[0] holds the saved product entities, and ResultList[1] holds the
                    // ids that did not save.
                    lstNewPrdInfo = result.ResultList[0] as IList<EntityCustom>;
                    List<int> lstItemIds = null;
                    lstItemIds = new List<int>();
                    foreach (EntityCustom entity in lstNewPrdInfo)
                    {
                        lstItemIds.Add(DataConvert.ToInt(entity["id"]));
                    }
                    // Every returned product gets integrity 1. This lets Amazon products outside
                    // state 2 pass BindGrid's integrity filter the next time they are listed.
                    UpdatePrdIntegrity(lstItemIds);
                    lstSaveFailIds.AddRange(result.ResultList[1] as List<int>);
                }
                #endregion
            }
            catch (Exception err)
            {
                // A failed save does not end the method; every product sent counts as failed, and
                // the failure count and the retry prompt below still run.
                MessageBox.Show("保存批量修改失败，" + err.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Each id still in the copy is added once. Ids already in the list are not
                // repeated, so failCount never counts a product twice.
                foreach (EntityCustom entity in lstBatchEditInfo_Copy)
                {
                    if (!lstSaveFailIds.Contains(entity.GetInt("id")))
                    {
                        lstSaveFailIds.Add(entity.GetInt("id"));
                    }
                }
            }

            // With no failures the method returns isContinue false. With failures, the user's
            // answer to the retry prompt decides isContinue.
            int failCount = lstSaveFailIds.Count;
            if (failCount <= 0)
            {
                isContinue = false;
                return;
            }
            else
            {
                // GetMsg builds the prompt from failCount, the edit type and checkResult.
                string msg = GetMsg(failCount);
                isContinue = MessageBox.Show(msg, "批量修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes;
                if (isContinue)
                {
                    lblError.Text = checkResult;
                    // On Yes, the grid and lstBatchEditInfo keep only the failed products, so the
                    // next attempt works on those alone.
                    RemoveSavedDatas(lstSaveFailIds);
                }
            }
        }

        /// <summary>
        /// 更新商品完整状态
        /// </summary>
        /// <param name="lstItemIds"></param>
        private void UpdatePrdIntegrity(List<int> lstItemIds)
        {
            // For each id, it loads the "sp_item" row by key, sets "integrity" to 1 and writes the
            // row back. One load and one update run per id.
            Entity entItem;
            foreach (int itemId in lstItemIds)
            {
                entItem = new Entity("sp_item").FindByKey(itemId);
                entItem["integrity"] = 1;
                entItem.UpdateByKey();
            }
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="lstBatchEditInfo"></param>
        /// <returns></returns>
        private IList<EntityCustom> Copy(IList<EntityCustom> lstBatchEditInfo)
        {
            // Builds a new list from entity.Clone results. Removing items from the copy never
            // changes lstBatchEditInfo itself.
            IList<EntityCustom> lstEntity = new List<EntityCustom>();
            EntityCustom entityCopy;
            foreach (EntityCustom entity in lstBatchEditInfo)
            {
                entityCopy = entity.Clone();
                lstEntity.Add(entityCopy);
            }
            return lstEntity;
        }

        /// <summary>
        /// 尝试保存
        /// </summary>
        /// <returns></returns>
        private void TrySave()
        {
            // The copy is rebuilt on every call, so each preview or save starts from
            // lstBatchEditInfo rather than from a copy an earlier attempt changed.
            lstBatchEditInfo_Copy = Copy(lstBatchEditInfo);
            checkResult = string.Empty;
            lstCheckFailIds = new List<int>();

            // The editor writes its new values into the copy and reports the ids that failed its
            // check, along with a message.
            batchEditUCL.TrySave(lstBatchEditInfo_Copy, out checkResult, out lstCheckFailIds);
        }

        /// <summary>
        /// 绑定修改后的值
        /// </summary>
        private void BindEditedValue(List<int> lstCheckFailIds)
        {
            // Maps each product id in the grid to its row. If two rows share an id, the later row
            // replaces the earlier one in the map.
            Dictionary<int, DataGridViewRow> dctPrdGridRow = new Dictionary<int, DataGridViewRow>();
            int nPrdId = 0;
            foreach (DataGridViewRow row in dgvPrdList.Rows)
            {
                nPrdId = DataConvert.ToInt(row.Cells["prdId"].Value);
                if (!dctPrdGridRow.ContainsKey(nPrdId))
                {
                    dctPrdGridRow.Add(nPrdId, row);
                }
                else
                {
                  dctPrdGridRow[nPrdId] = row;
                }

                // Rows whose product failed the check turn blue, and all others are set back to
                // black. Reset also restores black.
                if (lstCheckFailIds.Contains(nPrdId))
                {
                    row.DefaultCellStyle.ForeColor = Color.Blue;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = Color.Black;
                }

            }

                // Price, quantity and merchant code regroup the copy by id and use the same rules
                // as BindGrid. The edited value is computed the same way as the current value was.
                if (batchEditType == BatchEditTypeEnum.EditPrice || batchEditType == BatchEditTypeEnum.EditNums || batchEditType == BatchEditTypeEnum.EditProductCode)
                {
                    Dictionary<int, List<EntityCustom>> dctPriceInfo = new Dictionary<int, List<EntityCustom>>();
                    foreach (EntityCustom entity in lstBatchEditInfo_Copy)
                    {
                        List<EntityCustom> lstInfo = new List<EntityCustom>();
                        if (dctPriceInfo.ContainsKey(entity.GetInt("id")))
                        {
                            dctPriceInfo[entity.GetInt("id")].Add(entity);
                        }
                        else
                        {
                            lstInfo.Add(entity);
                            dctPriceInfo.Add(entity.GetInt("id"), lstInfo);
                        }
                    }
                    if (batchEditType == BatchEditTypeEnum.EditPrice)
                    {
                        foreach (int entity in dctPriceInfo.Keys)
                        {
                            if (dctPriceInfo[entity].Count > 0)
                            {
                                nPrdId = dctPriceInfo[entity][0].GetInt("id");
                                // The minimum over the first entry's price and the item
                                // sellprices, taken from the edited copy. A price of 80 with item
                                // prices of 85 and 75 gives 75.
                                decimal price = DataConvert.ToDecimal(dctPriceInfo[entity][0]["price"]);
                                foreach (EntityCustom log in dctPriceInfo[entity])
                                {
                                    if (!string.IsNullOrEmpty(log.GetString("itemId")))
                                    {
                                        if (DataConvert.ToDecimal(log["sellprice"]) < price)
                                        {
                                            price = DataConvert.ToDecimal(log["sellprice"]);
                                        }
                                    }
                                }
                                // The copy only contains products that still have a row, because
                                // BindGrid removed the filtered ones from lstBatchEditInfo before
                                // any copy was made.
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = price;
                            }
                        }
                    }
                    else if (batchEditType == BatchEditTypeEnum.EditNums)
                    {
                        foreach (int entity in dctPriceInfo.Keys)
                        {
                            if (dctPriceInfo[entity].Count > 0)
                            {
                                nPrdId = dctPriceInfo[entity][0].GetInt("id");
                                // Same order-dependent total as in BindGrid: an entry without an
                                // itemId sets the total, and each item adds its sellNums.
                                int nums = 0;
                                foreach (EntityCustom log in dctPriceInfo[entity])
                                {
                                    if (string.IsNullOrEmpty(log.GetString("itemId")))
                                    {
                                        nums = log.GetInt("nums");
                                    }
                                    else
                                    {
                                        nums += log.GetInt("sellNums");
                                    }
                                }
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = nums;
                            }
                        }
                    }
                    else if (batchEditType == BatchEditTypeEnum.EditProductCode)
                    {
                        foreach (int entity in dctPriceInfo.Keys)
                        {
                            if (dctPriceInfo[entity].Count > 0)
                            {
                                nPrdId = dctPriceInfo[entity][0].GetInt("id");
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = dctPriceInfo[entity][0].GetString("code");
                            }
                        }
                    }
                }
                else
                {
                    // Every other type writes one edited value per copied entity, into the row
                    // found by its "id".
                    foreach (EntityCustom entity in lstBatchEditInfo_Copy)
                    {
                        nPrdId = entity.GetInt("id");
                        switch (batchEditType)
                        {
                            case BatchEditTypeEnum.EditName:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("name");
                                break;
                            case BatchEditTypeEnum.EditPrice:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("price");
                                break;
                            case BatchEditTypeEnum.EditNums:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetInt("nums").ToString();
                                break;
                            case BatchEditTypeEnum.EditNewOrOld:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("enumItemName");
                                break;
                            case BatchEditTypeEnum.EditSortId:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("sysSortName");
                                break;
                            case BatchEditTypeEnum.EditAuctionPoint:
                                // The value is trimmed and divided by 10, the same scale as the
                                // current value. For example, "50" shows "5%".
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = DataConvert.ToDecimal(entity.GetString("auctionPoint").Trim()) / 10 + "%";
                                break;
                            case BatchEditTypeEnum.EditOnSell:
                                string onSellTime = entity.GetString("enumItemName");
                                // Unlike BindGrid, this step has no Ralsavel special case. Any
                                // scheduled name gets its date and time added.
                                if (onSellTime.IndexOf("定") >= 0)
                                {
                                    DateTime onSellDate = entity.GetDate("onSellDate");
                                    DateTime onSellDateTime = new DateTime(onSellDate.Year, onSellDate.Month, onSellDate.Day, entity.GetInt("onSellHour"), entity.GetInt("onSellMin"), 0);
                                    dctPrdGridRow[nPrdId].Cells["editedValue"].Value = onSellTime + "(" + onSellDateTime.ToString("yyyy-MM-dd HH:mm") + ")";
                                }
                                else
                                {
                                    dctPrdGridRow[nPrdId].Cells["editedValue"].Value = onSellTime;
                                }
                                break;
                            case BatchEditTypeEnum.EditValidDate:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("validDate").Trim() + "天";
                                break;
                            case BatchEditTypeEnum.EditAddress:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("cityName");
                                break;
                            case BatchEditTypeEnum.EditSellType:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("sellTypeName");
                                break;
                            case BatchEditTypeEnum.EditShipFast:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("shipFast");
                                break;
                            case BatchEditTypeEnum.EditShipEMS:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("shipEMS");
                                break;
                            case BatchEditTypeEnum.EditShipSlow:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("shipSlow");
                                break;
                            case BatchEditTypeEnum.EditPriceRise:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("priceRise");
                                break;
                            case BatchEditTypeEnum.EditShipWay:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("shipWayName");
                                break;
                            case BatchEditTypeEnum.EditShopCategory:
                                // A trailing comma is trimmed from the edited category names. For
                                // example, "a,b," shows "a,b".
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("shopSortNames").TrimEnd(',');
                                break;
                            case BatchEditTypeEnum.EditAfter:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = GetAfterSaleName(entity.GetString("afterSaleId"), shopId);
                                break;
                            case BatchEditTypeEnum.EditStock:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = StockDeleteGetter.GetSubStockName(StockDeleteGetter.GetSubStockType(DataConvert.ToInt(entity.GetString("subStock"))));
                                break;
                            case BatchEditTypeEnum.EditManufacturer:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("Manufacturer");//制造商
                                break;
                            case BatchEditTypeEnum.EditSKU:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("code");//卖家SKU（商家编码）
                                break;
                            case BatchEditTypeEnum.EditContent:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("content");
                                break;
                            case BatchEditTypeEnum.EditAmazonBargainPrice:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("saleprice");
                                break;
                            case BatchEditTypeEnum.SpecialPriceStartOrEndDate:
                                // Here only the two dates must be present. BindGrid also requires
                                // a sale price before it shows the current value.
                                if (!string.IsNullOrEmpty(entity.GetString("salepricebegindate")) && !string.IsNullOrEmpty(entity.GetString("salepriceenddate")))
                                {
                                    dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("saleprice")
                                        + "&" + entity.GetDate("salepricebegindate").ToShortDateString()
                                        + "/" + entity.GetDate("salepriceenddate").ToShortDateString();
                                }
                                else
                                {
                                    dctPrdGridRow[nPrdId].Cells["editedValue"].Value = string.Empty;
                                }
                                break;
                            case BatchEditTypeEnum.EditShippingMethod:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("enumItemName");
                                break;
                            case BatchEditTypeEnum.EditRecommendShopSort:
                                // Joins the two recommended category names with a comma, the same
                                // way BindGrid builds the current value.
                                string sortName = string.Empty;
                                if (!string.IsNullOrEmpty(entity.GetString("browsenodename1")))
                                {
                                    sortName = entity.GetString("browsenodename1");
                                }
                                if (!string.IsNullOrEmpty(entity.GetString("browsenodename2")))
                                {
                                    if (!string.IsNullOrEmpty(sortName))
                                    {
                                        sortName = sortName + "," + entity.GetString("browsenodename2");
                                    }
                                    else
                                    {
                                        sortName = entity.GetString("browsenodename2");
                                    }
                                }
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = sortName;
                                break;
                            case BatchEditTypeEnum.EditProvenance:
                                dctPrdGridRow[nPrdId].Cells["editedValue"].Value = entity.GetString("enumItemName");
                                break;
                            default:
                                break;
                        }
                    }
                }
        }

        /// <summary>
        /// 移除检查失败产品信息
        /// </summary>
        private void RemoveCheckFailPrd()
        {
            int nPrdId = 0;
            // Iterates over an array snapshot, because removing items from a List while a foreach
            // runs over it throws InvalidOperationException.
            EntityCustom[] entityCustoms = new EntityCustom[lstBatchEditInfo_Copy.Count];
            lstBatchEditInfo_Copy.CopyTo(entityCustoms, 0);
            foreach (EntityCustom entity in entityCustoms)
            {
                nPrdId = entity.GetInt("id");
                if (lstCheckFailIds.Contains(nPrdId))
                {
                    // Removes that exact entity. All entries that share a failed id go, so a
                    // grouped price, quantity or code product is dropped whole.
                    lstBatchEditInfo_Copy.Remove(entity);
                }
            }
        }

        /// <summary>
        /// 获取消息
        /// </summary>
        /// <param name="failCount"></param>
        /// <returns></returns>
        private string GetMsg(int failCount)
        {
            string msg = string.Empty;
            // The first switch covers the edit types shared with other systems, keyed on typeName.
            // For Amazon, a second switch then sets the text for its own types. A type found in
            // neither gets an empty message.
            switch (typeName)
            {
                case BatchEditTypeEnum.EditProductCode:
                    msg = "有" + failCount + "个商品的商家编码批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的商家编码?";
                    break;
                case BatchEditTypeEnum.EditName:
                    msg = "有" + failCount + "个商品的名称批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的名称?";
                    break;

                case BatchEditTypeEnum.EditPrice:
                    msg = "有" + failCount + "个商品的价格批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的价格?";
                    break;

                case BatchEditTypeEnum.EditNums:
                    msg = "有" + failCount + "个商品的数量批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的数量?";
                    break;
                case BatchEditTypeEnum.EditNewOrOld:
                    msg = "有" + failCount + "个商品的新旧程度批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的新旧程度?";
                    break;
                case BatchEditTypeEnum.EditSortId:
                    msg = "有" + failCount + "个商品的类目批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的类目?";
                    break;
                case BatchEditTypeEnum.EditOnSell:
                    msg = "有" + failCount + "个商品的上架时间批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的上架时间?";
                    break;
                case BatchEditTypeEnum.EditValidDate:
                    msg = "有" + failCount + "个商品的有效期批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的有效期?";
                    break;
                case BatchEditTypeEnum.EditAddress:
                    msg = "有" + failCount + "个商品的所在地批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的城市?";
                    break;
                case BatchEditTypeEnum.EditSellType:
                    msg = "有" + failCount + "个商品的出售方式批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的出售方式?";
                    break;
                case BatchEditTypeEnum.EditShipFast:
                    msg = "有" + failCount + "个商品的快邮邮费批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的快递邮费?";
                    break;
                case BatchEditTypeEnum.EditShipEMS:
                    msg = "有" + failCount + "个商品的EMS邮费批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的EMS邮费?";
                    break;
                case BatchEditTypeEnum.EditShipSlow:
                    msg = "有" + failCount + "个商品的平邮邮费批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的平邮邮费?";
                    break;
                case BatchEditTypeEnum.EditPriceRise:
                    msg = "有" + failCount + "个商品的拍卖加价幅度批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的拍卖加价幅度?";
                    break;
                case BatchEditTypeEnum.EditShipWay:
                    msg = "有" + failCount + "个商品的运费承担批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的运费承担?";
                    break;
                case BatchEditTypeEnum.EditShopCategory:
                    msg = "有" + failCount + "个商品的自定义分类批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的自定义分类?";
                    break;
                case BatchEditTypeEnum.EditAuctionPoint:
                    msg = "有" + failCount + "个商品的返点比例批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的返点比例?";
                    break;
                case BatchEditTypeEnum.EditStock:
                    msg = "有" + failCount + "个商品的库存计数批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的库存计数?";
                    break;
                case BatchEditTypeEnum.EditAfter:
                    msg = "有" + failCount + "个商品的售后说明批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的售后说明?";
                    break;
                case BatchEditTypeEnum.EditScrapage:
                    msg = "有" + failCount + "个商品的食品相关批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的食品相关?";
                    break;
                default:
                    break;
            }
            // For example, an Amazon manufacturer edit with 2 failures gives "有2个商品的制造商批量修改失败，"
            // followed by checkResult and the question.
            if (sysInfo == SysInfoEnum.Amazon)
            {
                switch (batchEditType)
                {
                    case BatchEditTypeEnum.EditContent:
                        msg = "有" + failCount + "个商品的描述批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的描述?";
                        break;
                    case BatchEditTypeEnum.EditAmazonBargainPrice:
                        msg = "有" + failCount + "个商品的特价批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的特价?";
                        break;
                    case BatchEditTypeEnum.EditManufacturer:
                        msg = "有" + failCount + "个商品的制造商批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的制造商?";
                        break;
                    case BatchEditTypeEnum.SpecialPriceStartOrEndDate:
                        msg = "有" + failCount + "个商品的特价及特价日期批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的特价及特价日期?";
                        break;
                    case BatchEditTypeEnum.EditShippingMethod:
                        msg = "有" + failCount + "个商品的配送方式批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的配送方式?";
                        break;
                    case BatchEditTypeEnum.EditRecommendShopSort:
                        msg = "有" + failCount + "个商品的推荐分类批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的推荐分类?";
                        break;
                    case BatchEditTypeEnum.EditProvenance:
                        msg = "有" + failCount + "个商品的原产地批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的原产地?";
                        break;
                    case BatchEditTypeEnum.EditSKU:
                        msg = "有" + failCount + "个商品的卖家SKU批量修改失败，" + checkResult + "，您是否需要重新修改这些商品的卖家SKU?";
                        break;
                    default:
                        break;
                }
            }
            return msg;
        }

        /// <summary>
        /// 从列表中移除已保存的数据
        /// </summary>
        /// <param name="lstSaveFailIds"></param>
        private void RemoveSavedDatas(List<int> lstSaveFailIds)
        {
            int nPrdId = 0;
            // Works on snapshots of the rows and of the list, so removing items does not disturb
            // the loops.
            DataGridViewRow[] dgvRows = new DataGridViewRow[dgvPrdList.Rows.Count];
            dgvPrdList.Rows.CopyTo(dgvRows, 0);
            foreach (DataGridViewRow row in dgvRows)
            {
                nPrdId = DataConvert.ToInt(row.Cells["prdId"].Value);
                // Rows whose product id is not among the failures are removed. For example, ids 1,
                // 2 and 3 with failures [2] leave only the row for 2.
                if (!lstSaveFailIds.Contains(nPrdId))
                {
                    dgvPrdList.Rows.Remove(row);
                }
            }
            // The same filter is applied to lstBatchEditInfo, so the next TrySave only copies the
            // failed products.
            EntityCustom[] lstInfo = new EntityCustom[lstBatchEditInfo.Count];
            lstBatchEditInfo.CopyTo(lstInfo, 0);
            foreach (EntityCustom entity in lstInfo)
            {
                nPrdId = entity.GetInt("id");
                if (!lstSaveFailIds.Contains(nPrdId))
                {
                    lstBatchEditInfo.Remove(entity);
                }
            }
        }
    }
}
