/*
 * Manages product templates stored in mb_item and its child tables (content, properties, sell
 * properties, custom properties and values, shop and system sorts, pictures). A shop's live
 * templates can be searched into a typed DataTable, loaded by id into a dictionary, or deleted
 * together with all child rows and their main-picture folder. Copying a product into a template
 * writes every row through the helper the caller passes in, so the caller decides when to commit.
 * When the new template's shop has sysId 2, sell-property strings are rebuilt from freshly
 * inserted custom-property ids. GetProductModelList and JoinPart supply every combination of
 * custom-property values for that rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using NetShop.Client;
using DataUtil;
using NetShopEngine;
using System.IO;
using Renrafen.CommonUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil;

namespace NetShop.Client.Service
{
    public class ProductTplService : BaseService
    {
        IDbHelper dbhelper;

        public System.Data.DataTable GetProductTplBySearch(ProductTplListDTO tplListDTO)
        {

            IList<EntityCustom> itemlist = new List<EntityCustom>();

            // Only rows with del=0 for the given shop are listed; ShopId is concatenated into the
            // SQL as a number.
            string sql = @"select mb_item.id,mb_item.name,mb_item.price,mb_item.nums,mb_item.shopSortNames,mb_item.code,
                                mb_item.modifyDate,mb_item.sellTypeName,mb_item.ticketName,mb_item.repairName,mb_item.shipWayName,
                                mb_item.shipSlow,mb_item.shipFast, mb_item.shipEMS, mb_item.provinceName, mb_item.cityName
                           from mb_item where mb_item.shopId=" + tplListDTO.ShopId + " and mb_item.del=0";

            if (!string.IsNullOrEmpty(tplListDTO.name))
            {
                // The name filter is a substring match, and the text passes through
                // OerateSpecialChar before it is embedded in the LIKE pattern.
                sql += " and mb_item.name like '%" + DbUtil.OerateSpecialChar(tplListDTO.name) + "%'";
            }

            itemlist = DbUtil.FindBySql(sql);

        
            // The table is built by hand so that price, nums and the three shipping fees are typed
            // decimal; every other column defaults to string.
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("name");
            dt.Columns.Add("price",Type.GetType("System.Decimal"));
            dt.Columns.Add("nums", Type.GetType("System.Decimal"));
            dt.Columns.Add("shopSortNames");
            dt.Columns.Add("code");
            dt.Columns.Add("modifyDate");
            dt.Columns.Add("sellTypeName");
            dt.Columns.Add("ticketName");
            dt.Columns.Add("repairName");
            dt.Columns.Add("shipWayName");
            dt.Columns.Add("shipSlow", Type.GetType("System.Decimal"));
            dt.Columns.Add("shipFast", Type.GetType("System.Decimal"));
            dt.Columns.Add("shipEMS", Type.GetType("System.Decimal"));
            dt.Columns.Add("provinceName");
            dt.Columns.Add("cityName");
  
       
            DataRow dr = null;
            string shipWayName = string.Empty;

            foreach (EntityCustom tmp in itemlist)
            {
                dr = dt.Rows.Add();
                dr["id"] = tmp.GetString("id").Trim();
                dr["name"] = tmp.GetString("name").Trim();
                dr["price"] = DataConvert.ToDecimal(tmp["price"]);
                dr["nums"] = DataConvert.ToDecimal(tmp["nums"]);
                dr["shopSortNames"] = tmp.GetString("shopSortNames").Trim();
                dr["code"] = tmp.GetString("code").Trim();
                // modifyDate is stored as text in the "yyyy-MM-dd HH:mm:ss" format, because its
                // column is untyped.
                dr["modifyDate"] = tmp.GetDate("modifyDate", "yyyy-MM-dd HH:mm:ss");
                dr["sellTypeName"] = tmp.GetString("sellTypeName").Trim();
                dr["ticketName"] = tmp.GetString("ticketName").Trim();
                dr["repairName"] = tmp.GetString("repairName").Trim();

                shipWayName = tmp.GetString("shipWayName").Trim();
                dr["shipWayName"] = shipWayName;

                // The stored fees are kept only when shipWayName contains "买家承担", for example
                // "买家承担运费". For any other name all three fees are shown as 0.
                if (shipWayName.IndexOf("买家承担")>=0)
                {
                    dr["shipSlow"] = DataConvert.ToDecimal(tmp["shipSlow"]);
                    dr["shipFast"] = DataConvert.ToDecimal(tmp["shipFast"]);
                    dr["shipEMS"] = DataConvert.ToDecimal(tmp["shipEMS"]);
                }
                else
                {
                    // The DataRow converts these double literals to the decimal type of the
                    // column.
                    dr["shipSlow"] =0.0;
                    dr["shipFast"] = 0.0;
                    dr["shipEMS"] = 0.0;
                }
               
                dr["provinceName"] = tmp.GetString("provinceName").Trim();
                dr["cityName"] = tmp.GetString("cityName").Trim();

            }
 
            return dt;

        }

        public bool DelTmp(int itemId)
        {

            Entity item = new Entity("mb_item").FindByKey(itemId);

            // A template that no longer exists counts as successfully deleted.
            if (item==null)
            {
                return true;
            }
            // shopId is read before the rows are deleted, because the picture-folder path needs it
            // afterwards.
            int shopId = item.GetInt("shopId");

            IDbHelper dbtransaction = DbHelperFactory.GetDbHelper();
            dbtransaction.BeginTransaction();

            string sql ="";
            try
            {
                // All child tables are cleared before the mb_item row, and everything runs on one
                // transaction, so a failure in any delete restores every table.
                sql = "delete from mb_sellProperty where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_property where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_customproperty where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_custompropertyvalue where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_itemContent where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_sysSort where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_shopSort where itemId ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                sql = "delete from mb_pictures where itemid ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);

                sql = "delete from mb_item where id ={0}";
                DbUtil.GetIntBySql(dbtransaction, sql, itemId);
                dbtransaction.Commit();
            }
            catch (Exception ex)
            {
                // On failure only the message is logged and false is returned; the picture folder
                // is left alone.
                dbtransaction.Rollback();
                ExceptionLog.WriteLog(ex.Message);
                return false;
            }

            string path = AppConfig.CurrentDomainDirectory + "pic\\" + LoginOnLine.CurLoginUser.UserName.Trim() + "\\" + shopId + "\\prdTmpMainPic\\" + itemId;

            if (Directory.Exists(path))
            {
                // Runs only after the commit and deletes recursively, so the folder goes only once
                // the rows are gone.
                Directory.Delete(path, true);
            }

            return true;
        }

        /// <summary>
        /// Writes all rows through dbhelper and never commits or rolls back, so the transaction
        /// belongs to the caller. proProperty, proShopSort and proSysSort are looped over without a
        /// null check. Some source entities are changed in place: proContent's id is cleared, and
        /// in the sysId-2 path each proSellProperty's sellProInfos is rewritten.
        /// </summary>
        public void CopyProToTmp(IDbHelper dbhelper, Entity pro, Entity proContent, IList<Entity> proProperty, IList<Entity> proSellProperty, IList<Entity> proShopSort, IList<Entity> proSysSort, IList<Entity> proCustomProperty, IList<Entity> ProCustomPropertyValue)
        {
            Entity entity = null;
            int tmpItemId = 0;
            int tmpShopId = 0;

            #region mb_item

            entity = new Entity("mb_item", dbhelper);

            // Every field of pro is copied as it stands; only the dates and the kcItem link are
            // overridden below.
            for (int i = 0; i < pro.Fields.Count; i++)
            {
                entity.SetValue(pro.Fields[i].FieldName, pro.Fields[i].FieldValue);
            }

            entity["crtDate"] = System.DateTime.Now;
            entity["modifyDate"] = System.DateTime.Now;
            entity["kcItemId"] = 0;
            entity["kcItemName"] = string.Empty;

            entity.Insert();

            // The id produced by the insert becomes the itemid of every child row written below.
            tmpItemId = DataConvert.ToInt(entity["id"]);
            tmpShopId = entity.GetInt("shopid");
            #endregion

            #region mb_itemContent

            entity = new Entity("mb_itemContent", dbhelper);

            // The id is cleared on the source entity before copying, so the content row is
            // inserted under a new id. This changes the caller's proContent.
            proContent["id"] = null;

            for (int i = 0; i < proContent.Fields.Count; i++)
            {
                entity.SetValue(proContent.Fields[i].FieldName, proContent.Fields[i].FieldValue);
            }
            entity["itemid"] = tmpItemId;
            entity["modifyDate"] = System.DateTime.Now;

            entity.Insert();

            #endregion

            #region mb_property

            foreach (Entity tmp in proProperty)
            {
                entity = new Entity("mb_property", dbhelper);
                
                for (int i = 0; i < tmp.Fields.Count; i++)
                {
                    entity.SetValue(tmp.Fields[i].FieldName, tmp.Fields[i].FieldValue);
                }

                // The id is nulled after the field copy, so each property copy is inserted as a
                // new row linked to the new template.
                entity["id"] = null;
                entity["itemid"] = tmpItemId;
                entity["modifyTime"] = System.DateTime.Now;

                entity.Insert();
            }
            #endregion
            // The branch is chosen by the sysId of the new template's shop, not of the source
            // product's shop.
            int exposureType = DataConvert.ToInt(this.GetShopEntityByShopId(tmpShopId)["sysId"]);

            #region mb_sellProperty
            switch (exposureType)
            {
                // For sysId 2, sell properties are only written when custom properties exist; an
                // empty or null proCustomProperty writes none.
                case 2:
                    if (proCustomProperty != null && proCustomProperty.Count > 0)
                    {
                        List<string> attrList = new List<string>();
                        foreach (Entity customProperty in proCustomProperty)
                        {
                            Entity custom = new Entity("mb_customProperty", dbhelper);
                            custom["itemId"] = tmpItemId;
                            custom["sysid"] = customProperty["sysid"];
                            custom["customPropertyName"] = customProperty["customPropertyName"];
                            custom["modifyTime"] = System.DateTime.Now;
                            Entity resultCustom = custom.Insert();
                            custom.GetString("customPropertyName");
                            string tmpid = resultCustom.GetString("id");
                            string customPropertyStr = "";
                            foreach (Entity productValue in ProCustomPropertyValue)
                            {
                                // Values are matched to their property by the text of
                                // customPropertyName.
                                if (productValue["customPropertyName"].ToString() == customProperty["customPropertyName"].ToString())
                                {
                                    Entity customValue = new Entity("mb_customPropertyValue", dbhelper);
                                    customValue["customPropertyId"] = custom.GetInt("id");
                                    customValue["itemId"] = tmpItemId;                  //itemid
                                    customValue["sysId"] = productValue["sysid"];
                                    customValue["customPropertyName"] = productValue["customPropertyName"];
                                    customValue["customPropertyValue"] = productValue["customPropertyValue"];
                                    customValue["modifyTime"] = System.DateTime.Now;
                                    Entity resultCustomValue = customValue.Insert();
                            

                                    string customValueId = resultCustomValue.GetString("id");

                                    // One property with new id 10 and value rows 21 and 22 yields
                                    // "10:21|10:22|". attrList collects one such string per custom
                                    // property, in proCustomProperty order.
                                    customPropertyStr = customPropertyStr + tmpid + ":" + customValueId + "|";                                 
                                }
                            }
                            attrList.Add(customPropertyStr);
                        }
                        // attrList ["10:21|10:22|", "11:31|"] gives the combinations
                        // ["10:21|11:31", "10:22|11:31"].
                        string[] modelList = GetProductModelList(attrList);
                        int modelIndex = 0;

                        foreach (Entity tmp in proSellProperty)
                        {
                           // Each '|' entry is split on ':'. Only entries with at least five parts
                           // are kept, reduced to their third and fourth parts; for example
                           // "a:b:c:d:e" becomes "c:d|".
                           var customPropertyValue = DataConvert.ToString(tmp["sellProInfos"]);
                           var sellProEntries = customPropertyValue.Split('|');
                           string shopStr = "";
                           foreach (string customvalue in sellProEntries)
                           {
                               var targetResult = customvalue.Split(':');
                               if (targetResult.Length > 4)
                               {
                                   shopStr = shopStr + targetResult[2] + ":" + targetResult[3] + "|";
                               }

                           }
                            // Overwrites the value on the caller's entity, and the insert loop
                            // below reads the reduced form.
                            tmp["sellProInfos"] = shopStr;
                        }

                        // If no combinations were produced, no sell-property rows are written for
                        // this template.
                        if (modelList != null && modelList.Length > 0)
                        {
                            foreach (Entity tmp in proSellProperty)
                            {
                                entity = new Entity("mb_sellProperty", dbhelper);
                                entity["itemId"] = tmpItemId;
                                entity["shopId"] = tmpShopId;
                                entity["sysId"] = tmp["sysId"];
                                // modelIndex moves forward once per sell-property row. If there are more
                                // rows than combinations, modelList[modelIndex] goes out of range;
                                // property[i] and customvalue[i] need at least one entry per
                                // custom property.
                                var property = modelList[modelIndex++].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                var customvalue = DataConvert.ToString(tmp["SellProInfos"]).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                var targetStr = "";
                                // Pairs are built by position. With property ["10:21", "11:31"]
                                // and customvalue ["c:d", "g:h"], targetStr is
                                // "10:21:c:d|11:31:g:h". An empty customvalue stores an empty
                                // sellProInfos.
                                if (customvalue.Length > 0)
                                {
                                    for (int i = 0; i < proCustomProperty.Count; i++)
                                    {
                                        targetStr = targetStr + property[i] + ":" + customvalue[i] + "|";

                                    }
                                    targetStr = targetStr.Trim('|');

                                }
                                entity["sellProInfos"] = targetStr;
                                entity["price"] = tmp["Price"];
                                entity["nums"] = tmp["Nums"];
                                entity["code"] = tmp["Code"];
                                entity["remark"] = tmp["Remark"];
                                entity["modifyTime"] = System.DateTime.Now;

                                entity.Insert();
                            }
                        }
                    }
                    break;
                // For any other sysId, sell properties are copied value for value with no string
                // rewriting.
                default:
                    if (proSellProperty != null && proSellProperty.Count > 0)
                    {
                        foreach (Entity tmp in proSellProperty)
                        {
                            entity = new Entity("mb_sellProperty", dbhelper);

                            entity["itemId"] = tmpItemId;
                            entity["shopId"] = tmpShopId;
                            entity["sysId"] = tmp["sysId"];
                            entity["sellProInfos"] = tmp["sellProInfos"];
                            entity["price"] = tmp["price"];
                            entity["nums"] = tmp["nums"];
                            entity["code"] = tmp["code"];
                            entity["remark"] = tmp["remark"];
                            entity["modifyTime"] = System.DateTime.Now;

                            entity.Insert();
                        }

                    }
                    break;
            }
            #endregion
            #region mb_shopSort

            // Shop sorts are copied field for field, with the id cleared and the row pointed at
            // the new template.
            foreach (Entity tmp in proShopSort)
            {
                entity = new Entity("mb_shopSort", dbhelper);

                for (int i = 0; i < tmp.Fields.Count; i++)
                {
                    entity.SetValue(tmp.Fields[i].FieldName, tmp.Fields[i].FieldValue);
                }
                entity["modifyTime"] = System.DateTime.Now;
                entity["id"] = null;
                entity["itemid"] = tmpItemId;

                entity.Insert();
            }

            #endregion

            #region mb_SysSort

            // System sorts follow the same copy-and-relink pattern as shop sorts.
            foreach (Entity tmp in proSysSort)
            {
                entity = new Entity("mb_SysSort", dbhelper);

                for (int i = 0; i < tmp.Fields.Count; i++)
                {
                    entity.SetValue(tmp.Fields[i].FieldName, tmp.Fields[i].FieldValue);
                }

                entity["modifyTime"] = System.DateTime.Now;
                entity["id"] = null;
                entity["itemid"] = tmpItemId;

                entity.Insert();
            }

            #endregion

        }

        /// <summary>
        /// Folds every entry of attrList through JoinPart from left to right. attrList must hold at
        /// least one entry, and with exactly one entry its pieces come back unchanged.
        /// </summary>
        private string[] GetProductModelList(IList<string> attrList)
        {
            string[] result = attrList[0].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < attrList.Count; i++)
            {
                result = JoinPart(result, attrList[i].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return result;
        }

        /// <summary>
        /// Builds the cross product, joining pairs with '|' and using part1 as the outer loop.
        /// ["a", "b"] with ["x", "y"] gives ["a|x", "a|y", "b|x", "b|y"]; if either side is empty,
        /// the result is empty.
        /// </summary>
        private string[] JoinPart(string[] part1, string[] part2)
        {
            var arrList = new System.Collections.ArrayList();
            for (int i = 0; i < part1.Length; i++)
            {
                for (int j = 0; j < part2.Length; j++)
                {
                    arrList.Add(part1[i] + "|" + part2[j]);
                }
            }
            return (string[])arrList.ToArray(typeof(string));
        }

        public Dictionary<int, Entity> GetSelectedPrdTmpInfo(List<int> lstPrdTmpIds, int sysId)
        {
            Dictionary<int, Entity> dicResult = new Dictionary<int, Entity>();

            // An empty id list returns an empty dictionary without querying.
            if (lstPrdTmpIds.Count <= 0)
            {
                return dicResult;
            }

            string tmpPrdId = string.Empty;
            foreach (int id in lstPrdTmpIds)
            {
                // Ids [3, 5, 8] become ",3,5,8", and the TrimStart below turns this into "3,5,8"
                // for the IN clause.
                tmpPrdId = tmpPrdId + "," + id.ToString();
            }
            tmpPrdId = tmpPrdId.TrimStart(',');
            string strWhere = string.Format("id in ({0}) ", tmpPrdId);


            // Only the listed columns are loaded. There is no del filter, so deleted templates are
            // returned as well.
            IList<Entity> lstPrd = new Entity("mb_item").FindByWhere(strWhere,"id","kcItemId",
                                                                                "showUrl",
                                                                                "name",
                                                                                "price",
                                                                                "nums",
                                                                                "shopSortNames",
                                                                                "code",
                                                                                "modifyDate",
                                                                                "sellTypeName",
                                                                                "isRmd",
                                                                                "ticketName",
                                                                                "repairName",
                                                                                "shipWayName",
                                                                                "shipSlow",
                                                                                "shipFast",
                                                                                "shipEMS",
                                                                                "provinceName",
                                                                                "cityName",
                                                                                "listTime",
                                                                                "delistTime");
    
            int prdTmpId = 0;

            foreach (Entity ety in lstPrd)
            {
                prdTmpId = ety.GetInt("id");
                // Keys come from the primary key, so each id occurs at most once even if the input
                // list repeats it. Ids with no row are absent from the dictionary.
                dicResult.Add(prdTmpId, ety);
            }

            return dicResult;
        }
    }
}
