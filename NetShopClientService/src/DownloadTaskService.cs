/*
 * Records download tasks for the signed-in user's shops and reads them back. Each task is one
 * sys_downloadTask row plus key/value rows in sys_downloadTaskCondition, linked by the task id.
 * SaveDownLoadTask sends each DTO, by its DownloadType, to a private save method; that method
 * opens its own transaction, inserts the task through InsertDownloadTask, adds one condition row
 * per non-empty filter through InsertDownloadTaskCondition, then commits, or rolls back and
 * rethrows. GetConditionByTaskId goes the other way: a per-type reader turns the condition rows
 * back into DTO fields, and the task row supplies the shop id and name. GetUserShops and
 * GetOrderStateData supply the shop and order-state lists.
 */
using NetShopEngine;
using System;
using System.Collections.Generic;
using System.Data;

using DataUtil;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
namespace NetShop.Client.Service
{
    /// <summary>
    /// Holds no state of its own. Every method builds its own Entity or IDbHelper objects, and the
    /// only shared input is LoginOnLine.CurLoginUser, whose user name filters shops and stamps new
    /// tasks.
    /// </summary>
    public class DownloadTaskService : BaseService
    {
        public IList<Entity> GetUserShops()
        {
            // Stays null if the query throws, so on failure callers get null rather than an empty
            // list.
            IList<Entity> result = null;
            try
            {
                // Lists the user's non-deleted shops, default shop first and then by sysId. A null
                // user name becomes empty, and single quotes are doubled so the name stays one SQL
                // string literal: ab'c becomes ab''c.
                result = new Entity("sys_Shop").FindByWhere(string.Format("isDelete=0 and renrafenUserName = '{0}' order by isDefault desc, sysId asc", (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''")));
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, and the method falls through to return null.
                ExceptionLog.WriteLog(ex, "加载网店信息时出现异常");
            }
            return result;
        }

        /// <summary>
        /// 获取下载条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetConditionByTaskId(int taskId, ContentTypeEnum type)
        {
            // Types without a reader in this switch, such as JdAfterSaleTemplate or the two
            // priority types, keep this empty DTO and only get the shop fields filled in below.
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            switch (type)
            {
                case ContentTypeEnum.TaobaoProduct:
                    downloadTaskDTO = GetProductConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.TaobaoOrder:
                    downloadTaskDTO = GetOrderConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.JdAddress:
                    downloadTaskDTO = GetAddressConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.JdFreight:
                    downloadTaskDTO = GetShipTemplateConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.TaobaoCategory:
                    downloadTaskDTO = GetCategoryConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.TaobaoHistoryProduct:
                    downloadTaskDTO = GetHistoryProductConditionByTaskId(taskId);
                    break;
            }
            // Loads the task row itself by key. Shop id and name live on the task, not in the
            // condition rows, so they are copied after the per-type reader has built the DTO.
            Entity entityDownloadTask = new Entity("sys_downloadTask").FindByKey(taskId,true);
            downloadTaskDTO.DownloadShopID = entityDownloadTask.GetInt("shopId");
            downloadTaskDTO.DownloadShopName = entityDownloadTask.GetString("shopName");
            // Taken from the argument rather than the stored contentType column, so the caller's
            // type is what the DTO carries.
            downloadTaskDTO.DownloadType = type;
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取商品条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetProductConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            DownloadProductDTO downloadProductDTO = new DownloadProductDTO();
            // Reads every condition row of the task. taskId is an int, so the formatted SQL only
            // ever holds a number. Unknown codes are ignored, and if a code appears twice the
            // later row overwrites the earlier one.
            DataTable dataDownloadTaskCondition = DbUtil.FindDtBySql(string.Format("select * from sys_downloadTaskCondition with(nolock) where downloadTaskId = {0}", taskId));
            string conditionCode = null;
            foreach (DataRow row in dataDownloadTaskCondition.Rows)
            {
                conditionCode = row["conditionCode"].ToString();
                if (conditionCode == "shopSort")
                {
                    downloadProductDTO.ShopCategory = row["conditionValue"].ToString();
                }
                else if (conditionCode == "beginDelistTime")
                {
                    downloadProductDTO.StartTime = row["conditionValue"].ToString();
                }
                else if (conditionCode == "endDelistTime")
                {
                    downloadProductDTO.EndTime = row["conditionValue"].ToString();
                }
                else if (conditionCode == "productState")
                {
                    downloadProductDTO.ProductStatus = row["conditionValue"].ToString();
                }
                else if (conditionCode == "productRecommended")
                {
                    downloadProductDTO.IsRecommend = row["conditionValue"].ToString();
                }
                else if (conditionCode == "historyProductName" || conditionCode == "productName")
                {
                    // Accepts both the code written for history-product tasks and the one written
                    // for normal product tasks, so either kind of task fills ProductName.
                    downloadProductDTO.ProductName = row["conditionValue"].ToString();
                }
            }
            // Only the six codes above are mapped back. The shopSortId, skuId and spuId rows that
            // SaveDownloadProduct can write leave their DTO fields at their defaults here.
            downloadTaskDTO.DownloadProductDTO = downloadProductDTO;            
            return downloadTaskDTO;
        }

        /// <summary>
        /// Reader for history-product tasks, matching SaveDonloadHistoryProduct. The
        /// downloadHistory flag is stored as the text "true" and turned back into a bool through
        /// DataConvert.ToBoolean; the name uses the historyProductName code.
        /// </summary>
        private DownloadTaskDTO GetHistoryProductConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            DownloadProductDTO downloadProductDTO = new DownloadProductDTO();
            DataTable dataDownloadTaskCondition = DbUtil.FindDtBySql(string.Format("select * from sys_downloadTaskCondition with(nolock) where downloadTaskId = {0}", taskId));
            string conditionCode = null;
            foreach (DataRow row in dataDownloadTaskCondition.Rows)
            {
                conditionCode = row["conditionCode"].ToString();
                if (conditionCode == "downloadHistory")
                {
                    downloadProductDTO.IsDownloadHistory = DataConvert.ToBoolean(row["conditionValue"]);
                }
                else if (conditionCode == "historyProductName")
                {
                    downloadProductDTO.ProductName = row["conditionValue"].ToString();
                }
            }
            downloadTaskDTO.DownloadProductDTO = downloadProductDTO;
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取订单的查询条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetOrderConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            DownLoadOrderDTO downloadOrderDTO = new DownLoadOrderDTO();
            // Each condition code maps to one DownLoadOrderDTO field. These codes must match the
            // ones SaveDownloadOrder writes; for example, StarTime is stored and read under
            // beginAccomplishedTime.
            DataTable dataDownloadTaskCondition = DbUtil.FindDtBySql(string.Format("select * from sys_downloadTaskCondition with(nolock) where downloadTaskId = {0}", taskId));
            string conditionCode = null;
            foreach (DataRow row in dataDownloadTaskCondition.Rows)
            {
                conditionCode = row["conditionCode"].ToString();
                if (conditionCode == "orderCode")
                {
                    downloadOrderDTO.OrderCode = row["conditionValue"].ToString();
                }
                else if (conditionCode == "orderProductName")
                {
                    downloadOrderDTO.ProductName = row["conditionValue"].ToString();
                }
                else if (conditionCode == "buyerNick")
                {
                    downloadOrderDTO.BuyerName = row["conditionValue"].ToString();
                }
                else if (conditionCode == "appraiseState")
                {
                    // The code appraiseState feeds ComplainState, and afterSaleService feeds
                    // SalesServiceState. Code and property names differ, so rename both the reader
                    // and the writer together.
                    downloadOrderDTO.ComplainState = row["conditionValue"].ToString();
                }
                else if (conditionCode == "beginAccomplishedTime")
                {
                    downloadOrderDTO.StarTime = row["conditionValue"].ToString();
                }
                else if (conditionCode == "endAccomplishedTime")
                {
                    downloadOrderDTO.EndTime = row["conditionValue"].ToString();
                }
                else if (conditionCode == "orderState")
                {
                    downloadOrderDTO.OrderState = row["conditionValue"].ToString();
                }
                else if (conditionCode == "afterSaleService")
                {
                    downloadOrderDTO.SalesServiceState = row["conditionValue"].ToString();
                }
            }
            downloadTaskDTO.DownloadOrderDTO = downloadOrderDTO;
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取地址的查询条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetAddressConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            // Only the streetAddress code is read, and its value goes on the top-level Address
            // field rather than into a nested DTO.
            DataTable dtDeliveryAddress = DbUtil.FindDtBySql(string.Format("select * from sys_downloadTaskCondition with(nolock) where downloadTaskId = {0}", taskId));
            foreach (DataRow row in dtDeliveryAddress.Rows)
            {
                if (row["conditionCode"].ToString() == "streetAddress")
                {
                    downloadTaskDTO.Address = row["conditionValue"].ToString();
                }
            }
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取运费模板的查询条件
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public DownloadTaskDTO GetShipTemplateConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            // Only shipTemplateName is read back, into the top-level ShipTemplate field that
            // SaveDownloadShipTemplate writes from.
            DataTable dtShipTemplate = DbUtil.FindDtBySql(string.Format("select * from sys_downloadTaskCondition with(nolock) where downloadTaskId = {0}", taskId));
            foreach (DataRow row in dtShipTemplate.Rows)
            {
                if (row["conditionCode"].ToString() == "shipTemplateName")
                {
                    downloadTaskDTO.ShipTemplate = row["conditionValue"].ToString();
                }
            }
            return downloadTaskDTO;
        }

        public DownloadTaskDTO GetCategoryConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            // Only shopSortName is read back, into ShopSortDownload, the field
            // SaveDownloadShopSort stores.
            DataTable dtShopSort = DbUtil.FindDtBySql(string.Format("select * from sys_downloadTaskCondition with(nolock) where downloadTaskId = {0}", taskId));
            foreach (DataRow row in dtShopSort.Rows)
            {
                if (row["conditionCode"].ToString() == "shopSortName")
                {
                    downloadTaskDTO.ShopSortDownload = row["conditionValue"].ToString();
                }
            }
            return downloadTaskDTO;
        }
        /// <summary>
        /// 保存下载任务
        /// </summary>
        /// <param name="listDTO"></param>
        public void SaveDownLoadTask(IList<DownloadTaskDTO> listDTO)
        {
            // A null list does nothing. Each DTO is saved in its own transaction, so if the third
            // DTO fails, the first two stay committed and the exception stops the loop before any
            // later DTO.
            if (listDTO != null)
            {
                foreach (DownloadTaskDTO downloadTaskDTO in listDTO)
                {
                    // A type not listed here is skipped without any error.
                    switch (downloadTaskDTO.DownloadType)
                    {
                        case ContentTypeEnum.TaobaoProduct:
                            SaveDownloadProduct(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.TaobaoOrder:
                            SaveDownloadOrder(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.TaobaoCategory:
                            SaveDownloadShopSort(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.TaobaoHistoryProduct:
                            SaveDonloadHistoryProduct(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.JdAddress:
                            SaveDownloadDeliveryAddress(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.JdFreight:
                            SaveDownloadShipTemplate(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.JdAfterSaleTemplate:
                            SaveDownloadAfterSaleTemplate(downloadTaskDTO);
                            break;
                        //优先级下载
                        case ContentTypeEnum.ObdeVioStallBo:
                            // Both priority types insert a bare task with priority 2 and no
                            // condition rows.
                            SaveQQPrecedence(downloadTaskDTO);
                            break;
                        case ContentTypeEnum.ObdeVioStock:
                            SaveQQStock(downloadTaskDTO);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 保存任务，为任务增加条件
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadProduct(DownloadTaskDTO downloadTaskDTO)
        {
            // Each save method takes a fresh helper so its task row and condition rows share one
            // transaction. The Entity objects are built on this helper to join it.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();

                //下载不为空
                if (downloadTaskDTO != null&&!downloadTaskDTO.DownloadProductDTO.ISChangePrdState&&!downloadTaskDTO.DownloadProductDTO.ISChangePrdStock)
                {
                    int id = 0;
                    // Only these six filters are checked. ShopSortId, SkuId and SpuId are not, so
                    // a task whose only filter is a SkuId still gets SynchId 1.
                    if (string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ShopCategory)
                        && string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.IsRecommend)
                        && string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.StartTime)
                        && string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.EndTime)
                        && string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductStatus)
                        && string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductName))
                    {
                        //全部下载
                        downloadTaskDTO.SynchId = 1;
                    }
                    // Product, history-product and order tasks use priority 3, and every other
                    // type in this class uses 2. The task row goes in first because each condition
                    // row needs its id.
                    id = InsertDownloadTask(downloadTaskDTO, 3, dbHelper);
                    // Only non-empty values get a row, so an empty filter and an absent one both
                    // read back as an unset DTO field.
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ShopCategory))
                    {
                        InsertDownloadTaskCondition(id, "shopSort", downloadTaskDTO.DownloadProductDTO.ShopCategory, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.StartTime))
                    {
                        InsertDownloadTaskCondition(id, "beginDelistTime", downloadTaskDTO.DownloadProductDTO.StartTime, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.EndTime))
                    {
                        InsertDownloadTaskCondition(id, "endDelistTime", downloadTaskDTO.DownloadProductDTO.EndTime, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductStatus))
                    {
                        InsertDownloadTaskCondition(id, "productState", downloadTaskDTO.DownloadProductDTO.ProductStatus, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductName))
                    {
                        InsertDownloadTaskCondition(id, "productName", downloadTaskDTO.DownloadProductDTO.ProductName, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.IsRecommend))
                    {
                        InsertDownloadTaskCondition(id, "productRecommended", downloadTaskDTO.DownloadProductDTO.IsRecommend, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ShopSortId))
                    {
                        InsertDownloadTaskCondition(id, "shopSortId", downloadTaskDTO.DownloadProductDTO.ShopSortId, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.SkuId))
                    {
                        InsertDownloadTaskCondition(id, "skuId", downloadTaskDTO.DownloadProductDTO.SkuId, dbHelper);
                    }
                    if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.SpuId))
                    {
                        InsertDownloadTaskCondition(id, "spuId", downloadTaskDTO.DownloadProductDTO.SpuId, dbHelper);
                    }
                }
                else if (downloadTaskDTO.DownloadProductDTO.ISChangePrdState)
                {
                    // The sync paths store no conditions. They overwrite the type and name on the
                    // caller's own DTO object before the insert, then save the task with priority
                    // 2 and SynchId 1.
                    downloadTaskDTO.DownloadType = ContentTypeEnum.TaobaoChangePrdState;
                    downloadTaskDTO.DownloadName = "(同步)商品状态";
                    downloadTaskDTO.SynchId = 1;
                    InsertDownloadTask(downloadTaskDTO, 2, dbHelper);//紧急
                }
                else if (downloadTaskDTO.DownloadProductDTO.ISChangePrdStock)
                {
                    downloadTaskDTO.DownloadType = ContentTypeEnum.TaobaoChangePrdStock;
                    downloadTaskDTO.DownloadName = "(同步)商品库存";
                    downloadTaskDTO.SynchId = 1;
                    InsertDownloadTask(downloadTaskDTO, 2, dbHelper);//紧急
                }
                // One commit after all inserts succeed. Any exception rolls back the task and its
                // conditions together, is logged, and is rethrown to SaveDownLoadTask's caller.
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Writes the history flag as the literal "true" and writes no row when it is false, so the
        /// reader's bool stays false. The name goes under historyProductName, which both the
        /// history and product readers accept.
        /// </summary>
        private void SaveDonloadHistoryProduct(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 3, dbHelper);
                if (downloadTaskDTO.DownloadProductDTO.IsDownloadHistory)
                {
                    InsertDownloadTaskCondition(id, "downloadHistory", "true", dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadProductDTO.ProductName))
                {
                    InsertDownloadTaskCondition(id, "historyProductName", downloadTaskDTO.DownloadProductDTO.ProductName, dbHelper);
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Priority 3 task with one condition row per non-empty order filter, using the codes
        /// GetOrderConditionByTaskId reads. synchId is stored only if the caller set SynchId above
        /// zero.
        /// </summary>
        private void SaveDownloadOrder(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 3, dbHelper);
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.OrderCode))
                {
                    InsertDownloadTaskCondition(id, "orderCode", downloadTaskDTO.DownloadOrderDTO.OrderCode, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.ProductName))
                {
                    InsertDownloadTaskCondition(id, "orderProductName", downloadTaskDTO.DownloadOrderDTO.ProductName, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.BuyerName))
                {
                    InsertDownloadTaskCondition(id, "buyerNick", downloadTaskDTO.DownloadOrderDTO.BuyerName, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.OrderState))
                {
                    InsertDownloadTaskCondition(id, "orderState", downloadTaskDTO.DownloadOrderDTO.OrderState, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.ComplainState))
                {
                    InsertDownloadTaskCondition(id, "appraiseState", downloadTaskDTO.DownloadOrderDTO.ComplainState, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.SalesServiceState))
                {
                    InsertDownloadTaskCondition(id, "afterSaleService", downloadTaskDTO.DownloadOrderDTO.SalesServiceState, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.StarTime))
                {
                    InsertDownloadTaskCondition(id, "beginAccomplishedTime", downloadTaskDTO.DownloadOrderDTO.StarTime, dbHelper);
                }
                if (!string.IsNullOrEmpty(downloadTaskDTO.DownloadOrderDTO.EndTime))
                {
                    InsertDownloadTaskCondition(id, "endAccomplishedTime", downloadTaskDTO.DownloadOrderDTO.EndTime, dbHelper);
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Priority 2 task with an optional streetAddress condition taken from the DTO's top-level
        /// Address field.
        /// </summary>
        private void SaveDownloadDeliveryAddress(DownloadTaskDTO downloadTaskDTO)
        {
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 2, dbHelper);
                if (!string.IsNullOrEmpty(downloadTaskDTO.Address))
                {
                    InsertDownloadTaskCondition(id, "streetAddress", downloadTaskDTO.Address, dbHelper);
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 保存运费模板
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadShipTemplate(DownloadTaskDTO downloadTaskDTO)
        {
            // Same pattern as the address save: one priority 2 task, plus a shipTemplateName row
            // when a template name is given.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 2, dbHelper);
                if (!string.IsNullOrEmpty(downloadTaskDTO.ShipTemplate))
                {
                    InsertDownloadTaskCondition(id, "shipTemplateName", downloadTaskDTO.ShipTemplate, dbHelper);
                }

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 保存售后信息
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadAfterSaleTemplate(DownloadTaskDTO downloadTaskDTO)
        {
            // Stores an afterSaleTemplate row when set. GetConditionByTaskId has no case for
            // JdAfterSaleTemplate, so these tasks read back with only the shop fields and type.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 2, dbHelper);
                if (!string.IsNullOrEmpty(downloadTaskDTO.AfterSaleTemplate))
                {
                    InsertDownloadTaskCondition(id, "afterSaleTemplate", downloadTaskDTO.AfterSaleTemplate, dbHelper);
                }

                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 保存商品分类
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveDownloadShopSort(DownloadTaskDTO downloadTaskDTO)
        {
            // Priority 2 task plus a shopSortName row when a category name is given.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 2, dbHelper);
                if (!string.IsNullOrEmpty(downloadTaskDTO.ShopSortDownload))
                {
                    InsertDownloadTaskCondition(id, "shopSortName", downloadTaskDTO.ShopSortDownload, dbHelper);
                }
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// 保存商品优先级下载任务
        /// </summary>
        /// <param name="downloadTaskDTO"></param>
        private void SaveQQPrecedence(DownloadTaskDTO downloadTaskDTO)
        {
            // The transaction wraps a single task insert, and the returned id is not used.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 2, dbHelper);
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        private void SaveQQStock(DownloadTaskDTO downloadTaskDTO)
        {
            // Same as the priority save: one bare priority 2 task, with no conditions and the id
            // discarded.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                int id = 0;
                id = InsertDownloadTask(downloadTaskDTO, 2, dbHelper);                
                dbHelper.Commit();
            }
            catch (Exception ex)
            {
                dbHelper.Rollback();
                ExceptionLog.WriteLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Builds the task row on the given helper so it joins the caller's transaction, and
        /// returns the generated id read from the entity that Insert returns. New tasks start with
        /// downloadState 0, detailCreated 0 and del 0, and the user name is trimmed. sysId comes
        /// from DownloadShopSysID, which no reader in this class fills.
        /// </summary>
        private int InsertDownloadTask(DownloadTaskDTO downloadTaskDTO, int priority, IDbHelper dbHelper)
        {
            Entity entityDownloadTask = new Entity("sys_downloadTask", dbHelper);
            entityDownloadTask["shopId"] = downloadTaskDTO.DownloadShopID;
            entityDownloadTask["shopName"] = downloadTaskDTO.DownloadShopName;
            entityDownloadTask["contentType"] = (int)downloadTaskDTO.DownloadType;
            entityDownloadTask["taskName"] = downloadTaskDTO.DownloadName;
            entityDownloadTask["detailCreated"] = 0;
            entityDownloadTask["downloadState"] = 0;
            entityDownloadTask["priority"] = priority;
            // Local time as yyyy-MM-dd HH:mm:ss, so 2:05:09 PM is stored as 14:05:09. DateTime.Now
            // is read twice, so the two stamps can differ by one second across a second boundary.
            entityDownloadTask["createTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entityDownloadTask["stateChangeTime"] = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entityDownloadTask["del"] = 0;
            entityDownloadTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            entityDownloadTask["sysId"] = downloadTaskDTO.DownloadShopSysID;
            // synchId is written only when positive. With zero or a negative value the column is
            // left out of the insert.
            if (downloadTaskDTO.SynchId > 0)
            {
                entityDownloadTask["synchId"] = downloadTaskDTO.SynchId;
            }
            return entityDownloadTask.Insert().GetInt("id");
        }

        /// <summary>
        /// Inserts one code/value pair for a task inside the caller's transaction. There is no
        /// duplicate check: two calls with one code give two rows, and the readers keep whichever
        /// comes last.
        /// </summary>
        private void InsertDownloadTaskCondition(int downloadTaskId, string conditionCode, string conditionValue, IDbHelper dbHelper)
        {
            Entity entityDownloadTaskCondition = new Entity("sys_downloadTaskCondition", dbHelper);
            entityDownloadTaskCondition["downloadTaskId"] = downloadTaskId;
            entityDownloadTaskCondition["conditionCode"] = conditionCode;
            entityDownloadTaskCondition["conditionValue"] = conditionValue;
            entityDownloadTaskCondition.Insert();
        }

        /// <summary>
        /// Returns a two-column table of value and enumItemName, trimmed, built from enum items of
        /// type ddzt for the given sysId. sysId is an int, so the where clause only receives a
        /// number.
        /// </summary>
        public DataTable GetOrderStateData(int sysId)
        {   
            //枚举类型
            Entity sysEnumType = new Entity(" sys_sysEnumItem");
            IList<Entity> listOrderState = sysEnumType.FindByWhere("enumTypeCode= 'ddzt' and sysid = " + sysId);
            DataTable dtBind = new DataTable();
            dtBind.Columns.Add("value");
            dtBind.Columns.Add("enumItemName");
            // For Amazon, values are compared after Trim and ToLower. The unshipped item keeps its
            // own value but gets a combined label, and partiallyshipped is dropped, so items
            // Unshipped, PartiallyShipped and Shipped give two rows.
            if (sysId == (int)SysInfoEnum.Amazon)
            {
                //5改成了未发货和部分发货
                foreach (Entity entitySysEnumType in listOrderState)
                {
                    if (entitySysEnumType.GetString("value").Trim().ToLower() == "unshipped")
                    {
                        DataRow stateRow = dtBind.NewRow() ;
                        stateRow["value"] = entitySysEnumType.GetString("value").Trim();
                        stateRow["enumItemName"] = "未发货和部分发货";
                         dtBind.Rows.Add(stateRow);
                    }
                    else if (entitySysEnumType.GetString("value").Trim().ToLower() == "partiallyshipped")
                    {
                         continue;
                    }
                    else
                    {
                        DataRow stateRow = dtBind.NewRow();
                        stateRow["value"] = entitySysEnumType.GetString("value").Trim();
                        stateRow["enumItemName"] = entitySysEnumType.GetString("enumItemName").Trim();
                         dtBind.Rows.Add(stateRow);
                    }
                }
            }
            else
            {
                // Other platforms get every item, in query order, with its stored name.
                foreach (Entity entitySysEnumType in listOrderState)
                {
                    DataRow stateRow = dtBind.NewRow();
                    stateRow["value"] = entitySysEnumType.GetString("value").Trim();
                    stateRow["enumItemName"] = entitySysEnumType.GetString("enumItemName").Trim();
                     dtBind.Rows.Add(stateRow);
                }
            }
            return dtBind;
        }
    }

    /// <summary>
    /// Declares no members, so any behaviour comes from BaseService.
    /// </summary>
    public class DownloadShipAddressService : BaseService
    {

    }
}
