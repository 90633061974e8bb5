/*
 * Adapts BaseDataOperate to logging in against the sys_shop table, where the record key is the
 * shop id itself. Only the shop lookup, the entity check and the upload-result paths do work.
 * Gathering and related-entity upload throw NotSupportedException. A non-empty operation result is
 * turned into an exception, so a failed login step reaches the caller as a throw rather than being
 * stored.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 登录使用的EBaseOperate
    /// </summary>
    public class LoginOperate : BaseDataOperate
    {
        public override string MainTableName
        {
            get { return "sys_shop"; }
        }

        /// <summary>
        /// Ignores the data and keys by shop id, so shopId 42 gives "42".
        /// </summary>
        public override string GetKeyFromData(DataUtil.Entity data,int shopId)
        {
            return shopId.ToString();
        }

        public override System.Collections.Generic.IList<DataUtil.Entity> GetUploadRelEntity(DataUtil.Entity uploadEntity, int optid, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Stores nothing: a non-empty failRs is thrown as an Exception carrying that text, and a
        /// null or empty one returns quietly.
        /// </summary>
        public override void SaveUploadRs(DataUtil.Entity uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, DataUtil.EntityCustom gatherData)
        {
            if (!string.IsNullOrEmpty(failRs))
            {
                throw new Exception(failRs);
            }
        }

        /// <summary>
        /// Forwards to the overload above only when the current operation has a non-empty result,
        /// which then throws. Whenever it returns, the result is the shop id as text.
        /// </summary>
        public override string SaveUploadRs(DataUtil.Entity uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            if (step.CurOpe != null && !string.IsNullOrEmpty(step.CurOpe.OpeResult))
            {
                this.SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, step.CurOpe.OpeResult, shopId.ToString(), step.TmpData);
            }
            return shopId.ToString();
        }

        public override void CheckUploadEntity(DataUtil.Entity uploadEntity)
        {
            // Rejects null and any entity whose table name is not sys_shop, compared
            // case-insensitively.
            if (uploadEntity == null || uploadEntity.TableName.ToLower() != "sys_shop")
            {
                throw new Exception("第一个参数必须是网店数据");
            }
        }

        /// <summary>
        /// The key argument is ignored; the shop row is looked up by shopId alone.
        /// </summary>
        protected override DataUtil.Entity GetEntity(DataUtil.IDbHelper dbHepler, int shopId, string key)
        {
            Entity shop = new Entity(MainTableName, dbHepler);
            return shop.FindByKey(shopId);
        }

        public override DataUtil.Entity SaveGatherData(DataUtil.EntityCustom gatherData, DataUtil.Entity shop, string key, NetShopEngine.OperateContent keyContent)
        {
            throw new NotSupportedException();
        }
    }
}
