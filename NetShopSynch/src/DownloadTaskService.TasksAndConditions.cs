/*
 * Moves download-task filter conditions between DownloadTaskDTO objects and two tables:
 * sys_downloadTask holds one row per task, and sys_downloadTaskCondition holds
 * conditionCode/conditionValue pairs keyed by downloadTaskId. On save, SaveDownLoadTask dispatches
 * each DTO by its DownloadType to a Save* method. That method inserts the task row through
 * InsertDownloadTask and then, through InsertDownloadTaskCondition, one condition row per
 * non-empty filter, passing the same IDbHelper to both. On load, GetConditionByTaskId dispatches
 * on the content type to a Get*ConditionByTaskId reader, which scans the task's condition rows and
 * maps known codes back onto DTO properties; shop id, shop name and type are then filled in. The
 * code strings written on save must equal the ones each reader compares, or the filter is stored
 * but dropped on reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using NetShopEngine;
using System.Data;
using Renrafen.CommonUtil;
namespace NetShop.Synch
{
    /// <summary>
    /// 下载管理的业务方法
    /// </summary>
    public partial class DownloadTaskService : BaseService
    {
        /// <summary>
        /// 根据仓储方法根据下载条件
        /// </summary>
        /// <param name="taskId">下载任务ID</param>
        /// <param name="type">下载类型</param>
        /// <returns></returns>
        public DownloadTaskDTO GetConditionByTaskId(int taskId, ContentTypeEnum type)
        {
            // Starts as an empty DTO so that a content type with no case below still returns an
            // object, with only the shop fields and type filled in.
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();
            // Each reader returns a newly built DTO that replaces this one, so anything set on
            // dataDTO before the switch would be lost.
            switch (type)
            {
                case ContentTypeEnum.product:
                    dataDTO = this.GetProductConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.order:
                    dataDTO = this.GetOrderConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.shipTemplate:
                    dataDTO = this.GetShipTemplateConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.shopSort:
                    dataDTO = this.GetCategoryConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.HistoryProduct:
                    dataDTO = this.GetHistoryProductConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.complain:
                    dataDTO = this.GetComplainConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.deliveryAddress:
                    dataDTO = this.GetAddressConditionByTaskId(taskId);
                    break;
            }

            // Shop fields are set after the switch because the readers fill only condition
            // properties. Of the columns InsertDownloadTask writes, only shopId and shopName are
            // copied back; taskName, sysId and priority are not restored.
            Entity downloadTask = new Entity("sys_downloadTask").FindByKey(taskId);
            dataDTO.DownloadShopID = downloadTask.GetInt("shopId");
            dataDTO.DownloadShopName = downloadTask.GetString("shopName");
            // The type comes from the argument, not from the contentType column stored on the task
            // row.
            dataDTO.DownloadType = type;
            return dataDTO;
        }

        /// <summary>
        /// 根据下载商品ID获取商品下载上传条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetProductConditionByTaskId(int taskId)
        {
            // The outer DTO only wraps the product filter DTO built below.
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();
            DownloadProductDTO downloadProductDTO = new DownloadProductDTO();



            // Loads every condition row of the task; each row is one code/value pair as written by
            // InsertDownloadTaskCondition.
            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));
            string contionCode = null;



            // Codes not listed below are ignored. If two rows share a code, the later row
            // overwrites the earlier one. A code with no row leaves its property at the DTO's
            // initial value, which is how filters left empty at save time, and so never written,
            // come back.
            foreach (DataRow dr in td.Rows)
            {
                contionCode = dr["conditionCode"].ToString();
                if (contionCode == "shopSort")
                {
                    downloadProductDTO.ShopCategory = dr["conditionValue"].ToString();
                }
                else if (contionCode == "beginDelistTime")
                {
                    downloadProductDTO.StartTime = dr["conditionValue"].ToString();
                }
                else if (contionCode == "endDelistTime")
                {
                    downloadProductDTO.EndTime = dr["conditionValue"].ToString();
                }
                else if (contionCode == "productState")
                {
                    downloadProductDTO.ProductStatus = dr["conditionValue"].ToString();
                }
                else if (contionCode == "productRecommended")
                {
                    downloadProductDTO.IsRecommend = dr["conditionValue"].ToString();
                }
                else if (contionCode == "historyProductName" || contionCode == "productName")
                {
                    // Both codes fill ProductName: SaveDownloadProduct writes "productName" and
                    // SaveDonloadHistoryProduct writes "historyProductName", so a name from either
                    // kind of task lands here.
                    downloadProductDTO.ProductName = dr["conditionValue"].ToString();
                }
                else if(contionCode == "skuId")
                {
                    downloadProductDTO.SkuId = dr["conditionValue"].ToString();
                }
                else if (contionCode == "shopSortId")
                {
                    downloadProductDTO.ShopSortId = dr["conditionValue"].ToString();
                }
                
                else if (contionCode == "spuId")//spuID
                {
                    downloadProductDTO.SpuId = dr["conditionValue"].ToString();
                }
            }
            // Only DownloadProductDTO is set; shop and type fields are added by
            // GetConditionByTaskId.
            dataDTO.DownloadProductDTO = downloadProductDTO;
            return dataDTO;
        }

        /// <summary>
        /// 获取下载历史商品条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        private DownloadTaskDTO GetHistoryProductConditionByTaskId(int taskId)
        {
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();
            DownloadProductDTO downloadProductDTO = new DownloadProductDTO();
            // Only two codes matter for a history-product task; every other row is skipped.
            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));

            string contionCode = null;
            foreach (DataRow dr in td.Rows)
            {
                contionCode = dr["conditionCode"].ToString();
                if (contionCode == "downloadHistory")
                {
                    // Save writes the literal "true" only when the flag is set, so a missing row
                    // leaves IsDownloadHistory at its initial value.
                    downloadProductDTO.IsDownloadHistory = DataConvert.ToBoolean(dr["conditionValue"]);
                }
                else if (contionCode == "historyProductName")
                {
                    downloadProductDTO.ProductName = dr["conditionValue"].ToString();
                }
            }
            dataDTO.DownloadProductDTO = downloadProductDTO;
            return dataDTO;
        }



        /// <summary>
        /// 根据下载订单ID获取订单下载上传条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetOrderConditionByTaskId(int taskId)
        {
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();
            DownLoadOrderDTO downloadOrderDTO = new DownLoadOrderDTO();
            // Same query as the other readers; only the codes compared below differ.
            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));

            string contionCode = null;

            // Codes differ from property names here: appraiseState fills ComplainState,
            // afterSaleService fills SalesServiceState, and begin/endAccomplishedTime fill
            // StarTime/EndTime. These pairs mirror SaveDownloadOrder.
            foreach (DataRow dr in td.Rows)
            {
                contionCode = dr["conditionCode"].ToString();
                if (contionCode == "orderCode")
                {
                    downloadOrderDTO.OrderCode = dr["conditionValue"].ToString();
                }
                else if (contionCode == "orderProductName")
                {
                    downloadOrderDTO.ProductName = dr["conditionValue"].ToString();
                }
                else if (contionCode == "buyerNick")
                {
                    downloadOrderDTO.BuyerName = dr["conditionValue"].ToString();
                }
                else if (contionCode == "appraiseState")
                {
                    downloadOrderDTO.ComplainState = dr["conditionValue"].ToString();
                }
                else if (contionCode == "beginAccomplishedTime")
                {
                    // The time bounds stay strings exactly as stored; no date parsing happens on
                    // load.
                    downloadOrderDTO.StarTime = dr["conditionValue"].ToString();
                }
                else if (contionCode == "endAccomplishedTime")
                {
                    downloadOrderDTO.EndTime = dr["conditionValue"].ToString();
                }
                else if (contionCode == "orderState")
                {
                    downloadOrderDTO.OrderState = dr["conditionValue"].ToString();
                }
                else if (contionCode == "afterSaleService")
                {
                    downloadOrderDTO.SalesServiceState = dr["conditionValue"].ToString();
                }

            }

            dataDTO.DownloadOrderDTO = downloadOrderDTO;
            return dataDTO;
        }

        /// <summary>
        /// 根据下载投诉ID获取投诉下载上传条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetComplainConditionByTaskId(int taskId)
        {
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();
            DownLoadComplainDTO downloadComplainDTO = new DownLoadComplainDTO();



            // Every condition row of the task is scanned; rows with other codes fall through all
            // three checks.
            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));
            foreach (System.Data.DataRow dr in td.Rows)
            {
                if (dr["conditionCode"].ToString() == "complainSource")//投诉来源
                {
                    try
                    {
                        // A value that Convert.ToInt32 cannot parse is swallowed by the empty
                        // catch, leaving Complain_ly at its initial value. The continue then skips
                        // the remaining comparisons for this row.
                        downloadComplainDTO.Complain_ly = Convert.ToInt32(dr["conditionValue"]);
                    }
                    catch { }
                    continue;
                }
                else if (dr["conditionCode"].ToString() == "treatedState")//投诉处理状态
                {
                    try
                    {
                        // Same handling as the source code above: a failed conversion is
                        // swallowed, the field keeps its initial value, and the next row is read.
                        downloadComplainDTO.Complain_state = Convert.ToInt32(dr["conditionValue"]);
                    }
                    catch { }
                    continue;
                }
                else if (dr["conditionCode"].ToString().ToLower() == "complainno")
                {
                    // Unlike the two codes above, this one is compared after lowering, so the
                    // "complainNo" written by SaveDownLoadComplainTask matches in any casing.
                    try
                    {
                        downloadComplainDTO.ComplainNo = Convert.ToString(dr["conditionValue"]);
                    }
                    catch { }
                }
            }
            // The result carries only the complaint filter; shop fields are added by the caller.
            dataDTO.DownLoadComplainDTO = downloadComplainDTO;
            return dataDTO;
        }

        /// <summary>
        /// 根据下载地址库ID获取买家地址下载上传条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetAddressConditionByTaskId(int taskId)
        {
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();

            // Address tasks use a single condition code; other rows are ignored.
            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));

            foreach (System.Data.DataRow dr in td.Rows)
            {
                if (dr["conditionCode"].ToString() == "streetAddress")
                {
                    // If several streetAddress rows exist, the last one read wins.
                    dataDTO.Address = dr["conditionValue"].ToString();
                }
            }
            return dataDTO;
        }

        /// <summary>
        /// 根据下载邮费模板ID获取邮费模板下载上传条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetShipTemplateConditionByTaskId(int taskId)
        {
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();

            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));

            foreach (System.Data.DataRow dr in td.Rows)
            {
                // Only the template name is kept; any other code stored for the task is ignored.
                if (dr["conditionCode"].ToString() == "shipTemplateName")
                {
                    dataDTO.ShipTemplate = dr["conditionValue"].ToString();
                }
            }
            return dataDTO;
        }

        /// <summary>
        /// 根据下载类目ID获取类目下载上传条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetCategoryConditionByTaskId(int taskId)
        {
            DownloadTaskDTO dataDTO = new DownloadTaskDTO();

            DataTable td = DbUtil.FindDtBySql(string.Format(@"select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId));

            foreach (System.Data.DataRow dr in td.Rows)
            {
                // The category name is the only condition read for shop category tasks.
                if (dr["conditionCode"].ToString() == "shopSortName")
                {
                    dataDTO.ShopSortDownload = dr["conditionValue"].ToString();
                }
            }
            return dataDTO;
        }

        /// <summary>
        /// 保存下载任务
        /// </summary>
        /// <param name="listDTO"></param>
        public void SaveDownLoadTask(IList<DownloadTaskDTO> listDTO)
        {
            // A null list saves nothing. Each DTO gets its own task row, so a list of three DTOs
            // inserts three tasks, each with its own conditions.
            if (listDTO != null)
                foreach (DownloadTaskDTO downloadTaskDTO in listDTO)
                {
                    // A DownloadType with no case below is skipped silently: no task row and no
                    // error.
                    switch (downloadTaskDTO.DownloadType)
                    {
                        case ContentTypeEnum.product:
                            this.SaveDownloadProduct(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.order:
                            this.SaveDownloadOrder(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.shipTemplate:
                            this.SaveDownloadShipTemplate(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.shopSort:
                            this.SaveDownloadShopSort(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.HistoryProduct:
                            this.SaveDonloadHistoryProduct(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.complain:
                            this.SaveDownLoadComplainTask(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.deliveryAddress:
                            this.SaveDownloadDeliveryAddress(downloadTaskDTO);
                            break;
                    }
                }
        }

        /// <summary>
        /// 保存下载商品任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadProduct(DownloadTaskDTO downloadTaskDTO)
        {
            // One helper is fetched per saved task and passed to the task insert and every
            // condition insert, so all rows for this task go through the same IDbHelper instance.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;

            // The task row must be inserted first because its returned id becomes the
            // downloadTaskId of each condition row. Priority 3 is used for product,
            // history-product, order and complaint tasks; address, ship template and shop category
            // tasks use 2.
            taskId = this.InsertDownloadTask(downloadTaskDTO, 3, dbHelper);

            // DownloadProductDTO is dereferenced without a check, so it must be set for product
            // tasks. Null or empty values write no row, and the reader then leaves the property
            // unset, so "" and null reload the same way.
            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ShopCategory))
            {
                this.InsertDownloadTaskCondition(taskId, "shopSort", downloadTaskDTO.DownloadProductDTO.ShopCategory, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.StartTime))
            {
                this.InsertDownloadTaskCondition(taskId, "beginDelistTime", downloadTaskDTO.DownloadProductDTO.StartTime, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.EndTime))
            {
                this.InsertDownloadTaskCondition(taskId, "endDelistTime", downloadTaskDTO.DownloadProductDTO.EndTime, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductStatus))
            {
                this.InsertDownloadTaskCondition(taskId, "productState", downloadTaskDTO.DownloadProductDTO.ProductStatus, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductName))
            {
                // Stored as "productName"; GetProductConditionByTaskId also accepts
                // "historyProductName" for this property.
                this.InsertDownloadTaskCondition(taskId, "productName", downloadTaskDTO.DownloadProductDTO.ProductName, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.IsRecommend))
            {
                this.InsertDownloadTaskCondition(taskId, "productRecommended", downloadTaskDTO.DownloadProductDTO.IsRecommend, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.SkuId))
            {
                this.InsertDownloadTaskCondition(taskId, "skuId", downloadTaskDTO.DownloadProductDTO.SkuId, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ShopSortId))
            {
                this.InsertDownloadTaskCondition(taskId, "shopSortId", downloadTaskDTO.DownloadProductDTO.ShopSortId, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.SpuId))
            {
                // Every code written in this method has a matching branch in
                // GetProductConditionByTaskId, so all nine product filters reload.
                this.InsertDownloadTaskCondition(taskId, "spuId", downloadTaskDTO.DownloadProductDTO.SpuId, dbHelper);
            }
        }

        /// <summary>
        /// 保存下载历史商品任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDonloadHistoryProduct(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;

            taskId = this.InsertDownloadTask(downloadTaskDTO, 3, dbHelper);

            if (downloadTaskDTO.DownloadProductDTO.IsDownloadHistory)
            {
                // The flag is stored as the string "true" and read back with
                // DataConvert.ToBoolean; false writes no row at all.
                this.InsertDownloadTaskCondition(taskId, "downloadHistory", "true", dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductName))
            {
                // Stored under "historyProductName", the only name code
                // GetHistoryProductConditionByTaskId reads.
                this.InsertDownloadTaskCondition(taskId, "historyProductName", downloadTaskDTO.DownloadProductDTO.ProductName, dbHelper);
            }
        }



        /// <summary>
        /// 保存下载订单任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadOrder(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;
            taskId = this.InsertDownloadTask(downloadTaskDTO, 3, dbHelper);

            // DownloadOrderDTO is dereferenced without a check, so it must be set for order tasks.
            // Each of the eight filters below is written only when non-empty.
            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.OrderCode))
            {
                this.InsertDownloadTaskCondition(taskId, "orderCode", downloadTaskDTO.DownloadOrderDTO.OrderCode, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.ProductName))
            {
                this.InsertDownloadTaskCondition(taskId, "orderProductName", downloadTaskDTO.DownloadOrderDTO.ProductName, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.BuyerName))
            {
                this.InsertDownloadTaskCondition(taskId, "buyerNick", downloadTaskDTO.DownloadOrderDTO.BuyerName, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.OrderState))
            {
                this.InsertDownloadTaskCondition(taskId, "orderState", downloadTaskDTO.DownloadOrderDTO.OrderState, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.ComplainState))
            {
                // ComplainState is stored under "appraiseState", the code the order reader maps
                // back to it.
                this.InsertDownloadTaskCondition(taskId, "appraiseState", downloadTaskDTO.DownloadOrderDTO.ComplainState, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.SalesServiceState))
            {
                this.InsertDownloadTaskCondition(taskId, "afterSaleService", downloadTaskDTO.DownloadOrderDTO.SalesServiceState, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.StarTime))
            {
                // The property is named StarTime; its code, beginAccomplishedTime, is the one the
                // reader expects.
                this.InsertDownloadTaskCondition(taskId, "beginAccomplishedTime", downloadTaskDTO.DownloadOrderDTO.StarTime, dbHelper);
            }

            if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.EndTime))
            {
                this.InsertDownloadTaskCondition(taskId, "endAccomplishedTime", downloadTaskDTO.DownloadOrderDTO.EndTime, dbHelper);
            }
        }

        /// <summary>
        /// 保存下载投诉任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownLoadComplainTask(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;
            taskId = this.InsertDownloadTask(downloadTaskDTO, 3, dbHelper);
            // Only positive values are saved, so 0 or a negative number means no filter. For
            // example, Complain_ly 2 is written as "2" and read back as 2 through Convert.ToInt32.
            if (downloadTaskDTO.DownLoadComplainDTO.Complain_ly > 0)
            {
                this.InsertDownloadTaskCondition(taskId, "complainSource", downloadTaskDTO.DownLoadComplainDTO.Complain_ly.ToString(), dbHelper);
            }

            if (downloadTaskDTO.DownLoadComplainDTO.Complain_state > 0)
            {
                // Same rule for the handling state: positive values are stored as decimal strings
                // under "treatedState".
                this.InsertDownloadTaskCondition(taskId, "treatedState", downloadTaskDTO.DownLoadComplainDTO.Complain_state.ToString(), dbHelper);
            }
            if (!string.IsNullOrEmpty(downloadTaskDTO.DownLoadComplainDTO.ComplainNo))
            {
                // Written as "complainNo"; the reader lowers the code before comparing, so this
                // casing matches.
                this.InsertDownloadTaskCondition(taskId, "complainNo", downloadTaskDTO.DownLoadComplainDTO.ComplainNo.ToString(), dbHelper);
            }
        }

        /// <summary>
        /// 保存下载买家地址库
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadDeliveryAddress(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;
            // Address tasks use priority 2 and carry at most one condition.
            taskId = this.InsertDownloadTask(downloadTaskDTO, 2, dbHelper);

            if (!string.IsNullOrEmpty(downloadTaskDTO.Address))
            {
                this.InsertDownloadTaskCondition(taskId, "streetAddress", downloadTaskDTO.Address, dbHelper);
            }
        }

        /// <summary>
        /// 保存下载邮费模板任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadShipTemplate(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;
            // Ship template tasks use priority 2; only the template name is stored as a condition.
            taskId = this.InsertDownloadTask(downloadTaskDTO, 2, dbHelper);

            if (!string.IsNullOrEmpty(downloadTaskDTO.ShipTemplate))
            {
                this.InsertDownloadTaskCondition(taskId, "shipTemplateName", downloadTaskDTO.ShipTemplate, dbHelper);
            }
        }

        /// <summary>
        /// 保存下载类目任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadShopSort(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            int taskId = 0;
            // Shop category tasks use priority 2, and the name is stored under "shopSortName" to
            // match GetCategoryConditionByTaskId.
            taskId = this.InsertDownloadTask(downloadTaskDTO, 2, dbHelper);

            if (!string.IsNullOrEmpty(downloadTaskDTO.ShopSortDownload))
            {
                this.InsertDownloadTaskCondition(taskId, "shopSortName", downloadTaskDTO.ShopSortDownload, dbHelper);
            }
        }

        /// <summary>
        /// 保存淘宝下载上传任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        /// <param name="priority">下载任务优先级</param>
        /// <param name="dbHelper"></param>
        /// <returns>returns 刚插入的task的ID</returns>
        private int InsertDownloadTask(DownloadTaskDTO downloadTaskDTO, int priority, IDbHelper dbHelper)
        {
            // Bound to the caller's dbHelper, so this row and the condition rows inserted after it
            // use the same helper instance.
            Entity downloadTask = new Entity("sys_downloadTask", dbHelper);
            downloadTask["shopId"] = downloadTaskDTO.DownloadShopID;
            downloadTask["shopName"] = downloadTaskDTO.DownloadShopName;
            // The enum is stored as its integer value.
            downloadTask["contentType"] = (int)downloadTaskDTO.DownloadType;
            downloadTask["taskName"] = downloadTaskDTO.DownloadName;
            // A new task starts with detailCreated, downloadState and del all at 0.
            downloadTask["detailCreated"] = 0;
            downloadTask["downloadState"] = 0;
            downloadTask["priority"] = priority;
            // createTime and stateChangeTime come from two separate DateTime.Now calls, so they
            // can differ by a tick.
            downloadTask["createTime"] = DateTime.Now;
            downloadTask["stateChangeTime"] = DateTime.Now;
            downloadTask["del"] = 0;
            // The task is attributed to the current login user, with surrounding whitespace
            // trimmed. The value is read through CurLoginUser, so a logged-in user must exist when
            // saving.
            downloadTask["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            downloadTask["sysId"] = downloadTaskDTO.DownloadShopSysID;
            // Insert returns the entity, from which the generated id is read. Every Save* method
            // passes this id to each of its condition inserts.
            return downloadTask.Insert().GetInt("id");
        }

        /// <summary>
        /// 保存淘宝下载上传任务条件
        /// </summary>
        /// <param name="downloadTaskId"></param>
        /// <param name="conditionCode"></param>
        /// <param name="conditionValue"></param>
        /// <param name="dbHelper"></param>
        private void InsertDownloadTaskCondition(int downloadTaskId, string conditionCode, string conditionValue, IDbHelper dbHelper)
        {
            // conditionCode must be one of the strings the matching Get*ConditionByTaskId
            // compares; any other code is stored but ignored on reload.
            Entity condition = new Entity("sys_downloadTaskCondition", dbHelper);
            condition["downloadTaskId"] = downloadTaskId;
            condition["conditionCode"] = conditionCode;
            condition["conditionValue"] = conditionValue;
            // There is no duplicate check: a repeated code for the same task adds another row, and
            // the reader keeps whichever of them it reads last.
            condition.Insert();
        }
    }
}
