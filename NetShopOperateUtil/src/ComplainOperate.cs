/*
 * Stores complaint records in the bill_complain table, both when complaint data is gathered and
 * when a complaint operation has been uploaded. SaveGatherData opens a transaction and passes it
 * to SaveGatherComplain. That method finds the existing complaint through GetEntity, merges
 * voucher URLs, links the matching order and shop system, then inserts or updates the row.
 * SaveUploadRs takes an upload result, applies cancel or message status changes to the complaint
 * and its order, and marks the bill_complainOperation row as uploaded or failed in one
 * transaction. CheckUploadEntity guards the upload paths by requiring a bill_complain entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Data;

namespace NetShop.OperateUtil
{
    public class ComplainOperate : BaseDataOperate
    {
        #region BaseDateOperate成员

        public override string MainTableName
        {
            get
            {
                return "bill_complain";
            }
        }

        /// <summary>
        /// Returns the rows related to an uploaded complaint. Only the table name
        /// bill_complainoperation is recognized, compared after trimming and lower-casing. For it,
        /// the list holds at most the one row whose key is optid. Blank or other table names give
        /// an empty list, never null. The method throws first if the entity is not a complaint or
        /// optid is not positive.
        /// </summary>
        public override IList<Entity> GetUploadRelEntity(Entity uploadEntity, int optid, string relTableName,
                                                         int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            CheckUploadEntity(uploadEntity);
            if (optid <= 0)
                throw new SystemException("上传数据时必须指定上传数据的ID");
            IList<Entity> entities = new List<Entity>();
            if (relTableName == null || relTableName.Trim().Length <= 0)
                return entities;
            int id = uploadEntity.GetInt("id");
            relTableName = relTableName.ToLower().Trim();
            if (relTableName == "bill_complainoperation")
            {
                Entity refEntity = new Entity(relTableName).FindByKey(optid);
                if (refEntity != null)
                    entities.Add(refEntity);
                return entities;
            }
           
            return entities;
        }

        /// <summary>
        /// Reads the failure message from ts_scsbyy (null means success) and the key from ts_tsbh
        /// out of the step's temporary data, then delegates. The delegate throws whenever the
        /// failure message is non-null, so the key is returned only after a successful upload.
        /// </summary>
        public override string SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            string failRs = step.TmpData.GetStringNull("ts_scsbyy");
            string key = step.TmpData.GetStringNull("ts_tsbh");
            this.SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, failRs, key, step.TmpData);
            return key;
        }

        public override void SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName,
                                          DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            // A failure message equal to this cancellation text returns at once, before any checks
            // or transaction, so nothing is recorded and no exception is raised.
            if (failRs == "用户已取消操作")
            {
                return;
            }
            CheckUploadEntity(uploadEntity);
            Entity refEntity = uploadEntity;
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                // Binding the complaint to this helper makes the UpdateByKey calls in the two
                // helper methods run inside this transaction.
                refEntity.DbHelper = helper;
                string orderCode = refEntity.GetString("orderCode").Trim();
                // The order is matched by the trimmed orderCode and the current login user name.
                // It may be null, and each later use checks for that.
                Entity orderEntity = new Entity("bill_order", helper).GetFirstByWhere("orderCode={0} and renrafenUserName={1}", orderCode, LoginOnLine.CurLoginUser.UserName.Trim());
                Entity optEntity = new Entity("bill_complainOperation", helper).FindByKey(optId);
                // A failed cancel or message leaves the complaint and the order as they were.
                if (dataOpeType.Code == "complain_cancel" && failRs == null)
                {
                    SaveUploadRsForComplainCancel(helper, refEntity, orderEntity);
                }
                else if (dataOpeType.Code == "complain_message" && failRs == null)
                {
                    SaveUploadRsForComplainMessage(helper, refEntity, orderEntity);
                }
                // The commit is reached only when an operation row exists for optId.
                if (optEntity != null)
                {
                    if (failRs == null)
                    {
                        // On success, isUpload 1 with an empty message marks the operation as
                        // uploaded. Saving the order here also persists the complainState that
                        // SaveUploadRsForComplainCancel set only in memory.
                        optEntity["isUpload"] = 1;
                        optEntity["uploadFailMsg"] = "";
                        if (orderEntity != null)
                        {
                            orderEntity["modifyTime"] = DateTime.Now;
                            orderEntity.UpdateByKey();
                        }
                    }
                    else
                    {
                        // On failure, isUpload -1 marks the operation. Line breaks are stripped
                        // from the message before it is stored.
                        optEntity["isUpload"] = -1;
                        if (failRs != null)
                        {
                            failRs = failRs.Replace("\n", "").Replace("\r", "");
                        }
                        optEntity["uploadFailMsg"] = failRs;
                    }
                    optEntity["modifyTime"] = DateTime.Now;
                    optEntity.UpdateByKey();
                    helper.Commit();
                }
            }
            catch (Exception exp)
            {
                // Exceptions are rolled back and logged but not rethrown, so a caller learns of
                // failure only from the failure-message check below.
                helper.Rollback();
                ExceptionLog.WriteLog(exp);
            }
            // A non-null failure message is turned into an exception after the failure has been
            // recorded, so callers see upload failures as exceptions.
            if (failRs != null)
                throw new Exception(failRs.ToString());
        }
        /// <summary>
        /// For a complaint whose sysId is Taobao and whose status is ReplayComplain, the status
        /// moves to Approved. Any other complaint is saved with its status unchanged.
        /// </summary>
        private void SaveUploadRsForComplainMessage(IDbHelper dbHelper, Entity complainEntiy, Entity orderEntity)
        {
            int sysId = complainEntiy.GetInt("sysId");
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                int status = 0;
                status = complainEntiy.GetInt("status");
                if (status == (int)ComplainStatusEnum.ReplayComplain)
                {
                    complainEntiy["status"] = (int)ComplainStatusEnum.Approved;
                }
            }
            complainEntiy.UpdateByKey();
        }

        /// <summary>
        /// Marks the complaint closed and sets the closed status for its system: Taobao gives
        /// ConSumerCancel, Ralsavel gives DisputeClosed, and Youa gives BuyerClosed. Any other
        /// sysId keeps its status but is still flagged closed. The order's complainState is changed
        /// only in memory, and the caller saves it.
        /// </summary>
        private void SaveUploadRsForComplainCancel(IDbHelper dbHelper, Entity complainEntiy, Entity orderEntity)
        {
            complainEntiy["closed"] = true;
            int sysId = complainEntiy.GetInt("sysId");
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                complainEntiy["status"] = (int)ComplainStatusEnum.ConSumerCancel;
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                complainEntiy["status"] = (int)ComplainStatusEnum.DisputeClosed;
            }
            else if (sysId == (int)SysInfoEnum.Youa)
            {
                complainEntiy["status"] = (int)ComplainStatusEnum.BuyerClosed;
            }
            complainEntiy.UpdateByKey();

            if (orderEntity != null)
            {
                orderEntity["complainState"] = (int)OrderComplainStateEnum.Closed;
            }
        }

        public override void CheckUploadEntity(Entity uploadEntity)
        {
            // The table name is compared case-insensitively, and a null entity is rejected with
            // the same exception.
            if (uploadEntity == null || uploadEntity.TableName.ToLower() != "bill_complain")
            {
                throw new Exception("第一个参数必须是投诉的数据");
            }
        }

        /// <summary>
        /// Finds the complaint by complainNo within the shop and the current user. It returns null
        /// when there is no match, and SaveGatherComplain uses that null to choose between insert
        /// and update.
        /// </summary>
        protected override Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            Entity entity = new Entity(this.MainTableName, dbHepler);
            entity = entity.GetFirstByWhere("shopId={0} and complainNo={1} and renrafenUserName={2}", shopId, key, LoginOnLine.CurLoginUser.UserName.Trim());
            return entity;
        }

        /// <summary>
        /// Any failure is rolled back, logged and rethrown, so unlike SaveUploadRs the caller
        /// always sees gathering errors.
        /// </summary>
        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent)
        {
            int shopId = shop.GetInt("id");
            Entity returnEntity = null;
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();
                returnEntity = SaveGatherComplain(helper, gatherData, shopId, key);
                helper.Commit();
            }
            catch (Exception exp)
            {
                helper.Rollback();
                ExceptionLog.WriteLog(exp);
                throw exp;
            }
            return returnEntity;
        }

        public Entity SaveGatherComplain(IDbHelper dbHelper, EntityCustom gatherData, int shopId, string key)
        {           
            int ly = gatherData.GetInt("ts_ly");
            Entity complainEntity = GetEntity(dbHelper, shopId, key);

            //投诉凭证合并
            if (gatherData["ts_tspz"] != null)
            {
                // New URLs overwrite the stored ones position by position, and any extra stored
                // entries are kept. For example, stored a|b|c with new x|y gives x|y|c, while
                // stored a with new x|y is resized first and gives x|y.
                string[] voucherUrls = gatherData["ts_tspz"].ToString().Split(new char[] { '|' });
                if (complainEntity != null)
                {
                    string[] oldVoucherUrls = complainEntity["voucherUrls"] == null ? new string[] { } : complainEntity["voucherUrls"].ToString().Split(new char[] { '|' });
                    if (oldVoucherUrls.Length >= voucherUrls.Length)
                    {
                        Array.Copy(voucherUrls, oldVoucherUrls, voucherUrls.Length);
                        gatherData["ts_tspz"] = string.Join("|", oldVoucherUrls);
                    }
                    else if (oldVoucherUrls.Length < voucherUrls.Length)
                    {
                        Array.Resize(ref oldVoucherUrls, voucherUrls.Length);
                        Array.Copy(voucherUrls, oldVoucherUrls, voucherUrls.Length);
                        gatherData["ts_tspz"] = string.Join("|", oldVoucherUrls);
                    }
                }
                else
                {
                    gatherData["ts_tspz"] = string.Join("|", voucherUrls);
                }
            }

            #region 查询对应的订单ID
            // ddid stays 0 when no order matches, and then bill_order_id is left as it was.
            string ddbh = "";
            int ddid = 0;
            ddbh = gatherData.GetString("ts_ddbh");
            Entity order = new Entity("bill_order", dbHelper);
            order = order.GetFirstByWhere("orderCode={0} and renrafenUserName={1}", ddbh, LoginOnLine.CurLoginUser.UserName.Trim());
            if (order != null)
            {
                ddid = order.GetInt("id");
            }
            #endregion

            #region 查询本系统店铺ID
            int syssid = 0;
            Entity shop = new Entity("sys_shop", dbHelper).FindByKey(shopId);
            if (shop != null)
            {
                syssid = shop.GetInt("sysId");
            }
            #endregion

            // Only the insert path stamps renrafenUserName. The update path matched the row on
            // that user already.
            if (complainEntity == null)
            {
                complainEntity = new Entity(this.MainTableName, dbHelper);
                if (ddid != 0)
                {
                    complainEntity["bill_order_id"] = ddid;
                 }
                if (syssid != 0)
                {
                    complainEntity["sysId"] = syssid;
                }
                this.FillEntityFromCus(gatherData, complainEntity);
                complainEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                complainEntity["shopId"] = shopId;
                // Insert returns the saved entity, which replaces the local reference so the
                // caller gets it back.
                complainEntity = complainEntity.Insert();
            }
            else
            {
                if (ddid != 0)
                {
                    complainEntity["bill_order_id"] = ddid;
                }
                if (syssid != 0)
                {
                    complainEntity["sysId"] = syssid;
                }
                this.FillEntityFromCus(gatherData, complainEntity);
                complainEntity["shopId"] = shopId;             
                complainEntity.UpdateByKey();
            }
            
            return complainEntity;
        }

        #endregion        
    }
}
