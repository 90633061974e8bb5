/*
 * Builds delivery notes for a set of selected orders and prints, previews or designs them through
 * the report object. BindGrid loads each order into billDetailDTOList and looks up the sender
 * address, so it has to run before the form loads; Load then reads the print settings and stored
 * preferences, and checking a mode button rebuilds the data. ReadLogisticsInfor takes a list of
 * details, assigns note codes (grouping orders by buyer and receiver in combined mode), writes one
 * DataSource row per goods line and regroups the orders by code into dicCodeAndOrderList.
 * Report_FetchRecord multiplies those rows by the copy count and fills the report. Printing
 * rebuilds from the original list, writes sale records and dispatch times, then prints without a
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.DTO;
using grproLib;
using CommonUtil = Renrafen.CommonUtil;
using NetShop.Common;
using NetShop.Controls;
using NetShop.Client.Controller;
using NetShop.Stock.Controller;
using NetShop.Stock.Client;
using NetShop.Client;
using System.Linq;
using AxgrdesLib;
using NetShop.OrderCommon;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// 打印发货单
    /// </summary>
    public class DeliveryPrintForm : Form
    {
        /// <summary>
        /// 报表对象
        /// </summary>
        protected GridppReport Report;
        /// <summary>
        /// 数据包
        /// </summary>
        DataTable DataSource;
        /// <summary>
        /// 系统标识
        /// </summary>
        int SysId;
        /// <summary>
        /// 发货单控制器
        /// </summary>
        DeleverBillPrintController deleverBillPrintController;
        /// <summary>
        /// 发货单打印设置类
        /// </summary>
        LogisiticsBillPrintSettingDTO logisiticsBillPrintSettingDTO = null;
        OrderListController orderListController;
        /// <summary>
        /// One detail per selected order, built by BindGrid in row order. The mode buttons and
        /// preview work on copies of it, while printing hands this list itself to
        /// ReadLogisticsInfor, so codes set during printing stay on these objects.
        /// </summary>
        List<LogisiticsBillDetailDTO> billDetailDTOList;
        /// <summary>
        /// The latest copy made by CopyBillDetailDTOList. It is replaced on every mode change and
        /// every preview.
        /// </summary>
        List<LogisiticsBillDetailDTO> newbillDetailDTOList;
        /// <summary>
        /// Map from note code to the orders printed under it. It is rebuilt at the end of each
        /// ReadLogisticsInfor call that gets a list, so printing passes the grouping of its own
        /// rebuild to CreateSaleInfo.
        /// </summary>
        Dictionary<string, List<Entity>> dicCodeAndOrderList;
        /// <summary>
        /// 是否重新生成编码
        /// </summary>
        bool isReGetCode = false;
        /// <summary>
        /// Set by BindGrid when any loaded order has isDeliveryPrinted equal to 1, and never
        /// cleared afterward. It decides whether choosing combined mode asks about renumbering.
        /// </summary>
        bool reGetCode = false;
        /// <summary>
        /// Chooses grouping in ReadLogisticsInfor. The radio handlers set it before they rebuild
        /// the data.
        /// </summary>
        bool isCombine = false;
        /// <summary>
        /// Number of distinct note codes from the last rebuild, shown in the mode button captions.
        /// </summary>
        int combinedBills = 0;
        int actualBills = 0;
        /// <summary>
        /// Comma list of order ids built by BindGrid and split again by btnChoose_Click. BindGrid
        /// does not clear it, so a second call appends to the ids already there.
        /// </summary>
        string ids;
        /// <summary>
        /// Comma list of order codes, built the same way as ids.
        /// </summary>
        string codes;
        /// <summary>
        /// 发货人信息Dto
        /// </summary>
        DeliveryAddressDTO addAddressDTO;
        /// <summary>
        /// Starts at 0 and takes the first positive address id among the loaded orders. It is
        /// passed to the address lookup, the address dialog and the per-order updates in
        /// btnChoose_Click.
        /// </summary>
        int deliveryAddressId;
        /// <summary>
        /// Shop of the last loaded order, used with deliveryAddressId for the address lookup and
        /// dialog.
        /// </summary>
        int shopId;

        /// <summary>
        /// Container that Dispose releases when disposing from code.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private MyGroupBox myGroupBox1;
        private MyButton btnChoose;
        private MyTextBox tbBatchPost;
        private MyGroupBox gbPrint;
        private MyPanel myPanel2;
        /// <summary>
        /// The orientation buttons have no handler; their state is read only when
        /// Report_FetchRecord runs and when preferences are saved.
        /// </summary>
        private MyRadioButton robTransverse;
        private MyRadioButton robLongitudinal;
        private MyPanel myPanel1;
        /// <summary>
        /// The two mode buttons each have a CheckedChanged handler that rebuilds DataSource, so
        /// checking either one from code also rebuilds.
        /// </summary>
        private MyRadioButton robPrintSeparate;
        private MyRadioButton robPrintCombine;
        private MyLabel lblMsg;
        private MyButton btnClose;
        private MyButton btnPrint;
        private MyButton btnPrintPreview;
        private MyButton btnSetPrinter;
        private MyTextBox txtPrinter;
        private MyLabel lblPrinter;
        private MyButton btnCntSetting;
        private MyButton btnPrintDesiger;

        #region 逐行绑定数据
        /// <summary>
        /// 逐行绑定数据
        /// </summary>
        private void Report_FetchRecord()
        {
            // Without data nothing is bound, and the orientation is not changed.
            if (DataSource == null)
            {
                return;
            }
            //设置为报表为设计格式
            this.Report.PrintAsDesignPaper = true;
            //设置纸张方向
            if (robTransverse.Checked)
            {
                // Orientation follows the buttons at the moment records are fetched, not the
                // stored preference.
                this.Report.Printer.PaperOrientation = GRPaperOrientation.gpoLandscape;
            }
            else
            {
                this.Report.Printer.PaperOrientation = GRPaperOrientation.gpoPortrait;
            }
            //复制次数打印
            bool showCopyTitle = logisiticsBillPrintSettingDTO.showCopyTitle;
            // Example: two orders with three goods lines in total and a count of 2 give six rows,
            // three tagged copy 1 and three tagged copy 2.
            int printCopies = Renrafen.CommonUtil.DataConvert.ToInt(logisiticsBillPrintSettingDTO.printCopies);
            //复制源数据包
            DataTable copyDataSource = DataSource.Copy();
            //读第一联数据
            copyDataSource = DataSource.Copy();
            //新增备注字段，用来显示当前联的标题
            foreach (DataRow dr in copyDataSource.Rows)
            {
                // Only copy and memoBox change; every other column keeps what ReadLogisticsInfor
                // wrote. memoBox is filled from the copy title setting only when showCopyTitle is
                // false, and otherwise stays empty.
                dr["copy"] = 1;
                if (!showCopyTitle)
                {
                    dr["memoBox"] = logisiticsBillPrintSettingDTO.copyTitle1;
                }
            }
            #region 依次读联

            // Each further copy is a full copy of DataSource tagged with its copy number. When
            // printCopies is 1, 0 or not numeric, the loop never runs and only copy 1 is produced.
            for (int j = 1; j < printCopies; j++)
            {
                // Each copy starts again from DataSource rather than from copyDataSource, so copy
                // numbers and titles set for one copy do not reach the next.
                DataTable dtTemp = DataSource.Copy();
                //新增备注字段，用来显示当前联的标题
                foreach (DataRow dr in dtTemp.Rows)
                {
                    //标识为第几联
                    dr["copy"] = j + 1;
                    //显示默认的联的标题
                    if (!showCopyTitle)
                    {
                        // Only copies 2 to 4 have a title setting; a fifth or later copy keeps
                        // memoBox unchanged.
                        if (j + 1 == 2)
                        {
                            dr["memoBox"] = logisiticsBillPrintSettingDTO.copyTitle2;
                        }
                        else if (j + 1 == 3)
                        {
                            dr["memoBox"] = logisiticsBillPrintSettingDTO.copyTitle3;
                        }
                        else if (j + 1 == 4)
                        {
                            dr["memoBox"] = logisiticsBillPrintSettingDTO.copyTitle4;
                        }
                    }

                }
                // The copies have no primary key, so Merge appends their rows instead of matching
                // existing ones.
                copyDataSource.Merge(dtTemp);
            }
            #endregion

            // Both keys are string columns, so the sort is text order. It groups every copy of one
            // note together in copy order: notes A and B with printCopies 3 give A1, A2, A3, B1,
            // B2, B3.
            copyDataSource.DefaultView.Sort = "saleCheckCode,copy ";
            try
            {
                //绑定报表数据
                NetShop.Common.GridReportUtil.FillRecordToReport(Report, copyDataSource.DefaultView);
            }
            catch (Exception ex)
            {
                // Failures while filling the report are only logged, so the report goes on with
                // whatever records were filled.
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
        }
        #endregion

        #region DeliveryPrint窗体Load事件
        /// <summary>
        /// 窗体显示时运行
        /// </summary>
        private void DeliveryPrintForm_Load(object sender, EventArgs e)
        {
            // Settings must load first because ReadLogisticsInfor reads
            // logisiticsBillPrintSettingDTO. The CheckedChanged handlers call it as soon as a
            // radio button below is checked.
            GetSettings();
            //赋值上一次的设置
            string printer = NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "printer", "");
            // The printer preference is read without a user name, while the mode and orientation
            // below pass the logged-in user's name.
            if (string.IsNullOrEmpty(printer))
            {
                // With no saved printer, the report's current printer is shown. An empty name
                // gives an empty box.
                txtPrinter.Text = string.IsNullOrEmpty(this.Report.Printer.PrinterName) ? "" : this.Report.Printer.PrinterName;
            }
            else
            {
                // The saved name is only shown here; SaveDataOfUserConfig later copies the box
                // into the report's printer.
                txtPrinter.Text = printer;
            }
            // Checking a radio button here fires its CheckedChanged handler, which rebuilds the
            // data from billDetailDTOList. That list is set only by BindGrid, so BindGrid has to
            // run before the form loads.
            string printMode = NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "MergePrint", "true", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(printMode))
            {
                // A stored "True" selects combined mode, so its renumbering question can appear
                // while the form is still opening.
                if (Renrafen.CommonUtil.DataConvert.ToBoolean(printMode))
                { robPrintCombine.Checked = true; }
                else
                { robPrintSeparate.Checked = true; }
            }
            else
            {
                // An empty stored mode falls back to combined printing.
                robPrintCombine.Checked = true;
            }
            // Orientation is read after the mode, so the data is already built when it is chosen;
            // checking these buttons rebuilds nothing.
            string Direction = NetShop.OperateUtil.UserConfig.GetUserConfig("NetShopStock", "SaleCheckOut", "Direction", "Vertical", NetShop.OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim());
            if (!string.IsNullOrEmpty(Direction))
            {
                // The comparison ignores case. Any value other than "horizontal" selects portrait,
                // and an empty value selects landscape.
                if (Direction.ToLower() == "horizontal") robTransverse.Checked = true;
                else robLongitudinal.Checked = true;
            }
            else
            {
                robTransverse.Checked = true;
            }
        }
        #endregion


        /// <summary>
        /// Loads each selected order and builds its note details. It also collects the order ids
        /// and codes as comma lists in row order: orders 12 and 15 give ids "12,15".
        /// </summary>
        internal void BindGrid(List<DataRow> rows)
        {
            // A null list leaves every list and field untouched.
            if (rows == null)
            {
                return;
            }
            // Only the list is replaced. ids, codes, deliveryAddressId, shopId, reGetCode and
            // addAddressDTO keep their values from any earlier call.
            billDetailDTOList = new List<LogisiticsBillDetailDTO>();
            for (int i = 0; i < rows.Count; i++)
            {
                LogisiticsBillDetailDTO billDetailDTO = new LogisiticsBillDetailDTO();
                int orderId = Renrafen.CommonUtil.DataConvert.ToInt(rows[i]["id"]);
                // Each row's id must match an existing bill_order record, since the loaded order
                // is read directly below.
                Entity order = new Entity("bill_order").FindByKey(orderId);

                // One order that was printed before is enough to make the combine option ask
                // whether to renumber.
                if (order.GetInt("isDeliveryPrinted") == 1)
                {
                    reGetCode = true;
                }
                int tempDeliveryAddressId = order.GetInt("deliveryAddressId");
                // The first order with a positive delivery address id decides the address looked
                // up below.
                if (deliveryAddressId <= 0 && tempDeliveryAddressId > 0)
                {
                    deliveryAddressId = tempDeliveryAddressId;
                }
                // Overwritten on every row, so the last order's shop is used for the address
                // lookup and the address dialog.
                shopId = order.GetInt("shopid");

                // Shop name and account come from the shop record; when none is found both stay at
                // their defaults.
                Entity sellerEntity = deleverBillPrintController.GetShopEntityByShopId(order.GetInt("shopid"));
                if (sellerEntity != null)
                {
                    billDetailDTO.shopName = sellerEntity.GetString("name");
                    billDetailDTO.senderSingner = sellerEntity.GetString("username");
                }

                if (string.IsNullOrEmpty(ids))
                {
                    ids = orderId.ToString();
                }
                else
                {
                    ids = ids + "," + orderId.ToString();
                }

                billDetailDTO.buyerName = order.GetString("buyerName");
                // The raw string is tested first, so an empty delivery time stays an empty string
                // instead of being converted to a date.
                if (!string.IsNullOrEmpty(order.GetString("deliveryTime")))
                {
                    billDetailDTO.deliveryTime = order.GetDate("deliveryTime").ToShortDateString();
                }
                else
                {
                    billDetailDTO.deliveryTime = string.Empty;
                }
                billDetailDTO.buyerAccount = order.GetString("buyerAccount");
                billDetailDTO.receiverPhone = order.GetString("receiverPhone");
                billDetailDTO.receiverMobile = order.GetString("receiverMobile");
                billDetailDTO.receiverAddress = order.GetString("receiverStreetAddress");
                billDetailDTO.receiverName = order.GetString("receiverName");
                // The district is stored as receiverCity; with receiverAddress it forms part of
                // the merge key and the printed buyer address.
                billDetailDTO.receiverCity = order.GetString("receiverDistrict");
                billDetailDTO.buyerMessage = order.GetString("buyerMessage");
                // An existing note code is carried over, and ReadLogisticsInfor keeps it unless
                // codes are regenerated.
                billDetailDTO.kcSaleCheckCode = order.GetString("kcSaleCheckCode");
                // The order code is kept per DTO and printed as ordernos when showTradeCode is
                // set.
                billDetailDTO.codes = order.GetString("ordercode");
                billDetailDTO.shipCompanyName = order.GetString("logisticsCompany");
                billDetailDTO.logisticsNo = order.GetString("logisticsNo");
                // Each DTO keeps its own order's address id, which printing sends back together
                // with the dispatch time.
                billDetailDTO.deliveryAddressId = tempDeliveryAddressId;
                billDetailDTO.sellerMessage = order.GetString("sellerMessage");
                billDetailDTO.id = orderId;

                if (string.IsNullOrEmpty(codes))
                {
                    codes = order.GetString("ordercode");
                }
                else
                {
                    codes = codes + "," + order.GetString("ordercode");
                }

                // On a first call addAddressDTO is still null here, so these sender fields stay
                // empty until an address exists from an earlier call.
                if (addAddressDTO != null)
                {
                    billDetailDTO.senderName = addAddressDTO.DeliveryName;
                    billDetailDTO.senderPhone = addAddressDTO.Telephone;
                    billDetailDTO.senderZip = addAddressDTO.Zip;
                    billDetailDTO.senderMobile = addAddressDTO.Mobile;
                    billDetailDTO.senderAddress = addAddressDTO.Address + addAddressDTO.StreetAddress;
                }

                List<LoginsiticsBillProDTO> proDTOList = new List<LoginsiticsBillProDTO>();
                // Goods lines are fetched by order code and belong to this note's DTO.
                deleverBillPrintController.BindOrderGoodsList(order.GetString("ordercode"), ref proDTOList, SysId);
                billDetailDTO.billProList = proDTOList;
                billDetailDTOList.Add(billDetailDTO);
            }
            DataTable dtAddress = new DataTable();
            Exception ex = null;
            // Runs once after the loop, not per order. The sender fields copied into each DTO
            // above come from addAddressDTO as it stood before this lookup.
            deleverBillPrintController.OnGetDeliveryAddress(deliveryAddressId.ToString(), shopId.ToString(), ref dtAddress, ref ex);
            AfterGetDeliveryAddress(dtAddress, ex);
            if (addAddressDTO != null)
            {
                // The box text matters beyond display: ReadLogisticsInfor uses addAddressDTO only
                // while this box is not empty.
                tbBatchPost.Text = "姓名：" + addAddressDTO.DeliveryName + "        所在地区：" + addAddressDTO.Address + "\r\n电话：" + addAddressDTO.Telephone + "        手机：" + addAddressDTO.Mobile + "      邮编：" + addAddressDTO.Zip + "\r\n详细地址：" + addAddressDTO.StreetAddress;
            }
            else
            {
                tbBatchPost.Text = string.Empty;
            }
        }

        /// <summary>
        /// 获取发货地址后，加载完成后续处理
        /// </summary>
        /// <param name="dtAddress"></param>
        private void AfterGetDeliveryAddress(DataTable dtAddress, Exception ex)
        {
            if (ex == null)
            {
                // An empty table or a failed lookup leaves addAddressDTO as it was.
                if (dtAddress != null && dtAddress.Rows.Count > 0)
                {
                    // Example: rows A (not default) and B (default) give B; when no row is
                    // flagged, the fallback below takes A.
                    foreach (DataRow dr in dtAddress.Rows)
                    {
                        // The row flagged as default is preferred; without one, the first row is
                        // used.
                        if (Renrafen.CommonUtil.DataConvert.ToBoolean(dr["isDefault"]))
                        {
                            // Each match builds a new DTO, so any earlier address object is
                            // replaced rather than edited.
                            addAddressDTO = new DeliveryAddressDTO();
                            addAddressDTO.StreetAddress = Renrafen.CommonUtil.DataConvert.ToString(dr["streetAddress"]);
                            addAddressDTO.DeliveryName = Renrafen.CommonUtil.DataConvert.ToString(dr["deliveryName"]);
                            addAddressDTO.Zip = Renrafen.CommonUtil.DataConvert.ToString(dr["zip"]);
                            addAddressDTO.Telephone = Renrafen.CommonUtil.DataConvert.ToString(dr["telephone"]);
                            addAddressDTO.Mobile = Renrafen.CommonUtil.DataConvert.ToString(dr["mobile"]);
                            addAddressDTO.CompanyName = Renrafen.CommonUtil.DataConvert.ToString(dr["companyName"]);
                            // Province, city and district are joined with two spaces: "P  C  D".
                            addAddressDTO.Address = Renrafen.CommonUtil.DataConvert.ToString(dr["p"]) + "  " + Renrafen.CommonUtil.DataConvert.ToString(dr["c"]) + "  " + Renrafen.CommonUtil.DataConvert.ToString(dr["d"]);
                            addAddressDTO.ID = Renrafen.CommonUtil.DataConvert.ToInt(dr["id"]);
                            // The loop stops at the first default row, so any later default row is
                            // ignored.
                            break;
                        }
                    }
                    // The fallback runs only while addAddressDTO is still null, so an address set
                    // earlier is kept when no row is flagged default.
                    if (addAddressDTO == null)
                    {
                        DataRow dr = dtAddress.Rows[0];
                        addAddressDTO = new DeliveryAddressDTO();
                        addAddressDTO.StreetAddress = Renrafen.CommonUtil.DataConvert.ToString(dr["streetAddress"]);
                        addAddressDTO.DeliveryName = Renrafen.CommonUtil.DataConvert.ToString(dr["deliveryName"]);
                        addAddressDTO.Zip = Renrafen.CommonUtil.DataConvert.ToString(dr["zip"]);
                        addAddressDTO.Telephone = Renrafen.CommonUtil.DataConvert.ToString(dr["telephone"]);
                        addAddressDTO.Mobile = Renrafen.CommonUtil.DataConvert.ToString(dr["mobile"]);
                        addAddressDTO.CompanyName = Renrafen.CommonUtil.DataConvert.ToString(dr["companyName"]);
                        addAddressDTO.Address = Renrafen.CommonUtil.DataConvert.ToString(dr["p"]) + "  " + Renrafen.CommonUtil.DataConvert.ToString(dr["c"]) + "  " + Renrafen.CommonUtil.DataConvert.ToString(dr["d"]);
                        addAddressDTO.ID = Renrafen.CommonUtil.DataConvert.ToInt(dr["id"]);
                    }
                }
            }
            else
            {
                // On failure only a message is shown; the address stays as before.
                MessageBox.Show("获取发货地址出错！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// 读取预览的物流单
        /// </summary>
        /// <param name="newbillDetailDTOList">发货单明细</param>
        private void ReadLogisticsInfor(List<LogisiticsBillDetailDTO> newbillDetailDTOList)
        {
            // A new table is built on every call, with untyped columns that hold every value as a
            // string.
            DataSource = new DataTable();
            DataSource.Columns.Clear();
            DataSource.Rows.Clear();
            // These column names reach the report through FillRecordToReport; saleCheckCode,
            // orderId, copy and memoBox are also read by Report_FetchRecord and GetDic.
            DataSource.Columns.Add("saleCheckCode");
            DataSource.Columns.Add("title");
            DataSource.Columns.Add("createTime");
            DataSource.Columns.Add("customer");
            DataSource.Columns.Add("buyerPhone");
            DataSource.Columns.Add("buyerAddress");
            DataSource.Columns.Add("receiverName");
            DataSource.Columns.Add("buyerMemo");
            DataSource.Columns.Add("ordernos");
            DataSource.Columns.Add("nums");
            DataSource.Columns.Add("price");
            DataSource.Columns.Add("itemName");
            DataSource.Columns.Add("adjustFee");
            DataSource.Columns.Add("saleName");
            DataSource.Columns.Add("saleAccount");
            DataSource.Columns.Add("shopName");
            DataSource.Columns.Add("salePhone");
            DataSource.Columns.Add("shipCompany");
            DataSource.Columns.Add("logisticNo");
            DataSource.Columns.Add("saleAddress");
            DataSource.Columns.Add("saleMemo");
            DataSource.Columns.Add("memo");
            DataSource.Columns.Add("itemSkuCode");
            DataSource.Columns.Add("amount");
            // copy and memoBox stay empty here; Report_FetchRecord fills them for each printed
            // copy.
            DataSource.Columns.Add("copy");
            DataSource.Columns.Add("memoBox");
            // orderId links each row back to its order so GetDic can load it.
            DataSource.Columns.Add("orderId");

            // For a null list the table keeps its columns and no rows, and the return skips the
            // update of dicCodeAndOrderList and combinedBills below.
            if (newbillDetailDTOList == null)
            {
                return;
            }
            // In combined mode codes are settled on the DTOs before any row is built, so the row
            // loop below only reads them.
            if (isCombine)
            {
                // Each key maps to the orders already seen with that key, in list order; the first
                // entry is the one whose code the group reuses.
                Dictionary<string, List<LogisiticsBillDetailDTO>> dicList = new Dictionary<string, List<LogisiticsBillDetailDTO>>();
                for (int i = 0; i < newbillDetailDTOList.Count; i++)
                {
                    List<LogisiticsBillDetailDTO> list = new List<LogisiticsBillDetailDTO>();
                    LogisiticsBillDetailDTO dto = newbillDetailDTOList[i];
                    // Orders merge only when buyer account, receiver name, district and street
                    // address all match exactly. "a&b&c&d" from two orders puts them on one note.
                    string dicKey = dto.buyerAccount + "&" + dto.receiverName + "&" + dto.receiverCity + "&" + dto.receiverAddress;
                    // GetNextCode is called once per order whether or not that code ends up used.
                    string newCode = CodeGenerator.GetNextCode(CodeRuleEnum.DeleverBill);
                    if (dicList.ContainsKey(dicKey))
                    {
                        List<LogisiticsBillDetailDTO> temps = dicList[dicKey];
                        if (temps == null)
                            temps = new List<LogisiticsBillDetailDTO>();

                        string oldCode = newCode;
                        if (temps.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(temps[0].kcSaleCheckCode))
                            {
                                oldCode = temps[0].kcSaleCheckCode;
                            }
                        }
                        // Trace with regeneration: order X gets code K1 on its pass; order Y with
                        // the same key draws K2, but oldCode is K1, so X and Y both end with K1.
                        temps.Add(dto);
                        // When codes are regenerated, every order in a group takes the first
                        // member's code, or the code drawn on this pass if the first member has
                        // none.
                        if (isReGetCode)
                        {
                            foreach (LogisiticsBillDetailDTO detail in temps)
                            {
                                detail.kcSaleCheckCode = oldCode;
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(dto.kcSaleCheckCode))
                            {
                                dto.kcSaleCheckCode = newCode;
                            }
                        }
                    }
                    else
                    {
                        // The first order of each group gets a fresh code when regenerating.
                        // Otherwise it keeps its existing code and gets a new one only if blank.
                        if (isReGetCode)
                        {
                            dto.kcSaleCheckCode = newCode;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(dto.kcSaleCheckCode))
                            {
                                dto.kcSaleCheckCode = newCode;
                            }
                        }
                        list.Add(dto);
                        dicList.Add(dicKey, list);
                    }
                }
            }
            // Rows follow list order in both modes. In separate mode no grouping happens, and each
            // order keeps its code or draws one below.
            for (int i = 0; i < newbillDetailDTOList.Count; i++)
            {
                LogisiticsBillDetailDTO dto = newbillDetailDTOList[i];
                string saleCheckCode = string.Empty;
                if (!string.IsNullOrEmpty(dto.kcSaleCheckCode))
                {
                    saleCheckCode = dto.kcSaleCheckCode;
                }
                else
                {
                    // In separate mode every order without a code draws a new one. Each call draws
                    // again, because the copies start from billDetailDTOList, which still lacks
                    // it.
                    saleCheckCode = CodeGenerator.GetNextCode(CodeRuleEnum.DeleverBill);
                }
                // One row is added per goods line, so an order without goods lines adds no rows.
                // It then does not appear in dicCodeAndOrderList and is not counted.
                foreach (LoginsiticsBillProDTO tempDTO in dto.billProList)
                {
                    DataRow newRow = DataSource.NewRow();
                    newRow["orderId"] = dto.id;
                    // Each optional column is filled only when its show flag is set; a column left
                    // unfilled stays DBNull in the row.
                    if (logisiticsBillPrintSettingDTO.showTradeCode)
                    {
                        newRow["ordernos"] = dto.codes;
                    }
                    newRow["saleCheckCode"] = saleCheckCode;
                    if (logisiticsBillPrintSettingDTO.showSendTime)
                    {
                        newRow["createTime"] = dto.deliveryTime;
                    }
                    if (logisiticsBillPrintSettingDTO.showBuyerAccount)
                    {
                        newRow["customer"] = dto.buyerAccount;
                    }
                    if (logisiticsBillPrintSettingDTO.showBuyerPhone || logisiticsBillPrintSettingDTO.showBuyerMobile)
                    {
                        string phoneNums = string.Empty;
                        if (logisiticsBillPrintSettingDTO.showBuyerPhone && (!string.IsNullOrEmpty(dto.receiverPhone)))
                        {
                            phoneNums = phoneNums + dto.receiverPhone + ",";
                        }
                        if (logisiticsBillPrintSettingDTO.showBuyerMobile && (!string.IsNullOrEmpty(dto.receiverMobile)))
                        {
                            phoneNums = phoneNums + dto.receiverMobile + ",";
                        }
                        // Numbers are joined with commas and the trailing one is trimmed: phone
                        // "123" and mobile "456" give "123,456", mobile alone gives "456", and
                        // neither gives an empty string.
                        newRow["buyerPhone"] = phoneNums.TrimEnd(',');
                    }
                    if (logisiticsBillPrintSettingDTO.showBuyerAddress)
                    {
                        // District and street are joined with no separator between them.
                        newRow["buyerAddress"] = dto.receiverCity + dto.receiverAddress;
                    }
                    if (logisiticsBillPrintSettingDTO.showBuyerMessage)
                    {
                        newRow["buyerMemo"] = dto.buyerMessage;
                    }
                    if (logisiticsBillPrintSettingDTO.showBuyerName)
                    {
                        newRow["receiverName"] = dto.receiverName;
                    }
                    newRow["nums"] = tempDTO.proNums;
                    newRow["price"] = tempDTO.priPrice;
                    // Name "Cup" with property "Red" gives "Cup(Red)"; an empty property still
                    // leaves the empty brackets.
                    newRow["itemName"] = tempDTO.proName + "(" + tempDTO.proSellProperty + ")";
                    newRow["adjustFee"] = tempDTO.adjustFee;
                    newRow["itemSkuCode"] = tempDTO.proCode;
                    newRow["amount"] = tempDTO.totalPrice;
                    // 发货地址不为空时
                    if (addAddressDTO != null && !string.IsNullOrEmpty(tbBatchPost.Text))
                    {
                        // The sender block prefers the chosen address; the per-order sender fields
                        // below are used only when no address is set or the box is blank.
                        if (logisiticsBillPrintSettingDTO.showSellerName)
                        {
                            newRow["saleName"] = addAddressDTO.DeliveryName;
                        }
                        if (logisiticsBillPrintSettingDTO.showSellerPhone || logisiticsBillPrintSettingDTO.showBuyerMobile)
                        {
                            string salePhone = string.Empty;
                            if (logisiticsBillPrintSettingDTO.showSellerPhone && (!string.IsNullOrEmpty(addAddressDTO.Telephone)))
                            {
                                salePhone = salePhone + addAddressDTO.Telephone + ",";
                            }
                            if (logisiticsBillPrintSettingDTO.showBuyerMobile && (!string.IsNullOrEmpty(addAddressDTO.Mobile)))
                            {
                                salePhone = salePhone + addAddressDTO.Mobile + ",";
                            }
                            newRow["salePhone"] = salePhone.TrimEnd(',');
                        }
                        if (logisiticsBillPrintSettingDTO.showSalerAddress)
                        {
                            newRow["saleAddress"] = addAddressDTO.Address + addAddressDTO.StreetAddress;
                        }
                    }
                    else
                    {
                        // Fallback to the sender fields copied in BindGrid, which hold the address
                        // as it stood before that call's lookup.
                        if (logisiticsBillPrintSettingDTO.showSellerName)
                        {
                            newRow["saleName"] = dto.senderName;
                        }
                        if (logisiticsBillPrintSettingDTO.showSellerPhone || logisiticsBillPrintSettingDTO.showBuyerMobile)
                        {
                            string salePhone = string.Empty;
                            if (logisiticsBillPrintSettingDTO.showSellerPhone && (!string.IsNullOrEmpty(dto.senderPhone)))
                            {
                                salePhone = salePhone + dto.senderPhone + ",";
                            }
                            if (logisiticsBillPrintSettingDTO.showBuyerMobile && (!string.IsNullOrEmpty(dto.senderMobile)))
                            {
                                salePhone = salePhone + dto.senderMobile + ",";
                            }
                            newRow["salePhone"] = salePhone.TrimEnd(',');
                        }
                        if (logisiticsBillPrintSettingDTO.showSalerAddress)
                        {
                            newRow["saleAddress"] = dto.senderAddress;
                        }
                    }


                    // Seller message, account and shop come from the order and its shop, never
                    // from the chosen sender address.
                    if (logisiticsBillPrintSettingDTO.showSellerMessage)
                    {
                        newRow["saleMemo"] = dto.sellerMessage;
                    }
                    if (logisiticsBillPrintSettingDTO.showSellerAccount)
                    {
                        newRow["saleAccount"] = dto.senderSingner;
                    }
                    if (logisiticsBillPrintSettingDTO.showSellerShop)
                    {
                        newRow["shopName"] = dto.shopName;
                    }
                    if (logisiticsBillPrintSettingDTO.showLogisticsNo)
                    {
                        newRow["logisticNo"] = dto.logisticsNo;
                    }
                    if (logisiticsBillPrintSettingDTO.showShipCompany)
                    {
                        newRow["shipCompany"] = dto.shipCompanyName;
                    }
                    // memo is the same setting text on every row.
                    if (logisiticsBillPrintSettingDTO.showMemo)
                    {
                        newRow["memo"] = logisiticsBillPrintSettingDTO.memo;
                    }
                    // createTime is written again for every row: a non-empty delivery time is
                    // parsed and cut to its short date form, and an empty one is copied as is.
                    if (!string.IsNullOrEmpty(dto.deliveryTime))
                    {
                        newRow["createTime"] = Renrafen.CommonUtil.DataConvert.ToDateTime(dto.deliveryTime).ToShortDateString();
                    }
                    else
                    {
                        newRow["createTime"] = dto.deliveryTime;
                    }
                    DataSource.Rows.Add(newRow);
                }
            }
            // GetDic reads DataSource, so it has to follow the row loop; called earlier it would
            // group an empty table.
            dicCodeAndOrderList = GetDic();
            // The number of distinct codes is the number of notes; the radio button captions show
            // it.
            combinedBills = dicCodeAndOrderList.Count;
        }
        /// <summary>
        /// Groups the orders behind the current rows by their note code, for CreateSaleInfo. Rows
        /// whose order cannot be found are skipped.
        /// </summary>
        private Dictionary<string, List<Entity>> GetDic()
        {
            Dictionary<string, List<Entity>> dicLists = new Dictionary<string, List<Entity>>();
            if (DataSource == null)
            {
                // ReadLogisticsInfor sets DataSource before it calls this method, so from there
                // this branch is not reached.
                return null;
            }
            // Each row loads its order again, so an order with several goods lines is looked up
            // once per line.
            foreach (DataRow row in DataSource.Rows)
            {
                // Row values are strings in untyped columns, so the id is converted back to a
                // number before the lookup.
                int orderId = Renrafen.CommonUtil.DataConvert.ToInt(row["orderId"]);
                //新的编号
                string newSaleCheckCode = Renrafen.CommonUtil.DataConvert.ToString(row["saleCheckCode"]);
                Entity order = new Entity("bill_order").FindByKey(orderId);
                if (order != null)
                {
                    // Rows with codes K1, K1 and K2 from orders 7, 8 and 9 give K1 with orders 7
                    // and 8 and K2 with order 9, so combinedBills becomes 2.
                    if (dicLists.ContainsKey(newSaleCheckCode))
                    {
                        List<Entity> entities = dicLists[newSaleCheckCode];
                        if (!entities.Contains(order))
                        {
                            entities.Add(order);
                        }
                    }
                    else
                    {
                        List<Entity> temps = new List<Entity>();
                        temps.Add(order);
                        dicLists.Add(newSaleCheckCode, temps);
                    }
                }
            }
            // Keys appear in the order their codes first occur among the rows.
            return dicLists;
        }

        #region 关闭窗口
        /// <summary>
        /// 打印窗口关闭
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件关联</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Saving first keeps the chosen printer, mode and orientation for the next opening of
            // the form.
            this.SaveDataOfUserConfig();
            this.Close();
        }

        #endregion

        #region 单据打印
        /// <summary>
        /// 打印发货单
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            #region 显示表格
            string reportPath = string.Empty;
            // System 5 uses its own template file. When the file is missing, whatever template the
            // report already holds is used.
            if (SysId == (int)SysInfoEnum.Amazon)
            {
                // The template path depends only on SysId; print, preview and the designer build
                // it the same way.
                reportPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
            }
            else
            {
                reportPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
            }
            if (File.Exists(reportPath))
            {
                Report.LoadFromFile(reportPath);
            }
            // This pass hands billDetailDTOList itself to ReadLogisticsInfor, so codes assigned
            // while grouping stay on those objects. Preview and the mode buttons pass copies
            // instead.
            ReadLogisticsInfor(billDetailDTOList);
            #endregion

            #region 更新数据库
            // Saving here also pushes the printer name into Report, which must happen before
            // Print.
            this.SaveDataOfUserConfig();
            SaleCheckController saleCheckController = new SaleCheckController();
            // Sale records are written from the code-to-orders grouping before the print job
            // starts, so they exist even if printing then fails.
            saleCheckController.CreateSaleInfo(dicCodeAndOrderList);
            #endregion

            #region 记录 最近一次发货时间和发货地址
            // One DTO carrying only id, address id and the current time is sent per order, so the
            // dispatch time is recorded before Report.Print runs.
            foreach (LogisiticsBillDetailDTO dto in billDetailDTOList)
            {
                LogisiticsBillDetailDTO newDto = new LogisiticsBillDetailDTO();
                newDto.id = dto.id;
                newDto.deliveryAddressId = dto.deliveryAddressId;
                // DateTime.Now.ToString uses the current culture's format for the stored send
                // date.
                newDto.sendDate = System.DateTime.Now.ToString();
                Exception ex = null;
                // A fresh error slot is used per call, and the loop goes on to the next order
                // whatever comes back.
                deleverBillPrintController.OnEditLogisticsDetail(newDto, ref ex);
            }
            #endregion

            //直接打印，不弹出【打印机】【份数】选择框
            Report.Print(false);

        }

        /// <summary>
        /// 打印预览发货单
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            string reportPath = string.Empty;
            if (SysId == (int)SysInfoEnum.Amazon)
            {
                reportPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
            }
            else
            {
                reportPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
            }
            if (File.Exists(reportPath))
            {
                Report.LoadFromFile(reportPath);
            }
            // Preview works on copies and writes nothing but the user settings.
            newbillDetailDTOList = CopyBillDetailDTOList();
            // The rebuild replaces DataSource, and the preview dialog is attached to the same
            // Report object that printing uses.
            ReadLogisticsInfor(newbillDetailDTOList);
            this.SaveDataOfUserConfig();
            NetShop.Common.ReportPrintViewer reportpath = new NetShop.Common.ReportPrintViewer();
            reportpath.AttachReport(Report);
            // ShowDialog blocks until the preview window closes.
            reportpath.ShowDialog();
        }
        #endregion


        /// <summary>
        /// 显示【打印内容设置】窗体
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void btnCntSetting_Click(object sender, EventArgs e)
        {
            NetShop.OrderCommon.DeleverBillSetCntForm deliverBillSetCntFrom = new NetShop.OrderCommon.DeleverBillSetCntForm(SysId);
            // Settings are reloaded only when the dialog returns OK.
            if (deliverBillSetCntFrom.ShowDialog() == DialogResult.OK)
            {
                // Only the settings field changes; DataSource keeps rows built under the old
                // settings until the next preview, print or mode change rebuilds them.
                GetSettings();
            }
        }

        private void GetSettings()
        {
            LogisiticsBillPrintSettingDTO dto = new LogisiticsBillPrintSettingDTO();
            Exception ex = null;
            // dto goes in by ref, so the controller can fill it or replace it.
            deleverBillPrintController.OnGetSettings(ref dto, ref ex);
            // On failure the previous settings stay in place. If none were loaded before, the
            // field stays null.
            AfterGettingSettings(dto, ex);
        }
        /// <summary>
        ///打印内容设置读取后续处理
        /// </summary>
        public void AfterGettingSettings(LogisiticsBillPrintSettingDTO dto, Exception ex)
        {
            if (ex == null)
            {
                // The object is stored as given; every later ReadLogisticsInfor call reads its
                // show flags for each row.
                logisiticsBillPrintSettingDTO = dto;
            }
            else
            {
                // The error message is appended straight after the fixed text.
                MessageBox.Show("读取打印内容设置失败" + ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveDataOfUserConfig()
        {
            //保存打印机设置,合并打印
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

            // The three settings are saved in one transaction, so a failure rolls all of them back
            // and shows the error.
            try
            {
                dbHelper.BeginTransaction();
                NetShop.OperateUtil.UserConfig.SetUserConfig(dbHelper, "NetShopStock", "SaleCheckOut", "Printer", txtPrinter.Text.Trim());
                NetShop.OperateUtil.UserConfig.SetUserConfig(dbHelper, "NetShopStock", "SaleCheckOut", "MergePrint", robPrintCombine.Checked.ToString());
                // The stored words match those Load compares against.
                NetShop.OperateUtil.UserConfig.SetUserConfig(dbHelper, "NetShopStock", "SaleCheckOut", "Direction", robTransverse.Checked ? "Horizontal" : "Vertical");
                dbHelper.Commit();
            }
            catch (System.Exception ex)
            {
                dbHelper.Rollback();
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
            }
            // Runs even when saving failed, so the report still prints to the printer shown in the
            // box.
            if (this.Report != null) this.Report.Printer.PrinterName = txtPrinter.Text.Trim();
        }

        /// <summary>
        /// 设置打印机
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void btnSetPrinter_Click(object sender, EventArgs e)
        {
            PrintDialog dlge = new PrintDialog();
            // Cancel leaves both the report's printer and the box unchanged.
            DialogResult dr = dlge.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Setting both keeps them in step; SaveDataOfUserConfig later writes the box back
                // to the report and to the stored preference.
                this.Report.Printer.PrinterName = dlge.PrinterSettings.PrinterName;
                this.txtPrinter.Text = dlge.PrinterSettings.PrinterName;
            }
        }


        private void btnChoose_Click(object sender, EventArgs e)
        {
            // SysId is passed to the dialog as text.
            string type = SysId.ToString();
            // deliveryAddressId and shopId are the values BindGrid settled, so the dialog opens
            // for the first order's address and the last order's shop.
            EditDeliveryAddressFrom fromDialog = new EditDeliveryAddressFrom(Renrafen.CommonUtil.DataConvert.ToInt(deliveryAddressId), Renrafen.CommonUtil.DataConvert.ToInt(shopId), type);
            if (fromDialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns its result through Tag; anything that is not a
                // DeliveryAddressDTO becomes null and clears the box.
                addAddressDTO = fromDialog.Tag as DeliveryAddressDTO;
                fromDialog.Close();
                if (addAddressDTO == null)
                {
                    // A blank box makes ReadLogisticsInfor use the per-order sender fields instead
                    // of addAddressDTO.
                    tbBatchPost.Text = null;
                }
                else
                {
                    tbBatchPost.Text = "姓名：" + addAddressDTO.DeliveryName + "        所在地区：" + addAddressDTO.Address
                        + "\r\n电话：" + addAddressDTO.Telephone + "        手机：" + addAddressDTO.Mobile + "      邮编：" + addAddressDTO.Zip + "\r\n详细地址：" + addAddressDTO.StreetAddress;
                    LogisiticsBillDetailDTO newDto = new LogisiticsBillDetailDTO();
                    // The updates store the form's deliveryAddressId, not the ID of the address
                    // picked in the dialog.
                    newDto.deliveryAddressId = Renrafen.CommonUtil.DataConvert.ToInt(deliveryAddressId);
                    // Needs BindGrid to have run with at least one row, because ids stays null
                    // otherwise. One DTO is reused and only its id changes per order.
                    foreach (string id in ids.Split(','))
                    {
                        newDto.id = Renrafen.CommonUtil.DataConvert.ToInt(id);
                        Exception ex = null;
                        deleverBillPrintController.OnEditLogisticsDetail(newDto, ref ex);
                    }
                }
            }
            else
            {
                // After a cancel the dialog's Tag is still read, so whatever address it carries
                // replaces the current one, but nothing is written to the orders.
                addAddressDTO = fromDialog.Tag as DeliveryAddressDTO;
                fromDialog.Close();
                if (addAddressDTO == null)
                {
                    tbBatchPost.Text = null;
                }
                else
                {
                    tbBatchPost.Text = "姓名：" + addAddressDTO.DeliveryName + "        所在地区：" + addAddressDTO.Address
                        + "\r\n电话：" + addAddressDTO.Telephone + "        手机：" + addAddressDTO.Mobile + "      邮编：" + addAddressDTO.Zip + "\r\n详细地址：" + addAddressDTO.StreetAddress;

                }
            }
        }

        private void robPrintSeparate_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button gaining the check and for the one losing
            // it, so this test keeps the work to the newly selected mode.
            if (robPrintSeparate.Checked)
            {
                isCombine = false;
                // Rebuilds the data from fresh copies, so codes drawn in a previous mode do not
                // carry over.
                newbillDetailDTOList = CopyBillDetailDTOList();
                ReadLogisticsInfor(newbillDetailDTOList);

                lblMsg.Visible = false;
                // Three orders with goods lines and distinct codes give the caption "分开打印 3 单".
                robPrintSeparate.Text = "分开打印 " + combinedBills + " 单";
                robPrintCombine.Text = "合并打印";
            }
        }

        private void robPrintCombine_CheckedChanged(object sender, EventArgs e)
        {
            if (robPrintCombine.Checked)
            {
                // The question is asked only when some selected order was printed before.
                // Answering No keeps the existing codes and numbers only the orders without one.
                if (reGetCode)
                {
                    // The question comes back on every switch to combined mode, and answering No
                    // also undoes an earlier Yes.
                    if (MessageBox.Show("是否清空当前的打印编号，重新自动合并订单并生成对应的打印编号？" + Environment.NewLine +
                                    "是：全部重新生成；否：仅生成未生成过的订单", "已有订单存在打印编号", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        isReGetCode = false;
                    }
                    else
                    {
                        isReGetCode = true;
                    }
                }
                // Both flags are set before the rebuild, so ReadLogisticsInfor groups with this
                // answer.
                isCombine = true;
                newbillDetailDTOList = CopyBillDetailDTOList();
                ReadLogisticsInfor(newbillDetailDTOList);
                // The label explaining the merge rule is visible only in combined mode.
                lblMsg.Visible = true;
                robPrintCombine.Text = "合并后打印 " + combinedBills + " 单";
                robPrintSeparate.Text = "分开打印";
            }
        }

        /// <summary>
        /// The copy is shallow: billProList is shared with the original. It also replaces the
        /// newbillDetailDTOList field. sendDate is not copied.
        /// </summary>
        private List<LogisiticsBillDetailDTO> CopyBillDetailDTOList()
        {
            newbillDetailDTOList = new List<LogisiticsBillDetailDTO>();
            foreach (LogisiticsBillDetailDTO dto in billDetailDTOList)
            {
                LogisiticsBillDetailDTO newDTO = new LogisiticsBillDetailDTO();
                // ReadLogisticsInfor only iterates billProList, so sharing it does not let a
                // rebuild change the original goods lines.
                newDTO.billProList = dto.billProList;
                newDTO.buyerAccount = dto.buyerAccount;
                newDTO.buyerMessage = dto.buyerMessage;
                newDTO.buyerName = dto.buyerName;
                newDTO.codes = dto.codes;
                newDTO.deliveryAddressId = dto.deliveryAddressId;
                newDTO.deliveryTime = dto.deliveryTime;
                newDTO.id = dto.id;
                // Copies start with the code BindGrid loaded, and any code assigned on a copy
                // stays on that copy.
                newDTO.kcSaleCheckCode = dto.kcSaleCheckCode;
                newDTO.kcSaleCheckId = dto.kcSaleCheckId;
                newDTO.logisticsNo = dto.logisticsNo;
                newDTO.receiverAddress = dto.receiverAddress;
                newDTO.receiverCity = dto.receiverCity;
                newDTO.receiverCompanyName = dto.receiverCompanyName;
                newDTO.receiverMobile = dto.receiverMobile;
                newDTO.receiverPhone = dto.receiverPhone;
                newDTO.receiverName = dto.receiverName;
                newDTO.shipCompanyId = dto.shipCompanyId;
                newDTO.shipCompanyName = dto.shipCompanyName;
                newDTO.shopName = dto.shopName;
                newDTO.senderName = dto.senderName;
                newDTO.senderPhone = dto.senderPhone;
                newDTO.senderZip = dto.senderZip;
                newDTO.senderMobile = dto.senderMobile;
                newDTO.senderAddress = dto.senderAddress;
                newDTO.sellerMessage = dto.sellerMessage;
                newDTO.senderSingner = dto.senderSingner;
                newbillDetailDTOList.Add(newDTO);
            }
            return newbillDetailDTOList;
        }

        private void btnPrintDesiger_Click(object sender, EventArgs e)
        {
            //显示表格
            string reportPath = string.Empty;
            // Same template choice as print and preview; the designer opens on that file's content
            // when the file exists.
            if (SysId == (int)SysInfoEnum.Amazon)
            {
                reportPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\亚马逊发货单.grf";
            }
            else
            {
                reportPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory + "Report\\\\发货单.grf";
            }
            if (File.Exists(reportPath))
            {
                Report.LoadFromFile(reportPath);
            }
            NetShop.Common.ReportDesigner designerframe = new NetShop.Common.ReportDesigner();
            // The designer edits the report object this form prints with, so the changes apply to
            // later previews and prints in this form.
            designerframe.AttachReport(Report, null);
            // The dialog is modal, so the form waits until the designer closes before any further
            // print.
            designerframe.ShowDialog();

        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing from code, then Form releases its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers: the two mode buttons get CheckedChanged
        /// handlers, the orientation buttons get none, and Load is hooked after all controls are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryPrintForm));
            this.myGroupBox1 = new MyGroupBox();
            this.btnChoose = new MyButton();
            this.tbBatchPost = new MyTextBox();
            this.gbPrint = new MyGroupBox();
            this.myPanel2 = new MyPanel();
            this.robTransverse = new MyRadioButton();
            this.robLongitudinal = new MyRadioButton();
            this.myPanel1 = new MyPanel();
            this.robPrintSeparate = new MyRadioButton();
            this.robPrintCombine = new MyRadioButton();
            this.lblMsg = new MyLabel();
            this.btnClose = new MyButton();
            this.btnPrint = new MyButton();
            this.btnPrintPreview = new MyButton();
            this.btnSetPrinter = new MyButton();
            this.txtPrinter = new MyTextBox();
            this.lblPrinter = new MyLabel();
            this.btnCntSetting = new MyButton();
            this.btnPrintDesiger = new MyButton();
            this.myGroupBox1.SuspendLayout();
            this.gbPrint.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox1
            // 
            this.myGroupBox1.Controls.Add(this.btnChoose);
            this.myGroupBox1.Controls.Add(this.tbBatchPost);
            this.myGroupBox1.Location = new System.Drawing.Point(22, 174);
            this.myGroupBox1.Name = "myGroupBox1";
            this.myGroupBox1.Size = new System.Drawing.Size(459, 157);
            this.myGroupBox1.TabIndex = 32;
            this.myGroupBox1.TabStop = false;
            this.myGroupBox1.Text = "发货人信息";
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new System.Drawing.Point(338, 128);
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
            this.tbBatchPost.Location = new System.Drawing.Point(15, 20);
            this.tbBatchPost.Multiline = true;
            this.tbBatchPost.Name = "tbBatchPost";
            this.tbBatchPost.ReadOnly = true;
            this.tbBatchPost.ShowWaterMark = false;
            this.tbBatchPost.Size = new System.Drawing.Size(426, 102);
            this.tbBatchPost.TabIndex = 9;
            this.tbBatchPost.WaterMarkColor = System.Drawing.Color.Gray;
            this.tbBatchPost.WaterMarkText = "";
            // 
            // gbPrint
            // 
            this.gbPrint.Controls.Add(this.myPanel2);
            this.gbPrint.Controls.Add(this.myPanel1);
            this.gbPrint.Controls.Add(this.lblMsg);
            this.gbPrint.Location = new System.Drawing.Point(22, 43);
            this.gbPrint.Name = "gbPrint";
            this.gbPrint.Size = new System.Drawing.Size(459, 116);
            this.gbPrint.TabIndex = 31;
            this.gbPrint.TabStop = false;
            this.gbPrint.Text = "打印";
            // 
            // myPanel2
            // 
            this.myPanel2.Controls.Add(this.robTransverse);
            this.myPanel2.Controls.Add(this.robLongitudinal);
            this.myPanel2.Location = new System.Drawing.Point(25, 53);
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Size = new System.Drawing.Size(257, 32);
            this.myPanel2.TabIndex = 20;
            // 
            // robTransverse
            // 
            this.robTransverse.AutoSize = true;
            this.robTransverse.Location = new System.Drawing.Point(12, 5);
            this.robTransverse.Name = "robTransverse";
            this.robTransverse.Size = new System.Drawing.Size(71, 16);
            this.robTransverse.TabIndex = 5;
            this.robTransverse.TabStop = true;
            this.robTransverse.Text = "横向打印";
            this.robTransverse.UseVisualStyleBackColor = true;
            // 
            // robLongitudinal
            // 
            this.robLongitudinal.AutoSize = true;
            this.robLongitudinal.Location = new System.Drawing.Point(144, 5);
            this.robLongitudinal.Name = "robLongitudinal";
            this.robLongitudinal.Size = new System.Drawing.Size(71, 16);
            this.robLongitudinal.TabIndex = 6;
            this.robLongitudinal.TabStop = true;
            this.robLongitudinal.Text = "纵向打印";
            this.robLongitudinal.UseVisualStyleBackColor = true;
            // 
            // myPanel1
            // 
            this.myPanel1.Controls.Add(this.robPrintSeparate);
            this.myPanel1.Controls.Add(this.robPrintCombine);
            this.myPanel1.Location = new System.Drawing.Point(25, 17);
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Size = new System.Drawing.Size(257, 30);
            this.myPanel1.TabIndex = 15;
            // 
            // robPrintSeparate
            // 
            this.robPrintSeparate.AutoSize = true;
            this.robPrintSeparate.Location = new System.Drawing.Point(12, 5);
            this.robPrintSeparate.Name = "robPrintSeparate";
            this.robPrintSeparate.Size = new System.Drawing.Size(71, 16);
            this.robPrintSeparate.TabIndex = 3;
            this.robPrintSeparate.TabStop = true;
            this.robPrintSeparate.Text = "分开打印";
            this.robPrintSeparate.UseVisualStyleBackColor = true;
            this.robPrintSeparate.CheckedChanged += new System.EventHandler(this.robPrintSeparate_CheckedChanged);
            // 
            // robPrintCombine
            // 
            this.robPrintCombine.AutoSize = true;
            this.robPrintCombine.Location = new System.Drawing.Point(144, 5);
            this.robPrintCombine.Name = "robPrintCombine";
            this.robPrintCombine.Size = new System.Drawing.Size(71, 16);
            this.robPrintCombine.TabIndex = 4;
            this.robPrintCombine.TabStop = true;
            this.robPrintCombine.Text = "合并打印";
            this.robPrintCombine.UseVisualStyleBackColor = true;
            this.robPrintCombine.CheckedChanged += new System.EventHandler(this.robPrintCombine_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblMsg.Location = new System.Drawing.Point(35, 101);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ShowSuffix = false;
            this.lblMsg.Size = new System.Drawing.Size(293, 12);
            this.lblMsg.SuffixColor = System.Drawing.Color.Red;
            this.lblMsg.SuffixText = "";
            this.lblMsg.TabIndex = 14;
            this.lblMsg.Text = "只有买家会员名和收货人信息完全相同时，才可以合并";
            this.lblMsg.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(406, 356);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(325, 356);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 28;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(228, 356);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(90, 23);
            this.btnPrintPreview.TabIndex = 27;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnSetPrinter
            // 
            this.btnSetPrinter.Location = new System.Drawing.Point(389, 11);
            this.btnSetPrinter.Name = "btnSetPrinter";
            this.btnSetPrinter.Size = new System.Drawing.Size(92, 23);
            this.btnSetPrinter.TabIndex = 25;
            this.btnSetPrinter.Text = "设置打印机";
            this.btnSetPrinter.UseVisualStyleBackColor = true;
            this.btnSetPrinter.Click += new System.EventHandler(this.btnSetPrinter_Click);
            // 
            // txtPrinter
            // 
            this.txtPrinter.Location = new System.Drawing.Point(91, 12);
            this.txtPrinter.Name = "txtPrinter";
            this.txtPrinter.ReadOnly = true;
            this.txtPrinter.ShowWaterMark = false;
            this.txtPrinter.Size = new System.Drawing.Size(292, 21);
            this.txtPrinter.TabIndex = 24;
            this.txtPrinter.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtPrinter.WaterMarkText = "";
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(20, 15);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.ShowSuffix = false;
            this.lblPrinter.Size = new System.Drawing.Size(65, 12);
            this.lblPrinter.SuffixColor = System.Drawing.Color.Red;
            this.lblPrinter.SuffixText = "";
            this.lblPrinter.TabIndex = 30;
            this.lblPrinter.Text = "当前打印机";
            // 
            // btnCntSetting
            // 
            this.btnCntSetting.Location = new System.Drawing.Point(132, 356);
            this.btnCntSetting.Name = "btnCntSetting";
            this.btnCntSetting.Size = new System.Drawing.Size(90, 23);
            this.btnCntSetting.TabIndex = 26;
            this.btnCntSetting.Text = "打印内容设置";
            this.btnCntSetting.UseVisualStyleBackColor = true;
            this.btnCntSetting.Click += new System.EventHandler(this.btnCntSetting_Click);
            // 
            // btnPrintDesiger
            // 
            this.btnPrintDesiger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintDesiger.Location = new System.Drawing.Point(45, 354);
            this.btnPrintDesiger.Name = "btnPrintDesiger";
            this.btnPrintDesiger.Size = new System.Drawing.Size(75, 23);
            this.btnPrintDesiger.TabIndex = 35;
            this.btnPrintDesiger.Text = "模板设置";
            this.btnPrintDesiger.UseVisualStyleBackColor = true;
            this.btnPrintDesiger.Click += new System.EventHandler(this.btnPrintDesiger_Click);
            // 
            // DeliveryPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 405);
            this.Controls.Add(this.btnPrintDesiger);
            this.Controls.Add(this.myGroupBox1);
            this.Controls.Add(this.gbPrint);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.btnSetPrinter);
            this.Controls.Add(this.txtPrinter);
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.btnCntSetting);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliveryPrintForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印发货单";
            this.Load += new System.EventHandler(this.DeliveryPrintForm_Load);
            this.myGroupBox1.ResumeLayout(false);
            this.myGroupBox1.PerformLayout();
            this.gbPrint.ResumeLayout(false);
            this.gbPrint.PerformLayout();
            this.myPanel2.ResumeLayout(false);
            this.myPanel2.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
