/*
 * Stores gathered shipping-template data per shop in the sys_shopShip table. It looks a row up by
 * shop id and key, then inserts or updates it.
 */
using System;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using NetShopControls;

namespace NetShop.OperateUtil
{
    public class ShipTemplateOperate : BaseDataOperate
    {
        public override string MainTableName
        {
            get { return "sys_shopShip"; }
        }

        #region 获取抓取实体

        protected override Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            // When no row matches, a fresh unsaved entity is returned instead of null, so the
            // caller can fill it and then choose insert or update by its id.
            Entity dataEntity = new Entity(MainTableName, dbHepler).GetFirstByWhere("shopId={0} and keys={1}", shopId, key);
            if (dataEntity == null)
                dataEntity = new Entity(MainTableName, dbHepler);
            return dataEntity;
        }

        #endregion

        #region 保存抓取数据

        /// <summary>
        /// 保存抓取数据到实体
        /// </summary>
        /// <param name="gatherData"></param>
        /// <param name="shop"></param>
        /// <param name="key"></param>
        /// <param name="keyContent"></param>
        /// <returns>保存的实体</returns>
        public override Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent)
        {
            int shopid = shop.GetInt("id");
            Entity prdinfoEntity = GetEntity(null, shopid, key);
            // shopId, modifyDate and synchState are set after the fill so gathered values cannot
            // override them, and synchState is reset on every save.
            base.FillEntityFromCus(gatherData, prdinfoEntity);
            prdinfoEntity["shopId"] = shopid;
            prdinfoEntity["modifyDate"] = DateTime.Now;
            prdinfoEntity["synchState"]=(int)SynchState.Asynchronous;
            // An id of 0 means no row was found, so the entity is inserted with a creation date;
            // otherwise the existing row is updated and its crtDate is kept.
            if (prdinfoEntity.GetInt("id") == 0)
            {
                prdinfoEntity["crtDate"] = DateTime.Now;
                prdinfoEntity.Insert();
            }
            else
                prdinfoEntity.UpdateByKey();
            return prdinfoEntity;
        }

        #endregion
    }
}
