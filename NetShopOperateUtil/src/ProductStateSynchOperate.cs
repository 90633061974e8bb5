/*
 * Applies gathered online data to an existing sp_item row, matched by shop id and online key, and
 * marks that row as synchronised. It never inserts new rows. The upload-side overrides are empty
 * or return null, so this operate only handles the gather direction.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;

namespace NetShop.OperateUtil
{
    public class ProductStateSynchOperate : BaseDataOperate
    {
        public override string MainTableName
        {
            get { return "sp_item"; }
        }

        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key,
                                              OperateContent keyContent)
        {
            int shopId = shop.GetInt("id");
            Entity itemData = GetEntity(null, shopId, key);
            FillEntityFromCus(gatherData, itemData);
            // When no row matches, GetEntity returns a fresh entity whose id is 0. Such an entity
            // is filled but neither inserted nor updated, and it is still returned to the caller.
            if (itemData.GetInt("id") > 0)
            {
                itemData["synchState"] = 1;
                itemData["modifyDate"] = DateTime.Now;
                itemData.UpdateByKey();
            }
            return itemData;
        }

        protected override Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            Entity e = new Entity(MainTableName, dbHepler);
            // Rows are matched on shopId plus onlineKey, using whatever helper SaveGatherData
            // passed, here null.
            e = e.GetFirstByWhere("shopId = {0} and onlineKey = {1}", shopId, key);
            // Falling back to a new empty entity means callers never receive null from this
            // lookup.
            if (e == null)
            {
                e = new Entity(MainTableName, dbHepler);
            }
            return e;
        }

        public override void CheckUploadEntity(Entity uploadEntity)
        {

        }

        public override IList<Entity> GetUploadRelEntity(Entity uploadEntity, int optid, string relTableName, int shopId,
                                                         DataOpeType dataOpeType, string[] fieldNames)
        {
            return null;
        }

        public override string SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName,
                                            UploadStep step)
        {
            return null;
        }

        public override void SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName,
                                          DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            
        }
    }
}
