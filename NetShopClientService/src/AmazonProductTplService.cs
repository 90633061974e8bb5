/*
 * Reads and deletes product templates stored in mb_item, joined with the Amazon-specific
 * amazon_mb_item row when one exists. GetProductTplBySearch lists one shop's undeleted templates,
 * optionally filtered by a name substring. GetSelectedPrdTmpInfo loads given template ids into a
 * dictionary keyed by id. Both rewrite modifyDate in the returned rows as a yyyy-MM-dd string.
 * DelTmp removes the requested templates, and the child templates of any parent among them,
 * together with their rows in the dependent tables, inside a single transaction that is rolled
 * back on any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetShop.Client.DTO;
using NetShop.OperateUtil;
using DataUtil;
using System.Data;
using NetShopEngine;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Declares no fields of its own; each method reaches the database through DbUtil or its own
    /// IDbHelper, so the methods can be called in any order.
    /// </summary>
    public class AmazonProductTplService : BaseService
    {
        /// <summary>
        /// 通过条件查询模板
        /// </summary>
        /// <param name="tplListDTO">查询条件</param>
        /// <returns></returns>
        public DataTable GetProductTplBySearch(ProductTplListDTO tplListDTO)
        {
            // The left join keeps templates that have no amazon_mb_item row, with
            // standardProductId as DBNull; {0} is filled from ShopId by FindDtBySql, and parentid
            // lets callers tell parent templates (parentid <= 0) from children.
            string sqlStr = @"select mb.id, mb.name, mb.price, mb.nums,mb.modifyDate,mb.parentid,
                              am.standardProductId from mb_item mb 
                              left join amazon_mb_item am on mb.id=am.itemId where mb.del=0 and
                              mb.shopId={0}";
            // A null or empty name adds no filter, so every undeleted template of the shop is
            // returned.
            if (!string.IsNullOrEmpty(tplListDTO.name))
            {
                // The escaped name is wrapped in % on both sides, so "shirt" matches any name
                // containing it, such as "Blue shirt L".
                sqlStr += " and mb.name like '%" + DbUtil.OerateSpecialChar(tplListDTO.name) + "%'";
            }
            DataTable dtTpl = DbUtil.FindDtBySql(sqlStr, tplListDTO.ShopId);
            foreach (DataRow row in dtTpl.Rows)
            {
                // Only the date part is kept, so callers get a yyyy-MM-dd string in this column
                // instead of a full date and time.
                row["modifyDate"] = Renrafen.CommonUtil.DataConvert.ToDateTime(row["modifyDate"]).ToString("yyyy-MM-dd");

            }
            return dtTpl;
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        /// <param name="ids">删除的模板id，逗号分隔</param>
        public void DelTmp(string ids)
        {
            // One helper is created here and passed to every Entity and DbUtil call below, so all
            // deletes share the same transaction.
            IDbHelper db = DbHelperFactory.GetDbHelper();
            db.BeginTransaction();
            try
            {
                // Empty entries are dropped, so "1,,2," yields the two ids "1" and "2".
                string[] lstIds = ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Every id is parsed as an int and rejoined, so " 3, 7" becomes "3,7"; a
                // non-numeric id throws here before any delete runs, and the catch below rolls
                // back.
                string safeIds = string.Join(",", lstIds.Select(s => int.Parse(s.Trim()).ToString()).ToArray());
                string tmpSql = string.Empty;

                Entity ent_ItemTmp;
                IList<Entity> lstEnts_Item;
                int itemId;
                // Each requested id is checked to see whether it is a parent whose children must
                // be removed first.
                foreach (string id in lstIds)
                {
                    ent_ItemTmp = new Entity("mb_item", db).FindByKey(id);
                    // A missing row or a child template (parentid > 0) skips the cascade; the
                    // template itself is still deleted by the batch statements below.
                    if (ent_ItemTmp != null && ent_ItemTmp.GetInt("parentid") <= 0)
                    {//如果当前是一个母版,则根据当前母版查询商品,删除商品,父版为0
                        // Only children owned by the current login user and not flagged del are
                        // removed. Other users' child templates survive.
                        lstEnts_Item = new Entity("mb_item", db).FindByWhere("parentid={0} and del=0 and sszgusername={1}", id, LoginOnLine.CurLoginUser.UserName);
                        if (lstEnts_Item != null && lstEnts_Item.Count > 0)
                        {
                            // Each child's rows in dependent tables keyed by itemId are removed
                            // before its own mb_item row.
                            foreach (Entity entprd in lstEnts_Item)
                            {
                                itemId = entprd.GetInt("id"); //获取商品id
                                tmpSql = "delete from mb_sellProperty where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_property where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_customproperty where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_custompropertyvalue where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_itemContent where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_sysSort where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_shopSort where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from amazon_mb_item where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from amazon_mb_itemwarranty where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from amazon_mb_itemkeywords where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from amazon_mb_itemwarnings where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                tmpSql = "delete from mb_pictures where itemId =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                                // The child's mb_item row goes last, after all tables that refer
                                // to it by itemId.
                                tmpSql = "delete from mb_item where id =" + itemId;
                                DbUtil.GetIntBySql(db, tmpSql);
                            }
                        }
                    }
                }
                //删除模板自身属性
                tmpSql = "delete from mb_sellProperty where itemId in (" + safeIds + ")";
                // This batch repeats the same table list for the requested ids themselves, parents
                // and children alike.
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_property where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_customproperty where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_custompropertyvalue where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_itemContent where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_sysSort where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_shopSort where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from amazon_mb_item where itemId in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from amazon_mb_itemwarranty where itemid in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from amazon_mb_itemkeywords where itemid in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from amazon_mb_itemwarnings where itemid in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                tmpSql = "delete from mb_pictures where itemid in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                // The template rows themselves are deleted only after every table keyed by itemId
                // has been cleared.
                tmpSql = "delete from mb_item where id in (" + safeIds + ")";
                DbUtil.GetIntBySql(db, tmpSql);
                // Commit is reached only when every statement above succeeded.
                db.Commit();
            }
            catch (Exception ex)
            {
                // The rollback undoes all deletes; the exception is logged by message only and not
                // rethrown, so the caller returns normally either way.
                db.Rollback();
                ExceptionLog.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 根据商品id获取选中商品基本信息
        /// </summary>
        /// <param name="lstPrdTmpIds">商品id</param>
        public Dictionary<int, DataRow> GetSelectedPrdTmpInfo(List<int> lstPrdTmpIds, int sysId)
        {
            // An empty input list returns an empty dictionary before any SQL is built.
            Dictionary<int, DataRow> dicPrdTmpInfo = new Dictionary<int, DataRow>();
            if (lstPrdTmpIds.Count <= 0)
            {
                return dicPrdTmpInfo;
            }
            string lstPrdIdStr = string.Empty;
            foreach (int prdId in lstPrdTmpIds)
            {
                // Builds a leading-comma list such as ",3,7", which the next line trims to "3,7";
                // the values are ints, so only digits and minus signs enter the query.
                lstPrdIdStr += "," + prdId.ToString();
            }
            lstPrdIdStr = lstPrdIdStr.TrimStart(new char[]{','});
            // There is no shop filter here; deleted templates (del <> 0) and unknown ids produce
            // no row and so no dictionary key.
            string sqlStr = @"select mb.id, mb.name, mb.price, mb.nums,mb.modifyDate,
                              am.standardProductId from mb_item mb 
                              left join amazon_mb_item am on mb.id=am.itemId where mb.del=0 and
                              mb.id in (" + lstPrdIdStr + ")";
            DataTable dtProductTemp = DbUtil.FindDtBySql(sqlStr);
            int keyId = 0;
            foreach (DataRow row in dtProductTemp.Rows)
            {
                keyId = DataConvert.ToInt(row["id"]);
                row["modifyDate"] = DataConvert.ToDateTime(row["modifyDate"]).ToString("yyyy-MM-dd");
                // The row is keyed by its int id; an id repeated in the input list still matches
                // only one mb_item row through IN.
                dicPrdTmpInfo.Add(keyId, row);
            }
            return dicPrdTmpInfo;
        }
    }
}
