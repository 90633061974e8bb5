/*
 * Submits a batch of product upload-task details to the marketplace feed API and follows the feeds
 * through to completion. Begin first loads the detail rows and the per-product lookups and
 * validates them. It then has ProductBiz build and submit the feeds and stores up to five feed
 * submission IDs on the task row. Next it polls each feed until "_DONE_", updating task and detail
 * states as each one finishes. Polled results and downloaded result streams live in instance
 * dictionaries shared between methods, so GetResultRequest must run before GetSubmissionResult for
 * the same ID. When the task already carries submission IDs, Begin skips submitting and only
 * resumes polling; SaveUploadRusults then records per-SKU failures and marks the remaining
 * products uploaded in per-product transactions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using System.Data;

using DataUtil;
using Renrafen.CommonUtil;
using NetShop.Common;
using NetShopEngine;

using NetShop.Amazon;
using NetShop.Amazon.Request;
using NetShop.Amazon.Response;
using NetShopControls;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// A caller sets UploadTask and then calls Begin, which drives every other member. State is
    /// held in instance fields that Begin fills. dicResultSubmit.Add throws if the same feed ID is
    /// requested twice on one instance.
    /// </summary>
    public class AmazonApiUploadOfProduct : IAmazonApiUpload
    {
        #region 成员变量
        /// <summary>
        /// 上传单对象
        /// </summary>
        public IUploadTask UploadTask { get; set; }
        /// <summary>
        /// 上传明细表集合
        /// </summary>
        private IList<Entity> entUploadTaskDetailList;
        /// <summary>
        /// 商品表SP
        /// </summary>
        private Dictionary<int, Entity> dicSp;
        /// <summary>
        /// 图片表
        /// </summary>
        private Dictionary<int, IList<Entity>> dicSpImage;
        /// <summary>
        /// BrowseNode
        /// </summary>
        private Dictionary<int, IList<Entity>> dicAmazonBrowseNode;
        /// <summary>
        /// 亚马逊商品扩展表
        /// </summary>
        private Dictionary<int, Entity> dicAmazonSpItem;
        /// <summary>
        /// 亚马逊子弹表
        /// </summary>
        private Dictionary<int, Entity> dicAmazonSpItemkeyWords;
        /// <summary>
        /// 亚马逊警告表
        /// </summary>
        private Dictionary<int, Entity> dicAmazonSpItemWarnings;
        /// <summary>
        /// 亚马逊质保表
        /// </summary>
        private Dictionary<int, Entity> dicAmazonSpItemWarranty;

        /// <summary>
        /// Product content rows, looked up by targetId; CheckAll receives only their content
        /// column.
        /// </summary>
        private Dictionary<int, Entity> dicSpItemContent;

        private Dictionary<int, EntityCustom> dicSpSysSort;

        /// <summary>
        /// Property and selling-property rows, loaded with the other lookups and passed only to
        /// ProductBiz.Submit.
        /// </summary>
        private Dictionary<int, IList<Entity>> dicSpProperty;
        private Dictionary<int, IList<Entity>> dicSpSellProperty;
        /// <summary>
        /// Filled by ProductBiz.Submit with each returned feed submission ID and the message type
        /// it carried. Its key order drives the position index i in the first
        /// FeedSubmissionResultList overload, and so the state that UpdateState writes. Only the
        /// fresh-submission path of Begin fills it; the resume path leaves it empty.
        /// </summary>
        private Dictionary<string, ProductMessageType> dicfeedSubmissionInfo = new Dictionary<string, ProductMessageType>();
        /// <summary>
        /// Result streams keyed by feed submission ID. GetResultRequest adds a MemoryStream for the
        /// client to write into, and GetSubmissionResult later deserializes the stream with the
        /// matching key.
        /// </summary>
        private Dictionary<string, Stream> dicResultSubmit = new Dictionary<string, Stream>();
        /// <summary>
        /// 上传上架service
        /// </summary>
        private AmazonUploadService service = new AmazonUploadService();

        /// <summary>
        /// Records each product's upload outcome, with either a failure message or the product
        /// code, on every path that ends a detail row.
        /// </summary>
        private ProductOperate productOperate = new ProductOperate();
        /// <summary>
        /// Base poll delay in milliseconds, chosen in Begin from the detail count. The first
        /// polling overload divides it by the feed's 1-based position, so later feeds are polled
        /// more often.
        /// </summary>
        private int sleepCount = 0;
        /// <summary>
        ///API错误提示的关键字对应结果数据Table
        /// </summary>
        private DataTable topApiErrDt;

        /// <summary>
        /// Submission IDs per message type (product, productRelation, productImages, productPrice,
        /// productInventory), set from dicfeedSubmissionInfo. They are written to the task row and
        /// echoed in the logs of SaveUploadRusults. They stay null on the resume path, which reads
        /// its IDs from UploadTask.UploadTaskEntity instead.
        /// </summary>
        private string feedSubmissionId;
        private string feedSubmissionId2;
        private string feedSubmissionId3;
        private string feedSubmissionId4;
        private string feedSubmissionId5;

        #endregion

        #region 开始
        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            //超过专业版 不允许 提交数据
            bool needPay = true;
            // When the shop's plan requires payment, the run stops here before any task data is
            // read.
            needPay = ChargeController.NeedPayIntermediate();
            if (needPay)
            {
                throw new Exception("亚马逊上传商品需要订购标准版");
            }

            DownloadAndUploadTaskController.GetDownloadAndUploadTaskController();

            Entity entUploadTask = null;

            IList<MarketplaceWebService.Model.GetFeedSubmissionListResult> feedSubmissionListResultList = new List<MarketplaceWebService.Model.GetFeedSubmissionListResult>();

            // Detail rows for this task; every later step works from this list, and its size picks
            // the poll delay below.
            entUploadTaskDetailList = service.GetUploadTaskDetailList(UploadTask.TaskId);

            // The poll delay doubles per size band: up to 10 rows 60000 ms, 11–30 rows 120000,
            // 31–50 rows 240000, 51–100 rows 480000, above 100 rows 960000. For example, 25 rows
            // give 120000 ms, so the first feed is polled every 120 s and the third every 40 s.
            if (entUploadTaskDetailList.Count <= 10)
            {
                sleepCount = 60000;
            }
            else if (entUploadTaskDetailList.Count > 10 && entUploadTaskDetailList.Count <= 30)
            {
                sleepCount = 120000;
            }
            else if (entUploadTaskDetailList.Count > 30 && entUploadTaskDetailList.Count <= 50)
            {
                sleepCount = 240000;
            }
            else if (entUploadTaskDetailList.Count > 50 && entUploadTaskDetailList.Count <= 100)
            {
                sleepCount = 480000;
            }
            else
            {
                sleepCount = 960000;
            }

            // Lookups are loaded only for a non-empty list. With an empty list they stay null, and
            // every later use sits inside the Count > 0 check below.
            if (entUploadTaskDetailList.Count > 0)
            {
                dicSp = service.GetSpItem(entUploadTaskDetailList);
                dicSpImage = service.GetSpImage(entUploadTaskDetailList);
                dicAmazonSpItem = service.GetAmazonSpItem(entUploadTaskDetailList);
                dicAmazonSpItemkeyWords = service.GetAmazonSpItemkeyWords(entUploadTaskDetailList);
                dicAmazonSpItemWarnings = service.GetAmazonSpItemWarnings(entUploadTaskDetailList);
                dicAmazonSpItemWarranty = service.GetAmazonSpItemWarranty(entUploadTaskDetailList);
                dicSpItemContent = service.GetSpItemContent(entUploadTaskDetailList);
                dicSpSysSort = service.GetSpSysSort(entUploadTaskDetailList);
                dicSpProperty = service.GetSpProperty(entUploadTaskDetailList);
                dicSpSellProperty = service.GetSpSellProperty(entUploadTaskDetailList);
            }

            // The token built from the shop supplies the merchant and marketplace IDs for every
            // request and for Submit.
            AmazonToken amazonToken = AmazonTokenBuilderFactory.BuilderAmazonToken(UploadTask.Shop);

            if (entUploadTaskDetailList != null && entUploadTaskDetailList.Count>0)
            {
                ProductBiz productBiz = new ProductBiz();

                AmazonProductClient amazonClient = new AmazonProductClient();

                // All five stored submission IDs at zero means nothing has been submitted for this
                // task yet, so the data is validated and sent. Any non-zero ID sends control to
                // the else branch, which only resumes polling and result handling.
                if (UploadTask.UploadTaskEntity.GetInt("feedSubmissionId") == 0 && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId2") == 0 && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId3") == 0 && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId4") == 0 && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId5") == 0)
                {
                    UploadTask.ControllerService.SaveSynchInfo(UploadTask, SynchStateEnum.开始提交亚马逊);
                    UploadTask.ControllerService.SaveSynchInfo(UploadTask, SynchStateEnum.正在检验需要上传的数据);

                    // isOpe records whether any row failed validation. Every row is checked first,
                    // so each failing row gets its own message before the batch is aborted.
                    bool isOpe = false;
                    foreach (Entity entity in entUploadTaskDetailList)
                    {
                        // Only rows whose dataPart is empty or contains "1", and which are not
                        // deletes, are validated. Rows with targetId 0 or less pass without a
                        // check.
                        if (string.IsNullOrEmpty(entity.GetString("dataPart")) || entity.GetString("dataPart").Contains("1"))
                        {
                            if (entity.GetString("dataOperateCode") != "product_delete")
                            {
                                int targetId = entity.GetInt("targetId");
                                string strMsg = "";
                                if (targetId > 0)
                                {
                                    CheckProductOfAmazon checkProductOfAmazon = new CheckProductOfAmazon();

                                    // Image paths keyed by picIndex, built from LocalPath under
                                    // the application directory. The first entry per index wins,
                                    // so a repeated picIndex is ignored.
                                    Dictionary<int, string> dicImage = new Dictionary<int, string>();
                                    //判断是否已经下载
                                    if (dicSpImage.ContainsKey(targetId))
                                    {
                                        IList<Entity> entityImageList = dicSpImage[targetId];
                                        foreach (Entity entImage in entityImageList)
                                        {
                                            int imageId = entImage.GetInt("picIndex");

                                            string filePath = AppConfig.CurrentDomainDirectory + "\\" + entImage.GetString("LocalPath");
                                            if (!dicImage.ContainsKey(imageId))
                                            {
                                                dicImage.Add(imageId, filePath);
                                            }
                                        }
                                    }

                                    // Each lookup is passed as null when the product has no row in
                                    // it, leaving CheckAll to report the missing data. A non-blank
                                    // result string counts as a validation failure.
                                    strMsg = checkProductOfAmazon.CheckAll(dicSp.ContainsKey(targetId) ? dicSp[targetId] : null, dicAmazonSpItem.ContainsKey(targetId) ? dicAmazonSpItem[targetId] : null, dicAmazonSpItemWarranty.ContainsKey(targetId) ? dicAmazonSpItemWarranty[targetId] : null, dicAmazonSpItemWarnings.ContainsKey(targetId) ? dicAmazonSpItemWarnings[targetId] : null, dicAmazonSpItemkeyWords.ContainsKey(targetId) ? dicAmazonSpItemkeyWords[targetId] : null, dicImage, dicSpItemContent.ContainsKey(targetId) ? dicSpItemContent[targetId].GetString("content") : null, entity.GetString("dataPart"), ",");
                                   
                                    // The failure is written straight to the detail row, so the
                                    // reason is kept even though the exception below stops the
                                    // run.
                                    if (!string.IsNullOrEmpty(strMsg.Trim()))
                                    {
                                        entity["uploadState"] = (int)UploadStateEnum.上传失败;
                                        entity["stateChangeTime"] = DateTime.Now;
                                        entity["modifyTime"] = DateTime.Now;
                                        entity["uploadFailMsg"] = strMsg.Trim();
                                        entity.UpdateByKey();
                                        isOpe = true;
                                    }
                                }
                            }
                        }
                    }
                    // Throwing here means nothing is submitted when even one product is
                    // incomplete.
                    if (isOpe)
                    {
                        throw new Exception("上传详情填写信息不完整");
                    }

                    //创建提交XML
                    dicfeedSubmissionInfo = productBiz.Submit(entUploadTaskDetailList, dicSp, dicSpImage, dicAmazonBrowseNode, dicAmazonSpItem, dicAmazonSpItemkeyWords, dicAmazonSpItemWarnings, dicAmazonSpItemWarranty, dicSpItemContent, dicSpSysSort, dicSpProperty, dicSpSellProperty, amazonToken);
                    //记录操作记录
                    foreach (Entity entity in entUploadTaskDetailList)
                    {
                        // One operate record per row according to its dataOperateCode; any other
                        // code adds no record.
                        switch (entity.GetString("dataOperateCode"))
                        {
                            case "product_add":
                                OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.上传商品添加, "GetRequestFeedContentBiz");
                                break;
                            case "product_update":
                                OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.上传商品更新, "GetRequestFeedContentBiz");
                                break;
                            case "product_delete":
                                OperateRecordOpt.AddOperateRecord(UploadTask.ShopId, OperateRecordOpt.UserOperateEnum.上传商品删除, "GetRequestFeedContentBiz");
                                break;
                        }
                    }

                    // A null map from Submit is treated as a failed submission. The else branch
                    // below records the failure on every row and throws.
                    if (dicfeedSubmissionInfo!=null)
                    {
                        foreach (string str in dicfeedSubmissionInfo.Keys)
                        {
                            // Each returned ID is routed to its field by message type; if two IDs
                            // share a type, the later one in key order overwrites the earlier.
                            switch (dicfeedSubmissionInfo[str])
                            {
                                case ProductMessageType.product:
                                    feedSubmissionId = str;
                                    break;
                                case ProductMessageType.productRelation:
                                    feedSubmissionId2 = str;
                                    break;
                                case ProductMessageType.productImages:
                                    feedSubmissionId3 = str;
                                    break;
                                case ProductMessageType.productPrice:
                                    feedSubmissionId4 = str;
                                    break;
                                case ProductMessageType.productInventory:
                                    feedSubmissionId5 = str;
                                    break;
                            }
                        }

                        //保存当前快照表（明细表，卓越提交ID，提交状态设为：提交亚马逊成功，交给查询程序查询提交结果）
                        entUploadTask = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);
                        // If no row is found by TaskId, the IDs are not saved, but the details are
                        // still set to 上传中 and polling still runs.
                        if (entUploadTask!=null)
                        {
                            entUploadTask["uploadState"] = (int)UploadStateEnum.上传中;
                            entUploadTask["feedSubmissionId"] = feedSubmissionId;
                            entUploadTask["feedSubmissionId2"] = feedSubmissionId2;
                            entUploadTask["feedSubmissionId3"] = feedSubmissionId3;
                            entUploadTask["feedSubmissionId4"] = feedSubmissionId4;
                            entUploadTask["feedSubmissionId5"] = feedSubmissionId5;
                            entUploadTask["stateChangeTime"] = DateTime.Now;
                            entUploadTask["modifyTime"] = DateTime.Now;
                            entUploadTask.UpdateByKey();

                            UploadTask.ControllerService.SaveSynchInfo(UploadTask, SynchStateEnum.上传完成);

                            //考虑到程序可能意外中断或者服务中断，添加退出批次的代码
                            DownloadAndUploadTaskController.GetDownloadAndUploadTaskController().SendEndExcTaskCmd(UploadTask);
                        }

                        // Every detail moves to 上传中 before polling; UpdateState overwrites this
                        // state as each feed finishes.
                        foreach (Entity entityDetail in entUploadTaskDetailList)
                        {
                            entityDetail["uploadState"] = (int)UploadStateEnum.上传中;
                            entityDetail["stateChangeTime"] = DateTime.Now;
                            entityDetail["modifyTime"] = DateTime.Now;
                            entityDetail.UpdateByKey();
                        }
                        UploadTask.ControllerService.SaveSynchInfo(UploadTask, SynchStateEnum.交给查询程序查询提交成功结果);
                        //等待查询程序查询提交成功结果
                        FeedSubmissionResultList(amazonClient, amazonToken, ref feedSubmissionListResultList);

                        // The result list reaches the feed count only when every feed reached
                        // _DONE_, so results are fetched only for a complete set. Example: with
                        // five feeds and a cancel during the third, two results are held and the
                        // else branch runs.
                        if (feedSubmissionListResultList.Count >= dicfeedSubmissionInfo.Keys.Count)
                        {
                            FeedSubmissionResult(amazonClient, amazonToken, feedSubmissionListResultList, entUploadTask);
                        }
                        else
                        {
                            // When polling stopped because the task is no longer executing, the
                            // rows are set to 上传结束 so they can be uploaded again. While InExc is
                            // still true, nothing is changed.
                            if (!UploadTask.InExc)
                            {
                                //用户取消后将任务改为上传结束，方便下次上传
                                foreach (Entity entDetail in entUploadTaskDetailList)
                                {
                                    entDetail["uploadState"] = (int)UploadStateEnum.上传结束;
                                    entDetail["stateChangeTime"] = DateTime.Now;
                                    entDetail["modifyTime"] = DateTime.Now;
                                    entDetail.UpdateByKey();
                                }
                            }
                        }
                    }
                    else //执行更新操作
                    {
                        // With no submission IDs, every row gets the failure text through
                        // SaveUploadRs before the run is aborted. dicSp must hold each row's
                        // targetId here, because the indexer throws for a missing key.
                        DataOpeType dataOpeType = null;
                        string contentType = string.Empty;
                        foreach (Entity entityDetail in entUploadTaskDetailList)
                        {
                            contentType = entityDetail.GetString("contentType");
                            dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentTypeGetter.GetContentType(contentType), OpeTypeEnum.Upload, entityDetail.GetInt("dataOperateValue"));
                            productOperate.SaveUploadRs(dicSp[entityDetail.GetInt("targetId")], entityDetail.GetInt("operateId"), UploadTask.ShopId, UploadTask.ShopName, dataOpeType, "提交卓越接口失败", null, null);
                        }

                        throw new Exception("提交卓越接口失败");
                    }
                }
                else
                {
                    //超时情况下，执行批次退出指令，避免超时后批次状态一直停留在未上传状态。
                    DownloadAndUploadTaskController.GetDownloadAndUploadTaskController().SendEndExcTaskCmd(UploadTask);

                    //超时或者用户取消
                    IList<string> feedSubmissionIdList = new List<string>();

                    // Only positive stored IDs are polled, converted back to strings for the
                    // request. Zero marks a feed that was never submitted.
                    if (!string.IsNullOrEmpty(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId").ToString()) && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId") > 0)
                    {
                        feedSubmissionIdList.Add(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId").ToString());
                    }
                    if (!string.IsNullOrEmpty(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId2").ToString()) && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId2") > 0)
                    {
                        feedSubmissionIdList.Add(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId2").ToString());
                    }
                    if (!string.IsNullOrEmpty(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId3").ToString()) && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId3") > 0)
                    {
                        feedSubmissionIdList.Add(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId3").ToString());
                    }
                    if (!string.IsNullOrEmpty(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId4").ToString()) && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId4") > 0)
                    {
                        feedSubmissionIdList.Add(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId4").ToString());
                    }
                    if (!string.IsNullOrEmpty(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId5").ToString()) && UploadTask.UploadTaskEntity.GetInt("feedSubmissionId5") > 0)
                    {
                        feedSubmissionIdList.Add(UploadTask.UploadTaskEntity.GetInt("feedSubmissionId5").ToString());
                    }

                    // Each stored ID is polled at a fixed 10 s interval by the second overload.
                    // That overload does not call UpdateState, so task and detail states are not
                    // advanced while resuming.
                    if (feedSubmissionIdList != null)
                    {
                        foreach (string feedSubmissionId in feedSubmissionIdList)
                        {
                            FeedSubmissionResultList(amazonClient, amazonToken, feedSubmissionId, ref feedSubmissionListResultList);
                        }
                    }
                    // As in the fresh path, results are fetched only when every stored ID reached
                    // _DONE_. Here they are applied against UploadTask.UploadTaskEntity rather
                    // than a freshly loaded row.
                    if (feedSubmissionListResultList.Count >= feedSubmissionIdList.Count)
                    {
                        FeedSubmissionResult(amazonClient, amazonToken, feedSubmissionListResultList, UploadTask.UploadTaskEntity);
                    }
                    else
                    {
                        if (!UploadTask.InExc)
                        {
                            //用户取消后将任务改为上传结束，方便下次上传
                            foreach (Entity entDetail in entUploadTaskDetailList)
                            {
                                entDetail["uploadState"] = (int)UploadStateEnum.上传结束;
                                entDetail["stateChangeTime"] = DateTime.Now;
                                entDetail["modifyTime"] = DateTime.Now;
                                entDetail.UpdateByKey();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 循环等待查询结果列表
        /// </summary>
        /// <param name="amazonClient"></param>
        /// <param name="token"></param>
        /// <param name="feedSubmissionListResultList"></param>
        private void FeedSubmissionResultList(AmazonProductClient amazonClient, AmazonToken token, ref IList<MarketplaceWebService.Model.GetFeedSubmissionListResult> feedSubmissionListResultList)
        {
            // i is the 1-based position of the feed in dicfeedSubmissionInfo's key order. It
            // divides the poll delay and selects the state written by UpdateState.
            int i = 0;
            foreach (string feedSubmissionId in dicfeedSubmissionInfo.Keys)
            {
                i++;
                MarketplaceWebService.Model.GetFeedSubmissionListResult result = new MarketplaceWebService.Model.GetFeedSubmissionListResult();
                bool cancelled = false;
                // Polls until the first FeedSubmissionInfo reports _DONE_. There is no attempt
                // limit, so the loop ends only on _DONE_ or when UploadTask.InExc turns false.
                while (true)
                {
                    // Cancellation is checked before each sleep. Once InExc is false, every
                    // remaining feed is skipped too, because each hits this check on its first
                    // pass.
                    if (!UploadTask.InExc)
                    {
                        cancelled = true;
                        break;
                    }
                    // The delay shrinks with position: with sleepCount 60000, the first feed waits
                    // 60 s per poll, the second 30 s and the fifth 12 s.
                    Thread.Sleep(sleepCount / i);

                    MarketplaceWebService.Model.GetFeedSubmissionListRequest request = GetListRequest(feedSubmissionId, token);
                    result = amazonClient.GetFeedSubmissionList(request, token);

                    // An empty FeedSubmissionInfo list, or any status other than _DONE_, just
                    // leads to another poll.
                    if (result.FeedSubmissionInfo.Count > 0)
                    {
                        MarketplaceWebService.Model.FeedSubmissionInfo fsI = result.FeedSubmissionInfo[0];
                        if (fsI != null && fsI.FeedProcessingStatus == "_DONE_")
                        {
                            break;
                        }
                    }
                }
                // A cancelled feed adds no result and no state change, leaving the list shorter
                // than the key count Begin compares against.
                if (cancelled)
                {
                    continue;
                }

                feedSubmissionListResultList.Add(result);
                // State advances after each finished feed, so the task and detail rows reflect how
                // many feeds are done.
                UpdateState(i);
            }
        }

        /// <summary>
        /// 通过提交指定的feedSubmissionId查询 RESULT 集合
        /// </summary>
        /// <param name="amazonClient"></param>
        /// <param name="token"></param>
        /// <param name="feedSubmissionId"></param>
        /// <param name="feedSubmissionListResultList"></param>
        private void FeedSubmissionResultList(AmazonProductClient amazonClient, AmazonToken token, string feedSubmissionId, ref IList<MarketplaceWebService.Model.GetFeedSubmissionListResult> feedSubmissionListResultList)
        {
            // Resume variant for a single ID: a fixed 10 s between polls, no state update, and a
            // cancel returns without adding anything.
            MarketplaceWebService.Model.GetFeedSubmissionListResult result = new MarketplaceWebService.Model.GetFeedSubmissionListResult();
            while (true)
            {
                if (!UploadTask.InExc)
                {
                    return;
                }
                Thread.Sleep(10000);

                MarketplaceWebService.Model.GetFeedSubmissionListRequest request = GetListRequest(feedSubmissionId, token);
                result = amazonClient.GetFeedSubmissionList(request, token);

                if (result.FeedSubmissionInfo.Count > 0)
                {
                    MarketplaceWebService.Model.FeedSubmissionInfo fsI = result.FeedSubmissionInfo[0];
                    if (fsI != null && fsI.FeedProcessingStatus == "_DONE_")
                    {
                        break;
                    }
                }
            }

            feedSubmissionListResultList.Add(result);
        }

        /// <summary>
        ///  通过提交指定的feedSubmissionId查询 RESULT 集合
        /// </summary>
        /// <param name="amazonClient"></param>
        /// <param name="token"></param>
        /// <param name="feedSubmissionListResultList"></param>
        /// <param name="entityUploadTask"></param>
        private void FeedSubmissionResult(AmazonProductClient amazonClient, AmazonToken token, IList<MarketplaceWebService.Model.GetFeedSubmissionListResult> feedSubmissionListResultList, Entity entityUploadTask)
        {
            // Per-SKU error messages gathered across all feeds, first message per SKU winning.
            // strMsg collects errors that are not tied to a SKU.
            Dictionary<string, string> dicSkuAndFailMsg = new Dictionary<string, string>();

            List<string> strMsg = new List<string>();

            foreach (MarketplaceWebService.Model.GetFeedSubmissionListResult feedSubmission in feedSubmissionListResultList)
            {
                // Each list result holds the FeedSubmissionInfo entries for one polled ID; a
                // result request is built for each entry.
                foreach (MarketplaceWebService.Model.FeedSubmissionInfo feedSubmissionInfo in feedSubmission.FeedSubmissionInfo)
                {
                    MarketplaceWebService.Model.GetFeedSubmissionResultRequest request = GetResultRequest(feedSubmissionInfo, token);
                    // The client fills the stream registered by GetResultRequest, and that stream
                    // is parsed only when the client reports success.
                    bool isResult = amazonClient.GetFeedSubmissionResult(request, token);

                    if (isResult && dicResultSubmit != null)
                    {
                        GetSubmissionResult(feedSubmissionInfo.FeedSubmissionId, ref dicSkuAndFailMsg, ref strMsg);
                    }
                }
                // Pauses 2 s after each list result, so five feeds add about 10 s before saving.
                System.Threading.Thread.Sleep(2000);
            }
            // All feeds are parsed before anything is saved, so a single SaveUploadRusults call
            // decides the outcome for the whole task.
            SaveUploadRusults(dicSkuAndFailMsg, strMsg, entityUploadTask);
        }

        /// <summary>
        /// 解析错误信息 并保存上传结果
        /// </summary>
        /// <param name="dicSkuAndFailMsg"></param>
        /// <param name="strMsg"></param>
        ///  <param name="entityUploadTask"></param>
        private void SaveUploadRusults(Dictionary<string, string> dicSkuAndFailMsg, List<string> strMsg, Entity entityUploadTask)
        {
            // A message-level error (a result without AdditionalInfo) fails every detail row with
            // the first such message and aborts. Per-SKU errors are then not processed.
            if (strMsg != null && strMsg.Count > 0)
            {
                foreach (Entity entityDetail in entUploadTaskDetailList)
                {
                    entityDetail["uploadFailMsg"] = "上传的数据有误:" + strMsg[0];
                    entityDetail["uploadState"] = UploadStateEnum.上传失败;
                    entityDetail["completedTime"] = DateTime.Now;
                    entityDetail["stateChangeTime"] = DateTime.Now;
                    entityDetail["modifyTime"] = DateTime.Now;
                    entityDetail.UpdateByKey();
                }
                Renrafen.CommonUtil.Log.WriteLog("feed1:" + feedSubmissionId + " feed2:" + feedSubmissionId2 + " feed3:" + feedSubmissionId3 + " feed4:" + feedSubmissionId4 + " feed5" + feedSubmissionId5);
                Renrafen.CommonUtil.Log.WriteLog(strMsg[0]);
                throw new Exception("上传拼接的xml有误:" + strMsg[0]);
            }

            // Failed products are recorded and removed from dicSp first. The loop over dicSp that
            // follows therefore marks only the remaining products as uploaded.
            if (dicSkuAndFailMsg != null && dicSkuAndFailMsg.Count > 0)
            {
                Renrafen.CommonUtil.Log.WriteLog("feed1:" + feedSubmissionId + " feed2:" + feedSubmissionId2 + " feed3:" + feedSubmissionId3 + " feed4:" + feedSubmissionId4 + " feed5" + feedSubmissionId5);
                DataOpeType dataOpeType = null;
                string contentType = string.Empty;
                // A SKU is first matched to a product code in this shop. Failing that, it is
                // looked up as a selling-property code and mapped to its parent product through
                // itemId. SKUs that match neither are ignored.
                foreach (string fSku in dicSkuAndFailMsg.Keys)
                {
                    Entity spEntity = new Entity("sp_item").GetFirstByWhere("code = {0} and shopId = {1}", fSku, UploadTask.ShopId);

                    if (spEntity != null)
                    {
                        SaveFailUploadRs(dataOpeType, contentType, spEntity, dicSkuAndFailMsg[fSku]);
                    }
                    else
                    {
                        Entity spSellPropertyEntity = new Entity("sp_sellProperty").GetFirstByWhere("code = {0} and shopId = {1}", fSku, UploadTask.ShopId);
                        if (spSellPropertyEntity != null)
                        {
                            Entity spItemEntity = new Entity("sp_item").FindByKey(spSellPropertyEntity.GetInt("itemId"));
                            if (spItemEntity != null)
                            {
                                SaveFailUploadRs(dataOpeType, contentType, spItemEntity, dicSkuAndFailMsg[fSku]);
                            }
                        }
                    }
                }
                // Example: dicSp holds 101, 102 and 103 and the SKU of 102 failed.
                // SaveFailUploadRs removed 102 (only if 102 has a detail row in this task), so
                // just 101 and 103 are written as 上传成功 here.
                foreach (int targetId in dicSp.Keys)
                {
                    //使用多表保存上传后历史信息，一定要使用事务，因为中途出现异常需要rollback
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

                    // Each product gets its own transaction. A failure rolls back that product's
                    // detail and selling-property changes and rethrows, while products committed
                    // before it stay committed.
                    try
                    {
                        dbHelper.BeginTransaction();

                        // Loaded through dbHelper so that its update joins this product's
                        // transaction.
                        Entity entityDetail = new Entity("sys_uploadTaskDetailList", dbHelper).GetFirstByWhere("targetId = {0} and uploadTaskId = {1}", targetId, UploadTask.TaskId);

                        contentType = entityDetail.GetString("contentType");
                        dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentTypeGetter.GetContentType(contentType), OpeTypeEnum.Upload, entityDetail.GetInt("dataOperateValue"));

                        //回写数据
                        if (dicSp != null)
                        {
                            productOperate.SaveUploadRs(dicSp[targetId], entityDetail.GetInt("operateId"), UploadTask.ShopId, UploadTask.ShopName, dataOpeType, null, dicSp[targetId].GetString("code"), null);
                        }

                        if (entityDetail != null)
                        {
                            entityDetail["uploadState"] = UploadStateEnum.上传成功;
                            entityDetail["completedTime"] = DateTime.Now;
                            entityDetail["stateChangeTime"] = DateTime.Now;
                            entityDetail["modifyTime"] = DateTime.Now;
                            entityDetail.UpdateByKey();
                        }

                        //判断是否要给parameter修改状态
                        UploadSucOperate(targetId, dbHelper);

                        dbHelper.Commit();
                    }
                    catch (Exception err)
                    {
                        dbHelper.Rollback();
                        throw err;
                    }
                }
                // The closing counts are read from the database after all commits. Any failed row
                // turns the run into an exception giving both counts; with 2 successes and 1
                // failure the message reads 成功2条，失败1条.
                if (entityUploadTask != null)
                {
                    string successSql = string.Format("select Count(*) as sum FROM sys_uploadTaskDetailList WHERE uploadTaskId = {0} and uploadState = {1}", UploadTask.TaskId, (int)UploadStateEnum.上传成功);
                    string failSql = string.Format("select Count(*) as sum FROM sys_uploadTaskDetailList WHERE uploadTaskId = {0} and uploadState = {1}", UploadTask.TaskId, (int)UploadStateEnum.上传失败);

                    int successCount = DbUtil.GetIntBySql(successSql);
                    int failCount = DbUtil.GetIntBySql(failSql);
                    if (failCount > 0)
                    {
                        throw new Exception("成功" + successCount + "条，失败" + failCount + "条");
                    }
                }
            }
            else
            {
                //执行更新操作
                DataOpeType dataOpeType = null;
                string contentType = string.Empty;
                // No errors at all: every detail row is written as 上传成功 in its own transaction,
                // with its product's outcome recorded first.
                foreach (Entity entityDetail in entUploadTaskDetailList)
                {
                    //使用多表保存上传后历史信息，一定要使用事务，因为中途出现异常需要rollback
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();

                    try
                    {
                        dbHelper.BeginTransaction();

                        contentType = entityDetail.GetString("contentType");
                        dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentTypeGetter.GetContentType(contentType), OpeTypeEnum.Upload, entityDetail.GetInt("dataOperateValue"));

                        //回写数据
                        if (dicSp != null)
                        {
                            productOperate.SaveUploadRs(dicSp[entityDetail.GetInt("targetId")], entityDetail.GetInt("operateId"), UploadTask.ShopId, UploadTask.ShopName, dataOpeType, null, dicSp[entityDetail.GetInt("targetId")].GetString("code"), null);
                        }

                        // Attaching dbHelper makes UpdateByKey part of this row's transaction,
                        // since the row was loaded outside it.
                        entityDetail.DbHelper = dbHelper;
                        entityDetail["uploadState"] = UploadStateEnum.上传成功;
                        entityDetail["completedTime"] = DateTime.Now;
                        entityDetail["stateChangeTime"] = DateTime.Now;
                        entityDetail["modifyTime"] = DateTime.Now;
                        entityDetail["completedTime"] = DateTime.Now;
                        entityDetail.UpdateByKey();

                        //判断是否要给parameter修改状态
                        UploadSucOperate(entityDetail.GetInt("targetId"), dbHelper);

                        dbHelper.Commit();
                    }
                    catch (Exception err)
                    {
                        dbHelper.Rollback();
                        throw err;
                    }
                }
            }
        }

        /// <summary>
        /// Settles a successfully uploaded product's rows in sp_sellProperty: rows marked 上传删除 are
        /// deleted and all others become 修改上传. Then every sp_item row whose parentId is itemId is
        /// set to state 1 with operateTypes cleared. The sp_sellProperty changes use the caller's
        /// dbHelper, so they commit or roll back together with the detail row.
        /// </summary>
        private void UploadSucOperate(int itemId, IDbHelper dbHelper)
        {
            //上传成功
            //SP_sellProperty 修改成修改上传
            IList<Entity> spSellPropertyList = new Entity("sp_sellProperty", dbHelper).FindByWhere("itemId = {0}", itemId);
            if (spSellPropertyList != null && spSellPropertyList.Count > 0)
            {
                foreach (Entity spSellPropertyEntity in spSellPropertyList)
                {
                    if (spSellPropertyEntity.GetInt("state") == (int)ValueState.上传删除)
                    {
                        spSellPropertyEntity.DeleteByKey();
                    }
                    else
                    {
                        spSellPropertyEntity["state"] = (int)ValueState.修改上传;
                        spSellPropertyEntity["modifyTime"] = DateTime.Now;
                        spSellPropertyEntity.UpdateByKey();
                    }
                }
            }

            //修改上传表中的Code为上传状态
            string sqlUpItem = "update sp_item set state=1,operateTypes=null,modifyDate=getdate() where parentId={0}";
            DbUtil.GetObjectBySql(sqlUpItem, itemId);
        }


        /// <summary>
        /// Records one SKU failure against the product's detail row in this task. If recording
        /// throws, the detail row is instead marked 上传失败 with the exception text. The product is
        /// then removed from dicSp so SaveUploadRusults does not also mark it successful. When no
        /// detail row exists, nothing is recorded or removed.
        /// </summary>
        private void SaveFailUploadRs(DataOpeType dataOpeType, string contentType, Entity SpEntity, string FailMsg)
        {
            //找到产品承载的第一个item
            Entity entityDetail = new Entity("sys_uploadTaskDetailList").GetFirstByWhere("targetId = {0} and uploadTaskId = {1}", SpEntity.GetInt("id"), UploadTask.TaskId);
            if (entityDetail != null)
            {
                try
                {
                    contentType = entityDetail.GetString("contentType");
                    dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentTypeGetter.GetContentType(contentType), OpeTypeEnum.Upload, entityDetail.GetInt("dataOperateValue"));
                    productOperate.SaveUploadRs(SpEntity, entityDetail.GetInt("operateId"), UploadTask.ShopId, UploadTask.ShopName, dataOpeType, FailMsg, null, null);
                }
                catch (Exception err)
                {
                    entityDetail["uploadFailMsg"] = err.Message;
                    entityDetail["uploadState"] = UploadStateEnum.上传失败;
                    entityDetail["completedTime"] = DateTime.Now;
                    entityDetail["stateChangeTime"] = DateTime.Now;
                    entityDetail["modifyTime"] = DateTime.Now;
                    entityDetail.UpdateByKey();
                }
                if (dicSp.ContainsKey(SpEntity.GetInt("id")))
                {
                    dicSp.Remove(SpEntity.GetInt("id"));
                }
            }
        }

        /// <summary>
        /// 通过提交指定的feedSubmissionId查询 RESULT
        /// </summary>
        /// <param name="feedSubmissionId"></param>
        /// <param name="dicSkuAndFailMsg"></param>
        /// <param name="strMsg"></param>
        private void GetSubmissionResult(string feedSubmissionId, ref Dictionary<string, string> dicSkuAndFailMsg, ref List<string> strMsg)
        {
            // Scans the registered streams for the one matching this feed ID and deserializes it
            // as an AmazonEnvelope. A null at any level of the report ends processing without
            // adding errors.
            foreach (string msId in dicResultSubmit.Keys)
            {
                if (feedSubmissionId == msId)
                {
                    XmlSerializer s = new XmlSerializer(typeof(NetShop.Amazon.Response.AmazonEnvelope));

                    NetShop.Amazon.Response.AmazonEnvelope aEnv = s.Deserialize(dicResultSubmit[msId]) as NetShop.Amazon.Response.AmazonEnvelope;
                    if (aEnv != null)
                    {
                        NetShop.Amazon.Response.Message message = aEnv.Message;

                        if (message != null)
                        {
                            ProcessingReport processingReport = message.ProcessingReport;

                            if (processingReport != null)
                            {
                                Entity entUploadTask = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);

                                ProcessingReportProcessingSummary processingSummary = processingReport.ProcessingSummary;
                                // Results are read only when the summary reports at least one
                                // message with an error.
                                if (processingSummary != null && DataConvert.ToInt(processingSummary.MessagesWithError) > 0)
                                {
                                    for (int i = 0; i < processingReport.Result.Length; i++)
                                    {
                                        ProcessingReportResult processingReportResult = processingReport.Result[i];

                                        if (processingReportResult != null)
                                        {
                                            ProcessingReportResultAdditionalInfo processingReportResultAdditionalInfo = processingReportResult.AdditionalInfo;
                                            
                                            if (processingReportResultAdditionalInfo != null)
                                            {
                                                // The first error seen for a SKU is kept, and later
                                                // ones for the same SKU are dropped.
                                                if (dicSkuAndFailMsg != null && !dicSkuAndFailMsg.ContainsKey(processingReportResultAdditionalInfo.SKU))
                                                {
                                                    string msg = null;
                                                    msg = processingReportResult.ResultDescription;
                                                    // Message choice: ResultDescription if present.
                                                    // Otherwise the configValue matched from
                                                    // sys_sysConfig, or the raw ResultMessageCode when
                                                    // that table is null or has no match.
                                                    if (string.IsNullOrEmpty(msg))
                                                    {
                                                        DataTable dt = GetTopApiErrDt();
                                                        if(dt==null)
                                                        {
                                                             msg= processingReportResult.ResultMessageCode;
                                                        }
                                                        else
                                                        {
                                                            // Single quotes are doubled so the code stays a
                                                            // valid string literal in the DataTable.Select
                                                            // filter; a code a'b becomes configKey='a''b'.
                                                            DataRow[] drs = dt.Select("configKey='"+ processingReportResult.ResultMessageCode.Replace("'", "''") +"'");
                                                            if (drs.Length > 0)
                                                            {
                                                                msg = drs[0]["configValue"].ToString();
                                                            }
                                                            else
                                                            {
                                                                msg = processingReportResult.ResultMessageCode;
                                                            }
                                                        }
                                                    }
                                                    // An empty SKU or an empty message adds no entry.
                                                    if (!string.IsNullOrEmpty(processingReportResultAdditionalInfo.SKU) && !string.IsNullOrEmpty(msg))
                                                    {
                                                        dicSkuAndFailMsg.Add(processingReportResultAdditionalInfo.SKU, msg);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //报文解析错误
                                                strMsg.Add(processingReportResult.ResultDescription);
                                            }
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
        /// Builds the result request and registers a fresh MemoryStream under the feed ID in
        /// dicResultSubmit for GetSubmissionResult to read later. Dictionary.Add throws
        /// ArgumentException if the same ID is registered twice.
        /// </summary>
        private MarketplaceWebService.Model.GetFeedSubmissionResultRequest GetResultRequest(MarketplaceWebService.Model.FeedSubmissionInfo feedSubmissionInfo, AmazonToken token)
        {
            Stream ms = new MemoryStream();

            MarketplaceWebService.Model.GetFeedSubmissionResultRequest request = new MarketplaceWebService.Model.GetFeedSubmissionResultRequest();
            request.Merchant = token.MerchantId;
            request.Marketplace = token.MarketplaceId;
            request.FeedSubmissionId = feedSubmissionInfo.FeedSubmissionId;
            request.FeedSubmissionResult = ms;

            dicResultSubmit.Add(feedSubmissionInfo.FeedSubmissionId, ms);

            return request;
        }

        /// <summary>
        /// Asks about exactly one submission ID, and the polling loops look only at the first
        /// returned FeedSubmissionInfo entry.
        /// </summary>
        private MarketplaceWebService.Model.GetFeedSubmissionListRequest GetListRequest(string feedSubmissionId, AmazonToken token)
        {
            MarketplaceWebService.Model.GetFeedSubmissionListRequest request = new MarketplaceWebService.Model.GetFeedSubmissionListRequest();
            MarketplaceWebService.Model.IdList idList = new MarketplaceWebService.Model.IdList();
            List<String> list = new List<String>();
            list.Add(feedSubmissionId);
            idList.Id = list;
            request.Merchant = token.MerchantId;
            request.Marketplace = token.MarketplaceId;
            request.FeedSubmissionIdList = idList;

            return request;
        }

        /// <summary>
        /// 获得卓越返回错误信息处理表的Datatable
        /// </summary>
        /// <returns></returns>
        private DataTable GetTopApiErrDt()
        {
            // Loaded on first use and cached for the instance. A null result from FindDtBySql is
            // not cached, so the query runs again on the next call.
            if (topApiErrDt == null)
            {
                string bodysql = "select * from sys_sysConfig where sectionGroup={0} and sectionName={1} and del=0";
                topApiErrDt = DbUtil.FindDtBySql(bodysql, "ErrorReName", "Amazon");
            }
            return topApiErrDt;
        }

        /// <summary>
        /// Maps the feed position i (1 to 5) to the matching progress state; any other i leaves
        /// state 0. Both the task row and every detail row are written, and the completion info and
        /// exit command are sent again after each feed.
        /// </summary>
        private void UpdateState(int i)
        {
            int state = 0;
            switch (i)
            {
                case 1:
                    state = (int)UploadStateEnum.提交卓越API成功;
                    break;
                case 2:
                    state = (int)UploadStateEnum.保存Label图片成功;
                    break;
                case 3:
                    state = (int)UploadStateEnum.上传图片成功;
                    break;
                case 4:
                    state = (int)UploadStateEnum.提交成功;
                    break;
                case 5:
                    state = (int)UploadStateEnum.提交价格库存成功;
                    break;
            }

            Entity entityUploadTask = new Entity("sys_uploadTaskDetail").FindByKey(UploadTask.TaskId);
            if(entityUploadTask!=null)
            {
                entityUploadTask["uploadState"] = state;
                entityUploadTask["stateChangeTime"] = DateTime.Now;
                entityUploadTask["modifyTime"] = DateTime.Now;
                entityUploadTask.UpdateByKey();

                UploadTask.ControllerService.SaveSynchInfo(UploadTask, SynchStateEnum.上传完成);

                //考虑到程序可能意外中断或者服务中断，添加退出批次的代码
                DownloadAndUploadTaskController.GetDownloadAndUploadTaskController().SendEndExcTaskCmd(UploadTask);
            }
            foreach (Entity entityDetail in entUploadTaskDetailList)
            {
                entityDetail["uploadState"] = state;
                entityDetail["stateChangeTime"] = DateTime.Now;
                entityDetail["modifyTime"] = DateTime.Now;
                entityDetail.UpdateByKey();
            }
        }
        #endregion
    }
}
