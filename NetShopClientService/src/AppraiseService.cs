/*
 * Stores a buyer's appraisal of an order in local tables. GetappraiseProduct loads the order's
 * product rows for the form. Save writes three things in one transaction: an appraise header, one
 * row per appraised product, and an operation marker on the order. When isUpload is set, Save also
 * builds an upload-task record for the appraisal. The service and upload DTO fields are instance
 * state that Save rewrites, so concurrent Save calls on one instance would share them.
 */
using System;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class AppraiseService:BaseService
    {        
        /// <summary>
        /// 商品评价service
        /// </summary>
        private UploadTaskDetailService service;
        /// <summary>
        ///    商品评价操作tempmoto
        /// </summary>
        private UploadTaskDetailDTO uploadTaskDetailDTO;

        /// <summary>
        /// 加载商品
        /// </summary>
        public IList<Entity> GetappraiseProduct(AppraiseDTO dto)
        {
            // Stays null if the query throws: the exception is only logged, so callers must handle
            // a null list as well as an empty one.
            IList<Entity> list = null;
            try
            {
                list = new Entity("bill_orderProduct").FindByWhere("bill_order_id=" + dto.OrderID);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "加载商品时出现异常");
            }
            return list;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public bool Save(AppraiseDTO dto,bool isUpload)
        {
            // All writes below share this helper, so the header, the product rows and the order
            // update commit or roll back together.
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                // Only a header whose isUpload is zero or negative is reused; if every header for
                // the order is already marked uploaded, a new header row is inserted.
                Entity header =new Entity("bill_appraise",helper)
                    .GetFirstByWhere("bill_order_id="+dto.OrderID+" and isUpload<=0");
                // The code order_ratebuyer supplies both the upload task's operate fields and the
                // value later merged into the order's operateTypes.
                DataOpeType type = DataOpeTypeGetter.GetDataOpeTypeByCode("order_ratebuyer");
                service = new UploadTaskDetailService();

                if (isUpload)
                {
                    // The upload task takes its identity from the DTO's order data; OperateId is
                    // filled in only after the header insert has produced an id.
                    uploadTaskDetailDTO = new UploadTaskDetailDTO();
                    uploadTaskDetailDTO.ShopID = dto.ShopID;
                    uploadTaskDetailDTO.DetailUrl=dto.DetailUrl;
                    uploadTaskDetailDTO.ContentType = 2;
                    uploadTaskDetailDTO.DataName = dto.OrderCode;
                    uploadTaskDetailDTO.DataOperateCode = type.Code;
                    uploadTaskDetailDTO.DataOperateValue = type.Value;
                    uploadTaskDetailDTO.OperateName = type.Name;
                    uploadTaskDetailDTO.UploadEntityId = dto.OrderID;
                }
                
                int id;
                if (header==null)
                {
                    header=new Entity("bill_appraise", helper);
                    header["bill_order_id"] = dto.OrderID;
                    header["orderCode"] = dto.OrderCode;
                    header["buyerNick"] = dto.BuyerNick;
                    header["isUpload"] = 0;
                    header["modifyTime"] = DateTime.Now;
                    // The new header's id links the product rows below and the upload task.
                    id = header.Insert().GetInt("id");

                    if (isUpload)
                    {
                        uploadTaskDetailDTO.OperateId = id;
                        service.InsertTask(helper, uploadTaskDetailDTO);
                    }
                }
                else
                {
                    id = header.GetInt("id");
                    // For an existing header, ValSaveResult decides whether saving may go on. On
                    // false the transaction is committed, not rolled back, and Save returns false
                    // before any product row or order field is touched.
                    if(!service.ValSaveResult(helper,type,uploadTaskDetailDTO,id,isUpload))
                    {
                        helper.Commit();
                        return false;
                    }
                    header["modifyTime"] = DateTime.Now;
                    header.UpdateByKey();
                } 

                // Product rows are matched by bill_orderProduct_id, so saving the same product
                // twice updates its row rather than adding one.
                foreach (AppraiseDetailDTO detail in dto.list)
                {
                    // This lookup uses the transaction helper.
                    Entity dt = new Entity("bill_appraiseProduct", helper).GetFirstByWhere("bill_orderProduct_id=" + detail.orderProductID);
                    if (dt == null)
                    {
                        dt = new Entity("bill_appraiseProduct", helper);
                        dt["bill_appraise_id"] = id;
                        dt["bill_orderProduct_id"] = detail.orderProductID;
                        dt["productId"] = detail.ProductID;
                        dt["productName"] = detail.ProductName;
                        dt["appraiseContent"] = detail.AppraiseContent;
                        // int.Parse throws on a non-numeric level; the catch then rolls the whole
                        // transaction back and rethrows.
                        dt["appraiseLevel"] = int.Parse(detail.AppraiseLevel);
                        dt["badAppraiseReason"] = detail.BadAppraiseReason;
                        dt.Insert();
                    }
                    else
                    {
                        dt["appraiseContent"] = detail.AppraiseContent;
                        // On update the level string is assigned as given, without parsing.
                        dt["appraiseLevel"] = detail.AppraiseLevel;
                        dt["badAppraiseReason"] =detail.BadAppraiseReason;
                        dt.UpdateByKey();
                    }
                }
                // operateTypes is a '|'-separated list of operation values, and the appraisal
                // value is added at most once. For example, "3|5" with a value of 7 becomes
                // "3|5|7", while a value of 5 leaves "3|5" unchanged.
                Entity order = new Entity("bill_order", helper).FindByKey(dto.OrderID);                               
                if (string.IsNullOrEmpty(order.GetString("operateTypes")))
                {
                    order["operateTypes"]=type.Value;
                }
                else
                {
                    string[] eleArray = order["operateTypes"].ToString().Split('|');                                                        
                    bool isExists = false;
                    foreach (string ele in eleArray)
                    {
                        if (ele == type.Value.ToString())
                        {
                            isExists = true;
                            break;
                        }
                    }
                    if (!isExists)
                    {
                        order["operateTypes"] = order["operateTypes"] + "|" + type.Value.ToString();
                    }
                }

                order.UpdateByKey();
                helper.Commit();                    
            }
            catch (Exception ex)
            {
                // Rollback runs before logging, and the exception is rethrown, so callers see
                // failures as exceptions; a false return means only that ValSaveResult refused.
                helper.Rollback();
                ExceptionLog.WriteLog(ex, "保存评价失败");                
                throw ex;
            }
            return true;
        }
    }
}
