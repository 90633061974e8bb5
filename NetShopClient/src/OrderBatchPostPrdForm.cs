/*
 * Builds a shipping dialog for a batch of orders and saves or prints their delivery details. The
 * constructor looks up each order and its related merged orders, and turns each one into a
 * receiver-info string in dictOrder. Orders with identical strings are grouped in dictLogistics,
 * and each group gets one BatchLogisticsUCL, filled from BuildBatchLogisticsUclDTO, inside a
 * TableLayoutPanel in pnlOrderInfo. The header company combo and the other-company text box push
 * their values into every group control. The print buttons and the save button find those group
 * controls by name, check their DTOs and then open print dialogs or call SaveDelivery once per
 * group. SysId must be set before BindLogisticsCompany and before the groups are built, because
 * both read it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using NetShop.Client.Controller;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.Controls;
using NetShop.Common;
using NetShopControls;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.OrderCommon;

namespace NetShop.Client
{
    /// <summary>
    /// 发货窗口
    /// </summary>
    public partial class OrderBatchPostPrdForm : Form
    {
        /// <summary>
        /// Controller层对象
        /// </summary>
        private OrderBatchPostPrdController orderBatchPostPrdController = new OrderBatchPostPrdController();
        /// <summary>
        /// 订单串
        /// </summary>
        private string orderIds = string.Empty;
        /// <summary>
        /// 店铺信息序列
        /// </summary>
        private IList<int> listShopId = new List<int>();
        /// <summary>
        /// 装订单号订单地址的基本信息
        /// </summary>
        private Dictionary<string, string> dictOrder = new Dictionary<string, string>();
        /// <summary>
        /// 相同订单地址分块
        /// </summary>
        private Dictionary<string, ArrayList> dictLogistics = new Dictionary<string, ArrayList>();
        /// <summary>
        /// 初始化窗口
        /// </summary>
        /// <param name="orderCodes"></param>
        public OrderBatchPostPrdForm(ArrayList orderCodes, string sysId, int hasAmazonPeiSong)
        {
            // InitializeComponent has to run first because BindLogisticsCompany and
            // InitializeLogisticsUcl use cmbLogisticsCompany, groupBox1 and pnlOrderInfo.
            InitializeComponent();
            this.Icon = LoginOnLine.GetIcon();
            // SysId is assigned before the company list is bound and the groups are built, because
            // both convert or pass it.
            SysId = sysId;
            // This count is only shown by the Load handler as a warning; it does not remove any
            // orders from the batch.
            hasamzonPeiSong = hasAmazonPeiSong;
            //绑定物流公司
            BindLogisticsCompany();
            InitializeLogisticsUcl(orderCodes);
            // The field is set after the groups are built; the print buttons use it later, and it
            // holds only the codes passed in, not the related orders found during grouping.
            this.orderCodes = orderCodes;
        }

        /// <summary>
        /// This constructor gets the platform id from the shop record and leaves hasamzonPeiSong at
        /// 0, so Load clears the warning label; it also does not set the icon.
        /// </summary>
        public OrderBatchPostPrdForm(ArrayList orderCodes, int shopId)
        {
            InitializeComponent();
            Entity entity = orderBatchPostPrdController.GetShopInfoByShopId(shopId);
            // When no shop record is found, SysId stays null.
            if (entity != null) SysId = entity["sysId"].ToString();
            //绑定物流公司
            BindLogisticsCompany();
            InitializeLogisticsUcl(orderCodes);
            this.orderCodes = orderCodes;
        }
        /// <summary>
        /// 发货信息数据传输对象
        /// </summary>
        private BatchLogisticsUclDTO dto;
        /// <summary>
        /// 订单号序列
        /// </summary>
        private ArrayList orderCodes;
        /// <summary>
        /// Platform id kept as a string; DataConvert.ToInt turns it into a number where it is
        /// compared with SysInfoEnum or passed on.
        /// </summary>
        private string SysId;
        /// <summary>
        /// Number of orders shipped by that carrier, as passed to the first constructor; read only
        /// in the Load handler.
        /// </summary>
        private int hasamzonPeiSong;
        //批量明细中物流公司
        private ComboBox cmbLCompanyChd;
        //批量明细中物流对应单号
        private TextBox txtLNo;
        //批量明细中其他物流公司
        private TextBox txtLCompany;

        /// <summary>
        /// 初始化物流信息控件集
        /// </summary>
        /// <param name="orderCodes"></param>
        private void InitializeLogisticsUcl(ArrayList orderCodes)
        {
            string orderCode;
            string infos = null;
            // Each input code adds one receiver string to dictOrder, and so does each related
            // order returned by GetSendGoodsRelOrder.
            foreach (string orderCode1 in orderCodes)//单号
            {
                orderCode = orderCode1;
                infos = null;
                Entity orderInfo = orderBatchPostPrdController.GetOrderInfo(orderCode);
                // When the street address or the receiver name is empty, the string is just the
                // street address, which may be empty. Only such strings can match across orders,
                // because the full form contains the order code.
                if (string.IsNullOrEmpty(orderInfo.GetString("receiverStreetAddress")) || string.IsNullOrEmpty(orderInfo.GetString("receiverName")))
                {
                    infos = orderInfo.GetString("receiverStreetAddress");
                }
                else
                {
                    // Full form, joined with full-width commas: "district
                    // street，zip，name，mobile，phone，orderCode，districtId，logisticsNo".
                    // BuildBatchLogisticsUclDTO later splits it on that comma and reads districtId
                    // as the second-to-last piece.
                    infos = orderInfo.GetString("receiverDistrict") + " " + orderInfo.GetString("receiverStreetAddress") + "，" + orderInfo.GetString("receiverZip") + "，" + orderInfo.GetString("receiverName")
                                + "，" + orderInfo.GetString("receiverMobile") + "，" + orderInfo.GetString("receiverPhone") + "，"
                                + orderInfo.GetString("orderCode") + "，" + orderInfo.GetInt("receiverDistrictID") + "，" + orderInfo.GetString("logisticsNo");
                }
                // dictOrder is keyed by order code, so a code that is seen twice, whether from the
                // input or as a related order, keeps its first string.
                if (!dictOrder.ContainsKey(orderCode))
                {
                    dictOrder.Add(orderCode, infos);
                }
                // 订单合并处理
                #region 订单合并处理
                DataTable tab = orderBatchPostPrdController.GetSendGoodsRelOrder(orderCode);
                // Related orders get their own strings in the same full format, with their own
                // code. A related order whose GetOrderRel lookup returns null is left out.
                if (tab != null && tab.Rows.Count != 0)
                {
                    foreach (DataRow item in tab.Rows)
                    {
                        string info = null;
                        string oCode = item["orderCode"].ToString();
                        Entity orderRel = orderBatchPostPrdController.GetOrderRel(1, oCode);
                        if (orderRel != null)
                        {
                            info = orderRel.GetString("receiverDistrict") + " " + orderRel.GetString("receiverStreetAddress") + "，" + orderRel.GetString("receiverZip") + "，" + orderRel.GetString("receiverName")
                               + "，" + orderRel.GetString("receiverMobile") + "，" + orderRel.GetString("receiverPhone") + "，"
                               + oCode + "，" + orderRel.GetInt("receiverDistrictID") + "，" + orderRel.GetString("logisticsNo");
                            if (!dictOrder.ContainsKey(oCode))
                            {
                                dictOrder.Add(oCode, info);
                            }
                        }
                    }
                }
                #endregion
            }
            //地址相同的归为一类
            foreach (KeyValuePair<string, string> item in dictOrder)
            {
                if (!dictLogistics.ContainsKey(item.Value))
                {
                    ArrayList orderCodeList = new ArrayList();
                    orderCodeList.Add(item.Key);
                    dictLogistics.Add(item.Value, orderCodeList);
                }
                else
                {
                    ArrayList list = dictLogistics[item.Value];
                    list.Add(item.Key);
                }
            }
            //动态添加发货信息batchPostPrdUcl
            {
                // The table has one row and one column per group and fills pnlOrderInfo, which
                // scrolls when the groups overflow.
                TableLayoutPanel tlMain = new TableLayoutPanel();
                tlMain.RowCount = dictLogistics.Keys.Count;
                tlMain.ColumnCount = 1;
                tlMain.Dock = DockStyle.Fill;
                tlMain.AutoScroll = true;
                foreach (KeyValuePair<string, ArrayList> logistics in dictLogistics)
                {
                    //每组发货信息的GroupBox
                    GroupBox gp = new GroupBox();
                    gp.Text = "发货信息";
                    gp.AutoSize = true;
                    string newName = null;
                    // The first code of the group is passed to BuildBatchLogisticsUclDTO as the
                    // order whose details are used.
                    newName = logistics.Value[0].ToString();
                    //物流一类控件
                    BatchLogisticsUCL lgs = new BatchLogisticsUCL(logistics, this.BuildBatchLogisticsUclDTO(logistics, newName), SysId);
                    // Every group control gets this same name. Controls.Find("batchLogisticsUcl",
                    // true) in CheckData, the save and print handlers and the header-change
                    // handlers relies on it.
                    lgs.Name = "batchLogisticsUcl";
                    // The Tag is read as [company combo, other-company text, logistics number
                    // text]. Because these fields are overwritten on each pass, they end up
                    // holding the last group's controls. The save handler focuses them.
                    Control[] ctls = lgs.Tag as Control[];
                    if (ctls != null && ctls.Length > 0)
                    {
                        this.cmbLCompanyChd = ctls[0] as ComboBox;
                        this.txtLCompany = ctls[1] as TextBox;
                        this.txtLNo = ctls[2] as TextBox;
                    }
                    lgs.Location = new System.Drawing.Point(10, 20);
                    gp.Controls.Add(lgs);
                    tlMain.Controls.Add(gp);
                }
                //隐藏batchGroupBox
                if (orderCodes.Count == 1)
                {
                    this.groupBox1.Visible = false;
                    this.pnlOrderInfo.Location = new System.Drawing.Point(15, 12);
                    this.pnlOrderInfo.Size = new System.Drawing.Size(this.pnlOrderInfo.Size.Width, this.pnlOrderInfo.Size.Height + 20);
                    this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 45);
                }
                this.pnlOrderInfo.Controls.Add(tlMain);
            }
        }
        /// <summary>
        /// 绑定物流公司
        /// </summary>
        private void BindLogisticsCompany()
        {
            // The shipping companies for this platform are bound to the header combo, showing
            // "name" and using "id" as the value. This runs before any group control exists, so a
            // SelectedIndexChanged raised by the binding finds no group to update.
            DataTable tableLogisticsCompany = orderBatchPostPrdController.GetShipCompany(DataConvert.ToInt(SysId));
            cmbLogisticsCompany.DataSource = tableLogisticsCompany;
            cmbLogisticsCompany.DisplayMember = "name";//显示的字段
            cmbLogisticsCompany.ValueMember = "id";//值
            // Index -1 leaves the combo blank, and it makes the change handler return early.
            cmbLogisticsCompany.SelectedIndex = -1;//不选中任何项
        }

        /// <summary>
        /// 构建BatchLogisticsUcl数据传输对象
        /// </summary>
        /// <param name="orderCode">某单号</param>
        /// <returns></returns>
        private BatchLogisticsUclDTO BuildBatchLogisticsUclDTO(KeyValuePair<string, ArrayList> logistics, string newOrderCode)
        {
            // This fills the group's DTO from one of two sources. If the representative order
            // already has a send-goods record, the stored operation supplies the values. Otherwise
            // the order itself and the group's key string supply them. Either way the receiver
            // details go into deliveryDto, which is attached to the result at the end.
            DeliveryProductDTO deliveryDto = new DeliveryProductDTO();
            Entity orderInfo = orderBatchPostPrdController.GetOrderInfo(logistics.Value[0].ToString());
            int shopId = orderBatchPostPrdController.GetShopIdByOrderCode(logistics.Value[0].ToString());
            this.dto = new BatchLogisticsUclDTO();
            Entity sendGoods = orderBatchPostPrdController.GetBillSendGoodsRelOrder(logistics.Value[0].ToString());
            // A stored send-goods record wins over the order's current data. If its operation
            // record is not found, the DTO keeps its defaults except for dto.dto.
            if (sendGoods != null)
            {
                Entity entity = orderBatchPostPrdController.GetBillSendGoodsOperation(sendGoods.GetInt("bill_sendGoodsOperation_id"));
                if (entity != null)
                {
                    StringBuilder receiverInfo = new StringBuilder();
                    // The receiver text here stops at the order code. It has none of the
                    // district-id and logistics-number pieces that the key string carries.
                    receiverInfo.Append(entity.GetString("receiverDistrict") + " " + entity.GetString("receiverStreetAddress") + "，" + entity.GetString("receiverZip") + "，" + entity.GetString("receiverName") + "，" + entity.GetString("receiverMobile") + "，" + entity.GetString("receiverPhone") + "，" + logistics.Value[0].ToString());
                    deliveryDto.receiverDistrict = entity.GetString("receiverDistrict");
                    deliveryDto.receiverAddress = entity.GetString("receiverStreetAddress");
                    this.dto.ReceiverInfo = receiverInfo.ToString();
                    deliveryDto.receiverZip = entity.GetString("receiverZip");
                    deliveryDto.receiverName = entity.GetString("receiverName");
                    deliveryDto.receiverMobile = entity.GetString("receiverMobile");
                    deliveryDto.receiverPhone = entity.GetString("receiverPhone");
                    deliveryDto.receiverDistrictID = entity.GetInt("receiverDistrictID");
                    this.dto.ShopId = shopId;
                    // listShopId collects each distinct shop seen across groups.
                    if (!this.listShopId.Contains(this.dto.ShopId))
                        this.listShopId.Add(this.dto.ShopId);
                    // logisticsType 1 marks the group as not using logistics and 0 marks it as
                    // using logistics. Any other value leaves IsLogistics at its default.
                    if (entity.GetInt("logisticsType") == 1)
                        this.dto.IsLogistics = false;
                    if (entity.GetInt("logisticsType") == 0)
                        this.dto.IsLogistics = true;
                    this.dto.DistrictId = entity.GetInt("receiverDistrictid");
                    this.dto.LogisticsNumber = entity.GetString("logisticsNo");
                    this.dto.ShipCompanyId = entity.GetInt("logisticsCompanyId");
                    this.dto.LogisticsCompany = entity.GetString("logisticsCompany");
                    // The stored integer is turned into LogisticsTypeEnum through its string form.
                    // Enum.Parse also accepts a number that has no named member.
                    this.dto.LogisticsType = (LogisticsTypeEnum)Enum.Parse(typeof(LogisticsTypeEnum), entity.GetInt("logisticsType").ToString());
                    this.dto.DeliveryAddressId = entity.GetInt("deliveryAddressId");
                    this.dto.DeliveryAddress = entity.GetString("deliveryAddress");
                    this.dto.ExpectedArriveTime = entity.GetInt("expectedArriveTime");
                }
            }
            else
            {
                // InitializeLogisticsUcl passes logistics.Value[0] as newOrderCode, so this looks
                // up the same order as orderInfo.
                Entity newOrderInfo = orderBatchPostPrdController.GetOrderInfo(newOrderCode);
                if (orderInfo != null)
                {
                    deliveryDto.receiverDistrict = newOrderInfo.GetString("receiverDistrict");
                    deliveryDto.receiverAddress = newOrderInfo.GetString("receiverStreetAddress");
                    deliveryDto.receiverZip = newOrderInfo.GetString("receiverZip");
                    deliveryDto.receiverName = newOrderInfo.GetString("receiverName");
                    deliveryDto.receiverMobile = newOrderInfo.GetString("receiverMobile");
                    deliveryDto.receiverPhone = newOrderInfo.GetString("receiverPhone");
                    deliveryDto.receiverDistrictID = newOrderInfo.GetInt("receiverDistrictID");
                }
                // Example: the key "D S，Z，N，M，P，C，42，L" splits into 8 pieces. The loop joins
                // pieces 0–5 into "D S，Z，N，M，P，C" after dropping the trailing comma, and
                // DistrictId becomes 42. Empty pieces still count, because Split keeps them.
                string[] strs = logistics.Key.Split('，');
                string receiverInfos = null;
                if (strs.Length > 2)
                {
                    for (int i = 0; i < strs.Length - 2; i++)
                    {
                        receiverInfos += strs[i] + "，";
                    }
                    receiverInfos = receiverInfos.Substring(0, receiverInfos.Length - 1).Trim();
                    this.dto.DistrictId = Convert.ToInt32(strs[strs.Length - 2]);
                    this.dto.IsLogistics = true;
                }
                else
                {
                    // A key with fewer than 3 pieces comes from the bare street-address form. The
                    // group gets district 0 and is marked as not using logistics, so save
                    // validation skips it.
                    receiverInfos = logistics.Key;
                    this.dto.DistrictId = 0;
                    this.dto.IsLogistics = false;
                }
                this.dto.ReceiverInfo = receiverInfos;
                this.dto.ShopId = shopId;
                if (!this.listShopId.Contains(this.dto.ShopId))
                    this.listShopId.Add(this.dto.ShopId);
                // The logistics number and company come from the representative order. The type is
                // always set to self-arranged logistics in this branch.
                this.dto.LogisticsNumber = orderInfo.GetString("logisticsNo");
                this.dto.ShipCompanyId = orderInfo.GetInt("logisticsCompanyId");
                this.dto.LogisticsCompany = orderInfo.GetString("logisticsCompany");
                this.dto.LogisticsType = LogisticsTypeEnum.自己联系物流;
                Entity billDeliveryAddress = orderBatchPostPrdController.GetBillDeliveryAddress(shopId);
                int deliveryAddressId = orderInfo.GetInt("deliveryAddressId");
                // The sender address is the order's own address. When the order has id 0 and the
                // shop has a default bill delivery address, that default's id and its formatted
                // detail are used instead.
                if (deliveryAddressId == 0 && billDeliveryAddress != null)
                {
                    this.dto.DeliveryAddressId = billDeliveryAddress.GetInt("id");
                    this.dto.DeliveryAddress = orderBatchPostPrdController.GetDetailAddressInfo(billDeliveryAddress.GetInt("id"));
                }
                else
                {
                    this.dto.DeliveryAddressId = deliveryAddressId;
                    this.dto.DeliveryAddress = orderInfo.GetString("deliveryAddress");
                }
                DateTime deliveryTimeTemp = orderInfo.GetDate("deliveryTime");
                DateTime expectedArriveTimeTemp = orderInfo.GetDate("expectedArriveTime");
                // Year 1900 marks an unset date. If either date is unset, the expected transit
                // time defaults to 3 days.
                if (deliveryTimeTemp.Year == 1900 || expectedArriveTimeTemp.Year == 1900)
                {
                    this.dto.ExpectedArriveTime = 3;
                }
                else
                {
                    try
                    {
                        // Only the date parts are compared. For example, shipping on the 10th at
                        // 18:00 with arrival expected on the 13th at 09:00 gives 3. The round trip
                        // through a short date string uses the current culture, and any conversion
                        // failure falls back to 3.
                        DateTime deliveryTime = Convert.ToDateTime(deliveryTimeTemp.ToShortDateString());
                        DateTime expectedArriveTime = Convert.ToDateTime(expectedArriveTimeTemp.ToShortDateString());
                        dto.ExpectedArriveTime = (expectedArriveTime - deliveryTime).Days;
                    }
                    catch
                    {
                        dto.ExpectedArriveTime = 3;
                    }
                }
            }
            // This returns the same object that this.dto now references.
            dto.dto = deliveryDto;
            return dto;

        }

        #region 页面事件

        /// <summary>
        /// 加载窗体
        /// </summary>
        private void OrderBatchPostPrdForm_Load(object sender, EventArgs e)
        {
            // The count of orders using that carrier is shown in the red label under the groups.
            if (hasamzonPeiSong > 0)
            {
                txtInfo.Text = "您有" + hasamzonPeiSong + "个订单的配送方式为<卓越亚马逊配送>，咱不支持发货功能";
            }
            else
            {
                txtInfo.Text = "";
            }
            // Runs after the constructor, so it replaces any size set there, including the smaller
            // single-order height.
            this.Size = new System.Drawing.Size(850, 590);
            // This selects the only item of the disabled type combo, which raises its empty change
            // handler.
            cmbLogisticsType.SelectedIndex = 0;
        }

        /// <summary>
        /// 打印发货单
        /// </summary>
        private void btnPrintSendList_Click(object sender, EventArgs e)
        {
            // Printing is blocked if CheckData fails, or if any combo named cmbLogisticsType,
            // found anywhere in the form including inside group controls, is at index 1.
            bool sendGoodsFlag = true;//批量明细中
            bool style = true;//批量明细中
            if (CheckData())
            {
                Control[] cmbLogisticsTypes = this.Controls.Find("cmbLogisticsType", true);
                foreach (Control item in cmbLogisticsTypes)
                {
                    ComboBox cmb = item as ComboBox;
                    int isNo = cmb.SelectedIndex;
                    // The loop breaks as soon as style turns false, so only a combo at index 1 has
                    // any effect. Index 0 and all other indexes leave printing allowed.
                    if (isNo.ToString() == "1")
                    {
                        style = false;
                    }
                    if (cmb.SelectedIndex.ToString() == "0")
                    {
                        style = true;
                    }
                    if (style == false)
                    {
                        sendGoodsFlag = false;//不用打印发货单
                        break;
                    }
                }
                if (sendGoodsFlag)
                {
                    // The send-list dialog gets the input order codes and the numeric platform id.
                    DeleverBillAdvancePrintForm form = new DeleverBillAdvancePrintForm(orderCodes, DataConvert.ToInt(SysId));
                    form.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("含有无需物流的订单，不需要打印发货单。", "错误提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }

        }

        /// <summary>
        /// 打印物流单
        /// </summary>
        private void btnPrintExpressList_Click(object sender, EventArgs e)
        {
            // Same gate as the send-list button, but it tests each type combo's text for "无需物流"
            // instead of its index.
            bool sendGoodsFlag = true;//批量明细
            bool isFrom = true;//批量明细
            if (CheckData())
            {
                Control[] cmbLogisticsTypes = this.Controls.Find("cmbLogisticsType", true);
                foreach (Control item in cmbLogisticsTypes)
                {
                    ComboBox cmb = item as ComboBox;
                    if (cmb.Text == "无需物流")
                    {
                        isFrom = false;
                    }
                    if (cmb.Text == "自己联系物流")
                    {
                        isFrom = true;
                    }
                    if (isFrom == false)
                    {
                        sendGoodsFlag = false;//不用打印物流单
                        break;
                    }
                }

                if (sendGoodsFlag)
                {
                    // One address id, one logistics number and one company name are used for the
                    // whole print: for each, the first non-zero or non-empty value found while
                    // walking the groups in Controls.Find order.
                    int deliveryAddressId = 0;
                    string expressCode = string.Empty;
                    string expressName = string.Empty;
                    Control[] contlArr = this.Controls.Find("batchLogisticsUcl", true);
                    foreach (Control item in contlArr)
                    {
                        BatchLogisticsUCL batchLus = item as BatchLogisticsUCL;
                        if (batchLus != null && deliveryAddressId == 0)
                        {
                            deliveryAddressId = batchLus.GetValue().DeliveryAddressId;
                        }
                        //遍历所有的快递单号和转运公司 
                        Control[] logisNo = item.Controls.Find("txtLogisticsNo", true);
                        Control[] logisdo = item.Controls.Find("cmbLogisticsCompanyChd", true);

                        if (!string.IsNullOrEmpty(logisNo[0].Text.ToString()) && string.IsNullOrEmpty(expressCode))
                        {
                            expressCode = logisNo[0].Text.ToString();
                        }
                        if (!string.IsNullOrEmpty(logisdo[0].Text.ToString()) && string.IsNullOrEmpty(expressName))
                        {
                            expressName = logisdo[0].Text.ToString();
                        }

                        var expressCodeErr = expressCode;
                        // The chosen number is checked on each pass. A number longer than 255
                        // characters stops before anything is printed.
                        if (expressCodeErr.Length > 255)
                        {
                            MessageBox.Show("运单号超过最大长度", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return ;
                        }
                    }
                    // Bills are fetched for the input order codes. An address id of 0 is passed to
                    // the print form as null.
                    var list = orderBatchPostPrdController.GetOrderBillsByCodes(this.orderCodes);
                    OrdersPrintForm form = new OrdersPrintForm(SysInfoGetter.GetSysInfo(SysId), deliveryAddressId == 0 ? null : deliveryAddressId.ToString(), expressName, expressCode);
                    form.BindGrid(list);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        form.Close();
                    }

                }
                else
                {
                    MessageBox.Show("含有无需物流的订单，不需要打印快递单。", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        /// <summary>
        /// 检查发货信息完整
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            // Every group must have a non-zero sender address id, except when the platform is
            // Amazon. Unlike the save check, this includes groups marked as not using logistics.
            // The message is shown once, and both print buttons stop when this returns false.
            bool isComplete = true;
            foreach (Control item in this.Controls.Find("batchLogisticsUcl", true))
            {
                BatchLogisticsUCL batchLus = item as BatchLogisticsUCL;
                BatchLogisticsUclDTO source = batchLus.GetValue();
                if (source.DeliveryAddressId == 0 && DataConvert.ToInt(SysId) != (int)SysInfoEnum.Amazon)
                {
                    isComplete = false;
                    break;
                }
            }
            if (!isComplete)
                MessageBox.Show("请先确保发货信息完整", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return isComplete;
        }
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private void btnSendGoods_Click(object sender, EventArgs e)
        {
            //保存前检查输入的数据格式是否正确
            bool isNull = false;//运单号为空判断标志（是否有物流）/批量--有
            // The validation pass checks each group that uses logistics in this order: company,
            // other-company name, sender address, number length, empty number. The loop breaks at
            // the first failure, so at most one flag is set.
            bool comNull = false;//物流公司为空判断标志/批量--有
            bool otherNull = false;//物流公司为其他，名字为空判断标志/批量--有
            bool adrNull = false;//发货信息为空判断标志/批量--有
            bool len = false;//物流单号过长
            bool LogisticsType = false;//批量明细--有

            foreach (Control item in this.Controls.Find("batchLogisticsUcl", true))
            {
                BatchLogisticsUCL batchLus = item as BatchLogisticsUCL;
                BatchLogisticsUclDTO source = batchLus.GetValue();
                // Groups without logistics are skipped. The flag is set once a group using
                // logistics is checked, so the messages below are shown for it.
                if (!source.IsLogistics)
                    continue;
                LogisticsType = true;
                // ShipCompanyId 0 means no company has been chosen for that group.
                if (source.ShipCompanyId == 0)
                {
                    comNull = true;//物流公司为空
                    break;
                }
                if (source.ShipCompanyId == 13 && string.IsNullOrEmpty(source.LogisticsCompany))
                {
                    otherNull = true;//物流公司为“其他”，但未输入物流公司
                    break;
                }
                if (source.DeliveryAddressId == 0)
                {
                    adrNull = true;//发货地址为空
                    break;
                }
                if (source.LogisticsNumber.Length > 255)
                {
                    len = true;//物流单号过长
                    break;
                }
                if (string.IsNullOrEmpty(source.LogisticsNumber))
                {
                    isNull = true;//运单号为空
                    break;
                }
               
            }
            if (LogisticsType == true)
            {
                if (comNull)
                {
                    MessageBox.Show("请选择物流公司", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The focused controls come from the last group built, not necessarily the
                    // group that failed.
                    this.cmbLCompanyChd.Focus();
                    return;
                }//为空提示
                if (otherNull)
                {
                    MessageBox.Show("如果选择了其他物流公司，请填写名称", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtLCompany.Focus();
                    return;
                }//为空提示 
                if (len)
                {
                    MessageBox.Show("运单号超过最大长度", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtLNo.Focus();
                    return;
                }//过长提示
                if (isNull)
                {
                    MessageBox.Show("运单号不能为空", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtLNo.Focus();
                    return;
                }//为空提示  
                // The missing-address message is skipped on Amazon, and saving then goes on.
                if (DataConvert.ToInt(SysId) != (int)SysInfoEnum.Amazon)
                {
                    if (adrNull)
                    {
                        MessageBox.Show("请确保每个运单都填写了发货信息", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }//为空提示
            }
            try
            {
                // Each group is saved separately. Its order codes and seller memos are read
                // pairwise from its nested batchOrderUcl controls, and then SaveDelivery gets them
                // along with the group's DTO. orderIds is passed by ref, so the value the
                // controller leaves carries over to the next group.
                for (int i = 0; i < this.Controls.Find("batchLogisticsUcl", true).Length; i++)
                {
                    Control[] newGroup = this.Controls.Find("batchLogisticsUcl", true);
                    BatchLogisticsUCL batchLus2 = newGroup[i] as BatchLogisticsUCL;
                    BatchLogisticsUclDTO source2 = batchLus2.GetValue();
                    IList<string> orderCodes = new List<string>();
                    IList<string> sellerMemo = new List<string>();
                    for (int j = 0; j < batchLus2.Controls.Find("batchOrderUcl", true).Length; j++)
                    {
                        BatchOrderUCL batchOus = batchLus2.Controls.Find("batchOrderUcl", true)[j] as BatchOrderUCL;
                        string orderCode = batchOus.GetOrderCode();
                        string memo = batchOus.GetSellerMessage();
                        orderCodes.Add(orderCode);
                        sellerMemo.Add(memo);
                    }
                    this.orderBatchPostPrdController.SaveDelivery(orderCodes, sellerMemo, source2, ref this.orderIds);
                }
                // DialogResult is set only after every group has been saved, which closes a form
                // shown with ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception stops the loop at that group; SaveDelivery has already run for the
                // groups before it. The form stays open after the error is logged and shown.
                ExceptionLog.WriteLog(ex);
                MessageBox.Show("批量发货时出现异常，" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // For a form shown with ShowDialog, closing it this way gives the caller
            // DialogResult.Cancel.
            this.Close();
        }

        /// <summary>
        /// 物流公司下拉项改变
        /// </summary>
        private void cmbLogisticsCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which pushes an empty other-company name into
            // every group before the new company is applied.
            this.txtLogisticsCompany.Text = "";
            if (this.cmbLogisticsCompany.SelectedIndex == -1)
                return;
            // The index is passed, not the company id, so each group's company list has to be in
            // the same order as this combo.
            for (int i = 0; i < this.Controls.Find("batchLogisticsUcl", true).Length; i++)
            {
                Control[] newGroup = this.Controls.Find("batchLogisticsUcl", true);
                BatchLogisticsUCL batchLus = newGroup[i] as BatchLogisticsUCL;
                batchLus.ChangeLogisticsCompany(this.cmbLogisticsCompany.SelectedIndex);
            }
            // The free-text box is shown only when the selected row's name is "其他".
            if ((this.cmbLogisticsCompany.SelectedItem as DataRowView)["name"].ToString() == "其他")
                this.txtLogisticsCompany.Visible = true;
            else
                this.txtLogisticsCompany.Visible = false;
        }

        /// <summary>
        /// 物流方式下拉项改变
        /// </summary>
        private void cmbLogisticsType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 物流公司填写
        /// </summary>
        private void txtLogisticsCompany_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text goes to every group control. This also runs when the company change
            // handler clears the box.
            for (int i = 0; i < this.Controls.Find("batchLogisticsUcl", true).Length; i++)
            {
                Control[] newGroup = this.Controls.Find("batchLogisticsUcl", true);
                BatchLogisticsUCL batchLus = newGroup[i] as BatchLogisticsUCL;
                batchLus.ChangeLogisticsCompanyText(this.txtLogisticsCompany.Text.ToString().Trim());
            }
        }
       

        #endregion
    }
}
