/*
 * Checks that download and upload tasks made through the client's controllers and forms are the
 * ones the worker and the task lists then read. The constructor builds the database, logs in as
 * tasktest and inserts one Taobao shop owned by that user, and every test uses its id. Dispose
 * closes all pooled SQL CE connections, so none outlives a test. Several tests reach private form
 * fields and handlers by reflection. Two first load the shipped sys_enumItem rows from a
 * pipe-separated file, because the condition controls list those states.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DataUtil;
using NetShop.Client.Controller;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using NetShopEngine;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>
    /// Download and upload tasks: created through the client's controllers, read as the worker and the
    /// task list read them, on the program's database made from UpdateSql.
    /// </summary>
    [Collection("Configured database")]
    public class TaskTests : IDisposable
    {
        /// <summary>
        /// Id of the Taobao shop the constructor inserts. xUnit makes a new instance for each test,
        /// so each test has its own.
        /// </summary>
        private readonly int shopId;

        public TaskTests()
        {
            // Runs before any row is inserted. The Collection attribute keeps these tests from
            // running in parallel with other tests of that collection.
            TestDatabase.Build();
            // The logged-in user tasktest is the same name stored as the owner of the shop below
            // and of the items in later tests.
            LoginOnLine.CurLoginUser = new LoginUser("tasktest", "", "", "", "");
            Entity shop = new Entity("sys_shop");
            shop["name"] = "茶叶小铺";
            shop["sysId"] = (int)SysInfoEnum.Taobao;
            shop["isDelete"] = 0;
            shop["renrafenUserName"] = "tasktest";
            shopId = shop.Insert().GetInt("id");
        }

        public void Dispose()
        {
            SqlCeConnectionPool.CloseAllConnection();
        }

        [Fact]
        public void DownloadTaskSavedByTheClient_IsAWaitingTaskOfItsShopForTheWorker()
        {
            // Filled as for a product download of this shop, with ProductStatus "1" as the only
            // condition.
            DownloadTaskDTO dto = new DownloadTaskDTO();
            dto.DownloadType = ContentTypeEnum.Product;
            dto.DownloadShopID = shopId;
            dto.DownloadShopName = "茶叶小铺";
            dto.DownloadShopSysID = (int)SysInfoEnum.Taobao;
            dto.DownloadName = "下载出售中的商品";
            dto.DownloadProductDTO = new DownloadProductDTO { ProductStatus = "1" };

            // The test requires SaveDownLoadTask to return null for this one-task list.
            Assert.Null(new DownloadTaskController().SaveDownLoadTask(new List<DownloadTaskDTO> { dto }));

            // The worker's query takes the shop id as a string and must return just this task, in
            // state Wait.
            IList<EntityCustom> waiting = new NetShop.Synch.DownloadAndUploadTaskControllerService().GetDownloadTasksCanDownload(shopId.ToString());
            Assert.Single(waiting);
            Assert.Equal(shopId, waiting[0].GetInt("shopId"));
            Assert.Equal((int)DownloadStateEnum.Wait, waiting[0].GetInt("downloadState"));
            // Read back by task id and content type, which proves the DTO's ProductStatus was
            // stored with the task.
            NetShop.Synch.DownloadTaskDTO condition = new NetShop.Synch.DownloadTaskService().GetConditionByTaskId(waiting[0].GetInt("id"), ContentTypeEnum.Product);
            Assert.Equal("1", condition.DownloadProductDTO.ProductStatus);
        }

        [Fact]
        public void EachChoiceOfTheDownloadForm_GivesATaskOfItsTagsNumber_ThatTheWorkerCanRun()
        {
            // the six choices of 下载 ▸ 新建, with the Tags the form gives them, and their condition
            // controls as the form makes them (ConditionUCLFactory) for the Taobao shop
            // (the product and order controls list the states of the shipped base data's sys_enumItem)
            string[] rows = System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorStandIn/BaseData/sys_enumItem.txt"));
            // The first line holds the column names. Each later line is split on '|' and its
            // values go to the columns in order, so a line with more values than columns would
            // throw on columns[c].
            string[] columns = rows[0].Split('|');
            for (int r = 1; r < rows.Length; r++)
            {
                string[] values = rows[r].Split('|');
                Entity item = new Entity("sys_enumItem");
                for (int c = 0; c < values.Length; c++)
                {
                    item[columns[c]] = values[c];
                }
                // One sys_enumItem row per line, with every value inserted as a string.
                item.Insert();
            }
            using (NetShop.Client.DownloadTaskForm form = new NetShop.Client.DownloadTaskForm())
            {
                // panelDownloadType is private, so it is read by reflection. Its radio buttons are
                // the form's download choices.
                Control choices = (Control)typeof(NetShop.Client.DownloadTaskForm).GetField("panelDownloadType", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // ConditionUCLFactory is found by name in the form's assembly. GetConditionUCL is
                // invoked below with a null target, as a static method.
                MethodInfo conditionFor = typeof(NetShop.Client.DownloadTaskForm).Assembly.GetType("NetShop.Client.ConditionUCLFactory").GetMethod("GetConditionUCL");
                List<int> tags = new List<int>();
                foreach (Control choice in choices.Controls)
                {
                    // Other controls on the panel are skipped; only radio buttons count as
                    // choices.
                    if (!(choice is RadioButton))
                    {
                        continue;
                    }
                    // The Tag is unboxed as an int, so a choice whose Tag is not an int would
                    // throw here.
                    int tag = (int)choice.Tag;
                    tags.Add(tag);
                    // The tag is turned into a content type, and the condition control for that
                    // type is made for this Taobao shop.
                    NetShop.Client.BaseConditionUCL condition = (NetShop.Client.BaseConditionUCL)conditionFor.Invoke(null,
                        new object[] { ContentTypeGetter.GetContentType(tag), shopId, (int)SysInfoEnum.Taobao });
                    ContentTypeEnum type = condition.GetConditions().DownloadType;
                    // The control's conditions must report the same content type as the choice's
                    // tag, and a Taobao downloader must exist for that type.
                    Assert.Equal(tag, (int)type);
                    Assert.NotNull(NetShop.Synch.ApiDownloadFactory.GetApiDownload(type, SysInfoEnum.Taobao));
                }
                // Exactly six radio buttons, so adding or removing a choice changes this count.
                Assert.Equal(6, tags.Count);
            }
        }

        [Fact]
        public void UploadTaskOfAnEditedProduct_IsListedWithTheProduct()
        {
            // the product-update operation of the base data (sys_dataOpeType), and a product edited in the list
            Entity opeType = new Entity("sys_dataOpeType");
            opeType["id"] = 4;
            opeType["contentType"] = (int)ContentTypeEnum.Product;
            opeType["opeType"] = (int)OpeTypeEnum.Upload;
            opeType["value"] = 4;
            opeType["code"] = "product_update";
            opeType["name"] = "编辑";
            opeType["sequence"] = 2;
            opeType["del"] = 0;
            opeType.Insert();
            Entity item = new Entity("sp_item");
            item["shopId"] = shopId;
            item["name"] = "西湖龙井 250克";
            item["onlineKey"] = "1001";
            item["nums"] = 12;
            item["del"] = 0;
            item["renrafenUserName"] = "tasktest";
            int itemId = item.Insert().GetInt("id");
            // An edit of item 1001 not yet uploaded (isupload 0). This is what makes the item wait
            // for upload.
            Entity edit = new Entity("sp_listOperation");
            edit["itemId"] = itemId;
            edit["shopId"] = shopId;
            edit["onlineKey"] = "1001";
            edit["operationType"] = 4;
            edit["isupload"] = 0;
            edit["modifyTime"] = DateTime.Now;
            edit.Insert();

            // as UploadTaskForm: the data waiting for upload, then 立即上传 saves a task for each
            UploadTaskController controller = new UploadTaskController();
            // The operation types are read from the table just written, so the selection includes
            // product_update.
            UplaodTypeDTO products = new UplaodTypeDTO();
            products.ContentType = ContentTypeEnum.Product;
            products.ListDataOpeType = DataOpeTypeGetter.GetList(ContentTypeEnum.Product, OpeTypeEnum.Upload);
            // Selects over every shop the controller lists, with null as the last argument, and
            // must yield this one item.
            IList<WaitUploadDataDTO> waiting = controller.SelectUploadData(new List<UplaodTypeDTO> { products }, controller.GetShopList(), null);
            Assert.Single(waiting);
            // The save operation gets the waiting list as its only argument.
            controller.ExcCode = "save";
            controller.BeginExc(new object[] { waiting });
            Assert.True(controller.ExcResult.ExcSuc);

            DataTable tasks;
            // The task list filtered to Uploading must show one row carrying the item's id, its
            // name, the operation code and the shop.
            new UploadTaskListController().OnBindingGrid(new UploadTaskListDTO { UploadState = NodeUploadStateEnum.Uploading }, out tasks);
            Assert.Equal(1, tasks.Rows.Count);
            // Converted because the test does not rely on the column's type as the query returns
            // it.
            Assert.Equal(itemId, Convert.ToInt32(tasks.Rows[0]["uploadEntityId"]));
            Assert.Equal("西湖龙井 250克", tasks.Rows[0]["dataName"]);
            Assert.Equal("product_update", tasks.Rows[0]["dataOperateCode"]);
            Assert.Equal(shopId, Convert.ToInt32(tasks.Rows[0]["shopId"]));
        }

        [Fact]
        public void DownloadFormOfAnAccountWithNoShop_TakesTheOrderChoice()
        {
            // 下载 ▸ 新建 before any shop is made: choosing 订单 leaves the form standing
            LoginOnLine.CurLoginUser = new LoginUser("noshop", "", "", "", "");
            using (NetShop.Client.DownloadTaskForm form = new NetShop.Client.DownloadTaskForm())
            {
                // rdoOrder is private and read by reflection. Setting Checked raises its
                // CheckedChanged handling, which must not throw for a user with no shop.
                RadioButton order = (RadioButton)typeof(NetShop.Client.DownloadTaskForm).GetField("rdoOrder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                order.Checked = true;
                // The choice must still be checked after the form's handlers ran.
                Assert.True(order.Checked);
            }
        }

        [Fact]
        public void OrderDownloadTaskShownAgain_KeepsItsEndDate()
        {
            // the order states of the shipped base data's sys_enumItem, as in the test above
            string[] rows = System.IO.File.ReadAllLines(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorStandIn/BaseData/sys_enumItem.txt"));
            string[] columns = rows[0].Split('|');
            for (int r = 1; r < rows.Length; r++)
            {
                string[] values = rows[r].Split('|');
                Entity item = new Entity("sys_enumItem");
                for (int c = 0; c < values.Length; c++)
                {
                    item[columns[c]] = values[c];
                }
                item.Insert();
            }
            // 下载 ▸ 新建 ▸ 订单 for the Taobao shop with its default dates, then the task shown again
            // from the form's list (DownloadTaskForm) and its condition read again
            NetShop.Client.OrderConditionUCL condition = new NetShop.Client.OrderConditionUCL((int)SysInfoEnum.Taobao);
            DownloadTaskDTO task = condition.GetConditions();
            // The end date text is captured before the task is displayed again.
            string endTime = task.DownloadOrderDTO.EndTime;
            // Writes the task's conditions back into the control, with true as the second
            // argument.
            condition.DisplayCondition(task, true);

            // Reading the conditions again must give the same end date text, so displaying a task
            // does not move its end date.
            Assert.Equal(endTime, condition.GetConditions().DownloadOrderDTO.EndTime);
        }

        [Fact]
        public void UploadButtonOfTheUploadForm_KeepsAnEditedProductOfAnAmazonShop()
        {
            // an Amazon shop beside the Taobao one, the product-update operation, and a product of
            // the Amazon shop edited in the list
            Entity amazon = new Entity("sys_shop");
            amazon["name"] = "卓越小铺";
            amazon["sysId"] = (int)SysInfoEnum.Amazon;
            amazon["isDelete"] = 0;
            amazon["renrafenUserName"] = "tasktest";
            int amazonShopId = amazon.Insert().GetInt("id");
            // The same product_update operation row the edit below refers to through operationType
            // 4.
            Entity opeType = new Entity("sys_dataOpeType");
            opeType["id"] = 4;
            opeType["contentType"] = (int)ContentTypeEnum.Product;
            opeType["opeType"] = (int)OpeTypeEnum.Upload;
            opeType["value"] = 4;
            opeType["code"] = "product_update";
            opeType["name"] = "编辑";
            opeType["sequence"] = 2;
            opeType["del"] = 0;
            opeType.Insert();
            Entity item = new Entity("sp_item");
            item["shopId"] = amazonShopId;
            item["name"] = "普洱茶饼 357克";
            item["onlineKey"] = "B00X";
            item["nums"] = 5;
            item["del"] = 0;
            item["renrafenUserName"] = "tasktest";
            int itemId = item.Insert().GetInt("id");
            // The pending edit belongs to the Amazon shop. The form must therefore list items of
            // shops on a platform other than Taobao.
            Entity edit = new Entity("sp_listOperation");
            edit["itemId"] = itemId;
            edit["shopId"] = amazonShopId;
            edit["onlineKey"] = "B00X";
            edit["operationType"] = 4;
            edit["isupload"] = 0;
            edit["modifyTime"] = DateTime.Now;
            edit.Insert();

            // 立即上传 of the upload form (all shops, new and edited products) lists what it may upload
            using (NetShop.Client.UploadTaskForm form = new NetShop.Client.UploadTaskForm(false))
            {
                // The private click handler is invoked by reflection with the form as sender, as a
                // click on 立即上传 would call it.
                typeof(NetShop.Client.UploadTaskForm).GetMethod("btnUpload_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { form, EventArgs.Empty });
                DataGridView grid = (DataGridView)typeof(NetShop.Client.UploadTaskForm).GetField("dgvUploadData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // One row, whose Tag is the WaitUploadDataDTO of the edited Amazon item.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(itemId, ((WaitUploadDataDTO)grid.Rows[0].Tag).UploadEntityId);
            }
        }
    }
}
