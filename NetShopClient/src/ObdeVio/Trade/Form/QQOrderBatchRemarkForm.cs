/*
 * Lets the user put one remark flag and one remark text on a batch of orders at once. A caller
 * creates the form, calls BindGrid with the order rows and may set isUpload before showing it.
 * BindGrid fills the grid and hands the same rows to the shared dto. Save checks the input, fills
 * dto, and passes dto and isUpload to OrderBatchRemarkController through WaitExcFinishForm. Its
 * result either closes the form with DialogResult.OK or trims the grid to the orders the
 * controller reported back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.ObdeVio.Trade.Form
{
    public partial class QQOrderBatchRemarkForm : BaseForm
    {
        /// <summary>
        /// 备注流程操作Controller
        /// </summary>
        private OrderBatchRemarkController controller;
        /// <summary>
        /// 批量备注数据
        /// </summary>
        private OrderBatchRemarkDTO dto;
        /// <summary>
        /// 选中的备注标记
        /// </summary>
        private RadioButton rdoFlag;
        /// <summary>
        /// Distinct shop ids of the bound rows, in the order they are first seen.
        /// </summary>
        private IList<int> listShopId = new List<int>();

        //判断是表格还是详细页面上传
        public bool isUpload;


        /// <summary>
        /// 当前订单的OrderCode
        /// </summary>
        private string currOrderCode;

        /// <summary>
        /// Comma-joined ids of every bound row, e.g. "12,15,20" for three rows.
        /// </summary>
        private string orderIds = string.Empty;
        /// <summary>
        /// Like currOrderCode, this ends up holding the value from the last bound row.
        /// </summary>
        private string orderId = string.Empty;
        private int SysId;
        public QQOrderBatchRemarkForm(int sysId)
        {
            this.SysId = sysId;
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // Must run after InitializeComponent, because the radio buttons are created there.
            InitializeRemarkFlags();
            controller = new OrderBatchRemarkController();
            dto = new OrderBatchRemarkDTO();
        }
           /// <summary>
           /// Each flag radio button carries its OrderRemarkFlagEnum value in Tag, which
           /// btnCommit_Click reads through rdoFlag.
           /// </summary>
           private void InitializeRemarkFlags()
        {
            rdoRed.Tag = OrderRemarkFlagEnum.红色;
            rdoYellow.Tag = OrderRemarkFlagEnum.黄色;
            rdoGreen.Tag = OrderRemarkFlagEnum.绿色;
            rdoBlue.Tag = OrderRemarkFlagEnum.蓝色;
            rdoPurple.Tag = OrderRemarkFlagEnum.紫色;
        }
        /// <summary>
        /// 绑定订单列表
        /// </summary>
        /// <param name="rows"></param>
        public void BindGrid(List<DataRow> rows)
        {
            // A null list leaves the grid and dto as they were.
            if (rows == null)
            {
                return;
            }
            this.dgBillList.Rows.Clear();
            foreach (DataRow row in rows)
            {
                int index = this.dgBillList.Rows.Add();
                DataGridViewRow addrow = this.dgBillList.Rows[index];
                addrow.HeaderCell.Value = (index + 1).ToString();
                int remarkFlag = Renrafen.CommonUtil.DataConvert.ToInt(row["orderRemarkFlag"]);
                // The flag number picks a resource image by name, so flag 3 shows the image named
                // 备注_3 from the project resources.
                string imgFileName = string.Format("备注_{0}", remarkFlag);
                addrow.Cells["remarkFlag"].Value = (System.Drawing.Bitmap)Properties.Resources.ResourceManager.GetObject(imgFileName);
                addrow.Cells["remarkFlag"].ToolTipText = row["orderRemark"].ToString();
                addrow.Cells["shopName"].Value = row["shopName"].ToString();
                addrow.Cells["ordercode"].Value = row["orderCode"].ToString();
                addrow.Cells["product"].Value = row["productName"].ToString();
                addrow.Cells["payment"].Value = row["payment"];
                addrow.Cells["tradeTime"].Value = row["tradeTime"].ToString();
                addrow.Cells["buyerNick"].Value = row["buyerNick"].ToString();
                addrow.Cells["state"].Value = OrderStateDictionary.Instance[OrderStatusGetter.GetOrderStatus(row["state"])];
                // The direct casts need shopId and id columns that hold boxed ints.
                int sid = (int)row["shopId"];
                if (!listShopId.Contains(sid))
                {
                    listShopId.Add(sid);
                }
                int id = (int)row["id"];
                this.currOrderCode = row["orderCode"].ToString();
                orderId = Renrafen.CommonUtil.DataConvert.ToString(row["id"]);
                addrow.Tag = id;
                // The first id is written without a leading comma, and later ids are appended
                // after a comma.
                if (orderIds == string.Empty)
                {
                    orderIds = id.ToString();
                }
                else
                {
                    orderIds = orderIds + "," + id.ToString();
                }

            }
            this.dgBillList.ClearSelection();
            // The controller later works on the DataRow list, not on the grid cells.
            dto.Orders = rows;
        }
        private void dgBillList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int row_index = e.RowIndex;
            if (row_index >= 0 && e.ColumnIndex == 2)
            {
                int order_Id = (int)this.dgBillList.Rows[row_index].Tag;
            }
        }

        /// <summary>
        /// All five flag buttons share this handler and store the sender, so the Tag of the latest
        /// button to raise CheckedChanged becomes the flag that is saved.
        /// </summary>
        private void rdoFlag_CheckedChanged(object sender, EventArgs e)
        {
            this.rdoFlag = sender as RadioButton;
        }

        /// <summary>
        /// 保存批量备注
        /// </summary>
        private void btnCommit_Click(object sender, EventArgs e)
        {
            // rdoFlag stays null until a flag button raises CheckedChanged, so this blocks saving
            // when no flag has been picked.
            if (rdoFlag == null)
            {
                MessageBox.Show("请选择备注标记!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // UTF-16 counts two bytes per character, so 125 characters give 250 bytes and pass,
            // while 126 give 252 and are rejected.
            if (System.Text.Encoding.Unicode.GetByteCount(txtContent.Text.Trim()) > 250)
            {
                MessageBox.Show("备注内容不能超过125个汉字，250个字节!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            dto.flag = (int)rdoFlag.Tag;
            dto.content = txtContent.Text.Trim();
            this.controller.ExcCode = "OnCommit";
            this.controller.ExcText = "保存数据";
            this.controller.ExcName = "保存数据";
            this.controller.CurOpereateInfo = "正在保存数据，请稍候";

            WaitExcFinishForm f = new WaitExcFinishForm();
            // The controller gets the filled dto first and the isUpload mode second.
            object[] param = new object[] { dto, this.isUpload };

            f.BeginExc(this.controller, param);

            List<int> listExcUpdate = new List<int>();
            // WaitExcFinishForm leaves the controller's result in its Tag, and the first result
            // entry is read as a list of order ids.
            ExcResult r = f.Tag as ExcResult;
            if (r != null)
            {
                listExcUpdate = r.ResultList[0] as List<int>;
                //判断要传到前端的备注是不是有上传动作正在执行
                if (!string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(listExcUpdate)))
                {
                    if (listExcUpdate.Count != 0)
                    {
                        MessageBox.Show("列表中的备注操作已有任务正在上传，请稍后再保存。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        //DataGridView表格订单哪些备注有上传动作正在进行，将这些订单提醒不添加再次上传
                        int idex = 1;
                        // The rows are copied to an array first, because removing rows from the
                        // collection being enumerated would break the loop.
                        DataGridViewRow[] gridRows = new DataGridViewRow[this.dgBillList.Rows.Count];
                        this.dgBillList.Rows.CopyTo(gridRows, 0);
                        foreach (DataGridViewRow dr in gridRows)
                        {
                            int tag = Renrafen.CommonUtil.DataConvert.ToInt(dr.Tag);
                            // Rows whose id is not in the returned list are removed, and the kept
                            // rows are renumbered from 1. For example, with ids 5, 7 and 9 and a
                            // returned list of {7}, only row 7 remains, with header "1".
                            if (!listExcUpdate.Contains(tag))
                            {
                                this.dgBillList.Rows.Remove(dr);
                            }
                            else
                            {
                                dr.HeaderCell.Value = idex.ToString();
                                idex++;
                            }
                        }
                    }
                    else
                    {
                        // An empty list ends the dialog with OK.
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
            string remarkText = this.txtContent.Text.Trim();
            // This counts bytes under Encoding.Default, not under the UTF-16 count that
            // btnCommit_Click checks, so the shown count can differ from the save limit.
            int count = System.Text.Encoding.Default.GetBytes(remarkText).Length;
            this.lb_message.Text = "您已经输入了 " + count.ToString() + " 个字符,总共可以输入250字符。提示：备注内容只能自己看到。";
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            this.getTextCount();
        }

        private void QQOrderBatchRemarkForm_Load(object sender, EventArgs e)
        {
            // Clears the grid selection again when the form loads, so no row shows as selected
            // when the form opens.
            this.dgBillList.ClearSelection();
        }

    }
}
