/*
 * Saves one order's batch remark (a flag and a text) inside a single database transaction. The
 * method first inserts or updates the order's bill_remarkOperation row. When isUpload is set it
 * also records an upload task, and it adds the operation type to the order's operateTypes list.
 * The remark is then copied onto bill_order itself. The return value is 0, or the order id when
 * ValSaveResult reports false for an existing remark row.
 */
using System;
using System.Data;
using System.Text;
using DataUtil;
using NetShop.Client.DTO;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
   public class OrderBatchRemarkService:BaseService
   {
       UploadTaskDetailService service;
       /// <summary>
       /// Built fresh from the order row on each call with isUpload set; it is kept in a field so
       /// both the insert branch and the update branch can reach it.
       /// </summary>
       UploadTaskDetailDTO uploadTaskDetailDTO;
       int operateId;
       public int BatchRemark(DataRow row,bool isUpload, OrderBatchRemarkDTO orderBatchRemarkDTO)
       {
           UploadTaskDetailService service = new UploadTaskDetailService();
           int intCount = 0;
           IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
           try
           {
               // The remark row, the upload task and the order update all use this one helper, so
               // they commit or roll back together.
               dbHelper.BeginTransaction();
               // The operation type for "order_memosetting" supplies the code, value and name for
               // the task, and its Value is what goes into operateTypes.
               DataOpeType dataOpeType = DataOpeTypeGetter.GetDataOpeTypeByCode("order_memosetting");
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
               // Each order keeps at most one remark operation row: an existing row is updated,
               // otherwise a new one is inserted.
               Entity entity = new Entity("bill_remarkOperation", dbHelper).GetFirstByWhere("bill_order_id={0}", row["id"]);
               if (entity == null)
               {
                   entity = new Entity("bill_remarkOperation", dbHelper);
                   entity["bill_order_id"] = DataConvert.ToInt(row["id"]);
                   entity["orderCode"] = DataConvert.ToString(row["orderCode"]);
                   entity["orderRemarkFlag"] = orderBatchRemarkDTO.flag;
                   entity["orderRemark"] = orderBatchRemarkDTO.content;
                   entity["isUpload"] = 0;
                   entity["modifyTime"] = DateTime.Now;
                   // Insert returns the stored row, and its new id becomes the task's OperateId.
                   operateId = entity.Insert().GetInt("id");
                   if (isUpload)
                   {
                       uploadTaskDetailDTO.OperateId = operateId;
                       service.InsertTask(dbHelper, uploadTaskDetailDTO);
                   }
               }
               else
               {
                   operateId = entity.GetInt("id");
                   // When ValSaveResult returns false, the returned count becomes the order's id
                   // instead of 0.
                   if (!service.ValSaveResult(dbHelper, dataOpeType, uploadTaskDetailDTO, operateId, isUpload))
                   {
                       intCount = DataConvert.ToInt(row["id"]);
                   }
                   entity["orderRemarkFlag"] = orderBatchRemarkDTO.flag;
                   entity["orderRemark"] = orderBatchRemarkDTO.content;
                   // Resets isUpload to 0 and clears any stored failure message, so the updated
                   // remark carries no earlier upload outcome.
                   entity["isUpload"] = 0;
                   entity["modifyTime"] = DateTime.Now;
                   entity["uploadFailMsg"] = "";
                   entity.UpdateByKey();
               }
               Entity etOrder = new Entity("bill_order", dbHelper).FindByKey(row["id"]);
               if (etOrder != null)
               {

                   etOrder["orderRemarkFlag"] = orderBatchRemarkDTO.flag;
                   etOrder["orderRemark"] = orderBatchRemarkDTO.content;
                   if (isUpload)
                   {
                       orderBatchRemarkDTO.dataOpeType = dataOpeType;                    
                       // operateTypes is a '|'-separated list of values, and the current value is
                       // added only if it is not already there. For example, "3|5" with Value 7
                       // becomes "3|5|7", Value 5 leaves it unchanged, and an empty field becomes
                       // just "7".
                       if (string.IsNullOrEmpty(etOrder.GetString("operateTypes")))
                       {
                           etOrder["operateTypes"] = dataOpeType.Value;
                       }
                       else
                       {
                           string[] strs = etOrder["operateTypes"].ToString().Split(new char[] { '|' });
                           bool isExis = false;
                           foreach (string s in strs)
                           {
                               if (s == dataOpeType.Value.ToString())
                               {
                                   isExis = true;
                                   break;
                               }
                           }
                           if (!isExis)
                           {
                               etOrder["operateTypes"] = etOrder["operateTypes"] + "|" + dataOpeType.Value.ToString();
                           }
                       }
                   }
                   etOrder.UpdateByKey();
               }
               dbHelper.Commit();
           }
           catch (Exception ex)
           {
               // Undoes every write made in this call, logs the error and rethrows it to the
               // caller.
               dbHelper.Rollback();
               ExceptionLog.WriteLog(ex, "批量备注失败,");               
               throw ex;
           }
           return intCount;

       }

    }
}
