/*
 * Runs the order list screen for one shop. The grid sits inside a per-shop tab control placed in
 * pnlGrid, and the lower half shows the detail of the selected order. Queries are built as
 * OrderListDTO objects from the node info, the search box and the combo boxes, then handed to the
 * tab control through GetOrderListDTO, which loads the grid. A selection change sets currentRow,
 * binds the detail pane and then sets the per-order button states. Toolbar and menu actions gather
 * rows either by the ticked checkBox cell or by the grid's selected rows, open a modal form, and
 * afterwards reload only those rows through RefreshSpecialRows. BindingGridByTradeDTO must run
 * before any handler that reads nodeInfo, uclList or dgBillList, because that call is where they
 * are set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Client.DTO;
using System.Data;
using NetShop.Client.Controller;
using System.Collections;
using NetShop.Common;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Drawing;
using NetShop.Controls;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    public partial class AmazonOrderListUCL : BaseUC, ITabUCL, IOrderList, NetShop.OrderCommon.IBatchBillEdit
    {
        #region 初始化

        /// <summary>
        /// 开始时间
        /// </summary>
        System.DateTime StartTime = DateTime.MinValue;

        /// <summary>
        /// 结束时间
        /// </summary>
        System.DateTime EndTime = DateTime.MinValue;

        /// <summary>
        /// 客户端控件名称
        /// </summary>
        string controlName = "dgBillList";
        /// <summary>
        /// 客户端文件名称
        /// </summary>
        string fileName = "OrderListUCL.cs";

        /// <summary>
        /// 系统信息
        /// </summary>
        SysInfoEnum sysInfo = SysInfoEnum.Order;

        /// <summary>
        /// Last request handed to the tab control. tsbSetting_Click writes a new sort clause into
        /// it and sends it again, so one of BindingGridByTradeDTO, SearchTrade, Search or
        /// RefreshTab must have built it first.
        /// </summary>
        private OrderListDTO orderlistDTO;
        /// <summary>
        /// Built fresh by each SearchTrade call and attached to a request of type QueryOrder.
        /// </summary>
        private OrderQueryDTO orderQueryDTO;
        private OrderListController controller;
        private SetColunmSortController setColunmSortController;
        private UpdateTradeController updateTraderController;
        /// <summary>
        /// Node passed to BindingGridByTradeDTO. Its ShopId decides whether a tab control exists,
        /// and its OrderType picks the online order filter in Search and RefreshTab.
        /// </summary>
        private NodeInfoDTO nodeInfo;
        /// <summary>
        /// While true, dgBillList_SelectionChanged returns at once, so the detail pane and the
        /// buttons keep their current state.
        /// </summary>
        private bool isAutoSelect;
        /// <summary>
        /// Filled through the ref argument of GetGridViewColumns in AfterOnLoad and passed on to
        /// SetColunmSortForm.
        /// </summary>
        private int gridViewId;
        private int sysShopId;
        /// <summary>
        /// Per-column settings with columnHeaderText, columnName, visible and mustShow.
        /// tsItemOrder_Click writes visible back into it, and dgBillList_CellMouseDown reads it to
        /// set the check marks, so it acts as the in-memory copy of the column choices.
        /// </summary>
        private DataTable dtOrder;
        /// <summary>
        /// Sort entries laid out as "display name,sort type,index,field name". Null means no sort
        /// is configured, and AfterOnLoad loads the saved sort only while this is null.
        /// </summary>
        private string[] strSort;
        /// <summary>
        /// Sort clause built from strSort by ColumnSort, for example "tradeTime DESC,code ASC".
        /// ColumnSort appends to any value already here, which is why tsbSetting_Click resets it to
        /// null before rebuilding.
        /// </summary>
        private string colunmSortSQl;
        /// <summary>
        /// Rows to reload after a dialog closes. Each handler that uses this field replaces the
        /// list before filling it.
        /// </summary>
        private List<DataRow> specialRows;
        /// <summary>
        /// DataRow tag of the first selected grid row, set in dgBillList_SelectionChanged. The
        /// remark, delivery, save and button-state code read it, and it keeps the last row when the
        /// selection is later cleared.
        /// </summary>
        private DataRow currentRow;
        private int currentIndex;
        private string billcode;
        private int ID;
        private OrderDetailController detailController;
        /// <summary>
        /// Grid wrapper taken from uclList. Its RefreshSpecialRows reloads only the given rows, or
        /// the given order ids, after an edit.
        /// </summary>
        private AmazonOrderListGridUCL orderListGridUCL;
        /// <summary>
        /// Tab control created per shop in InitContrl. Its GetOrderListDTO runs a query, and its
        /// myTabControl1 index is passed to the export form.
        /// </summary>
        private AmazonOrderListTabUCL uclList;
        private string orderCode;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AmazonOrderListUCL()
        {
            // Must come first: it creates the controls and wires the combo box handlers that the
            // Bind calls below depend on.
            InitializeComponent();
            // Seeds the select-all toggle in txtConditionIn_MouseUp. That handler casts Tag to
            // bool, which would fail on a null Tag.
            txtConditionIn.Tag = true;
            controller = new OrderListController();
            detailController = new OrderDetailController();
            setColunmSortController = new SetColunmSortController();
            // Gives the batch-edit drop-down this control as its IBatchBillEdit source. Its finish
            // event is routed to tssbBatch_batchEditFinish, which updates the edited rows.
            this.tsbBatchEdit.BatchBillEdit = this;
            this.tsbBatchEdit.batchEditFinish += new NetShop.OrderCommon.BatchBillEditFinishEventHandler(tssbBatch_batchEditFinish);
            // The context menu's batch item reuses the toolbar button's drop-down, so both places
            // show the same batch actions.
            tsBatchBillEdit.DropDown = tsbBatchEdit.cmsBatchEdit;
            this.BindCondition();
            this.BindOrderRemarkFlag();
            // cobTimeSelect gets its period list from cobTimeRange_SelectedIndexChanged, which
            // binding cobTimeRange here raises. It therefore has to run after InitializeComponent
            // has wired that handler.
            this.BindTimeRange();
            this.BindState();
        }

        #endregion

        #region 基本属性

        /// <summary>
        /// 获取系统编号
        /// </summary>
        /// <returns></returns>
        public SysInfoEnum GetSysId()
        {
            // Returns the Order value no matter what BindingGridByTradeDTO stored in sysInfo. The
            // SysInfo property below returns the stored field instead.
            return SysInfoEnum.Order;
        }

        /// <summary>
        /// 外部链接订单编码
        /// </summary>
        public string OrderCode
        {
            get { return orderCode; }
            set
            {
                // Runs a full search for the given code: the text goes into the search box, the
                // period goes back to all time, and SearchTrade then uses whatever field
                // cobCondition currently selects.
                orderCode = value;
                this.txtConditionIn.Text = value;
                this.cobTimeSelect.SelectedValue = "0";
                tbSearch_Click(null,null);
                // When exactly one order matches, selecting it raises SelectionChanged and loads
                // its detail. This needs dgBillList, which is set only once a node has been bound.
                if (dgBillList.Rows.Count ==1 )
                    dgBillList.Rows[0].Selected = true;
            }
        }

        #endregion

        #region 基本方法

        /// <summary>
        /// 窗体加载时执行的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderListUCL_Load(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// 加载菜单项
        /// </summary>
        private void AfterOnLoad()
        {
            // Cleared first because InitContrl calls this for every bound node. Without the clear,
            // the column items would pile up in the menu.
            ContextMenuDisplay.Items.Clear();

            // Loads the column settings stored under this grid's controlName and fileName, and
            // returns the grid's id through ref.
            dtOrder = controller.GetGridViewColumns(controlName, fileName, ref gridViewId);
            foreach (DataRow dr in dtOrder.Rows)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = dr["columnHeaderText"].ToString();
                item.Name = dr["columnName"].ToString();
                // A column marked mustShow gets a disabled item, so the user cannot hide it from
                // the menu.
                if (DataConvert.ToBoolean(dr["mustShow"]))
                {
                    item.Enabled = false;
                }
                // Columns are matched to their settings by header text, not by name. A grid header
                // that differs from columnHeaderText is left unchanged.
                foreach (DataGridViewColumn col in dgBillList.Columns)
                {
                    if (item.Text == col.HeaderText)
                    {
                        col.Visible = DataConvert.ToBoolean(dr["visible"]);
                    }
                }
                // Each item toggles its own column through tsItemOrder_Click.
                item.Click += new EventHandler(tsItemOrder_Click);
                ContextMenuDisplay.Items.Add(item);
            }
            DataTable dtShowInfo;
            DataTable dtSetInfo;
            // Reads the saved sort setup. Each dtSetInfo row supplies fieldShowName, sortType and
            // fieldName.
            setColunmSortController.OnLoad(controlName, fileName, out dtShowInfo, out dtSetInfo);
            // Only the first load applies the saved sort. After that, the strSort set by
            // tsbSetting_Click is kept.
            if (strSort == null && dtSetInfo != null)
            {
                string[] strCondition = new string[dtSetInfo.Rows.Count];
                for (int i = 0; i < dtSetInfo.Rows.Count; i++)
                {
                    // Builds the same "name,type,index,field" layout that ColumnSort splits on
                    // commas, with the row position as the index, so a row with sortType 1 and
                    // fieldName tradeTime becomes "x,1,0,tradeTime".
                    strCondition[i] = dtSetInfo.Rows[i]["fieldShowName"].ToString() + "," + dtSetInfo.Rows[i]["sortType"].ToString() + "," + i.ToString() + "," + dtSetInfo.Rows[i]["fieldName"].ToString();

                }
                this.strSort = strCondition;
                this.ColumnSort();
            }

        }


        /// <summary>
        /// 点中右键菜单项后，控制表格的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsItemOrder_Click(object sender, EventArgs e)
        {
            // The sender is expected to be one of the items built in AfterOnLoad.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // The check state is flipped by hand because these items are created without
            // CheckOnClick.
            item.Checked = !item.Checked;
            foreach (DataRow dr in dtOrder.Rows)
            {
                if (dr["columnHeaderText"].ToString() == item.Text)
                {
                    // Keeps the cached settings in step, so the check marks rebuilt in
                    // dgBillList_CellMouseDown match the grid.
                    dr["visible"] = DataConvert.ToBoolean(item.Checked);
                }
            }
            // Applies the change at once to every grid column whose header equals the item text.
            foreach (DataGridViewColumn col in dgBillList.Columns)
            {
                if (item.Text == col.HeaderText)
                {
                    col.Visible = item.Checked;
                }
            }
            // Saves the choice under the column name (item.Name), while the grid match above uses
            // the header text.
            controller.OnSaveGridColumns(item.Name, item.Checked);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void Initialize(NodeInfoDTO nodeInfoDTO)
        {
        }



        /// <summary>
        /// 根据获得参数绑定GridView
        /// </summary>
        /// <param name="nodeInfoDTO"></param>
        public void BindingGridByTradeDTO(NodeInfoDTO nodeInfoDTO)
        {
            // Stores the node's system and shop. ShopId and SysInfo read these values, and the
            // print and delivery forms receive them.
            this.sysInfo = nodeInfoDTO.SysInfo;
            // Clears the detail pane before the node's grid is rebuilt.
            orderDetailUCL1.BindOrder(null);
            nodeInfo = nodeInfoDTO;
            this.sysShopId = nodeInfo.ShopId;

            TradeDTO tmpTradeDTO = new TradeDTO();
            orderlistDTO = new OrderListDTO();
            // Maps the tree node's order category to an online order type. Refund nodes also pick
            // a refund sub-filter from InRefundmentType, and any category not listed falls back to
            // ALL.
            switch (nodeInfo.OrderType)
            {
                case NodeOrderTypeEnum.ALL:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.ALL;
                    break;
                case NodeOrderTypeEnum.SendProduct:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.Deliverable;
                    break;
                case NodeOrderTypeEnum.WaitForPlay:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitForPlay;
                    break;
                case NodeOrderTypeEnum.WaitForPlayCashOnDelivery:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitForPlayCashOnDelivery;
                    break;
                case NodeOrderTypeEnum.InRefundment:
                    switch (nodeInfoDTO.InRefundmentType)
                    {
                        case NodeInRefundmentTypeEnum.ALL:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.ALL;
                            break;
                        case NodeInRefundmentTypeEnum.WaitAgree:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.WaitAgree;
                            break;
                        case NodeInRefundmentTypeEnum.WaitGoodsReturn:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.WaitGoodsReturn;
                            break;
                    }
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.InRefundment;
                    break;
                case NodeOrderTypeEnum.OutRefundment:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.OutRefundment;
                    break;
                case NodeOrderTypeEnum.WaitRate:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.EvaluateWaitMe;
                    break;
                case NodeOrderTypeEnum.CompleteTrade:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.CompleteTrade;
                    break;
                default:
                    tmpTradeDTO.OnlineOrderType = OnlineOrderTypeEnum.ALL;
                    break;
            }
            orderlistDTO.OrderType = OrderTypeEnum.LocalOrder;
            orderlistDTO.ShopId = nodeInfo.ShopId;
            // cobTimeSelect values are day counts: "0" for all time, then "1", "3", "7", "15",
            // "30" and "90".
            orderlistDTO.TradeTimeDays = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cobTimeSelect));
            orderlistDTO.OrderCode = this.txtConditionIn.Text.Trim();
            if (this.colunmSortSQl != null)
            {
                orderlistDTO.ColunmSortSQl = this.colunmSortSQl;
            }
            // OrderType was set to LocalOrder just above, so here the online order type is copied
            // rather than a query.
            if (orderlistDTO.OrderType != OrderTypeEnum.QueryOrder)
                orderlistDTO.OnlineOrderType = tmpTradeDTO.OnlineOrderType;
            else
                orderlistDTO.OrderQueryDTO = tmpTradeDTO.OrderQueryDTO;
            // The request built here stays in orderlistDTO. InitContrl builds the grid, and later
            // sorting resends this request.
            InitContrl();
        }

        /// <summary>
        /// 初始化Grid内容
        /// </summary>
        private void InitContrl()
        {
            //进来就更新当前网店下的所有订单的状态
            if (sysShopId != 0 && DataConvert.ToBoolean(controller.GetUserConfig("NetShopStock", "SysSetting", "AutoUpdateTrade", "true")))
            {
                // Runs only when a shop is chosen and the user's AutoUpdateTrade setting, which
                // defaults to "true", is on.
                UpdateTradeState();
            }
            // Removes the previous node's list before a new one is added.
            pnlGrid.Controls.Clear();
            // With no shop (ShopId 0 or less), no tab control is created, and dgBillList and
            // uclList keep what they held before.
            if (nodeInfo.ShopId > 0)
            {
                uclList = new AmazonOrderListTabUCL(this.ShopId);
                if (uclList == null) return;
                // The grid lives inside the tab control, and every handler in this class works on
                // this reference.
                this.dgBillList = uclList.orderListGridUCL.dgBillList;
                this.orderListGridUCL = uclList.orderListGridUCL;
                uclList.Dock = DockStyle.Fill;
                pnlGrid.Controls.Add(uclList);
            }
            this.dgBillList.ClearSelection();
            // AfterOnLoad needs dgBillList to be set already, because it changes column visibility
            // on it.
            AfterOnLoad();
            // The handlers go on the grid taken above, after its columns have been set up.
            dgBillList.SelectionChanged += new System.EventHandler(dgBillList_SelectionChanged);
            dgBillList.CellMouseDown += new DataGridViewCellMouseEventHandler(dgBillList_CellMouseDown);
            dgBillList.MouseDown += new MouseEventHandler(dgBillList_MouseDown);
            // The selection was just cleared, so the detail pane and the buttons start out
            // disabled.
            SetControlsEnabled();
        }

        private void UpdateTradeState()
        {
            // Sets up a progress-only job for the wait form; the bar advances by itself every 100
            // ms up to 100. The args are shop id, start, end and job code, in that order.
            updateTraderController = new UpdateTradeController();
            updateTraderController.ExcCode = "UpdateTrade";
            updateTraderController.ExcText = "更新订单状态";
            updateTraderController.ExcName = "正在更新订单状态";
            updateTraderController.CurOpereateInfo = "正在更新订单状态，请稍后";
            updateTraderController.MaxProgress = 100;
            updateTraderController.AutoChangeProgerss = true;//自动增长进度条
            updateTraderController.TimerInterval = 100;
            WaitExcFinishForm frm = new WaitExcFinishForm();
            // Covers from the start of the day three days back to the end of the day as it was two
            // minutes ago. At 00:01 on the 10th, toDate is the 9th and the end becomes the 9th at
            // 23:59:59; at noon the end is the 10th at 23:59:59.
            string fromDate = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd");
            string toDate = DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd");
            object[] args = new object[4] { sysShopId, DataConvert.ToDateTime(fromDate), DataConvert.ToDateTime(toDate + " 23:59:59"), "UpdateTrade" };
            frm.BeginExc(updateTraderController, args);
        }

        /// <summary>
        /// 绑定标记颜色
        /// </summary>
        private void BindOrderRemarkFlag()
        {
            // The values are the enum numbers as text, so SearchTrade can turn SelectedValue back
            // into an int.
            List<Bean> orderRemarkFlagList = new List<Bean>();
            foreach (KeyValuePair<OrderRemarkFlagEnum, string> item in OrderRemarkFlagDictionary.Instance)
            {
                Bean bean = new Bean();
                bean.Value = ((int)item.Key).ToString();
                bean.Name = item.Value;
                orderRemarkFlagList.Add(bean);
            }
            this.cobOrderRemarkFlag.DataSource = orderRemarkFlagList;
            this.cobOrderRemarkFlag.DisplayMember = "Name";
            this.cobOrderRemarkFlag.ValueMember = "Value";
        }
        /// <summary>
        /// 绑定日期区间下拉框
        /// </summary>
        private void BindTimeRange()
        {
            // The values 0, 1 and 2 match the cases of the first switch in SearchTrade.
            IList<Bean> beanList = new List<Bean>();
            beanList.Add(new Bean("下单时间", "0"));
            beanList.Add(new Bean("付款时间", "1"));
            beanList.Add(new Bean("发货时间", "2"));
            this.cobTimeRange.DataSource = beanList;
            this.cobTimeRange.DisplayMember = "Name";
            this.cobTimeRange.ValueMember = "Value";
            this.cobTimeRange.SelectedValue = "0";
        }
        /// <summary>
        /// 绑定搜索条件
        /// </summary>
        private void BindCondition()
        {
            // The values 0 to 8 match the cases of the second switch in SearchTrade. A new entry
            // needs a matching case there, otherwise the default branch drops its search text.
            IList<Bean> beanList = new List<Bean>();
            beanList.Add(new Bean("订单编码", "0"));
            beanList.Add(new Bean("商品SKU", "1"));
            beanList.Add(new Bean("商品名称", "2"));
            beanList.Add(new Bean("买家昵称", "3"));
            beanList.Add(new Bean("收货人", "4"));
            beanList.Add(new Bean("收货人地址", "5"));
            beanList.Add(new Bean("收货人电话", "6"));
            beanList.Add(new Bean("收货人手机", "7"));
            beanList.Add(new Bean("运单号", "8"));
            this.cobCondition.DataSource = beanList;
            this.cobCondition.DisplayMember = "Name";
            this.cobCondition.ValueMember = "Value";
            this.cobCondition.SelectedValue = "0";
        }
        /// <summary>
        /// 绑定状态
        /// </summary>
        private void BindState()
        {
            // cobState is hidden in the designer, but its value still reaches SearchTrade as the
            // state filter.
            List<Bean> stateItemList = new List<Bean>();
            foreach (KeyValuePair<OrderStatusEnum, string> item in OrderStateDictionary.Instance)
            {
                Bean bean = new Bean();
                bean.Value = ((int)item.Key).ToString();
                bean.Name = item.Value;
                stateItemList.Add(bean);
            }
            this.cobState.DataSource = stateItemList;
            this.cobState.DisplayMember = "Name";
            this.cobState.ValueMember = "Value";
        }

        /// <summary>
        /// 批量备注
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsRemark_Click(object sender, System.EventArgs e)
        {
            // Collects the DataRow tags of rows whose checkBox cell is ticked. A row that is only
            // selected does not count here.
            bool isCheck = false;
            // This local list hides the specialRows field, so the field is left as it was.
            List<DataRow> specialRows = new List<DataRow>();
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    isCheck = true;
                    DataRow row = dgBillList.Rows[i].Tag as DataRow;
                    specialRows.Add(row);
                }
            }
            if (!isCheck)
            {
                MessageBox.Show("请勾选要批量备注的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The form receives the ticked rows themselves.
            OrderBatchRemarkForm orderBatch = new OrderBatchRemarkForm(5);
            orderBatch.BindGrid(specialRows);
            // Rows are reloaded only after OK; on cancel the grid is left as it is.
            if (DialogResult.OK == orderBatch.ShowDialog())
            {
                orderBatch.Close();
                orderListGridUCL.RefreshSpecialRows(specialRows);
            }
        }

        /// <summary>
        /// 发货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDeliveryProduct_Click(object sender, System.EventArgs e)
        {
            // Sorts the ticked rows for batch delivery. Only rows in WaitDelivery state take part,
            // and other ticked rows are skipped without a message.
            ArrayList codes = new ArrayList();
            bool isCheck = false;
            this.specialRows = new List<DataRow>();
            bool allCheck = false;
            int cashOnDeliveryCount = 0; //卓越配送订单数
            int AmazonRemittanceCount = 0;//亚马逊支付订单数
            // A waiting row with shippingType "0" and payAcountType "3" is only counted. Any other
            // waiting row with shippingType "0" goes into codes, and any other shippingType adds
            // to cashOnDeliveryCount. Example: three ticked rows, one waiting with shippingType
            // "0" and payAcountType "1", one waiting with shippingType "2" and one already
            // shipped, give one code and cashOnDeliveryCount 1.
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    allCheck = true;
                    DataRow dr = dgBillList.Rows[i].Tag as DataRow;
                    if (OrderStatusGetter.GetOrderStatus(dr["state"]) == OrderStatusEnum.WaitDelivery)
                    {
                        if (dr["shippingType"].ToString() == "0")
                        {
                            isCheck = true;
                            if (dr["payAcountType"].ToString() == "3")
                            {
                                AmazonRemittanceCount++;
                            }
                            else
                            {
                                codes.Add(dr["ordercode"].ToString());
                                specialRows.Add(dgBillList.Rows[i].Tag as DataRow);
                            }
                        }
                        else
                        {
                            cashOnDeliveryCount++;
                        }
                    }

                }
            }
            // allCheck only means that at least one row was ticked.
            if (!allCheck)
            {
                MessageBox.Show("请勾选要批量发货的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // isCheck is set by any waiting row with shippingType "0", including those that are
            // only counted, so codes can hold fewer orders than passed this check.
            if (!isCheck)
            {
                MessageBox.Show("请确保所选的订单都为待发货状态", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The form gets the order codes, the shop and the number of rows left out for their
            // shipping type.
            OrderBatchPostForm orderPostBatch = new OrderBatchPostForm(codes, sysShopId, cashOnDeliveryCount);
            if (DialogResult.OK == orderPostBatch.ShowDialog())
            {
                orderPostBatch.Close();
                // Reloads the rows collected in the specialRows field above.
                orderListGridUCL.RefreshSpecialRows(specialRows);
            }
        }
        /// <summary>
        /// 打印快递单
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void tsPrintlogisc_Click(object sender, EventArgs e)
        {
            bool orderState = false;
            bool deliveryPrinted = false;
            bool cleanClickSet = false;
            // The ids of ticked rows, plus two flags raised if any one ticked order is in state 0
            // or 1, or already has a print number.
            List<int> orderIDs = GetSelectedOrderIds(out orderState, out deliveryPrinted);
            if (orderIDs.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Decides whether existing print numbers are cleared. With a ticked order in state 0
            // or 1 and at least one printed, the user is asked, and No is the default. With none
            // in those states but some printed, they are cleared without asking. With none
            // printed, nothing is cleared.
            if (orderState)
            {
                if (deliveryPrinted)
                {
                    if (DialogResult.Yes == MessageBox.Show("是否清空当前的打印编号，重新生成打印号？" + System.Environment.NewLine + "是：全部重新生成；否：仅生成未生成过的订单", "已有订单存在快递单号", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                    {
                        cleanClickSet = true;
                    }
                }
            }
            else
            {
                if (deliveryPrinted)
                {
                    cleanClickSet = true;
                }
            }
            // The printed flag is passed along with the clear choice, so the form knows whether
            // existing numbers are present.
            OrdersLogisticsPrintForm2 logisticsPrint = new OrdersLogisticsPrintForm2((int)sysInfo, sysShopId, orderIDs, deliveryPrinted, cleanClickSet);
            if (DialogResult.OK == logisticsPrint.ShowDialog())
            {
                // Reloads by order id rather than by DataRow.
                orderListGridUCL.RefreshSpecialRows(orderIDs);
            }
        }

        /// <summary>
        /// 打开下载订单窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsDownloadOrder_Click(object sender, EventArgs e)
        {
            // Opens for the node's shop. The list is not reloaded when the form closes.
            OrderDownForm frm = new OrderDownForm(nodeInfo.ShopId);
            frm.ShowDialog();
        }
        /// <summary>
        /// 打印发货单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsPrintPost_Click(object sender, EventArgs e)
        {
            // Follows the same selection and clearing rules as tsPrintlogisc_Click, but opens the
            // delivery-note print form, which does not take the printed flag.
            bool cleanClickSet = false;
            bool orderState = false;
            bool deliveryPrinted = false;
            List<int> orderIDs = GetSelectedOrderIds(out orderState, out deliveryPrinted);
            if (orderIDs.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (orderState)
            {
                if (deliveryPrinted)
                {
                    if (DialogResult.Yes == MessageBox.Show("是否清空当前的打印编号，重新生成打印编号？" + System.Environment.NewLine + "是：全部重新生成；否：仅生成未生成过的订单", "已有订单存在打印编号", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2))
                    {
                        cleanClickSet = true;
                    }
                }
            }
            else
            {
                if (deliveryPrinted)
                {
                    cleanClickSet = true;
                }
            }
            DeliveryPrintForm2 deliveryPrint = new DeliveryPrintForm2((int)sysInfo, sysShopId, orderIDs, cleanClickSet); 
            if (DialogResult.OK == deliveryPrint.ShowDialog())
            {
                orderListGridUCL.RefreshSpecialRows(orderIDs);
            }
        }

        /// <summary>
        /// 获取选中的订单IDS
        /// </summary>
        /// <param name="orderState">是否有未付款或待发货的订单</param>
        /// <param name="deliveryPrinted">是否有已生成打印编号的订单</param>
        /// <returns></returns>
        private List<int> GetSelectedOrderIds(out bool orderState, out bool deliveryPrinted)
        {
            orderState = false;
            deliveryPrinted = false;
            List<int> orderIDs = new List<int>();
            // Walks every grid row in grid order and keeps only the ticked ones.
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    DataRow orderRow = dgBillList.Rows[i].Tag as DataRow;
                    int orderid = DataConvert.ToInt(orderRow["id"]);
                    // State 0 or 1 raises orderState, and one such order is enough.
                    if (DataConvert.ToInt(orderRow["state"]) == 0 || DataConvert.ToInt(orderRow["state"]) == 1)
                    {
                        orderState = true;
                    }
                    // A non-empty deliveryPrintNo marks the order as printed.
                    if (!string.IsNullOrEmpty(DataConvert.ToString(orderRow["deliveryPrintNo"])))
                    {
                        deliveryPrinted = true;
                    }
                    orderIDs.Add(orderid);
                }
            }
            return orderIDs;
        }

        /// <summary>
        /// 设置显示顺序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSetting_Click(object sender, EventArgs e)
        {
            // The form edits the saved sort for this grid, identified by the same config key and
            // gridViewId.
            SetColunmSortForm setFrom = new SetColunmSortForm(controlName, fileName, this.gridViewId);
            if (setFrom.ShowDialog() == DialogResult.OK)
            {
                // The form returns the new sort entries in its Tag, and a null Tag means the sort
                // was cleared.
                if (setFrom.Tag != null)
                {

                    strSort = (string[])setFrom.Tag;
                }
                else
                {
                    strSort = null;
                }
                setFrom.Close();
                // Reset before ColumnSort, because ColumnSort appends to an existing clause.
                colunmSortSQl = null;
                this.ColumnSort();
                // Sends the last request again with the new clause, so whichever query ran last,
                // node list or search, is reloaded in the new order.
                orderlistDTO.ColunmSortSQl = colunmSortSQl;
                if (nodeInfo.ShopId > 0)
                    uclList.GetOrderListDTO(orderlistDTO);
            }
        }

        //排序
        private void ColumnSort()
        {
            // Splits each entry on commas: part 1 is the sort type and part 3 the field. Type 0
            // gives ASC, a positive type gives DESC, and a negative type skips the field. For
            // {"Time,1,0,tradeTime", "Code,-1,1,code", "Sku,0,2,sku"} the result is "tradeTime
            // DESC,sku ASC".
            if (strSort != null)
            {
                if (strSort.Length > 0)
                {
                    for (int i = 0; i < strSort.Length; i++)
                    {
                        string[] info = strSort[i].ToString().Split(new char[] { ',' });
                        if (colunmSortSQl == null)
                        {
                            // int.Parse throws on a sort type that is not a number, and an entry
                            // with fewer than four parts fails on info[3].
                            if (int.Parse(info[1].ToString()) >= 0)
                            {
                                if (int.Parse(info[1].ToString()) == 0)
                                {
                                    colunmSortSQl = info[3].ToString() + " ASC";
                                }
                                else
                                {
                                    colunmSortSQl = info[3].ToString() + " DESC";
                                }
                            }
                        }
                        else
                        {
                            if (int.Parse(info[1].ToString()) >= 0)
                            {
                                if (int.Parse(info[1].ToString()) == 0)
                                {
                                    colunmSortSQl = colunmSortSQl + "," + info[3].ToString() + " ASC";
                                }
                                else
                                {
                                    colunmSortSQl = colunmSortSQl + "," + info[3].ToString() + " DESC";
                                }
                            }
                        }

                    }
                }
            }
            else
            {
                // A null strSort always leaves no clause.
                colunmSortSQl = null;
            }


        }


        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSearch_Click(object sender, EventArgs e)
        {
            // The button and the Enter key in the search box both run the same query.
            SearchTrade();
        }
        /// <summary>
        /// 搜索
        /// </summary>
        //0-订单编码，1-商品sku，2-商品名称，3-买家昵称，4-收货人，5-收货人地址，6-收货人电话，7-收货人手机，8-运单号
        private void SearchTrade()
        {
            // Rebuilt from the controls on every call, so no filter from an earlier query carries
            // over.
            orderQueryDTO = new OrderQueryDTO();
            // cobTimeRange picks which date pair, order, payment or delivery, receives StartTime
            // and EndTime. The other pairs get DateTime.MinValue, the same value an all-time
            // period gives.
            int index = DataConvert.ToInt(this.cobTimeRange.SelectedValue);
            switch (index)
            {
                case 0:
                    orderQueryDTO.TradeTimeStart = this.StartTime;
                    orderQueryDTO.TradeTimeEnd = this.EndTime;
                    orderQueryDTO.PayTimeStart = DateTime.MinValue;
                    orderQueryDTO.PayTimeEnd = DateTime.MinValue;
                    orderQueryDTO.DeliveryTimeStart = DateTime.MinValue;
                    orderQueryDTO.DeliveryTimeEnd = DateTime.MinValue;
                    break;
                case 1:
                    orderQueryDTO.TradeTimeStart = DateTime.MinValue;
                    orderQueryDTO.TradeTimeEnd = DateTime.MinValue;
                    orderQueryDTO.PayTimeStart = this.StartTime;
                    orderQueryDTO.PayTimeEnd = this.EndTime;
                    orderQueryDTO.DeliveryTimeStart = DateTime.MinValue;
                    orderQueryDTO.DeliveryTimeEnd = DateTime.MinValue;
                    break;
                case 2:
                    orderQueryDTO.TradeTimeStart = DateTime.MinValue;
                    orderQueryDTO.TradeTimeEnd = DateTime.MinValue;
                    orderQueryDTO.PayTimeStart = DateTime.MinValue;
                    orderQueryDTO.PayTimeEnd = DateTime.MinValue;
                    orderQueryDTO.DeliveryTimeStart = this.StartTime;
                    orderQueryDTO.DeliveryTimeEnd = this.EndTime;
                    break;
                default:
                    orderQueryDTO.TradeTimeStart = DateTime.MinValue;
                    orderQueryDTO.TradeTimeEnd = DateTime.MinValue;
                    orderQueryDTO.PayTimeStart = DateTime.MinValue;
                    orderQueryDTO.PayTimeEnd = DateTime.MinValue;
                    orderQueryDTO.DeliveryTimeStart = DateTime.MinValue;
                    orderQueryDTO.DeliveryTimeEnd = DateTime.MinValue;
                    break;
            }
            // FormUtil reads the hidden cobState.
            orderQueryDTO.State = DataConvert.ToInt(FormUtil.GetCobSelectedItemValue(cobState));
            orderQueryDTO.OrderRemarkFlag = DataConvert.ToInt(this.cobOrderRemarkFlag.SelectedValue);
            // Both are fixed at -1, since the screen has no control for either.
            orderQueryDTO.AppraiseState = -1;
            orderQueryDTO.RefundState = -1;
            // The search text goes into the one field chosen in cobCondition, and every other text
            // field is set to "". For example, condition 6 with " 13800 " sets ReceiverPhone to
            // "13800".
            int condition = DataConvert.ToInt(cobCondition.SelectedValue);
            switch (condition)
            {
                case 0:
                    orderQueryDTO.OrderCode = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 1:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 2:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 3:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 4:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 5:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 6:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 7:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = this.txtConditionIn.Text.Trim();
                    orderQueryDTO.LogisticsNo = "";
                    break;
                case 8:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = this.txtConditionIn.Text.Trim();
                    break;
                default:
                    orderQueryDTO.OrderCode = "";
                    orderQueryDTO.ProductSku = "";
                    orderQueryDTO.ProductName = "";
                    orderQueryDTO.BuyerNick = "";
                    orderQueryDTO.ReceiverName = "";
                    orderQueryDTO.ReceiverStreetAddress = "";
                    orderQueryDTO.ReceiverPhone = "";
                    orderQueryDTO.ReceiverMobile = "";
                    orderQueryDTO.LogisticsNo = "";
                    break;
            }
            // A new request of type QueryOrder replaces the node-based one. It carries only the
            // shop id and the query.
            orderlistDTO = new OrderListDTO();
            orderlistDTO.ShopId = this.sysShopId;
            orderlistDTO.OrderType = OrderTypeEnum.QueryOrder;
            orderlistDTO.OrderQueryDTO = orderQueryDTO;
            // Without a shop there is no tab control, so nothing is queried.
            if (nodeInfo.ShopId > 0)
                uclList.GetOrderListDTO(orderlistDTO);
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void Search()
        {
            // Builds a node-based query like RefreshTab, adding the search box text as the order
            // code. No sort clause is set here.
            orderlistDTO = new OrderListDTO();
            orderlistDTO.OrderCode = this.txtConditionIn.Text.Trim();
            // SelectedValue is the period's day count.
            orderlistDTO.TradeTimeDays = DataConvert.ToInt(this.cobTimeSelect.SelectedValue);
            orderlistDTO.ShopId = sysShopId;
            orderlistDTO.OrderType = OrderTypeEnum.LocalOrder;
            switch (nodeInfo.OrderType)
            {
                case NodeOrderTypeEnum.ALL:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.ALL;
                    break;
                case NodeOrderTypeEnum.SendProduct:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.Deliverable;
                    break;
                case NodeOrderTypeEnum.WaitForPlay:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitForPlay;
                    break;
                case NodeOrderTypeEnum.WaitForPlayCashOnDelivery:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitForPlayCashOnDelivery;
                    break;
                case NodeOrderTypeEnum.InRefundment:
                    switch (nodeInfo.InRefundmentType)
                    {
                        case NodeInRefundmentTypeEnum.ALL:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.ALL;
                            break;
                        case NodeInRefundmentTypeEnum.WaitAgree:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.WaitAgree;
                            break;
                        case NodeInRefundmentTypeEnum.WaitGoodsReturn:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.WaitGoodsReturn;
                            break;
                    }
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.InRefundment;
                    break;
                case NodeOrderTypeEnum.OutRefundment:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.OutRefundment;
                    break;
                case NodeOrderTypeEnum.WaitRate:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.EvaluateWaitMe;
                    break;
                case NodeOrderTypeEnum.CompleteTrade:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.CompleteTrade;
                    break;
                default:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.ALL;
                    break;
            }
            if (nodeInfo.ShopId > 0)
                uclList.GetOrderListDTO(orderlistDTO);
            // Moves focus to the search button once the request has been sent.
            this.tbSearch.Focus();
        }
        /// <summary>
        /// 清空条件
        /// </summary>
        public void ClearCondition()
        {
            // Leaves cobTimeSelect, cobOrderRemarkFlag and cobState as they are. Setting
            // cobTimeRange can rebuild cobTimeSelect through its change handler.
            this.txtConditionIn.Text = "";
            this.cobTimeRange.SelectedValue = "0";
            this.cobCondition.SelectedValue = "0";
        }
        /// <summary>
        /// 鼠标点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBillList_MouseDown(object sender, MouseEventArgs e)
        {
            // Attaches the order-action menu on any right-button press. dgBillList_CellMouseDown
            // separately sets the column menu for header right-clicks, or clears the menu for
            // row-header presses.
            if (e.Button == MouseButtons.Right)
            {
                dgBillList.ContextMenuStrip = contextMenuOrder;
            }
        }

        /// <summary>
        /// 点击表格时，若右击，显示菜单
        /// 若在某行中右击则无效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBillList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A press on the row-header area (column index below 0) removes any context menu.
            if (e.ColumnIndex < 0)
            {
                dgBillList.ContextMenuStrip = null;
                return;
            }
            // A right-click on a column header switches to the column menu and re-syncs each
            // item's check mark from dtOrder.
            if (e.RowIndex < 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgBillList.ContextMenuStrip = ContextMenuDisplay;
                    foreach (DataRow dr in dtOrder.Rows)
                    {
                        foreach (ToolStripMenuItem item in ContextMenuDisplay.Items)
                        {
                            if (item.Text == dr["columnHeaderText"].ToString())
                            {
                                item.Checked = DataConvert.ToBoolean(dr["visible"]);
                                break;
                            }
                        }
                    }

                }
            }
            else
            {
                // Only a plain left click acts here. Shift alone or Ctrl alone is skipped, but
                // Shift and Ctrl together pass, because ModifierKeys then equals neither value.
                if (e.Button == MouseButtons.Left && Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
                {
                    DataGridViewRow dgvRow = dgBillList.Rows[e.RowIndex];
                    DataRow curRow = dgvRow.Tag as DataRow;
                    // A click in the remarkFlag column opens the remark editor for that order.
                    // After OK, only that row is reloaded.
                    if (dgBillList.Columns[e.ColumnIndex].Name == "remarkFlag")
                    {
                        // Uses curRow, the row that was clicked.
                        AmazonOrderRemarkForm amazonOrderRemearkForm = new AmazonOrderRemarkForm((int)curRow["id"], curRow["detailUrl"].ToString());
                        if (amazonOrderRemearkForm.ShowDialog() == DialogResult.OK)
                        {
                            amazonOrderRemearkForm.Close();
                            specialRows = new List<DataRow>();
                            specialRows.Add(curRow);
                            orderListGridUCL.RefreshSpecialRows(specialRows);
                        }
                    }
                    else if (dgBillList.Columns[e.ColumnIndex].Name == "handle")
                    {
                        // The configured URL is used as a format string, with the order code
                        // filling its {0} placeholder if it has one. When the setting is empty, an
                        // empty string is passed to the browser call.
                        string oderCode = dgvRow.Cells["code"].Value.ToString();
                        string url = SysConfig.GetSysConfig("Url", "Amazon", "OrderUrl");
                        string loginUrl = string.Empty;
                        if (!string.IsNullOrEmpty(url))
                        {
                            loginUrl = string.Format(url, oderCode);
                        }
                        CommonMethod.OpenUrlUseDefaultBrowser(loginUrl);
                    }
                }
            }
        }

        /// <summary>
        /// 重新下载订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newDownMenuItem_Click(object sender, EventArgs e)
        {
            // Works on the selected rows, not the ticked ones. The menu item is hidden in the
            // designer.
            IList<DownloadTaskDTO> downloadTaskDTOs = new List<DownloadTaskDTO>();
            string orderCodes = null;
            try
            {
                if (dgBillList.SelectedRows.Count > 0)
                {
                    for (int i = 0; i < dgBillList.SelectedRows.Count; i++)
                    {
                        DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
                        downloadTaskDTO.DownloadType = ContentTypeEnum.Buyer;
                        DownLoadOrderDTO order = new DownLoadOrderDTO();
                        // The shop id comes from the row's shopid cell. The shop's sysId is filled
                        // in only when the shop lookup returns an entity.
                        downloadTaskDTO.DownloadShopID = Convert.ToInt32(dgBillList.SelectedRows[i].Cells["shopid"].Value);
                        downloadTaskDTO.DownloadName = "订单编号：" + dgBillList.SelectedRows[i].Cells["code"].Value.ToString();
                        DataUtil.Entity shopInfo = controller.GetShopEntityByShopId(Convert.ToInt32(dgBillList.SelectedRows[i].Cells["shopid"].Value));
                        if (shopInfo != null)
                        {
                            downloadTaskDTO.DownloadShopSysID = shopInfo.GetInt("sysId");
                        }
                        if (dgBillList.SelectedRows[i].Tag != null)
                        {
                            DataRow tmpRow = dgBillList.SelectedRows[i].Tag as DataRow;
                            // The shop name is read from the row's DataRow tag, and only when a
                            // tag is present.
                            downloadTaskDTO.DownloadShopName = tmpRow["shopName"].ToString();
                        }
                        order.OrderCode = dgBillList.SelectedRows[i].Cells["code"].Value.ToString();
                        // The start time is set ten years back from now.
                        order.StarTime = System.DateTime.Now.AddYears(-10).ToString("yyyy-MM-dd HH:mm:ss");
                        downloadTaskDTO.DownloadOrderDTO = order;
                        downloadTaskDTOs.Add(downloadTaskDTO);
                        // Joins the codes with commas for the confirmation text; codes A1 then A2
                        // give "A1,A2".
                        if (!string.IsNullOrEmpty(orderCodes))
                        {
                            orderCodes = orderCodes + "," + dgBillList.SelectedRows[i].Cells["code"].Value.ToString();
                        }
                        else
                        {
                            orderCodes = dgBillList.SelectedRows[i].Cells["code"].Value.ToString();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请选择要重新下载的订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                var result = MessageBox.Show("订单编号为:  " + orderCodes + System.Environment.NewLine + "您确定要重新下载订单?", "重新下载提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result != DialogResult.OK)
                {
                    return;
                }
            }
            catch
            {
                // Any exception while collecting rows, such as an empty code cell, ends here, and
                // nothing is downloaded.
                MessageBox.Show("重新下载订单失败！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Reached only after the user confirms with OK. This call sits outside the try block.
            controller.newDownload(downloadTaskDTOs);
        }

        private void tsSelectAll_Click(object sender, EventArgs e)
        {
            // SelectAll, ReverseSelect and ClearSelect below are methods of the grid's own control
            // class.
            this.dgBillList.SelectAll();
        }

        private void tsReverseSelect_Click(object sender, EventArgs e)
        {
            this.dgBillList.ReverseSelect();
        }

        private void tsClearSelect_Click(object sender, EventArgs e)
        {
            // ClearSelect is the grid's own method; ClearSelection then also drops the standard
            // row selection.
            this.dgBillList.ClearSelect();
            this.dgBillList.ClearSelection();
        }
        /// <summary>
        /// 跳转到订单详情页面后，需要跳转到人工处理页面
        /// </summary>
        /// <param name="url"></param>
        public void AfterCheckOrderDetail(string url, DataRow currRow)
        {
            // The order code comes from the passed row, but the shop id comes from currentRow, so
            // a row must already be selected.
            string orderCode = currRow["orderCode"].ToString();
            int shopId = (int)this.currentRow["shopId"];
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("ORDERCODE", orderCode);
            // Opens the flow with the order code passed under the key ORDERCODE.
            CommonMethod.OpenFlowUseRenrafenBrowser(shopId, ContentTypeEnum.Buyer, 3, url, "订单" + orderCode, dic);
        }

        /// <summary>
        /// 点击发货按钮，获得订单信息到发货界面，进行发货操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeliveryProduct_Click(object sender, EventArgs e)
        {
            if (currentRow != null)
            {
                ArrayList codes = new ArrayList();
                // Only shippingType "0" is sent. Any other value ends with a message and no form
                // is opened.
                if (currentRow["shippingType"] != null && currentRow["shippingType"].ToString() == "0")
                {
                    codes.Add(currentRow["orderCode"].ToString());
                }
                if (codes.Count == 0)
                {
                    MessageBox.Show("您有订单商品为<卓越亚马逊配送>,暂不支持发货功能。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Passes 0 for the count of left-out orders, since the one order here already
                // passed the shippingType check.
                OrderBatchPostForm orderPostBatch = new OrderBatchPostForm(codes, this.ShopId, 0);
                if (DialogResult.OK == orderPostBatch.ShowDialog())
                {
                    orderPostBatch.Close();
                    specialRows = new List<DataRow>();
                    specialRows.Add(currentRow);
                    orderListGridUCL.RefreshSpecialRows(specialRows);
                    return;
                }
                // Reached on cancel. The row is reloaded here too, so either outcome refreshes it.
                specialRows = new List<DataRow>();
                specialRows.Add(currentRow);
                orderListGridUCL.RefreshSpecialRows(specialRows);
            }
            else
            {
                MessageBox.Show("请选择订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 改变button状态
        /// </summary>
        private void ChangeButtonState()
        {
            // Only a single selected row gets per-order button states. Any other count turns the
            // three buttons off and restores their default captions.
            if (dgBillList.SelectedRows.Count == 1)
            {
                int operateTypes = 0;
                DateTime tradeTime = System.DateTime.Now;
                // The controller fills operateTypes using the row's shop id.
                controller.OnChangeButtonState(currentRow["shopid"], ref operateTypes);
                AfterChangeButtonState(operateTypes);
            }
            else
            {
                btnRemark.Enabled = false;
                btnDeliveryProduct.Enabled = false;
                btnOnlineOpe.Enabled = false;
                btnRemark.Text = "备注";
                btnDeliveryProduct.Text = "发货";
            }
        }

        /// <summary>
        /// 使按钮变成可用及备注和发货的字体变化
        /// </summary>
        /// <param name="sysId">当前网店的sysId</param>
        public void AfterChangeButtonState(int sysId)
        {
            // Enables the buttons by order state. A state not listed keeps what SetControlsEnabled
            // set just before: remark and online on, delivery unchanged.
            OrderStatusEnum orderState = OrderStatusGetter.GetOrderStatus(currentRow["state"]);
            switch (orderState)
            {
                case OrderStatusEnum.NoPay:
                    {
                        btnRemark.Enabled = false;
                        btnDeliveryProduct.Enabled = false;
                        btnOnlineOpe.Enabled = false;
                    } break;
                case OrderStatusEnum.NoFH:
                    {
                        btnRemark.Enabled = true;
                        btnDeliveryProduct.Enabled = false;
                        btnOnlineOpe.Enabled = true;
                    } break;
                case OrderStatusEnum.WaitDelivery:
                    {
                        btnRemark.Enabled = true;
                        btnDeliveryProduct.Enabled = true;
                        btnOnlineOpe.Enabled = true;
                    } break;
                case OrderStatusEnum.Shipped:
                    {
                        btnRemark.Enabled = true;
                        btnDeliveryProduct.Enabled = false;
                        btnOnlineOpe.Enabled = true;
                    } break;
                case OrderStatusEnum.ReceiveGoods:
                    {
                        btnRemark.Enabled = true;
                        btnDeliveryProduct.Enabled = false;
                        btnOnlineOpe.Enabled = true;
                    } break;
                case OrderStatusEnum.Finished:
                    {
                        btnRemark.Enabled = true;
                        btnDeliveryProduct.Enabled = false;
                        btnOnlineOpe.Enabled = true;
                    } break;
            }
            // operateTypes holds codes joined by '|'. A match with the code value of
            // order_memosetting or order_consign switches that button to its modified caption.
            string[] operateTypesStr = currentRow["operateTypes"].ToString().Split(new char[] { '|' });
            bool canSetMemo = false;
            bool canConsign = false;
            foreach (string item in operateTypesStr)
            {
                // The compare is on exact text, so a part with spaces around it does not match.
                if (item == DataOpeTypeGetter.GetDataOpeTypeByCode("order_memosetting").Value.ToString())
                {
                    canSetMemo = true;
                }
                if (item == DataOpeTypeGetter.GetDataOpeTypeByCode("order_consign").Value.ToString())
                {
                    canConsign = true;
                }
            }
            if (canSetMemo)
            {
                btnRemark.Text = "备注(修改)";
            }
            else
            {
                btnRemark.Text = "备注";
            }
            if (canConsign)
            {
                btnDeliveryProduct.Text = "发货(修改)";
            }
            else
            {
                btnDeliveryProduct.Text = "发货";
            }
        }
        /// <summary>
        /// 改变button状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgBillList_SelectionChanged(object sender, EventArgs e)
        {
            // Skips while the grid suppresses selection events or isAutoSelect is on.
            if (dgBillList.NotCauseSelectionChanged || isAutoSelect)
                return;
            // Sets the general enabled state first; ChangeButtonState below then refines it for
            // the order.
            SetControlsEnabled();
            int count = dgBillList.SelectedRows.Count;
            if (count > 0)
            {
                // Only the first selected row drives the detail pane. A row without a DataRow tag
                // returns and leaves the detail as it was.
                DataRow orderRow = dgBillList.SelectedRows[0].Tag as DataRow;
                if (orderRow == null)
                    return;
                orderDetailUCL1.SetTabShow(DataConvert.ToInt(orderRow["state"]));
                // currentRow must be set before ChangeButtonState, which reads it.
                currentRow = orderRow;
                currentIndex = dgBillList.SelectedRows[0].Index;
                billcode = currentRow["ordercode"].ToString();
                ID = (int)currentRow["id"];
                DataSet Detail = new DataSet();
                // Loads the order's detail set by its id and binds it to the pane.
                detailController.BindDetail(currentRow["id"].ToString(),out Detail);
                orderDetailUCL1.BindOrder(Detail);
                ChangeButtonState();
            }
            else
            {
                // The detail pane is emptied, but currentRow keeps the last row.
                orderDetailUCL1.BindOrder(null);
            }
        }

        /// <summary>
        /// 备注按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemark_Click(object sender, EventArgs e)
        {
            // Opens the remark form for the current row. Only after OK is that row reloaded.
            if (currentRow != null)
            {
                int orderId = (int)currentRow["id"];
                string detailUrl = currentRow["detailUrl"].ToString();
                AmazonOrderRemarkForm amazonOrderRemearkForm = new AmazonOrderRemarkForm(orderId, detailUrl);
                if (amazonOrderRemearkForm.ShowDialog() == DialogResult.OK)
                {
                    amazonOrderRemearkForm.Close();
                    specialRows = new List<DataRow>();
                    specialRows.Add(currentRow);
                    orderListGridUCL.RefreshSpecialRows(specialRows);
                }
            }
            else
            {
                MessageBox.Show("请选择订单！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // id stays null when there is no current row.
            string id = null;
            if (currentRow != null)
            {
                id = currentRow["id"].ToString();
            }
            OrderSaveMessageDTO checked_omessage = new OrderSaveMessageDTO();
            // GetSaveMessage fills the DTO, and its false result stops the save with no message.
            bool result = orderDetailUCL1.GetSaveMessage(ref checked_omessage);
            if (result)
            {
                checked_omessage.id = id;
                detailController.SaveMessage(checked_omessage);
                MessageBox.Show("保存成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 刷新tab标签的内容
        /// </summary>
        public void RefreshTab()
        {
            // Rebuilds the node-based request with the current period and sort clause, but without
            // the search text or the other filters, then reloads.
            orderlistDTO = new OrderListDTO();
            orderlistDTO.TradeTimeDays = DataConvert.ToInt(this.cobTimeSelect.SelectedValue);
            orderlistDTO.ShopId = sysShopId;
            orderlistDTO.OrderType = OrderTypeEnum.LocalOrder;
            switch (nodeInfo.OrderType)
            {
                case NodeOrderTypeEnum.ALL:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.ALL;
                    break;
                case NodeOrderTypeEnum.SendProduct:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.Deliverable;
                    break;
                case NodeOrderTypeEnum.WaitForPlay:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitForPlay;
                    break;
                case NodeOrderTypeEnum.WaitForPlayCashOnDelivery:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.WaitForPlayCashOnDelivery;
                    break;
                case NodeOrderTypeEnum.InRefundment:
                    switch (nodeInfo.InRefundmentType)
                    {
                        case NodeInRefundmentTypeEnum.ALL:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.ALL;
                            break;
                        case NodeInRefundmentTypeEnum.WaitAgree:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.WaitAgree;
                            break;
                        case NodeInRefundmentTypeEnum.WaitGoodsReturn:
                            orderlistDTO.InRefundmentOpt = InRefundmentOptEnum.WaitGoodsReturn;
                            break;
                    }
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.InRefundment;
                    break;
                case NodeOrderTypeEnum.OutRefundment:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.OutRefundment;
                    break;
                case NodeOrderTypeEnum.WaitRate:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.EvaluateWaitMe;
                    break;
                case NodeOrderTypeEnum.CompleteTrade:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.CompleteTrade;
                    break;
                default:
                    orderlistDTO.OnlineOrderType = OnlineOrderTypeEnum.ALL;
                    break;
            }
            // The sort clause is carried here, so a refresh keeps the order chosen in
            // tsbSetting_Click.
            orderlistDTO.ColunmSortSQl = colunmSortSQl;
            if (nodeInfo.ShopId > 0)
                uclList.GetOrderListDTO(orderlistDTO);
        }
        /// <summary>
        /// 查询条件触发搜索功能 回车触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same query as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                SearchTrade();
            }
        }

        /// <summary>
        /// 改变控件可用状态
        /// </summary>
        private void SetControlsEnabled()
        {
            // Any selection enables the detail pane and the remark, save and online buttons, but
            // leaves delivery to AfterChangeButtonState. No selection disables all five.
            if (dgBillList.SelectedRows.Count > 0)
            {
                this.orderDetailUCL1.Enabled = true;
                this.btnRemark.Enabled = true;
                this.btnSave.Enabled = true;
                this.btnOnlineOpe.Enabled = true;

            }
            else
            {
                this.orderDetailUCL1.Enabled = false;
                this.btnRemark.Enabled = false;
                this.btnOnlineOpe.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnDeliveryProduct.Enabled = false;
            }
        }

        private void OrderListUCL_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the lower detail area about 280 pixels tall; a height of 592 puts the splitter
            // at 312. At 360 or less, the splitter is left where it is.
            if (this.Height > 360)
            {
                this.mySplitContainer1.SplitterDistance = this.Height - 280;
            }
        }



        private void txtConditionIn_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking empty text does nothing. A click that finds Tag true while the box has
            // focus selects all and sets Tag false, and any other click collapses the selection
            // and sets Tag true, so clicks alternate.
            if (!string.IsNullOrEmpty(this.txtConditionIn.Text))
            {
                if ((bool)this.txtConditionIn.Tag && this.txtConditionIn.Focused)
                {
                    this.txtConditionIn.SelectAll();
                    this.txtConditionIn.Tag = false;
                    return;
                }
                this.txtConditionIn.SelectionLength = 0;
                this.txtConditionIn.Tag = true;
            }
        }

        /// <summary>
        /// 网店在线处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOnlineOpe_Click(object sender, EventArgs e)
        {
            // Needs exactly one selected row and follows the same URL rule as the handle column.
            if (dgBillList.SelectedRows.Count == 1)
            {
                string oderCode = dgBillList.SelectedRows[0].Cells["code"].Value.ToString();
                string url = SysConfig.GetSysConfig("Url", "Amazon", "OrderUrl");
                string loginUrl = string.Empty;
                if (!string.IsNullOrEmpty(url))
                {
                    loginUrl = string.Format(url, oderCode);
                }
                CommonMethod.OpenUrlUseDefaultBrowser(loginUrl);
            }
        }
        /// <summary>
        /// 批量修改完成后，更新表格显示
        /// </summary>
        /// <param name="batchEditType"></param>
        /// <param name="lstNewBillInfo"></param>
        private void tssbBatch_batchEditFinish(BatchBillEditTypeEnum batchEditType, IList<DataUtil.EntityCustom> lstNewBillInfo)
        {
            // Maps billId to each selected row. Two selected rows with the same billId make Add
            // throw.
            Dictionary<int, DataGridViewRow> dicBillIdAndRow = new Dictionary<int, DataGridViewRow>();
            int billId = 0;

            foreach (DataGridViewRow item in dgBillList.SelectedRows)
            {
                billId = DataConvert.ToInt(item.Cells["billId"].Value);
                dicBillIdAndRow.Add(billId, item);
            }
            DataGridViewRow dr = null;
            foreach (DataUtil.EntityCustom entityCustom in lstNewBillInfo)
            {
                billId = entityCustom.GetInt("id");
                // Every returned entity's id must belong to a selected row, otherwise the indexer
                // throws KeyNotFoundException.
                dr = dicBillIdAndRow[billId];

                // Only the four printed-flag edits change a cell; any other edit type only
                // recolours the row.
                switch (batchEditType)
                {
                    case BatchBillEditTypeEnum.MarkLogisticsNotPrint:
                        dr.Cells["isLogisticsPrinted"].Value = "否";
                        break;
                    case BatchBillEditTypeEnum.MarkLogisticsIsPrint:
                        dr.Cells["isLogisticsPrinted"].Value = "是";
                        break;
                    case BatchBillEditTypeEnum.MarkDeliveryNotPrint:
                        dr.Cells["isDeliveryPrinted"].Value = "否";
                        break;
                    case BatchBillEditTypeEnum.MarkDeliveryIsPrint:
                        dr.Cells["isDeliveryPrinted"].Value = "是";
                        break;
                        
                }

                // Blue marks the rows touched by the batch edit.
                dr.DefaultCellStyle.ForeColor = Color.Blue;
            }
        }
        /// <summary>
        /// 获得选中的订单DataID
        /// </summary>
        /// <param name="lstBillIds">返回DataId，DataId={id}</param>
        /// <returns>获得成功返回true，如果没有选中单据，返回false</returns>
        public bool GetSelectedBillIds(out List<int> lstBillIds)
        {
            // Uses the selected rows, not the ticked checkboxes. When none are selected, it shows
            // a prompt and returns false.
            lstBillIds = new List<int>();
            int billId = 0;
            foreach (DataGridViewRow item in dgBillList.SelectedRows)
            {
                billId = DataConvert.ToInt(item.Cells["billId"].Value);
                lstBillIds.Add(billId);
            }
            if (lstBillIds.Count == 0)
            {
                MessageBox.Show("请先勾选订单!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取系统信息
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get { return this.sysInfo; }
        }
        /// <summary>
        /// 网店Id
        /// </summary>
        public int ShopId
        {
            get { return this.sysShopId; }
        }

        #endregion


        private void tsmExport_Click(object sender, EventArgs e)
        {
            // Exports the ticked rows.
            bool isCheck = false;
            List<DataRow> exportRows = new List<DataRow>();
            for (int i = 0; i < dgBillList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgBillList.Rows[i].Cells["checkBox"].Value))
                {
                    isCheck = true;
                    DataRow dr = dgBillList.Rows[i].Tag as DataRow;
                    exportRows.Add(dr);

                }
            }
            if (!isCheck)
            {
                MessageBox.Show("请勾选要批量导出的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int sysid = (int)this.sysInfo;
            // Passes the index of the tab showing in uclList, so a shop-bound tab control is
            // needed.
            ExportExcelForm rptDetailQuery = new ExportExcelForm(exportRows, sysid, this.uclList.myTabControl1.SelectedIndex);
            if (DialogResult.OK == rptDetailQuery.ShowDialog())
            {
                // The success message appears only after the form returns OK.
                rptDetailQuery.Close();
                MessageBox.Show("导出成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tscDel_Click(object sender, EventArgs e)
        {
            // Deletes the selected rows, not the ticked ones, by billId joined with commas; ids 12
            // and 15 give "12,15," trimmed to "12,15".
            if (DialogResult.OK == MessageBox.Show("你确定要删除吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                string OrderText = string.Empty;
                foreach (DataGridViewRow dgr in dgBillList.SelectedRows)
                {
                    OrderText += dgr.Cells["billId"].Value.ToString() + ",";
                }
                if (!string.IsNullOrEmpty(OrderText))
                {
                    controller.DelOrders(OrderText.Trim(new char[] { ',' }));
                }
            }
            // Runs even when the user cancels, so the list reloads either way.
            this.SearchTrade();
        }
        /// <summary>
        /// 生成物流编号（运单号）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsCreateLogistNo_Click(object sender, EventArgs e)
        {
            bool isCheck = false;
            List<DataRow> dataRows = new List<DataRow>();
            bool allCheck = true;
            bool logisticPrinted = true;
            int shopId = 0;
            string maxDeliveryNo = string.Empty;
            int logisticsCompanyId = 0;
            bool allLogisticsIsSame = true;
            Dictionary<string, string> logisticsDictionary = new Dictionary<string, string>();
            Dictionary<string, int> companynameDictionary = new Dictionary<string, int>();
            // Walks the selected rows. The first sets shop, company and starting number. A later
            // row from another shop stops the loop, two different positive company ids mark the
            // set as mixed, and a first row without a company takes the next row's company.
            for (int i = 0; i < dgBillList.SelectedRows.Count; i++)
            {
                isCheck = true;
                DataRow row = dgBillList.SelectedRows[i].Tag as DataRow;
                if (i == 0)
                {
                    shopId = DataConvert.ToInt(row["shopid"]);
                    logisticsCompanyId = DataConvert.ToInt(row["logisticsCompanyId"]);
                    maxDeliveryNo = DataConvert.ToString(row["deliveryPrintNo"]);
                }
                else
                {
                    if (shopId != DataConvert.ToInt(row["shopid"]))
                    {
                        allCheck = false;
                        break;
                    }
                    if (logisticsCompanyId > 0)
                    {
                        if (DataConvert.ToInt(row["logisticsCompanyId"]) > 0 && logisticsCompanyId != DataConvert.ToInt(row["logisticsCompanyId"]))
                        {
                            allLogisticsIsSame = false;
                        }
                    }
                    else
                    {
                        logisticsCompanyId = DataConvert.ToInt(row["logisticsCompanyId"]);
                    }
                }
                // A row with neither a print number nor a company stops the loop before it is
                // added.
                if (string.IsNullOrEmpty(DataConvert.ToString(row["deliveryPrintNo"])) && DataConvert.ToInt(row["logisticsCompanyId"]) <= 0)
                {
                    logisticPrinted = false;
                    break;
                }
                dataRows.Add(row);
                // maxDeliveryNo ends as the smallest print number: rows 1005, 1002 and 1009 leave
                // 1002.
                if (DataConvert.ToLong(row["deliveryPrintNo"]) <= DataConvert.ToLong(maxDeliveryNo))
                {
                    maxDeliveryNo = DataConvert.ToString(row["deliveryPrintNo"]);
                }
                // Keyed by print number, so the first row with a given number supplies its
                // tracking number and company.
                if (!logisticsDictionary.ContainsKey(DataConvert.ToString(row["deliveryPrintNo"])))
                {
                    logisticsDictionary.Add(DataConvert.ToString(row["deliveryPrintNo"]), DataConvert.ToString(row["logisticsNo"]));
                }
                if (!companynameDictionary.ContainsKey(DataConvert.ToString(row["deliveryPrintNo"])))
                {
                    companynameDictionary.Add(DataConvert.ToString(row["deliveryPrintNo"]), DataConvert.ToInt(row["logisticsCompanyId"]));
                }

            }
            if (!isCheck)
            {
                MessageBox.Show("请勾选要生成运单号的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!allCheck)
            {
                MessageBox.Show("请勾选同一网店的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!logisticPrinted)
            {
                MessageBox.Show("请确保所选订单已打印快递单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The shop, printing and company checks above are reported in that order before this
            // point.
            if (dataRows.Count > 0)
            {
                if (!allLogisticsIsSame)
                {
                    MessageBox.Show("当前选择的订单选择了不同的物流公司，不能进行运单号生成", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string logisticsNo = string.Empty;
                int companyId = 0;
                if (logisticsDictionary.Count > 0)
                {
                    // The tracking number and company id both come from the row holding that
                    // smallest number.
                    logisticsNo = logisticsDictionary[maxDeliveryNo];
                }
                if (companynameDictionary.Count > 0)
                {
                    companyId = companynameDictionary[maxDeliveryNo];
                }
                // The shop's sysid is looked up from the shop of the first row.
                int sysId = this.controller.GetShopInfoByShopId(shopId).GetInt("sysid");
                CreateDelivertNoForm form = new CreateDelivertNoForm(dataRows, logisticsNo, maxDeliveryNo, companyId, sysId);
                if (DialogResult.OK == form.ShowDialog())
                {
                    // After OK, only the rows passed to the form are reloaded.
                    this.orderListGridUCL.RefreshSpecialRows(dataRows);
                }
            }
        }
        /// <summary>
        /// 打开管理商品简称界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbShortName_Click(object sender, EventArgs e)
        {
            // Opens for the node's shop. The list is not reloaded afterwards.
            OrderItemShortNameForm form = new OrderItemShortNameForm(nodeInfo.ShopId);
            form.ShowDialog();
        }

        /// <summary>
        /// 点击确认发票按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsInvoice_Click(object sender, EventArgs e)
        {
            // Every selected row's state cell must show the finished-trade text. A single row in
            // another state cancels the whole action.
            bool ISSelect = true;
            if (dgBillList.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择订单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            List<string> billIds = new List<string>();
            foreach (DataGridViewRow r in dgBillList.SelectedRows)
            {
                if (r.Cells["state"].Value.ToString() != "交易成功")
                {
                    ISSelect = false;
                    break;
                }
                // Bill ids are deduplicated before they are sent.
                if (!billIds.Contains(r.Cells["billId"].Value.ToString()))
                {
                    billIds.Add(r.Cells["billId"].Value.ToString());
                }
            }
            if (!ISSelect)
            {
                MessageBox.Show("请勾选订单状态为确认发票的订单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            controller.UpdateInvoice(billIds);
            // The result is reported only through a balloon tip, with no change to the grid.
            Common.BalloonServer.ShowBalloonTip("upload", "单击这里查看订单上传结果");
        }

        /// <summary>
        /// 批量发送邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmail_Click(object sender, EventArgs e)
        {
            // Collects each distinct buyer email from the selected rows, joins them with ';' and
            // opens one mailto: URI in the default handler. Emails A, B and A give "mailto:A;B".
            if (dgBillList.SelectedRows.Count > 0)
            {
                List<string> lst = new List<string>();

                string emailStr = string.Empty;
                for (int i = 0; i < dgBillList.SelectedRows.Count; i++)
                {
                    DataRow orderRow = dgBillList.SelectedRows[i].Tag as DataRow;
                    string email = orderRow["buyerEmail"].ToString();
                    if (!lst.Contains(email))
                    {
                        emailStr = emailStr + email + ";";
                        lst.Add(email);
                    }

                }
                if (!string.IsNullOrEmpty(emailStr))
                {
                    string addr = "mailto:" + emailStr.Trim(new char[] { ';' });
                    CommonMethod.OpenUrlUseDefaultBrowser(addr);
                }
                else
                {
                    MessageBox.Show("没有要发送的邮箱地址", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("请勾选要批量发送邮件的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

        }

        /// <summary>
        /// 绑定日期下拉框，并处理改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTimeRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds cobTimeSelect every time the date type changes and resets it to all time.
            // The values are day counts, read by cobTimeSelect_SelectedIndexChanged and
            // BindingGridByTradeDTO.
            IList<Bean> beanList = new List<Bean>();
            beanList.Add(new Bean("所有时间", "0"));
            beanList.Add(new Bean("最近一天内", "1"));
            beanList.Add(new Bean("最近三天内", "3"));
            beanList.Add(new Bean("最近一周内", "7"));
            beanList.Add(new Bean("最近半个月内", "15"));
            beanList.Add(new Bean("最近一个月内", "30"));
            beanList.Add(new Bean("最近三个月内", "90"));
            this.cobTimeSelect.DataSource = beanList;
            this.cobTimeSelect.DisplayMember = "Name";
            this.cobTimeSelect.ValueMember = "Value";
            this.cobTimeSelect.SelectedValue = "0";
        }

        /// <summary>
        /// 下载订单时间区间改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobTimeSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Turns the day count into a StartTime and EndTime that end now. "0" sets both to
            // MinValue, which SearchTrade passes on as no range, and any count not listed gives
            // three months back. The times are fixed when the period is picked, so picking "1" at
            // 09:00 and searching at 11:00 still ends at 09:00.
            switch (Renrafen.CommonUtil.DataConvert.ToInt(this.cobTimeSelect.SelectedValue))
            {
                case 0:
                    this.StartTime = DateTime.MinValue;
                    this.EndTime = DateTime.MinValue;
                    break;
                case 1:
                    this.StartTime = DateTime.Now.AddDays(-1);
                    this.EndTime = System.DateTime.Now;
                    break;
                case 3:
                    this.StartTime = DateTime.Now.AddDays(-3);
                    this.EndTime = System.DateTime.Now;
                    break;
                case 7:
                    this.StartTime = DateTime.Now.AddDays(-7);
                    this.EndTime = System.DateTime.Now;
                    break;
                case 15:
                    this.StartTime = DateTime.Now.AddDays(-15);
                    this.EndTime = System.DateTime.Now;
                    break;
                case 30:
                    this.StartTime = DateTime.Now.AddDays(-30);
                    this.EndTime = System.DateTime.Now;
                    break;
                case 90:
                    this.StartTime = DateTime.Now.AddDays(-90);
                    this.EndTime = System.DateTime.Now;
                    break;
                default:
                    this.StartTime = System.DateTime.Now.AddMonths(-3);
                    this.EndTime = System.DateTime.Now;
                    break;
            }
        }
    }
}
