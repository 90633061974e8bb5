/*
 * Defines the per-content contract used by the engine to store gathered data and to take part in
 * uploads. Gathered values travel in an EntityCustom keyed as lowercased table:field.
 * SaveToTableField writes those keys, and FillEntityFromCus copies the entries for one table into
 * a row. GetEntity finds or creates the main-table row for a shop and its keyInShop. The upload
 * members throw unless a subclass overrides them, so a content type supports upload only when its
 * subclass provides them. BaseDataOperateFactory picks the subclass for each content type.
 */
using System;
using System.Collections.Generic;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 某种内容（商品、订单……）的数据操作：保存采集到的数据，提供上传的数据并保存上传结果。
    /// 采集值在步骤的临时数据中以“表名:字段名”（小写）为键，见 SaveToTableField
    /// </summary>
    public abstract class BaseDataOperate
    {
        /// <summary>
        /// 数据主表
        /// </summary>
        public abstract string MainTableName { get; }

        /// <summary>
        /// 保存采集到的一条数据
        /// </summary>
        /// <param name="gatherData">步骤的临时数据</param>
        /// <param name="shop">网店</param>
        /// <param name="key">数据的网上关键字</param>
        /// <param name="keyContent">关键字的数据内容</param>
        public abstract Entity SaveGatherData(EntityCustom gatherData, Entity shop, string key, OperateContent keyContent);

        /// <summary>
        /// 按网上关键字取数据，没有时为未保存的新行
        /// </summary>
        protected virtual Entity GetEntity(IDbHelper dbHepler, int shopId, string key)
        {
            // A match needs both shopId and keyInShop, so the same key in two shops gives two
            // separate rows.
            Entity entity = new Entity(this.MainTableName, dbHepler).GetFirstByWhere("shopId={0} and keyInShop={1}", shopId, key);
            // The fallback row is new and unsaved; callers must insert it rather than update it.
            return entity ?? new Entity(this.MainTableName, dbHepler);
        }

        /// <summary>
        /// 数据的网上关键字
        /// </summary>
        public virtual string GetKeyFromData(Entity data, int shopId)
        {
            return data == null ? null : data.GetString("keyInShop");
        }

        /// <summary>
        /// 上传数据的关联数据
        /// </summary>
        public virtual IList<Entity> GetUploadRelEntity(Entity uploadEntity, int optId, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            // These three upload members share this throw, so only subclasses that override them
            // can upload.
            throw new NotSupportedException(this.MainTableName + "的数据不能上传");
        }

        /// <summary>
        /// 保存数据步骤上传成功的结果，返回数据的网上关键字
        /// </summary>
        public virtual string SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            throw new NotSupportedException(this.MainTableName + "的数据不能上传");
        }

        /// <summary>
        /// 保存上传的结果（failRs 为空表示成功）
        /// </summary>
        public virtual void SaveUploadRs(Entity uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            throw new NotSupportedException(this.MainTableName + "的数据不能上传");
        }

        /// <summary>
        /// 检查上传的数据是本操作的数据
        /// </summary>
        public virtual void CheckUploadEntity(Entity uploadEntity)
        {
            // The table-name check ignores case, so PRODUCT and product count as the same table.
            if (uploadEntity == null || !string.Equals(uploadEntity.TableName, this.MainTableName, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("上传的数据必须是" + this.MainTableName + "的数据");
            }
        }

        /// <summary>
        /// 把临时数据中属于该表的值（键为“表名:字段名”）填入数据行
        /// </summary>
        protected virtual void FillEntityFromCus(EntityCustom gatherData, Entity entity)
        {
            if (gatherData == null || entity == null)
            {
                return;
            }
            // The prefix is built from the lowercased, trimmed table name, which matches how
            // SaveToTableField writes its keys.
            string key = entity.TableName.ToLower().Trim() + ":";
            foreach (Field field in gatherData.Fields)
            {
                // Only keys that start with the prefix are copied, and the rest of the key becomes
                // the field name; for table product, product:title sets title and order:title is
                // skipped.
                if (field.FieldName.IndexOf(key) == 0)
                {
                    entity.SetValue(field.FieldName.Substring(key.Length), field.FieldValue, true);
                }
            }
        }

        /// <summary>
        /// 把某表某字段的值存入临时数据（键为小写的“表名:字段名”）
        /// </summary>
        public static void SaveToTableField(EntityCustom cus, string tableName, string fieldName, object value)
        {
            if (cus == null || tableName == null || fieldName == null)
            {
                return;
            }
            // Both parts are lowercased and trimmed, so SaveToTableField(cus, " Product", "Title
            // ", v) stores v under product:title, and a second call with the same pair overwrites
            // it.
            cus[tableName.ToLower().Trim() + ":" + fieldName.ToLower().Trim()] = value;
        }
    }

    /// <summary>
    /// 数据操作的工厂（由程序启动时交给引擎，BaseEngine.Initial）
    /// </summary>
    public abstract class BaseDataOperateFactory
    {
        /// <summary>
        /// 按内容类型获取数据操作
        /// </summary>
        public abstract BaseDataOperate GetBaseDataOperate(ContentTypeEnum contentType);
    }
}
