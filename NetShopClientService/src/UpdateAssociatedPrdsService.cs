/*
 * Copies a batch edit made on one selected product onto the other products tied to it through the
 * same kcItemId. GetAssociatedPrds finds those products. UptateAssociatedPrds then walks a map of
 * product id to platform sysId and, for each product, rewrites item text, properties, sell
 * properties, base fields and pictures from the selected product, all through the one IDbHelper
 * passed in. Products on the source platform receive copies as they stand, while products on other
 * platforms get properties and enumerated fields translated by MoveProductService.
 * GetProductModelList and JoinPart build the value-id combinations that the sysId 2 branch pairs
 * with sell rows.
 */
using System;
using System.Data;
using System.Collections.Generic;

using DataUtil;

using NetShopEngine;


using NetShop.OperateUtil;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil.CommonService;

using Renrafen.CommonUtil;

using System.Collections;

namespace NetShop.Client.Service
{
    /// <summary>
    /// SaveItemOperation, used to log each batch edit, comes from ProductBase.
    /// </summary>
    public class UpdateAssociatedPrdsService : ProductBase
    {
        /// <summary>
        /// 获取批量修改属性条件下与选中产品关联的其他产品的ID、来源ID、店铺名、产品名
        /// </summary>
        /// <param name="prdId"></param>
        /// <param name="kcItemId"></param>
        /// <returns></returns>
        public DataTable GetAssociatedPrds(int prdId, int kcItemId)
        {
            // Lists products that share kcItemId with the selected one, excluding that product
            // itself and deleted rows, with the shop name joined from sys_shop.
            string sql = "select p.id,p.sysId,p.name,s.name as shopName" +
                         " from sp_item p,sys_shop s where p.shopId=s.id and p.kcItemId={0} and p.id<>{1} and p.del=0";

            return DbUtil.FindDtBySql(sql, new object[] { kcItemId, prdId });
        }

        /// <summary>
        /// dicPrdIdAndSysId maps each target product id to its platform sysId, spItemId is the
        /// selected product whose data is copied, and dicFieldNameAndValue holds the sp_item fields
        /// to set. UpdateContent runs first and removes "content" from the field map, so the
        /// per-product loop never writes content into sp_item.
        /// </summary>
        public void UptateAssociatedPrds(IDbHelper dbHelper, int sourceSysId, 
            Dictionary<string, object> dicFieldNameAndValue, Dictionary<int, int> dicPrdIdAndSysId
            , int spItemId, bool isCheckedProperyt, bool isCheckedSellProperty)
        {
            MoveProductService moveProductService = new MoveProductService();

            //前面定义的变量均为预处理用
            int spId = 0, sysId = 0;
            string sysEnumItemEnumKey = string.Empty;//当前修改内容对应的系统枚举类型编码
            Entity eiItem = null;

            //修改产品详情
            UpdateContent(dbHelper, ref dicFieldNameAndValue, dicPrdIdAndSysId);

            // Caches the translated field map per platform, so each sysId other than the source is
            // translated once, however many of its products are in the batch.
            Dictionary<int, Dictionary<string, object>> dicSysIdAndDicFieldNameAndValue = new Dictionary<int, Dictionary<string, object>>();
            Dictionary<string, object> dicFieldNameSysIdAndValue = null;

            /**开始循环修改每一个平台的产品信息,修改结束后需要更新此次操作时间**/
            foreach (KeyValuePair<int, int> kv in dicPrdIdAndSysId)
            {
                // eiItem starts empty for each product and only collects the fields to change;
                // UpdateByKey at the end of the loop writes them to row spId.
                eiItem = new Entity("sp_item", dbHelper);
                spId = kv.Key; sysId = kv.Value;
                // The target's shopId is read once so that copied property, sell and picture rows
                // carry the target's shop rather than the source's.
                int modfiyShopId = new Entity("sp_item", dbHelper).FindByKey(spId).GetInt("shopId");
                // A product on the source platform gets properties and sell properties copied row
                // for row; the else branch translates instead.
                if (sourceSysId == sysId)
                {
                    //修改属性
                    if (isCheckedProperyt ||(!isCheckedProperyt && isCheckedSellProperty == true))
                    {
                        DataTable dtProperty = new Entity("sp_property", dbHelper).FindDtByWhere("itemId=" + spItemId);

                        // The target's properties are deleted before the copies go in, so
                        // repeating the edit does not duplicate rows; each copy takes the target's
                        // itemId, sysId and shopId.
                        string sql1 = string.Format("delete from sp_property where itemId={0}", spId);
                        dbHelper.ExecuteNonQuery(sql1);
                        foreach (DataRow row in dtProperty.Rows)
                        {
                            Entity eiProperty = null;
                            eiProperty = new Entity("sp_property", dbHelper);
                            eiProperty["itemId"] = spId;
                            eiProperty["sysid"] = sysId;
                            eiProperty["shopid"] = modfiyShopId;
                            eiProperty["propertyId"] = row["propertyId"];
                            eiProperty["name"] = row["name"].ToString();
                            eiProperty["value"] = row["value"].ToString();
                            eiProperty["modifyTime"] = DateTime.Now;
                            eiProperty["issellpro"] = row["issellpro"];
                            eiProperty["propertyKeys"] = row["propertyKeys"];
                            eiProperty.Insert();
                        }
                    }
                    //修改销售属性
                    if (isCheckedSellProperty && sysId != (int)SysInfoEnum.Amazon)
                    {
                        //先删除被修改产品的 销售属性（包括自定义属性与自定义属性值)
                        IList<Entity> eiList = new Entity("sp_sellProperty", dbHelper).FindByWhere("itemId=" + spId);
                        // Reached only for non-Amazon products. The target's sell rows, custom
                        // property values and custom properties are all deleted first, so
                        // afterwards it holds only what the branch below inserts, which can be
                        // nothing.
                        if (eiList != null && eiList.Count > 0)
                        {
                            foreach (Entity ei in eiList)
                            {
                                ei.DbHelper = dbHelper;
                                ei.DeleteByKey();
                            }
                        }

                        //分销属性值的删除
                        IList<Entity> sellproValues = new Entity("sp_customPropertyValue", dbHelper).FindByWhere("itemId=" + spId);
                        if (sellproValues != null && sellproValues.Count > 0)
                        {
                            foreach (Entity ei in sellproValues)
                            {
                                ei.DbHelper = dbHelper;
                                ei.DeleteByKey();
                            }
                        }

                        //分销属性的删除
                        IList<Entity> custompros = new Entity("sp_customProperty", dbHelper).FindByWhere("itemId=" + spId);
                        if (custompros != null && custompros.Count > 0)
                        {
                            foreach (Entity ei in custompros)
                            {
                                ei.DbHelper = dbHelper;
                                ei.DeleteByKey();
                            }
                        }

                        // sellPros holds the selected product's sell rows; the branch below either
                        // rewrites their sellProInfos against newly inserted custom ids or copies
                        // them unchanged.
                        DataTable sellPros = new Entity("sp_sellProperty", dbHelper).FindDtByWhere("itemId=" + spItemId);

                        //淘宝要额外的处理
                        if (sysId == 2)
                        {
                            //复制时要将选中产品的销售属性也一起修改
                            DataTable dtCustomProperty = new Entity("sp_customProperty", dbHelper).FindDtByWhere("itemId=" + spItemId);
                            DataTable dtCustomPropertyValue = new Entity("sp_customPropertyValue", dbHelper).FindDtByWhere("itemId=" + spItemId);
                            // For sysId 2 the selected product's custom properties and values are
                            // inserted again under the target, and each property yields one
                            // skulist entry of new ids, such as "31:70|31:71|" for property id 31
                            // with value ids 70 and 71. With no custom properties nothing below
                            // runs and the target is left without sell rows.
                            if (dtCustomProperty != null && dtCustomProperty.Rows.Count > 0)
                            {
                                List<string> skulist = new List<string>();

                                foreach (DataRow drCustomProperty in dtCustomProperty.Rows)
                                {
                                    Entity eiCustomProperty = new Entity("sp_customProperty", dbHelper);
                                    eiCustomProperty["itemId"] = spId;
                                    eiCustomProperty["sysid"] = drCustomProperty["sysid"];
                                    eiCustomProperty["customPropertyName"] = drCustomProperty["customPropertyName"];
                                    eiCustomProperty["modifyTime"] = DateTime.Now;
                                    Entity entityCustomProperty = eiCustomProperty.Insert();

                                    string customPropertyName = eiCustomProperty.GetString("customPropertyName");
                                    string customPropertyId = entityCustomProperty.GetString("id");

                                    string valueForStr = "";
                                    // Values are tied to their property by customPropertyName, so
                                    // a value row whose name matches no property is not copied.
                                    foreach (DataRow drCustomPropertyValue in dtCustomPropertyValue.Rows)
                                    {
                                        //根据分销属性名查找分销属性
                                        if (drCustomPropertyValue["customPropertyName"].ToString() == drCustomProperty["customPropertyName"].ToString())
                                        {
                                            Entity eiCustomPropertyValue = new Entity("sp_customPropertyValue", dbHelper);
                                            eiCustomPropertyValue["customPropertyId"] = eiCustomProperty.GetInt("id");
                                            eiCustomPropertyValue["itemId"] = spId;
                                            eiCustomPropertyValue["sysId"] = drCustomPropertyValue["sysid"];
                                            eiCustomPropertyValue["customPropertyName"] = drCustomPropertyValue["customPropertyName"];
                                            eiCustomPropertyValue["customPropertyValue"] = drCustomPropertyValue["customPropertyValue"];
                                            eiCustomPropertyValue["modifyTime"] = DateTime.Now;
                                            Entity entityCustomPropertyValue = eiCustomPropertyValue.Insert();

                                            string customPropertyValueId = entityCustomPropertyValue.GetString("id");
                                            valueForStr = valueForStr + customPropertyId + ":" + customPropertyValueId + "|";
                                        }
                                    }
                                    // A property with no matching values adds an empty string,
                                    // which makes the combination list empty, so no sell rows get
                                    // inserted.
                                    skulist.Add(valueForStr);
                                }
                                if (sellPros != null && sellPros.Rows.Count > 0)
                                {
                                    #region 淘宝销售属性

                                    // One string per combination of the new value ids across all
                                    // properties; see GetProductModelList.
                                    string[] proModelAttrList = GetProductModelList(skulist);
                                    int attrIdCount = 0;

                                    #region 根据sku获取sellproinfos

                                    foreach (DataRow dr in sellPros.Rows)
                                    {
                                        string sku = Renrafen.CommonUtil.DataConvert.ToString(dr["sellProInfos"]);

                                        // Each stored sellProInfos is cut down to fields 2 and 3
                                        // of its entries, so "5:6:a:b|7:8:c:d" becomes "a:b|c:d|";
                                        // the new value lives only in the in-memory DataTable and
                                        // is read back below.
                                        string[] skuList = sku.Split('|');
                                        string sell_proInfos = "";
                                        foreach (string skuSplitVal in skuList)
                                        {
                                            string[] propVal = skuSplitVal.Split(':');

                                            // Only entries with at least four colon-separated
                                            // fields are kept, and fields 2 and 3 are kept from
                                            // each. Anything shorter is dropped from sellProInfos.
                                            if (propVal.Length >= 4)
                                            {
                                                sell_proInfos += propVal[2] + ":" + propVal[3] + "|";
                                            }
                                        }

                                        dr["sellProInfos"] = sell_proInfos;
                                    }

                                    #endregion

                                    // With no combinations, no sell rows are inserted and the item
                                    // keeps its price and nums.
                                    if (proModelAttrList != null && proModelAttrList.Length > 0)
                                    {
                                        // The minimum is seeded from the first row and lowered by
                                        // any cheaper row, while stocks sums nums over all rows:
                                        // prices 12, 9, 15 give 9, and nums 3, 4, 5 give 12.
                                        decimal decMinPrice = Renrafen.CommonUtil.DataConvert.ToDecimal(sellPros.Rows[0]["Price"]);

                                        int stocks = 0;

                                        foreach (DataRow row in sellPros.Rows)
                                        {
                                            Entity eiSellProperty = new Entity("sp_sellProperty", dbHelper);
                                            eiSellProperty["itemId"] = spId;
                                            eiSellProperty["shopId"] = modfiyShopId;
                                            eiSellProperty["sysId"] = row["sysid"];
                                            // Rows are paired with combinations by position, row n
                                            // taking combination n, so sellPros order must follow
                                            // the order GetProductModelList yields. Combination
                                            // "31:70|32:80" with sellProInfos "a:b|c:d|" gives
                                            // "31:70:a:b|32:80:c:d".
                                            string[] propVals = proModelAttrList[attrIdCount++].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                            string[] propInfos = Renrafen.CommonUtil.DataConvert.ToString(row["SellProInfos"]).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                            string sellProInfos = "";
                                            // A row left with no kept entries by the rewrite above
                                            // is stored with an empty sellProInfos.
                                            if (propInfos.Length > 0)
                                            {
                                                for (int i = 0; i < dtCustomProperty.Rows.Count; i++)
                                                {
                                                    sellProInfos += propVals[i] + ":" + propInfos[i] + "|";
                                                }
                                                sellProInfos = sellProInfos.Trim('|');
                                            }
                                            eiSellProperty["sellProInfos"] = sellProInfos;

                                            eiSellProperty["price"] = row["Price"];
                                            eiSellProperty["nums"] = row["Nums"];
                                            eiSellProperty["code"] = row["Code"];
                                            eiSellProperty["remark"] = row["Remark"];
                                            eiSellProperty["modifyTime"] = DateTime.Now;
                                            if (Renrafen.CommonUtil.DataConvert.ToDecimal(row["Price"]) < decMinPrice)
                                            {
                                                decMinPrice = Renrafen.CommonUtil.DataConvert.ToDecimal(row["Price"]);
                                            }
                                            stocks += Renrafen.CommonUtil.DataConvert.ToInt(row["Nums"]);

                                            eiSellProperty.Insert();
                                        }

                                        //根据SellPro取得产品库存和最小价格

                                        eiItem["price"] = decMinPrice;
                                        eiItem["nums"] = stocks;
                                    }

                                    #endregion
                                }
                            }
                        }
                        else
                        {
                            #region 其他平台的复制销售属性方式

                            // Other platforms copy each sell row unchanged, sellProInfos included,
                            // and derive price and stock the same way: the lowest row price and
                            // the summed nums.
                            if (sellPros != null && sellPros.Rows.Count > 0)
                            {
                                decimal decMinPrice = Renrafen.CommonUtil.DataConvert.ToDecimal(sellPros.Rows[0]["Price"]);

                                int stocks = 0;

                                foreach (DataRow row in sellPros.Rows)
                                {
                                    Entity eiSellProperty = new Entity("sp_sellProperty", dbHelper);
                                    eiSellProperty["itemId"] = spId;
                                    eiSellProperty["shopId"] = modfiyShopId;
                                    eiSellProperty["sysId"] = row["sysid"];
                                    eiSellProperty["sellProInfos"] = row["sellProInfos"];
                                    eiSellProperty["price"] = row["price"];
                                    eiSellProperty["nums"] = row["nums"];
                                    eiSellProperty["code"] = row["code"];
                                    eiSellProperty["remark"] = row["remark"];
                                    eiSellProperty["modifyTime"] = DateTime.Now;

                                    eiSellProperty.Insert();

                                    if (Renrafen.CommonUtil.DataConvert.ToDecimal(row["Price"]) < decMinPrice)
                                    {
                                        decMinPrice = Renrafen.CommonUtil.DataConvert.ToDecimal(row["Price"]);
                                    }
                                    stocks += Renrafen.CommonUtil.DataConvert.ToInt(row["Nums"]);
                                }

                                eiItem["price"] = decMinPrice;
                                eiItem["nums"] = stocks;
                            }
                            #endregion
                        }

                    }
                    // Runs after the sell-property step, so a price or nums in the field map
                    // overrides the values taken from sell rows. Every field is copied as is,
                    // except that sysId 5 products take only name, nums and price.
                    foreach (KeyValuePair<string, object> kvFieldNameAndValue in dicFieldNameAndValue)
                    {
                        //支付宝对产品分类名称、产品标题、产品价格和数量没有限制，所以这里不再硬性设定各字段的长度
                        if (sysId == 5)
                        {
                            if (kvFieldNameAndValue.Key == "name" || kvFieldNameAndValue.Key == "nums" || kvFieldNameAndValue.Key == "price")
                            {
                                eiItem[kvFieldNameAndValue.Key] = kvFieldNameAndValue.Value;
                            }
                        }
                        else
                        {
                            eiItem[kvFieldNameAndValue.Key] = kvFieldNameAndValue.Value;
                        }
                    }
                }
                else
                {
                    //交换属性
                    if (isCheckedProperyt)
                    {
                        // Products on another platform get the selected product's properties
                        // translated by MoveProductService; this branch never touches sell
                        // properties, even when they are checked.
                        Entity specfiedEntity = new Entity("sp_item", dbHelper).FindByKey(spItemId);
                        moveProductService.TranslateProductProperty(dbHelper, specfiedEntity, spId, modfiyShopId, true);
                    }

                    //修改产品基本信息
                    if (dicSysIdAndDicFieldNameAndValue.ContainsKey(sysId))
                    {
                        dicFieldNameSysIdAndValue = dicSysIdAndDicFieldNameAndValue[sysId];
                    }
                    else
                    {
                        dicFieldNameSysIdAndValue = new Dictionary<string, object>();

                            // Amazon targets take only name, nums and price from the field map.
                            if (sysId == (int)SysInfoEnum.Amazon)
                            {
                                foreach (KeyValuePair<string, object> kvFieldNameAndValue in dicFieldNameAndValue)
                                {
                                    if (kvFieldNameAndValue.Key == "name" || kvFieldNameAndValue.Key == "nums" || kvFieldNameAndValue.Key == "price")
                                    {
                                        dicFieldNameSysIdAndValue[kvFieldNameAndValue.Key] = kvFieldNameAndValue.Value;
                                    }
                                }
                            }
                            else
                            {
                                foreach (KeyValuePair<string, object> kvFieldNameAndValue in dicFieldNameAndValue)
                                {
                                    // These five fields hold platform enum codes, so their values
                                    // are translated from the source platform's code to the
                                    // target's through TranslateSysEnumItem, keyed by the enum
                                    // type. Every other field is copied as is, and the default
                                    // case resets the key so one field's type never carries over
                                    // to the next.
                                    switch (kvFieldNameAndValue.Key)
                                    {
                                        case "isTicket":
                                            sysEnumItemEnumKey = "ywfp";
                                            break;
                                        case "isRepair":
                                            sysEnumItemEnumKey = "ywbx";
                                            break;
                                        case "newOrOld":
                                            sysEnumItemEnumKey = "xjcd";
                                            break;
                                        case "sellType":
                                            sysEnumItemEnumKey = "cslx";
                                            break;
                                        case "shipWay":
                                            sysEnumItemEnumKey = "yflx";
                                            break;
                                        default:
                                            sysEnumItemEnumKey = string.Empty;
                                            break;
                                    }
                                    if (string.IsNullOrEmpty(sysEnumItemEnumKey))
                                    {
                                        dicFieldNameSysIdAndValue[kvFieldNameAndValue.Key] = kvFieldNameAndValue.Value;
                                    }
                                    else
                                    {
                                        string sysEnumItemEnumText = string.Empty;
                                        dicFieldNameSysIdAndValue[kvFieldNameAndValue.Key] = moveProductService.TranslateSysEnumItem
                                            (sourceSysId, sysEnumItemEnumKey, kvFieldNameAndValue.Value.ToString(), sysId, 0, out sysEnumItemEnumText);
                                    }
                                }
                            }
                        dicSysIdAndDicFieldNameAndValue.Add(sysId, dicFieldNameSysIdAndValue);
                    }


                    foreach (KeyValuePair<string, object> kvFieldNameSysIdAndValue in dicFieldNameSysIdAndValue)
                    {
                        eiItem[kvFieldNameSysIdAndValue.Key] = kvFieldNameSysIdAndValue.Value;
                    }
                }
                // When the field map names a photo, the target's pictures are deleted and the
                // selected product's pictures are inserted again under the target.
                if (dicFieldNameAndValue.ContainsKey("photo"))
                {
                    eiItem["photoModified"] = true;
                    //修改产品图片
                    Entity eiPic = new Entity("sp_pictures", dbHelper);
                    eiPic.DeleteByWhere("itemid={0}", spId);
                    //取得选中产品的照片
                    IList<Entity> listCloneProductPictures = new Entity("sp_pictures", dbHelper).FindByWhere("itemId={0}", spItemId);
                    if (listCloneProductPictures != null && listCloneProductPictures.Count > 0)
                    {
                        ImageType imageType = ImageType.Normal;
                        Entity eiPictures = new Entity("sp_pictures", dbHelper);
                        eiPictures["ItemId"] = spId;
                        ImageOperator imageOperator = new ImageOperator();
                        string transPath = string.Empty;//（转移后的）本地图片的实际路径(带文件名)
                        foreach (Entity ei in listCloneProductPictures)
                        {
                            transPath = ei.GetString("localPath").Trim();
                            // Pictures with an empty localPath are skipped, so the target can end
                            // with fewer pictures than the source.
                            if (!string.IsNullOrEmpty(transPath))
                            {
                                // The stored path is prefixed with
                                // AppConfig.CurrentDomainDirectory before TransPicture, which gets
                                // the target's shop and item ids, and the path it returns is what
                                // gets saved.
                                transPath = imageOperator.TransPicture(AppConfig.CurrentDomainDirectory + transPath, modfiyShopId, spId, imageType, TransPictureType.Product);
                                eiPictures["localPath"] = transPath;
                                eiPictures["picIndex"] = ei["picIndex"];
                                eiPictures.Insert();
                            }
                        }
                    }
                }
                // A sell-property edit sets integrity to 1 on both platform branches.
                if (isCheckedSellProperty)
                {
                    eiItem["integrity"] = 1;
                }
                eiItem["modifyDate"] = DateTime.Now;
                // Writes all collected fields to sp_item row spId, then logs the batch edit for
                // that product.
                eiItem.UpdateByKey(spId);
                //记录此次产品操作
                this.SaveItemOperation(dbHelper, spId, ListOperationEnum.批量修改);
            }
        }

        #region 销售属性
        /// <summary>
        /// Returns the cross product of the per-property id lists, each result joined with "|":
        /// ["1:10|1:11|", "2:20|"] gives ["1:10|2:20", "1:11|2:20"]. An empty input gives null, and
        /// any entry with no values gives an empty array.
        /// </summary>
        string[] GetProductModelList(IList<string> attrList)
        {
            if (attrList.Count <= 0)
                return null;
            string[] part1 = attrList[0].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 1; i < attrList.Count; i++)
            {
                part1 = JoinPart(part1, attrList[i].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return part1;
        }

        /// <summary>
        /// Pairs every element of part1 with every element of part2, part1 outermost, giving
        /// part1.Length times part2.Length entries: ["a","b"] with ["x","y"] gives a|x, a|y, b|x,
        /// b|y.
        /// </summary>
        string[] JoinPart(string[] part1, string[] part2)
        {
            ArrayList list = new ArrayList();
            for (int j = 0; j < part1.Length; j++)
            {
                for (int k = 0; k < part2.Length; k++)
                {
                    list.Add(part1[j] + "|" + part2[k]);
                }
            }
            return (string[])list.ToArray(typeof(string));
        }
        #endregion


        /// <summary>
        /// When the map holds "content", writes it to sp_itemContent for each non-Amazon product in
        /// the batch, then removes the key from the caller's map. Amazon products never get the new
        /// content, and the later field copy into sp_item never sees it.
        /// </summary>
        private void UpdateContent(IDbHelper dbHelper, ref Dictionary<string, object> dicFieldNameAndValue, Dictionary<int, int> dicPrdIdAndSysId)
        {
            Entity eiItemContent = null;
            if (dicFieldNameAndValue.ContainsKey("content"))
            {
                foreach (int prdId in dicPrdIdAndSysId.Keys)
                {
                    if (dicPrdIdAndSysId[prdId] != (int)SysInfoEnum.Amazon)
                    {
                        eiItemContent = new Entity("sp_itemContent", dbHelper);
                        eiItemContent["content"] = dicFieldNameAndValue["content"];
                        eiItemContent["modifyDate"] = DateTime.Now;
                        eiItemContent.UpdateByWhere("itemId=" + prdId);
                    }
                }
                dicFieldNameAndValue.Remove("content");
            }
        }
    }
}
