/*
 * Downloads a shop's product listings from the Amazon marketplace web service and stores them in
 * the local item tables. Begin requests a merchant listings report, polls until it settles, lists
 * the reports it produced, then downloads each into memory and parses its tab-separated rows in
 * SaveProducts, which writes item, content, amazon and download-detail rows. The codes of newly
 * seen items are then sent in batches of ten to the matching-product service. Products that have a
 * variation parent only queue that parent's ASIN in the asinList field, while products that report
 * relationships but no parent are given dimensions, picture, category and attribute rows.
 * SaveAmazonData then fetches each queued parent, builds its row and links its existing children
 * through variation theme, property and sell-property rows. DownloadTask must be set before Begin,
 * because every step reads its task and shop ids.
 */
namespace NetShop.Synch
{
    using Renrafen.CommonUtil;
    using DataUtil;
    using MarketplaceWebService.Model;
    using NetShop.Amazon;
    using NetShop.Common;
    using NetShop.OperateUtil;
    using NetShop.OperateUtil.Top;
    using NetShopEngine;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Web;
    using MarketplaceWebServiceProducts.Model;
    using MarketplaceWebServiceOrders;

    /// <summary>
    /// One instance carries per-run state in its fields: the report request, its status results,
    /// the report list and the queued parent ASINs. Calls made after Begin on the same instance see
    /// whatever an earlier run left there. The instance is driven only through Begin, and every
    /// other member is private and reached from that entry point.
    /// </summary>
    public class AmazonApiDownloadOfProduct : IAmazonApiDownload, IApiDownload, ITask
    {
        /// <summary>
        /// Parent ASINs queued by DoGetMatchingProduct and consumed by SaveAmazonData, which reads
        /// it only after DoGetMatchingProduct has returned. InsertSpAmazon declares a local of the
        /// same name that holds category entries, not ASINs.
        /// </summary>
        private List<string> asinList = new List<string>();
        /// <summary>
        /// Client for the matching-product and product-category calls. The report calls go through
        /// an AmazonProductClient that Begin creates and passes down, so the two clients never
        /// share a token.
        /// </summary>
        private AmazonGetProductData amazonGetProductData = new AmazonGetProductData();
        /// <summary>
        /// The task being run. Its TaskId, ShopId, Shop, ContentType, Priority and InExc are read
        /// throughout, including InExc as the stop signal for status polling. It must therefore be
        /// assigned before Begin runs.
        /// </summary>
        public IDownloadTask  DownloadTask { set; get; }
        /// <summary>
        /// Used only by InsertSpPic to fetch an item's image and make the resized local copy whose
        /// path is stored.
        /// </summary>
        private NetShop.OperateUtil.Top.ImageOperator imageOperator = new NetShop.OperateUtil.Top.ImageOperator();
        /// <summary>
        /// Result of the report request made in Begin. Both ReportRequestList and ReportList read
        /// its ReportRequestId, so they can only run after this field is set and non-null.
        /// </summary>
        private ReportRequestInfo reportRequestInfo = null;
        /// <summary>
        /// Status entries from the latest poll, replaced on every round of ReportRequestList and
        /// reset to an empty list at its start.
        /// </summary>
        private List<ReportRequestInfo> reportRequestInfoList = null;
        /// <summary>
        /// Latest raw status response. It is overwritten by each poll and is kept only when the
        /// client returns a non-null result.
        /// </summary>
        private GetReportRequestListResult reportRequestListResult = null;
        /// <summary>
        /// Reports produced for the request, filled by ReportList and walked by GetReport. Begin
        /// skips the download step when this is null.
        /// </summary>
        private List<ReportInfo> reportInfoList = null;

        /// <summary>
        /// Runs the task in order: request the report, wait for it to finish, list the reports it
        /// produced, then download and store them. Nothing happens if the report request returns
        /// null.
        /// </summary>
        public void Begin()
        {
            DownloadTaskService downloadTaskService = new DownloadTaskService();
            // The task conditions are read again in SaveProducts for the name filter.
            DownloadTaskDTO downloadTaskDTO = downloadTaskService.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.Product);
            DownloadProductDTO downloadProductDTO = downloadTaskDTO.DownloadProductDTO;
            // The token built from the task's shop carries the merchant and marketplace ids that
            // the report request, status polling, report list and download calls all send.
            AmazonToken amazonToken = AmazonTokenBuilderFactory.BuilderAmazonToken(DownloadTask.Shop);
            AmazonProductClient amazonClient = new AmazonProductClient();
            // The request takes only the optional date range from the task conditions. The product
            // name filter in the same conditions is not sent to the marketplace and is applied
            // later, row by row, in SaveProducts.
            RequestReportRequest requestReportRequest = GetReportRequestRequest(downloadProductDTO, amazonToken);
            // A null result ends Begin at once, with no polling, no operation record and no rows
            // written.
            reportRequestInfo = amazonClient.RequestReport(requestReportRequest, amazonToken);
            if (reportRequestInfo != null)
            {
                // The steps depend on order. ReportList filters by the same request id and runs
                // only after polling returns, so it sees the request in its final state or in
                // whatever state it had when the task stopped.
                ReportRequestList(amazonToken, amazonClient);
                ReportList(amazonToken, amazonClient);
                if (reportInfoList != null)
                {
                    // GetReport runs only when the report list call gave a list. An empty list
                    // simply downloads nothing.
                    GetReport(amazonToken, amazonClient);
                }
            }
        }

        /// <summary>
        /// Downloads every report listed for the request into memory and parses each in turn. The
        /// stream is closed even if parsing throws, but that exception still ends the loop.
        /// </summary>
        private void GetReport(AmazonToken token, AmazonProductClient amazonClient)
        {
            Stream stream;
            GetReportRequest request;
            bool Success;
            foreach (ReportInfo reportInfo in reportInfoList)
            {
                // A fresh in-memory stream is used for each report. The request's Report property
                // points at it so the client can write the downloaded report there before it is
                // parsed.
                stream = new MemoryStream();
                try
                {
                    request = new GetReportRequest();
                    request.Merchant = token.MerchantId;
                    request.Marketplace = token.MarketplaceId;
                    request.Report = stream;
                    request.ReportId = reportInfo.ReportId;
                    // Parsing happens only when the client wrapper reports success. A false result
                    // skips straight to the operation record and the next report.
                    Success = amazonClient.GetReport(request, token);
                    if (Success)
                    {
                        GetReportRusults(stream);
                    }
                    // The operation record is written for each report, whether or not the download
                    // succeeded.
                    OperateRecordOpt.AddOperateRecord(DownloadTask.ShopId, OperateRecordOpt.UserOperateEnum.DownloadProduct, "GetReportRequest");
                }
                finally
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Wraps the filled report stream in a reader with default encoding detection and hands it
        /// to SaveProducts. The underlying stream is closed afterwards by the finally block in
        /// GetReport.
        /// </summary>
        private void GetReportRusults(Stream stream)
        {
            StreamReader streamReader = new StreamReader(stream);
            SaveProducts(streamReader);
        }

        /// <summary>
        /// Turns each report row into local records. It matches or creates an sp_item, or refreshes
        /// a known variation row, then writes one content row and one amazon row for the resulting
        /// item id and queues a download-detail record. Rows are written one at a time, each with
        /// its own helper and no transaction, so a failure in one row leaves earlier rows stored.
        /// After the loop, the codes of rows that had no existing item drive the marketplace
        /// enrichment, and all detail records are saved in one call.
        /// </summary>
        private void SaveProducts(StreamReader streamReader)
        {
            char _delimiter = '\t';
            // Each dictionary maps a report column header to that row's field, so the lookups
            // below go by header text and not by column position.
            List<Dictionary<string, string>> dictionaryList = SerializeStream(streamReader, _delimiter);
            Entity itemEntity = null;
            Entity entContent = null;
            Entity entityAmazonSpItem = null;
            // Collects one detail record per row that got through its writes without an exception.
            // The whole list is saved in bulk at the end.
            IList<DownloadTaskDetailDTO> detais = new List<DownloadTaskDetailDTO>();
            DownloadTaskDetailDTO detalstail = null;
            DownloadTaskDetailService downloadTaskDetailService = new DownloadTaskDetailService();
            DownloadTaskService downloadTaskService = new DownloadTaskService();
            // Only ProductName is used from these conditions in this method. It acts as a per-row
            // title filter.
            DownloadTaskDTO downloadTaskDTO = downloadTaskService.GetConditionByTaskId(DownloadTask.TaskId, ContentTypeEnum.Product);
            DownloadProductDTO downloadProductDTO = downloadTaskDTO.DownloadProductDTO;
            // Codes are kept distinct. A row without the product code column adds an empty string
            // once, and that string is then sent in a matching-product batch like any other code.
            List<string> codeList = new List<string>();
            foreach (Dictionary<string, string> dic in dictionaryList)
            {
                // Each row gets its own database helper, which is attached to every entity written
                // for that row and to the variation sum and min queries.
                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                // Missing columns read as empty strings. An empty title passes an empty name
                // filter, but it blocks the insert of a new item further down.
                string itemTitle = dic.ContainsKey("商品名称") ? dic["商品名称"] : string.Empty;
                string listingTime = dic.ContainsKey("创建日期") ? dic["创建日期"] : string.Empty;
                // Uses the last '[' so that earlier brackets stay in the title. For example, "Mug
                // [blue] [A12]" is cut at " [A12]".
                int index = itemTitle.LastIndexOf('[');
                string skuInfo = string.Empty;
                // An empty name filter accepts every row; otherwise only rows whose title contains
                // the filter text are stored. The match is case-sensitive.
                if (string.IsNullOrEmpty(downloadProductDTO.ProductName) || (itemTitle.Contains(downloadProductDTO.ProductName)))
                {
                    // A new entity is built for every accepted row. Every sysId this class writes
                    // or filters on is 5.
                    itemEntity = new Entity("sp_item");
                    itemEntity["sysId"] = 5;
                    itemEntity["shopId"] = DownloadTask.ShopId;
                    itemEntity["newOrOld"] = "New";
                    if (!string.IsNullOrEmpty(itemTitle))
                    {
                        // Everything after the last '[' is kept with all brackets removed. Only
                        // the title with that tail cut off is stored, and skuInfo is not written
                        // anywhere in this method.
                        skuInfo = (index >= 0 ? itemTitle.Substring(index + 1) : "");
                        skuInfo = skuInfo.Replace("[", "").Replace("]", "");
                        itemTitle = (index >= 0 ? itemTitle.Substring(0, index) : itemTitle);
                    }

                    // Price and quantity go through DataConvert, and a missing column gives 0.
                    // Zero quantity later decides the enabled state, the shipping text and the
                    // fulfilment channel.
                    decimal price = dic.ContainsKey("商品价格") ? DataConvert.ToDecimal(dic["商品价格"]) : 0;
                    int nums = dic.ContainsKey("数量") ? DataConvert.ToInt(dic["数量"]) : 0;
                    // The seller SKU column becomes the item's code and the product code column
                    // becomes its onlinekey, as the assignments below show. Later lookups depend
                    // on this pairing: report rows are matched by code, while ASIN lookups in the
                    // enrichment steps use onlinekey.
                    string onlineKey = dic.ContainsKey("卖家 SKU") ? dic["卖家 SKU"] : string.Empty;
                    string code = dic.ContainsKey("商品编码") ? dic["商品编码"] : string.Empty;
                    string skuFullName = string.Empty;
                    // The SKU label is the text inside the last parentheses of the trimmed title,
                    // as with "Cup (Red,L)". Missing or empty parentheses leave it empty.
                    int leftIndex = itemTitle.LastIndexOf('(');
                    int rightIndex = itemTitle.LastIndexOf(')');
                    // Worked example: for "Cup (Red,L)", leftIndex is 4 and rightIndex is 10, so
                    // the length 10 - 4 - 1 = 5 gives "Red,L". A ')' with no '(' makes leftIndex
                    // -1, so "Cup Red)" yields "Cup Red", the text before the ')'. A ')' before
                    // '(' gives a negative length and is skipped.
                    if ((rightIndex - leftIndex - 1) > 0)
                    {
                        skuFullName = itemTitle.Substring(leftIndex + 1, rightIndex - leftIndex - 1);
                    }
                    itemEntity["name"] = itemTitle;
                    // The skuInfo column receives the parenthesised label from the trimmed title.
                    itemEntity["skuInfo"] = skuFullName;
                    itemEntity["price"] = price;
                    itemEntity["nums"] = nums;
                    itemEntity["code"] = onlineKey;
                    // The current login user's name is stored when someone is logged in; otherwise
                    // the column is set to an empty string.
                    itemEntity["renrafenUserName"] = LoginOnLine.CurLoginUser == null ? string.Empty : LoginOnLine.CurLoginUser.UserName;
                    itemEntity["onlinekey"] = code;
                    // A missing channel column reads as empty. Empty is not AMAZON_CN, so zero
                    // stock then disables the item.
                    string channel = dic.ContainsKey("配送渠道") ? dic["配送渠道"] : string.Empty;
                    // A listing with zero stock is disabled unless its channel is AMAZON_CN; stock
                    // held by the marketplace channel stays enabled.
                    if (channel.Trim() != "AMAZON_CN" && nums == 0)
                    {
                        itemEntity["state"] = (int)StateEnum.Disable;
                    }
                    else
                    {
                        itemEntity["state"] = (int)StateEnum.Enable;
                    }
                    // Zero stock is taken to mean the listing is fulfilled by the marketplace. The
                    // same rule sets the fulfilment channel further down, so the two must change
                    // together.
                    if (nums == 0)
                    {
                        itemEntity["shipWayName"] = "卓越亚马逊配送";
                    }
                    else
                    {
                        itemEntity["shipWayName"] = "卖家自行配送";
                    }
                    itemEntity["operateTypes"] = string.Empty;
                    itemEntity["synchState"] = (int)SynchStateEnum.UnSynch;
                    itemEntity["synchDetail"] = (int)SynchDetailEnum.SynchOff;
                    itemEntity["del"] = 0;
                    int itemId = 0;
                    // Matches an existing item by seller SKU within this shop, ignoring deleted
                    // rows. The variation lookup below is not limited to this shop.
                    Entity entityItem = new Entity("sp_item").GetFirstByWhere("code={0} and shopId = {1} and del=0", onlineKey, DownloadTask.ShopId);
                    // The seller SKU is compared with the variation rows' code column.
                    // SaveAmazonData fills that column from the linked child item's code, which is
                    // itself the seller SKU stored by this method.
                    Entity entityByBySellPro = new Entity("sp_sellProperty").GetFirstByWhere("code={0} and sysId = 5", onlineKey);
                    // Everything from here to the detail record is inside one try. A failure stops
                    // this row's remaining writes and skips its detail record, but writes already
                    // made for the row are not undone.
                    try
                    {
                        if (entityItem == null)
                        {
                            // Codes are collected only for rows that had no existing item, so the
                            // matching-product lookups cover newly reported listings and not ones
                            // already stored.
                            if (!codeList.Contains(code))
                            {
                                codeList.Add(code);
                            }
                            // A code that is already known as a sellable variation is not inserted
                            // as a new item. Instead its variation row is refreshed and the parent
                            // item's totals are recomputed.
                            if (entityByBySellPro == null)
                            {
                                // Rows with an empty title are not inserted, which leaves itemId
                                // at 0. The content, amazon and detail rows below are then keyed
                                // to item 0.
                                if (!string.IsNullOrEmpty(itemEntity.GetString("name")))
                                {
                                    itemEntity.DbHelper = dbHelper;
                                    itemEntity["crtDate"] = DateTime.Now;
                                    itemEntity["modifyDate"] = DateTime.Now;
                                    // Insert returns the stored entity, and its generated id
                                    // becomes itemId for the content, amazon and detail rows that
                                    // follow.
                                    itemId = itemEntity.Insert().GetInt("id");
                                }
                            }
                            else
                            {
                                // The variation row takes the report's price, stock, trimmed title
                                // and seller SKU, and is written through this row's helper.
                                entityByBySellPro.DbHelper = dbHelper;
                                entityByBySellPro["price"] = price;
                                entityByBySellPro["nums"] = nums;
                                entityByBySellPro["name"] = itemTitle;
                                entityByBySellPro["skuOnlineKey"] = onlineKey;
                                // Rebuilds the SKU name from the stored sellProInfos by taking the
                                // last ':' field of every '|' segment. For example,
                                // "Color:12:Red:Red|Size:13:L:L" gives "Red,L".
                                string sellProInfos = entityByBySellPro.GetString("sellProInfos");
                                string sellProValues = string.Empty;
                                // Empty segments from doubled or trailing '|' characters are
                                // dropped before each remaining segment is split on ':'.
                                string[] sellProInfosArr = sellProInfos.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string infoItem in sellProInfosArr)
                                {
                                    string[] values = infoItem.Split(':');
                                    if (values != null)
                                    {
                                        // A segment with no ':' splits into a single element, so
                                        // the whole segment is appended as the name part.
                                        sellProValues += values[values.Length - 1] + ",";
                                    }
                                }
                                if (!string.IsNullOrEmpty(sellProValues))
                                {
                                    // Drops the trailing comma added in the loop. Empty
                                    // sellProInfos leaves the SKU name empty.
                                    sellProValues = sellProValues.Substring(0, sellProValues.Length - 1);
                                }
                                entityByBySellPro["skuName"] = sellProValues;
                                entityByBySellPro["modifytime"] = DateTime.Now;
                                entityByBySellPro.UpdateByKey();
                                // itemId now refers to the parent item, so the content, amazon and
                                // detail rows below are written for the parent and not for a
                                // separate child item.
                                itemId = entityByBySellPro.GetInt("itemId");
                                // The parent item shows the summed stock and the lowest price over
                                // all its variation rows. For example, variations with 3 at 10.5
                                // and 2 at 9.9 give nums 5 and price 9.9.
                                string sqlSum = "select sum(nums) from sp_sellProperty where itemId=" + itemId;
                                int numSum = DbUtil.GetIntBySql(dbHelper, sqlSum);

                                string sqlMin = "select min(price) from sp_sellProperty where itemId=" + itemId;
                                double minPrice = DbUtil.GetDoubleBySql(dbHelper, sqlMin);
                                // The sum and min were read through the same helper after
                                // UpdateByKey, so they already include this variation's new stock
                                // and price.
                                sqlSum = "update sp_item set nums={0},price={1}, modifyDate={2} where id={3}";
                                DbUtil.GetObjectBySql(dbHelper, sqlSum, numSum, minPrice, DateTime.Now, itemId);
                            }
                        }
                        else
                        {
                            // An existing item is matched only by seller SKU within the shop. Its
                            // id is reused, so no second row is created for a repeated report row.
                            itemId = entityItem.GetInt("id");
                            itemEntity.DbHelper = dbHelper;
                            itemEntity["modifyDate"] = DateTime.Now;
                            // Existing items are overwritten from the report row. Because the
                            // entity has no crtDate set, the original creation date is not
                            // touched.
                            itemEntity.UpdateByKey(itemId);
                        }

                        // The description is stored HTML-decoded, so entities in the report text
                        // become plain characters. An item has at most one content row, which is
                        // created or replaced here.
                        entContent = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId={0}", itemId);
                        if (entContent == null)
                        {
                            entContent = new Entity("sp_itemContent", dbHelper);
                            entContent["ItemId"] = itemId;
                            entContent["content"] = dic.ContainsKey("商品描述") ? HttpUtility.HtmlDecode(dic["商品描述"]) : string.Empty;
                            entContent["modifyDate"] = DateTime.Now;
                            entContent.Insert();
                        }
                        else
                        {
                            entContent["content"] = dic.ContainsKey("商品描述") ? HttpUtility.HtmlDecode(dic["商品描述"]) : string.Empty;
                            entContent["modifyDate"] = DateTime.Now;
                            entContent.UpdateByKey();
                        }

                        // At most one amazon row is kept per item, found by itemId. InsertSpAmazon
                        // uses the same key when enrichment later adds dimensions and categories
                        // to it.
                        entityAmazonSpItem = new Entity("amazon_sp_item", dbHelper).GetFirstByWhere("itemId={0}", itemId);
                        // productId reads the same column as code above, which is the value stored
                        // as the item's onlinekey.
                        string productId = dic.ContainsKey("商品编码") ? dic["商品编码"] : string.Empty;
                        string productIdType = dic.ContainsKey("商品编码类型") ? dic["商品编码类型"] : "";
                        // The two condition columns land in separate variables. Only conditionNote
                        // is stored, and conditionType serves as its fallback.
                        string conditionType = dic.ContainsKey("商品备注") ? dic["商品备注"] : string.Empty;
                        string conditionNote = dic.ContainsKey("商品状况") ? dic["商品状况"] : string.Empty;
                        // Cuts the note at the last "11" found in the trimmed text, but the index
                        // is applied to the untrimmed string. Leading spaces therefore shift the
                        // cut point.
                        int indexCn = conditionNote.Trim().LastIndexOf("11");
                        // For example, "Used 11" gives indexCn 5 and keeps "Used ". A note without
                        // "11" is stored unchanged.
                        conditionNote = indexCn >= 0 ? conditionNote.Substring(0, indexCn) : conditionNote;
                        // Falls back to the other column when the cut leaves nothing.
                        if (string.IsNullOrEmpty(conditionNote) && !string.IsNullOrEmpty(conditionType))
                        {
                            conditionNote = conditionType;
                        }

                        string receptionChannel = string.Empty;
                        if (nums == 0)
                        {
                            receptionChannel = "AMAZON_CN";
                        }
                        else
                        {
                            receptionChannel = "DEFAULT";
                        }
                        // The insert sets item and shop once. The update changes only the id type,
                        // the condition note and the fulfilment channel, and leaves dimensions and
                        // browse nodes from enrichment in place.
                        if (entityAmazonSpItem == null)
                        {
                            entityAmazonSpItem = new Entity("amazon_sp_item", dbHelper);
                            entityAmazonSpItem["ItemId"] = itemId;
                            entityAmazonSpItem["shopId"] = DownloadTask.ShopId;
                            entityAmazonSpItem["productIdType"] = productIdType;
                            entityAmazonSpItem["conditionNote"] = conditionNote;
                            entityAmazonSpItem["fulfillment"] = receptionChannel;
                            entityAmazonSpItem.Insert();
                        }
                        else
                        {
                            entityAmazonSpItem["productIdType"] = productIdType;
                            entityAmazonSpItem["conditionNote"] = conditionNote;
                            entityAmazonSpItem["fulfillment"] = receptionChannel;
                            entityAmazonSpItem.UpdateByKey();
                        }

                        // One detail record is created per stored row, including rows keyed to
                        // item 0 and rows that updated a variation's parent.
                        detalstail = new DownloadTaskDetailDTO();
                        detalstail.ShopId = DownloadTask.ShopId;
                        detalstail.ContentType = DownloadTask.ContentType;
                        detalstail.TaskId = DownloadTask.TaskId;
                        detalstail.Priority = DownloadTask.Priority;
                        // DataName is the title with the bracket tail already cut off.
                        detalstail.DataName = itemTitle;
                        detalstail.TargetId = itemId;
                        // The detail link is built from the product code column, so an empty code
                        // gives a link with no id.
                        detalstail.DetailUrl = string.Format("http://www.amazon.cn/gp/product/{0}", productId);
                        detais.Add(detalstail);
                    }
                    catch (Exception ex)
                    {
                        // A failing row still leaves its code in codeList, because the code is
                        // added before any write that can throw.
                        ExceptionLog.WriteLog(ex);
                    }
                }
            }
            // Marketplace enrichment runs after every report row has been stored, because the
            // lookups find items by online key in sp_item.
            SaveAmazonData(codeList, downloadTaskDetailService);
            // Detail records are saved once for the whole report, including rows whose enrichment
            // later failed.
            downloadTaskDetailService.SaveDownloadTaskDetail(detais, DownloadStateEnum.Save);
        }

        /// <summary>
        /// Runs the two enrichment passes. It first calls DoGetMatchingProduct for the collected
        /// codes. Then, for each queued parent ASIN, it fetches the parent product, finds or
        /// creates its sp_item, stores amazon data, picture, category and attributes, links
        /// existing children to it and builds the variation theme, property and sell-property rows.
        /// Nothing runs when codeList is empty, even if asinList still holds parents from an
        /// earlier run.
        /// </summary>
        private void SaveAmazonData(List<string> codeList, DownloadTaskDetailService downloadTaskDetailService)
        {
            if (codeList.Count > 0)
            {
                DoGetMatchingProduct(codeList, downloadTaskDetailService);

                // Parent ASINs are collected only by DoGetMatchingProduct as a side effect, so
                // this block runs only after that call has filled asinList. The list is a field
                // and is never cleared, so parents gathered by an earlier run on the same instance
                // are processed again.
                if (asinList.Count > 0)
                {
                    int itemId = 0;
                    List<List<string>> ccList = new List<List<string>>();
                    List<string> cList = new List<string>();
                    for (int i = 0; i < asinList.Count; i++)
                    {
                        // Splits the parent ASINs into batches of at most ten, one
                        // matching-product call per batch. For example, 23 ASINs give batches of
                        // 10, 10 and 3. A batch closes at every tenth element and also at the last
                        // element, so a partial final batch is never dropped.
                        if ((i + 1) % 10 == 0 || i == asinList.Count - 1)
                        {
                            // With exactly 10 ASINs, i = 9 meets both conditions but closes only
                            // one batch, so no empty batch follows.
                            cList.Add(asinList[i]);
                            ccList.Add(cList);
                            cList = new List<string>();
                        }
                        else
                        {
                            cList.Add(asinList[i]);
                        }
                    }
                    for (int d = 0; d < ccList.Count; d++)
                    {
                        List<string> c = ccList[d];
                        // A null or empty result list skips the whole batch without writing
                        // anything.
                        List<GetMatchingProductResult> getMatchingProductResults = DoneMatchingProduc(c, downloadTaskDetailService);
                        if (getMatchingProductResults != null && getMatchingProductResults.Count > 0)
                        {
                            foreach (GetMatchingProductResult tempGetMatchingProductResult in getMatchingProductResults)
                            {
                                // Each parent gets its own helper and transaction, so one bad
                                // parent is rolled back and logged without stopping the other
                                // parents.
                                IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                                try
                                {
                                    // Every write for this parent goes through dbHelper. The
                                    // sys_sysProperty and sys_sysPropertyValue lookups below are
                                    // made with entities created without it.
                                    dbHelper.BeginTransaction();
                                    // Each nested check skips the parent when its product,
                                    // identifiers, marketplace ASIN or ASIN value is absent.
                                    if (tempGetMatchingProductResult.IsSetProduct())
                                    {
                                        Product tempProduct = tempGetMatchingProductResult.Product;
                                        if (tempProduct.IsSetIdentifiers())
                                        {
                                            MarketplaceWebServiceProducts.Model.IdentifierType identfiType = tempProduct.Identifiers;

                                            if (identfiType.IsSetMarketplaceASIN())
                                            {
                                                ASINIdentifier asinIdentifier = identfiType.MarketplaceASIN;
                                                if (asinIdentifier.IsSetASIN())
                                                {
                                                    int tmpItemId = 0;
                                                    // Although the variable is named childASIN, it holds
                                                    // the ASIN of the returned product, which here is
                                                    // the parent being built.
                                                    string childASIN = asinIdentifier.ASIN;
                                                    string manufacturer = string.Empty;
                                                    string productTypeName = string.Empty;
                                                    string titleName = string.Empty;
                                                    string smallImageUrl = string.Empty;
                                                    ItemAttributes itemAttributes = null;
                                                    PackageDimensions packageDimensions = null;
                                                    ItemDimensions itemDimensions = null;
                                                    // Attributes are optional. Without them the title,
                                                    // type, manufacturer and image stay empty, so no
                                                    // category, picture or attribute rows are written
                                                    // and a newly created parent gets an empty name.
                                                    if (tempProduct.IsSetAttributeSets() && tempProduct.AttributeSets.IsSetItemAttributes())
                                                    {
                                                        itemAttributes = tempProduct.AttributeSets.ItemAttributes;
                                                        titleName = tempProduct.AttributeSets.ItemAttributes.Title;
                                                        if (!string.IsNullOrEmpty(itemAttributes.ProductTypeName))
                                                        {
                                                            // Underscores are removed so the type name can match
                                                            // the category keys and the fixed names in
                                                            // InsertSysSort. For example, PERSONAL_COMPUTER
                                                            // becomes PERSONALCOMPUTER.
                                                            productTypeName = itemAttributes.ProductTypeName.Replace("_", "");
                                                        }
                                                        if (!string.IsNullOrEmpty(itemAttributes.Manufacturer))
                                                        {
                                                            manufacturer = itemAttributes.Manufacturer;
                                                        }
                                                        if (itemAttributes.FeatureList.Count > 0)
                                                        {
                                                            List<string> featureList = itemAttributes.FeatureList;
                                                        }
                                                        // The picture URL is taken only when a small image
                                                        // object is present. InsertSpPic then skips the
                                                        // known placeholder image.
                                                        if (itemAttributes.SmallImage != null)
                                                        {
                                                            smallImageUrl = itemAttributes.SmallImage.URL;
                                                        }
                                                        // Either dimension set may be null. InsertSpAmazon
                                                        // then leaves those columns unset.
                                                        packageDimensions = itemAttributes.PackageDimensions;
                                                        itemDimensions = itemAttributes.ItemDimensions;
                                                    }

                                                    // Looks up the parent by ASIN among this shop's
                                                    // non-deleted items. If it is missing, a bare parent
                                                    // row is created from the marketplace title, with
                                                    // the ASIN used as both online key and code.
                                                    Entity spitemEntity = new Entity("sp_item", dbHelper).GetFirstByWhere("onlinekey={0} and shopId = {1} and del=0", childASIN, DownloadTask.ShopId);
                                                    if (spitemEntity == null)
                                                    {
                                                        // A new parent row gets no price, stock or dates
                                                        // here. In this class, its stock and price are set
                                                        // only by the variation path in SaveProducts, which
                                                        // recomputes them from its sell-property rows.
                                                        spitemEntity = new Entity("sp_item", dbHelper);
                                                        spitemEntity["sysId"] = 5;
                                                        spitemEntity["shopId"] = DownloadTask.ShopId;
                                                        spitemEntity["newOrOld"] = "New";
                                                        spitemEntity["name"] = titleName;
                                                        spitemEntity["renrafenUserName"] = LoginOnLine.CurLoginUser == null ? string.Empty : LoginOnLine.CurLoginUser.UserName;
                                                        spitemEntity["onlinekey"] = childASIN;
                                                        spitemEntity["code"] = childASIN;
                                                        spitemEntity["operateTypes"] = string.Empty;
                                                        spitemEntity["synchState"] = (int)SynchStateEnum.UnSynch;
                                                        spitemEntity["synchDetail"] = (int)SynchDetailEnum.SynchOff;
                                                        spitemEntity["del"] = 0;
                                                        tmpItemId = spitemEntity.Insert().GetInt("id");
                                                    }
                                                    else
                                                    {
                                                        tmpItemId = spitemEntity.GetInt("id");
                                                    }
                                                    // itemId is only assigned here and never read later
                                                    // in this method.
                                                    itemId = tmpItemId;
                                                    // The category lookup is a separate service call for
                                                    // each parent, made while this parent's transaction
                                                    // is open.
                                                    GetProductCategoriesForASINResult productCategoriesForASINResult = DoneProductCategoriesForASIN(childASIN);
                                                    InsertSpAmazon(dbHelper, tmpItemId, manufacturer, packageDimensions, itemDimensions, productCategoriesForASINResult);
                                                    if (!string.IsNullOrEmpty(smallImageUrl))
                                                    {
                                                        InsertSpPic(dbHelper, tmpItemId, smallImageUrl);
                                                    }
                                                    // Order matters here. InsertSysSort returns the
                                                    // category id that GetSpProBase needs and downloads
                                                    // that category's property definitions. The same
                                                    // sysSortId is then used for the variation theme
                                                    // lookup below.
                                                    int sysSortId = 0;
                                                    if (!string.IsNullOrEmpty(productTypeName))
                                                    {
                                                        sysSortId = InsertSysSort(dbHelper, productTypeName, tmpItemId);
                                                    }
                                                    if (itemAttributes != null && (sysSortId > 0))
                                                    {
                                                        GetSpProBase(dbHelper, itemAttributes, tmpItemId, sysSortId);
                                                    }

                                                    // Links each variation child that already exists
                                                    // locally to this parent by setting its parentId.
                                                    // Children not found by ASIN are skipped and get no
                                                    // sell-property row.
                                                    if (tempProduct.IsSetRelationships() && tempProduct.Relationships.IsSetVariationChildList())
                                                    {
                                                        // Maps each linked child item id to its captured
                                                        // values. Only children found locally are added.
                                                        Dictionary<int, List<string>> childItems = new Dictionary<int, List<string>>();
                                                        foreach (VariationChild variationChild in tempProduct.Relationships.VariationChildList)
                                                        {
                                                            if (variationChild.IsSetIdentifiers() && variationChild.Identifiers.IsSetMarketplaceASIN())
                                                            {
                                                                Entity childEntity = new Entity("sp_item", dbHelper).GetFirstByWhere("onlinekey={0} and shopId = {1} and del=0", variationChild.Identifiers.MarketplaceASIN.ASIN, DownloadTask.ShopId);
                                                                List<string> childValues = new List<string>();
                                                                if (childEntity != null)
                                                                {
                                                                    // The values are stored in the order name, price,
                                                                    // nums, code; the loop below reads them back by
                                                                    // index 0 to 3 and depends on this order.
                                                                    childValues.Add(childEntity.GetString("name"));
                                                                    childValues.Add(childEntity.GetString("price"));
                                                                    childValues.Add(childEntity.GetString("nums"));
                                                                    childValues.Add(childEntity.GetString("code"));
                                                                    // Duplicate child ids keep their first captured
                                                                    // values, although each duplicate still gets its
                                                                    // parentId updated.
                                                                    if (!childItems.ContainsKey(childEntity.GetInt("id")))
                                                                    {
                                                                        childItems.Add(childEntity.GetInt("id"), childValues);
                                                                    }
                                                                    childEntity["parentId"] = tmpItemId;
                                                                    childEntity["modifyDate"] = DateTime.Now;
                                                                    childEntity.UpdateByKey();
                                                                }
                                                            }
                                                        }
                                                        if (childItems.Count > 0)
                                                        {
                                                            Dictionary<int, string> variationThemes = new Dictionary<int, string>();
                                                            // All children share the same sysSortId and
                                                            // therefore the same theme property id, so
                                                            // variationThemes ends with at most one entry.
                                                            List<Entity> propertyEntities = new List<Entity>();
                                                            List<Entity> sellPropertyEntities = new List<Entity>();
                                                            foreach (int childItemId in childItems.Keys)
                                                            {
                                                                string childName = "";
                                                                string childPrice = string.Empty;
                                                                string childNums = string.Empty;
                                                                string childCode = string.Empty;
                                                                // When fewer than four values were captured, the
                                                                // child's name, price, count and code stay empty
                                                                // strings, and only blank values reach the
                                                                // sell-property row.
                                                                if (childItems[childItemId].Count > 3)
                                                                {
                                                                    childName = childItems[childItemId][0];
                                                                    childPrice = childItems[childItemId][1];
                                                                    childNums = childItems[childItemId][2];
                                                                    childCode = childItems[childItemId][3];
                                                                }
                                                                string childSkuName = string.Empty;
                                                                // The variation label is the text inside the last
                                                                // pair of parentheses in the child name. For
                                                                // example, "Cup (Red,L)" gives "Red,L". If there is
                                                                // no such pair, or the pair is empty or reversed,
                                                                // the label stays empty.
                                                                int childLeftIndex = childName.LastIndexOf('(');
                                                                int childRightIndex = childName.LastIndexOf(')');
                                                                if ((childRightIndex - childLeftIndex - 1) > 0)
                                                                {
                                                                    childSkuName = childName.Substring(childLeftIndex + 1, childRightIndex - childLeftIndex - 1);
                                                                }
                                                                string themeValue = string.Empty;
                                                                int themePropertyId = 0;
                                                                // The variation theme property is looked up under
                                                                // the parent's category. If the category has no
                                                                // "VariationTheme" property, this child produces no
                                                                // property rows at all.
                                                                Entity themeProperty = new Entity("sys_sysProperty").GetFirstByWhere("sortId= {0} and keys={1}", sysSortId, "VariationTheme");
                                                                if (themeProperty != null)
                                                                {
                                                                    themePropertyId = themeProperty.GetInt("id");
                                                                    // A comma means a two-dimension variation, such as
                                                                    // "Red,L". Each part is matched against the values
                                                                    // of every sub-property under any theme value that
                                                                    // has more than one sub-property.
                                                                    if (childSkuName.IndexOf(',') >= 0)
                                                                    {
                                                                        // Only the first two comma-separated parts are
                                                                        // matched, and any third part is ignored. For
                                                                        // example, "Red,L" gives the parts "Red" and "L".
                                                                        string[] skuValues = childSkuName.Split(',');
                                                                        IList<Entity> themeValues = new Entity("sys_sysPropertyValue").FindByWhere("propertyId= {0}", themeProperty.GetInt("id"));
                                                                        Dictionary<int, string> matchedProperties = new Dictionary<int, string>();
                                                                        foreach (Entity themeValueEntity in themeValues)
                                                                        {
                                                                            // Sub-properties are the properties attached to one
                                                                            // theme value, found by parentProValueId.
                                                                            IList<Entity> subProperties = new Entity("sys_sysProperty").FindByWhere("parentProValueId={0}", themeValueEntity.GetInt("id"));
                                                                            // Only theme values with several sub-properties are
                                                                            // treated as two-dimension themes; theme values with
                                                                            // a single sub-property are handled in the else
                                                                            // branch.
                                                                            if (subProperties.Count > 1)
                                                                            {
                                                                                foreach (Entity subProperty in subProperties)
                                                                                {
                                                                                    // Each sub-property's values are read into a
                                                                                    // DataTable so both label parts can be matched with
                                                                                    // Select.
                                                                                    DataTable subValues = new Entity("sys_sysPropertyValue").FindDtByWhere("propertyId= {0}", subProperty.GetInt("id"));
                                                                                    // A label such as "Red," splits into two parts with
                                                                                    // an empty second one, which matches only an empty
                                                                                    // stored value.
                                                                                    if (skuValues.Length > 1)
                                                                                    {
                                                                                        // Single quotes are doubled because DataTable.Select
                                                                                        // parses its filter as an expression with quoted
                                                                                        // string literals. Without this, a quote inside a
                                                                                        // label would break the filter.
                                                                                        DataRow[] firstRows = subValues.Select("value='" + skuValues[0].Replace("'", "''") + "'");
                                                                                        DataRow[] secondRows = subValues.Select("value='" + skuValues[1].Replace("'", "''") + "'");
                                                                                        if (firstRows.Length > 0)
                                                                                        {
                                                                                            // A sub-property id is recorded once. If both label
                                                                                            // parts match the same sub-property, the first part
                                                                                            // wins.
                                                                                            if (!matchedProperties.ContainsKey(subProperty.GetInt("id")))
                                                                                            {
                                                                                                // The entry is stored as "value,keys" and split on
                                                                                                // ',' later. A value that itself contains a comma
                                                                                                // would shift these fields apart.
                                                                                                matchedProperties.Add(subProperty.GetInt("id"), skuValues[0] + "," + subProperty.GetString("keys"));
                                                                                            }
                                                                                            themeValue = subProperty.GetString("parentPropertyValue");
                                                                                        }
                                                                                        if (secondRows.Length > 0)
                                                                                        {
                                                                                            if (!matchedProperties.ContainsKey(subProperty.GetInt("id")))
                                                                                            {
                                                                                                matchedProperties.Add(subProperty.GetInt("id"), skuValues[1] + "," + subProperty.GetString("keys"));
                                                                                            }
                                                                                            themeValue = subProperty.GetString("parentPropertyValue");
                                                                                        }
                                                                                        // Only the first theme value found is kept for each
                                                                                        // theme property, even if a later sub-property sets
                                                                                        // a different themeValue.
                                                                                        if (!string.IsNullOrEmpty(themeValue) && !variationThemes.ContainsKey(themePropertyId))
                                                                                        {
                                                                                            variationThemes.Add(themePropertyId, themeValue);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        if (matchedProperties.Count > 0)
                                                                        {
                                                                            string sellProInfos = string.Empty;
                                                                            foreach (int matchedPropertyId in matchedProperties.Keys)
                                                                            {
                                                                                // For example, the entry "Red,Color" splits into the
                                                                                // value "Red" and the keys "Color".
                                                                                string[] matchedValues = matchedProperties[matchedPropertyId].Split(',');
                                                                                // Needs both the value and the keys part. An entry
                                                                                // that splits into fewer than two pieces is ignored.
                                                                                if (matchedValues.Length > 1)
                                                                                {
                                                                                    // The plain row links the parent item to the matched
                                                                                    // sub-property, with the label part as both name and
                                                                                    // value.
                                                                                    Entity propertyEntity = new Entity("sp_property", dbHelper);
                                                                                    propertyEntity["itemId"] = tmpItemId;
                                                                                    propertyEntity["shopId"] = DownloadTask.ShopId;
                                                                                    propertyEntity["sysId"] = 5;
                                                                                    propertyEntity["propertyId"] = matchedPropertyId;
                                                                                    propertyEntity["name"] = matchedValues[0];
                                                                                    propertyEntity["value"] = matchedValues[0];
                                                                                    propertyEntity["modifyTime"] = DateTime.Now;
                                                                                    propertyEntity["propertyKeys"] = matchedValues[1];
                                                                                    propertyEntity["isSellPro"] = 0;
                                                                                    propertyEntities.Add(propertyEntity);
                                                                                    // A sell property is recorded only when the category
                                                                                    // also has a child property keyed by this
                                                                                    // sub-property and value. Otherwise only the plain
                                                                                    // property row is kept.
                                                                                    Entity childProperty = new Entity("sys_sysProperty").GetFirstByWhere("parentId={0} and parentPropertyValue = {1}", matchedPropertyId, matchedValues[0]);
                                                                                    if (childProperty != null)
                                                                                    {
                                                                                        propertyEntity = new Entity("sp_property", dbHelper);
                                                                                        propertyEntity["itemId"] = tmpItemId;
                                                                                        propertyEntity["shopId"] = DownloadTask.ShopId;
                                                                                        propertyEntity["sysId"] = 5;
                                                                                        propertyEntity["propertyId"] = childProperty.GetInt("id");
                                                                                        propertyEntity["name"] = matchedValues[0];
                                                                                        propertyEntity["value"] = matchedValues[0];
                                                                                        propertyEntity["modifyTime"] = DateTime.Now;
                                                                                        propertyEntity["propertyKeys"] = childProperty.GetString("keys");
                                                                                        propertyEntity["isSellPro"] = 0;
                                                                                        propertyEntities.Add(propertyEntity);
                                                                                        // Each segment is "keys:propertyId:value:value" and
                                                                                        // segments are joined with '|'. For example,
                                                                                        // "Color:12:Red:Red|Size:13:L:L". The update path in
                                                                                        // SaveProducts reads the last ':' field of each
                                                                                        // segment as the SKU name part.
                                                                                        sellProInfos = sellProInfos + childProperty.GetString("keys") + ":" + matchedPropertyId + ":" + matchedValues[0] + ":" + matchedValues[0] + "|";
                                                                                    }
                                                                                }
                                                                            }
                                                                            // A child whose parts found no child property yields
                                                                            // no sell-property row, but its plain property rows
                                                                            // stay queued.
                                                                            if (!string.IsNullOrEmpty(sellProInfos))
                                                                            {
                                                                                Entity sellPropertyEntity = new Entity("sp_sellProperty", dbHelper);
                                                                                sellPropertyEntity["itemId"] = tmpItemId;
                                                                                sellPropertyEntity["shopId"] = DownloadTask.ShopId;
                                                                                sellPropertyEntity["sysId"] = 5;
                                                                                // Removes the trailing separator left by the
                                                                                // concatenation, so the stored string has no empty
                                                                                // last segment.
                                                                                sellPropertyEntity["sellProInfos"] = sellProInfos.Trim('|');
                                                                                sellPropertyEntity["price"] = childPrice;
                                                                                sellPropertyEntity["nums"] = childNums;
                                                                                sellPropertyEntity["code"] = childCode;
                                                                                sellPropertyEntity["name"] = childName;
                                                                                // childItemId links the sell row back to the child's
                                                                                // own sp_item, while itemId is the parent. The
                                                                                // variation path in SaveProducts reads that itemId
                                                                                // to find the parent.
                                                                                sellPropertyEntity["childItemId"] = childItemId;
                                                                                sellPropertyEntity["modifyTime"] = DateTime.Now;
                                                                                sellPropertyEntities.Add(sellPropertyEntity);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        IList<Entity> themeValues = new Entity("sys_sysPropertyValue").FindByWhere("propertyId= {0}", themeProperty.GetInt("id"));
                                                                        foreach (Entity themeValueEntity in themeValues)
                                                                        {
                                                                            IList<Entity> subProperties = new Entity("sys_sysProperty").FindByWhere("parentProValueId={0}", themeValueEntity.GetInt("id"));
                                                                            // Single-dimension variation: only theme values with
                                                                            // exactly one sub-property are tried, and the whole
                                                                            // label must match one of its values.
                                                                            if (subProperties.Count == 1)
                                                                            {
                                                                                int subPropertyId = subProperties[0].GetInt("id");
                                                                                DataTable subValues = new Entity("sys_sysPropertyValue").FindDtByWhere("propertyId= {0}", subPropertyId);
                                                                                // The whole label is matched, with quotes doubled as
                                                                                // in the two-part path. An empty label matches only
                                                                                // an empty stored value.
                                                                                DataRow[] matchedRows = subValues.Select("value='" + childSkuName.Replace("'", "''") + "'");
                                                                                if (matchedRows.Length > 0)
                                                                                {
                                                                                    themeValue = subProperties[0].GetString("parentPropertyValue");
                                                                                    if (!variationThemes.ContainsKey(themePropertyId))
                                                                                    {
                                                                                        variationThemes.Add(themePropertyId, themeValue);
                                                                                    }
                                                                                    string sellProInfos = string.Empty;
                                                                                    Entity propertyEntity = new Entity("sp_property", dbHelper);
                                                                                    propertyEntity["itemId"] = tmpItemId;
                                                                                    propertyEntity["shopId"] = DownloadTask.ShopId;
                                                                                    propertyEntity["sysId"] = 5;
                                                                                    propertyEntity["propertyId"] = subPropertyId;
                                                                                    propertyEntity["name"] = childSkuName;
                                                                                    propertyEntity["value"] = childSkuName;
                                                                                    propertyEntity["modifyTime"] = DateTime.Now;
                                                                                    propertyEntity["propertyKeys"] = subProperties[0].GetString("keys");
                                                                                    propertyEntity["isSellPro"] = 0;
                                                                                    propertyEntities.Add(propertyEntity);
                                                                                    // Looks for a child property keyed by this
                                                                                    // sub-property and the full label.
                                                                                    Entity childProperty = new Entity("sys_sysProperty").GetFirstByWhere("parentId={0} and parentPropertyValue = {1}", subPropertyId, childSkuName);
                                                                                    if (childProperty != null)
                                                                                    {
                                                                                        propertyEntity = new Entity("sp_property", dbHelper);
                                                                                        propertyEntity["itemId"] = tmpItemId;
                                                                                        propertyEntity["shopId"] = DownloadTask.ShopId;
                                                                                        propertyEntity["sysId"] = 5;
                                                                                        propertyEntity["propertyId"] = childProperty.GetInt("id");
                                                                                        propertyEntity["name"] = childSkuName;
                                                                                        propertyEntity["value"] = childSkuName;
                                                                                        propertyEntity["modifyTime"] = DateTime.Now;
                                                                                        propertyEntity["propertyKeys"] = childProperty.GetString("keys");
                                                                                        propertyEntity["isSellPro"] = 0;
                                                                                        propertyEntities.Add(propertyEntity);
                                                                                        // For example, keys "Color", sub-property 12 and
                                                                                        // label "Red" give "Color:12:Red:Red|" before the
                                                                                        // trailing '|' is trimmed.
                                                                                        sellProInfos = sellProInfos + childProperty.GetString("keys") + ":" + subPropertyId + ":" + childSkuName + ":" + childSkuName + "|";
                                                                                    }
                                                                                    // With no matching child property there is no sell
                                                                                    // property to write. The search over theme values
                                                                                    // stops, but the plain property row already added is
                                                                                    // kept.
                                                                                    if (string.IsNullOrEmpty(sellProInfos))
                                                                                    {
                                                                                        break;
                                                                                    }
                                                                                    Entity sellPropertyEntity = new Entity("sp_sellProperty", dbHelper);
                                                                                    sellPropertyEntity["itemId"] = tmpItemId;
                                                                                    sellPropertyEntity["shopId"] = DownloadTask.ShopId;
                                                                                    sellPropertyEntity["sysId"] = 5;
                                                                                    sellPropertyEntity["sellProInfos"] = sellProInfos.Trim('|');
                                                                                    sellPropertyEntity["price"] = childPrice;
                                                                                    sellPropertyEntity["nums"] = childNums;
                                                                                    sellPropertyEntity["code"] = childCode;
                                                                                    sellPropertyEntity["name"] = childName;
                                                                                    sellPropertyEntity["childItemId"] = childItemId;
                                                                                    sellPropertyEntity["modifyTime"] = DateTime.Now;
                                                                                    sellPropertyEntities.Add(sellPropertyEntity);
                                                                                    // Stops at the first matching theme value, so each
                                                                                    // single-dimension child yields at most one
                                                                                    // sell-property row.
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // Rows are inserted only after all children have
                                                            // been examined, all through this parent's
                                                            // transaction, so a failure in any child rolls back
                                                            // the whole parent.
                                                            if (variationThemes.Count > 0)
                                                            {
                                                                foreach (int themeId in variationThemes.Keys)
                                                                {
                                                                    Entity themeEntity = new Entity("sp_property", dbHelper);
                                                                    themeEntity["itemId"] = tmpItemId;
                                                                    themeEntity["shopId"] = DownloadTask.ShopId;
                                                                    themeEntity["sysId"] = 5;
                                                                    themeEntity["propertyId"] = themeId;
                                                                    themeEntity["name"] = variationThemes[themeId];
                                                                    themeEntity["value"] = variationThemes[themeId];
                                                                    themeEntity["modifyTime"] = DateTime.Now;
                                                                    themeEntity["propertyKeys"] = "VariationTheme";
                                                                    themeEntity["isSellPro"] = 0;
                                                                    themeEntity.Insert();
                                                                }
                                                            }
                                                            if (sellPropertyEntities.Count > 0)
                                                            {
                                                                foreach (Entity sellPropertyEntity in sellPropertyEntities)
                                                                {
                                                                    sellPropertyEntity.Insert();
                                                                }
                                                            }
                                                            if (propertyEntities.Count > 0)
                                                            {
                                                                foreach (Entity propertyEntity in propertyEntities)
                                                                {
                                                                    propertyEntity.Insert();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Commit happens even when the result had no product or
                                    // identifiers, in which case nothing was written.
                                    dbHelper.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // Rollback undoes this parent's writes made through dbHelper,
                                    // including the parentId updates on children, which also went
                                    // through this helper.
                                    dbHelper.Rollback();
                                    ExceptionLog.WriteLog(ex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates or updates the single amazon_sp_item row for an item, with its manufacturer,
        /// package and item dimensions and up to two category entries. Both branches set the same
        /// data columns; only the insert sets itemId and shopId. A null dimension object leaves
        /// those columns unset, so an update keeps their old values. A null result throws at its
        /// first line, before anything is written, and the caller's catch rolls back.
        /// </summary>
        private void InsertSpAmazon(IDbHelper dbHelper, int itemId, string manufacturer, PackageDimensions packageDimensions, ItemDimensions itemDimensions, GetProductCategoriesForASINResult result)
        {

            // This local holds category entries from the category lookup, not ASINs, and it hides
            // the field of the same name.
            List<Categories> asinList = result.Self;
            Entity spAmazonEnt = new Entity("amazon_sp_item", dbHelper).GetFirstByWhere("itemId = {0}", itemId);
            if (spAmazonEnt == null)
            {
                spAmazonEnt = new Entity("amazon_sp_item", dbHelper);
                spAmazonEnt["itemId"] = itemId;
                spAmazonEnt["shopId"] = DownloadTask.ShopId;
                spAmazonEnt["manufacturer"] = manufacturer;
                if (packageDimensions != null)
                {
                    spAmazonEnt["packageLength"] = packageDimensions.Length;
                    spAmazonEnt["packageWidth"] = packageDimensions.Width;
                    spAmazonEnt["packageHeight"] = packageDimensions.Height;
                    // Dimensions are stored with fixed units of inches and pounds; the numbers are
                    // copied as received and not converted.
                    spAmazonEnt["packageLengthUnit"] = "IN";
                    spAmazonEnt["packageWeightUnit"] = "LB";
                    spAmazonEnt["packageWeight"] = packageDimensions.Weight;
                }
                if (itemDimensions != null)
                {
                    spAmazonEnt["itemLength"] = itemDimensions.Length;
                    spAmazonEnt["itemWidth"] = itemDimensions.Width;
                    spAmazonEnt["itemHeight"] = itemDimensions.Height;
                    spAmazonEnt["itemLengthUnit"] = "IN";
                    spAmazonEnt["itemWeightUnit"] = "LB";
                    spAmazonEnt["itemWeight"] = itemDimensions.Weight;
                }
                // Only the first two category entries are stored. More than two entries store
                // none, and an empty list leaves the browse-node columns untouched.
                if (asinList.Count == 2)
                {
                    // Index 0 fills the first browse-node pair and index 1 the second, in the
                    // order the service returned them.
                    spAmazonEnt["browseNodeValue1"] = asinList[0].ProductCategoryId;
                    spAmazonEnt["browseNodeName1"] = asinList[0].ProductCategoryName;
                    spAmazonEnt["browseNodeValue2"] = asinList[1].ProductCategoryId;
                    spAmazonEnt["browseNodeName2"] = asinList[1].ProductCategoryName;
                }
                else if (asinList.Count == 1)
                {
                    spAmazonEnt["browseNodeValue1"] = asinList[0].ProductCategoryId;
                    spAmazonEnt["browseNodeName1"] = asinList[0].ProductCategoryName;
                }
                spAmazonEnt.Insert();
            }
            else
            {
                // With three or more categories, the update path leaves the browse-node columns at
                // their previous values.
                spAmazonEnt["manufacturer"] = manufacturer;
                if (packageDimensions != null)
                {
                    spAmazonEnt["packageLength"] = packageDimensions.Length;
                    spAmazonEnt["packageWidth"] = packageDimensions.Width;
                    spAmazonEnt["packageHeight"] = packageDimensions.Height;
                    spAmazonEnt["packageLengthUnit"] = "IN";
                    spAmazonEnt["packageWeightUnit"] = "LB";
                    spAmazonEnt["packageWeight"] = packageDimensions.Weight;
                }
                if (itemDimensions != null)
                {
                    spAmazonEnt["itemLength"] = itemDimensions.Length;
                    spAmazonEnt["itemWidth"] = itemDimensions.Width;
                    spAmazonEnt["itemHeight"] = itemDimensions.Height;
                    spAmazonEnt["itemLengthUnit"] = "IN";
                    spAmazonEnt["itemWeightUnit"] = "LB";
                    spAmazonEnt["itemWeight"] = itemDimensions.Weight;
                }
                if (asinList.Count == 2)
                {
                    spAmazonEnt["browseNodeValue1"] = asinList[0].ProductCategoryId;
                    spAmazonEnt["browseNodeName1"] = asinList[0].ProductCategoryName;
                    spAmazonEnt["browseNodeValue2"] = asinList[1].ProductCategoryId;
                    spAmazonEnt["browseNodeName2"] = asinList[1].ProductCategoryName;
                }
                else if (asinList.Count == 1)
                {
                    spAmazonEnt["browseNodeValue1"] = asinList[0].ProductCategoryId;
                    spAmazonEnt["browseNodeName1"] = asinList[0].ProductCategoryName;
                }
                spAmazonEnt.UpdateByKey();
            }
        }

        private void InsertSpPic(IDbHelper dbHelper, int itemId, string url)
        {
            // This placeholder image is skipped, so items without a real image get no picture row.
            if (url == "http://g-ec4.images-amazon.com/images/G/28/x-site/icons/no-img-sm._V192562228_.gif")//卓越亚马逊(中国) 没有提供照片的情况
            {
                return;
            }
            // The lookup is by itemId only, so any existing picture row for the item is replaced,
            // whatever its index.
            Entity itemPictures = new Entity("sp_pictures", dbHelper).GetFirstByWhere("itemId = {0}", itemId);
            if (itemPictures == null)
            {
                itemPictures = new Entity("sp_pictures", dbHelper);
                itemPictures["ItemId"] = itemId;
                // Downloads the image with 60000-millisecond limits and keeps a 160-size copy.
                // Each item has one picture row, at index 0, which is replaced every run.
                string localImage = imageOperator.DownLoadPicture(url, "", 60000, 60000);
                string localPath = imageOperator.TransPicture(localImage, TransPictureType.Zoom160);
                itemPictures["localPath"] = localPath;
                itemPictures["url"] = url;
                // keys and picIndex are both 0 for the single picture stored per item.
                itemPictures["keys"] = 0;
                itemPictures["picIndex"] = 0;
                itemPictures.Insert();
            }
            else
            {
                string localImage = imageOperator.DownLoadPicture(url, "", 60000, 60000);
                string localPath = imageOperator.TransPicture(localImage, TransPictureType.Zoom160);
                itemPictures["localPath"] = localPath;
                itemPictures["url"] = url;
                itemPictures["keys"] = 0;
                itemPictures["picIndex"] = 0;
                itemPictures.UpdateByKey();
            }
        }

        /// <summary>
        /// Copies selected catalogue attributes into sp_property rows for an item, each under the
        /// property id its key has in the item's category. Non-empty strings and non-empty lists
        /// are kept, and each list entry becomes its own row under one shared property id. Keys
        /// that have no property in the category are dropped by InsertSpPro.
        /// </summary>
        private void GetSpProBase(IDbHelper dbHelper, ItemAttributes itemAttributes, int itemId, int sysSortId)
        {
            string title = string.Empty;
            string brand = string.Empty;
            string packageQuantity = string.Empty;
            string numberOfItems = string.Empty;
            bool isAdultProduct = false;
            string minAge = string.Empty;
            List<string> operatingSystem = null;
            List<string> material = null;
            string hardwarePlatform = string.Empty;
            string partNumber = string.Empty;
            string displaySize = string.Empty;
            string chainType = string.Empty;
            string metalStamp = string.Empty;
            string metalType = string.Empty;
            string backFinding = string.Empty;
            if (!string.IsNullOrEmpty(itemAttributes.Brand))
            {
                brand = itemAttributes.Brand;
            }
            if (!string.IsNullOrEmpty(itemAttributes.ManufacturerPartsWarrantyDescription))
            {
                title = itemAttributes.ManufacturerPartsWarrantyDescription;
            }
            if (!string.IsNullOrEmpty(itemAttributes.PackageQuantity))
            {
                packageQuantity = itemAttributes.PackageQuantity;
            }
            if (!string.IsNullOrEmpty(itemAttributes.NumberOfItems))
            {
                numberOfItems = itemAttributes.NumberOfItems;
            }
            // The adult flag is saved only when true; false writes no row.
            if (itemAttributes.IsAdultProduct)
            {
                isAdultProduct = itemAttributes.IsAdultProduct;
            }
            if (!string.IsNullOrEmpty(itemAttributes.ManufacturerMinimumAge))
            {
                minAge = itemAttributes.ManufacturerMinimumAge;
            }
            if (itemAttributes.OperatingSystemList.Count > 0)
            {
                operatingSystem = itemAttributes.OperatingSystemList;
            }
            if (itemAttributes.MaterialTypeList.Count > 0)
            {
                material = itemAttributes.MaterialTypeList;
            }
            if (!string.IsNullOrEmpty(itemAttributes.HardwarePlatform))
            {
                hardwarePlatform = itemAttributes.HardwarePlatform;
            }
            if (!string.IsNullOrEmpty(itemAttributes.PartNumber))
            {
                partNumber = itemAttributes.PartNumber;
            }
            if (!string.IsNullOrEmpty(itemAttributes.DisplaySize))
            {
                displaySize = itemAttributes.DisplaySize;
            }
            if (!string.IsNullOrEmpty(itemAttributes.ChainType))
            {
                chainType = itemAttributes.ChainType;
            }
            if (!string.IsNullOrEmpty(itemAttributes.MetalStamp))
            {
                metalStamp = itemAttributes.MetalStamp;
            }
            if (!string.IsNullOrEmpty(itemAttributes.MetalType))
            {
                metalType = itemAttributes.MetalType;
            }
            if (!string.IsNullOrEmpty(itemAttributes.BackFinding))
            {
                backFinding = itemAttributes.BackFinding;
            }

            // Attributes are written only when the item has no property rows at all. A later run,
            // or rows already added by the variation step, leaves them unchanged.
            Entity entitySpProBase = new Entity("sp_property", dbHelper).GetFirstByWhere("itemId = {0}", itemId);
            if (entitySpProBase == null)
            {
                // propertyId is reused for each key and overwritten by every GetPropertyId call,
                // so one key's id never leaks into the next key's row.
                int propertyId = 0;
                if (!string.IsNullOrEmpty(brand))
                {
                    propertyId = GetPropertyId(sysSortId, "Brand");
                    InsertSpPro(dbHelper, brand, "Brand", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(packageQuantity))
                {
                    propertyId = GetPropertyId(sysSortId, "ItemPackageQuantity");
                    InsertSpPro(dbHelper, packageQuantity, "ItemPackageQuantity", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(numberOfItems))
                {
                    propertyId = GetPropertyId(sysSortId, "NumberOfItems");
                    InsertSpPro(dbHelper, numberOfItems, "NumberOfItems", propertyId, itemId);
                }
                // The boolean overload stores the flag only as the value and sets no name column.
                if (isAdultProduct)
                {
                    propertyId = GetPropertyId(sysSortId, "IsAdultProduct");
                    InsertSpPro(dbHelper, isAdultProduct, "IsAdultProduct", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(minAge))
                {
                    propertyId = GetPropertyId(sysSortId, "MinimumManufacturerAgeRecommended");
                    InsertSpPro(dbHelper, minAge, "MinimumManufacturerAgeRecommended", propertyId, itemId);
                    // The age is paired with a fixed "months" unit row, and the screen size below
                    // with "IN".
                    propertyId = GetPropertyId(sysSortId, "MinimumManufacturerAgeRecommendedUnitOfMeasure");
                    InsertSpPro(dbHelper, "months", "MinimumManufacturerAgeRecommendedUnitOfMeasure", propertyId, itemId);
                }
                // Every operating system entry shares the one OperatingSystem property id, which
                // gives one row per entry.
                if (operatingSystem != null && operatingSystem.Count > 0)
                {
                    propertyId = GetPropertyId(sysSortId, "OperatingSystem");
                    foreach (string pro in operatingSystem)
                    {
                        InsertSpPro(dbHelper, pro, "OperatingSystem", propertyId, itemId);
                    }
                }
                if (material != null && material.Count > 0)
                {
                    bool isMaterial = false;
                    propertyId = GetPropertyId(sysSortId, "MaterialType");
                    // Categories that lack a MaterialType property fall back to a Material
                    // property. If neither exists, the id stays 0 and nothing is inserted.
                    if (propertyId == 0)
                    {
                        propertyId = GetPropertyId(sysSortId, "Material");
                        isMaterial = true;
                    }
                    // For example, materials "Cotton" and "Silk" in a category that has only
                    // Material give two rows under the Material keys.
                    foreach (string pro in material)
                    {
                        if (isMaterial)
                        {
                            InsertSpPro(dbHelper, pro, "Material", propertyId, itemId);
                        }
                        else
                        {
                            InsertSpPro(dbHelper, pro, "MaterialType", propertyId, itemId);
                        }
                    }
                }
                if (!string.IsNullOrEmpty(hardwarePlatform))
                {
                    propertyId = GetPropertyId(sysSortId, "HardwarePlatform");
                    InsertSpPro(dbHelper, hardwarePlatform, "HardwarePlatform", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(partNumber))
                {
                    // PartNumber is saved under the MfrPartNumber key.
                    propertyId = GetPropertyId(sysSortId, "MfrPartNumber");
                    InsertSpPro(dbHelper, partNumber, "MfrPartNumber", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(displaySize))
                {
                    // The screen size value and its fixed IN unit row are separate rows. The unit
                    // row is written only when the category also has the unit property.
                    propertyId = GetPropertyId(sysSortId, "ScreenSize");
                    InsertSpPro(dbHelper, displaySize, "ScreenSize", propertyId, itemId);
                    propertyId = GetPropertyId(sysSortId, "ScreenSizeUnitOfMeasure");
                    InsertSpPro(dbHelper, "IN", "ScreenSizeUnitOfMeasure", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(chainType))
                {
                    propertyId = GetPropertyId(sysSortId, "ChainType");
                    InsertSpPro(dbHelper, chainType, "ChainType", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(metalStamp))
                {
                    propertyId = GetPropertyId(sysSortId, "MetalStamp");
                    InsertSpPro(dbHelper, metalStamp, "MetalStamp", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(metalType))
                {
                    propertyId = GetPropertyId(sysSortId, "MetalType");
                    InsertSpPro(dbHelper, metalType, "MetalType", propertyId, itemId);
                }
                if (!string.IsNullOrEmpty(backFinding))
                {
                    propertyId = GetPropertyId(sysSortId, "BackFinding");
                    InsertSpPro(dbHelper, backFinding, "BackFinding", propertyId, itemId);
                }
            }
        }

        /// <summary>
        /// Returns the id of the category property with the given keys for system 5, or 0 when
        /// there is none. A return of 0 tells InsertSpPro to skip the row.
        /// </summary>
        private int GetPropertyId(int sysSortId, string keys)
        {
            Entity entitySysPro = new Entity("sys_sysProperty").GetFirstByWhere("sysId ={0} and sortId ={1} and keys = {2}", 5, sysSortId, keys);
            if (entitySysPro != null)
            {
                return entitySysPro.GetInt("id");
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Property rows are skipped when the category has no matching property id, so unknown
        /// attributes are dropped without an error.
        /// </summary>
        private void InsertSpPro(IDbHelper dbHelper, string value, string keys, int propertyId, int itemId)
        {
            if (propertyId == 0)
            {
                return;
            }
            Entity entSpPro = new Entity("sp_property", dbHelper);
            entSpPro["itemId"] = itemId;
            entSpPro["shopId"] = DownloadTask.ShopId;
            entSpPro["sysId"] = 5;
            entSpPro["propertyId"] = propertyId;
            entSpPro["name"] = value;
            entSpPro["value"] = value;
            entSpPro["modifyTime"] = DateTime.Now;
            entSpPro["propertyKeys"] = keys;

            entSpPro.Insert();
        }

        /// <summary>
        /// Chooses a category for an item from its product type name, records it in sp_sysSort and
        /// on the sp_item row, downloads that category's property definitions and returns its id. A
        /// matching child category in sys_sysSort takes precedence; otherwise the fixed table below
        /// is used, and unmatched types fall to the default entry.
        /// </summary>
        private int InsertSysSort(IDbHelper dbHelper, string productTypeName, int itemId)
        {
            int sysSortId = 0;
            string sortPath = string.Empty;
            // A known category is looked up by its cleaned product type name, and only among child
            // categories (parentId > 0).
            Entity entitySysSort = new Entity("sys_sysSort", dbHelper).GetFirstByWhere("keys = {0} and sysId = 5 and parentId >0", productTypeName);
            if (entitySysSort != null)
            {
                sysSortId = entitySysSort.GetInt("id");
                // The category's own name serves as both its name and its path.
                sortPath = entitySysSort.GetString("name");
            }
            else
            {
                // Product types without a matching category fall back to fixed ids. Names arrive
                // with underscores removed, so the book type is matched as "ABISBOOK".
                switch (productTypeName)
                {
                    case "PERSONALCOMPUTER":
                        sysSortId = 117566;
                        sortPath = "个人电脑";
                        break;
                    case "CONSUMERELECTRONICS":
                        sysSortId = 117568;
                        sortPath = "消费电子";
                        break;
                    case "PERSONALCAREAPPLIANCE":
                        sysSortId = 118643;
                        sortPath = "个人护理";
                        break;
                    case "HEALTHPERSONALCARE":
                        sysSortId = 118774;
                        sortPath = "健康或个人护理产品";
                        break;
                    case "BEAUTY":
                        sysSortId = 117558;
                        sortPath = "美容化妆";
                        break;
                    case "AUTOACCESSORY":
                        sysSortId = 117556;
                        sortPath = "汽车用品配件";
                        break;
                    case "ABISLAWNANDGARDEN":
                        sysSortId = 118654;
                        sortPath = "食品";
                        break;
                    case "HOMEBEDANDBATH":
                        sysSortId = 117560;
                        sortPath = "床品、卫浴用品";
                        break;
                    case "HOMEFURNITUREANDDECOR":
                        sysSortId = 117561;
                        sortPath = "家具、装饰品";
                        break;
                    case "BABYPRODUCT":
                        sysSortId = 118652;
                        sortPath = "母婴用品";
                        break;
                    case "PAPERPRODUCT":
                        sysSortId = 118648;
                        sortPath = "纸制品";
                        break;
                    case "ABISBOOK":
                        // A zero id makes callers skip the attribute step.
                        sysSortId = 0;
                        sortPath = "图书";
                        break;
                    default:
                        // Any type not listed above takes this default id, so within the fixed
                        // table only the book type yields 0.
                        sysSortId = 118662;
                        sortPath = "微波炉";
                        break;
                }
            }

            // There is one category row per item, and an existing row is overwritten with the new
            // choice.
            Entity spsysSortEnt = new Entity("sp_sysSort", dbHelper).GetFirstByWhere("itemId = {0}", itemId);
            if (spsysSortEnt == null)
            {
                spsysSortEnt = new Entity("sp_sysSort", dbHelper);
                spsysSortEnt["itemId"] = itemId;
                spsysSortEnt["shopId"] = DownloadTask.ShopId;
                spsysSortEnt["sysId"] = 5;
                spsysSortEnt["sysSortId"] = sysSortId;
                spsysSortEnt["sysSortName"] = sortPath;
                spsysSortEnt["sysSortPath"] = sortPath;
                spsysSortEnt["modifyTime"] = DateTime.Now;
                spsysSortEnt.Insert();
            }
            else
            {
                spsysSortEnt["itemId"] = itemId;
                spsysSortEnt["shopId"] = DownloadTask.ShopId;
                spsysSortEnt["sysId"] = 5;
                spsysSortEnt["sysSortId"] = sysSortId;
                spsysSortEnt["sysSortName"] = sortPath;
                spsysSortEnt["sysSortPath"] = sortPath;
                spsysSortEnt["modifyTime"] = DateTime.Now;
                spsysSortEnt.UpdateByKey();
            }
            // The item row also stores the category, so it must stay in step with sp_sysSort.
            Entity entitySpItem = new Entity("sp_item", dbHelper).FindByKey(itemId);
            if (entitySpItem != null)
            {
                entitySpItem["sysSortId"] = sysSortId;
                entitySpItem["sysSortName"] = sortPath;
                entitySpItem.UpdateByKey();
            }

            // The category's property definitions are downloaded so that the property lookups that
            // follow can find their ids.
            PropertyAndValueDownload propertyAndValueDownload = new PropertyAndValueDownload();
            propertyAndValueDownload.DownloadPropertyInfoBySysSortId(sysSortId);

            return sysSortId;
        }

        /// <summary>
        /// Works like the string overload but stores the flag only as the value and sets no name.
        /// </summary>
        private void InsertSpPro(IDbHelper dbHelper, bool value, string keys, int propertyId, int itemId)
        {
            if (propertyId == 0)
            {
                return;
            }
            Entity entSpPro = new Entity("sp_property", dbHelper);
            entSpPro["itemId"] = itemId;
            entSpPro["shopId"] = DownloadTask.ShopId;
            entSpPro["sysId"] = 5;
            entSpPro["propertyId"] = propertyId;
            entSpPro["value"] = value;
            entSpPro["modifyTime"] = DateTime.Now;
            entSpPro["propertyKeys"] = keys;

            entSpPro.Insert();
        }

        /// <summary>
        /// Sends the collected codes to the matching-product service as ASINs, in batches of ten,
        /// and handles each returned product. Products with a variation parent add that parent's
        /// ASIN to asinList. Products that report relationships but no parent are enriched directly
        /// with amazon data, picture, category and attributes. Products whose relationships element
        /// is not set get neither.
        /// </summary>
        private void DoGetMatchingProduct(List<string> codeList, DownloadTaskDetailService downloadTaskDetailService)
        {
            string tempASIN = string.Empty;
            List<List<string>> ccList = new List<List<string>>();
            List<string> cList = new List<string>();
            for (int i = 0; i < codeList.Count; i++)
            {
                // Same batching as for parent ASINs: at most ten codes per matching-product call.
                // With 10 codes there is one batch, and with 11 there are batches of 10 and 1.
                if ((i + 1) % 10 == 0 || i == codeList.Count - 1)
                {
                    cList.Add(codeList[i]);
                    ccList.Add(cList);
                    cList = new List<string>();
                }
                else
                {
                    cList.Add(codeList[i]);
                }
            }
            for (int d = 0; d < ccList.Count; d++)
            {
                List<string> c = ccList[d];
                List<GetMatchingProductResult> getMatchingProductResults = DoneMatchingProduc(c, downloadTaskDetailService);
                if (getMatchingProductResults != null && getMatchingProductResults.Count > 0)
                {
                    foreach (GetMatchingProductResult getMatchingProductResult in getMatchingProductResults)
                    {
                        if (getMatchingProductResult.IsSetProduct())
                        {
                            Product itemProduct = getMatchingProductResult.Product;
                            // Only products that carry a relationships element are handled at all.
                            if (itemProduct.IsSetRelationships())
                            {
                                // A product that has a variation parent is not stored here. Only
                                // its parent ASIN is queued, and the parent and the variation
                                // links to its children are built later in SaveAmazonData.
                                // Standalone products get their details written right away in the
                                // else branch.
                                if (itemProduct.Relationships.IsSetVariationParent())
                                {
                                    if (itemProduct.Relationships.VariationParent.IsSetIdentifiers())
                                    {
                                        if (itemProduct.Relationships.VariationParent.Identifiers.IsSetMarketplaceASIN())
                                        {
                                            tempASIN = itemProduct.Relationships.VariationParent.Identifiers.MarketplaceASIN.ASIN;
                                            // De-duplicates the parent ASINs, because several
                                            // children of one parent all report the same parent.
                                            if (!asinList.Contains(tempASIN))
                                            {
                                                asinList.Add(tempASIN);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    string onlinekey = string.Empty;
                                    int itemId = 0;
                                    string productTypeName = string.Empty;
                                    int sysSortId = 0;
                                    string itemPictures = string.Empty;

                                    if (itemProduct.IsSetIdentifiers())
                                    {
                                        if (itemProduct.Identifiers.IsSetMarketplaceASIN())
                                        {
                                            onlinekey = itemProduct.Identifiers.MarketplaceASIN.ASIN;
                                            // Looks the item up by its online key. If the report
                                            // step did not create a row for this ASIN, nothing is
                                            // written for it.
                                            Entity entityItem = new Entity("sp_item").GetFirstByWhere("onlinekey={0} and shopId = {1} and del = 0", onlinekey, DownloadTask.ShopId);
                                            if (entityItem != null)
                                            {
                                                itemId = entityItem.GetInt("id");
                                                // Without a product type name no category can be
                                                // chosen, so the whole enrichment is skipped for
                                                // this item.
                                                if (itemProduct.IsSetAttributeSets() && itemProduct.AttributeSets.IsSetItemAttributes() && !string.IsNullOrEmpty(itemProduct.AttributeSets.ItemAttributes.ProductTypeName))
                                                {
                                                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                                                    // Each item's enrichment runs in its own
                                                    // transaction. A failure rolls back only that item's
                                                    // amazon, picture, category and property rows, is
                                                    // logged, and the loop goes on to the next product.
                                                    try
                                                    {
                                                        dbHelper.BeginTransaction();
                                                        // Underscores are removed before the category match,
                                                        // as in SaveAmazonData.
                                                        productTypeName = itemProduct.AttributeSets.ItemAttributes.ProductTypeName.Replace("_", "");
                                                        string manufacturer = itemProduct.AttributeSets.ItemAttributes.Manufacturer;

                                                        PackageDimensions packageDimensions = itemProduct.AttributeSets.ItemAttributes.PackageDimensions;
                                                        ItemDimensions itemDimensions = itemProduct.AttributeSets.ItemAttributes.ItemDimensions;
                                                        if (itemProduct.AttributeSets.ItemAttributes.SmallImage != null)
                                                        {
                                                            itemPictures = itemProduct.AttributeSets.ItemAttributes.SmallImage.URL;
                                                        }
                                                        // The category lookup uses the item's ASIN, which is
                                                        // the value stored as its onlinekey.
                                                        GetProductCategoriesForASINResult productCategoriesForASINResult = DoneProductCategoriesForASIN(onlinekey);
                                                        InsertSpAmazon(dbHelper, itemId, manufacturer, packageDimensions, itemDimensions, productCategoriesForASINResult);

                                                        if (!string.IsNullOrEmpty(itemPictures))
                                                        {
                                                            InsertSpPic(dbHelper, itemId, itemPictures);
                                                        }
                                                        // The category id returned here is what allows the
                                                        // attribute properties to be saved. A zero id (the
                                                        // book type) skips them.
                                                        sysSortId = InsertSysSort(dbHelper, productTypeName, itemId);
                                                        if (sysSortId > 0)
                                                        {
                                                            GetSpProBase(dbHelper, itemProduct.AttributeSets.ItemAttributes, itemId, sysSortId);
                                                        }

                                                        dbHelper.Commit();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        dbHelper.Rollback();
                                                        ExceptionLog.WriteLog(ex);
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
            }
        }

        /// <summary>
        /// Builds a fresh token from the task's shop row and asks for the categories of one ASIN.
        /// InsertSpAmazon stores up to two entries from the result's Self list.
        /// </summary>
        private GetProductCategoriesForASINResult DoneProductCategoriesForASIN(string asin)
        {
            // Needs a logged-in user; if there is none, this line throws, because CurLoginUser is
            // read without a null check.
            Entity entityShop = new Entity("sys_Shop").GetFirstByWhere("isDelete=0 and renrafenUserName = {0} and id = {1}", LoginOnLine.CurLoginUser.UserName, DownloadTask.ShopId);

            AmazonToken token = AmazonTokenBuilderFactory.BuilderAmazonToken(entityShop);

            GetProductCategoriesForASINRequest request = new GetProductCategoriesForASINRequest();
            request.MarketplaceId = token.MarketplaceId;
            request.SellerId = token.MerchantId;
            request.ASIN = asin;
            GetProductCategoriesForASINResult result = amazonGetProductData.GetProductCategoriesForASIN(request, token);
            return result;
        }

        /// <summary>
        /// The shop and token are looked up again on every batch call, and only a non-deleted shop
        /// that belongs to the current user is found.
        /// </summary>
        private List<GetMatchingProductResult> DoneMatchingProduc(List<string> codeList, DownloadTaskDetailService downloadTaskDetailService)
        {
            Entity entityShop = new Entity("sys_Shop").GetFirstByWhere("isDelete=0 and renrafenUserName = {0} and id = {1}", LoginOnLine.CurLoginUser.UserName, DownloadTask.ShopId);

            AmazonToken token = AmazonTokenBuilderFactory.BuilderAmazonToken(entityShop);

            GetMatchingProductRequest request = new GetMatchingProductRequest();

            request.MarketplaceId = token.MarketplaceId;
            request.SellerId = token.MerchantId;

            // The batch of at most ten strings is sent as the request's ASIN list.
            ASINListType aSINListType = new ASINListType();
            aSINListType.ASIN = codeList;
            request.ASINList = aSINListType;
            List<GetMatchingProductResult> getMatchingProductResults = amazonGetProductData.GetMatchingProduct(request, token, true);
            return getMatchingProductResults;
        }


        /// <summary>
        /// Reads a tab-separated report with a header row into one dictionary per record, in report
        /// order.
        /// </summary>
        private List<Dictionary<string, string>> SerializeStream(StreamReader streamReader, char delimiter)
        {
            List<Dictionary<string, string>> dictList = new List<Dictionary<string, string>>();
            // The first line of the report is read as headers, and fields are tab-separated.
            // Missing trailing fields become empty strings, so every dictionary holds every
            // header.
            using (CsvReader csv = new CsvReader(streamReader, true, delimiter))
            {
                csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;
                int fieldCount = csv.FieldCount;
                string[] headers = csv.GetFieldHeaders();
                while (csv.ReadNextRecord())
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    try
                    {
                        for (int i = 0; i < headers.Length; i++)
                        {
                            // Keys are the report's own column headers, so renamed columns fall
                            // through to the empty or zero defaults used in SaveProducts.
                            dict[headers[i]] = csv[i];
                        }
                    }
                    catch (Exception)
                    {
                        // A record that throws while being read is dropped and reading continues
                        // with the next one.
                        continue;
                    }
                    dictList.Add(dict);
                }
            }
            return dictList;
        }

        private string GetPhotoFieldValue(List<string> lstPicLinks, out IList<Entity> lstEntPictures)
        {
            lstEntPictures = new List<Entity>();
            return "";
        }


        /// <summary>
        /// Fetches the reports created for the stored report request id and keeps them in
        /// reportInfoList for GetReport. It reads the reportRequestInfo field, so it must run after
        /// Begin's RequestReport call.
        /// </summary>
        private void ReportList(AmazonToken token, AmazonProductClient amazonClient)
        {
            reportInfoList = new List<ReportInfo>();

            GetReportListRequest getReportListRequest = new GetReportListRequest();
            getReportListRequest.Merchant = token.MerchantId;
            getReportListRequest.Marketplace = token.MarketplaceId;
            IdList idList = new IdList();
            List<string> reportRequestIdList = new List<string>();
            reportRequestIdList.Add(reportRequestInfo.ReportRequestId);
            idList.Id = reportRequestIdList;
            getReportListRequest.ReportRequestIdList = idList;

            // The client result replaces the empty list set above. Begin tests the field for null
            // before calling GetReport.
            reportInfoList = amazonClient.GetReportList(getReportListRequest, token);
        }

        /// <summary>
        /// Polls the status of the single report request until it settles or the task stops,
        /// keeping the latest results in the report fields.
        /// </summary>
        private void ReportRequestList(AmazonToken token, AmazonProductClient amazonClient)
        {
            // These fields are reset before polling, so they hold only this run's results.
            reportRequestInfoList = new List<ReportRequestInfo>();
            reportRequestListResult = new GetReportRequestListResult();

            GetReportRequestListRequest getReportRequestListRequest = new GetReportRequestListRequest();

            getReportRequestListRequest.Merchant = token.MerchantId;
            getReportRequestListRequest.Marketplace = token.MarketplaceId;
            IdList idList = new IdList();
            List<string> reportRequestIdList = new List<string>();
            reportRequestIdList.Add(reportRequestInfo.ReportRequestId);
            idList.Id = reportRequestIdList;
            // Filtering by the one request id limits the status list to that request.
            getReportRequestListRequest.ReportRequestIdList = idList;

            // Polls the report request every 100 seconds until its status is "_DONE_",
            // "_DONE_NO_DATA_" or "_CANCELLED_", or the task stops running. If the task is
            // stopped first, the loop exits without a finished
            // report, and the report list that follows may come back empty.
            while (DownloadTask.InExc)
            {
                // The sleep comes before the first status call, so even a fast report waits at
                // least 100 seconds. Shortening it sends more status calls to the marketplace per
                // report.
                System.Threading.Thread.Sleep(100000);
                reportRequestListResult = amazonClient.GetReportRequestList(getReportRequestListRequest, token);
                // A null result or an empty list simply waits for the next round.
                if (reportRequestListResult != null)
                {
                    reportRequestInfoList = reportRequestListResult.ReportRequestInfo;
                    if (reportRequestInfoList.Count > 0)
                    {
                        // This local deliberately shadows the field of the same name; the field
                        // still holds the original request info that the report list call reads.
                        ReportRequestInfo reportRequestInfo = reportRequestInfoList[0];
                        // Only the first entry is checked, because the request filters on a single
                        // report request id, so at most one matching entry is expected.
                        if ((reportRequestInfo != null) && (reportRequestInfo.ReportProcessingStatus == "_DONE_" || reportRequestInfo.ReportProcessingStatus == "_DONE_NO_DATA_" || reportRequestInfo.ReportProcessingStatus == "_CANCELLED_"))
                        {
                            break;
                        }
                    }
                }
            }
            // The operation record is written once polling ends, whether the report settled or the
            // task stopped.
            OperateRecordOpt.AddOperateRecord(DownloadTask.ShopId, OperateRecordOpt.UserOperateEnum.DownloadProduct, "GetReportRequestListRequest");
        }

        /// <summary>
        /// Requests the merchant listings report for the shop's marketplace, with the sales channel
        /// column included. The start and end dates are set only when the task gives them.
        /// </summary>
        private RequestReportRequest GetReportRequestRequest(DownloadProductDTO downloadProductDTO, AmazonToken token)
        {
            RequestReportRequest requestReportRequest = new RequestReportRequest();
            requestReportRequest.Merchant = token.MerchantId;
            requestReportRequest.MarketplaceIdList = new IdList() { Id = new List<string>() { token.MarketplaceId } };
            // SaveProducts reads the rows of this report type by column header.
            requestReportRequest.ReportType = "_GET_MERCHANT_LISTINGS_DATA_";
            if (!string.IsNullOrEmpty(downloadProductDTO.StartTime))
            {
                requestReportRequest.StartDate = DataConvert.ToDateTime(downloadProductDTO.StartTime).ToUniversalTime().ToLocalTime();
            }
            if (!string.IsNullOrEmpty(downloadProductDTO.EndTime))
            {
                requestReportRequest.EndDate = DataConvert.ToDateTime(downloadProductDTO.EndTime).ToUniversalTime().ToLocalTime();
            }
            requestReportRequest.ReportOptions = "ShowSalesChannel=true";
            return requestReportRequest;
        }
    }
}
