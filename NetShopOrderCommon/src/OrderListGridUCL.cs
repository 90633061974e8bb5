/*
 * Shows online orders in a read-only grid and keeps each grid row tied to the DataRow it was built
 * from. BindingGrid runs the controller's list query through a WaitExcFinishForm and passes the
 * returned DataTable to BindGrid, which rebuilds the grid from scratch, turns stored codes into
 * text and icons, and stores each source DataRow in its grid row's Tag. RefreshSpecialRows asks
 * the controller for fresh data for a comma-joined list of order ids, and AfterRefresh matches the
 * returned rows to grid rows by "id", updating both the cells and the DataRow held in the Tag.
 * GetSelectRow reads those Tag rows back, so callers get values that include the latest refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Client.Controller;
using System.Data;
using System.Drawing;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
namespace NetShop.OrderCommon
{
    public partial class OrderListGridUCL : UserControl
    {
        /// <summary>
        /// Serves both the full list load (handed to the wait form in BindingGrid) and the partial
        /// reload through OnRefresh in RefreshSpecialRows.
        /// </summary>
        private OrderListController controller;
        private SetColunmSortController setColunmSortController;
        private DataRow currentRow;

        /// <summary>
        /// InitializeComponent has to run before anything touches dgBillList, because it is what
        /// creates the grid and all of its named columns that BindGrid and AfterRefresh address by
        /// name.
        /// </summary>
        public OrderListGridUCL()
        {
            InitializeComponent();
            

            controller = new OrderListController();
            setColunmSortController = new SetColunmSortController();

            // Runs on the grid after the designer has added its own columns and set
            // CheckBoxColumnVisible to false.
            dgBillList.AddCheckBoxColumn();
    
            controller = new OrderListController();
            setColunmSortController = new SetColunmSortController();          
        }
        /// <summary>
        /// 是否自动选择第一行数据
        /// </summary>
        public bool isAutoSelect = false;
        /// <summary>
        /// 绑定列表数据
        /// </summary>
        /// <param name="orderlistDTO"></param>
        public void BindingGrid(OrderListDTO orderlistDTO)
        {
            // These settings are placed on the controller before it is handed to the wait form, so
            // the operation code and the texts shown while waiting are already set when BeginExc
            // starts.
            controller.ExcCode = "GetBindingGrid";
            controller.ExcText = "获取订单列表";
            controller.ExcName = "获取订单列表";
            controller.CurOpereateInfo = "正在获取订单列表，请稍候";

            // Progress runs to a maximum of 100 and advances on its own, at an interval of 100,
            // rather than from reported steps.
            controller.MaxProgress = 100;
            controller.AutoChangeProgerss = true;
            controller.TimerInterval = 100;
            
            WaitExcFinishForm frm = new WaitExcFinishForm();
            // The DTO is wrapped in an object array because BeginExc takes the operation's
            // arguments as a list.
            object[] args = { orderlistDTO };
            frm.BeginExc(controller, args);

            DataTable table = new DataTable();
            // The result is read from frm.Tag right after BeginExc returns; if Tag is not an
            // ExcResult or its ResultList is empty, BindGrid is not called and the grid keeps its
            // current rows.
            ExcResult result = frm.Tag as ExcResult;
            if (result != null && result.ResultList.Count > 0)
            {
                // Only the first result item is used; if it is not a DataTable the as cast yields
                // null, and BindGrid then only updates the time header and returns.
                table = result.ResultList[0] as DataTable;
                BindGrid(table, orderlistDTO);               
            }
        }
        /// <summary>
        /// 绑定个人订单列表
        /// </summary>
        /// <param name="table"></param>
        /// <param name="orderlistDTO"></param>
        private void BindGrid(DataTable table, OrderListDTO orderlistDTO)
        {
            try
            {
                // The time column's header follows the DTO's OnlineOrderType, matching the per-row
                // choice of source field further down; a null DTO leaves the header as it was.
                if (orderlistDTO != null)
                {
                    switch (orderlistDTO.OnlineOrderType)
                    {
                        case OnlineOrderTypeEnum.交易时间:
                            dgBillList.Columns["tradeTime"].HeaderText = "下单时间";
                            break;

                        case OnlineOrderTypeEnum.付款时间:
                            dgBillList.Columns["tradeTime"].HeaderText = "付款时间";
                            break;

                        case OnlineOrderTypeEnum.发货时间:
                            dgBillList.Columns["tradeTime"].HeaderText = "发货时间";
                            break;
                        default:
                            dgBillList.Columns["tradeTime"].HeaderText = "下单时间";
                            break;
                    }
                }

                // The flag is true while rows are being added and set back to false after the
                // loop; when table is null the method returns here with the flag still true.
                isAutoSelect = true;
                if (table == null)
                {
                    return;
                }

                // Existing rows are removed so the grid shows only this table's orders; nothing
                // from an earlier load is kept.
                if (dgBillList.Rows.Count > 0)
                {
                    dgBillList.Rows.Clear();
                }

                // The icons are fetched once per call, not per row. The 1x1 bitmap made
                // transparent fills image cells that have no status, so those cells draw blank
                // instead of the image column's default picture.
                System.Drawing.Image waitUpLoad = Properties.Resources.起始页_上传未完成;
                System.Drawing.Image havePrinted = Properties.Resources.工作区_交易_打印;
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1, 1);
                bmp.MakeTransparent();

                foreach (DataRow dr in table.Rows)
                {
                    // Rows.Add() appends an empty row and returns its index; every cell is then
                    // filled by column name.
                    int index = dgBillList.Rows.Add();
                    DataGridViewRow dgr = dgBillList.Rows[index];

                    //待上传显示状态图片
                    if (dr["operateTypes"].ToString() != "")
                    {
                        dgr.Cells["operateTypes"].Value = waitUpLoad;
                        dgr.Cells["operateTypes"].ToolTipText = "待上传";
                    }
                    else
                    {
                        dgr.Cells["operateTypes"].Value = bmp;
                    }

                    //已打印显示状态图片
                    if (dr["isPrinted"].ToString() == "1")
                    {
                        dgr.Cells["isPrinted"].Value = havePrinted;
                        dgr.Cells["isPrinted"].ToolTipText = "已打印";
                        dgr.Cells["isLogisticsPrinted"].Value = "已打印";
                    }
                    else
                    {
                        dgr.Cells["isPrinted"].Value = bmp;
                        dgr.Cells["isLogisticsPrinted"].Value = "未打印";
                    }

                    // The flag is converted to an int and put into a resource name, e.g.
                    // orderRemarkFlag 3 gives "备注_3"; ResourceManager.GetObject returns null when
                    // no resource has that name. The tooltip carries the remark text itself.
                    string strRemakeFlag = string.Format("备注_{0}", DataConvert.ToInt(dr["orderRemarkFlag"]));
                    dgr.Cells["remarkFlag"].Value = (Bitmap)Properties.Resources.ResourceManager.GetObject(strRemakeFlag);
                    dgr.Cells["remarkFlag"].ToolTipText = dr["orderRemark"].ToString();

                    //赋值列：
                    dgr.Cells["shopId"].Value = dr["shopId"].ToString();
                    dgr.Cells["code"].Value = dr["orderCode"].ToString();
                    dgr.Cells["product"].Value = dr["productName"].ToString();
                    // The payment is stored as a decimal without rounding here, while AfterRefresh
                    // later writes a double rounded to two places.
                    dgr.Cells["newPayment"].Value = DataConvert.ToDecimal(dr["newPayment"]);
                    dgr.Cells["receiverName"].Value = dr["receiverName"].ToString();
                    if (orderlistDTO != null)
                    {
                        switch (orderlistDTO.OnlineOrderType)
                        {
                            case OnlineOrderTypeEnum.交易时间:
                                // The cell is filled only when the source field is non-empty, and
                                // always in the form yyyy-MM-dd HH:mm:ss, e.g. 2 p.m. becomes
                                // 14:00:00; an empty field leaves the cell blank.
                                if (!string.IsNullOrEmpty(dr["tradeTime"].ToString()))
                                {
                                    dgr.Cells["tradeTime"].Value = DataConvert.ToDateTime(dr["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;

                            // By payment time the value comes from payTime although the column
                            // keeps the name tradeTime.
                            case OnlineOrderTypeEnum.付款时间:
                                if (!string.IsNullOrEmpty(dr["payTime"].ToString()))
                                {
                                    dgr.Cells["tradeTime"].Value = DataConvert.ToDateTime(dr["payTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;

                            // By delivery time the value comes from deliveryTime, still shown in
                            // the tradeTime column.
                            case OnlineOrderTypeEnum.发货时间:
                                if (!string.IsNullOrEmpty(dr["deliveryTime"].ToString()))
                                {
                                    dgr.Cells["tradeTime"].Value = DataConvert.ToDateTime(dr["deliveryTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;

                            default:
                                if (!string.IsNullOrEmpty(dr["tradeTime"].ToString()))
                                {
                                    dgr.Cells["tradeTime"].Value = DataConvert.ToDateTime(dr["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(dr["tradeTime"].ToString()))
                        {
                            dgr.Cells["tradeTime"].Value = DataConvert.ToDateTime(dr["tradeTime"]).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    dgr.Cells["buyerNick"].Value = dr["buyerNick"].ToString();
                    dgr.Cells["detailUrl"].Value = dr["detailUrl"].ToString();
                    // The raw state goes through OrderStatusGetter first and then through
                    // OrderStateDictionary to get the text shown.
                    dgr.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(dr["state"])];
                    // Every row gets the same link text in the handle column.
                    dgr.Cells["handle"].Value = "在线处理";
                    // The hidden billId column holds the order id as a string, the same key
                    // AfterRefresh uses to match rows.
                    dgr.Cells["billId"].Value = dr["id"].ToString();
                    if (dr["isDeliveryPrinted"].ToString() == "1")
                    {
                        dgr.Cells["isDeliveryPrinted"].Value = "已打印";
                    }
                    else
                    {
                        dgr.Cells["isDeliveryPrinted"].Value = "未打印";
                    }
                    // Codes "0" to "4" map to shipping texts; any other value, including an empty
                    // one, leaves the cell empty.
                    if (dr["shippingType"].ToString() == "0")
                    {
                        dgr.Cells["shippingType"].Value = "无需物流";
                    }
                    else if (dr["shippingType"].ToString() == "1")
                    {
                        dgr.Cells["shippingType"].Value = "卖家包邮";
                    }
                    else if (dr["shippingType"].ToString() == "2")
                    {
                        dgr.Cells["shippingType"].Value = "平邮";
                    }
                    else if (dr["shippingType"].ToString() == "3")
                    {
                        dgr.Cells["shippingType"].Value = "快递";
                    }
                    else if (dr["shippingType"].ToString() == "4")
                    {
                        dgr.Cells["shippingType"].Value = "EMS";
                    }


                    // Codes "0" to "5" map to payment texts, with "1" and "2" tested out of
                    // numeric order; any other value leaves the cell empty.
                    if (dr["payAcountType"].ToString() == "0")
                    {
                        dgr.Cells["payAcountType"].Value = "支付宝";
                    }
                    else if (dr["payAcountType"].ToString() == "2")
                    {
                        dgr.Cells["payAcountType"].Value = "百付宝";
                    }
                    else if (dr["payAcountType"].ToString() == "1")
                    {
                        dgr.Cells["payAcountType"].Value = "财付通";
                    }
                    else if (dr["payAcountType"].ToString() == "3")
                    {
                        dgr.Cells["payAcountType"].Value = "货到付款";
                    }
                    else if (dr["payAcountType"].ToString() == "4")
                    {
                        dgr.Cells["payAcountType"].Value = "在线支付";
                    }
                    else if (dr["payAcountType"].ToString() == "5")
                    {
                        dgr.Cells["payAcountType"].Value = "便利店支付";
                    }
                    dgr.Cells["saleTag"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["sellerMessage"]);
                    dgr.Cells["buyerTag"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["buyerMessage"]);
                    dgr.Cells["shopName"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["shopName"]);
                    dgr.Cells["deliveryPrintNo"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["deliveryPrintNo"]);
                    dgr.Cells["logisticsNo"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsNo"]);
                    dgr.Cells["shipCompanyId"].Value = Renrafen.CommonUtil.DataConvert.ToInt(dr["logisticsCompanyId"]);
                    dgr.Cells["shipCompanyName"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["logisticsCompany"]);
                    dgr.Cells["receiverDistrict"].Value = Renrafen.CommonUtil.DataConvert.ToString(dr["receiverDistrict"]);

                    // Keeping the source DataRow in Tag is what lets AfterRefresh find a row by id
                    // and lets GetSelectRow return DataRows instead of grid cells.
                    dgr.Tag = dr;
                }
                isAutoSelect = false;
                // Called once, after every row has been added; selection is then cleared so no row
                // starts out selected.
                dgBillList.SortRowHeaderIndex();
                dgBillList.ClearSelection();
                
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 刷新单行数据
        /// </summary>
        /// <param name="rows"></param>
        public void RefreshSpecialRows(List<DataRow> rows)
        {
            // The ids are joined with commas and no leading comma, e.g. rows with ids 12, 15 and
            // 20 give "12,15,20"; an empty list gives an empty string.
            string orderIds = "";
            for (int i = 0; i < rows.Count; i++)
            {
                if (i == 0)
                {
                    orderIds += rows[i]["id"].ToString();
                }
                else
                {
                    orderIds += "," + rows[i]["id"].ToString();
                }
            }
            DataTable dt = new DataTable();
            // OnRefresh fills dt through the ref parameter, and only then does AfterRefresh patch
            // the grid with its rows.
            controller.OnRefresh(orderIds, ref dt);
            AfterRefresh(dt);
        }

        /// <summary>
        /// Same refresh as the DataRow overload, but the id string is built straight from integer
        /// ids, e.g. [7, 9] gives "7,9".
        /// </summary>
        public void RefreshSpecialRows(List<int>orderIds)
        {
            string orderIdStr = "";
            for (int i = 0; i < orderIds.Count; i++)
            {
                if (i == 0)
                {
                    orderIdStr += orderIds[i].ToString();
                }
                else
                {
                    orderIdStr += "," + orderIds[i].ToString();
                }
            }
            DataTable dt = new DataTable();
            controller.OnRefresh(orderIdStr, ref dt);
            AfterRefresh(dt);
        }

        /// <summary>
        /// 刷新数据后回调
        /// </summary>
        /// <param name="dt"></param>
        public void AfterRefresh(DataTable dt)
        {
            // Icons and the transparent 1x1 placeholder are prepared once for all refreshed rows,
            // as in BindGrid.
            System.Drawing.Image waitUpLoad = Properties.Resources.起始页_下载未完成;
            System.Drawing.Image havePrinted = Properties.Resources.工作区_交易_打印;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1, 1);
            bmp.MakeTransparent();

            //修改datagridview以及其相关联的datatable相应行
            foreach (DataRow row in dt.Rows)
            {
                string strRemakeFlag = string.Empty;
                foreach (DataGridViewRow dgvr in dgBillList.Rows)
                {
                    DataRow oldRow = dgvr.Tag as DataRow;


                    if (oldRow["id"].ToString() == row["id"].ToString())
                    {

                        //待上传显示状态图片
                        if (row["operateTypes"].ToString() != "")
                        {
                            dgvr.Cells["operateTypes"].Value = waitUpLoad;
                            dgvr.Cells["operateTypes"].ToolTipText = "待上传";
                        }
                        else
                        {
                            dgvr.Cells["operateTypes"].Value = bmp;
                        }

                        // Each changed value is written back into the Tag's DataRow as well as the
                        // cell, so GetSelectRow returns current data; only the fields assigned
                        // here are copied into it.
                        oldRow["operateTypes"] = row["operateTypes"];


                        // The remark icon is looked up by the same "备注_" name pattern BindGrid
                        // uses, e.g. flag 2 gives "备注_2".
                        strRemakeFlag = string.Format("备注_{0}", DataConvert.ToInt(row["orderRemarkFlag"]));
                        oldRow["orderRemarkFlag"] = row["orderRemarkFlag"];
                        dgvr.Cells["remarkFlag"].Value = (Bitmap)Properties.Resources.ResourceManager.GetObject(strRemakeFlag);
                        dgvr.Cells["remarkFlag"].ToolTipText = row["orderRemark"].ToString();
                        oldRow["orderRemark"] = row["orderRemark"].ToString();


                        // The payment is rounded to two places, e.g. 19.996 becomes 20, and that
                        // rounded value goes to both the cell and the DataRow.
                        dgvr.Cells["newPayment"].Value = Math.Round(DataConvert.ToDouble(row["newPayment"]), 2);
                        oldRow["newPayment"] = Math.Round(DataConvert.ToDouble(row["newPayment"]), 2);

                        //交易状态
                        dgvr.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(row["state"])];
                        oldRow["state"] = row["state"];

                        //已打印显示状态图片
                        oldRow["isPrinted"] = row["isPrinted"];
                        // As in BindGrid, only "1" counts as printed, and the same field drives
                        // the isLogisticsPrinted text.
                        if (row["isPrinted"].ToString() == "1")
                        {
                            dgvr.Cells["isPrinted"].Value = havePrinted;
                            dgvr.Cells["isPrinted"].ToolTipText = "已打印";
                            dgvr.Cells["isLogisticsPrinted"].Value = "已打印";
                        }
                        else
                        {
                            dgvr.Cells["isLogisticsPrinted"].Value = "未打印";
                        }
                        if (row["isDeliveryPrinted"].ToString() == "1")
                        {
                            dgvr.Cells["isDeliveryPrinted"].Value = "已打印";
                        }
                        else
                        {
                            dgvr.Cells["isDeliveryPrinted"].Value = "未打印";
                        }


                        // Seller and buyer messages are updated in the cells only; the DataRow in
                        // Tag keeps its earlier sellerMessage and buyerMessage.
                        dgvr.Cells["saleTag"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["sellerMessage"]);
                        dgvr.Cells["buyerTag"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["buyerMessage"]);
                        dgvr.Cells["deliveryPrintNo"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["deliveryPrintNo"]);
                        oldRow["deliveryPrintNo"] = row["deliveryPrintNo"];
                        dgvr.Cells["logisticsNo"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["logisticsNo"]);
                        oldRow["logisticsNo"] = row["logisticsNo"];
                        dgvr.Cells["shipCompanyId"].Value = Renrafen.CommonUtil.DataConvert.ToInt(row["logisticsCompanyId"]);
                        oldRow["logisticsCompanyId"] = row["logisticsCompanyId"];
                        dgvr.Cells["shipCompanyName"].Value = Renrafen.CommonUtil.DataConvert.ToString(row["logisticsCompany"]);
                        oldRow["logisticsCompany"] = row["logisticsCompany"];


                        dgvr.Tag = oldRow;

                        // Stops at the first grid row with this id, so if two grid rows had the
                        // same id only the upper one would change.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 获得当前选中行
        /// </summary>
        /// <returns></returns>
        public List<DataRow> GetSelectRow()
        {
            // Collects the DataRow kept in each selected row's Tag, in the order SelectedRows
            // lists them; rows with no Tag are skipped, and with nothing selected the list is
            // empty, never null.
            List<DataRow> list = new List<DataRow>();
            if (this.dgBillList.SelectedRows.Count>0)
            {
                foreach (DataGridViewRow selectedrow in this.dgBillList.SelectedRows)
                {//当前选中行
                    if (selectedrow.Tag != null)
                    {
                        DataRow row = selectedrow.Tag as DataRow;
                        list.Add(row);                        
                    }
                }
            }
            return list;
        }

        private void dgBillList_SelectionChanged(object sender, EventArgs e)
        {
         
        }
       

    }
}
