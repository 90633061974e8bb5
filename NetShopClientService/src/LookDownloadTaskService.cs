/*
 * Rebuilds a saved download task as a DownloadTaskDTO so its filters can be shown or reused.
 * GetConditionByTaskId chooses a reader by content type. Each reader makes a fresh DTO, queries
 * the task's sys_downloadTaskCondition rows and copies the condition codes it knows into DTO
 * fields. The caller then adds the shop id, shop name and type from the sys_downloadTask row.
 * GetSysID is a separate lookup from a shop id to its platform id and name, limited to the current
 * login user's shops that are not deleted. The methods share no fields, so they can be called in
 * any order.
 */
using System;
using System.Text;
using DataUtil;
using System.Data;
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class LookDownloadTaskService : BaseService
    {
        /// <summary>
        /// 获取对应的sysid
        /// </summary>
        /// <param name="shop_id"></param>
        /// <param name="sys_id"></param>
        /// <param name="name"></param>
        public void GetSysID(int shop_id, ref int sys_id, ref string name)
        {
            #region 查询平台

            // Matches only a shop that is not deleted and belongs to the current login user,
            // compared with the trimmed user name. LoginOnLine.CurLoginUser must be set, or
            // reading UserName throws before the query runs.
            Entity ent = new Entity("sys_shop")
                .GetFirstByWhere("id = {0} and isDelete=0 and renrafenUserName={1}"
                , shop_id, LoginOnLine.CurLoginUser.UserName.Trim());

            // When no shop matches, sys_id and name keep the values the caller passed in. A caller
            // that wants to detect a miss has to preset them to values it can recognise.
            if (ent != null)
            {
                sys_id = ent.GetInt("sysId");
                name = ent.GetString("name");
            }
            #endregion
        }

        /// <summary>
        /// 根据任务获取任务条件
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="type">内容类型</param>
        public DownloadTaskDTO GetConditionByTaskId(int taskId, ContentTypeEnum type)
        {
            // Content types without a case keep this empty DTO, so only the shop fields and type
            // get filled.
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            switch (type)
            {
                // The three product kinds share one reader, so their tasks store the same
                // condition codes and are all returned through DownloadProductDTO.
                case ContentTypeEnum.Product:
                case ContentTypeEnum.HistoryProduct:
                case ContentTypeEnum.RecycleProduct:
                    downloadTaskDTO = GetProductConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.Order:
                    downloadTaskDTO = GetOrderConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.Complain:
                    downloadTaskDTO = GetComplainConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.Address:
                    downloadTaskDTO = GetAddressConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.ShipTemplate:
                    downloadTaskDTO = GetShipTemplateConditionByTaskId(taskId);
                    break;
                case ContentTypeEnum.Category:
                    downloadTaskDTO = GetCategoryConditionByTaskId(taskId);
                    break;
            }
            // Assumes the task exists. A missing task makes ent null, and the next line throws.
            Entity ent = new Entity("sys_downloadTask").FindByKey(taskId);
            // These fields are set on whatever DTO the chosen reader built. The readers therefore
            // never fill shop or type themselves, and these values come from the task row, not
            // from the condition rows.
            downloadTaskDTO.DownloadShopID = ent.GetInt("shopId");
            downloadTaskDTO.DownloadShopName = ent.GetString("shopName");
            downloadTaskDTO.DownloadType = type;
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取商品任务的条件
        /// </summary>
        /// <param name="taskId"></param>
        public DownloadTaskDTO GetProductConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            DownloadProductDTO downloadProductDTO = new DownloadProductDTO();
            // taskId is an int, so formatting it straight into the SQL puts only digits into the
            // query.
            string sqlStr = string.Format("select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId);
            DataTable dtResult = DbUtil.FindDtBySql(sqlStr);
            string key = null;
            // Condition codes are compared case-sensitively. Unknown codes are ignored, and if a
            // code repeats, the last row wins.
            foreach (DataRow row in dtResult.Rows)
            {
                // ToString on a DBNull value gives an empty string, so a row with a null code
                // matches no branch and is skipped.
                key = row["conditionCode"].ToString();
                if (key == "shopSort")
                {
                    downloadProductDTO.ShopCategory = row["conditionValue"].ToString();
                }
                else if (key == "beginDelistTime")
                {
                    downloadProductDTO.StartTime = row["conditionValue"].ToString();
                }
                else if (key == "endDelistTime")
                {
                    downloadProductDTO.EndTime = row["conditionValue"].ToString();
                }
                else if (key == "productState")
                {
                    downloadProductDTO.ProductStatus = row["conditionValue"].ToString();
                }
                else if (key == "productRecommended")
                {
                    downloadProductDTO.IsRecommend = row["conditionValue"].ToString();
                }
                else if (key == "downloadHistory")
                {
                    // This is the only product condition converted to a typed value. All the
                    // others are kept as raw strings, so dates and states are parsed, if at all,
                    // by whoever reads the DTO.
                    downloadProductDTO.IsDownloadHistory = Renrafen.CommonUtil.DataConvert.ToBoolean(row["conditionValue"]);
                }
                else if (key == "productName")
                {
                    // productName and historyProductName both write ProductName. If a task holds
                    // both codes, whichever row the query returns later decides the value, and the
                    // query has no ORDER BY.
                    downloadProductDTO.ProductName = row["conditionValue"].ToString();
                }
                else if (key == "historyProductName")
                {
                    downloadProductDTO.ProductName = row["conditionValue"].ToString();
                }
            }
            downloadTaskDTO.DownloadProductDTO = downloadProductDTO;
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取订单任务的条件
        /// </summary>
        /// <param name="taskId"></param>
        public DownloadTaskDTO GetOrderConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            DownLoadOrderDTO downLoadOrderDTO = new DownLoadOrderDTO();
            // This is the same query and loop as the product reader, with the codes mapped onto
            // DownLoadOrderDTO. Several field names differ from their codes, for example
            // appraiseState fills ComplainState and afterSaleService fills SalesServiceState.
            string sqlStr = string.Format("select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId);
            DataTable dtResult = DbUtil.FindDtBySql(sqlStr);
            string key = null;
            foreach (DataRow row in dtResult.Rows)
            {
                key = row["conditionCode"].ToString();
                if (key == "orderCode")
                {
                    downLoadOrderDTO.OrderCode = row["conditionValue"].ToString();
                }
                else if (key == "orderProductName")
                {
                    downLoadOrderDTO.ProductName = row["conditionValue"].ToString();
                }
                else if (key == "buyerNick")
                {
                    downLoadOrderDTO.BuyerName = row["conditionValue"].ToString();
                }
                else if (key == "appraiseState")
                {
                    downLoadOrderDTO.ComplainState = row["conditionValue"].ToString();
                }
                else if (key == "beginAccomplishedTime")
                {
                    downLoadOrderDTO.StarTime = row["conditionValue"].ToString();
                }
                else if (key == "endAccomplishedTime")
                {
                    downLoadOrderDTO.EndTime = row["conditionValue"].ToString();
                }
                else if (key == "orderState")
                {
                    downLoadOrderDTO.OrderState = row["conditionValue"].ToString();
                }
                else if (key == "afterSaleService")
                {
                    downLoadOrderDTO.SalesServiceState = row["conditionValue"].ToString();
                }
            }
            // Only the order part is filled here. DownloadProductDTO is not set on this path, so
            // code that reads it for an order task gets the DTO's default.
            downloadTaskDTO.DownloadOrderDTO = downLoadOrderDTO;
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取投诉任务的条件
        /// </summary>
        /// <param name="taskId"></param>
        public DownloadTaskDTO GetComplainConditionByTaskId(int taskId)
        {
            // Complaint tasks carry no stored conditions here, so the DTO is returned empty.
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取商圈任务的条件
        /// </summary>
        /// <param name="taskId"></param>
        public DownloadTaskDTO GetAddressConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();            
            string sqlStr = string.Format("select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId);
            DataTable dtResult = DbUtil.FindDtBySql(sqlStr);          
            // Only streetAddress is read, and it goes straight onto the task DTO rather than a
            // nested one. If no row has that code, Address keeps its default, and if several do,
            // the last one returned wins.
            foreach (DataRow row in dtResult.Rows)
            {
                if (row["conditionCode"].ToString() == "streetAddress")
                {
                    downloadTaskDTO.Address = row["conditionValue"].ToString();                                    
                }
            }
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取运费模板任务的条件
        /// </summary>
        /// <param name="taskId"></param>
        public DownloadTaskDTO GetShipTemplateConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            string sqlStr = string.Format("select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId);
            DataTable dtResult = DbUtil.FindDtBySql(sqlStr);
            foreach (DataRow row in dtResult.Rows)
            {
                // This works like the address reader. Only shipTemplateName is used and it is
                // stored as plain text on ShipTemplate, so a task is tied to a template by name,
                // not by id.
                if (row["conditionCode"].ToString() == "shipTemplateName")
                {
                    downloadTaskDTO.ShipTemplate = row["conditionValue"].ToString();
                }
            }
            return downloadTaskDTO;
        }

        /// <summary>
        /// 获取类目任务的条件
        /// </summary>
        /// <param name="taskId"></param>
        public DownloadTaskDTO GetCategoryConditionByTaskId(int taskId)
        {
            DownloadTaskDTO downloadTaskDTO = new DownloadTaskDTO();
            string sqlStr = string.Format("select * from sys_downloadTaskCondition where downloadTaskId = {0}", taskId);
            DataTable dtResult = DbUtil.FindDtBySql(sqlStr);
            foreach (DataRow row in dtResult.Rows)
            {
                // shopSortName fills ShopSortDownload. As with the other single-code readers, a
                // missing row leaves the field at its default, which a caller has to tell apart
                // from a stored empty value.
                if (row["conditionCode"].ToString() == "shopSortName")
                {
                    downloadTaskDTO.ShopSortDownload = row["conditionValue"].ToString();
                }
            }
            return downloadTaskDTO;
        }
    }
}
