/*
 * Fills a read-only order grid from a DataTable and later updates single rows in place.
 * BindingGrid runs the controller's fetch inside a wait window, takes the first result table and
 * passes it to BindGrid. BindGrid clears the grid and adds one grid row per data row, turning
 * codes into display text and images. It also stores the source DataRow in each grid row's Tag.
 * RefreshSpecialRows joins ids into a comma-separated string, has the controller fetch those rows
 * again, and hands them to AfterRefresh. AfterRefresh finds each grid row through the "id" of the
 * DataRow in its Tag and updates both the cells and that DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    public partial class AmazonOrderListGridUCL : UserControl
    {
        private OrderListDTO orderlistDTO = null;
        /// <summary>
        /// Shared by two paths: BindingGrid runs it through a wait window, and RefreshSpecialRows
        /// calls its OnRefresh directly.
        /// </summary>
        private OrderListController controller = null;
        private SetColunmSortController setColunmSortController = null;
        private NodeInfoDTO nodeInfo = null;
        /// <summary>
        /// Set to true before BindGrid adds rows and back to false once every row has been added.
        /// </summary>
        private bool isAutoSelect = false;

        public AmazonOrderListGridUCL()
        {
            // Must run first, because AddCheckBoxColumn works on the dgBillList instance that
            // InitializeComponent creates.
            InitializeComponent();
            dgBillList.AddCheckBoxColumn();
            controller = new OrderListController();
        }

        /// <summary>
        /// 绑定数据并展示
        /// </summary>
        /// <param name="orderlistDTO"></param>
        public void BindingGrid(OrderListDTO orderlistDTO)
        {
            // The operation code, texts and progress settings are set on the controller before
            // each fetch, because the wait window runs this same controller instance.
            controller.ExcCode = "GetBindingGrid";
            controller.ExcText = "获取订单列表";
            controller.ExcName = "获取订单列表";
            controller.CurOpereateInfo = "正在获取订单列表，请稍候";
            controller.MaxProgress = 100;
            controller.AutoChangeProgerss = true;
            controller.TimerInterval = 100;

            WaitExcFinishForm waitWindow = new WaitExcFinishForm();

            object[] paramArray = new object[] { orderlistDTO };
            // The DTO is passed as the single element of the parameter array, and the outcome is
            // read from waitWindow.Tag straight after this call.
            waitWindow.BeginExc(this.controller, paramArray);

            DataTable dtResult = new DataTable();
            ExcResult excResult = waitWindow.Tag as ExcResult;
            // If Tag is not an ExcResult, the grid keeps its current rows; otherwise only the
            // first entry of ResultList is used, cast with "as" so a non-DataTable becomes null.
            if (excResult != null)
            {
                dtResult = excResult.ResultList[0] as DataTable;
                this.BindGrid(dtResult, orderlistDTO);
            }
        }

        /// <summary>
        /// Rebuilds every grid row from the table; the order type picks both the date column's
        /// header and which source date fills it, so the two switches below must stay in step.
        /// </summary>
        private void BindGrid(DataTable table, OrderListDTO orderlistDTO)
        {
            try
            {
                if (orderlistDTO != null)
                {
                    // Example: paidorder relabels the date column "付款时间", and the per-row switch
                    // then fills it from payTime; a null DTO keeps the current header.
                    switch (orderlistDTO.OnlineOrderType)
                    {
                        case OnlineOrderTypeEnum.wwwOrder:
                            dgBillList.Columns["tradeTime"].HeaderText = "下单时间";
                            break;
                        case OnlineOrderTypeEnum.paidorder:
                            dgBillList.Columns["tradeTime"].HeaderText = "付款时间";
                            break;
                        case OnlineOrderTypeEnum.delivergoodsorder:
                        case OnlineOrderTypeEnum.forwe:
                            dgBillList.Columns["tradeTime"].HeaderText = "发货时间";
                            break;
                        default:
                            dgBillList.Columns["tradeTime"].HeaderText = "下单时间";
                            break;
                    }
                }

                this.isAutoSelect = true;
                // The header is relabelled and isAutoSelect is raised even when the table is null,
                // but the old rows stay because the method returns before clearing.
                if (table == null)
                    return;
                if (dgBillList.Rows.Count > 0)
                {
                    // Old rows are removed so that binding again replaces the list instead of
                    // appending to it.
                    dgBillList.Rows.Clear();
                }

                Image upload = Properties.Resources.起始页_上传未完成;
                Image print = Properties.Resources.工作区_交易_打印;

                // A 1x1 transparent bitmap is used as a blank image for icon cells, so they look
                // empty instead of showing the image column's default placeholder for a null
                // value.
                Bitmap img_bmp = new Bitmap(1, 1);
                img_bmp.MakeTransparent();

                foreach (DataRow row in table.Rows)
                {
                    int newRow = dgBillList.Rows.Add();
                    DataGridViewRow tr = dgBillList.Rows[newRow];

                    // Any non-empty operateTypes value, whatever it holds, shows the upload icon
                    // with the tooltip "待上传".
                    if (row["operateTypes"].ToString() != "")
                    {
                        tr.Cells["operateTypes"].Value = upload;
                        tr.Cells["operateTypes"].ToolTipText = "待上传";
                    }
                    else
                    {
                        tr.Cells["operateTypes"].Value = img_bmp;
                    }

                    // Only the exact string "1" counts as printed; it drives both the hidden
                    // isPrinted icon and the visible "快递单" text.
                    if (row["isPrinted"].ToString() == "1")
                    {
                        tr.Cells["isPrinted"].Value = print;
                        tr.Cells["isPrinted"].ToolTipText = "已打印";
                        tr.Cells["isLogisticsPrinted"].Value = "已打印";
                    }
                    else
                    {
                        tr.Cells["isPrinted"].Value = img_bmp;
                        tr.Cells["isLogisticsPrinted"].Value = "未打印";
                    }

                    if (row["isDeliveryPrinted"].ToString() == "1")
                    {
                        tr.Cells["isDeliveryPrinted"].Value = "已打印";
                    }
                    else
                    {
                        tr.Cells["isDeliveryPrinted"].Value = "未打印";
                    }

                    // The resource name comes from the integer flag, so flag 2 gives "备注_2";
                    // ResourceManager.GetObject returns null when no resource has that name.
                    string orderRemarkName = string.Format("备注_{0}", DataConvert.ToInt(row["orderRemarkFlag"]));
                    tr.Cells["remarkFlag"].Value = (Bitmap)Client.Properties.Resources.ResourceManager.GetObject(orderRemarkName);
                    tr.Cells["remarkFlag"].ToolTipText = row["orderRemark"].ToString();

                    tr.Cells["shopId"].Value = row["shopId"].ToString();
                    tr.Cells["code"].Value = row["orderCode"].ToString();
                    tr.Cells["product"].Value = row["productName"].ToString();
                    // Stored as a decimal here, while AfterRefresh later writes a double rounded
                    // to two places.
                    tr.Cells["newPayment"].Value = DataConvert.ToDecimal(row["newPayment"]);
                    tr.Cells["receiverName"].Value = row["receiverName"].ToString();

                    // The source date field follows the order type, with tradeTime used when the
                    // DTO is null; an empty source value leaves the cell blank, and any other
                    // value is formatted as "yyyy-MM-dd HH:mm:ss".
                    if (orderlistDTO != null)
                    {
                        switch (orderlistDTO.OnlineOrderType)
                        {
                            case OnlineOrderTypeEnum.wwwOrder:
                                //下单时间
                                if (!string.IsNullOrEmpty(row["tradeTime"].ToString()))
                                {
                                    tr.Cells["tradeTime"].Value = DataConvert.ToDateTime(row["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                            case OnlineOrderTypeEnum.paidorder:
                                //付款时间
                                if (!string.IsNullOrEmpty(row["payTime"].ToString()))
                                {
                                    tr.Cells["tradeTime"].Value = DataConvert.ToDateTime(row["payTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }

                                break;
                            case OnlineOrderTypeEnum.delivergoodsorder:
                            case OnlineOrderTypeEnum.forwe:
                                //发货时间
                                if (!string.IsNullOrEmpty(row["deliveryTime"].ToString()))
                                {
                                    tr.Cells["tradeTime"].Value = DataConvert.ToDateTime(row["deliveryTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                            default:
                                //下单时间
                                if (!string.IsNullOrEmpty(row["tradeTime"].ToString()))
                                {
                                    tr.Cells["tradeTime"].Value = DataConvert.ToDateTime(row["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(row["tradeTime"].ToString()))
                        {
                            tr.Cells["tradeTime"].Value = DataConvert.ToDateTime(row["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    tr.Cells["buyerNick"].Value = row["buyerNick"].ToString();
                    tr.Cells["detailUrl"].Value = row["detailUrl"].ToString();
                    // The raw state passes through OrderStatusGetter, and the status it returns is
                    // used as the key into OrderStateDictionary for the displayed text.
                    tr.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(row["state"])];
                    tr.Cells["handle"].Value = "在线处理";
                    tr.Cells["billId"].Value = row["id"].ToString();

                    // 配送渠道
                    if (row["shippingType"].ToString() == "0")
                    {
                        tr.Cells["fulFillMentChanel"].Value = "卖家配送";
                    }
                    else
                    {
                        tr.Cells["fulFillMentChanel"].Value = "亚马逊配送";
                    }

                    // Codes 3, 4 and 5 map to payment names; any other code leaves the cell empty.
                    if (row["payAcountType"].ToString() == "3")
                    {
                        tr.Cells["payAcountType"].Value = "货到付款";
                    }
                    else if (row["payAcountType"].ToString() == "4")
                    {
                        tr.Cells["payAcountType"].Value = "在线支付";
                    }
                    else if (row["payAcountType"].ToString() == "5")
                    {
                        tr.Cells["payAcountType"].Value = "便利店支付";
                    }

                    // The "配送服务" column is filled from the buyerIMAccount field.
                    tr.Cells["shipService"].Value = DataConvert.ToString(row["buyerIMAccount"]);
                    tr.Cells["saleTag"].Value = DataConvert.ToString(row["sellerMessage"]);
                    tr.Cells["buyerTag"].Value = DataConvert.ToString(row["buyerMessage"]);

                    tr.Cells["deliveryPrintNo"].Value = DataConvert.ToString(row["deliveryPrintNo"]);
                    tr.Cells["logisticsNo"].Value = DataConvert.ToString(row["logisticsNo"]);
                    tr.Cells["shopCompanyId"].Value = DataConvert.ToInt(row["logisticsCompanyId"]);
                    tr.Cells["shopCompany"].Value = DataConvert.ToString(row["logisticsCompany"]);
                    tr.Cells["receiverDistrict"].Value = DataConvert.ToString(row["receiverDistrict"]);
                    // "否" when the requirement is empty or contains "无需开发票", otherwise "是"; for
                    // example, any other non-empty text gives "是".
                    if (DataConvert.ToString(row["invoiceRequirement"]).Contains("无需开发票") || string.IsNullOrEmpty(DataConvert.ToString(row["invoiceRequirement"])))
                    {
                        tr.Cells["invoiceRequirement"].Value = "否";
                    }
                    else
                    {
                        tr.Cells["invoiceRequirement"].Value = "是";
                    }

                    // AfterRefresh depends on this Tag: it matches rows by the "id" of this
                    // DataRow and writes updated values back into it.
                    tr.Tag = row;
                }

                this.isAutoSelect = false;
                this.dgBillList.SortRowHeaderIndex();
                // Leaves no row selected after binding.
                dgBillList.ClearSelection();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 刷新特定行
        /// </summary>
        /// <param name="rows"></param>
        public void RefreshSpecialRows(List<DataRow> rows)
        {
            // Builds a comma-separated id list, e.g. ids 12 and 15 give "12,15"; an empty list
            // gives "", which is still passed to OnRefresh.
            string orderCodes = "";
            for (int i = 0; i < rows.Count; i++)
            {
                if (i == 0)
                {
                    orderCodes = orderCodes + rows[i]["id"].ToString();
                }
                else
                {
                    orderCodes = orderCodes + "," + rows[i]["id"].ToString();
                }
            }

            DataTable dt = new DataTable();

            // OnRefresh fills dt through the ref parameter, and the rows it returns are merged
            // into the grid by AfterRefresh.
            controller.OnRefresh(orderCodes, ref dt);
            this.AfterRefresh(dt);
        }

        /// <summary>
        /// Same as the DataRow overload, but it takes the ids directly.
        /// </summary>
        public void RefreshSpecialRows(List<int> orderIds)
        {
            string ids = "";
            for (int i = 0; i < orderIds.Count; i++)
            {
                if (i == 0)
                {
                    ids = ids + orderIds[i].ToString();
                }
                else
                {
                    ids = ids + "," + orderIds[i].ToString();
                }
            }

            DataTable dt = new DataTable();

            controller.OnRefresh(ids, ref dt);
            this.AfterRefresh(dt);
        }

        /// <summary>
        /// 刷新网格信息
        /// </summary>
        /// <param name="dt"></param>
        public void AfterRefresh(DataTable dt)
        {
            Image upload = Properties.Resources.起始页_上传未完成;

            Bitmap img_bmp = new Bitmap(1, 1);
            img_bmp.MakeTransparent();

            foreach (DataRow row in dt.Rows)
            {
                foreach (DataGridViewRow tr in this.dgBillList.Rows)
                {
                    DataRow oriRow = tr.Tag as DataRow;
                    if (oriRow["id"].ToString() == row["id"].ToString())
                    {

                        if (row["operateTypes"].ToString() != "")
                        {
                            tr.Cells["operateTypes"].Value = upload;
                            tr.Cells["operateTypes"].ToolTipText = "待上传";
                        }
                        else
                        {
                            tr.Cells["operateTypes"].Value = img_bmp;
                        }

                        // Each new value is also written into the stored DataRow, so the Tag stays
                        // current for later refreshes.
                        oriRow["operateTypes"] = row["operateTypes"];

                        string orderRemarkName = string.Format("备注_{0}", DataConvert.ToInt(row["orderRemarkFlag"].ToString()));
                        oriRow["orderRemarkFlag"] = row["orderRemarkFlag"];
                        tr.Cells["remarkFlag"].Value = (Bitmap)Client.Properties.Resources.ResourceManager.GetObject(orderRemarkName);
                        tr.Cells["remarkFlag"].ToolTipText = row["orderRemark"].ToString();
                        oriRow["orderRemark"] = row["orderRemark"].ToString();

                        // The payment is parsed as a double and rounded to two decimals, e.g.
                        // 19.999 becomes 20, and that value goes to both the cell and the stored
                        // row.
                        if (!string.IsNullOrEmpty(DataConvert.ToString(Math.Round(DataConvert.ToDouble(row["newPayment"].ToString()), 2))))
                        {
                            tr.Cells["newPayment"].Value = Math.Round(DataConvert.ToDouble(row["newPayment"].ToString()), 2);
                            oriRow["newPayment"] = Math.Round(DataConvert.ToDouble(row["newPayment"].ToString()), 2);
                        }
                        else
                        {
                            tr.Cells["newPayment"].Value = null;
                            oriRow["newPayment"] = null;
                        }

                        tr.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(row["state"])];
                        oriRow["state"] = row["state"];

                        // The stored isPrinted value is updated, but only the "快递单" text changes
                        // here; the isPrinted icon cell keeps its earlier image.
                        oriRow["isPrinted"] = row["isPrinted"];

                        if (row["isPrinted"].ToString() == "1")
                        {
                            tr.Cells["isLogisticsPrinted"].Value = "已打印";
                        }
                        else
                        {
                            tr.Cells["isLogisticsPrinted"].Value = "未打印";
                        }

                        if (row["isDeliveryPrinted"].ToString() == "1")
                        {
                            tr.Cells["isDeliveryPrinted"].Value = "已打印";
                        }
                        else
                        {
                            tr.Cells["isDeliveryPrinted"].Value = "未打印";
                        }

                        tr.Cells["saleTag"].Value = DataConvert.ToString(row["sellerMessage"]);
                        oriRow["sellerMessage"] = row["sellerMessage"];
                        tr.Cells["buyerTag"].Value = DataConvert.ToString(row["buyerMessage"]);
                        oriRow["buyerMessage"] = row["buyerMessage"];

                        tr.Cells["deliveryPrintNo"].Value = DataConvert.ToString(row["deliveryPrintNo"]);
                        oriRow["deliveryPrintNo"] = row["deliveryPrintNo"];
                        tr.Cells["logisticsNo"].Value = DataConvert.ToString(row["logisticsNo"]);
                        oriRow["logisticsNo"] = row["logisticsNo"];
                        tr.Cells["shopCompanyId"].Value = DataConvert.ToInt(row["logisticsCompanyId"]);
                        oriRow["logisticsCompanyId"] = row["logisticsCompanyId"];
                        tr.Cells["shopCompany"].Value = DataConvert.ToString(row["logisticsCompany"]);
                        oriRow["logisticsCompany"] = row["logisticsCompany"];

                        tr.Tag = oriRow;

                        break;
                    }
                }
            }
        }
    }
}
