using System;
using System.Collections.Generic;
using System.Data;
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
        private readonly int shopId;

        public TaskTests()
        {
            TestDatabase.Build();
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
            DownloadTaskDTO dto = new DownloadTaskDTO();
            dto.DownloadType = ContentTypeEnum.Product;
            dto.DownloadShopID = shopId;
            dto.DownloadShopName = "茶叶小铺";
            dto.DownloadShopSysID = (int)SysInfoEnum.Taobao;
            dto.DownloadName = "下载出售中的商品";
            dto.DownloadProductDTO = new DownloadProductDTO { ProductStatus = "1" };

            Assert.Null(new DownloadTaskController().SaveDownLoadTask(new List<DownloadTaskDTO> { dto }));

            IList<EntityCustom> waiting = new NetShop.Synch.DownloadAndUploadTaskControllerService().GetDownloadTasksCanDownload(shopId.ToString());
            Assert.Single(waiting);
            Assert.Equal(shopId, waiting[0].GetInt("shopId"));
            Assert.Equal((int)DownloadStateEnum.Wait, waiting[0].GetInt("downloadState"));
            NetShop.Synch.DownloadTaskDTO condition = new NetShop.Synch.DownloadTaskService().GetConditionByTaskId(waiting[0].GetInt("id"), ContentTypeEnum.Product);
            Assert.Equal("1", condition.DownloadProductDTO.ProductStatus);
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
            UplaodTypeDTO products = new UplaodTypeDTO();
            products.ContentType = ContentTypeEnum.Product;
            products.ListDataOpeType = DataOpeTypeGetter.GetList(ContentTypeEnum.Product, OpeTypeEnum.Upload);
            IList<WaitUploadDataDTO> waiting = controller.SelectUploadData(new List<UplaodTypeDTO> { products }, controller.GetShopList(), null);
            Assert.Single(waiting);
            controller.ExcCode = "save";
            controller.BeginExc(new object[] { waiting });
            Assert.True(controller.ExcResult.ExcSuc);

            DataTable tasks;
            new UploadTaskListController().OnBindingGrid(new UploadTaskListDTO { UploadState = NodeUploadStateEnum.Uploading }, out tasks);
            Assert.Equal(1, tasks.Rows.Count);
            Assert.Equal(itemId, Convert.ToInt32(tasks.Rows[0]["uploadEntityId"]));
            Assert.Equal("西湖龙井 250克", tasks.Rows[0]["dataName"]);
            Assert.Equal("product_update", tasks.Rows[0]["dataOperateCode"]);
            Assert.Equal(shopId, Convert.ToInt32(tasks.Rows[0]["shopId"]));
        }
    }
}
