/*
 * Tests the client's order jobs end to end on the test database: queries, batch remarks, refunds
 * and complaints, waybill numbering, and the logistics and delivery print forms. The constructor
 * builds the database, logs a tester in and creates the shop that each test's orders belong to.
 * NewOrder adds a waiting-to-send online order, and Query runs the list query with the screen's
 * criteria. Many tests read private form fields and invoke private handlers by reflection, in the
 * order a user's clicks would run them. They then check the saved rows or the files that printing
 * leaves in PrintOut.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DataUtil;
using NetShopEngine;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// The order jobs through the order controllers on the program's database, made from UpdateSql.
    /// </summary>
    [Collection("Configured database")]
    public partial class OrderTests : IDisposable
    {
        /// <summary>
        /// Id of the shop created in the constructor. NewOrder saves every order it adds under this
        /// shop.
        /// </summary>
        private readonly int shopId;

        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test and each test
        /// gets its own shop row.
        /// </summary>
        public OrderTests()
        {
            // The database must be built before any Entity call below uses it.
            TestDatabase.Build();
            // The tester name matches the renrafenUserName written on the shop and order rows.
            LoginOnLine.CurLoginUser = new LoginUser("tester", "", "", "", "");
            Entity shop = new Entity("sys_shop");
            shop["name"] = "订单店";
            shop["sysId"] = 1;
            shop["isDelete"] = 0;
            shop["renrafenUserName"] = "tester";
            // Insert returns the saved row, and the generated key is read from it.
            shopId = shop.Insert().GetInt("id");
        }

        /// <summary>
        /// xUnit calls Dispose after each test, so the pooled SQL CE connections are closed once
        /// per test.
        /// </summary>
        public void Dispose()
        {
            SqlCeConnectionPool.CloseAllConnection();
        }

        /// <summary>
        /// Adds an online order in WaitSendGoods on the class's shop, with a fixed street and
        /// payment 20, and returns its id. Tests that need another state or shop change the row
        /// afterwards.
        /// </summary>
        private int NewOrder(string orderCode, string receiverName)
        {
            Entity bill = new Entity("bill_order");
            bill["shopId"] = shopId;
            bill["orderCode"] = orderCode;
            bill["state"] = (int)OrderStatusEnum.WaitSendGoods;
            bill["billType"] = (int)BillTypeEnum.OnLine;
            bill["receiverName"] = receiverName;
            bill["receiverStreetAddress"] = "人民路1号";
            bill["payment"] = 20;
            bill["isDelete"] = 0;
            bill["renrafenUserName"] = "tester";
            return bill.Insert().GetInt("id");
        }

        /// <summary>The list's query as OrderListUCL runs it with the criteria of OrderQueryForm.</summary>
        private DataTable Query(string receiverName)
        {
            // Every text criterion is empty except the receiver name, so the receiver name is the
            // only criterion that narrows the list.
            OrderQueryDTO query = new OrderQueryDTO
            {
                OrderCode = "", BuyerNick = "", ReceiverName = receiverName, ProductName = "", ProductSku = "",
                AppraiseState = (int)OrderAppraiseStateEnum.None, RefundState = (int)RefundStateEnum.None, // 全部 as OrderQueryForm sends it
                OrderRemarkFlag = (int)OrderRemarkFlagEnum.全部
            };
            OrderListController controller = new OrderListController();
            // ExcCode names the controller operation that BeginExc runs.
            controller.ExcCode = "GetBindingGrid";
            controller.BeginExc(new object[] { new OrderListDTO { ShopId = shopId, OrderType = OrderTypeEnum.OrderQuery, OrderQueryDTO = query } });
            // Failing here reports a caught exception before the table is cast and read.
            Assert.Null(controller.ExcResult.Ex);
            return (DataTable)controller.ExcResult.ResultList[0];
        }

        [Fact]
        public void OrderQueryFindsTheOrderOfTheReceiverOnly()
        {
            NewOrder("Q-1", "张三");
            NewOrder("Q-2", "李四");

            DataTable found = Query("张三");
            Assert.Equal(1, found.Rows.Count);
            Assert.Equal("Q-1", found.Rows[0]["orderCode"]);
            // A receiver with no order gives an empty table.
            Assert.Equal(0, Query("王五").Rows.Count);
        }

        [Fact]
        public void BatchRemarkIsSavedOnEachOrder()
        {
            NewOrder("R-1", "张三");
            NewOrder("R-2", "李四");
            OrderBatchRemarkDTO dto = new OrderBatchRemarkDTO { flag = (int)OrderRemarkFlagEnum.Red, content = "加急发货" };
            // An empty receiver name is expected to return both orders, and those rows are the
            // ones remarked.
            dto.Orders = Query("").Rows.Cast<DataRow>().ToList();

            OrderBatchRemarkController controller = new OrderBatchRemarkController();
            controller.ExcCode = "OnCommit";
            Entity opeType = new Entity("sys_dataOpeType"); // both remarks sent up to the shop with the base data's operation
            opeType["id"] = 1;
            opeType["code"] = "order_memosetting";
            opeType["del"] = 0;
            // The operation row is inserted before the first commit, whose upload tasks are
            // counted by its code.
            opeType.Insert();
            // The first commit is expected to queue one upload task for each order, 2 in all.
            controller.BeginExc(new object[] { dto, true });
            Assert.Equal(2, new Entity("sys_uploadTaskDetail").GetCountByWhere("dataOperateCode={0}", "order_memosetting"));
            dto.content = "次日发货"; // a second remark on the same orders
            // Committing again on the same rows must replace the remark without failing.
            controller.BeginExc(new object[] { dto, true });

            Assert.Null(controller.ExcResult.Ex);
            // ResultList[0] holds the ids of orders that failed, and it must be empty.
            Assert.Empty((List<int>)controller.ExcResult.ResultList[0]);
            foreach (string code in new[] { "R-1", "R-2" })
            {
                Entity order = new Entity("bill_order").GetFirstByWhere("orderCode={0}", code);
                Assert.Equal("次日发货", order.GetString("orderRemark"));
                // Red is expected to be stored as flag 1 on both orders.
                Assert.Equal(1, order.GetInt("orderRemarkFlag"));
            }
        }

        [Fact]
        public void LogisticsBillPrintsTheReceiverOfTheOrder()
        {
            int orderId = NewOrder("L-1", "王小二");
            // the base data's template (its ids come with the base data) and the labels the print reads
            int templateId = 7;
            // The template is saved with id 7, the id that the labels and the LogisticsTemplateDTO
            // point at.
            Entity template = new Entity("sys_shipTemplate");
            template["id"] = templateId;
            template["shipCompanyName"] = "测试快递";
            template.Insert();
            string[] labels = { "商家编码", "商品名称", "数量/总计", "销售属性（仅显示值）", "商品简称" };
            // Label ids run 1 to 5 in array order, and each label is tied to template 7 and saved
            // with show false.
            for (int i = 0; i < labels.Length; i++)
            {
                string label = labels[i];
                Entity lable = new Entity("sys_shipTemplateLable");
                lable["id"] = i + 1;
                lable["sys_shipTemplate_id"] = templateId;
                lable["name"] = label;
                lable["show"] = false;
                lable.Insert();
            }
            // the order grouped by receiver, as the logistics print form does, and its report fed from the controller
            Dictionary<string, List<Entity>> receiverOrders = new Dictionary<string, List<Entity>>
            {
                { "王小二", new List<Entity> { new Entity("bill_order").FindByKey(orderId) } }
            };
            // The dictionary key is the receiver name and the third argument is null; the returned
            // table is what the report prints.
            DataTable data = new DeliveryAndLogisticsPrintController().GetCombimeLogisticsPrintDatatable(
                receiverOrders, new LogisticsTemplateDTO { LogisticsId = templateId }, null);

            // A blank report gets a receiverName field and, in every group header, a field box
            // named 收货人 bound to it, so the output names the receiver.
            grproLib.GridppReport report = new grproLib.GridppReportClass();
            report.DetailGrid.Recordset.AddField("receiverName", grproLib.GRFieldType.grftString);
            foreach (grproLib.IGRGroup group in report.DetailGrid.Groups)
            {
                grproLib.IGRFieldBox box = group.Header.Controls.Add(grproLib.GRControlType.grctFieldBox).AsFieldBox;
                box.Name = "收货人";
                box.DataField = "receiverName";
            }
            // FetchRecord asks for rows at print time, and the handler copies the table's view
            // into the report.
            report.FetchRecord += () => GridReportUtil.FillRecordToReport(report, data.DefaultView);
            string printOut = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintOut");
            // One second is taken off so that a file written in the same second as the start still
            // counts.
            DateTime before = DateTime.Now.AddSeconds(-1);
            // Printing is expected to leave a text file in PrintOut.
            report.Print(false);

            // The newest file written since the start is the one read. Last throws if the print
            // left no file.
            string printed = Directory.GetFiles(printOut).Select(f => new FileInfo(f))
                .Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName;
            // The expected text is the box name, its position and the receiver.
            Assert.Contains("收货人 (0,0): 王小二", File.ReadAllText(printed));
        }
        [Fact]
        public void SeparatePrintGivesEachOrderItsOwnWaybill()
        {
            // Two orders to different receivers, so each order gets its own waybill.
            int first = NewOrder("S-1", "张三");
            int second = NewOrder("S-2", "李四");
            // 套打 (OrderListUCL.tsPrintLogisticsAndDelivery_Click) with 分开打印, an EMS template and the first waybill number
            NetShop.OrderCommon.DeliveryAndLogisticsPrintForm print = new NetShop.OrderCommon.DeliveryAndLogisticsPrintForm(2, shopId, new List<int> { first, second });
            // The form's controls are private fields read by name. A renamed field makes GetField
            // return null, and the test then fails.
            Func<string, object> field = name => print.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(print);
            ((System.Windows.Forms.RadioButton)field("robPrintSeparate")).Checked = true;
            ((System.Windows.Forms.ComboBox)field("cobTmpList")).Items.Add("EMS");
            ((System.Windows.Forms.ComboBox)field("cobTmpList")).SelectedIndex = 0;
            ((System.Windows.Forms.Control)field("txtLgstNum")).Text = "660015000011";
            // the grouping, then 打印快递单's SavePrintNo and 打印发货单's SaveOrderInfo
            foreach (string step in new[] { "robPrintCombine_CheckedChanged", "SavePrintNo", "SaveOrderInfo" })
            {
                // The steps run in the listed order, as the clicks would: the grouping first, then
                // the waybill numbers, then the order info.
                System.Reflection.MethodInfo method = print.GetType().GetMethod(step, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Handlers take (sender, EventArgs) and get null and EventArgs.Empty, while
                // parameterless steps get null.
                method.Invoke(print, method.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
            }

            // The first order takes the typed number unchanged.
            Assert.Equal("660015000011", new Entity("bill_order").FindByKey(first).GetString("logisticsNo"));
            Assert.Equal("660015000111", new Entity("bill_order").FindByKey(second).GetString("logisticsNo")); // EMS: serial +1, its check digit
        }

        [Fact]
        public void SenderSavedInTheAddressDialogPrintsWithItsProvinceAndCity()
        {
            // the base data's province, city and district (their ids come with the base data)
            string[][] districts = { new[] { "浙江省", "330000" }, new[] { "杭州市", "330100" }, new[] { "西湖区", "330106" } };
            // Ids run 1 to 3 and parentId is i, so the province (parent 0), the city (parent 1)
            // and the district (parent 2) form one chain.
            for (int i = 0; i < districts.Length; i++)
            {
                Entity row = new Entity("sys_sysDistrict");
                row["id"] = i + 1;
                row["sysId"] = 1;
                row["district"] = districts[i][0];
                row["districtCode"] = districts[i][1];
                row["parentId"] = i;
                row["del"] = 0;
                row.Insert();
            }
            NetShop.OrderCommon.AddAddressForm form = new NetShop.OrderCommon.AddAddressForm(shopId, 1);
            Func<string, object> field = name => typeof(NetShop.OrderCommon.AddAddressForm)
                .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            ((System.Windows.Forms.ComboBox)field("cobProvince")).SelectedValue = "330000";
            ((System.Windows.Forms.ComboBox)field("cobCity")).SelectedValue = "330100";
            ((System.Windows.Forms.ComboBox)field("cobDistrict")).SelectedValue = "330106";
            ((System.Windows.Forms.Control)field("txtContact")).Text = "发货人";
            ((System.Windows.Forms.Control)field("txtStreetAddress")).Text = "文一路1号";
            ((System.Windows.Forms.Control)field("txtMobile")).Text = "13800000000";
            // btnOK_Click saves the address, and the saved address is then read back from
            // form.Tag.
            typeof(NetShop.OrderCommon.AddAddressForm).GetMethod("btnOK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });

            // the sender as the print forms load it
            DeliveryAddressDTO sender = new DeliveryAndLogisticsPrintController().GetDeliveryAddressDto(((DeliveryAddressDTO)form.Tag).ID);
            // The print controller is expected to turn the saved codes back into names.
            Assert.Equal("浙江省", sender.Province);
            Assert.Equal("杭州市", sender.City);
            Assert.Equal("西湖区", sender.District);
        }

        [Fact]
        public void SfNumberOfTheOrderBeforeTheTemplatesKeepsItsLeadingZero()
        {
            // 顺丰速运 numbers of a print run (CreateDelivertNoForm): the order printed before the one
            // the number was typed for steps back one, and stepping forward from it gives that number again
            System.Reflection.MethodInfo sfNumber = typeof(NetShop.OrderCommon.AddAddressForm).Assembly
                .GetType("NetShop.OrderCommon.DlyNoHelper").GetMethod("GetSFWorkNo");
            // GetSFWorkNo is static, so it is invoked with a null target. Stepping -1 from
            // 012345678905 gives 012345678899, still 12 characters with its leading 0.
            string before = (string)sfNumber.Invoke(null, new object[] { "012345678905", -1L });
            Assert.Equal("012345678899", before);
            // Stepping that result by +1 must give the typed number back, so the two directions
            // agree.
            Assert.Equal("012345678905", (string)sfNumber.Invoke(null, new object[] { before, 1L }));
        }

        [Fact]
        public void CombinedExpressPrintPutsBothOrdersOfOneReceiverOnOneWaybill()
        {
            // two orders of one buyer to one receiver and street, the buyer's own address given differently
            int first = NewOrder("C-1", "张三");
            int second = NewOrder("C-2", "张三");
            // Both orders get the same buyer account but different buyer addresses: 北京 on the
            // first and 上海 on the second.
            foreach (int id in new[] { first, second })
            {
                Entity order = new Entity("bill_order").FindByKey(id);
                order["buyerAccount"] = "zhangsan";
                order["buyerAddress"] = id == first ? "北京" : "上海";
                order.UpdateByKey();
            }
            // 打印快递单 (OrderBatchPostPrdForm.btnPrintExpressList_Click) with 合并打印
            NetShop.Client.OrdersPrintForm print = new NetShop.Client.OrdersPrintForm(SysInfoEnum.Taobao);
            // This helper returns the FieldInfo rather than the value, so the order ids can be
            // written into the form.
            Func<string, System.Reflection.FieldInfo> field = name => typeof(NetShop.Client.OrdersPrintForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // orderID takes the ids as strings.
            field("orderID").SetValue(print, new[] { first.ToString(), second.ToString() });
            ((System.Windows.Forms.RadioButton)field("robPrintCombine").GetValue(print)).Checked = true;
            // The handler is invoked directly after Checked is set, so the grouping runs whether
            // or not the change event reached it.
            typeof(NetShop.Client.OrdersPrintForm).GetMethod("robPrintCombine_CheckedChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(print, new object[] { null, EventArgs.Empty });

            // dicCombineEntList maps each waybill key to the ids of the orders printed on it.
            Dictionary<string, List<int>> waybills = (Dictionary<string, List<int>>)field("dicCombineEntList").GetValue(print);
            Assert.Single(waybills);
            // One waybill holds both ids. They are sorted so the check does not depend on the
            // list's order.
            Assert.Equal(new[] { first, second }, waybills.Values.Single().OrderBy(id => id));
        }

        [Fact]
        public void DeliveryTemplateSavedAfterOneNamedLikeTheSystemTemplateIsKept()
        {
            // 发货单模板 ▸ 新建 (AddDelivertyTmpForm) named as the fresh database's system template 发货单, which stays
            // as it is, then a template of the user's own
            DeliveryTmpController controller = new DeliveryTmpController();
            // The first save uses the same name as the base template it is made from.
            controller.OnSave(new DeliveryTemplateDTO { TmpName = "发货单", BaseTmpId = 1, BaseTmpName = "发货单", Show = true });
            // The second save has a name of its own and must still be written.
            controller.OnSave(new DeliveryTemplateDTO { TmpName = "我的发货单", BaseTmpId = 1, BaseTmpName = "发货单", Show = true });

            // as another program reads the database
            int count = -1;
            // The count is read on another thread and starts at -1, so a read that never assigns
            // cannot pass as 1.
            System.Threading.Thread reader = new System.Threading.Thread(() =>
                count = new Entity("sys_invoiceTmp").GetCountByWhere("tmpName={0}", "我的发货单"));
            reader.Start();
            // Join waits for the read to finish before the assertion.
            reader.Join();
            Assert.Equal(1, count);
        }

        [Fact]
        public void BatchWaybillNumbersKeepTheZerosAfterTheLetters()
        {
            // a courier template of the user's own and two orders to different buyers
            Entity template = new Entity("sys_shipTemplate");
            template["shipCompanyName"] = "测试快递";
            // isBase 0 and show true give a listed template of the user's own, as the test's
            // comment names it.
            template["isBase"] = 0;
            template["show"] = true;
            template["del"] = 0;
            template.Insert();
            // Each row has its own buyer and receiver, so each row is expected to get its own
            // number.
            List<EntityCustom> rows = new List<EntityCustom>();
            foreach (string buyer in new[] { "张三", "李四" })
            {
                EntityCustom row = new EntityCustom();
                row["buyernick"] = buyer;
                row["receivername"] = buyer;
                row["buyeraddress"] = "人民路1号";
                rows.Add(row);
            }
            // 批量修改 ▸ 运单号 (BatchEditBillForm): the first number, step 1, then 确定
            NetShop.OrderCommon.EditLogisticsNoUCL edit = new NetShop.OrderCommon.EditLogisticsNoUCL(rows);
            Func<string, object> field = name => typeof(NetShop.OrderCommon.EditLogisticsNoUCL)
                .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(edit);
            ((System.Windows.Forms.ComboBox)field("cobRude")).SelectedItem = "1";
            ((System.Windows.Forms.Control)field("txtLgstNum")).Text = "EA000123456CN";
            string checkResult;
            List<int> failIds;
            ((NetShop.OrderCommon.IBatchBillEditCommonUCL)edit).TrySave(rows, out checkResult, out failIds);

            // The first number is kept as typed.
            Assert.Equal("EA000123456CN", rows[0].GetString("LogisticsNo"));
            // Step 1 adds one to the digits between the letters: 000123456 + 1 = 000123457, with
            // the zeros and the EA and CN letters kept.
            Assert.Equal("EA000123457CN", rows[1].GetString("LogisticsNo"));
        }

        [Fact]
        public void AgreedRefundWithoutRefundItemsIsSavedAsRefunded()
        {
            // a refund of the whole order (no refund item rows) and the seller's 同意退款 on it, uploaded
            int orderId = NewOrder("R-1", "张三");
            Entity refund = new Entity("bill_refundment");
            refund["bill_order_id"] = orderId;
            // The flag and the amount are stored as text.
            refund["needRefundGoods"] = "false";
            refund["refundState"] = (int)RefundStateEnum.WaitSellConfirm;
            refund["refundValue"] = "20";
            int refundId = refund.Insert().GetInt("id");
            Entity operation = new Entity("bill_refundOperation");
            operation["bill_refundment_id"] = refundId;
            int operationId = operation.Insert().GetInt("id");

            // No failure message is passed (null), unlike in the complaint test below.
            new OrderOperate().SaveUploadRs(new Entity("bill_order").FindByKey(orderId), operationId, shopId, "订单店",
                new DataOpeType { Code = "order_selleragreebuyer", Value = 6 }, null, "R-1", new EntityCustom());

            // With no refund item rows, the refund itself is expected to move to RefundSuccess.
            Assert.Equal((int)RefundStateEnum.RefundSuccess, new Entity("bill_refundment").FindByKey(refundId).GetInt("refundState"));
            // The operation is marked as uploaded with isUpload 1.
            Assert.Equal(1, new Entity("bill_refundOperation").FindByKey(operationId).GetInt("isUpload"));
        }

        [Fact]
        public void FailedComplaintCancelOrMessageLeavesTheComplaintAsItWas()
        {
            // a Taobao complaint being answered, whose 撤销投诉 upload comes back with a failure message
            Entity complain = new Entity("bill_complain");
            complain["shopId"] = shopId;
            complain["sysId"] = 1;
            complain["status"] = (int)ComplainStatusEnum.ReplayComplain;
            complain["closed"] = false;
            complain["renrafenUserName"] = "tester";
            // The complaint starts open in ReplayComplain, and its operation starts with isUpload
            // 0.
            int complainId = complain.Insert().GetInt("id");
            Entity operation = new Entity("bill_complainOperation");
            operation["isUpload"] = 0;
            int operationId = operation.Insert().GetInt("id");

            // and so does its 留言 upload
            foreach (string code in new[] { "complain_cancel", "complain_message" })
            {
                // The failure message makes SaveUploadRs throw. Assert.Throws<Exception> requires
                // exactly Exception, not a subclass.
                Assert.Throws<Exception>(() => new ComplainOperate().SaveUploadRs(new Entity("bill_complain").FindByKey(complainId), operationId, shopId, "订单店",
                    new DataOpeType { Code = code }, "投诉已处理", "C-1", new EntityCustom()));

                Entity saved = new Entity("bill_complain").FindByKey(complainId);
                // Neither code may close the complaint or change its status.
                Assert.False(saved.GetBoolean("closed"));
                Assert.Equal((int)ComplainStatusEnum.ReplayComplain, saved.GetInt("status"));
                // A failed upload marks the operation -1. The loop then runs the second code on
                // the same complaint and operation.
                Assert.Equal(-1, new Entity("bill_complainOperation").FindByKey(operationId).GetInt("isUpload"));
            }
        }

        [Fact]
        public void AdvancedPrintSeparatesARowOfTwoOrdersWithoutSender()
        {
            // two orders to one street without a receiver name share one row of 批量发货 (OrderBatchPostPrdForm),
            // and the shop has no sender address
            System.Collections.ArrayList codes = new System.Collections.ArrayList { "A-1", "A-2" };
            foreach (string code in codes)
            {
                // Both receiver names are empty, and NewOrder gives both orders the same street.
                NewOrder(code, "");
            }
            NetShop.Client.LogisticsBillAdvancedPrintForm print = new NetShop.Client.LogisticsBillAdvancedPrintForm(codes, 0);
            // The owner form is built on the same codes and the class's shop.
            print.Owner = new NetShop.Client.OrderBatchPostPrdForm(codes, shopId);
            Func<string, System.Reflection.FieldInfo> field = name => typeof(NetShop.Client.LogisticsBillAdvancedPrintForm)
                .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // 分开打印, then the waybills that 打印 builds first (beginPrintingPage)
            ((System.Windows.Forms.RadioButton)field("robPrintSeparate").GetValue(print)).Checked = true;
            // There is no assertion, so the test passes as long as building the waybills throws
            // nothing. A thrown exception arrives wrapped in TargetInvocationException.
            typeof(NetShop.Client.LogisticsBillAdvancedPrintForm).GetMethod("AddNewLogisticsBills", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(print, null);
        }

        [Fact]
        public void AdvancedPrintWaybillNumbersKeepTheLeadingZeros()
        {
            // two orders printed apart, step 1 and a first waybill number that starts with zeros
            System.Collections.ArrayList codes = new System.Collections.ArrayList { "Z-1", "Z-2" };
            foreach (string code in codes)
            {
                NewOrder(code, "张三");
            }
            NetShop.Client.LogisticsBillAdvancedPrintForm print = new NetShop.Client.LogisticsBillAdvancedPrintForm(codes, 0);
            Func<string, object> field = name => typeof(NetShop.Client.LogisticsBillAdvancedPrintForm)
                .GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(print);
            ((System.Windows.Forms.RadioButton)field("robPrintSeparate")).Checked = true;
            ((System.Windows.Forms.ComboBox)field("cobRude")).SelectedItem = "1";
            ((System.Windows.Forms.Control)field("txtLgstNum")).Text = "SF00120";

            // Step 1 from SF00120 gives SF00121. The first two preview lines are compared, so the
            // zeros must be kept.
            Assert.Equal(new[] { "SF00120", "SF00121" }, ((System.Windows.Forms.TextBox)field("txtCodePrev")).Lines.Take(2));
        }

        [Fact]
        public void DeliveryBillPrintsTheGoodsThatDoNotFitOnOnePage()
        {
            // 打印发货单 of 批量发货 (OrderBatchPostPrdForm.btnPrintSendList_Click) for one order of 40 goods
            System.Collections.ArrayList codes = new System.Collections.ArrayList { "G-1" };
            int orderId = NewOrder("G-1", "张三");
            // 40 goods, each with quantity 1 and totalPrice 10.
            for (int i = 0; i < 40; i++)
            {
                Entity product = new Entity("bill_orderProduct");
                product["bill_order_id"] = orderId;
                product["productName"] = "商品" + i;
                product["nums"] = 1;
                product["totalPrice"] = 10;
                product.Insert();
            }
            NetShop.Client.DeleverBillAdvancePrintForm print = new NetShop.Client.DeleverBillAdvancePrintForm(codes, 1);
            print.Owner = new NetShop.Client.OrderBatchPostPrdForm(codes, shopId);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Load and then ReadLogisticsInfor set up the form's data before any page is drawn.
            typeof(NetShop.Client.DeleverBillAdvancePrintForm).GetMethod("DeleverBillAdvancePrintForm_Load", own).Invoke(print, new object[] { null, EventArgs.Empty });
            typeof(NetShop.Client.DeleverBillAdvancePrintForm).GetMethod("ReadLogisticsInfor", own).Invoke(print, null);
            // the pages of an A4 sheet, drawn as the document asks for them (no printer here)
            System.Drawing.Rectangle a4 = new System.Drawing.Rectangle(0, 0, 827, 1169);
            // 827 by 1169 is an A4 page in hundredths of an inch.
            typeof(NetShop.Client.DeleverBillAdvancePrintForm).GetProperty("DefaultPageSettingsBound", own).SetValue(print, a4);
            System.Reflection.MethodInfo printPage = typeof(NetShop.Client.DeleverBillAdvancePrintForm).GetMethod("pDoc_PrintPage", own);
            int pages = 0;
            // The bitmap gives the handler a Graphics to draw on.
            using (System.Drawing.Bitmap sheet = new System.Drawing.Bitmap(a4.Width, a4.Height))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(sheet))
            {
                System.Drawing.Printing.PrintPageEventArgs page;
                do
                {
                    // Each page gets new event args, and the handler sets HasMorePages when goods
                    // remain.
                    page = new System.Drawing.Printing.PrintPageEventArgs(graphics, a4, a4, null);
                    printPage.Invoke(print, new object[] { null, page });
                    pages++;
                } while (page.HasMorePages && pages < 10);
            }

            // 40 rows at about 19 a page need 3 pages (19, 19, 2), and 2 is also accepted.
            Assert.InRange(pages, 2, 3); // about 19 rows of goods a page, and the print ends
        }

        [Fact]
        public void LogisticsBillPrintLoadsTheTemplateOfItsSavedCarrier()
        {
            // two shown courier templates of the user's own, each with a field, and a waybill saved with the second carrier
            string[] carriers = { "申通", "圆通" };
            for (int i = 0; i < carriers.Length; i++)
            {
                Entity template = new Entity("sys_shipTemplate");
                // Template ids 10 and 11 carry carrier ids 100 and 101, and each has one 收件人姓名
                // label.
                template["id"] = 10 + i;
                template["shipCompanyName"] = carriers[i];
                template["shipCompanyId"] = 100 + i;
                template["width"] = "200";
                template["height"] = "100";
                template["isBase"] = 0;
                template["show"] = true;
                template.Insert();
                Entity lable = new Entity("sys_shipTemplateLable");
                lable["id"] = 10 + i;
                lable["sys_shipTemplate_id"] = 10 + i;
                lable["name"] = "收件人姓名";
                lable.Insert();
            }
            Entity bill = new Entity("bill_logistics");
            bill["receiverName"] = "张三";
            // The waybill is saved with carrier 101, which belongs to the second template.
            bill["shipCompanyId"] = 101;
            bill["shipCompanyName"] = "圆通";
            int billId = bill.Insert().GetInt("id");

            // 打印快递单 of the waybill, as it opens
            NetShop.Client.LogisticsBillPrintForm print = new NetShop.Client.LogisticsBillPrintForm(billId, 101, "圆通");
            // Load is expected to choose the template by the carrier id given to the constructor.
            typeof(NetShop.Client.LogisticsBillPrintForm).GetMethod("LogisticsBillPrintForm_Load", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(print, new object[] { null, EventArgs.Empty });

            // Carrier 101 leads to template 11. The boxed tmpId is compared with the int 11.
            Assert.Equal(11, typeof(NetShop.Client.LogisticsBillPrintForm).GetField("tmpId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(print));
        }

        [Fact]
        public void ExpressAndDeliveryPrintAsksForTheNumberStepBeforeItPrints()
        {
            // two orders to different receivers, a shown 申通 template of the user's own (新建 keeps it as Report/申通.grf)
            int first = NewOrder("W-1", "张三");
            int second = NewOrder("W-2", "李四");
            Entity template = new Entity("sys_shipTemplate");
            template["id"] = 30;
            template["shipCompanyName"] = "申通";
            template["isBase"] = 0;
            template["show"] = true;
            template["del"] = 0;
            // Template 30 is a shown template of the user's own, named like the report copied
            // below.
            template.Insert();
            // A copy of 快递单.grf is saved as 申通.grf under the program's Report folder, and the
            // finally block deletes it.
            string report = AppConfig.CurrentDomainDirectory + "Report";
            Directory.CreateDirectory(report);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "快递单.grf"), Path.Combine(report, "申通.grf"), true);
            // the form's message boxes are closed as a user would
            int boxes = 0;
            // A WinForms Timer ticks on the UI thread while a modal message box pumps messages, so
            // it can close the box and let the click return.
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 200 };
            ok.Tick += delegate
            {
                // ToList copies the list first, because closing a form changes OpenForms.
                foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes++;
                    box.Close();
                }
            };
            ok.Start();
            try
            {
                // 套打 (OrderListUCL.tsPrintLogisticsAndDelivery_Click): a printer and the first waybill number, no 运单号规则 chosen
                NetShop.OrderCommon.DeliveryAndLogisticsPrintForm print = new NetShop.OrderCommon.DeliveryAndLogisticsPrintForm(1, shopId, new List<int> { first, second });
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                Func<string, object> field = name => print.GetType().GetField(name, own).GetValue(print);
                Action<string> click = name => print.GetType().GetMethod(name, own).Invoke(print, new object[] { null, EventArgs.Empty });
                // Show creates the form's handles so that its controls work as on screen.
                print.Show();
                ((System.Windows.Forms.Control)field("txtLogisticsPrinter")).Text = "快递打印机";
                ((System.Windows.Forms.Control)field("txtLgstNum")).Text = "3300001";
                // With no step chosen, this first click is expected to stop after one message.
                click("btnPrintLogistics_Click");

                // the waybills wait for the step, which the second number needs
                Assert.Equal(1, boxes);
                // Delivery print stays disabled until the waybills have printed.
                Assert.False(((System.Windows.Forms.Control)field("btnPrintDelivery")).Enabled);

                // step 1, 打印快递单, then the numbers 打印发货单 writes (SaveOrderInfo)
                ((System.Windows.Forms.ComboBox)field("cobRude")).SelectedItem = "1";
                // With step 1 chosen, the waybills print and delivery print becomes enabled.
                click("btnPrintLogistics_Click");
                Assert.True(((System.Windows.Forms.Control)field("btnPrintDelivery")).Enabled);
                print.GetType().GetMethod("SaveOrderInfo", own).Invoke(print, null);
                Assert.Equal("3300001", new Entity("bill_order").FindByKey(first).GetString("logisticsNo"));
                // The second order gets 3300001 + 1 = 3300002.
                Assert.Equal("3300002", new Entity("bill_order").FindByKey(second).GetString("logisticsNo"));
                print.Dispose();
            }
            finally
            {
                // The timer stops and the copied report is removed even when an assertion fails.
                ok.Stop();
                File.Delete(Path.Combine(report, "申通.grf"));
            }
        }

        [Fact]
        public void BatchWaybillEditWithoutANumberReportsEveryOrderAsFailed()
        {
            // BatchEditBillForm for 快递单号 with a courier template of the user's own on two orders to different
            // buyers, 预览 without a waybill number
            Entity template = new Entity("sys_shipTemplate");
            template["shipCompanyName"] = "测试快递";
            template["isBase"] = 0;
            template["show"] = true;
            template["del"] = 0;
            template.Insert();
            List<EntityCustom> rows = new List<EntityCustom>();
            foreach (string buyer in new[] { "张三", "李四" })
            {
                EntityCustom row = new EntityCustom();
                // Each row carries a saved order's id and code, so failures can be reported by id.
                row["id"] = NewOrder("B-" + buyer, buyer);
                row["orderCode"] = "B-" + buyer;
                row["buyernick"] = buyer;
                row["receivername"] = buyer;
                row["buyeraddress"] = "人民路1号";
                rows.Add(row);
            }
            // The form opens for the LogisticsNo edit with no number typed.
            NetShop.OrderCommon.BatchEditBillForm edit = new NetShop.OrderCommon.BatchEditBillForm(rows, BatchBillEditTypeEnum.LogisticsNo);
            // Invoke writes the two out values back into this array: args[0] holds the message and
            // args[1] the failed ids.
            object[] args = { null, null };
            typeof(NetShop.OrderCommon.BatchEditBillForm).GetMethod("TrySave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(edit, args);

            // nothing is left to save, and the form says why
            Assert.Equal(rows.Select(r => r.GetInt("id")), (List<int>)args[1]);
            // The message must not be empty.
            Assert.False(string.IsNullOrEmpty((string)args[0]));
        }

        [Fact]
        public void OrdersLogisticsPrintPrintsTheReceiverOfEachBill()
        {
            // orders to two receivers and a shown courier template of the user's own, whose report shows the receiver
            int first = NewOrder("H-1", "张三");
            int second = NewOrder("H-2", "李四");
            Entity template = new Entity("sys_shipTemplate");
            template["id"] = 40;
            template["shipCompanyName"] = "圆通";
            template["isBase"] = 0;
            template["show"] = true;
            template["del"] = 0;
            template.Insert();
            NetShop.Client.OrdersLogisticsPrintForm print = new NetShop.Client.OrdersLogisticsPrintForm(SysInfoEnum.Taobao);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // orderIds is one string of ids joined by commas.
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("orderIds", own).SetValue(print, first + "," + second);
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetMethod("OrdersLogisticsPrintForm_Load", own).Invoke(print, new object[] { null, EventArgs.Empty });
            // Report is the form's own report, loaded by Load. The receiver field and box are
            // added to it as in the first print test.
            grproLib.GridppReport report = (grproLib.GridppReport)typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("Report", own).GetValue(print);
            report.DetailGrid.Recordset.AddField("receiverName", grproLib.GRFieldType.grftString);
            foreach (grproLib.IGRGroup group in report.DetailGrid.Groups)
            {
                grproLib.IGRFieldBox box = group.Header.Controls.Add(grproLib.GRControlType.grctFieldBox).AsFieldBox;
                box.Name = "收货人";
                box.DataField = "receiverName";
            }
            ((System.Windows.Forms.Control)typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("tbBatchPost", own).GetValue(print)).Text = "王五";
            // 打印, 横向打印 as the form opens
            string printOut = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintOut")).FullName;
            DateTime before = DateTime.Now.AddSeconds(-1);
            // The print is expected to land in PrintOut, which is read as in the first print test.
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetMethod("btnPrint_Click", own).Invoke(print, new object[] { null, EventArgs.Empty });

            string printed = File.ReadAllText(Directory.GetFiles(printOut).Select(f => new FileInfo(f))
                .Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName);
            // The form opens set to landscape, so Landscape must appear in the output.
            Assert.Contains("Landscape", printed);
            // Two receivers give two bills, each printed with its own receiver.
            Assert.Contains("收货人 (0,0): 张三", printed);
            Assert.Contains("收货人 (0,0): 李四", printed);
        }

        [Fact]
        public void OrdersLogisticsPrintStopsWhenItsBillCannotBeBuilt()
        {
            // two orders to one receiver (one combined bill) and a shown courier template of the user's own
            int first = NewOrder("G-1", "张三");
            // The receiver is the same as the first order's, so both orders go on one combined
            // bill.
            int second = NewOrder("G-2", "张三");
            Entity template = new Entity("sys_shipTemplate");
            template["id"] = 40;
            template["shipCompanyName"] = "圆通";
            template["isBase"] = 0;
            template["show"] = true;
            template["del"] = 0;
            template.Insert();
            NetShop.Client.OrdersLogisticsPrintForm print = new NetShop.Client.OrdersLogisticsPrintForm(SysInfoEnum.Taobao);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("orderIds", own).SetValue(print, first + "," + second);
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetMethod("OrdersLogisticsPrintForm_Load", own).Invoke(print, new object[] { null, EventArgs.Empty });
            ((System.Windows.Forms.Control)typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("tbBatchPost", own).GetValue(print)).Text = "李四";
            // the second order is gone (its rows deleted) before 打印, so the bill's rows fail; the message is closed as a user would
            new Entity("bill_order").DeleteByKey(second);
            int boxes = 0;
            System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 200 };
            ok.Tick += delegate
            {
                foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes++;
                    box.Close();
                }
            };
            string printOut = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintOut")).FullName;
            // File count before printing. An equal count afterwards means nothing was printed.
            int printed = Directory.GetFiles(printOut).Length;
            ok.Start();
            // No form is shown here; the timer ticks while the message box pumps messages.
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetMethod("btnPrint_Click", own).Invoke(print, new object[] { null, EventArgs.Empty });
            ok.Stop();

            // Exactly one message appears, and then the print stops.
            Assert.Equal(1, boxes);
            Assert.Equal(printed, Directory.GetFiles(printOut).Length);
        }

        [Fact]
        public void OrdersLogisticsPrintTakesTheStaticTextOfTheChosenTemplate()
        {
            // two shown courier templates of the user's own, the second with its 直接打印1 text, and an order
            int orderId = NewOrder("P-1", "张三");
            string[] carriers = { "圆通", "申通" };
            for (int i = 0; i < carriers.Length; i++)
            {
                Entity template = new Entity("sys_shipTemplate");
                // Templates get ids 40 and 41. The 直接打印1 label with remark 易碎品 belongs to 41 only.
                template["id"] = 40 + i;
                template["shipCompanyName"] = carriers[i];
                template["isBase"] = 0;
                template["show"] = true;
                template["del"] = 0;
                template.Insert();
            }
            Entity lable = new Entity("sys_shipTemplateLable");
            lable["id"] = 41;
            lable["sys_shipTemplate_id"] = 41;
            lable["name"] = "直接打印1";
            lable["remark"] = "易碎品";
            lable.Insert();

            // the form opens on the order (BindGrid's orderIds), 申通 is chosen, then the rows 打印 and 预览 print
            NetShop.Client.OrdersLogisticsPrintForm print = new NetShop.Client.OrdersLogisticsPrintForm(SysInfoEnum.Taobao);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("orderIds", own).SetValue(print, orderId.ToString());
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetMethod("OrdersLogisticsPrintForm_Load", own).Invoke(print, new object[] { null, EventArgs.Empty });
            ((System.Windows.Forms.ComboBox)typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("cobTmpList", own).GetValue(print)).SelectedValue = 41;
            // SelectedValue 41 picks 申通, and SaveDataToTempDataTable then fills billDetaiDt from
            // the chosen template.
            typeof(NetShop.Client.OrdersLogisticsPrintForm).GetMethod("SaveDataToTempDataTable", own).Invoke(print, null);

            DataTable rows = (DataTable)typeof(NetShop.Client.OrdersLogisticsPrintForm).GetField("billDetaiDt", own).GetValue(print);
            // The label's remark is expected in staticInfo1 of the first row.
            Assert.Equal("易碎品", rows.Rows[0]["staticInfo1"]);
        }
    }
}
