/*
 * Shows a modal dialog for shipping several orders at once. The constructor looks up the shop by
 * shopId, fills the grid with one row per order and loads a sender address. Each row has a carrier
 * combo bound to its own company table, whose id 0 entry is blank, plus a tracking number and a
 * real postage cell. The grid handlers open editors on click and keep the free-text carrier cell
 * locked unless a "其他" carrier is chosen, and btnChoose replaces the sender address. btnSendGoods
 * checks every row, calls SaveDelivery, starts two background steps through WaitExcFinishForm and
 * closes with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.OrderCommon;
using NetShopEngine;
namespace NetShop.Client
{
    /// <summary>
    /// Batch shipping dialog. Every listed row must pass its checks before anything is saved; one
    /// bad row blocks the whole batch, and the rows that passed are not saved either.
    /// </summary>
    public class OrderBatchPostForm : BaseForm
    {
        /// <summary>
        /// Shared by the shop lookup, BindGrid, the address detail lookups and SaveDelivery;
        /// AfterLoadTmp builds its own instance instead of using this one.
        /// </summary>
        OrderBatchPostPrdController controller;
        /// <summary>
        /// Used only to fetch the shop's sender addresses in GetDeliveryAddress.
        /// </summary>
        DeleverBillPrintController deleverController;
        /// <summary>
        /// Kept so BindGrid can load the order rows; removing a grid row does not change this list.
        /// </summary>
        ArrayList orderIds;
        int shopId;
        /// <summary>
        /// This field and deliveryAddress are always set together, by AfterGetDeliveryAddress or
        /// btnChoose_Click, and both are copied unchanged into every DTO that is sent.
        /// </summary>
        int deliveryAddressId;
        string deliveryAddress;
        string shopName;
        /// <summary>
        /// Stays 0 until the shop lookup succeeds. It is passed to GetShipCompany and SaveDelivery,
        /// and comparing it with SysInfoEnum.Amazon switches the "其他" free-text handling and the
        /// sender address requirement.
        /// </summary>
        int sysId;
        /// <summary>
        /// The order of steps matters: InitializeComponent creates txtInfo and the grid used below,
        /// and sysId must be set before BindGrid because AfterLoadTmp queries carriers by sysId.
        /// </summary>
        public OrderBatchPostForm(ArrayList orderIds, int shopId, int hasAmazonPeiSong)
        {
            InitializeComponent();
            this.Icon = OperateUtil.LoginOnLine.GetIcon();
            // The count is only shown as a note here. Those orders are never added to the grid by
            // this form.
            if (hasAmazonPeiSong > 0)
            {
                this.txtInfo.Text += "您有" + hasAmazonPeiSong + "个订单的配送方式为<卓越亚马逊配送>，暂不支持发货功能";
            }

            // The designer makes the whole grid read-only. Clearing that here lets the cell-level
            // ReadOnly switches set in BindGrid and the grid handlers take effect.
            this.dgvOrderList.ReadOnly = false;
            this.dgvOrderList.ShowEditingIcon = false;
            controller = new OrderBatchPostPrdController();
            deleverController = new DeleverBillPrintController();
            // With null orderIds the grid stays empty, no sender address is loaded, and shopId and
            // sysId stay 0.
            if (orderIds != null)
            {
                this.orderIds = orderIds;
                this.shopId = shopId;

                // When no shop is found, shopName stays null and is still passed to SaveDelivery.
                DataUtil.Entity d = controller.GetShopEntityByShopId(this.shopId);
                if (d != null)
                {
                    this.shopName = d.GetString("name");
                    this.sysId = d.GetInt("sysId");
                }
                // sysId stays 0 when no shop entity is found, so the "其他" handling and the
                // free-text column apply only when the shop record gives 5.
                if (this.sysId == (int)SysInfoEnum.Amazon)
                {
                    this.dgvOrderList.Columns["otherCompany"].Visible = true;
                }
                else
                {
                    this.dgvOrderList.Columns["otherCompany"].Visible = false;
                }
                // BindGrid runs before GetDeliveryAddress, and both read shopId and sysId as set
                // just above.
                BindGrid();
                GetDeliveryAddress();
      
            }
        }
        /// <summary>
        /// Rebuilds the grid from orderIds, one row per DataRow returned by the controller, and
        /// selects each row's carrier by matching the saved company id or name against the combo
        /// entries.
        /// </summary>
        private void BindGrid()
        {
            // Clearing first keeps a repeated call from adding duplicate rows.
            this.dgvOrderList.Rows.Clear();
            // A null or empty result leaves the grid empty, and sending an empty grid reaches the
            // address check and then SaveDelivery with an empty list.
            List<DataRow> lst = controller.GetOrderBillsByids(orderIds);
            if (lst != null && lst.Count > 0)
            {
                foreach (DataRow oDr in lst)
                {
                    int index = this.dgvOrderList.Rows.Add();
                    DataGridViewRow row = this.dgvOrderList.Rows[index];
                    // Hidden column. Its value is sent back as the DTO id string.
                    row.Cells["orderId"].Value = DataConvert.ToInt(oDr["id"]);
                    row.Cells["orderCode"].Value = DataConvert.ToString(oDr["orderCode"]);
                    row.Cells["buyerNick"].Value = DataConvert.ToString(oDr["buyerNick"]);
                    row.Cells["orderPrd"].Value = DataConvert.ToString(oDr["productName"]);
                    // postFee is only shown. The editable realPostFee cell holds the value that is
                    // sent.
                    row.Cells["postFee"].Value = DataConvert.ToDecimal(oDr["postFee"]);
                    // Each row gets its own DataTable from a separate GetShipCompany call, so a
                    // batch of N orders makes N lookups.
                    DataGridViewComboBoxCell cell = row.Cells["logistics"] as DataGridViewComboBoxCell;
                    DataTable dt = AfterLoadTmp();
                    cell.DataSource = dt;
                    cell.DisplayMember = "name";
                    cell.ValueMember = "id";
                    // 0 is the blank entry that AfterLoadTmp puts at index 0. It stays selected
                    // when nothing matches, and the send check treats any value <= 0 as "no
                    // carrier chosen".
                    cell.Value = 0;
                    // Locked by default. Only a matched "其他" entry in the loop below unlocks it.
                    row.Cells["otherCompany"].ReadOnly = true;
                    // Example with the table [0:"", 7:"顺丰", 9:"其他"] and a saved id of 0 with the
                    // name "顺丰": pass 0 has sName "" and continues, pass 1 matches, so cell.Value
                    // becomes 7 and the loop breaks.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // cell.Items follows dt.Rows one to one because the cell is bound to dt,
                        // so index i is the same entry in both.
                        string sName = ((DataRowView)cell.Items[i])[cell.DisplayMember].ToString();
                        int id = DataConvert.ToInt(((DataRowView)cell.Items[i])[cell.ValueMember]);
                       
                        // Without a saved company id, the saved company name is matched against
                        // the entry names. With neither an id nor a name, every pass continues and
                        // the blank entry stays selected.
                        if (DataConvert.ToInt(oDr["logisticsCompanyId"]) <= 0)
                        {
                            if (string.IsNullOrEmpty(DataConvert.ToString(oDr["logisticsCompany"])))
                            {
                                continue;    
                            }
                            else
                            {
                                if (this.sysId == (int)SysInfoEnum.Amazon)
                                {
                                    // A "其他" entry matches only when the saved name also contains
                                    // "其他". The saved text goes into otherCompany, which is
                                    // unlocked for editing. The first such entry wins because of
                                    // the break.
                                    if (sName.Contains("其他"))
                                    {
                                        if (DataConvert.ToString(oDr["logisticsCompany"]).Contains("其他"))
                                        {
                                            row.Cells["otherCompany"].Value = DataConvert.ToString(oDr["logisticsCompany"]);
                                            cell.Value = id;
                                            row.Cells["otherCompany"].ReadOnly = false;
                                            break;
                                        }
                                        else
                                        {
                                            continue;
                                        }

                                    }
                                    else if (sName == DataConvert.ToString(oDr["logisticsCompany"]))
                                    {
                                        cell.Value = id;
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (sName == DataConvert.ToString(oDr["logisticsCompany"]))
                                    {
                                        cell.Value = id;
                                        break;
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                }
                                
                            }
                        }
                        else//物流公司存在
                        {
                            // A saved id wins over the name. If it points to a "其他" entry on sysId
                            // 5, the saved name is still shown as free text.
                            if (id == DataConvert.ToInt(oDr["logisticsCompanyId"]))
                            {
                                if (this.sysId == (int)SysInfoEnum.Amazon && sName.Contains("其他"))
                                {
                                    row.Cells["otherCompany"].Value = DataConvert.ToString(oDr["logisticsCompany"]);
                                    row.Cells["otherCompany"].ReadOnly = false;
                                }
                                cell.Value = id;
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                    // A saved tracking number is filled in, so rows that already have a carrier
                    // and a number pass the send check without any editing.
                    row.Cells["logisticsNo"].Value = DataConvert.ToString(oDr["logisticsNo"]);
                    row.Cells["realPostFee"].Value = DataConvert.ToDecimal(oDr["realpostFee"]);
                    //订单中已经存在支付方式状态
                    row.Cells["logisticstype"].Value = DataConvert.ToInt(oDr["logisticstype"]);
                    // Hidden value read by btnSendGoods. A value of 3 makes the row fail.
                    row.Cells["payAcountType"].Value = DataConvert.ToInt(oDr["payAcountType"]);

                    string payAcounttypename = string.Empty;
                    // 3 is cash on delivery, and btnSendGoods refuses those rows. Unknown values
                    // show a blank name.
                    switch (DataConvert.ToInt(oDr["payAcountType"]))
                    {
                        case 3:
                            payAcounttypename = "货到付款";
                            break;
                        case 0:
                            payAcounttypename = "支付宝";
                            break;
                        case 1:
                            payAcounttypename = "财付通";
                            break;
                        default:
                            payAcounttypename = "";
                            break;

                    }
                    row.Cells["payAcountTypename"].Value = payAcounttypename;

                    string logisticstypename = string.Empty;
                    // Unknown values are shown like 0.
                    switch (DataConvert.ToInt(oDr["logisticstype"])) //0代表自己联系物流 2代表在线下单 1代表无需物流
                    {
                        case 0:
                            logisticstypename = "自己联系物流";
                            break;
                        case 3:
                            logisticstypename = "限时物流";
                            break;
                        case 2:
                            logisticstypename = "在线下单";
                            break;
                        case 1:
                            logisticstypename = "无需物流";
                            break;
                        default:
                            logisticstypename = "自己联系物流";
                            break;
                    }
                    row.Cells["logisticstypename"].Value = logisticstypename;
                    
                    // Link text for the removal column. The removal itself happens in
                    // dgvOrderList_CellClick.
                    row.Cells["delete"].Value = "移除";
                    // The source DataRow travels with the grid row in Tag.
                    row.Tag = oDr;
                }
                this.dgvOrderList.SortRowHeaderIndex();
                // Starting with no selected row means SelectionChanged does not apply its lock
                // rule until the user picks a row.
                dgvOrderList.ClearSelection();
                

            }

        }

        /// <summary>
        /// 准备显示的派送公司下拉菜单数据，该数据来自nstb_expctlogcomp
        /// </summary>
        /// <returns></returns>
        public DataTable AfterLoadTmp()
        {
            OrderBatchPostPrdController controller = new OrderBatchPostPrdController();
            
            // The blank row is inserted after the query, so index 0 is always "none". Code that
            // reads cell.Items by position has to allow for it.
            DataTable dt = controller.GetShipCompany(sysId);
            // Only id and name are filled in the blank row, and any other columns the query
            // returns stay at their defaults.
            DataRow row = dt.NewRow();
            row["id"] = 0;
            row["name"] = string.Empty;
            dt.Rows.InsertAt(row, 0);
            return dt;
        }
        /// <summary>
        /// 获取发货地址
        /// </summary>
        private void GetDeliveryAddress()
        {
            DataTable dtAddress = new DataTable();
            Exception ex = null;
            // The first argument is passed as an empty string, and shopId is converted to text for
            // this call.
            deleverController.OnGetDeliveryAddress(string.Empty, DataConvert.ToString(shopId), ref dtAddress, ref ex);
            AfterGetDeliveryAddress(dtAddress, ex);
        }
        /// <summary>
        /// 获取发货地址回调
        /// </summary>
        /// <param name="dtAddress"></param>
        /// <param name="ex"></param>
        public void AfterGetDeliveryAddress(DataTable dtAddress, Exception ex)
        {
            string name = string.Empty;
            string address = string.Empty;
            string zip = string.Empty;
            string telephone = string.Empty;
            string mobile = string.Empty;
            string p = string.Empty;
            if (ex == null)
            {
                // With a null or empty table the display is cleared, and deliveryAddressId keeps
                // its current value, which is 0 right after construction.
                if (dtAddress != null && dtAddress.Rows.Count > 0)
                {
                    // Every row flagged isDefault overwrites the previous one, so the last default
                    // row in the table wins.
                    foreach (DataRow row in dtAddress.Rows)
                    {
                        if (DataConvert.ToBoolean(row["isDefault"]))
                        {
                            name = row["deliveryName"].ToString();
                            address = row["streetAddress"].ToString();
                            zip = row["zip"].ToString();
                            telephone = row["telephone"].ToString();
                            mobile = row["mobile"].ToString();
                            // The region text joins the p, c and d columns with two spaces, for
                            // example "A  B  C".
                            p = row["p"].ToString() + "  " + row["c"].ToString() + "  " + row["d"].ToString();

                            this.deliveryAddressId = DataConvert.ToInt(row["id"]);
                            // The stored deliveryAddress is the server's detail string for this
                            // id. The text box instead shows the raw row fields.
                            string sAddress = controller.GetDetailAddressInfo(DataConvert.ToInt(row["id"]));
                            this.deliveryAddress = sAddress;
                        }
                    }
                    // p always contains its separators once a default row was read. So this
                    // fallback runs only when no row is flagged default, and it then takes the
                    // first row.
                    if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(address) && string.IsNullOrEmpty(p))
                    {
                        //如果没有设置默认的发货人，则 把第一个赋给默认
                        DataRow defaultRow = dtAddress.Rows[0];
                        this.deliveryAddressId = DataConvert.ToInt(defaultRow["id"]);
                        string defaultAddress = controller.GetDetailAddressInfo(DataConvert.ToInt(defaultRow["id"]));
                        this.deliveryAddress = defaultAddress;
                        // This branch runs only when nothing was read from a default row, so each
                        // of these empty checks is true and every field comes from row 0.
                        if (string.IsNullOrEmpty(name))
                            name = defaultRow["deliveryName"].ToString();
                        if (string.IsNullOrEmpty(address))
                            address = defaultRow["streetAddress"].ToString();
                        if (string.IsNullOrEmpty(zip))
                            zip = defaultRow["zip"].ToString();
                        if (string.IsNullOrEmpty(telephone))
                            telephone = defaultRow["telephone"].ToString();
                        if (string.IsNullOrEmpty(mobile))
                            mobile = defaultRow["mobile"].ToString();
                        if (string.IsNullOrEmpty(p))
                            p = defaultRow["p"].ToString() + "  " + defaultRow["c"].ToString() + "  " + defaultRow["d"].ToString();
                    }
                    // The same three-line layout is built in btnChoose_Click from the DTO fields.
                    this.tbBatchPost.Text = "姓名：" + name + "        所在地区：" + p + "\r\n电话：" + telephone + "        手机：" + mobile + "      邮编：" + zip + "\r\n详细地址：" + address;
                }
                else
                    this.tbBatchPost.Text = "";
            }
            else
            {
                // On error the text box keeps its old content and deliveryAddressId stays as it
                // was. With 0, sending is refused unless sysId is 5.
                MessageBox.Show("获取发货地址出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }
        /// <summary>
        /// 选择发货人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            EditDeliveryAddressFrom from = new EditDeliveryAddressFrom(DataConvert.ToInt(deliveryAddressId),
                DataConvert.ToInt(shopId), DataConvert.ToString(sysId));

            // Both dialog results are handled the same way. Whatever address the editor leaves in
            // Tag is used, even when the dialog was not confirmed.
            if (from.ShowDialog() == DialogResult.OK)
            {
                // The as-cast gives null when Tag holds anything other than a DeliveryAddressDTO,
                // and that leads to the clear-and-return path below.
                DeliveryAddressDTO row = from.Tag as DeliveryAddressDTO;
                from.Close();
                // A null Tag only clears the display. deliveryAddressId and deliveryAddress keep
                // their earlier values and are still sent.
                if (row == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                this.deliveryAddressId = row.ID;
                // The detail text is fetched again from the server for the new id, while the
                // display is built from the DTO fields.
                string address = controller.GetDetailAddressInfo(DataConvert.ToInt(row.ID));
                this.deliveryAddress = address;
                this.tbBatchPost.Text = "姓名：" + row.DeliveryName + "        所在地区：" + row.Address + "\r\n电话：" + row.Telephone + "        手机：" + row.Mobile + "      邮编：" + row.Zip + "\r\n详细地址：" + row.StreetAddress;
            }
            else
            {
                DeliveryAddressDTO row = from.Tag as DeliveryAddressDTO;
                from.Close();
                if (row == null)
                {
                    this.tbBatchPost.Text = null;
                    return;
                }
                this.deliveryAddressId = row.ID;
                string address = controller.GetDetailAddressInfo(DataConvert.ToInt(row.ID));
                this.deliveryAddress = address;
                this.tbBatchPost.Text = "姓名：" + row.DeliveryName + "        所在地区：" + row.Address + "\r\n电话：" + row.Telephone + "        手机：" + row.Mobile + "      邮编：" + row.Zip + "\r\n详细地址：" + row.StreetAddress;
            }
        }

        /// <summary>
        /// Works in stages, and each failing stage returns with the dialog still open: check every
        /// row, check the sender address, save, start the upload steps, then close with OK.
        /// </summary>
        private void btnSendGoods_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid ends any open cell edit, so CellEndEdit writes the typed
            // value before the rows are read below.
            btnSendGoods.Focus();
            bool allRowsValid = true;
            string tips = string.Empty;
            // Filled only with rows that pass. If any row fails, the whole list is discarded at
            // the allRowsValid check.
            List<OrderSaveMessageDTO> needDelive = new List<OrderSaveMessageDTO>();
            // Every remaining grid row is checked. The check-box column of the grid is not
            // consulted here.
            foreach (DataGridViewRow row in dgvOrderList.Rows)
            {
                string orderCode = DataConvert.ToString(row.Cells["orderCode"].Value);
                // Reset for each row, while allRowsValid carries failures across rows.
                bool rowValid = true;
                // Cash-on-delivery rows are turned down here and must be shipped elsewhere. allRowsValid
                // is cleared, so the whole batch stops after the loop.
                if (DataConvert.ToInt(row.Cells["payAcountType"].Value) == 3)
                {
                    allRowsValid = false;
                    tips += orderCode + "不支持货到付款订单发货，请在“在线处理”中进行发货；" + Environment.NewLine;
                    // The pink background marks the refused row in the grid next to the message
                    // text.
                    row.DefaultCellStyle.BackColor = Color.Pink;
                    continue;
                }
                else
                {
                    //为什么要加这个条件.运费为0可能是发往海外的运费问题.物流方式为"无需物流"，关系到外部物流公司
                    if (DataConvert.ToInt(row.Cells["logisticstype"].Value)!=1)
                    {
                    // The blank entry (0) and an empty tracking number both count as missing. Rows
                    // with logisticstype 1 skip both checks and may be saved with carrier 0 and no
                    // number.
                    if (string.IsNullOrEmpty(DataConvert.ToString(row.Cells["logistics"].Value)) || DataConvert.ToInt(row.Cells["logistics"].Value) <= 0)
                    {
                        rowValid = false;
                    }
                    if (string.IsNullOrEmpty(DataConvert.ToString(row.Cells["logisticsNo"].Value)))
                    {
                        rowValid = false;
                    }
                    }

                    if (rowValid == true)
                    {
                        OrderSaveMessageDTO needDeliveDto = new OrderSaveMessageDTO();
                        DataGridViewComboBoxCell cell = row.Cells["logistics"] as DataGridViewComboBoxCell;
                        // For rows with logisticstype 1 this may be 0, the blank entry.
                        needDeliveDto.logisticsCompanyId = DataConvert.ToInt(row.Cells["logistics"].Value);
                        // The lookup uses the cell's own table, so id 0 always finds the blank
                        // row. Example: a value of 7 builds the filter "id=7" and returns that
                        // row's name.
                        string sName = DataConvert.ToString(((DataTable)cell.DataSource).Select("id=" + needDeliveDto.logisticsCompanyId)[0]["name"]);
                        // The free text replaces the carrier name only on sysId 5 and only when
                        // the chosen entry is a "其他" one. In every other case the display name of
                        // the selected entry is sent.
                        if (!string.IsNullOrEmpty(DataConvert.ToString(row.Cells["otherCompany"].Value)) && this.sysId == (int)SysInfoEnum.Amazon)
                        {
                            // FormattedValue is the display name of the selected entry, so this
                            // tests the chosen carrier, not the typed text.
                            if (DataConvert.ToString(row.Cells["logistics"].FormattedValue).Contains("其他"))
                            {
                                needDeliveDto.logisticsCompany = DataConvert.ToString(row.Cells["otherCompany"].Value);
                            }
                            else
                            {
                                needDeliveDto.logisticsCompany = sName;
                            }
                        }
                        else
                            needDeliveDto.logisticsCompany = sName;
                        // Every DTO in the batch gets the same sender address.
                        needDeliveDto.deliveryAddress = this.deliveryAddress;
                        needDeliveDto.deliveryAddressId = this.deliveryAddressId;
                        needDeliveDto.logisticsNo = DataConvert.ToString(row.Cells["logisticsNo"].Value);
                        // The order id is sent as text.
                        needDeliveDto.id = DataConvert.ToString(row.Cells["orderId"].Value);
                        // realPostFee may be the raw text stored by CellEndEdit. The conversion
                        // happens here.
                        needDeliveDto.realPostFee = DataConvert.ToDecimal(row.Cells["realPostFee"].Value);
                        needDelive.Add(needDeliveDto);
                    }
                    else
                    {
                        // A row with no order code still fails, and it gets a message without a
                        // code.
                        if (orderCode.Length > 0)
                            tips += "订单" + orderCode + "请选择物流公司和填写运单号；" + Environment.NewLine;
                        else
                            tips += "请选择物流公司和填写运单号；" + Environment.NewLine;
                        allRowsValid = false;
                        row.DefaultCellStyle.BackColor = Color.Pink;
                        continue;
                    }
                }

            }
            // Example: with three rows where the second one is cash on delivery, tips names that
            // row, the message is shown, and none of the three rows is saved.
            if (!allRowsValid)
            {
                MessageBox.Show(tips, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The address is checked only after all rows pass. sysId 5 may ship with no sender
            // address.
            if (deliveryAddressId <= 0 && this.sysId != (int)SysInfoEnum.Amazon)
            {
                MessageBox.Show("请选择发货人信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Filled by SaveDelivery through its out parameter.
            Dictionary<int, UploadStateEnum> dic = new Dictionary<int, UploadStateEnum>();
            // A null task list ends here and leaves the dialog open. Nothing below runs.
            List<WaitUploadDataDTO> needUploadTaskList = controller.SaveDelivery(needDelive, shopName, sysId, out dic);
            if (needUploadTaskList == null)
                return;
            // Order matters: the upload of the states returned in dic starts first, and the new
            // upload tasks are created after it.
            if (dic!=null)
            {
                // First step: the upload controller runs under code "begin", with dic passed as
                // the single element of its argument array.
                UploadTaskListController uploadTaskListController = new UploadTaskListController();
                uploadTaskListController.ExcCode = "begin";
                uploadTaskListController.ExcText = "开始上传任务";
                uploadTaskListController.ExcName = "开始上传任务";
                uploadTaskListController.CurOpereateInfo = "正在开始上传任务，请稍候";
                WaitExcFinishForm frm = new WaitExcFinishForm();
                object[] objArrayLists = new object[] { dic };
                frm.BeginExc(uploadTaskListController, objArrayLists);
            }

            // Second step: the task controller runs under code "save" and receives the list of
            // tasks returned by SaveDelivery.
            UploadTaskController uploadTaskController = new UploadTaskController();
            uploadTaskController.ExcCode = "save";
            uploadTaskController.ExcText = "创建上传任务";
            uploadTaskController.ExcName = "创建上传任务";
            uploadTaskController.CurOpereateInfo = "正在创建上传任务，请稍候";
            // The progress range is one step per returned task, for example 4 tasks give a maximum
            // of 4.
            uploadTaskController.MaxProgress = needUploadTaskList.Count;
            WaitExcFinishForm waitFrm = new WaitExcFinishForm();
            // The list is wrapped in an object array, in the same way as dic above.
            object[] objArrayList = new object[] { needUploadTaskList };
            waitFrm.BeginExc(uploadTaskController, objArrayList);

            // DialogResult is set before Close so the caller sees OK only after both task steps
            // were started.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller of a modal ShowDialog gets Cancel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Header cells report index -1 and are ignored. Otherwise the handler opens an editor,
        /// relocks a column, or removes a row.
        /// </summary>
        private void dgvOrderList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            // The removal check further down runs after the delete column has been set read-only
            // in the else branch, so both steps happen on one click.
            DataGridView dgv = sender as DataGridView;
            // A single click opens the editor on the editable columns. otherCompany opens only
            // while its cell is unlocked, which means a "其他" carrier is selected.
            if (dgv.Columns[e.ColumnIndex].Name == "logistics" || dgv.Columns[e.ColumnIndex].Name == "logisticsNo" || dgv.Columns[e.ColumnIndex].Name == "realPostFee" || dgv.Columns[e.ColumnIndex].Name == "otherCompany")
            {
                if (dgv.Columns[e.ColumnIndex].Name == "otherCompany")
                {
                    if (dgv.Rows[e.RowIndex].Cells["otherCompany"].ReadOnly == false)
                    {
                        dgv.BeginEdit(true);
                    }
                }
                else
                {
                    dgv.BeginEdit(true);
                }
                
            }
            else
            {
                // Clicking any other column sets that whole column to read-only again.
                dgv.Columns[e.ColumnIndex].ReadOnly = true;
            }

            // A removed row drops out of the batch only. orderIds still holds its id, but only
            // grid rows are sent.
            if (dgv.Columns[e.ColumnIndex].Name == "delete")
            {
                this.dgvOrderList.Rows.Remove(dgv.Rows[e.RowIndex]);
                this.dgvOrderList.SortRowHeaderIndex();
                dgvOrderList.ClearSelection();
            }
        }

        /// <summary>
        /// Commits the edited value. A change of carrier decides whether the free-text cell is
        /// unlocked or locked and cleared.
        /// </summary>
        private void dgvOrderList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0) return;
            DataGridView dgv = sender as DataGridView;
            if (dgv.Columns[e.ColumnIndex].Name == "logistics" || dgv.Columns[e.ColumnIndex].Name == "logisticsNo" || dgv.Columns[e.ColumnIndex].Name == "realPostFee")
            {
                if (dgv.Columns[e.ColumnIndex].Name == "logistics")
                {
                    DataGridViewComboBoxCell cell = dgv[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
                    dgv[e.ColumnIndex, e.RowIndex].Value = cell.Value;
                    // Choosing any entry that is not "其他" empties the typed text, so it cannot be
                    // sent with another carrier.
                    if (DataConvert.ToString(cell.FormattedValue).Contains("其他"))
                    {
                        dgv.Rows[e.RowIndex].Cells["otherCompany"].ReadOnly = false;
                    }
                    else
                    {
                        dgv.Rows[e.RowIndex].Cells["otherCompany"].ReadOnly = true;
                        dgv.Rows[e.RowIndex].Cells["otherCompany"].Value = string.Empty;
                    }
                }
                else
                {
                    // logisticsNo and realPostFee are kept as the edited text, not as typed
                    // values.
                    dgv[e.ColumnIndex, e.RowIndex].Value = DataConvert.ToString(dgv[e.ColumnIndex, e.RowIndex].EditedFormattedValue);
                }
                
            }
            else
            {
                // Ending an edit in any other column, otherCompany included, sets that whole
                // column read-only.
                dgv.Columns[e.ColumnIndex].ReadOnly = true;
            }
           
        }

        /// <summary>
        /// Runs when the user selects a row and after row removal. Clearing the text whenever the
        /// carrier is not "其他" keeps stale free text from being sent.
        /// </summary>
        private void dgvOrderList_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is false, so there is at most one selected row. This reapplies the same
            // lock-and-clear rule as CellEndEdit for that row.
            if (dgvOrderList.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.dgvOrderList.SelectedRows[0];
                DataGridViewComboBoxCell cell = row.Cells["logistics"] as DataGridViewComboBoxCell;
                if (DataConvert.ToString(cell.FormattedValue).Contains("其他"))
                {
                    row.Cells["otherCompany"].ReadOnly = false;
                }
                else
                {
                    row.Cells["otherCompany"].Value = string.Empty;
                    row.Cells["otherCompany"].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column Name values set here are the string keys used throughout the
        /// code, so renaming a column means changing every lookup that uses its key.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderBatchPostForm));
            this.dgvOrderList = new NetShop.Controls.MyDataGridViewWithCheckBox();
            this.myGroupBox1 = new NetShop.Controls.MyGroupBox();
            this.btnChoose = new NetShop.Controls.MyButton();
            this.tbBatchPost = new NetShop.Controls.MyTextBox();
            this.btnSendGoods = new NetShop.Controls.MyButton();
            this.btnClose = new NetShop.Controls.MyButton();
            this.txtInfo = new NetShop.Controls.MyLabel();
            this.buyerNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logisticstype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderPrd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAcountTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payAcountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logisticsTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logistics = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.otherCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logisticsNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realPostFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delete = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).BeginInit();
            this.myGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvOrderList
            // 
            this.dgvOrderList.AllowUserToAddRows = false;
            this.dgvOrderList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.dgvOrderList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrderList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvOrderList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOrderList.CheckBoxColumnVisible = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOrderList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrderList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.buyerNick,
            this.orderCode,
            this.logisticstype,
            this.orderId,
            this.orderPrd,
            this.payAcountTypeName,
            this.payAcountType,
            this.logisticsTypeName,
            this.postFee,
            this.logistics,
            this.otherCompany,
            this.logisticsNo,
            this.realPostFee,
            this.delete});
            this.dgvOrderList.Location = new System.Drawing.Point(12, 12);
            this.dgvOrderList.MultiSelect = false;
            this.dgvOrderList.Name = "dgvOrderList";
            this.dgvOrderList.ReadOnly = true;
            this.dgvOrderList.RowHeadersWidth = 65;
            this.dgvOrderList.RowTemplate.Height = 18;
            this.dgvOrderList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOrderList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderList.Size = new System.Drawing.Size(682, 189);
            this.dgvOrderList.TabIndex = 0;
            this.dgvOrderList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellEndEdit);
            this.dgvOrderList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOrderList_CellClick);
            this.dgvOrderList.SelectionChanged += new System.EventHandler(this.dgvOrderList_SelectionChanged);
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(12, 252);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(682, 151);
            this.myGroupBox1.TabIndex = 23;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(560, 122);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new System.Drawing.Size(103, 23);
            this.btnChoose.TabIndex = 10;
            this.btnChoose.Text = "选择发货人信息";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            // 
            // tbBatchPost
            // 
            this.tbBatchPost.AcceptsTab = true;
            this.tbBatchPost.Location = new System.Drawing.Point(21, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(642, 96);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // btnSendGoods
            // 
            this.btnSendGoods.Location = new System.Drawing.Point(527, 415);
            this.btnSendGoods.Name = "btnSendGoods";
            this.btnSendGoods.Size = new System.Drawing.Size(75, 23);
            this.btnSendGoods.TabIndex = 11;
            this.btnSendGoods.Text = "发货";
            this.btnSendGoods.UseVisualStyleBackColor = true;
            this.btnSendGoods.Click += new System.EventHandler(this.btnSendGoods_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(617, 415);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtInfo
            // 
            this.txtInfo.AutoSize = true;
            this.txtInfo.ForeColor = System.Drawing.Color.Blue;
            this.txtInfo.Location = new System.Drawing.Point(12, 224);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ShowSuffix = false;
            this.txtInfo.Size = new System.Drawing.Size(233, 12);
            this.txtInfo.SuffixColor = System.Drawing.Color.Red;
            this.txtInfo.SuffixText = "";
            this.txtInfo.TabIndex = 25;
            this.txtInfo.Text = "提示：物流公司，运单号，实际运费可修改";
            // 
            // buyerNick
            // 
            this.buyerNick.HeaderText = "买家昵称";
            this.buyerNick.MinimumWidth = 80;
            this.buyerNick.Name = "buyerNick";
            this.buyerNick.ReadOnly = true;
            this.buyerNick.Width = 80;
            // 
            // orderCode
            // 
            this.orderCode.HeaderText = "订单编号";
            this.orderCode.Name = "orderCode";
            this.orderCode.ReadOnly = true;
            // 
            // logisticstype
            // 
            this.logisticstype.HeaderText = "logisticstype";
            this.logisticstype.Name = "logisticstype";
            this.logisticstype.ReadOnly = true;
            this.logisticstype.Visible = false;
            // 
            // orderId
            // 
            this.orderId.HeaderText = "orderId";
            this.orderId.Name = "orderId";
            this.orderId.ReadOnly = true;
            this.orderId.Visible = false;
            // 
            // orderPrd
            // 
            this.orderPrd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderPrd.HeaderText = "商品名称";
            this.orderPrd.MinimumWidth = 80;
            this.orderPrd.Name = "orderPrd";
            this.orderPrd.ReadOnly = true;
            // 
            // payAcountTypeName
            // 
            this.payAcountTypeName.HeaderText = "支付方式";
            this.payAcountTypeName.Name = "payAcountTypeName";
            this.payAcountTypeName.ReadOnly = true;
            // 
            // payAcountType
            // 
            this.payAcountType.HeaderText = "payAcountType";
            this.payAcountType.Name = "payAcountType";
            this.payAcountType.ReadOnly = true;
            this.payAcountType.Visible = false;
            // 
            // logisticsTypeName
            // 
            this.logisticsTypeName.HeaderText = "物流方式";
            this.logisticsTypeName.Name = "logisticsTypeName";
            this.logisticsTypeName.ReadOnly = true;
            // 
            // postFee
            // 
            this.postFee.HeaderText = "运费";
            this.postFee.Name = "postFee";
            this.postFee.ReadOnly = true;
            this.postFee.Width = 70;
            // 
            // logistics
            // 
            this.logistics.HeaderText = "物流公司";
            this.logistics.Name = "logistics";
            this.logistics.ReadOnly = true;
            // 
            // otherCompany
            // 
            this.otherCompany.HeaderText = "其他物流公司";
            this.otherCompany.Name = "otherCompany";
            this.otherCompany.ReadOnly = true;
            // 
            // logisticsNo
            // 
            this.logisticsNo.HeaderText = "运单号";
            this.logisticsNo.MaxInputLength = 225;
            this.logisticsNo.Name = "logisticsNo";
            this.logisticsNo.ReadOnly = true;
            // 
            // realPostFee
            // 
            this.realPostFee.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.realPostFee.HeaderText = "实际运费";
            this.realPostFee.MinimumWidth = 70;
            this.realPostFee.Name = "realPostFee";
            this.realPostFee.ReadOnly = true;
            // 
            // delete
            // 
            this.delete.HeaderText = "移除";
            this.delete.MinimumWidth = 50;
            this.delete.Name = "delete";
            this.delete.ReadOnly = true;
            this.delete.Width = 50;
            // 
            // OrderBatchPostForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(704, 450);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSendGoods);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.dgvOrderList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderBatchPostForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发货";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderList)).EndInit();
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Grid of the batch. Its column order and names come from InitializeComponent.
        /// </summary>
        private NetShop.Controls.MyDataGridViewWithCheckBox dgvOrderList;
        private NetShop.Controls.MyGroupBox myGroupBox1;
        private NetShop.Controls.MyButton btnChoose;
        /// <summary>
        /// Read-only text box that shows the chosen sender address.
        /// </summary>
        private NetShop.Controls.MyTextBox tbBatchPost;
        private NetShop.Controls.MyButton btnSendGoods;
        private NetShop.Controls.MyButton btnClose;
        private NetShop.Controls.MyLabel txtInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn buyerNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderCode;
        /// <summary>
        /// Hidden column that holds the numeric logistics type checked when sending.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn logisticstype;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderPrd;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAcountTypeName;
        /// <summary>
        /// Hidden column that holds the numeric payment type checked when sending.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn payAcountType;
        private System.Windows.Forms.DataGridViewTextBoxColumn logisticsTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn postFee;
        /// <summary>
        /// The combo items are not set on the column. Each cell gets its own table from
        /// AfterLoadTmp in BindGrid.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn logistics;
        /// <summary>
        /// Free-text carrier name, sent in place of the carrier name only for a "其他" entry when
        /// sysId equals SysInfoEnum.Amazon.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn otherCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn logisticsNo;
        /// <summary>
        /// Editable real postage. After an edit it holds text, which is converted only when the DTO
        /// is built.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn realPostFee;
        /// <summary>
        /// Link column whose click removes the row from the batch.
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn delete;
    }
}
