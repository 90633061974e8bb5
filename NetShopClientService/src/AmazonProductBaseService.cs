/*
 * Loads and saves an Amazon product, or a product template, whose data is spread over several
 * tables. The isTmp flag picks the template tables (mb_ prefix) or the shop product tables (sp_
 * prefix), and every method keeps the same shape across the two sets. GetPrdOrTmpInfo reads the
 * rows for an existing item, and GetPrdOrTmpInfoEntity swaps any null references for empty
 * entities bound to the right tables. Update writes an edited item back: for each table it picks
 * insert or update, and it reconciles the sort rows and pictures against the database. Insert
 * hands off to InsertAndCreateKcItem, which writes the main row first so its generated id can be
 * stamped on every child row. Writes go through the IDbHelper the caller passes in, so they share
 * whatever connection or transaction the caller opened on it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil.Top;
using Renrafen.CommonUtil;

namespace NetShop.Client.Service
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of items; each method works only on
    /// its arguments and the database.
    /// </summary>
    public class AmazonProductBaseService
    {
        /// <summary>
        /// 获取商品或者模板基本信息
        /// </summary>
        public void GetPrdOrTmpInfo(bool isTmp,int itemId, ref Entity sp_item, ref Entity sp_itemContent, ref Entity amazon_sp_item, ref Entity amazon_sp_ItemWarranty, ref Entity amazon_sp_itemWarnings, ref Entity amazon_sp_itemKeyWords, ref IList<Entity> listSp_pictures)
        {
            string prdTable = string.Empty;
            string prdContentTable = string.Empty;
            string amazonPrdTable = string.Empty;
            string amazonPrdWarrantyTable = string.Empty;
            string amazonPrdWarningsTable = string.Empty;
            string amazonPrdKeyworksTable = string.Empty;
            string attributeName = string.Empty;
            string promotExtTable = string.Empty;
            string prdPictureTable = string.Empty;

            // Both branches fill the same set of variables, so the loading code below does not
            // depend on whether the item is a template.
            if (isTmp)
            {
                prdTable = "mb_item";
                prdContentTable = "mb_itemContent";
                amazonPrdTable = "amazon_mb_item";
                amazonPrdWarrantyTable = "amazon_mb_ItemWarranty";
                amazonPrdWarningsTable = "amazon_mb_itemWarnings";
                amazonPrdKeyworksTable = "amazon_mb_itemKeyWords";
                prdPictureTable = "mb_pictures";
            }
            else
            {
                prdTable = "sp_item";
                prdContentTable = "sp_itemContent";
                amazonPrdTable = "amazon_sp_item";
                amazonPrdWarrantyTable = "amazon_sp_ItemWarranty";
                amazonPrdWarningsTable = "amazon_sp_itemWarnings";
                amazonPrdKeyworksTable = "amazon_sp_itemKeyWords";
                prdPictureTable = "sp_pictures";
            }

            // The main row is fetched by primary key, while each related table is matched on its
            // itemId column and only the first match is kept. Any of these can come back null when
            // no row exists, for example a new item with no Amazon warranty row yet.
            // GetPrdOrTmpInfoEntity can then replace those nulls.
            sp_item = new Entity(prdTable).FindByKey(itemId);
            amazon_sp_item = new Entity(amazonPrdTable).GetFirstByWhere("itemId={0}", itemId);
            sp_itemContent = new Entity(prdContentTable).GetFirstByWhere("itemId={0}", itemId);
            amazon_sp_ItemWarranty = new Entity(amazonPrdWarrantyTable).GetFirstByWhere("itemId={0}", itemId);
            amazon_sp_itemWarnings = new Entity(amazonPrdWarningsTable).GetFirstByWhere("itemId={0}", itemId);
            amazon_sp_itemKeyWords = new Entity(amazonPrdKeyworksTable).GetFirstByWhere("itemId={0}", itemId);
            // Pictures are the only part read as a full list, because an item can own several
            // picture rows.
            listSp_pictures = new Entity(prdPictureTable).FindByWhere("itemId={0}", itemId);
        }

        /// <summary>
        /// Reads nothing from the database. Each null reference is replaced with a new, empty
        /// entity for the table that isTmp selects. References that are already set are left as
        /// they are, so after the call every entity can be filled in and passed to Update or
        /// Insert. The picture list is not touched here.
        /// </summary>
        public void GetPrdOrTmpInfoEntity(bool isTmp, int itemId, ref Entity sp_item, ref Entity sp_itemContent, ref Entity amazon_sp_item, ref Entity amazon_sp_ItemWarranty, ref Entity amazon_sp_itemWarnings, ref Entity amazon_sp_itemKeyWords)
        {
            string prdTable = string.Empty;
            string prdContentTable = string.Empty;
            string amazonPrdTable = string.Empty;
            string amazonPrdWarrantyTable = string.Empty;
            string amazonPrdWarningsTable = string.Empty;
            string amazonPrdKeyworksTable = string.Empty;
            string attributeName = string.Empty;
            string promotExtTable = string.Empty;
            string prdPictureTable = string.Empty;

            if (isTmp)
            {
                prdTable = "mb_item";
                prdContentTable = "mb_itemContent";
                amazonPrdTable = "amazon_mb_item";
                amazonPrdWarrantyTable = "amazon_mb_ItemWarranty";
                amazonPrdWarningsTable = "amazon_mb_itemWarnings";
                amazonPrdKeyworksTable = "amazon_mb_itemKeyWords";
            }
            else
            {
                prdTable = "sp_item";
                prdContentTable = "sp_itemContent";
                amazonPrdTable = "amazon_sp_item";
                amazonPrdWarrantyTable = "amazon_sp_ItemWarranty";
                amazonPrdWarningsTable = "amazon_sp_itemWarnings";
                amazonPrdKeyworksTable = "amazon_sp_itemKeyWords";
            }

            if (sp_item == null)
            {
                sp_item = new Entity(prdTable);
            }
            if (amazon_sp_item == null)
            {
                amazon_sp_item = new Entity(amazonPrdTable);
            }
            if (sp_itemContent == null)
            {
                sp_itemContent = new Entity(prdContentTable);
            }
            if (amazon_sp_ItemWarranty == null)
            {
                amazon_sp_ItemWarranty = new Entity(amazonPrdWarrantyTable);
            }
            if (amazon_sp_itemWarnings == null)
            {
                amazon_sp_itemWarnings = new Entity(amazonPrdWarningsTable);
            }
            if (amazon_sp_itemKeyWords == null)
            {
                amazon_sp_itemKeyWords = new Entity(amazonPrdKeyworksTable);
            }
        }

        #region 保存商品修改
        /// <summary>
        /// 保存商品修改
        /// </summary>
        public void Update(IDbHelper dbHelper, bool isTmp, int itemId,
            Entity sp_item, Entity sp_itemContent, Entity amazon_sp_item, Entity amazon_sp_ItemWarranty, Entity amazon_sp_itemWarnings, Entity amazon_sp_itemKeyWords, IList<Entity> listSysSort, List<PictureInfo> lstPictureInfo)
        {            
            // The shop id is taken from the stored item row and stamped on every child row below,
            // so children always follow the item's shop.
            int shopId = sp_item.GetInt("shopId");
            sp_item["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            sp_item["modifyDate"] = System.DateTime.Now;

            // An item already in the 上架 state keeps that state. Any other item goes to 审核 when it
            // is not fulfilled as AMAZON_CN and has zero stock; otherwise it goes to 正常. For
            // example, fulfillment "MERCHANT" with nums 0 gives 审核, and the same item with nums 5
            // gives 正常.
            if (sp_item.GetInt("state") != (int)OperateUtil.ProductStateEnum.上架)
            {
                if (amazon_sp_item.GetString("fulfillment").Trim() != "AMAZON_CN" && sp_item.GetInt("nums") == 0)
                {
                    sp_item["state"] = (int)OperateUtil.ProductStateEnum.审核;
                }
                else
                {
                    sp_item["state"] = (int)OperateUtil.ProductStateEnum.正常;
                }
            }

            // Each save clears the del flag, so a saved item is never left marked deleted.
            sp_item["del"] = 0;

            sp_item.DbHelper = dbHelper;
            sp_item.UpdateByKey();

            sp_itemContent.DbHelper = dbHelper;
            // An id above zero means the content row already exists and only needs updating. A
            // fresh entity from GetPrdOrTmpInfoEntity has no id, so it is inserted and linked to
            // itemId.
            if (sp_itemContent.GetInt("id") > 0)
            {
                sp_itemContent["modifyDate"] = System.DateTime.Now;
                sp_itemContent.UpdateByKey();
            }
            else
            {
                sp_itemContent["modifyDate"] = System.DateTime.Now;
                sp_itemContent["itemId"] = itemId;
                sp_itemContent.Insert();
            }

            amazon_sp_item.DbHelper = dbHelper;
            // The Amazon tables are keyed by itemId, so a positive itemId on the entity means the
            // row was loaded and needs updating. Without one, the row is inserted with the item
            // and shop ids. The three blocks that follow use the same rule.
            if (amazon_sp_item.GetInt("itemId") > 0)
            {
                amazon_sp_item["shopId"] = shopId;
                amazon_sp_item.UpdateByKey();
            }
            else
            {
                amazon_sp_item["itemId"] = itemId;
                amazon_sp_item["shopId"] = shopId;
                amazon_sp_item.Insert();
            }

            amazon_sp_ItemWarranty.DbHelper = dbHelper;
            if (amazon_sp_ItemWarranty.GetInt("itemId") > 0)
            {
                amazon_sp_ItemWarranty["shopId"] = shopId;
                amazon_sp_ItemWarranty.UpdateByKey();
            }
            else
            {
                amazon_sp_ItemWarranty["itemId"] = itemId;
                amazon_sp_ItemWarranty["shopId"] = shopId;
                amazon_sp_ItemWarranty.Insert();
            }

            amazon_sp_itemWarnings.DbHelper = dbHelper;
            if (amazon_sp_itemWarnings.GetInt("itemId") > 0)
            {
                amazon_sp_itemWarnings["shopId"] = shopId;
                amazon_sp_itemWarnings.UpdateByKey();
            }
            else
            {
                amazon_sp_itemWarnings["itemId"] = itemId;
                amazon_sp_itemWarnings["shopId"] = shopId;
                amazon_sp_itemWarnings.Insert();
            }

            amazon_sp_itemKeyWords.DbHelper = dbHelper;
            if (amazon_sp_itemKeyWords.GetInt("itemId") > 0)
            {
                amazon_sp_itemKeyWords["shopId"] = shopId;
                amazon_sp_itemKeyWords.UpdateByKey();
            }
            else
            {
                amazon_sp_itemKeyWords["itemId"] = itemId;
                amazon_sp_itemKeyWords["shopId"] = shopId;
                amazon_sp_itemKeyWords.Insert();
            }

            // A non-empty list replaces the stored sort rows. Stored ids that are missing from the
            // incoming list are deleted in one statement, incoming rows with an id are updated,
            // and rows without an id are inserted. For example, stored ids 3, 5 and 7 with
            // incoming rows 3, 7 and a new one (id 0) delete 5, update 3 and 7, and insert the new
            // row. If two incoming rows share the same positive id, Dictionary.Add throws.
            if (listSysSort.Count > 0)
            {
                IList<Entity> listSysSortDB = null;
                string sysSortTable = null;
                if (isTmp)
                {
                    sysSortTable = "mb_sysSort";
                }
                else
                {
                    sysSortTable = "sp_sysSort";
                }
                listSysSortDB = new Entity(sysSortTable).FindByWhere("itemId={0}", itemId);
                Dictionary<int, int> dicSysSortDB = new Dictionary<int, int>();
                Dictionary<int, int> dicSysSort = new Dictionary<int, int>();
                foreach (Entity en in listSysSortDB)
                {
                    dicSysSortDB.Add(en.GetInt("id"), en.GetInt("id"));
                }
                foreach (Entity en in listSysSort)
                {
                    if (en.GetInt("id") > 0)
                    {
                        dicSysSort.Add(en.GetInt("id"), en.GetInt("id"));
                    }
                }
                string delId = null;
                foreach (int intSysSortDB in dicSysSortDB.Keys)
                {
                    if (!dicSysSort.ContainsKey(intSysSortDB))
                    {
                        delId += intSysSortDB + ",";
                    }
                }
                if (!string.IsNullOrEmpty(delId))
                {
                    // The loop leaves a trailing comma, for example "5,9,", which is trimmed to
                    // "5,9" before it goes into the IN list.
                    delId = delId.TrimEnd(',');
                    string sql = "delete from " + sysSortTable + " where id in (" + delId + ")";
                    DbUtil.GetObjectBySql(dbHelper, sql, null);
                }
                foreach (Entity en in listSysSort)
                {
                    if (en.GetInt("id") > 0)
                    {
                        en.DbHelper = dbHelper;
                        en.UpdateByKey();
                    }
                    else
                    {
                        en.DbHelper = dbHelper;
                        en["shopId"] = shopId;
                        en["itemId"] = itemId;
                        en.Insert();
                    }
                }
            }
            else
            {
                // An empty incoming list means the item has no sort rows, so every stored row for
                // the item is deleted.
                string sysSortTable = null;
                if (isTmp)
                {
                    sysSortTable = "mb_sysSort";
                }
                else
                {
                    sysSortTable = "sp_sysSort";
                }
                string sql = "delete from " + sysSortTable + " where itemId={0}";
                DbUtil.GetObjectBySql(dbHelper, sql, itemId);
            }

            

            //插入或更新图片
            ImageOperator imgOper = new ImageOperator();
            #region Update Images
            // A null or empty list leaves the stored pictures untouched, so no pictures are
            // deleted. Otherwise stored rows are mapped by id. An incoming entry whose id matches
            // only has its picIndex updated and is taken out of the map. An entry without a match
            // that has a source path is copied through TransPicture and inserted. Whatever is
            // still in the map afterwards is deleted. For example, stored rows 10 and 11 with
            // incoming entries {Id 10} and {Id 0, path x} reorder 10, insert x and delete 11.
            if (lstPictureInfo != null && lstPictureInfo.Count > 0)
            {
                int number = 0;
                Entity prdPicEn = null;
                string picTable = string.Empty;
                string picFullPath = string.Empty;
                
                // Templates pass ImageType.M to TransPicture and products pass ImageType.N, the
                // same choice that picks the picture table.
                ImageType imgType = ImageType.N;
                if (isTmp)
                {
                    imgType = ImageType.M;
                    picTable = "mb_pictures";
                }
                else
                {
                    imgType = ImageType.N;
                    picTable = "sp_pictures";
                }

                IList<Entity> pictureList = new Entity(picTable, dbHelper).FindByWhere("itemId={0}", itemId);
                Dictionary<int, Entity> pictureDic = new Dictionary<int, Entity>();
                foreach (Entity en in pictureList)
                {
                    number = en.GetInt("id");
                    pictureDic[number] = en;
                }
                for (int i = 0; i < lstPictureInfo.Count; i++)
                {
                    number = lstPictureInfo[i].Id;
                    if (number > 0 && pictureDic.ContainsKey(number))
                    {
                        prdPicEn = pictureDic[number];
                        prdPicEn["picIndex"] = lstPictureInfo[i].PicIndex;                       
                        prdPicEn.UpdateByKey();
                        pictureDic.Remove(number);
                    }
                    else
                    {
                        picFullPath = lstPictureInfo[i].FullPath;
                        // An entry with no matching id and an empty path is skipped: it is neither
                        // inserted nor kept.
                        if (!string.IsNullOrEmpty(picFullPath))
                        {
                            prdPicEn = new Entity(picTable, dbHelper);
                            prdPicEn["ItemId"] = itemId;
                            // The stored localPath is whatever TransPicture returns for the source
                            // file, not the source path itself.
                            prdPicEn["localPath"] = imgOper.TransPicture(picFullPath, shopId, itemId, imgType, default(TransPictureType));
                            prdPicEn["picIndex"] = lstPictureInfo[i].PicIndex;                            
                            prdPicEn.Insert();
                        }
                    }
                }
                foreach (Entity pic in pictureDic.Values)
                {
                    pic.DeleteByKey();
                }
            }
            #endregion 
            #region 保存sp_sellproperty
            // A positive parentid marks this item as a child of another item. Its price, stock,
            // code, name and Amazon sale fields are then copied onto the parent's sell property
            // row, which is matched on childItemId = this item's id and itemid = parent id. If no
            // such row exists, nothing is written.
            if (sp_item != null && sp_item.GetInt("parentid") > 0)
            {
                int parentPrdId = sp_item.GetInt("parentid");
                string tableName = string.Empty;
                ImageType imgType = ImageType.N;
                if (isTmp)
                {
                    tableName = "mb_sellproperty";
                    imgType = ImageType.M;
                }
                else
                {
                    tableName = "sp_sellproperty";
                    imgType = ImageType.N;
                }
                Entity enSellPro = new Entity(tableName, dbHelper).GetFirstByWhere("childItemId={0} and itemid={1}", sp_item.GetInt("id"), parentPrdId);
                if (enSellPro != null)
                {
                    enSellPro["price"] = sp_item.GetDouble("price");
                    enSellPro["nums"] = sp_item.GetInt("nums");
                    enSellPro["code"] = sp_item.GetString("code");
                    enSellPro["name"] = sp_item.GetString("name");

                    enSellPro["salePrice"] = amazon_sp_item.GetDouble("salePrice");
                    // The sale dates are parsed only when their string form is non-empty; an empty
                    // value clears the date on the sell property row.
                    if (!string.IsNullOrEmpty(amazon_sp_item.GetString("salePriceBeginDate")))
                    {
                        enSellPro["salePriceBeginDate"] = amazon_sp_item.GetDate("salePriceBeginDate");
                    }
                    else
                    {
                        enSellPro["salePriceBeginDate"] = null;
                    }
                    if (!string.IsNullOrEmpty(amazon_sp_item.GetString("salePriceEndDate")))
                    {
                        enSellPro["salePriceEndDate"] = amazon_sp_item.GetDate("salePriceEndDate");
                    }
                    else
                    {
                        enSellPro["salePriceEndDate"] = null;
                    }
                    enSellPro["standardProductId"] = amazon_sp_item.GetString("standardProductId");
                    enSellPro["productIdType"] = amazon_sp_item.GetString("productIdType");
                    enSellPro["modifyTime"] = System.DateTime.Now;

                    string pictures = string.Empty;
                    // A null lstPictureInfo adds no pictures. The source paths are
                    // copied through TransPicture again and joined with '|', for example
                    // "a.jpg|b.jpg". If nothing has a path, the old pictures value is kept.
                    for (int i = 0; lstPictureInfo != null && i < lstPictureInfo.Count; i++)
                    {
                        string picFullPath = lstPictureInfo[i].FullPath;
                        if (!string.IsNullOrEmpty(picFullPath))
                        {
                            pictures += imgOper.TransPicture(picFullPath, shopId, itemId, imgType, default(TransPictureType)) + "|";
                        }
                    }
                    if (!string.IsNullOrEmpty(pictures))
                    {
                        enSellPro["pictures"] = pictures.TrimEnd('|');
                    }
                    // The row is written even when no picture path was found, so the copied prices
                    // and dates are saved in either case.
                    enSellPro.UpdateByKey();
                }
            }
            #endregion
        }
        #endregion

        #region 插入商品
        /// <summary>
        /// 插入商品
        /// </summary>
        public int Insert(IDbHelper dbHelper, bool isTmp, string itemIdForKc, int shopId,
            Entity sp_item, Entity sp_itemContent, Entity amazon_sp_item, Entity amazon_sp_ItemWarranty, Entity amazon_sp_itemWarnings, Entity amazon_sp_itemKeyWords, IList<Entity> listSysSort, List<PictureInfo> lstPictureInfo)
        {
            // Passes every argument unchanged to InsertAndCreateKcItem and returns the new item
            // id.
            return InsertAndCreateKcItem(dbHelper, isTmp,itemIdForKc, shopId, 
                sp_item, sp_itemContent, amazon_sp_item, amazon_sp_ItemWarranty, amazon_sp_itemWarnings, amazon_sp_itemKeyWords, listSysSort, lstPictureInfo);
        }
        #endregion

        #region 商品-商品新增
        /// <summary>
        /// 插入商品
        /// </summary>
        public int InsertAndCreateKcItem(IDbHelper dbHelper, bool isTmp,string itemIdForKc, int shopId,
            Entity sp_item, Entity sp_itemContent, Entity amazon_sp_item, Entity amazon_sp_ItemWarranty, Entity amazon_sp_itemWarnings, Entity amazon_sp_itemKeyWords,IList<Entity> listSysSort, List<PictureInfo> lstPictureInfo)
        {
            sp_item["renrafenUserName"] = OperateUtil.LoginOnLine.CurLoginUser.UserName.Trim();
            // New shop products start in the 上架 state with integrity 1, while templates keep
            // whatever state the caller set.
            if (!isTmp)
            {
                sp_item["state"] = OperateUtil.ProductStateEnum.上架;
                sp_item["integrity"] = 1;
            }
            // These values overwrite whatever the caller put in these columns, so a new row always
            // gets the current user, the given shop, the Amazon system id, fresh timestamps and
            // del 0.
            sp_item["onlineKey"] = "";
            sp_item["shopId"] = shopId;
            sp_item["sysId"] = (int)OperateUtil.SysEnum.Amazon;
            sp_item["crtDate"] = System.DateTime.Now;
            sp_item["modifyDate"] = System.DateTime.Now;
            sp_item["del"] = 0;
            sp_item.DbHelper = dbHelper;

            // Insert returns the stored row, and its generated id is needed before any child row
            // can be written. For that reason the item must be inserted first.
            int newItemId = sp_item.Insert().GetInt("id");

            sp_itemContent.DbHelper = dbHelper;
            sp_itemContent["modifyDate"] = System.DateTime.Now;
            sp_itemContent["itemId"] = newItemId;
            sp_itemContent.Insert();

            amazon_sp_item.DbHelper = dbHelper;
            amazon_sp_item["itemId"] = newItemId;
            amazon_sp_item["shopId"] = shopId;
            amazon_sp_item.Insert();

            amazon_sp_ItemWarranty.DbHelper = dbHelper;
            amazon_sp_ItemWarranty["itemId"] = newItemId;
            amazon_sp_ItemWarranty["shopId"] = shopId;
            amazon_sp_ItemWarranty.Insert();

            amazon_sp_itemWarnings.DbHelper = dbHelper;
            amazon_sp_itemWarnings["itemId"] = newItemId;
            amazon_sp_itemWarnings["shopId"] = shopId;
            amazon_sp_itemWarnings.Insert();

            amazon_sp_itemKeyWords.DbHelper = dbHelper;
            amazon_sp_itemKeyWords["itemId"] = newItemId;
            amazon_sp_itemKeyWords["shopId"] = shopId;
            amazon_sp_itemKeyWords.Insert();


            // Unlike Update, no ids are checked here: every sort entity is inserted and tied to
            // the new item.
            if (listSysSort.Count > 0)
            {
                foreach (Entity en in listSysSort)
                {
                    en.DbHelper = dbHelper;
                    en["itemId"] = newItemId;
                    en["shopId"] = shopId;
                    en.Insert();
                }
            }

            //插入图片
            #region Update Image
            if (lstPictureInfo != null && lstPictureInfo.Count > 0)
            {
                // Applies the same picture rules as Update, but for newItemId. The item row was
                // created earlier in this call, so the lookup normally finds no pictures. In that
                // case every entry with a source path is copied and inserted, and entries without
                // a path are dropped.
                ImageType imgType = ImageType.N;
                string picTable = string.Empty;
                if (isTmp)
                {
                    picTable = "mb_pictures";
                    imgType = ImageType.M;
                }
                else
                {
                    picTable = "sp_pictures";
                    imgType = ImageType.N;
                }

                IList<Entity> pictureList = new Entity(picTable, dbHelper).FindByWhere("itemId={0}", newItemId);
                Entity prdPicEn = null;
                int number = 0;
                Dictionary<int, Entity> pictureDic = new Dictionary<int, Entity>();
                foreach (Entity en in pictureList)
                {
                    number = en.GetInt("id");
                    pictureDic[number] = en;
                }
                ImageOperator imgOper = new ImageOperator();
                string picFullPath = string.Empty;
                for (int i = 0; i < lstPictureInfo.Count; i++)
                {
                    number = lstPictureInfo[i].Id;
                    if (number > 0 && pictureDic.ContainsKey(number))
                    {
                        prdPicEn = pictureDic[number];
                        prdPicEn["picIndex"] = lstPictureInfo[i].PicIndex;                        
                        prdPicEn.UpdateByKey();
                        pictureDic.Remove(number);
                    }
                    else
                    {
                        picFullPath = lstPictureInfo[i].FullPath;
                        if (!string.IsNullOrEmpty(picFullPath))
                        {
                            prdPicEn = new Entity(picTable, dbHelper);
                            prdPicEn["ItemId"] = newItemId;
                            prdPicEn["localPath"] = imgOper.TransPicture(picFullPath, shopId, newItemId, imgType, default(TransPictureType));
                            prdPicEn["picIndex"] = lstPictureInfo[i].PicIndex;                            
                            prdPicEn.Insert();
                        }
                    }
                }
                foreach (Entity pic in pictureDic.Values)
                {
                    pic.DeleteByKey();
                }
            }
            #endregion
            // The caller gets the generated id of the main item row.
            return newItemId;
        }
        #endregion        
    }
}
