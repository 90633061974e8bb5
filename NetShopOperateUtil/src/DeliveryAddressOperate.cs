/*
 * Saves gathered delivery addresses into bill_deliveryAddress. Every upload-side member throws
 * NotSupportedException, so this class only supports gathering. SaveGatherData gets either the
 * existing row for the shop and addressOnlineKey or a blank new entity from GetEntity. It fills
 * that entity from the gathered data and stamps shop, modify time, del 0, synchState 1 and the
 * current user. It then inserts or updates depending on whether the id is 0.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using System.Windows.Forms;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 收货地址操作类
    /// </summary>
    public class DeliveryAddressOperate : BaseDataOperate
    {
        public override string MainTableName
        {
            get
            {
                return "bill_deliveryAddress";
            }
        }

        public override IList<Entity> GetUploadRelEntity(Entity uploadEntity, int optid, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            throw new NotSupportedException();
        }

        public override void CheckUploadEntity(Entity uploadEntity)
        {
            throw new NotSupportedException();
        }

        public override void SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            throw new NotSupportedException();
        }

        public override string SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            throw new NotSupportedException();
        }

        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent)
        {
            int shopId = shop.GetInt("id");
            // A null helper is passed, so this save runs without any transaction.
            Entity addressEntity = this.GetEntity(null, shopId, key);
            this.FillEntityFromCus(gatherData, addressEntity);
            addressEntity["shopId"] = shopId;
            addressEntity["modifyTime"] = DateTime.Now;
            addressEntity["del"] = 0;
            addressEntity["synchState"] = 1;
            addressEntity["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
            int id = addressEntity.GetInt("id");
            // An id of 0 means GetEntity found no row and returned a blank entity, so the row is
            // inserted.
            if (id == 0)
            {
                addressEntity = addressEntity.Insert();
            }
            else
            {
                addressEntity.UpdateByKey();
            }
            return addressEntity;
        }

        /// <summary>
        /// Never returns null: when no row matches the shop and addressOnlineKey, it returns a new
        /// empty entity for this table.
        /// </summary>
        protected override Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            Entity addressEntity = new Entity(this.MainTableName, dbHepler);
            addressEntity = addressEntity.GetFirstByWhere("shopId={0} and addressOnlineKey={1}", shopId, key);
            if (addressEntity == null)
            {
                addressEntity = new Entity(this.MainTableName, dbHepler);
            }
            return addressEntity;
        }
    }
}
