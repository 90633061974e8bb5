/*
 * Applies one remark flag and one remark text to a batch of orders shown in a grid. The caller
 * first passes order rows to BindGrid, which fills the grid, tags each row with its order id and
 * stores the rows in the shared dto. Choosing a colour radio button records it, and saving
 * validates the input, copies flag and text into the same dto and runs the controller through a
 * wait form with the dto and isUpload. The result lists the orders whose remark is still
 * uploading: if there are any, only those rows stay in the grid, otherwise the dialog closes with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.OrderCommon
{
    public partial class OrderBatchRemarkForm : Form
    {
        /// <summary>
        /// Distinct shop ids of the bound rows, added by BindGrid in first-seen order.
        /// </summary>
        private IList<int> listShopId = new List<int>(); 
        private OrderBatchRemarkController controller;
        private OrderBatchRemarkDTO dto;
        /// <summary>
        /// Sender of the latest CheckedChanged event; it stays null until a flag is picked, and
        /// saving is refused while it is null.
        /// </summary>
        private RadioButton rdoFlag;
        /// <summary>
        /// Set by the caller and handed to the controller as the second parameter, after the dto.
        /// </summary>
        public bool isUpload;
        /// <summary>
        /// Comma-joined order ids built by BindGrid, e.g. ids 7 then 9 give "7,9".
        /// </summary>
        private string orderIds = string.Empty;
        /// <summary>
        /// Like currOrderCode, this is overwritten for each bound row, so it ends up holding the
        /// last row's value.
        /// </summary>
        private string orderId = string.Empty;
        private string currOrderCode;
        private int SysId;

        public OrderBatchRemarkForm(int sysId)
        {
            this.SysId = sysId;
            // InitializeRemarkFlags must run after InitializeComponent, because the radio buttons
            // are created there.
            this.InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            this.InitializeRemarkFlags();

            this.controller = new OrderBatchRemarkController();
            this.dto = new OrderBatchRemarkDTO();
        }
        /// <summary>
        /// 初始化备注标志
        /// </summary>
        private void InitializeRemarkFlags()
        {
            // The enum kept in Tag is what btnCommit_Click casts to int as the flag value.
            this.rdoRed.Tag = OrderRemarkFlagEnum.Red;
            this.rdoYellow.Tag = OrderRemarkFlagEnum.Yellow;
            this.rdoGreen.Tag = OrderRemarkFlagEnum.Green;
            this.rdoBlue.Tag = OrderRemarkFlagEnum.Blue;
            this.rdoPurple.Tag = OrderRemarkFlagEnum.Purple;
        }
        /// <summary>
        /// 绑定表格
        /// </summary>
        public void BindGrid(List<DataRow> rows)
        {
            // A null list returns at once, leaving the grid and the dto unchanged.
            if (rows == null)
                return;
            // Only the grid rows are cleared; listShopId and orderIds keep growing if BindGrid is
            // called again.
            this.dgBillList.Rows.Clear();
            int rowIndex;
            DataGridViewRow row;
            string resourceImageString;
            var shopId = 0; var orderId = 0;
            foreach (var r in rows)
            {
                rowIndex = this.dgBillList.Rows.Add();
                row = this.dgBillList.Rows[rowIndex];
                //行首增加记录序号
                row.HeaderCell.Value = (rowIndex + 1).ToString();

                // The image resource name is built from the flag number, e.g. flag 3 gives "备注_3".
                resourceImageString = string.Format("备注_{0}", Renrafen.CommonUtil.DataConvert.ToInt(r["orderRemarkFlag"]));
                row.Cells["remarkFlag"].Value = (Bitmap)Properties.Resources.ResourceManager.GetObject(resourceImageString);
                row.Cells["remarkFlag"].ToolTipText = r["orderRemark"].ToString();

                row.Cells["shopName"].Value = r["shopName"].ToString();
                row.Cells["ordercode"].Value = r["orderCode"].ToString();
                row.Cells["product"].Value = r["productName"].ToString();
                row.Cells["payment"].Value = r["payment"];
                row.Cells["tradeTime"].Value = r["tradeTime"].ToString();
                row.Cells["buyerNick"].Value = r["buyerNick"].ToString();
                row.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(r["state"])];
                // These direct casts need int-typed "shopId" and "id" columns, otherwise an
                // InvalidCastException is thrown.
                shopId = (int)r["shopId"];
                if (!this.listShopId.Contains(shopId))
                {
                    this.listShopId.Add(shopId);
                }
                orderId = (int)r["id"];
                currOrderCode = r["orderCode"].ToString();
                this.orderId = Renrafen.CommonUtil.DataConvert.ToString(r["id"]);
                //记录详细信息
                row.Tag = orderId;

                if(this.orderIds==string.Empty)
                    this.orderIds = orderId.ToString();
                else
                    this.orderIds = this.orderIds + "," + orderId.ToString();
            }
            this.dgBillList.ClearSelection();
            this.dto.Orders = rows;
        }

        private void dgBillList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 2 is the orderCode link column, and the order id comes from the row Tag set
            // in BindGrid.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2)
            {
                int orderId = (int)this.dgBillList.Rows[e.RowIndex].Tag;

                OrderDetailForm form = new OrderDetailForm(orderId.ToString());
                form.ShowDialog();
            }
        }

        private void rdoFlag_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = sender as RadioButton;
            this.rdoFlag = rdo;
        }

        /// <summary>
        /// 保存备注信息
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            if (this.rdoFlag == null)
            {
                MessageBox.Show("请选择备注标记!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Trimmed text is measured in UTF-16 bytes, 2 per Chinese character, so 125 characters
            // (250 bytes) pass and 126 (252 bytes) are refused.
            if (Encoding.Unicode.GetByteCount(this.txtContent.Text.Trim()) > 250)
            {
                MessageBox.Show("备注内容不能超过125个汉字，250个字节!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.dto.flag = (int)this.rdoFlag.Tag;
            this.dto.content = this.txtContent.Text.Trim();

            this.controller.ExcCode = "OnCommit";
            this.controller.ExcText = "保存数据";
            this.controller.ExcName = "保存数据";
            this.controller.CurOpereateInfo = "正在保存数据，请稍候";

            WaitExcFinishForm waitForExcFinish = new WaitExcFinishForm();

            object[] param = { this.dto, this.isUpload };
            // The wait form runs the controller, and its Tag is read afterwards as the result.
            waitForExcFinish.BeginExc(this.controller, param);

            
            // With no result, nothing changes and the form stays open.
            ExcResult result = waitForExcFinish.Tag as ExcResult;

            if (result != null)
            {
                //检查 有无正在上传的备注操作,有则不能运行这次备注
                List<int> upLoadingOrderIds= result.ResultList[0] as List<int>;
                // Count is read only after this conversion has given a non-empty string; if it is
                // empty, the form neither closes nor changes.
                if (!string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(upLoadingOrderIds)))
                {
                    if (upLoadingOrderIds.Count != 0)
                    {
                        MessageBox.Show("列表中的备注操作已有任务正在上传，请稍后再保存。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //只保留正在上传的订单行，并重新编号
                        int index = 1;
                        // Rows are copied to an array first, so they can be removed without
                        // disturbing the collection being looped over.
                        DataGridViewRow[] gridRows = new DataGridViewRow[this.dgBillList.Rows.Count];
                        this.dgBillList.Rows.CopyTo(gridRows, 0);
                        foreach (DataGridViewRow row in gridRows)
                        {
                            var rowOrderId = Renrafen.CommonUtil.DataConvert.ToInt(row.Tag);
                            if (!upLoadingOrderIds.Contains(rowOrderId))
                            {
                                this.dgBillList.Rows.Remove(row);
                            }
                            else
                            {
                                // Rows that remain are renumbered from 1, e.g. keeping the former
                                // rows 2 and 5 gives headers 1 and 2.
                                row.HeaderCell.Value = index.ToString();
                                index++;
                            }
                        }
                    }
                        
                    else
                    {
                        // Setting DialogResult closes a form shown modally and reports success to
                        // the caller.
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void getTextCount()
        {
            string StrContent = null;
            StrContent = this.txtContent.Text.Trim();
            // This label counts bytes in the system default encoding, while the save check counts
            // UTF-16 bytes, so the two counts can differ.
            int howbyte = Encoding.Default.GetBytes(StrContent).Length;
            this.lb_message.Text = "您已经输入了 " + howbyte.ToString() + " 个字符,总共可以输入250字符。提示：备注内容只能自己看到。";
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            getTextCount();
        }

        private void OrderBatchRemarkForm_Load(object sender, EventArgs e)
        {
            this.dgBillList.ClearSelection();
        }
    }
}
