/*
 * Records a buyer appraisal for one order row inside one database transaction. It reuses or
 * creates a not-yet-uploaded bill_appraise row and can queue an upload task. It then writes each
 * order product's appraisal from the DTO and adds the "order_ratebuyer" operation value to the
 * order's operateTypes. The instance fields are set during each BatchAppraise call and pass values
 * between its steps.
 */
using System;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Client.DTO;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 批量评价买家
    /// </summary>
    public class OrderBatchAppraiseService : BaseService
    {
        //操作成功的任务添加至任务列表
        UploadTaskDetailService service;
        /// <summary>
        /// Filled only when isUpload is true; the existing-appraisal branch passes it to
        /// ValSaveResult as whatever it holds at that point.
        /// </summary>
        UploadTaskDetailDTO uploadTaskDetailDTO;
        /// <summary>
        /// Holds the id of the bill_appraise row in use, either newly inserted or found, and is
        /// copied to appraiseId.
        /// </summary>
        int operateId;//操作编号

        #region 初始化批量评价窗体
        /// <summary>
        /// 获取评价级别
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetAppraiseLevel(int sysId)
        {
            return GetEnumDt("mjpj", sysId);
        }

        /// <summary>
        /// 获取差评原因
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetBadAppraiseReason(int sysId)
        {
            return GetEnumDt("cpyy", sysId);
        }
        #endregion

        /// <summary>
        /// 批量评价
        /// </summary>
        /// <param name="row"></param>
        /// <param name="isUpload"></param>
        /// <param name="orderBatchAppraiseDTO"></param>
        /// <returns></returns>
        public int BatchAppraise(DataRow row, bool isUpload, OrderBatchAppraiseDTO orderBatchAppraiseDTO)
        {
            // Stays 0 unless ValSaveResult rejects an existing appraisal, in which case the order
            // id is returned.
            int failedOrderId = 0;
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                // Every entity below is built on this dbHelper, so all writes commit or roll back
                // together.
                dbHelper.BeginTransaction();
                //订单评价(buyer)
                DataOpeType dataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode("order_ratebuyer");
                service = new UploadTaskDetailService();

                #region 添加任务检查
                if (isUpload)
                {
                    uploadTaskDetailDTO = new UploadTaskDetailDTO();
                    uploadTaskDetailDTO.ShopID = DataConvert.ToInt(row["shopId"]);//店铺ID
                    uploadTaskDetailDTO.DetailUrl = DataConvert.ToString(row["detailUrl"]);//任务详细URL
                    uploadTaskDetailDTO.ContentType = 2;//任务关联表类型
                    uploadTaskDetailDTO.DataName = DataConvert.ToString(row["orderCode"]);//被操作的数据名称
                    uploadTaskDetailDTO.DataOperateCode = dataOpeType.Code;//当前操作数据类型的编码
                    uploadTaskDetailDTO.DataOperateValue = dataOpeType.Value;//当前操作数据类型的值
                    uploadTaskDetailDTO.OperateName = dataOpeType.Name;//此次操作的名称
                    uploadTaskDetailDTO.UploadEntityId = DataConvert.ToInt(row["id"]);
                }
                #endregion

                // Only appraisals with isUpload<=0 are reused; if the order has only uploaded
                // ones, a new row is inserted.
                Entity ent = new Entity("bill_appraise", dbHelper).GetFirstByWhere(string.Format("bill_order_id={0} and isUpload<=0",row["id"]));
                #region 订单评价(buyer)
                if (ent == null)
                {
                    ent = new Entity("bill_appraise", dbHelper);
                    ent["bill_order_id"] = DataConvert.ToInt(row["id"]);
                    ent["orderCode"] = DataConvert.ToString(row["orderCode"]);
                    ent["buyernick"] = DataConvert.ToString(row["buyerNick"]);
                    ent["isUpload"] = 0;
                    ent["modifyTime"] = DateTime.Now;
                    // The upload task is added only after Insert, because its OperateId needs the
                    // new appraisal id.
                    operateId = ent.Insert().GetInt("id");
                    if (isUpload)
                    {
                        uploadTaskDetailDTO.OperateId = operateId;
                        service.InsertTask(dbHelper, uploadTaskDetailDTO);  //添加上传任务
                    }
                }
                else
                {
                    operateId = ent.GetInt("id");
                    //验证是否有记录
                    if (!service.ValSaveResult(dbHelper,dataOpeType, uploadTaskDetailDTO, operateId, isUpload))
                    {
                        // A rejected check does not stop the method: the appraisal is still
                        // updated and its products written.
                        failedOrderId = DataConvert.ToInt(row["id"]);
                    }
                    ent["modifyTime"] = DateTime.Now;
                    // Clears any earlier upload failure message on the reused appraisal.
                    ent["uploadFailMsg"] = "";
                    ent.UpdateByKey();
                }
                int appraiseId = operateId;

                DataTable dt = new Entity("bill_orderProduct",dbHelper).FindDtByWhere("bill_order_id=" + row["id"]);
                Entity entProduct = new Entity("bill_appraiseProduct",dbHelper);
                // For each order product, a count query decides whether its appraisal product row
                // is inserted or updated with the DTO's level, content and reason.
                foreach (DataRow dr in dt.Rows)
                {
                    //先判断有没有该商品的记录
                    if (entProduct.GetCountByWhere(string.Format("bill_appraise_id={0} and bill_orderProduct_id={1}", appraiseId, dr["ID"])) == 0)
                    {
                        entProduct["bill_appraise_Id"] = appraiseId;
                        entProduct["productId"] = DataConvert.ToInt(dr["productId"]);
                        entProduct["bill_orderProduct_id"] = DataConvert.ToInt(dr["ID"]);
                        entProduct["productName"] = DataConvert.ToString(dr["productName"]);
                        entProduct["appraiseLevel"] = orderBatchAppraiseDTO.AppraiseLevel;
                        entProduct["appraiseContent"] = orderBatchAppraiseDTO.AppraiseContent;
                        entProduct["badAppraiseReason"] = orderBatchAppraiseDTO.BadAppraiseReason;
                        entProduct.Insert();
                    }
                    else
                    {
                        // entProduct is reassigned to the loaded row, and later iterations go on
                        // using that instance.
                        entProduct = entProduct.GetFirstByWhere(string.Format("bill_appraise_id={0} and bill_orderProduct_id={1}", appraiseId, dr["ID"]));
                        entProduct["appraiseLevel"] = orderBatchAppraiseDTO.AppraiseLevel;
                        entProduct["appraiseContent"] = orderBatchAppraiseDTO.AppraiseContent;
                        entProduct["badAppraiseReason"] = orderBatchAppraiseDTO.BadAppraiseReason;
                        entProduct.UpdateByKey();
                    }
                }
                #endregion

                #region 订单操作状态
                Entity orderEnt = new Entity("bill_order",dbHelper).FindByKey(row["id"]);
                // operateTypes is a '|'-separated list; with "3|5" and a value of 7 it becomes
                // "3|5|7", while a value of 5 leaves it unchanged.
                if (string.IsNullOrEmpty(orderEnt.GetString("operateTypes")))
                {
                    orderEnt["operateTypes"] = dataOpeType.Value;
                }
                else
                {
                    string[] ss = orderEnt["operateTypes"].ToString().Split('|');
                    bool isRepeat = false;
                    foreach (string s in ss)
                    {
                        if (s == dataOpeType.Value.ToString())
                        {
                            isRepeat = true;
                            break;
                        }
                    }
                    if (!isRepeat)
                    {
                        orderEnt["operateTypes"] = orderEnt["operateTypes"] + "|" + dataOpeType.Value.ToString();
                    }
                }
                orderEnt.UpdateByKey();
                // Commit comes only after the order update, so a failure at any earlier step
                // undoes the whole appraisal.
                dbHelper.Commit();
                #endregion
            }
            catch (Exception ex)
            {
                // The rollback runs before the log write, and the exception is rethrown so the
                // caller sees the failure.
                dbHelper.Rollback();
                NetShopEngine.ExceptionLog.WriteLog(ex, "批量评价失败,");
                throw ex;
            }
            return failedOrderId;
        }
}
}
