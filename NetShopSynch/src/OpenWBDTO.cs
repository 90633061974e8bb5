/*
 * Holds a plain shop/task record type, and the step that uploads order shipment or
 * invoice-confirmation feeds to Amazon Marketplace Web Service for one upload task. Begin loads
 * the task's orders and rows. It either submits them and stores the returned feed submission id on
 * the task, or reuses an id already stored. FeedSubmissionResultList collects status results, and
 * FeedSubmissionResult then fetches each processing report into a memory stream held in
 * dicResultSubmit. GetSubmissionResult parses that report and updates bill_order,
 * bill_orderproduct and the upload rows. UpdateInvoice then queues an invoice upload task for
 * shipped orders that need one. The instance fields carry the lists and dictionaries filled in
 * Begin to these later steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetShop.OperateUtil;
using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Synch
{
   /// <summary>
   /// Plain carrier of a shop, content type, task name, priority and system id, with no behaviour
   /// of its own.
   /// </summary>
   public class OpenWBDTO
    {
        public int ShopId { get; set; }

        public string ShopName { get; set; }

        public int ContentType { get; set; }

        public string TaskName { get; set; }

        public int Priority { get; set; }

        public int SysId { get; set; }
    }
   /// <summary>
   /// Implements IAmazonApiUpload for orders; isInvoice switches both the submission and the
   /// failure messages between shipping and invoice confirmation.
   /// </summary>
   public class AmazonApiUploadOfOrder : IAmazonApiUpload
   {
       /// <summary>
       /// The task's sys_uploadTaskDetail row, whose uploadState, feedSubmissionId and time fields
       /// are updated as the feed moves on.
       /// </summary>
       private Entity entityUploadTask;
       /// <summary>
       /// The task's detail rows: set to uploadState 6 after submission, and to 4 when a report
       /// error carries no AdditionalInfo.
       /// </summary>
       private IList<Entity> entUploadTaskDetailListList;
       /// <summary>
       /// Submission ids returned by Submit are the keys; only the keys are read in this class.
       /// </summary>
       private Dictionary<string, ProductMessageType> dicfeedSubmissionInfo = new Dictionary<string, ProductMessageType>();
       /// <summary>
       /// Status results added by either FeedSubmissionResultList overload and walked by
       /// FeedSubmissionResult.
       /// </summary>
       private IList<MarketplaceWebService.Model.GetFeedSubmissionListResult> feedSubmissionListResultList = new List<MarketplaceWebService.Model.GetFeedSubmissionListResult>();
       /// <summary>
       /// Report streams keyed by submission id. GetResultRequest adds to it and
       /// GetSubmissionResult reads it.
       /// </summary>
       private Dictionary<string, System.IO.Stream> dicResultSubmit = new Dictionary<string, System.IO.Stream>();
       /// <summary>
       /// Orders of the task; GetSubmissionResult removes those a report names as failed.
       /// </summary>
       private List<Common.AmazonApiUploadOfOrderDTO> uploadOfOrderDTOList = new List<Common.AmazonApiUploadOfOrderDTO>();
       /// <summary>
       /// Holds the key last polled; the three-argument overload and GetSubmissionResult use their
       /// own parameter of the same name instead.
       /// </summary>
       private string feedSubmissionId = String.Empty;
       /// <summary>
       /// Shipped bill_order ids that have an invoice requirement, each kept once, later passed to
       /// UpdateInvoice.
       /// </summary>
       private List<string> ids = new List<string>();
       private bool isInvoice = false;

       public IUploadTask UploadTask { get; set; }

       public void Begin()
       {
           // Only the exact code order_invoice switches to invoice mode; any other code uploads
           // shipments.
           if (UploadTask.DataOperateCode == "order_invoice")
           {
               isInvoice = true;
           }
           AmazonUploadService ups = new AmazonUploadService();
           // With no positive TaskId the fields keep their initial values, so uploadOfOrderDTOList
           // stays an empty, non-null list.
           if (UploadTask != null && UploadTask.TaskId > 0)
           {
               // A null list from this call sends Begin to the final else branch, which throws the
               // shipping or invoice failure message.
               uploadOfOrderDTOList = ups.GetUploadOfOrderDTO(UploadTask.TaskId);

               entityUploadTask = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);
               entUploadTaskDetailListList = ups.GetentUploadTaskDetailListList(UploadTask.TaskId);
           }
           // The token's MerchantId and MarketplaceId are copied into every status and report
           // request built below.
           NetShop.Amazon.AmazonToken amazonToken = AmazonTokenBuilderFactory.BuilderAmazonToken(UploadTask.Shop);
           if (uploadOfOrderDTOList != null)
           {

               NetShop.Amazon.ProductBiz products = new NetShop.Amazon.ProductBiz();
               NetShop.Amazon.AmazonProductClient amazonClient = new NetShop.Amazon.AmazonProductClient();

               // A stored feedSubmissionId of 0 means nothing has been submitted yet. A non-zero
               // id skips Submit and queries that id once, with no polling loop.
               if (UploadTask.UploadTaskEntity.GetInt("feedSubmissionId") == 0)
               {
                   // All orders are sent in one Submit call, and the returned submission ids come
                   // back as dictionary keys.
                   dicfeedSubmissionInfo = products.Submit(uploadOfOrderDTOList, amazonToken, isInvoice);
                   // One operate record is written per order, each with the same request name.
                   foreach (Common.AmazonApiUploadOfOrderDTO dto in uploadOfOrderDTOList)
                   {
                       Common.OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, Common.OperateRecordOpt.UserOperateEnum.提交订单的处理状态请求, "SubmitFeedRequest"); 
                   }
                   if (dicfeedSubmissionInfo != null)
                   {
                       if (dicfeedSubmissionInfo.Keys.Count > 0)
                       {
                           // Each key overwrites feedSubmissionId on the same task row, so with
                           // several keys the row keeps the last one.
                           foreach (string key in dicfeedSubmissionInfo.Keys)
                           {
                               entityUploadTask["uploadState"] = 6;
                               entityUploadTask["feedSubmissionId"] = key;
                               entityUploadTask["stateChangeTime"] = DateTime.Now;
                               entityUploadTask["modifyTime"] = DateTime.Now;
                               entityUploadTask.UpdateByKey();
                           }
                           if (entUploadTaskDetailListList != null && entUploadTaskDetailListList.Count > 0)
                           {
                               foreach (Entity item in entUploadTaskDetailListList)
                               {
                                   item["uploadState"] = 6;
                                   item["stateChangeTime"] = DateTime.Now;
                                   item["modifyTime"] = DateTime.Now;
                                   item.UpdateByKey();
                               }
                           }
                       }
                       // Polls every returned id. If the task was stopped, nothing is added, the
                       // report step is skipped and Begin returns without an error.
                       FeedSubmissionResultList(amazonClient, amazonToken); 
                       if (feedSubmissionListResultList !=null && feedSubmissionListResultList.Count >0)
                       {
                           FeedSubmissionResult(amazonClient, amazonToken);
                           return;
                       }
                   }
                   else
                   {
                       // Only a null dictionary from Submit is raised as an exception here. An
                       // empty one falls through to polling with nothing to poll, and Begin
                       // returns quietly.
                       throw new Exception("提交卓越接口失败");
                   }
               }
               else
               {
                   // The stored id is read as an int and turned back into a string for the status
                   // request.
                   FeedSubmissionResultList(amazonClient, amazonToken, UploadTask.UploadTaskEntity.GetInt("feedSubmissionId").ToString());
                   if (feedSubmissionListResultList != null && feedSubmissionListResultList.Count > 0)
                   {
                       FeedSubmissionResult(amazonClient, amazonToken);
                       return;
                   }
               }
           }
           else
           {
               // Reached only when the order list is null; the message depends on invoice or
               // shipping mode.
               if (isInvoice)
               {
                   throw new Exception("确认发票失败");
               }
               else
               {
                   throw new Exception("发货失败");
               }

           }
       }

       /// <summary>
       /// For each submission id it waits 60 seconds, queries the status, and repeats until the
       /// first returned info says _DONE_. Example: a feed that is done on the third query takes
       /// about three minutes, and only that last query's result is kept.
       /// </summary>
       private void FeedSubmissionResultList(NetShop.Amazon.AmazonProductClient amazonClient, NetShop.Amazon.AmazonToken token)
       {
           foreach (string key in dicfeedSubmissionInfo.Keys)
           {
               feedSubmissionId = key;
               MarketplaceWebService.Model.GetFeedSubmissionListResult result = new MarketplaceWebService.Model.GetFeedSubmissionListResult();
               bool stopped = false;
               while (true)
               {
                   // InExc is checked before every wait, so after a stop the loop ends within
                   // about one wait and one request.
                   if (!UploadTask.InExc)
                   {
                       stopped = true;
                       break;
                   }
                   System.Threading.Thread.Sleep(60000);
                   MarketplaceWebService.Model.GetFeedSubmissionListRequest listRequest = GetListRequest(key, token);
                   result = amazonClient.GetFeedSubmissionList(listRequest, token);
                   // An empty info list or any status other than _DONE_ keeps the loop going; the
                   // number of rounds has no limit.
                   if (result.FeedSubmissionInfo.Count > 0)
                  {
                      MarketplaceWebService.Model.FeedSubmissionInfo info = result.FeedSubmissionInfo[0];
                      if (info != null)
                      {
                          if (info.FeedProcessingStatus == "_DONE_")
                          {
                             break;
                          }
                      }
                  }
                  
               }
               // A stopped poll adds nothing, so FeedSubmissionResult never asks for that id's
               // report.
               if (!stopped)
               {
                   feedSubmissionListResultList.Add(result);
               }
           }

       }
       /// <summary>
       /// Makes a single status query for a stored id, with no wait and no _DONE_ check; the result
       /// is added as it comes back.
       /// </summary>
       private void FeedSubmissionResultList(NetShop.Amazon.AmazonProductClient amazonClient, NetShop.Amazon.AmazonToken token, string feedSubmissionId)
       {
           MarketplaceWebService.Model.GetFeedSubmissionListResult result = new MarketplaceWebService.Model.GetFeedSubmissionListResult();
           MarketplaceWebService.Model.GetFeedSubmissionListRequest listRequest = GetListRequest(feedSubmissionId, token);
           result = amazonClient.GetFeedSubmissionList(listRequest, token);
           feedSubmissionListResultList.Add(result);
       }

       /// <summary>
       /// 获取处理状态
       /// </summary>
       /// <param name="amazonClient">接口客户端</param>
       /// <param name="token">身份令牌</param>
       private void FeedSubmissionResult(NetShop.Amazon.AmazonProductClient amazonClient, NetShop.Amazon.AmazonToken token)
       {
           MarketplaceWebService.Model.GetFeedSubmissionResultRequest resultRequest;
           bool boolean;
           // A report is requested for every info in every gathered result, whatever its
           // processing status.
           foreach (MarketplaceWebService.Model.GetFeedSubmissionListResult item in feedSubmissionListResultList)
           {
               if (item != null)
               {
                   foreach (MarketplaceWebService.Model.FeedSubmissionInfo feedSubmissionInfo in item.FeedSubmissionInfo)
                   {
                       // GetResultRequest also registers the target stream under the submission
                       // id, which is how GetSubmissionResult finds the report text.
                       resultRequest = GetResultRequest(feedSubmissionInfo, token);
                       boolean = amazonClient.GetFeedSubmissionResult(resultRequest, token);
                       // Only a true return leads to parsing; on false the stream stays registered
                       // but is never read.
                       if (boolean)
                       {
                           if (dicResultSubmit != null)
                           {
                               GetSubmissionResult(feedSubmissionInfo.FeedSubmissionId);
                           }
                       }
                   }
               }
           }
       }

       /// <summary>
       /// Parses the stored report stream for the given submission. With no errors, every order is
       /// marked shipped (bill_order.state 3, products 4) and every upload row is marked 3.
       /// Otherwise the orders named in the report are marked 4 and removed from the list, the rest
       /// are marked shipped, and an exception is thrown.
       /// </summary>
       private void GetSubmissionResult(string feedSubmissionId)
       {
           // The dictionary is scanned for the matching key rather than indexed, so an id with no
           // stream does nothing.
           foreach (string key in dicResultSubmit.Keys)
           {
               if (feedSubmissionId == key)
               {
                   System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(NetShop.Amazon.Response.AmazonEnvelope));
                   NetShop.Amazon.Response.AmazonEnvelope amajon = xmlSerializer.Deserialize(dicResultSubmit[key]) as NetShop.Amazon.Response.AmazonEnvelope;
                   // If the envelope, message, report or summary is null, the method returns
                   // without updates and without an exception.
                   if (amajon != null)
                   {
                       NetShop.Amazon.Response.Message amazonMessage = amajon.Message;
                       if (amazonMessage != null)
                       {
                           NetShop.Amazon.Response.ProcessingReport report = amazonMessage.ProcessingReport;
                           if (report != null)
                           {
                               NetShop.Amazon.Response.ProcessingReportProcessingSummary summary = report.ProcessingSummary;
                               if (summary != null)
                               {
                                   // MessagesWithError is a string, and int.Parse throws if it is
                                   // null or not a number.
                                   if (int.Parse(summary.MessagesWithError) == 0)
                                   {
                                       // Each order is handled on its own: its bill_order row and
                                       // products are updated, the shared task row is set to 3
                                       // again, and its detail row is found by order and task id.
                                       foreach (Common.AmazonApiUploadOfOrderDTO item in uploadOfOrderDTOList)
                                       {
                                           bool IsOpenWB = false;
                                           int id = 0;
                                           Entity entBillOrder = new Entity("bill_order").FindByKey(item.TargetId);
                                           if (entBillOrder != null)
                                           {
                                               id = entBillOrder.GetInt("id");
                                               entBillOrder["state"] = 3;
                                               entBillOrder["deliveryTime"] = DateTime.Now;
                                               entBillOrder["modifyTime"] = DateTime.Now;
                                               entBillOrder.UpdateByKey();
                                               int billorderid = entBillOrder.GetInt("id");
                                               IList<Entity> entBillOrderproductList = new Entity("bill_orderproduct").FindByWhere("bill_order_id={0}", new object[] { billorderid });
                                               if (entBillOrderproductList != null)
                                               {
                                                   foreach (Entity entBillOrderproduct in entBillOrderproductList)
                                                   {
                                                       entBillOrderproduct["productState"] = 4;
                                                       entBillOrderproduct.UpdateByKey();
                                                       // A single product whose invoiceRequirement differs
                                                       // from the no-invoice text is enough to mark the
                                                       // whole order for invoicing.
                                                       if (entBillOrderproduct.GetString("invoiceRequirement") != "无需开发票")
                                                       {
                                                           IsOpenWB = true;
                                                       }
                                                   }
                                               }
                                           }
                                           if (entityUploadTask != null)
                                           {
                                               entityUploadTask["uploadState"] = 3;
                                               entityUploadTask["stateChangeTime"] = DateTime.Now;
                                               entityUploadTask["modifyTime"] = DateTime.Now;
                                               entityUploadTask.UpdateByKey();
                                           }
                                           Entity entity = new Entity("sys_uploadTaskDetailList").GetFirstByWhere("targetId = {0} and uploadTaskId = {1}", new object[] { item.TargetId, UploadTask.TaskId });
                                           if (entity != null)
                                           {
                                               entity["uploadState"] = 3;
                                               entity["completedTime"] = DateTime.Now;
                                               entity["stateChangeTime"] = DateTime.Now;
                                               entity["modifyTime"] = DateTime.Now;
                                               entity["completedTime"] = DateTime.Now;
                                               entity.UpdateByKey();

                                           }
                                           // The Contains check keeps each order id once, even if
                                           // the same order appears twice in the list.
                                           if (IsOpenWB && id > 0 && !ids.Contains(id.ToString()))
                                           {
                                               ids.Add(id.ToString());
                                           }

                                       }
                                   }
                                   else
                                   {
                                       Renrafen.CommonUtil.Log.WriteLog("feedSubmissionId:" + feedSubmissionId);
                                       // Walks the report results up to the first non-null entry,
                                       // whose handling always ends in a throw. If every entry is
                                       // null, the loop ends and the invoice step below still
                                       // runs.
                                       for (int i = 0; i < report.Result.Length; i++)
                                       {
                                           NetShop.Amazon.Response.ProcessingReportResult[] result = report.Result;
                                           NetShop.Amazon.Response.ProcessingReportResult results = result[i];
                                           if (results != null)
                                           {

                                               NetShop.Amazon.Response.ProcessingReportResultAdditionalInfo additionalinfo = results.AdditionalInfo;
                                               if (additionalinfo != null)
                                               {
                                                   if (entityUploadTask != null)
                                                   {
                                                       entityUploadTask["uploadState"] = 4;
                                                       entityUploadTask["stateChangeTime"] = DateTime.Now;
                                                       entityUploadTask["modifyTime"] = DateTime.Now;
                                                       entityUploadTask.UpdateByKey();
                                                   }
                                                   // orderList is the same list object as
                                                   // uploadOfOrderDTOList, and j-- keeps the index on
                                                   // the element that slid into the freed slot.
                                                   // Example: with A, B, C and B named, B is removed at
                                                   // j=1, j drops to 0, then rises to 1 and checks C.
                                                   List<Common.AmazonApiUploadOfOrderDTO> orderList = uploadOfOrderDTOList;
                                                   for (int j = 0; j < orderList.Count; j++)
                                                   {
                                                       Common.AmazonApiUploadOfOrderDTO item = orderList[j];
                                                       // Matching is by this one result's AmazonOrderID
                                                       // against each order's OrderCode.
                                                       if (additionalinfo.AmazonOrderID == item.OrderCode)
                                                       {
                                                           // The table name has a leading space. The lookup is
                                                           // limited to this task's rows.
                                                           Entity entity = new Entity(" sys_uploadTaskDetailList").GetFirstByWhere("targetId = {0} and uploadTaskId = {1}", new object[] { item.TargetId, UploadTask.TaskId });
                                                           if (entity != null)
                                                           {
                                                               entity["uploadState"] = 4;
                                                               entity["stateChangeTime"] = DateTime.Now;
                                                               entity["modifyTime"] = DateTime.Now;
                                                               entity.UpdateByKey();

                                                           }
                                                           uploadOfOrderDTOList.Remove(item);
                                                           j--;
                                                       }
                                                   }
                                                   // The remaining orders are marked shipped exactly as
                                                   // in the no-error branch, and the partial failure is
                                                   // thrown afterwards.
                                                   if (uploadOfOrderDTOList != null && uploadOfOrderDTOList.Count > 0)
                                                   {
                                                       foreach (Common.AmazonApiUploadOfOrderDTO item in uploadOfOrderDTOList)
                                                       {
                                                           bool IsOpenWB = false;
                                                           int id = 0;
                                                           Entity entBillOrder = new Entity("bill_order").FindByKey(item.TargetId);
                                                           if (entBillOrder != null)
                                                           {
                                                               id = entBillOrder.GetInt("id");
                                                               entBillOrder["state"] = 3;
                                                               entBillOrder["deliveryTime"] = DateTime.Now;
                                                               entBillOrder["modifyTime"] = DateTime.Now;
                                                               entBillOrder.UpdateByKey();
                                                               int billorderid = entBillOrder.GetInt("id");
                                                               IList<Entity> entBillOrderproductList = new Entity("bill_orderproduct").FindByWhere("bill_order_id={0}", new object[] { billorderid });
                                                               if (entBillOrderproductList != null)
                                                               {
                                                                   foreach (Entity entBillOrderproduct in entBillOrderproductList)
                                                                   {
                                                                       entBillOrderproduct["productState"] = 4;
                                                                       entBillOrderproduct.UpdateByKey();
                                                                       if (entBillOrderproduct.GetString("invoiceRequirement") != "无需开发票")
                                                                       {
                                                                           IsOpenWB = true;
                                                                       }
                                                                   }
                                                               }
                                                           }
                                                           if (entityUploadTask != null)
                                                           {
                                                               entityUploadTask["uploadState"] = 3;
                                                               entityUploadTask["stateChangeTime"] = DateTime.Now;
                                                               entityUploadTask["modifyTime"] = DateTime.Now;
                                                               entityUploadTask.UpdateByKey();
                                                           }
                                                           Entity entity = new Entity(" sys_uploadTaskDetailList").GetFirstByWhere("targetId = {0} and uploadTaskId = {1}", new object[] { item.TargetId, UploadTask.TaskId });
                                                           if (entity != null)
                                                           {
                                                               entity["uploadState"] = 3;
                                                               entity["completedTime"] = DateTime.Now;
                                                               entity["stateChangeTime"] = DateTime.Now;
                                                               entity["modifyTime"] = DateTime.Now;
                                                               entity["completedTime"] = DateTime.Now;
                                                               entity.UpdateByKey();

                                                           }
                                                           if (IsOpenWB && id > 0 && !ids.Contains(id.ToString()))
                                                           {
                                                               ids.Add(id.ToString());
                                                           }

                                                       }
                                                       Renrafen.CommonUtil.Log.WriteLog(results.ResultDescription);
                                                       // The orders that shipped get their invoice task
                                                       // here, as the invoice step at the end is not reached.
                                                       if (!isInvoice && ids.Count > 0 && UserConfig.GetUserConfig("NetShopClient", "PostAndCheckInvoice", UploadTask.ShopId.ToString(), "true") == "true")
                                                       {
                                                           UpdateInvoice(ids);
                                                       }
                                                       throw new Exception("订单发货部分失败");
                                                   }
                                                   else
                                                   {
                                                       // The list is empty after removal, so nothing is
                                                       // marked shipped; the thrown message carries the
                                                       // report's description.
                                                       Renrafen.CommonUtil.Log.WriteLog(results.ResultDescription);
                                                       if (isInvoice)
                                                       {
                                                           throw new Exception("订单确认发票全部失败" + results.ResultDescription);
                                                       }
                                                       else
                                                       {
                                                           throw new Exception("订单发货全部失败" + results.ResultDescription);
                                                       }
                                                   }
                                               }

                                               // Reached when the result has no AdditionalInfo:
                                               // every detail row of the task is set to 4, and the
                                               // first result's description goes into the
                                               // exception.
                                               if (entUploadTaskDetailListList != null && entUploadTaskDetailListList.Count > 0)
                                               {
                                                   foreach (Entity item in entUploadTaskDetailListList)
                                                   {
                                                       item["uploadState"] = 4;
                                                       item["stateChangeTime"] = DateTime.Now;
                                                       item["modifyTime"] = DateTime.Now;
                                                       item.UpdateByKey();
                                                   }
                                               }
                                               Renrafen.CommonUtil.Log.WriteLog(report.Result[0].ResultDescription);
                                               if (isInvoice)
                                               {
                                                   throw new Exception("提交数据不正确" + report.Result[0].ResultDescription);
                                               }
                                               else
                                               {
                                                   throw new Exception("提交数据不正确" + report.Result[0].ResultDescription);
                                               }
                                           }
                                       }
                                   }
                                   // Reached after a report with no errors, or when the error loop
                                   // finds no non-null result. The setting lookup defaults to
                                   // "true" when the shop has no PostAndCheckInvoice value.
                                   if (!isInvoice)
                                   {
                                       string IsOpenWBPostAndCheckInvoice = "true";
                                       IsOpenWBPostAndCheckInvoice = UserConfig.GetUserConfig("NetShopClient", "PostAndCheckInvoice", UploadTask.ShopId.ToString(), "true");
                                       //保证发货成功的才会走开票及检查开票的过程，并且店铺是需要去执行的
                                       if (IsOpenWBPostAndCheckInvoice == "true" && ids != null && ids.Count > 0)
                                       {
                                           UpdateInvoice(ids);
                                       }
                                   }
                               }
                           }
                       }
                   }
               }

           }
       }

        /// <summary>
        /// 网博店铺发货成功后生存上传任务，进行执行开票
        /// </summary>
        /// <param name="ids">订单ids</param>
        private void UpdateInvoice(List<string> ids)
        {
            // conn is shared by the new task and detail entities and the sys_shop lookup; the
            // bill_order lookups use the default helper.
            IDbHelper conn = DbHelperFactory.GetDbHelper();
            try
            {
                int id = 0;
                // The shop comes from the first id alone, and all listed orders go into one task
                // under that shop. If that first order is not found, nothing is queued. Callers
                // only pass a non-empty list.
                Entity bill_orderEntity = new Entity("bill_order").FindByKey(DataConvert.ToInt(ids[0]));
                if (bill_orderEntity == null)
                {
                    return;
                }
                int shopid = bill_orderEntity.GetInt("shopid");
                Entity upload = new Entity("sys_uploadTaskDetail", conn);
                Entity shop = new Entity("sys_shop", conn).FindByKey(shopid);
                //存储任务
                upload["shopId"] = shopid;
                if (shop != null)
                {
                    upload["shopName"] = shop.GetString("name");
                }
                else
                {
                    upload["shopName"] = "";
                }
                // The task row gets contentType 2, priority 3 and state UnUpload, and
                // uploadEntityId is the first order's id.
                upload["contentType"] = 2;
                upload["dataOperateCode"] = "order_invoice";
                upload["dataName"] = "确认发票";
                upload["operateName"] = "确认发票";
                upload["uploadEntityId"] = bill_orderEntity.GetInt("id");
                upload["uploadState"] = UploadStateEnum.UnUpload;
                upload["priority"] = 3;
                upload["uploadFailMsg"] = "";  //上传失败信息;
                upload["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                upload["remark"] = "";
                upload["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                upload["del"] = 0;
                upload["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                // The new task's id links each detail row below through uploadTaskId.
                id = upload.Insert().GetInt("id");

                foreach (string item in ids)
                {
                    // Each id is looked up through the orderCode column; the found row's orderCode
                    // becomes dataName, while targetId keeps the id string as given.
                    Entity orderentity = new Entity("bill_order").FindByKey(item, "orderCode");
                    //存储订单
                    Entity newentity = new Entity("sys_uploadTaskDetailList", conn);
                    newentity["shopId"] = shopid;
                    if (shop != null)
                    {
                        // Detail rows leave shopName unset when the shop is missing, while the
                        // task row gets an empty string.
                        newentity["shopName"] = shop.GetString("name");
                    }
                    newentity["contentType"] = 2;
                    newentity["uploadTaskId"] = id;
                    newentity["dataOperateCode"] = "order_invoice";
                    newentity["dataName"] = orderentity.GetString("orderCode");
                    newentity["targetId"] = item;
                    newentity["sysId"] = 5;
                    newentity["uploadState"] = UploadStateEnum.UnUpload;
                    newentity["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    newentity["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    newentity["del"] = 0;
                    newentity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    newentity.Insert().GetInt("id");
                }
            }
            catch (Exception ex)
            {
                // The code opens no transaction, so rows inserted before a failure are not undone
                // here; the error is logged and thrown again to the caller.
                ExceptionLog.WriteLog(ex); ;
                throw ex;
            }
        }

       /// <summary>
       /// 获取处理报告
       /// </summary>
       /// <param name="feedSubmissionInfo">商户的处理状态</param>
       /// <returns>处理状态请求类</returns>
       private MarketplaceWebService.Model.GetFeedSubmissionResultRequest GetResultRequest(MarketplaceWebService.Model.FeedSubmissionInfo feedSubmissionInfo, NetShop.Amazon.AmazonToken token)
       {
           // Each request gets a fresh MemoryStream for the report. It is registered before the
           // request is sent, so asking for the same id twice on one instance makes Add throw.
           System.IO.Stream feedSubmissionResult = new System.IO.MemoryStream();
           MarketplaceWebService.Model.GetFeedSubmissionResultRequest resultRequest =
                                        new MarketplaceWebService.Model.GetFeedSubmissionResultRequest();
           resultRequest.Merchant = token.MerchantId;
           resultRequest.Marketplace = token.MarketplaceId;
           resultRequest.FeedSubmissionId = feedSubmissionInfo.FeedSubmissionId;
           resultRequest.FeedSubmissionResult = feedSubmissionResult;
           dicResultSubmit.Add(feedSubmissionInfo.FeedSubmissionId, feedSubmissionResult);
           return resultRequest;
       }
       /// <summary>
       /// 获取处理状态请求类
       /// </summary>
       /// <param name="token"></param>
       /// <returns></returns>
       private MarketplaceWebService.Model.GetFeedSubmissionListRequest GetListRequest(string feedSubmissionId, NetShop.Amazon.AmazonToken token)
       {
           // Builds a status query limited to the single given submission id, for the token's
           // merchant and marketplace.
           MarketplaceWebService.Model.GetFeedSubmissionListRequest getFeedSubmissionListRequest = new MarketplaceWebService.Model.GetFeedSubmissionListRequest();
           MarketplaceWebService.Model.IdList idList = new MarketplaceWebService.Model.IdList();
           List<string> list = new List<string>();
           list.Add(feedSubmissionId);
           idList.Id = list;
           getFeedSubmissionListRequest.Merchant = token.MerchantId;
           getFeedSubmissionListRequest.Marketplace = token.MarketplaceId;
           getFeedSubmissionListRequest.FeedSubmissionIdList = idList;
           return getFeedSubmissionListRequest;
       }
   }
}
