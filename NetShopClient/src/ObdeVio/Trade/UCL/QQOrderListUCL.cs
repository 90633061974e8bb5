/*
 * Hosts one shop's order list: a toolbar above a horizontal split, with a tabbed order control in
 * the top panel and that control's detail view in the bottom panel. Nothing appears until
 * BindingGridByTradeDTO builds a new tab control for the node's shop and hooks its grid's
 * selection event. Initialize only stores the node, and RefreshTab rebuilds from it. Changing the
 * selection loads that order's detail through the detail controller. Each toolbar action reads the
 * checked rows, opens a dialog, and then refreshes just those rows in the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.DTO;
using NetShop.Common;
using NetShop.OperateUtil;
using NetShop.OrderCommon;
using NetShopEngine;

namespace NetShop.Client.ObdeVio.Trade.UCL
{
    /// <summary>
    /// QQ(ObdeVio)网店的订单列表：按状态分页(QQOrderListTabUCL)列出当前网店的订单，下方是选中订单的明细；
    /// 工具栏的批量备注、高级查询、批量发货、套打同淘宝的订单列表(OrderListUCL)
    /// </summary>
    public class QQOrderListUCL : BaseUC, ITabUCL, IOrderList
    {
        /// <summary>
        /// Recreated by every BindingGridByTradeDTO call; the toolbar handlers and GetCheckedRows
        /// all reach the grid through it.
        /// </summary>
        private QQOrderListTabUCL orderListTabUCL;
        /// <summary>
        /// Supplies ShopId for queries and posting, and SysInfo (cast to int) for the remark and
        /// print dialogs.
        /// </summary>
        private NodeInfoDTO nodeInfo;
        private SplitContainer splitContainer = new SplitContainer();
        private Controller.OrderDetailController detailController = new Controller.OrderDetailController();

        public QQOrderListUCL()
        {
            ToolStrip toolStrip = new ToolStrip();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.Add("批量备注", null, tsRemark_Click);
            toolStrip.Items.Add("高级查询", null, tsmQuerySearch_Click);
            toolStrip.Items.Add("批量发货", null, tsDeliveryProduct_Click);
            toolStrip.Items.Add("套打", null, tsPrintLogisticsAndDelivery_Click);
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.Controls.Add(this.splitContainer);
            // Added after the split container, so it is laid out first and takes the top edge
            // before the fill-docked split takes the remaining space.
            this.Controls.Add(toolStrip);
        }

        public void Initialize(NodeInfoDTO nodeInfoDTO)
        {
            this.nodeInfo = nodeInfoDTO;
        }

        /// <summary>
        /// 按节点的网店列出订单，各状态页重新计数
        /// </summary>
        public void BindingGridByTradeDTO(NodeInfoDTO nodeInfoDTO)
        {
            this.nodeInfo = nodeInfoDTO;
            // Both panels are emptied first so the previous tab control and its detail view are
            // removed before the new pair is added.
            this.splitContainer.Panel1.Controls.Clear();
            this.splitContainer.Panel2.Controls.Clear();
            this.orderListTabUCL = new QQOrderListTabUCL(nodeInfoDTO.ShopId); // 网店在构造时定下，并列出待付款页
            this.orderListTabUCL.Dock = DockStyle.Fill;
            this.orderListTabUCL.qqOrderDetailUCL.Dock = DockStyle.Fill;
            // Subscribed on the freshly built grid each time, since the previous grid is discarded
            // along with its tab control.
            this.orderListTabUCL.orderListGridUCL.dgvBillList.SelectionChanged += dgvBillList_SelectionChanged;
            this.splitContainer.Panel1.Controls.Add(this.orderListTabUCL);
            // The detail view belongs to the tab control but is placed in the lower panel, outside
            // the tab control's own layout.
            this.splitContainer.Panel2.Controls.Add(this.orderListTabUCL.qqOrderDetailUCL);
        }

        /// <summary>
        /// 选中的订单显示明细
        /// </summary>
        private void dgvBillList_SelectionChanged(object sender, EventArgs e)
        {
            QQOrderListGridUCL grid = this.orderListTabUCL.orderListGridUCL;
            // Ignores selection changes that the grid flags as automatic or as not meant to raise
            // the event, which leaves the current detail unchanged.
            if (grid.isAutoSelect || grid.dgvBillList.NotCauseSelectionChanged)
            {
                return;
            }
            // Only the first selected row counts; with no selection, or a Tag that is not a
            // DataRow, dsDetail stays null and BindOrder receives null.
            DataRow row = grid.dgvBillList.SelectedRows.Count > 0 ? grid.dgvBillList.SelectedRows[0].Tag as DataRow : null;
            DataSet dsDetail = null;
            if (row != null)
            {
                this.detailController.BindDetail(row["id"].ToString(), out dsDetail);
            }
            this.orderListTabUCL.qqOrderDetailUCL.BindOrder(dsDetail);
        }

        /// <summary>
        /// 批量备注：勾选的订单
        /// </summary>
        private void tsRemark_Click(object sender, EventArgs e)
        {
            List<DataRow> rowList = GetCheckedRows();
            if (rowList.Count == 0)
            {
                MessageBox.Show("请勾选要批量备注的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Form.QQOrderBatchRemarkForm remarkForm = new Form.QQOrderBatchRemarkForm((int)this.nodeInfo.SysInfo);
            remarkForm.BindGrid(rowList);
            if (remarkForm.ShowDialog() == DialogResult.OK)
            {
                remarkForm.Close();
                // Only the checked rows are reloaded rather than the whole page.
                this.orderListTabUCL.orderListGridUCL.RefreshSpecialRows(rowList);
            }
        }

        /// <summary>
        /// 高级查询：本网店中合条件的订单列在当前页
        /// </summary>
        private void tsmQuerySearch_Click(object sender, EventArgs e)
        {
            Form.QQOrderQueryForm queryForm = new Form.QQOrderQueryForm();
            if (queryForm.ShowDialog() == DialogResult.OK)
            {
                OrderListDTO orderlistDTO = new OrderListDTO();
                orderlistDTO.ShopId = this.nodeInfo.ShopId;
                orderlistDTO.OrderType = OrderTypeEnum.OrderQuery;
                // The criteria come back through the form's Tag; anything other than an
                // OrderQueryDTO becomes null here.
                orderlistDTO.OrderQueryDTO = queryForm.Tag as OrderQueryDTO;
                queryForm.Close();
                // Results replace the current page's grid contents without switching tabs.
                this.orderListTabUCL.orderListGridUCL.BindingGrid(orderlistDTO);
            }
        }

        /// <summary>
        /// 批量发货：勾选的待发货订单，货到付款的只计数
        /// </summary>
        private void tsDeliveryProduct_Click(object sender, EventArgs e)
        {
            ArrayList orderCodes = new ArrayList();
            List<DataRow> checkedRows = GetCheckedRows();
            List<DataRow> rowList = new List<DataRow>();
            int hasDelivery = 0;
            foreach (DataRow row in checkedRows)
            {
                // Orders not awaiting shipment are skipped without any message.
                if (OrderStatusGetter.GetOrderStatus(row["state"]) != OrderStatusEnum.已付款未发货) continue;
                // Orders with payAcountType "1" are counted but not sent as codes. For example, 5
                // checked rows with 2 unpaid, 1 of type "1" and 2 others give 2 codes and
                // hasDelivery 1.
                if (row["payAcountType"].ToString() == "1")
                {
                    hasDelivery++;
                    continue;
                }
                orderCodes.Add(row["orderCode"].ToString());
                rowList.Add(row);
            }
            if (checkedRows.Count == 0)
            {
                MessageBox.Show("请勾选要批量发货的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The dialog still opens when every eligible order is of type "1" and only the count
            // is non-zero.
            if (orderCodes.Count + hasDelivery == 0)
            {
                MessageBox.Show("请确保所选的订单都为待发货状态", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Form.QQOrderBatchPostForm postForm = new Form.QQOrderBatchPostForm(orderCodes, this.nodeInfo.ShopId, 0, hasDelivery);
            if (postForm.ShowDialog() == DialogResult.OK)
            {
                postForm.Close();
                // rowList holds only the orders whose codes were sent, so counted orders are not
                // refreshed.
                this.orderListTabUCL.orderListGridUCL.RefreshSpecialRows(rowList);
            }
        }

        /// <summary>
        /// 套打：勾选订单的快递单和发货单
        /// </summary>
        private void tsPrintLogisticsAndDelivery_Click(object sender, EventArgs e)
        {
            List<int> orderIds = GetCheckedRows().ConvertAll(row => Convert.ToInt32(row["id"]));
            if (orderIds.Count == 0)
            {
                MessageBox.Show("请勾选要打印的发货单的订单", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            new Form.QQDeliveryAndLogisticsPrintForm((int)this.nodeInfo.SysInfo, this.nodeInfo.ShopId, orderIds).ShowDialog();
            // Refreshes by order id after the dialog closes, whatever the dialog's result.
            this.orderListTabUCL.orderListGridUCL.RefreshSpecialRows(orderIds);
        }

        /// <summary>
        /// 当前页勾选的订单
        /// </summary>
        private List<DataRow> GetCheckedRows()
        {
            List<DataRow> rowList = new List<DataRow>();
            foreach (DataGridViewRow gridRow in this.orderListTabUCL.dgvList.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so an untouched checkbox
                // counts as unchecked.
                if (Convert.ToBoolean(gridRow.Cells["checkBox"].Value))
                {
                    // A row whose Tag is not a DataRow is still added, as null.
                    rowList.Add(gridRow.Tag as DataRow);
                }
            }
            return rowList;
        }

        public void RefreshTab()
        {
            // Does nothing until a node has been stored by Initialize or a bind.
            if (this.nodeInfo != null)
            {
                BindingGridByTradeDTO(this.nodeInfo);
            }
        }

        public SysInfoEnum GetSysId()
        {
            return SysInfoEnum.ObdeVio;
        }

        public void ClearCondition()
        {
        }
    }
}
