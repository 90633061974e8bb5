/*
 * Keeps shop category rows in sys_shopSort in step with the online shop in both directions.
 * Gathered data is upserted by shop id and keyInShop and marked as uploaded and synchronised.
 * Upload results are read from the step's temporary data and written back onto the row; a failed
 * upload is then turned into an exception. CheckUploadEntity guards the key and upload-result
 * paths against entities from other tables.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 淘宝店铺类目操作类
    /// </summary>
    public class ShopSortOperate : BaseDataOperate
    {
        public override string MainTableName
        {
            get { return "sys_shopSort"; }
        }

        public override string GetKeyFromData(Entity data, int shopId)
        {
            CheckUploadEntity(data);
            return data.GetStringNull("keyInShop");
        }

        public override void CheckUploadEntity(Entity uploadEntity)
        {
            // The table name is compared case-insensitively through ToLower, so a null entity or
            // an entity from any other table throws.
            if (uploadEntity == null || uploadEntity.TableName.ToLower() != "sys_shopsort")
            {
                throw new SystemException("第一个参数必须是店铺类目数据");
            }
        }

        public override IList<Entity> GetUploadRelEntity(Entity uploadEntity, int optId, string relTableName, int shopId,
                                                         DataOpeType dataOpeType, string[] fieldNames)
        {
            return null;
        }

        public override string SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName,
                                            UploadStep step)
        {
            string errCode = step.TmpData.GetStringNull("wd_wdflscsbyy");
            string key = step.TmpData.GetStringNull("wd_wdflgjz");
            // The key is returned only when the overload does not throw, that is when no failure
            // text came back or the operation was cancelled.
            SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, errCode, key, step.TmpData);
            return key;
        }

        public override void SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName,
                                          DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            // A cancellation leaves the row untouched and raises nothing, unlike any other failure
            // text.
            if(failRs == "用户已取消操作")
            {
                return;
            }
            CheckUploadEntity(uploadEntity);
            if (failRs == null)
            {
                uploadEntity["isUpload"] = 1;
            }
            else
            {
                uploadEntity["isUpload"] = -1;
            }
            uploadEntity["uploadFailMsg"] = failRs;
            uploadEntity["modifyDate"] = DateTime.Now;
            uploadEntity.UpdateByKey();
            // The throw comes after UpdateByKey, so the failure flag (-1) and the message are
            // already saved when the caller sees the exception.
            if (failRs != null)
            {
                throw new Exception(failRs.ToString());
            }
        }

        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent)
        {
            int shopId = shop.GetInt("id");
            var sortData = GetEntity(null, shopId, key);
            FillEntityFromCus(gatherData, sortData);
            sortData["shopId"] = shopId;
            sortData["isUpload"] = 1;
            sortData["uploadFailMsg"] = null;
            sortData["modifyDate"] = DateTime.Now;
            sortData["isDelete"] = 0;
            sortData["synchState"] = 1;
            int id = sortData.GetInt("id");
            // A new row gets crtDate equal to modifyDate. sortData is replaced by Insert's return
            // value, so the caller receives what Insert produced.
            if (id == 0)
            {
                sortData["crtDate"] = sortData["modifyDate"];
                sortData = sortData.Insert();
            }
            else
            {
                sortData.UpdateByKey();
            }
            return sortData;
        }

        protected override Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            Entity e = new Entity(MainTableName, dbHepler);
            e = e.GetFirstByWhere("shopId={0} and keyInShop={1}", shopId, key);
            if (e == null)
            {
                e = new Entity(MainTableName, dbHepler);
            }
            return e;
        }
    }
}
