using System;
using System.Data;
using System.Collections.Generic;
using Renrafen.CommonUtil;
using DataUtil;
using NetShop.Client.DTO;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil;
using NetShopEngine;

namespace NetShop.Client.Service
{
    /// <summary>
    /// The methods work independently except for the custom-colour counter. Operation-queue methods
    /// that take an IDbHelper write their queue records through it. Most read helpers build their
    /// Entity objects with no helper argument.
    /// </summary>
    public class ProductBase : BaseService
    {
        /// <summary>
        /// Number N of the next "自定义颜色N" value that GetColorValueId hands out when a colour name
        /// has no exact match. It starts at 1 and grows by one each time such a slot is found, so
        /// several unmatched colours on one instance get different slots.
        /// </summary>
        private int currentcustomColor = 1;

        /// <summary>
        /// Resets the custom-colour counter, so every new instance numbers custom colours from
        /// "自定义颜色1" again.
        /// </summary>
        public ProductBase()
        {
            currentcustomColor = 1;
        }

        /// <summary>
        /// Loads one item row by key from mb_item when isTmp is true and from sp_item otherwise.
        /// The caller gets whatever FindByKey returns for an id with no row.
        /// </summary>
        public Entity GetPrdOrTmpInfo(bool isTmp, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_item";
            }
            else
            {
                tableName = "sp_item";
            }

            return new Entity(tableName).FindByKey(itemId);
        }

        /// <summary>
        /// Template content and item content live in separate tables, chosen by isTmp. Only the
        /// content column is read, and the integer id is concatenated into the SQL text.
        /// </summary>
        public string GetContent(bool isTmp, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_itemContent";
            }
            else
            {
                tableName = "sp_itemContent";
            }
            return DbUtil.GetStringBySql("select content from " + tableName + " where itemId=" + itemId);
        }
        /// <summary>
        /// Joins the upload failure message and the fault reason as "uploadFailMsg,faultReason",
        /// and returns null only when the item has no content row. Only commas are trimmed at the
        /// end, which drops the separator when one side is empty. For example, an empty message
        /// with reason "bad size" gives ",bad size" and then "bad size". When both are empty the
        /// result is an empty string, not null.
        /// </summary>
        public string GetFalseReason(bool isTmp, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_itemContent";
            }
            else
            {
                tableName = "sp_itemContent";
            }
            string falseMsg = string.Empty;
            Entity entity = new Entity(tableName).GetFirstByWhere("itemId=" + itemId, new string[] { "uploadFailMsg", "faultReason" });
            if (entity == null)
            {
                return null;
            }
            else
            {
                falseMsg = entity.GetString("uploadFailMsg").Trim() + ","
                + entity.GetString("faultReason").Trim();
            }
            return falseMsg.Trim(new char[] { ',' });
        }
        /// <summary>
        /// Searches the cp_item rows of one category and shop. With a keyword, a row matches when
        /// its name or its code contains the keyword. Single quotes are doubled before the keyword
        /// goes into the LIKE pattern, so "O'Neil" appears as "O''Neil" in the SQL text.
        /// </summary>
        public DataTable GetTmallProductsByKeyWords(int sortId, string keyWords, int shopId)
        {
            string sql = string.Empty;
            if (!string.IsNullOrEmpty(keyWords))
            {
                keyWords = keyWords.Replace("'", "''");
                sql = "select id,name,state,brand,code,sysSortId,price,url from cp_item where sysSortId =" + sortId + " and ( name like '%" + keyWords + "%' or code like '%" + keyWords + "%') and shopId=" + shopId;
            }
            else
            {
                sql = "select id,name,state,brand,code,sysSortId,price,url from cp_item where sysSortId =" + sortId + "and shopId= " + shopId;
            }
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// Lists distinct productId/code pairs of a shop. The sysSortId filter uses the category's
        /// keys column converted to an integer, not the category id. When the category row is
        /// missing, keys stays empty and whatever DataConvert.ToInt makes of an empty string is
        /// used.
        /// </summary>
        public DataTable GetAllProductNum(int sortId, int shopId)
        {
            string keys = string.Empty;
            Entity syssortEntity = new Entity("sys_sysSort").FindByKey(sortId);
            if (syssortEntity != null)
            {
                keys = DataConvert.ToString(syssortEntity["keys"]);
            }
            string sql = "select productId,code from cp_item where sysSortId=" + DataConvert.ToInt(keys) + " and shopId=" + shopId + " group by productId,code";
            return DbUtil.FindDtBySql(sql);
        }

        /// <summary>
        /// 获取属性类型
        /// </summary>
        /// <param name="propertyId">属性编号</param>
        /// <returns></returns>
        public int GetPropertyType(int? propertyId)
        {
            // Gives 0 when no sys_sysProperty row has this id, so a missing property cannot be
            // told apart from one stored with type 0.
            int propertyType = 0;
            Entity propertyEntity = new Entity("sys_sysProperty").FindByKey(propertyId);
            if (propertyEntity != null)
            {
                propertyType = DataConvert.ToInt(propertyEntity["propertyType"]);
            }
            return propertyType;
        }

        /// <summary>
        /// 获取原货品颜色属性
        /// </summary>
        /// <param name="spItemId">商品编号</param>
        /// <returns></returns>
        public IList<Entity> GetOldProductColor(int spItemId)
        {
            // Returns only rows with sysId 2 for the item whose custom property name contains
            // "颜色".
            IList<Entity> listEntity = new Entity("sp_customPropertyValue").FindByWhere("itemId =" + spItemId + " and sysId=2  and customPropertyName like '%颜色%'");
            return listEntity;
        }
        /// <summary>
        /// 获取原货品属性
        /// </summary>
        /// <returns></returns>
        public IList<Entity> GetOldProductSize(int spItemId)
        {
            // Matches custom property names that contain any of the size-like words. Because "%码%"
            // already covers names with "尺码", the other patterns overlap with it, but each
            // matching row is still returned once.
            IList<Entity> listEntity = new Entity("sp_customPropertyValue").FindByWhere("itemId =" + spItemId + " and sysId = 2  and  (customPropertyName like '%尺码%' or customPropertyName like '%尺寸%' or customPropertyName like '%身高%' or customPropertyName like '%大小%' or customPropertyName like '%码%')");
            return listEntity;
        }
        /// <summary>
        /// 获取新货品属性
        /// </summary>
        /// <param name="spItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetNewProductSize(int spItemId)
        {
            IList<Entity> listColor = new List<Entity>();

            // The item's category is read from its sp_sysSort rows.
            IList<Entity> listIttemEntity = new Entity("sp_sysSort").FindByWhere("itemid = " + spItemId);
            // The first row is read without a count check, so an item with no sp_sysSort row
            // throws here.
            int sysSortId = listIttemEntity[0].GetInt("sysSortId");
            // Only the first category property with a size-like name, valueType '1' and isSellPro
            // 1 is used. Its sys_sysPropertyValue rows are returned, and the empty list made above
            // comes back when no such property exists.
            IList<Entity> propertyList = new Entity("sys_sysProperty").FindByWhere("sortId = " + sysSortId + " and (name like '%尺码%' or name like '%尺寸%' or name like '%大小%' or name like '%身高%' or name like '%码%'or name like '%帽围%' or name like '%长度%')  and valueType = '1' and isSellPro =1");
            if (propertyList.Count > 0)
            {
                listColor = new Entity("sys_sysPropertyValue").FindByWhere("propertyId = " + propertyList[0].GetInt("id"));
            }
            return listColor;
        }
        /// <summary>
        /// 保存更改货品的属性
        /// </summary>
        /// <param name="colorEntityList"></param>
        /// <param name="sizeEntityList"></param>
        /// <param name="spItemId"></param>
        public bool SaveChangeProductSellProperty(IList<Entity> colorEntityList, IList<Entity> sizeEntityList, int spItemId)
        {
            // Rewrites an item's sell-property mapping. If the category has no colour or size sell
            // property, every colour value is mapped onto the category's "自定义项" property.
            // Otherwise colours and sizes are mapped onto the category's own properties. Either
            // way, the matching sp_sellProperty rows are then patched, and the item is flagged
            // with isRalsavelNewStock.
            Entity entitySpItem = new Entity("sp_item").FindByKey(spItemId);
            // Each sp_property row below is built in a fresh Entity assigned to this variable, so
            // no column values carry over from one row to the next.
            Entity entityProperty = null;
            // The item's category comes from its sp_sysSort rows.
            IList<Entity> spItemSortEntity = new Entity("sp_sysSort").FindByWhere("itemId =" + spItemId);

            // The first sp_sysSort row is read without a count check, so an item without one
            // throws here before anything is written.
            int sysSortId = spItemSortEntity[0].GetInt("sysSortId");
            // This query picks the branch below. The category counts as having its own sell
            // properties when any colour-like or size-like property has valueType 1 and isSellPro
            // 1. "鞋码" is matched as the exact name, while the other words are matched as
            // substrings.
            IList<Entity> sysPropertyInfoList = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + "and (name like '%颜色%' or name like '%尺码%' or name like '%尺寸%' or name like '%长度%' or name like '鞋码' or name like '%帽围%') and valueType=1 and isSellPro = 1");

            // With no colour or size sell property, every entry in colorEntityList becomes a
            // "自定义N" value of the "自定义项" property. sizeEntityList is not read on this path.
            if (sysPropertyInfoList == null || sysPropertyInfoList.Count == 0)
            {
                IList<Entity> sysPropertyValueList = null;

                IList<Entity> list = new Entity("sp_customProperty").FindByWhere("itemId = " + spItemId);
                Dictionary<string, string> valueNameDic = new Dictionary<string, string>();
                if (list != null && list.Count > 0)
                {

                    // Only the first sp_customProperty row of the item is renamed to "自定义项". Any
                    // other rows keep their names.
                    list[0]["customPropertyName"] = "自定义项";
                    list[0].UpdateByKey();
                }

                int id = 0;
                string key = string.Empty;
                string desc = string.Empty;
                // The category's "自定义项" property gives the propertyId stored on each new
                // sp_property row and the key used in the saleAttr fragments. If it is missing, id
                // stays 0 and key stays empty, and the rows are still written with those values.
                IList<Entity> syspropertyList = new Entity("sys_sysProperty").FindByWhere("sortId =" + sysSortId + " and name ='自定义项'");
                if (syspropertyList != null && syspropertyList.Count > 0)
                {
                    id = syspropertyList[0].GetInt("id");
                    key = syspropertyList[0].GetString("keys");
                }
                //删除原有的sp_Property的自定义信息
                new Entity("sp_property").DeleteByWhere("itemId = " + spItemId + " and isSellPro = 1");
                // Entries are mapped by position: the entry at index i takes the category value
                // named "自定义" followed by i+1, so the third colour becomes "自定义3". If the category
                // has fewer such values than there are colours, the method returns false at the
                // first gap. Rows already changed for earlier colours stay written, and the
                // isRalsavelNewStock flag at the end is not set.
                for (int i = 0; i < colorEntityList.Count; i++)
                {
                    sysPropertyValueList = new Entity("sys_sysPropertyValue").FindByWhere("sortId= " + sysSortId + " and name ='自定义" + (i + 1).ToString() + "'");
                    if (sysPropertyValueList != null && sysPropertyValueList.Count > 0)
                    {
                        // The entry takes its value id from the matched sys_sysPropertyValue. Its
                        // alias keeps the shop's own text from customPropertyValue, and
                        // customPropertyValueName records the slot name. The row is then saved
                        // back.
                        colorEntityList[i]["customPropertyValueId"] = sysPropertyValueList[0].GetString("value");
                        colorEntityList[i]["customPropertyName"] = "自定义项";
                        colorEntityList[i]["customPropertyAliasName"] = colorEntityList[i]["customPropertyValue"];
                        colorEntityList[i]["customPropertyValueName"] = "自定义" + (i + 1).ToString();
                        colorEntityList[i].UpdateByKey();



                        // Each colour gets a new sell-property row under the "自定义项" property. The
                        // row carries the shop id from the sp_item row read at the start, so that
                        // row must exist or this line throws.
                        entityProperty = new Entity("sp_property");
                        entityProperty["itemId"] = spItemId;
                        entityProperty["shopId"] = entitySpItem.GetInt("shopId");
                        entityProperty["sysId"] = colorEntityList[i].GetInt("sysId");
                        entityProperty["propertyId"] = id;
                        entityProperty["name"] = colorEntityList[i].GetString("customPropertyValue");
                        entityProperty["value"] = colorEntityList[i].GetInt("customPropertyValueId");
                        entityProperty["modifyTime"] = DateTime.Now;
                        entityProperty["isSellPro"] = 1;
                        entityProperty["aliasName"] = colorEntityList[i].GetString("customPropertyAliasName");
                        entityProperty.Insert();
                        // Builds the saleAttr fragment as key:valueId?alias. With key "K", value
                        // id 12 and alias "Red", the fragment is "K:12?Red".
                        desc = key + ":" + colorEntityList[i].GetInt("customPropertyValueId") + "?" + colorEntityList[i].GetString("customPropertyAliasName");
                        // The dictionary is keyed by alias, so two colours with identical
                        // customPropertyValue text make Dictionary.Add throw an ArgumentException
                        // partway through the loop, after the earlier rows were already written.
                        valueNameDic.Add(colorEntityList[i].GetString("customPropertyAliasName"), desc);
                    }
                    else
                    {
                        return false;
                    }
                }
                if (valueNameDic.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kvp in valueNameDic)
                    {
                        // Every sell-property row of the item whose sellProInfos contains the
                        // alias anywhere gets its saleAttr replaced by that single fragment. The
                        // test is a plain substring match after quotes are doubled.
                        IList<Entity> sellPropertyList = new Entity("sp_sellProperty").FindByWhere("itemId=" + spItemId + " and sellProInfos like '%" + kvp.Key.Replace("'", "''") + "%'");
                        for (int j = 0; j < sellPropertyList.Count; j++)
                        {
                            sellPropertyList[j]["saleAttr"] = kvp.Value;
                            sellPropertyList[j].UpdateByKey();

                        }

                    }
                }
            }
            else
            {
                // The category has its own sell properties. Colours and sizes are mapped onto the
                // category's colour and size properties, the item's "自定义项" values are renumbered,
                // and the collected fragments are appended to matching sp_sellProperty rows.
                int colorPropertyId = 0;
                int sizePropertyId = 0;
                string colorName = string.Empty;
                // The colour property is looked up without the isSellPro condition, so a colour
                // property that is not a sell property can still supply colorPropertyId and
                // colorName. The first match wins.
                IList<Entity> listColorProperty = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + "and name like '%颜色%' and valueType=1");
                // Removes the item's previous sell-property rows with sysId 2 in this shop before
                // the new ones are inserted below, so repeated saves do not pile up rows.
                new Entity("sp_property").DeleteByWhere("sysId = 2 and shopId=" + entitySpItem.GetInt("shopId") + " and isSellPro =1 and itemId = " + spItemId);
                if (listColorProperty.Count > 0)
                {
                    colorPropertyId = listColorProperty[0].GetInt("id");
                    colorName = listColorProperty[0].GetString("name");
                }
                // Without a colour property, the category's "自定义项" property id is used instead.
                // colorName stays empty in that case, so colour entries and their parent rows get
                // an empty customPropertyName.
                if (colorPropertyId == 0)
                {
                    IList<Entity> list = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + "and name ='自定义项' and valueType=1");
                    if (list != null && list.Count > 0)
                    {
                        colorPropertyId = list[0].GetInt("id");
                    }
                }
                string sizeName = string.Empty;
                // The first size-like property supplies sizePropertyId and sizeName. The inner
                // fallback to "自定义项" runs only when that row's id reads as 0. When no size-like
                // property exists at all, sizePropertyId stays 0 and sizeName stays empty.
                IList<Entity> listSizeProperty = new Entity("sys_sysProperty").FindByWhere("sortid =" + sysSortId + " and (name like '%尺码%' or name like '%尺寸%' or name like '%大小%' or name like '%身高%' or name like '%码%' or name like '帽围') and valueType =1");
                if (listSizeProperty.Count > 0)
                {
                    sizePropertyId = listSizeProperty[0].GetInt("id");
                    if (sizePropertyId == 0)
                    {
                        IList<Entity> list = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + "and name ='自定义项' and valueType=1");
                        if (list != null && list.Count > 0)
                        {
                            sizePropertyId = list[0].GetInt("id");
                        }
                    }
                    sizeName = listSizeProperty[0].GetString("name");
                }
                string colorValueId = string.Empty;
                string customProKey = string.Empty;
                string colorinfo = string.Empty;
                string sizeValueId = string.Empty;
                string sizekey = string.Empty;
                string sizeinfo = string.Empty;
                // Three keys values feed the fragments: the colour sell property's keys for colour
                // entries, the size sell property's keys for size entries, and the "自定义项" sell
                // property's keys for renumbered custom values. A missing property leaves its key
                // empty, and its fragments then start with ":".
                IList<Entity> sysPropertyInfoEntityList = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + " and name like '%颜色%' and valueType= 1 and isSellPro =1");
                if (sysPropertyInfoEntityList.Count > 0)
                {
                    //默认的颜色属性值
                    customProKey = sysPropertyInfoEntityList[0].GetString("keys");
                }
                // The size-key search uses its own word list, which differs from the one used for
                // sizePropertyId above. It includes "%长度%" and the exact name "鞋码" but not "%大小%"
                // or "%码%". So sizekey can come from a different property than sizePropertyId, or
                // be empty while sizePropertyId is set.
                IList<Entity> sizeProperties = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + "and (name like '%尺码%' or name like '%尺寸%' or name like '%帽围%' or name like '%长度%' or name like '鞋码' or name like '%身高%') and  valueType = 1 and isSellPro =1");
                if (sizeProperties.Count > 0)
                {
                    sizekey = sizeProperties[0].GetString("keys");
                }
                IList<Entity> customItemProperties = new Entity("sys_sysProperty").FindByWhere("sortid = " + sysSortId + " and name ='自定义项' and valueType= 1 and isSellPro =1");
                string sizeNameKV = string.Empty;
                if (customItemProperties.Count > 0)
                {

                    sizeNameKV = customItemProperties[0].GetString("keys");
                }
                string customerValueName = string.Empty;
                // Maps a property name to a dictionary from each value's text to its saleAttr
                // fragment. It holds at most three groups, keyed by colorName, sizeName and
                // "自定义项", and these groups are later matched against sellProInfos.
                Dictionary<string, Dictionary<string, string>> dicCustomValueName = new Dictionary<string, Dictionary<string, string>>();//原尺寸名，（原尺寸值，原组合ID:新尺寸ID）
                Dictionary<string, string> newSizeValueDic = new Dictionary<string, string>();

                IList<Entity> listValue = null;
                foreach (Entity item in colorEntityList)
                {
                    // Holds the original property name of the entry being processed. After the
                    // loop it holds the last colour entry's original name, and that is the text
                    // the sellProInfos rename further down replaces.
                    customerValueName = item.GetString("customPropertyName");
                    // An entry without a value id gets one by position. The entry at index 2 looks
                    // up the colour property's value named "自定义3", and the id stays 0 if no such
                    // value exists.
                    if (item.GetInt("customPropertyValueId") == 0)
                    {
                        listValue = new Entity("sys_sysPropertyValue").FindByWhere("propertyId=" + colorPropertyId + " and name ='自定义" + (colorEntityList.IndexOf(item) + 1).ToString() + "'");
                        if (listValue != null && listValue.Count > 0)
                        {
                            item["customPropertyValueId"] = listValue[0].GetString("value");
                        }
                    }
                    // Value ids of 753 and above get a generated name offset by 752, so id 755
                    // becomes "自定义颜色3". Lower ids take the name of the category value with that id
                    // under colorPropertyId, and keep their old name when no such value exists.
                    if (item.GetInt("customPropertyValueId") >= 753)//判断是否自定义颜色
                    {
                        item["customPropertyValueName"] = "自定义颜色" + (item.GetInt("customPropertyValueId") - 752);
                    }
                    else
                    {
                        listValue = new Entity("sys_sysPropertyValue").FindByWhere("value ='" + item.GetInt("customPropertyValueId") + "' and sortId = " + sysSortId + " and propertyId = " + colorPropertyId);
                        if (listValue.Count > 0)
                        {
                            item["customPropertyValueName"] = listValue[0].GetString("name");
                        }
                    }
                    // The alias takes the shop's own text, and the property name becomes the
                    // category's colour name, before the row is saved.
                    item["customPropertyAliasName"] = item["customPropertyValue"];
                    item["customPropertyName"] = colorName;
                    item.UpdateByKey();

                    // The parent sp_customProperty row is renamed too, so the property name
                    // matches its values. A missing parent is skipped.
                    Entity cusEntity = new Entity("sp_customProperty").FindByKey(item.GetInt("customPropertyId"));
                    if (cusEntity != null)
                    {
                        cusEntity["customPropertyName"] = colorName;
                        cusEntity.UpdateByKey();
                    }


                    // Inserts the new sell-property row for this colour under colorPropertyId,
                    // after the delete above removed the old ones.
                    entityProperty = new Entity("sp_property");
                    entityProperty["itemId"] = spItemId;
                    entityProperty["shopId"] = entitySpItem.GetInt("shopId");
                    entityProperty["sysId"] = item.GetInt("sysId");
                    entityProperty["propertyId"] = colorPropertyId;
                    entityProperty["name"] = item.GetString("customPropertyValue");
                    entityProperty["value"] = item.GetInt("customPropertyValueId");
                    entityProperty["modifyTime"] = DateTime.Now;
                    entityProperty["isSellPro"] = 1;
                    entityProperty["aliasName"] = item.GetString("customPropertyAliasName");
                    entityProperty.Insert();

                    colorValueId = string.Empty;
                    colorValueId = item.GetString("customPropertyValueId");
                    //将值标识 替换成 颜色标识
                    if (item.GetString("customPropertyValueName") != item.GetString("customPropertyAliasName") && !string.IsNullOrEmpty(item.GetString("customPropertyAliasName")))
                    {
                        // The alias is added after "?" only when it is non-empty and differs from
                        // the standard value name. With key "K", id 12, name "红色" and alias "酒红",
                        // the fragment is "K:12?酒红"; an alias of "红色" gives just "K:12".
                        colorinfo = customProKey + ":" + colorValueId + "?" + item.GetString("customPropertyAliasName");
                    }
                    else
                    {
                        colorinfo = customProKey + ":" + colorValueId;
                    }

                    // Keyed by alias text, so two colour entries with the same customPropertyValue
                    // make Dictionary.Add throw before any sell-property row is patched. Updates
                    // and inserts for earlier entries are already written by then.
                    newSizeValueDic.Add(item.GetString("customPropertyAliasName"), colorinfo);
                }

                if (newSizeValueDic.Count > 0)
                {
                    dicCustomValueName.Add(colorName, newSizeValueDic);
                }

                string customSizeName = string.Empty;

                Dictionary<string, string> newSizeValueDic1 = new Dictionary<string, string>();
                foreach (Entity item in sizeEntityList)
                {
                    // Size entries follow the colour pattern except that their value id and value
                    // name are never looked up here. The id and name already on the entry are used
                    // as they are.
                    customSizeName = item.GetString("customPropertyName");
                    item["customPropertyName"] = sizeName;
                    item["customPropertyAliasName"] = item["customPropertyValue"];
                    item.UpdateByKey();

                    Entity cusEntity = new Entity("sp_customProperty").FindByKey(item.GetInt("customPropertyId"));
                    if (cusEntity != null)
                    {
                        cusEntity["customPropertyName"] = sizeName;
                        cusEntity.UpdateByKey();
                    }
                    // Inserts the new size row under sizePropertyId, which is 0 when the category
                    // had no size-like property.
                    entityProperty = new Entity("sp_property");
                    entityProperty["itemId"] = spItemId;
                    entityProperty["shopId"] = entitySpItem.GetInt("shopId");
                    entityProperty["sysId"] = item.GetInt("sysId");
                    entityProperty["propertyId"] = sizePropertyId;
                    entityProperty["name"] = item.GetString("customPropertyValue");
                    entityProperty["value"] = item.GetInt("customPropertyValueId");
                    entityProperty["modifyTime"] = DateTime.Now;
                    entityProperty["isSellPro"] = 1;
                    entityProperty["aliasName"] = item.GetString("customPropertyAliasName");
                    entityProperty.Insert();

                    sizeValueId = string.Empty;
                    sizeValueId = item.GetString("customPropertyValueId");

                    // Same alias rule as for colours, using the size key. With sizekey "S", id 7
                    // and an alias equal to the value name, the fragment is "S:7".
                    if (item.GetString("customPropertyValueName") != item.GetString("customPropertyAliasName") && !string.IsNullOrEmpty(item.GetString("customPropertyAliasName")))
                    {
                        sizeinfo = sizekey + ":" + sizeValueId + "?" + item.GetString("customPropertyAliasName");
                    }
                    else
                    {
                        sizeinfo = sizekey + ":" + sizeValueId;
                    }


                    // Keyed by customPropertyValue, which equals the alias just assigned above, so
                    // duplicate size texts throw an ArgumentException here.
                    newSizeValueDic1.Add(item.GetString("customPropertyValue"), sizeinfo);//根据尺码名保存尺码 组合ID
                }

                if (newSizeValueDic1.Count > 0)
                {
                    // The colour and size groups are keyed by property name. If both names come
                    // out the same, for example both empty because neither property was found, and
                    // both lists are non-empty, this Add throws an ArgumentException.
                    dicCustomValueName.Add(sizeName, newSizeValueDic1);
                }

                Dictionary<string, string> newCustomValueDic = new Dictionary<string, string>();
                string newCustomInfo = string.Empty;
                // The item's values stored under "自定义项" are renumbered in list order: the first
                // becomes "自定义0" and the second "自定义1".
                IList<Entity> customPropertyValueList = new Entity("sp_customPropertyValue").FindByWhere("customPropertyName ='自定义项' and itemid = " + spItemId);
                foreach (Entity customEntity in customPropertyValueList)
                {
                    customEntity["customPropertyValueName"] = "自定义" + customPropertyValueList.IndexOf(customEntity);
                    customEntity["customPropertyAliasName"] = customEntity.GetString("customPropertyValue");
                    // The value id comes from the first category value whose name ends with the
                    // custom text, since the pattern has a leading % only. Text "L" matches "XL"
                    // as well as "L". Without a match, the old id is kept.
                    IList<Entity> sysPropertyValueEntityList = new Entity("sys_syspropertyValue").FindByWhere("sortId = " + sysSortId + " and name like '%" + customEntity.GetString("customPropertyValue").Replace("'", "''") + "'");
                    if (sysPropertyValueEntityList.Count > 0)
                    {
                        customEntity["customPropertyValueId"] = sysPropertyValueEntityList[0].GetString("value");
                    }

                    customEntity.UpdateByKey();
                    // Fragments use the "自定义项" sell property's keys, with the same alias rule as
                    // colours and sizes.
                    if (customEntity.GetString("customPropertyValueName") != customEntity.GetString("customPropertyAliasName") && !string.IsNullOrEmpty(customEntity.GetString("customPropertyAliasName")))
                    {
                        newCustomInfo = newCustomInfo + sizeNameKV + ":" + customEntity.GetString("customPropertyValueId") + "?" + customEntity.GetString("customPropertyAliasName");
                    }
                    else
                    {
                        newCustomInfo = newCustomInfo + sizeNameKV + ":" + customEntity.GetString("customPropertyValueId");
                    }




                    // Keyed by the custom text, so two custom values with the same text make
                    // Dictionary.Add throw an ArgumentException.
                    newCustomValueDic.Add(customEntity.GetString("customPropertyValue"), newCustomInfo);
                }
                if (newCustomValueDic.Count > 0)
                {
                    dicCustomValueName.Add("自定义项", newCustomValueDic);
                }
                //开始改
                IList<Entity> sellPropertyEntityList = null;
                // Patches sell-property rows one group at a time. A value matches a row when its
                // text appears followed by "|", or at the very end after ":". In "颜色:红|尺码:L", the
                // value "红" matches through "红|" and "L" matches through ":L".
                foreach (KeyValuePair<string, Dictionary<string, string>> kvpCustom in dicCustomValueName)
                {
                    Dictionary<string, string> propertyInfo = kvpCustom.Value;
                    foreach (KeyValuePair<string, string> kapro in propertyInfo)
                    {
                        sellPropertyEntityList = new Entity("sp_sellProperty").FindByWhere("itemId = " + spItemId + " and (sellProInfos like '%" + kapro.Key.Replace("'", "''") + "|%' or sellProInfos like '%:" + kapro.Key.Replace("'", "''") + "')");
                        foreach (Entity sellEntity in sellPropertyEntityList)
                        {
                            // For group names containing "颜色", the original colour property name
                            // inside sellProInfos is replaced with the category's name. For
                            // size-like names, the original size name is replaced. The "自定义项"
                            // group leaves sellProInfos unchanged and only adds its fragment.
                            if (kvpCustom.Key.Contains("颜色"))
                            {
                                sellEntity["sellProInfos"] = sellEntity.GetString("sellProInfos").Replace(customerValueName, kvpCustom.Key);
                            }
                            else if (kvpCustom.Key.Contains("尺") || kvpCustom.Key.Contains("鞋码") || kvpCustom.Key.Contains("内径") || kvpCustom.Key.Contains("长度"))
                            {
                                sellEntity["sellProInfos"] = sellEntity.GetString("sellProInfos").Replace(customSizeName, kvpCustom.Key);
                            }
                            // The fragment is appended to the existing saleAttr with "|", and a
                            // leading "|" is trimmed. An empty saleAttr plus "K:12" gives "K:12",
                            // and "A:1" plus "K:12" gives "A:1|K:12". A row matched by both a
                            // colour value and a size value collects both fragments.
                            sellEntity["saleAttr"] = sellEntity["saleAttr"] + "|" + kapro.Value;
                            sellEntity["saleAttr"] = sellEntity.GetString("saleAttr").TrimStart('|');
                            sellEntity.UpdateByKey();
                        }
                    }
                }

            }
            // Reached on both branches unless the custom-slot loop returned false. The sp_item row
            // read at the start is flagged with isRalsavelNewStock = 1 and saved.
            entitySpItem["isRalsavelNewStock"] = 1;
            entitySpItem.UpdateByKey();
            return true;

        }

        //获取颜色值编号
        public int GetColorValueId(int itemId, string colorName)
        {
            int value = 0;
            // The item's category comes from its sp_sysSort rows.
            IList<Entity> sysSortList = new Entity("sp_sysSort").FindByWhere("itemId = " + itemId);
            // The first sp_sysSort row is read without a count check, so an item with none throws
            // here.
            int sortId = sysSortList[0].GetInt("sysSortId");
            // If the category has no property named exactly "颜色", propertyId stays 0 and both
            // lookups below search under property 0.
            IList<Entity> sysPropertyList = new Entity("sys_sysProperty").FindByWhere("sortId = " + sortId + " and name ='颜色' and valueType= 1");
            int propertyId = 0;
            if (sysPropertyList.Count > 0)
            {
                propertyId = sysPropertyList[0].GetInt("id");
            }
            // An exact name match with sysId 2 under the colour property wins. A null name is
            // searched as the empty string, with quotes doubled.
            IList<Entity> sysPropertyValueList = new Entity("sys_sysPropertyValue").FindByWhere("sortid = " + sortId + " and propertyId=" + propertyId + " and sysId=2 and name='" + (colorName ?? string.Empty).Replace("'", "''") + "'");
            if (sysPropertyValueList.Count > 0)
            {
                value = sysPropertyValueList[0].GetInt("value");
            }
            else
            {
                // With the counter at 1, an unmatched colour takes the value of "自定义颜色1" and moves
                // the counter to 2, so the next unmatched colour on this instance gets "自定义颜色2".
                // When the slot does not exist, the method returns 0 and the counter stays put, so
                // every later unmatched colour also returns 0.
                var customColorName = "自定义颜色" + currentcustomColor.ToString();
                IList<Entity> customColorValues = new Entity("sys_sysPropertyValue").FindByWhere("propertyId =" + propertyId + " and name = '" + customColorName + "'");
                if (customColorValues.Count > 0)
                {
                    value = customColorValues[0].GetInt("value");
                    currentcustomColor++;
                }
            }
            return value;
        }
        /// <summary>
        /// 获取属性名称
        /// </summary>
        /// <param name="propertyId">属性编号</param>
        /// <returns></returns>
        public string GetPropertyName(int? propertyId)
        {
            // Returns the property's name column, or an empty string when the property row is
            // missing.
            string propertyName = string.Empty;
            Entity propertyEntity = new Entity("sys_sysProperty").FindByKey(propertyId);
            if (propertyEntity != null)
            {
                propertyName = DataConvert.ToString(propertyEntity["name"]);
            }
            return propertyName;
        }
        /// <summary>
        /// True when at least one cp_item row in the category and shop has exactly this code. A
        /// null code is searched as the empty string, and quotes are doubled before the code goes
        /// into the SQL.
        /// </summary>
        public bool ChecIfCodeExists(int sortId, string code, int shopId)
        {
            DataTable dt = DbUtil.FindDtBySql("select productId,code from cp_item where sysSortId=" + sortId + " and code='" + (code ?? string.Empty).Replace("'", "''") + "' and shopId = " + shopId);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the property's keys column even though the local is called propertyName, and an
        /// empty string when the row is missing.
        /// </summary>
        public string GetPropertyKey(int? propertyId)
        {
            string propertyName = string.Empty;
            Entity propertyEntity = new Entity("sys_sysProperty").FindByKey(propertyId);
            if (propertyEntity != null)
            {
                propertyName = DataConvert.ToString(propertyEntity["keys"]);
            }
            return propertyName;
        }
        /// <summary>
        /// 根据主键查找cp_item表的一条数据
        /// </summary>
        /// <param name="cpItemId"></param>
        /// <returns></returns>
        public Entity GetCpItemById(int cpItemId)
        {
            Entity entity = new Entity("cp_item").FindByKey(cpItemId);
            return entity;
        }

        /// <summary>
        /// Builds PictureInfo objects from the product's cp_pic rows, copying url, picIndex and id.
        /// No ordering is requested, so the list follows whatever order FindByWhere returns.
        /// </summary>
        public List<PictureInfo> GetPicInfoList(int cpItemId)
        {
            List<PictureInfo> pictureInfos = new List<PictureInfo>();

            IList<Entity> picEntities = new Entity("cp_pic").FindByWhere("cpitemid = " + cpItemId);
            PictureInfo pInfo;
            foreach (Entity e in picEntities)
            {
                pInfo = new PictureInfo();
                pInfo.FullPath = DataConvert.ToString(e["url"]);
                pInfo.PicIndex = DataConvert.ToInt(e["picIndex"]);
                pInfo.Id = DataConvert.ToInt(e["id"]);
                pictureInfos.Add(pInfo);
            }
            return pictureInfos;
        }


        /// <summary>
        /// 根据cpItemId 从cp_pic表中获取数据 返回IList<Entity>
        /// </summary>
        /// <param name="cpItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetCpItemPicByCpItemId(int cpItemId)
        {
            IList<Entity> entityList = new Entity("cp_pic").FindByWhere("cpitemid = " + cpItemId);

            return entityList;
        }

        /// <summary>
        /// 根据cpItemId 从 cp_sellproPic表中获取数据 返回IList<Entity>
        /// </summary>
        /// <param name="cpItemId"></param>
        /// <returns></returns>
        public IList<Entity> GetCpItemSellProByCpItemId(int cpItemId)
        {
            IList<Entity> entityList = new Entity("cp_sellproPic").FindByWhere("cpitemid = " + cpItemId);

            return entityList;
        }

        public DataTable GetbrandByShopId(int shopId)
        {
            DataTable dt = new DataTable();
            dt = new Entity("cp_Brand").FindDtByWhere("shopId = " + shopId);
            return dt;
        }
        public DataTable GetProductByShopId(int shopId)
        {
            DataTable dt = new DataTable();
            dt = new Entity("cp_item").FindDtByWhere("shopId = " + shopId);
            return dt;
        }

        /// <summary>
        /// 保存sku信息到cp_sellproPic
        /// </summary>
        /// <param name="entityList"></param>
        public void SaveCpItemSellProperty(List<Entity> entityList)
        {
            //写入数据前先删除已经存在的图片

            foreach (Entity entity in entityList)
            {
                //第一条数据时删除所有的记录
                if (entityList.IndexOf(entity) == 0)
                {
                    // Before the first entity is inserted, deletes every cp_sellpropic row whose
                    // cpitemid matches that first entity. Rows for other cpitemid values that
                    // appear later in the list are not cleared, and an empty list deletes nothing.
                    new Entity("cp_sellpropic").DeleteByWhere("cpitemid=" + entity.GetInt("cpitemid"));
                }

                // Each entity is inserted as passed, in list order.
                entity.Insert();
            }
        }
        /// <summary>
        /// 保存cpItem实体
        /// </summary>
        /// <param name="entity"></param>
        public int SaveTmallItem(Entity entity)
        {
            // A non-zero id is treated as an existing cp_item row and updated, and zero inserts a
            // new row. The method returns whatever id the entity holds after the save.
            if (DataConvert.ToInt(entity["id"]) != 0)
            {
                entity.UpdateByKey();
            }
            else
            {
                entity.Insert();
            }
            return DataConvert.ToInt(entity["id"]);
        }
        /// <summary>
        /// 保存到cp_pic这个实体类中
        /// </summary>
        /// <param name="picList"></param>
        /// <param name="cpItemId"></param>
        /// <param name="shopId"></param>
        public void SaveCpItemPicList(List<PictureInfo> picList, int cpItemId, int shopId)
        {
            // Replaces the product's picture set. All of its cp_pic rows are deleted first and
            // then one row is inserted per PictureInfo, so an empty list leaves the product with
            // no pictures.
            new Entity("cp_pic").DeleteByWhere("cpitemid = " + cpItemId);
            // Every picture is transferred with the default ImageType value and the default
            // TransPictureType.
            ImageType item = default(ImageType);
            ImageOperator io = new ImageOperator();
            foreach (PictureInfo pInfo in picList)
            {
                Entity entity = new Entity("cp_pic");
                entity["cpitemid"] = cpItemId;
                entity["picIndex"] = pInfo.PicIndex;
                // A path without ":" is taken as relative and prefixed with
                // AppConfig.CurrentDomainDirectory. A path containing ":", such as "D:\pics\a.jpg"
                // or an http URL, is passed on unchanged. The stored url is whatever TransPicture
                // returns.
                if (!pInfo.FullPath.Contains(":"))
                {
                    entity["url"] = io.TransPicture(AppConfig.CurrentDomainDirectory + pInfo.FullPath, shopId, cpItemId, item, default(TransPictureType));
                }
                else
                {
                    entity["url"] = io.TransPicture(pInfo.FullPath, shopId, cpItemId, item, default(TransPictureType));
                }
                entity["modifyDate"] = DateTime.Now;
                entity.Insert();
            }
        }


        /// <summary>
        /// 获取属性，include propertyId,name,value,aliasName
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public DataTable GetProperty(bool isTmp, int itemId, bool isSellProperty)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_property";
            }
            else
            {
                tableName = "sp_property";
            }

            // With isSellProperty set, only rows with isSellPro = 1 are returned. Both queries
            // return the same four columns and pass the item id through the {0} placeholder.
            if (isSellProperty)
            {
                return new Entity(tableName).FindDtByWhere("itemId={0} and isSellPro=1", new object[] { itemId }, new string[] { "propertyId", "name", "value", "aliasName" });
            }
            else
            {
                return new Entity(tableName).FindDtByWhere("itemId={0}", new object[] { itemId }, new string[] { "propertyId", "name", "value", "aliasName" });
            }
        }

        /// <summary>
        /// 根据货号获取 cp_item中的Props信息
        /// </summary>
        /// <param name="productNum"></param>
        /// <returns></returns>
        public List<string> GetCpItemProperty(string productNum)
        {
            // Always returns two strings: first the combined props text, then customerProps. Both
            // are empty when no cp_item row has this code, and only the first matching row is
            // used.
            List<string> listStr = new List<string>();
            //返回的自定义项字符串
            string Props = string.Empty;
            string customerProps = string.Empty;
            DataTable dt = new Entity("cp_item").FindDtByWhere("code = '" + (productNum ?? string.Empty).Replace("'", "''") + "'");

            if (dt.Rows.Count > 0)
            {
                string customPro = string.Empty;
                // The key of the second ";"-separated entry of props is paired with the product
                // code. With props "10:1;20:2;30:3", binds "40:4" and code "A1", customPro is
                // "20:A1" and the first string becomes "10:1;20:2;30:3;20:A1;40:4".
                string[] strs = dt.Rows[0]["props"].ToString().Split(';');
                // With only one entry in props, customPro stays empty, so the result has ";;"
                // between props and binds, as in "10:1;;40:4".
                if (strs.Length > 1)
                {
                    customPro = strs[1].Split(':')[0] + ":" + productNum;
                }

                Props = dt.Rows[0]["props"] + ";" + customPro + ";" + dt.Rows[0]["binds"];
                customerProps = dt.Rows[0]["customerProps"].ToString();
            }
            listStr.Add(Props);
            listStr.Add(customerProps);
            return listStr;
        }



        /// <summary>
        /// 根据value和sortId 获取PropertyName和propertyId
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public string GetPropertyName(string value, int sortId)
        {
            // Returns "name:propertyId" for the first value in the category with this value text,
            // for example "XL:45" for a value named "XL" under property 45. Returns an empty
            // string when there is no such value.
            string sizeValue = string.Empty;
            DataTable dt = new Entity("sys_sysPropertyValue").FindDtByWhere("value ='" + (value ?? string.Empty).Replace("'", "''") + "' and sortId = " + sortId);
            if (dt.Rows.Count > 0)
            {
                sizeValue = dt.Rows[0]["name"] + ":" + dt.Rows[0]["propertyId"];
            }
            return sizeValue;
        }

        /// <summary>
        /// 根据属性的keys 获取属性ID
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public string GetPropertyId(string keys, int sortId)
        {
            // Returns, as a string, the id of the first property in the category whose keys equal
            // the argument. Returns an empty string when none matches.
            string propertyId = string.Empty;
            DataTable dt = new Entity("sys_sysProperty").FindDtByWhere(" keys ='" + (keys ?? string.Empty).Replace("'", "''") + "' and sortId =" + sortId);
            if (dt.Rows.Count > 0)
            {
                propertyId = DataConvert.ToString(dt.Rows[0]["id"]);
            }
            return propertyId;
        }

        public string GetpropertyByParentId(int parentId, int sortId)
        {
            // Returns, as a string, the id of the first property in the category with this
            // parentId. Returns an empty string when there is none.
            string propertyId = string.Empty;
            DataTable dt = new Entity("sys_sysProperty").FindDtByWhere(" parentId =" + parentId + " and sortId =" + sortId);
            if (dt.Rows.Count > 0)
            {
                propertyId = DataConvert.ToString(dt.Rows[0]["id"]);
            }
            return propertyId;
        }

        /// <summary>
        /// Returns every column of the item's sell-property rows from mb_sellProperty for templates
        /// or sp_sellProperty for items.
        /// </summary>
        public DataTable GetSellProperty(bool isTmp, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_sellProperty";
            }
            else
            {
                tableName = "sp_sellProperty";
            }
            return new Entity(tableName).FindDtByWhere("itemId={0}", new object[] { itemId });
        }

        /// <summary>
        /// Reads only four columns of the item's custom property values, picFile among them.
        /// </summary>
        public DataTable GetCustomPropertyValue(bool isTmp, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_customPropertyValue";
            }
            else
            {
                tableName = "sp_customPropertyValue";
            }
            return new Entity(tableName).FindDtByWhere("itemId={0}", new object[] { itemId }, new string[] { "customPropertyName", "customPropertyAliasName", "customPropertyValueName", "picFile" });
        }
        /// <summary>
        /// 获取商品分类编号
        /// </summary>
        /// <param name="isTmp">是否模板</param>
        /// <param name="itemId">商品编号</param>
        /// <param name="sysId">平台编号</param>
        /// <returns></returns>
        public int GetSortId(bool isTmp, int itemId, int sysId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_sysSort";
            }
            else
            {
                tableName = "sp_sysSort";
            }
            // Builds the SQL with string.Format from the two integers. When no row matches, the
            // caller gets whatever DbUtil.GetIntBySql returns.
            string sql = string.Format("select sysSortId from " + tableName + " where itemId={0} and sysId={1}", itemId, sysId);
            return DbUtil.GetIntBySql(sql);
        }

        /// <summary>
        /// The overloads chain together. With no count, the result is every non-deleted template of
        /// the shop, ordered by name.
        /// </summary>
        public DataTable GetTmpByShopId(int shopId)
        {
            return GetTmpByShopId(shopId, string.Empty);
        }

        public DataTable GetTmpByShopIdAndTmpName(int shopId, string tmpName)
        {
            // Lists the shop's non-deleted templates. A non-empty name filters by substring after
            // quotes are doubled and DbUtil.OerateSpecialChar has processed the text.
            string sql = "select id,name from mb_item where del=0 and shopId=" + shopId;
            if (!string.IsNullOrEmpty(tmpName))
            {
                tmpName = tmpName.Replace("'", "''");
                sql += " and name like '%" + DbUtil.OerateSpecialChar(tmpName) + "%'";
            }
            return DbUtil.FindDtBySql(sql);
        }

        public DataTable GetTmpByShopId(int shopId, string topConut)
        {
            return GetTmpByShopId(shopId, topConut, 0);
        }

        /// <summary>
        /// With topConut empty, returns all templates ordered by name and ignores tmpId. Otherwise,
        /// takes the first topConut templates, sorts that subset by name in memory, and puts
        /// template tmpId at row 0 when it exists but is not in the subset.
        /// </summary>
        public DataTable GetTmpByShopId(int shopId, string topConut, int tmpId)
        {
            DataTable dt = new DataTable();
            DataTable dtTopTemplates = new DataTable();
            if (string.IsNullOrEmpty(topConut))
            {
                dt = DbUtil.FindDtBySql("select id,name from mb_item where del=0 and shopId={0} order by name", new object[] { shopId });
                return dt;
            }

            // The query has no ORDER BY, so the subset is chosen before the name sort is applied
            // in the DataView below.
            dtTopTemplates = DbUtil.FindDtBySql(string.Format("select top({1}) id,name from mb_item where del=0 and shopId={0}", shopId, DataConvert.ToInt(topConut)));
            DataView sortedView = dtTopTemplates.DefaultView;
            sortedView.Sort = "name asc";
            dt = sortedView.ToTable();

            // Checks whether tmpId is already among the rows. For example, if the top 10 templates
            // do not include template 57 and template 57 exists, its id and name are inserted as
            // the first row. A tmpId with no mb_item row adds nothing.
            DataRow[] dsArray = dt.Select("id='" + tmpId + "'");
            if (dsArray.Length == 0)
            {
                Entity tmpEntity = new Entity("mb_item").GetFirstByWhere("id={0}", new object[] { tmpId }, new string[] { "id", "name" });
                if (tmpEntity != null)
                {
                    DataRow drow = dt.NewRow();
                    drow["name"] = tmpEntity.GetString("name");
                    drow["id"] = tmpId;
                    dt.Rows.InsertAt(drow, 0);
                    dt.AcceptChanges();
                }
            }
            return dt;
        }

        /// <summary>
        /// 根据平台编号获取常用分类列表
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DataTable GetCommonSorts(int sysId)
        {
            // The ORDER BY travels inside the where text, so rows come back sorted by name.
            return new Entity("sp_sysSortLog").FindDtByWhere(string.Format("sysId={0} order by name", sysId));
        }

        /// <summary>
        /// 添加商品详情
        /// </summary>
        /// <param name="isTmp">是否模板</param>
        /// <param name="itemId">商品编号</param>
        /// <param name="entity">本地事物对象</param>
        /// <param name="content">详情内容</param>
        public void InsertContent(bool isTmp, int itemId, Entity entity, string content)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_itemContent";
            }
            else
            {
                tableName = "sp_itemContent";
            }

            // The new content row is created with the passed entity's DbHelper, so it is written
            // through the same helper as that entity. The entity supplies nothing else.
            Entity spItemContent = new Entity(tableName, entity.DbHelper);
            spItemContent["itemId"] = itemId;
            spItemContent["content"] = content;
            spItemContent["modifyDate"] = DateTime.Now;
            spItemContent.Insert();
        }

        /// <summary>
        /// 更新详情字段
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="isTmp">是否模板</param>
        /// <param name="entity">本地事物对象</param>
        /// <param name="content">详情内容</param>
        public void UpdateContent(IDbHelper dbHelper, bool isTmp, Entity entity, string content)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_itemContent";
            }
            else
            {
                tableName = "sp_itemContent";
            }
            // Updates or inserts by the item id taken from entity. An existing content row gets
            // the new content and modifyDate; otherwise a new row is inserted. Both go through
            // dbHelper.
            Entity spItemContent = new Entity(tableName, dbHelper).GetFirstByWhere("itemId=" + entity.GetInt("id"));
            if (spItemContent == null)
            {
                spItemContent = new Entity(tableName, dbHelper);
                spItemContent["content"] = content;
                spItemContent["modifyDate"] = DateTime.Now;
                spItemContent["itemId"] = entity.GetInt("id");
                spItemContent.Insert();
            }
            else
            {
                spItemContent["content"] = content;
                spItemContent["modifyDate"] = DateTime.Now;
                spItemContent.UpdateByKey();
            }
        }

        /// <summary>
        /// 删除上架/下架/删除商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemId"></param>
        /// <param name="ListOperation"></param>
        public void DelItemOperation(IDbHelper dbHelper, int itemId, ListOperationEnum ListOperation)
        {
            // Clears a queued operation once it has been handled. The item's operateTypes and
            // state are adjusted through the private overload, and then that type's
            // sp_listOperation records are deleted, except for Add records, which stay.
            Entity sp_item = new Entity("sp_item", dbHelper).FindByKey(itemId);
            if (sp_item != null)
            {
                DelItemOperation(dbHelper, sp_item, (int)ListOperation);
            }
            if (ListOperation != ListOperationEnum.Add)
            {
                new Entity("sp_listOperation", dbHelper).DeleteByWhere("itemId=" + itemId + " and operationType=" + (int)ListOperation);
            }
        }

        /// <summary>
        /// 删除上架/下架/删除商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemId"></param>
        /// <param name="dataOpeType"></param>
        public void DelItemOperation(IDbHelper dbHelper, int itemId, DataOpeType dataOpeType)
        {
            // Delegates using the operation code carried by dataOpeType.
            DelItemOperation(dbHelper, itemId, dataOpeType.Code);
        }

        /// <summary>
        /// 删除上架/下架/删除商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemId"></param>
        /// <param name="dataOpeCode"></param>
        public void DelItemOperation(IDbHelper dbHelper, int itemId, string dataOpeCode)
        {
            // CancelLast is the no-match marker. Any code other than the five listed leaves it in
            // place, and the method then does nothing.
            ListOperationEnum listOpeType = ListOperationEnum.CancelLast;
            switch (dataOpeCode)
            {
                case "product_enlist":
                    listOpeType = ListOperationEnum.Enlist;
                    break;
                case "product_delist":
                    listOpeType = ListOperationEnum.Delist;
                    break;
                case "product_add":
                    listOpeType = ListOperationEnum.Add;
                    break;
                case "product_update":
                    listOpeType = ListOperationEnum.Update;
                    break;
                case "product_delete":
                    listOpeType = ListOperationEnum.Delete;
                    break;
                default:
                    break;
            }
            if (listOpeType != ListOperationEnum.CancelLast)
            {
                DelItemOperation(dbHelper, itemId, listOpeType);
            }
        }

        /// <summary>
        /// Removes the operation's number from the pipe-separated operateTypes, so "1|3|5" without
        /// 3 becomes "1|5", and an empty field stays as it is. For a Delete whose del value is
        /// neither 1 nor 2, nothing is saved, so the edited operateTypes stays only in memory.
        /// </summary>
        private void DelItemOperation(IDbHelper dbHelper, Entity sp_item, int operateTypes)
        {
            if (sp_item.GetString("operateTypes").Trim() != string.Empty)
            {
                string[] operateTypesArr = ((string)sp_item["operateTypes"]).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                operateTypesArr = Array.FindAll<string>(operateTypesArr,
                    delegate(string type)
                    {
                        return type != operateTypes.ToString();
                    });
                sp_item["operateTypes"] = string.Join("|", operateTypesArr);
            }
            if (operateTypes == (int)ListOperationEnum.Delete)
            {
                //update delete state
                if (sp_item.GetInt("del") == 1)
                {
                    sp_item["del"] = 1;
                    sp_item["modifyDate"] = DateTime.Now;
                    sp_item.UpdateByKey();
                }
                else if (sp_item.GetInt("del") == 2)
                {
                    // del = 2 removes the item for good. Its queue records, sell properties,
                    // properties, content, category links and shop-category links are deleted
                    // before the sp_item row itself, all through dbHelper with the id passed as
                    // the {0} parameter.
                    int id = sp_item.GetInt("id");
                    string delSql = "delete from sp_listOperation where itemId={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                    delSql = "delete from sp_sellProperty where itemId={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                    delSql = "delete from sp_property where itemId={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                    delSql = "delete from sp_itemContent where itemId={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                    delSql = "delete from sp_sysSort where itemId={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                    delSql = "delete from sp_shopSort where itemId={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                    delSql = "delete from sp_item where id={0}";
                    DbUtil.GetObjectBySql(dbHelper, delSql, new object[] { id });
                }
            }
            else
            {
                //update 'addtotmp','delist' or 'enlist'
                if (operateTypes == (int)ListOperationEnum.Add)
                {

                    sp_item["state"] = 2;//默认商品为下架状态
                    sp_item["modifyDate"] = DateTime.Now;
                    sp_item.UpdateByKey();
                }
                else
                {
                    // Operations other than Add and Delete only refresh modifyDate and save the
                    // trimmed operateTypes.
                    sp_item["modifyDate"] = DateTime.Now;
                    sp_item.UpdateByKey();
                }
            }
        }

        /// <summary>
        /// 记录商品的操作
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="listOperationEnum"></param>
        public void SaveItemOperation(IDbHelper dbHelper, int itemId, ListOperationEnum listOperationEnum)
        {
            // Records an operation for an sp_item given by id. An id with no row is ignored.
            Entity sp_item = new Entity("sp_item", dbHelper).FindByKey(itemId);
            if (sp_item != null)
            {
                SaveItemOperation(dbHelper, sp_item, listOperationEnum);
            }
        }

        /// <summary>
        /// 记录Amazon商品的操作
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="listOperationEnum"></param>
        public void SaveAmazonItemOperation(IDbHelper dbHelper, int itemId, ListOperationEnum listOperationEnum,string dataPart)
        {
            // Same as SaveItemOperation but also carries dataPart, which only the update path
            // uses.
            Entity sp_item = new Entity("sp_item", dbHelper).FindByKey(itemId);
            if (sp_item != null)
            {
                SaveAmazonItemOperation(dbHelper, sp_item, listOperationEnum, dataPart);
            }
        }

        /// <summary>
        /// 记录QQ网购商品的操作
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="listOperationEnum"></param>
        public void SaveObdeVioOperation(IDbHelper dbHelper, int itemId, ListOperationEnum listOperationEnum)
        {
            // Reads the row from qq_item rather than sp_item and passes it to the ObdeVio
            // handlers. A missing row is ignored.
            Entity sp_item = new Entity("qq_item", dbHelper).FindByKey(itemId);
            if (sp_item != null)
            {
                SaveObdeVioItemOperation(dbHelper, sp_item, listOperationEnum);
            }
        }

        /// <summary>
        /// Save item operate
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        public void SaveItemOperation(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            if (sp_item != null)
            {
                ListOperationEnum curListOperationEnum = listOperationEnum;
                // Enlist and Delist share one handler, while Add, Update and Delete each have
                // their own. Any other value does nothing.
                switch (curListOperationEnum)
                {
                    case ListOperationEnum.Enlist:
                    case ListOperationEnum.Delist:
                        SaveItemEnlist(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Add:
                        SaveItemAdd(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Update:
                        SaveItemUpdate(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Delete:
                        SaveItemDelete(dbHelper, sp_item, listOperationEnum);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Save Amazon item operate
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        public void SaveAmazonItemOperation(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum, string dataPart)
        {
            // Differs from SaveItemOperation only for Update, which goes to SaveAmazonItemUpdate
            // with dataPart. The other operations use the shared sp_item handlers.
            if (sp_item != null)
            {
                ListOperationEnum curListOperationEnum = listOperationEnum;
                switch (curListOperationEnum)
                {
                    case ListOperationEnum.Enlist:
                    case ListOperationEnum.Delist:
                        SaveItemEnlist(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Add:
                        SaveItemAdd(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Update:
                        SaveAmazonItemUpdate(dbHelper, sp_item, listOperationEnum, dataPart);
                        break;
                    case ListOperationEnum.Delete:
                        SaveItemDelete(dbHelper, sp_item, listOperationEnum);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Save ObdeVio item operate
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        public void SaveObdeVioItemOperation(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // In this variant, every handler also filters sp_listOperation records and upload
            // tasks by the item's shopid, and writes new queue rows through
            // InserQQBuytListOperation, except for enlist and delist, which use the shared
            // DoDelist.
            if (sp_item != null)
            {
                ListOperationEnum curListOperationEnum = listOperationEnum;
                switch (curListOperationEnum)
                {
                    case ListOperationEnum.Enlist:
                    case ListOperationEnum.Delist:
                        SaveObdeVioItemEnlist(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Add:
                        SaveObdeVioItemAdd(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Update:
                        SaveObdeVioItemUpdate(dbHelper, sp_item, listOperationEnum);
                        break;
                    case ListOperationEnum.Delete:
                        SaveObdeVioItemDelete(dbHelper, sp_item, listOperationEnum);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 保存上下架商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveObdeVioItemEnlist(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // Sets the sale state string of every qq_itemStock row of the item and saves each row
            // at once, before DoDelist decides what happens to the queue records.
            IList<Entity> qqItemSkuList = new Entity("qq_itemStock").FindByWhere("itemId = {0}", new object[] { sp_item.GetInt("id") });
            if (qqItemSkuList != null && qqItemSkuList.Count > 0)
            {
                foreach (Entity skuEntity in qqItemSkuList)
                {
                    //"STOCK_STATE_SELLING"-available for sale,"STOCK_STATE_INSTOCK"-unavailable for sale  
                    if (listOperationEnum == ListOperationEnum.Enlist)
                    {
                        skuEntity["stockSaleState"] = "STOCK_STATE_SELLING";
                    }
                    else if (listOperationEnum == ListOperationEnum.Delist)
                    {
                        skuEntity["stockSaleState"] = "STOCK_STATE_INSTOCK";
                    }
                    skuEntity["modifytime"] = DateTime.Now;
                    skuEntity.UpdateByKey();
                }
            }
            // The queue handling is shared with the sp_item path.
            DoDelist(dbHelper, sp_item, listOperationEnum);

        }


        /// <summary>
        /// 保存上下架商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveItemEnlist(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            string nowOnSell = null;
            string timelyOnSell = null;
            string stockOnSell = null;
            // Reads the platform's on-sell options from sys_sysEnumItem rows with enumTypeCode
            // 'sjsj' for the item's sysId. Each row is classed by the words in its name: "立刻" or
            // "立即", "设定" or "定时", or "仓库". A later row of the same class overwrites an earlier
            // one.
            IList<Entity> lstTaobaoOnSell = new Entity("sys_sysEnumItem").FindByWhere("enumTypeCode='sjsj' and sysId={0}", new object[] { sp_item.GetInt("sysId") });

            foreach (Entity e in lstTaobaoOnSell)
            {
                if (e.GetString("enumItemName").Trim().Contains("立刻") || e.GetString("enumItemName").Trim().Contains("立即"))
                {
                    nowOnSell = e.GetString("value").Trim();
                }
                else if (e.GetString("enumItemName").Trim().Contains("设定") || e.GetString("enumItemName").Trim().Contains("定时"))
                {
                    timelyOnSell = e.GetString("value").Trim();
                }
                else if (e.GetString("enumItemName").Trim().Contains("仓库"))
                {
                    stockOnSell = e.GetString("value").Trim();

                }
            }

            // Enlist sets onSell to the immediate option and state to 1, and anything else sets
            // the warehouse option and state 0. If no enum row of the needed class exists, onSell
            // becomes null. DoDelist saves these fields.
            if (listOperationEnum == ListOperationEnum.Enlist)
            {
                sp_item["onSell"] = nowOnSell;
                sp_item["state"] = 1;
            }
            else
            {
                sp_item["onSell"] = stockOnSell;
                sp_item["state"] = 0;
            }
            DoDelist(dbHelper, sp_item, listOperationEnum);

        }


        /// <summary>
        /// Records an enlist or a delist against its opposite. If no opposite record is queued, an
        /// existing record of the same type is reset or a new one is added. If an opposite record
        /// is queued and the user has an upload task for it in Ready, UpSuccess, UpFail or Insert
        /// state, the same reset-or-add happens. Otherwise the two cancel out: the opposite type is
        /// removed from operateTypes, its record is deleted, and no new record is made.
        /// </summary>
        private void DoDelist(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            string itemId = sp_item.GetString("id");
            string onSellOperationType = string.Empty;
            if (listOperationEnum == ListOperationEnum.Enlist)
            {
                // The opposite of Enlist is Delist, and the opposite of any other operation is
                // Enlist.
                onSellOperationType = ((int)ListOperationEnum.Delist).ToString();
            }
            else
            {
                onSellOperationType = ((int)ListOperationEnum.Enlist).ToString();
            }
            string selectWhere = "itemId=" + itemId + " and operationType=" + onSellOperationType;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation == null)
            {
                selectWhere = "itemId=" + itemId + " and operationType=" + (int)listOperationEnum;
                Entity lastSp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                if (lastSp_listOperation != null)
                {
                    // A same-type record that is not yet uploaded may already be in one of the
                    // current user's Ready tasks. Saving then throws instead of resetting the
                    // record, and the item fields stay unsaved.
                    if (lastSp_listOperation.GetInt("isUpload") == 0)
                    {
                        string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                        int lastOperateId = lastSp_listOperation.GetInt("id");
                        // Upload tasks are matched by operation code, queue record id, del = 0,
                        // the logged-in user's trimmed name and upload state.
                        selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3}"
                            , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready);
                        Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                        if (uploadTaskEntity != null)
                        {
                            throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                        }
                    }
                    // Resets the existing record to not uploaded with no failure message, then
                    // saves the item fields the caller set.
                    this.UpdateListOperation(lastSp_listOperation);
                    sp_item.UpdateByKey();
                }
                else
                {
                    // With no record of either type, AddItemOperation records Add instead of the
                    // requested operation when the item is in state 2.
                    this.AddItemOperation(sp_item, listOperationEnum, dbHelper);
                }
            }
            else
            {
                int onSellOpeId = sp_listOperation.GetInt("id");
                string onSellDataOpeCode = ListOperationGetter.GetListOperationCode(onSellOperationType);
                selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and (uploadState={3} or uploadState={4} or uploadState={5} or uploadState={6})"
                    , onSellDataOpeCode, onSellOpeId, LoginOnLine.CurLoginUser.UserName.Trim()
                    , (int)UploadStateEnum.Ready, (int)UploadStateEnum.UpSuccess, (int)UploadStateEnum.UpFail, (int)UploadStateEnum.Insert);
                Entity uploadTaskOnSellEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskOnSellEntity != null)
                {
                    selectWhere = "itemId=" + itemId + " and operationType=" + (int)listOperationEnum;
                    Entity lastSp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                    if (lastSp_listOperation != null)
                    {
                        if (lastSp_listOperation.GetInt("isUpload") == 0)
                        {
                            string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                            int lastOperateId = lastSp_listOperation.GetInt("id");
                            selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3}"
                                , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready);
                            Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                            if (uploadTaskEntity != null)
                            {
                                throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                            }
                        }
                        this.UpdateListOperation(lastSp_listOperation);
                        sp_item.UpdateByKey();
                    }
                    else
                    {
                        this.AddItemOperation(sp_item, listOperationEnum, dbHelper);
                    }
                }
                else
                {
                    // On cancel, the opposite type is removed from operateTypes, so "2|3" becomes
                    // "2" when 3 is the opposite's number. The item is then saved and the opposite
                    // record deleted.
                    if (sp_item.GetString("operateTypes").Trim() != string.Empty)
                    {
                        string[] operateTypesArr = ((string)sp_item["operateTypes"]).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        operateTypesArr = Array.FindAll<string>(operateTypesArr,
                            delegate(string type)
                            {
                                return type != onSellOperationType;
                            });
                        sp_item["operateTypes"] = string.Join("|", operateTypesArr);
                    }
                    sp_item.UpdateByKey();
                    sp_listOperation.DeleteByKey();
                }
            }
        }

        /// <summary>
        /// 保存添加商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveItemAdd(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // If an Add record is already queued, the item gets Add in operateTypes. A Ready or
            // Computer upload task of the user for that record hands the call to SaveItemUpdate as
            // an update; with no such task, the record is reset for another upload. Without an Add
            // record, AddItemOperation inserts one.
            string itemId = sp_item.GetString("id");
            string selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Add;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                sp_item.UpdateByKey();
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and (uploadState={3} or uploadState={4})";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim()
                    , (int)UploadStateEnum.Ready, (int)UploadStateEnum.Computer);
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity == null)
                {
                    UpdateListOperation(sp_listOperation);

                }
                else
                {
                    SaveItemUpdate(dbHelper, sp_item, ListOperationEnum.Update);
                }
            }
            else
            {
                this.AddItemOperation(sp_item, listOperationEnum, dbHelper);
            }

        }

        /// <summary>
        /// 保存QQ购物添加商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveObdeVioItemAdd(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // Add is written to operateTypes and saved before the queue is checked, so it is set
            // even when a new record is inserted. Every lookup also filters by shopid.
            string itemId = sp_item.GetString("id");
            int iShopId = sp_item.GetInt("shopid");
            sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
            sp_item.UpdateByKey();
            string selectWhere = "itemId=" + itemId + " and shopid=" + iShopId + " and operationType=" + (int)ListOperationEnum.Add;

            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and (uploadState={3} or uploadState={4}) and shopid={5}";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim()
                    , (int)UploadStateEnum.Ready, (int)UploadStateEnum.Computer, iShopId);
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity == null)
                {
                    UpdateListOperation(sp_listOperation);
                }
                else
                {
                    SaveObdeVioItemUpdate(dbHelper, sp_item, ListOperationEnum.Update);

                }
            }
            else
            {
                InserQQBuytListOperation(dbHelper, sp_item, listOperationEnum);
            }

        }

        /// <summary>
        /// 保存删除商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveItemDelete(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // An item with a queued Add record is handled first. With no upload task for that Add,
            // Add is stripped from operateTypes, the Add record is deleted, and the method returns
            // without queuing a Delete. A task in Computer, UpFail, UpSuccess or Insert state is
            // deleted as well, and the method goes on to queue a Delete. A Ready task throws. A
            // task in any other state changes nothing here, and the method also goes on to queue a
            // Delete.
            string itemId = sp_item.GetString("id");
            string selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Add;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}'";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim());
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity != null)
                {
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(uploadTaskEntity.GetInt("uploadState"));
                    switch (uploadState)
                    {
                        case UploadStateEnum.Computer:
                        case UploadStateEnum.UpFail:
                        case UploadStateEnum.UpSuccess:
                        case UploadStateEnum.Insert:
                            uploadTaskEntity.DeleteByKey();
                            if (sp_item.GetString("operateTypes").Trim() != string.Empty)
                            {
                                int operateTypes = (int)ListOperationEnum.Add;
                                string[] operateTypesArr = ((string)sp_item["operateTypes"]).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                operateTypesArr = Array.FindAll<string>(operateTypesArr,
                                    delegate(string type)
                                    {
                                        return type != operateTypes.ToString();
                                    });
                                sp_item["operateTypes"] = string.Join("|", operateTypesArr);
                            }
                            sp_item.UpdateByKey();
                            sp_listOperation.DeleteByKey();
                            break;
                        case UploadStateEnum.Ready:
                            throw new Exception("当前商品正在上传，请稍后再删除");
                        default:
                            break;
                    }
                }
                else
                {
                    if (sp_item.GetString("operateTypes").Trim() != string.Empty)
                    {
                        int operateTypes = (int)ListOperationEnum.Add;
                        string[] operateTypesArr = ((string)sp_item["operateTypes"]).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        operateTypesArr = Array.FindAll<string>(operateTypesArr,
                            delegate(string type)
                            {
                                return type != operateTypes.ToString();
                            });
                        sp_item["operateTypes"] = string.Join("|", operateTypesArr);
                    }
                    sp_item.UpdateByKey();
                    sp_listOperation.DeleteByKey();
                    return;
                }
            }
            // Without a Delete record, the item gets Delete in operateTypes and a new record is
            // inserted. With an existing Delete record, the item is saved and the record reset,
            // unless the record is not yet uploaded and a Ready task of this user covers it, which
            // throws.
            selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Delete;
            sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation == null)
            {
                sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                sp_item.UpdateByKey();
                InsertListOperation(dbHelper, sp_item, listOperationEnum);
                // The task is matched by uploadEntityId alone, with no user or operation filter,
                // and the first match gets uploadState 2.
                Entity uploadTask = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere("uploadEntityId = {0}",new object[] { itemId });
                if (uploadTask != null)
                {
                    uploadTask["uploadState"] = 2;
                    uploadTask["modifyTime"] = DateTime.Now;
                    uploadTask.UpdateByKey();
                }
            }
            else
            {
                if (sp_listOperation.GetInt("isUpload") == 0)
                {
                    string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                    int lastOperateId = sp_listOperation.GetInt("id");
                    selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3}"
                        , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready);
                    Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                    if (uploadTaskEntity != null)
                    {
                        throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                    }
                }
                sp_item.UpdateByKey();
                UpdateListOperation(sp_listOperation);
            }
        }

        /// <summary>
        /// 保存QQ购物删除商品记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveObdeVioItemDelete(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // Works like SaveItemDelete, with shopid added to every filter and the record inserted
            // through InserQQBuytListOperation. When a Delete record already exists, that record
            // is reset but the item is not saved.
            string itemId = sp_item.GetString("id");
            int iShopId = sp_item.GetInt("shopid");
            string selectWhere = "itemId=" + itemId + " and  shopid=" + iShopId + " and operationType=" + (int)ListOperationEnum.Add;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and shopid={3}";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), iShopId);
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity != null)
                {
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(uploadTaskEntity.GetInt("uploadState"));
                    switch (uploadState)
                    {
                        case UploadStateEnum.Computer:
                        case UploadStateEnum.UpFail:
                        case UploadStateEnum.UpSuccess:
                        case UploadStateEnum.Insert:
                            uploadTaskEntity.DeleteByKey();
                            if (sp_item.GetString("operateTypes").Trim() != string.Empty)
                            {
                                int operateTypes = (int)ListOperationEnum.Add;
                                string[] operateTypesArr = ((string)sp_item["operateTypes"]).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                operateTypesArr = Array.FindAll<string>(operateTypesArr,
                                    delegate(string type)
                                    {
                                        return type != operateTypes.ToString();
                                    });
                                sp_item["operateTypes"] = string.Join("|", operateTypesArr);
                            }
                            sp_item.UpdateByKey();
                            sp_listOperation.DeleteByKey();
                            break;
                        case UploadStateEnum.Ready:
                            throw new Exception("当前商品正在上传，请稍后再删除");
                        default:
                            break;
                    }
                }
                else
                {
                    if (sp_item.GetString("operateTypes").Trim() != string.Empty)
                    {
                        int operateTypes = (int)ListOperationEnum.Add;
                        string[] operateTypesArr = ((string)sp_item["operateTypes"]).Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        operateTypesArr = Array.FindAll<string>(operateTypesArr,
                            delegate(string type)
                            {
                                return type != operateTypes.ToString();
                            });
                        sp_item["operateTypes"] = string.Join("|", operateTypesArr);
                    }
                    sp_item.UpdateByKey();
                    sp_listOperation.DeleteByKey();
                    return;
                }
            }
            selectWhere = "itemId=" + itemId + " and shopid=" + iShopId + " and operationType=" + (int)ListOperationEnum.Delete;
            sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation == null)
            {
                sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                sp_item.UpdateByKey();
                InserQQBuytListOperation(dbHelper, sp_item, listOperationEnum);

                Entity uploadTask = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere("uploadEntityId = {0} and shopid={1}", new object[] { itemId, iShopId });
                if (uploadTask != null)
                {
                    uploadTask["uploadState"] = 2;
                    uploadTask["modifyTime"] = DateTime.Now;
                    uploadTask.UpdateByKey();
                }
            }
            else
            {
                if (sp_listOperation.GetInt("isUpload") == 0)
                {
                    string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                    int lastOperateId = sp_listOperation.GetInt("id");
                    selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3} and shopid={4}"
                        , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready, iShopId);
                    Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                    if (uploadTaskEntity != null)
                    {
                        throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                    }
                }
                UpdateListOperation(sp_listOperation);
            }

        }

        /// <summary>
        /// 保存商品修改记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveItemUpdate(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // If an Add record is queued, the update is folded into it. The Add record is reset
            // when there is no upload task or the task is UpSuccess, UpFail or Insert. A Ready
            // task throws.
            string itemId = sp_item.GetString("id");
            string selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Add;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}'";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim());
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity == null)
                {
                    UpdateListOperation(sp_listOperation);
                }
                else
                {
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(uploadTaskEntity.GetInt("uploadState"));
                    switch (uploadState)
                    {
                        case UploadStateEnum.UpSuccess:
                        case UploadStateEnum.UpFail:
                        case UploadStateEnum.Insert:
                            UpdateListOperation(sp_listOperation);
                            break;
                        case UploadStateEnum.Ready:
                            throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                        // With a Computer task, Update is added to operateTypes and a separate
                        // Update record is inserted next to the Add record.
                        case UploadStateEnum.Computer:
                            sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                            sp_item.UpdateByKey();
                            InsertListOperation(dbHelper, sp_item, listOperationEnum);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Without an Add record, an item that has a queued Delete record only has its
                // fields saved, and no Update is queued.
                selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Delete;
                sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                if (sp_listOperation == null)
                {
                    // Update is written into operateTypes and saved before the record lookup, so
                    // it is set whether an existing Update record is reset or a new one is added.
                    sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                    string operationTypeValue = ((int)listOperationEnum).ToString();
                    selectWhere = "itemId=" + itemId + " and operationType=" + operationTypeValue;
                    sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                    if (sp_listOperation != null)
                    {
                        if (sp_listOperation.GetInt("isUpload") == 0)
                        {
                            string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                            int lastOperateId = sp_listOperation.GetInt("id");
                            selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3}"
                                , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready);
                            Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                            if (uploadTaskEntity != null)
                            {
                                throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                            }
                        }
                        UpdateListOperation(sp_listOperation);
                    }
                    else
                    {
                        this.AddItemOperation(sp_item, listOperationEnum, dbHelper);
                    }
                }
                else
                {
                    sp_item.UpdateByKey();
                }
            }
        }

        /// <summary>
        /// Inserts a queue record for the item. If the passed entity has state 0, it is reloaded by
        /// key and the stored state is used; if the row no longer exists, nothing is written. A
        /// stored state of 2 records Add whatever operation was requested, so an update of an item
        /// in state 2 is queued as an add.
        /// </summary>
        private void AddItemOperation(Entity sp_item, ListOperationEnum listOperationEnum, IDbHelper dbHelper)
        {
            int state = sp_item.GetInt("state");
            if (state == 0)
            {
                sp_item = sp_item.FindByKey();
                if (sp_item == null)
                {
                    return;
                }
                state = sp_item.GetInt("state");
            }
            if (state == 2)
            {
                listOperationEnum = ListOperationEnum.Add;
            }

            sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
            sp_item.UpdateByKey();
            InsertListOperation(dbHelper, sp_item, listOperationEnum);
        }
        /// <summary>
        /// 保存Amazon商品修改记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveAmazonItemUpdate(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum, string dataPart)
        {
            // Follows SaveItemUpdate, but the queue records carry dataPart: a reset merges the new
            // parts into the stored list, and an insert stores them as given. When there is no Add
            // record but a Delete record exists, the method does nothing, not even saving the
            // item.
            string itemId = sp_item.GetString("id");
            string selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Add;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}'";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim());
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity == null)
                {
                    UpdateAmazonListOperation(dbHelper, sp_listOperation, dataPart);
                }
                else
                {
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(uploadTaskEntity.GetInt("uploadState"));
                    switch (uploadState)
                    {
                        case UploadStateEnum.UpSuccess:
                        case UploadStateEnum.UpFail:
                        case UploadStateEnum.Insert:
                            UpdateAmazonListOperation(dbHelper, sp_listOperation, dataPart);
                            break;
                        case UploadStateEnum.Ready:
                            throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                        case UploadStateEnum.Computer:
                            sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                            sp_item.UpdateByKey();
                            InsertAmazonListOperation(dbHelper, sp_item, listOperationEnum, dataPart);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                selectWhere = "itemId=" + itemId + " and operationType=" + (int)ListOperationEnum.Delete;
                sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                if (sp_listOperation == null)
                {
                    sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                    string operationTypeValue = ((int)listOperationEnum).ToString();
                    selectWhere = "itemId=" + itemId + " and operationType=" + operationTypeValue;
                    sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                    if (sp_listOperation != null)
                    {
                        if (sp_listOperation.GetInt("isUpload") == 0)
                        {
                            string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                            int lastOperateId = sp_listOperation.GetInt("id");
                            selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3}"
                                , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready);
                            Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                            if (uploadTaskEntity != null)
                            {
                                throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                            }
                        }
                        UpdateAmazonListOperation(dbHelper, sp_listOperation, dataPart);
                    }
                    else
                    {
                        AddAmazonOperation(sp_item, listOperationEnum, dbHelper, dataPart);
                    }
                }
            }
        }

        /// <summary>
        /// Same as AddItemOperation, except that it inserts through InsertAmazonListOperation so
        /// the record stores dataPart.
        /// </summary>
        private void AddAmazonOperation(Entity sp_item, ListOperationEnum listOperationEnum, IDbHelper dbHelper, string dataPart)
        {
            int state = sp_item.GetInt("state");
            if (state == 0)
            {
                sp_item = sp_item.FindByKey();
                if (sp_item == null)
                {
                    return;
                }
                state = sp_item.GetInt("state");
            }
            if (state == 2)
            {
                listOperationEnum = ListOperationEnum.Add;
            }
            sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
            sp_item.UpdateByKey();
            InsertAmazonListOperation(dbHelper, sp_item, listOperationEnum, dataPart);
        }

        /// <summary>
        /// 保存QQ购物商品修改记录
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="sp_item"></param>
        /// <param name="listOperationEnum"></param>
        private void SaveObdeVioItemUpdate(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            // Works like SaveItemUpdate with shopid filters. The state-0 reload and the switch to
            // Add for state 2 are written inline rather than through AddItemOperation. When a
            // Delete record is queued, the method does nothing.
            string itemId = sp_item.GetString("id");
            int iShopId = sp_item.GetInt("shopid");
            string selectWhere = "itemId=" + itemId + " and shopid=" + iShopId + " and operationType=" + (int)ListOperationEnum.Add;
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
            if (sp_listOperation != null)
            {
                string dataOpeCode = ListOperationGetter.GetListOperationCode(ListOperationEnum.Add);
                int lastOperateId = sp_listOperation.GetInt("id");
                selectWhere = "dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and shopid={3}";
                selectWhere = string.Format(selectWhere
                    , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), iShopId);
                Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                if (uploadTaskEntity == null)
                {
                    UpdateListOperation(sp_listOperation);
                }
                else
                {
                    UploadStateEnum uploadState = UploadStateGetter.GetUploadState(uploadTaskEntity.GetInt("uploadState"));
                    switch (uploadState)
                    {
                        case UploadStateEnum.UpSuccess:
                        case UploadStateEnum.UpFail:
                        case UploadStateEnum.Insert:
                            UpdateListOperation(sp_listOperation);
                            break;
                        case UploadStateEnum.Ready:
                            throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                        case UploadStateEnum.Computer:
                            sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                            sp_item.UpdateByKey();
                            InserQQBuytListOperation(dbHelper, sp_item, listOperationEnum);
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                selectWhere = "itemId=" + itemId + " and shopid=" + iShopId + " and operationType=" + (int)ListOperationEnum.Delete;
                sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                if (sp_listOperation == null)
                {
                    sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                    int operationTypeValue = (int)listOperationEnum;
                    selectWhere = "itemId=" + itemId + " and operationType=" + operationTypeValue+ " and shopid=" + iShopId;
                    sp_listOperation = new Entity("sp_listOperation", dbHelper).GetFirstByWhere(selectWhere);
                    if (sp_listOperation != null)
                    {
                        if (sp_listOperation.GetInt("isUpload") == 0)
                        {
                            string dataOpeCode = ListOperationGetter.GetListOperationCode(listOperationEnum);
                            int lastOperateId = sp_listOperation.GetInt("id");
                            selectWhere = string.Format("dataOperateCode='{0}' and operateId={1} and del=0 and renrafenUserName='{2}' and uploadState={3} and shopid={4}"
                                , dataOpeCode, lastOperateId, LoginOnLine.CurLoginUser.UserName.Trim(), (int)UploadStateEnum.Ready, iShopId);
                            Entity uploadTaskEntity = new Entity("sys_uploadTaskDetail", dbHelper).GetFirstByWhere(selectWhere);
                            if (uploadTaskEntity != null)
                            {
                                throw new Exception("当前操作已有任务正在上传，请稍后再保存");
                            }
                        }
                        UpdateListOperation(sp_listOperation);
                    }
                    else
                    {
                        int state = sp_item.GetInt("state");
                        if (state == 0)
                        {
                            sp_item = sp_item.FindByKey();
                            if (sp_item == null)
                            {
                                return;
                            }
                            state = sp_item.GetInt("state");
                        }
                        if (state == 2)
                        {
                            listOperationEnum = ListOperationEnum.Add;
                        }
                        sp_item = SetItemOperateTypes(sp_item, listOperationEnum, dbHelper);
                        sp_item.UpdateByKey();
                        InserQQBuytListOperation(dbHelper, sp_item, listOperationEnum);
                    }
                }

            }

        }

        /// <summary>
        /// Adds the operation's number to the pipe-separated operateTypes unless it is already
        /// there: "1|3" with 5 becomes "1|3|5", with 3 it stays "1|3", and an empty field becomes
        /// "5". The entity is bound to dbHelper and saved, and the entity returned by UpdateByKey
        /// is what callers use from then on.
        /// </summary>
        private Entity SetItemOperateTypes(Entity sp_item, ListOperationEnum listOperationEnum, IDbHelper dbHelper)
        {
            string curOperationVal = ((int)listOperationEnum).ToString();
            if (string.IsNullOrEmpty(sp_item.GetString("operateTypes")))
            {
                sp_item["operateTypes"] = curOperationVal;
            }
            else
            {
                string[] operationsStr = ((string)sp_item["operateTypes"]).Split('|');
                bool hasOpeType = false;
                foreach (string val in operationsStr)
                {
                    if (val == curOperationVal)
                    {
                        hasOpeType = true;
                        break;
                    }
                }
                if (hasOpeType == false)
                {
                    sp_item["operateTypes"] += "|" + curOperationVal;
                }
            }
            // The table-name comparison ignores case through ToLower. Only sp_item gets modifyDate
            // and only qq_item gets modifytime; any other table gets no timestamp.
            if (sp_item.TableName.ToLower() == "sp_item")
            {
                sp_item["modifyDate"] = DateTime.Now;
            }
            else if (sp_item.TableName.ToLower() == "qq_item")
            {
                sp_item["modifytime"] = DateTime.Now;
            }
            
            sp_item.DbHelper = dbHelper;
            sp_item = sp_item.UpdateByKey();
            return sp_item;
        }

        /// <summary>
        /// Inserts a new queue record keyed to the item's id, shopId and onlineKey. operationType
        /// is the enum's number as text, isUpload is 0 and the failure message is null.
        /// </summary>
        public void InsertListOperation(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper);
            sp_listOperation["itemId"] = sp_item.GetInt("id");
            sp_listOperation["shopId"] = sp_item.GetString("shopId");
            sp_listOperation["onlineKey"] = sp_item.GetString("onlineKey");
            sp_listOperation["operationType"] = ((int)listOperationEnum).ToString();
            sp_listOperation["isUpload"] = 0;
            sp_listOperation["uploadFailMsg"] = null;
            sp_listOperation["modifyTime"] = DateTime.Now;
            sp_listOperation.Insert();
        }

        /// <summary>
        /// Same as InsertListOperation except that onlineKey comes from the item's skuid column.
        /// </summary>
        public void InserQQBuytListOperation(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum)
        {
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper);
            sp_listOperation["itemId"] = sp_item.GetInt("id");
            sp_listOperation["shopId"] = sp_item.GetString("shopId");
            sp_listOperation["onlineKey"] = sp_item.GetString("skuid");
            sp_listOperation["operationType"] = ((int)listOperationEnum).ToString();
            sp_listOperation["isUpload"] = 0;
            sp_listOperation["uploadFailMsg"] = null;
            sp_listOperation["modifyTime"] = DateTime.Now;
            sp_listOperation.Insert();
        }

        /// <summary>
        /// Puts an existing record back into the pending state: isUpload 0, failure message cleared
        /// and modifyTime refreshed. The operation type is left as it is, and the save goes through
        /// the helper the record was loaded with.
        /// </summary>
        public void UpdateListOperation(Entity sp_listOperation)
        {
            sp_listOperation["isUpload"] = 0;
            sp_listOperation["uploadFailMsg"] = null;
            sp_listOperation["modifyTime"] = DateTime.Now;
            sp_listOperation.UpdateByKey();
        }

        /// <summary>
        /// Same as InsertListOperation, with the dataPart text stored on the record as well.
        /// </summary>
        public void InsertAmazonListOperation(IDbHelper dbHelper, Entity sp_item, ListOperationEnum listOperationEnum, string dataPart)
        {
            Entity sp_listOperation = new Entity("sp_listOperation", dbHelper);
            sp_listOperation["itemId"] = sp_item.GetInt("id");
            sp_listOperation["shopId"] = sp_item.GetString("shopId");
            sp_listOperation["onlineKey"] = sp_item.GetString("onlineKey");
            sp_listOperation["operationType"] = ((int)listOperationEnum).ToString();
            sp_listOperation["isUpload"] = 0;
            sp_listOperation["uploadFailMsg"] = null;
            sp_listOperation["modifyTime"] = DateTime.Now;
            sp_listOperation["dataPart"] = dataPart;
            sp_listOperation.Insert();
        }
        /// <summary>
        /// Resets the record like UpdateListOperation and merges the comma-separated part names.
        /// Stored "price,stock" with incoming "stock,image" becomes "price,stock,image", because
        /// hasItem is true only for parts not already stored. An empty stored value is replaced by
        /// dataPart as given. A null dataPart with a non-empty stored value throws
        /// NullReferenceException at Split.
        /// </summary>
        public void UpdateAmazonListOperation(IDbHelper dbHelper, Entity sp_listOperation, string dataPart)
        {
            sp_listOperation["isUpload"] = 0;
            sp_listOperation["uploadFailMsg"] = null;

            var lastDataPart = sp_listOperation.GetString("dataPart");
            if (!string.IsNullOrEmpty(sp_listOperation.GetString("dataPart")))
            {
                string[] lastArr = sp_listOperation.GetString("dataPart").Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
                string[] curArr = dataPart.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                bool hasItem = true;
                foreach (var curItem in curArr)
                {
                    hasItem = true;
                    foreach (var lastItem in lastArr)
                    {
                        if (lastItem == curItem)
                        {
                            hasItem = false;
                            break;
                        }
                    }
                    if (hasItem)
                    {
                        lastDataPart += "," + curItem;
                    }
                }
                sp_listOperation["dataPart"] = lastDataPart;
            }
            else
            {
                sp_listOperation["dataPart"] = dataPart;
            }
            sp_listOperation["modifyTime"] = DateTime.Now;
            sp_listOperation.UpdateByKey();
        }

        /// <summary>
        /// Maps a category to another platform through sys_prdSortRel, using only rows with del =
        /// 0. It first takes one product sort group that the source category belongs to, then one
        /// category of the target sysId in that group. The target id is returned through
        /// targetSysSortId, and the method returns that category's sp_sysSortLog row for the target
        /// platform.
        /// </summary>
        public Entity GetEntSysSort(int sourceSysSortId, int targetSysId,out int targetSysSortId)
        {
            string sql2b = @"select top(1) prdsyssortId from sys_prdSortRel where prdsortId in
                                    (
                                        select top(1) prdsortId from sys_prdSortRel where prdsyssortid={0} and del=0
                                    )
                                    and del=0 and sysId={1}";
            // Neither top(1) subquery has an ORDER BY, so when several rows match, one of them is
            // taken.
            targetSysSortId = DataConvert.ToInt(DbUtil.GetStringBySql(sql2b, new object[] { sourceSysSortId, targetSysId }));
            return new Entity("sp_sysSortLog").GetFirstByWhere("sortId=" + targetSysSortId + " and sysId=" + targetSysId);
        }

        /// <summary>
        ///发票 保险 
        /// </summary>
        public Dictionary<string, string> GetDicFPAndBX()
        {
            // Links each general enum item of type 'ywfp' or 'ywbx' to its per-platform value
            // through sys_enumitemRel. Keys have the form "type-sysId-value" with each part
            // trimmed, such as "ywfp-2-1", and map to the platform's value. Two rows that give the
            // same key make Dictionary.Add throw an ArgumentException.
            string sql = "select e.enumTypeCode , e.value,s.sysId, s.value as sysValue from sys_enumItem as e , sys_enumitemRel as r,sys_sysEnumItem as s";
            sql += " where e.id = r.enumItemId and r.sysEnumItemId = s.id and (e.enumTypeCode = 'ywfp' or e.enumTypeCode = 'ywbx')";
            IList<EntityCustom> list = DbUtil.FindBySql(sql);
            Dictionary<string, string> dicFPAndBXReal = new Dictionary<string, string>();
            string dicKey = string.Empty;
            string dicVaue = string.Empty;
            foreach (EntityCustom item in list)
            {
                dicKey = item.GetString("enumTypeCode").Trim() + "-" + item.GetString("sysId").Trim() + "-" + item.GetString("value").Trim();
                dicVaue = item.GetString("sysValue").Trim();
                dicFPAndBXReal.Add(dicKey, dicVaue);
            }
            return dicFPAndBXReal;
        }


        /// <summary>
        /// 获取售后模板
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public DataTable GetAfterSaleTemplate(int shopId)
        {
           // Returns the keys and name of the shop's after-sale templates.
           string sql = "select keys,name from sys_ShopAfterSaleShip where shopId ="+shopId;
           DataTable dt= new EntityCustom().FindDtBySql(sql);
            return dt;
        }
        public DataTable GetShipTpl(int shopId)
        {
            var dtResult = new Entity("sys_shopShip").FindDtByWhere("shopId =" + shopId);
            return dtResult;
        }

        /// <summary>
        /// 获取上传错误信息
        /// </summary>
        /// <param name="prdId"></param>
        /// <returns></returns>
        public string GetUploadFailMsg(int prdId)
        {
            // Always reads sp_itemContent, never the template table. Unlike GetFalseReason, spaces
            // are trimmed as well as commas, so an empty message with reason "bad size" gives "bad
            // size" and two empty parts give an empty string. The result is null only when there
            // is no content row.
            Entity entity = new Entity("sp_itemContent").GetFirstByWhere("itemId=" + prdId);
            if (entity == null)
            {
                return null;
            }
            return (entity.GetString("uploadFailMsg").Trim() + "," + entity.GetString("faultReason").Trim()).Trim(new char[] { ' ', ',' });
        }
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="kcItemId"></param>
        /// <returns></returns>
        public int GetKcItemCount(int kcItemId)
        {
            // Counts sp_item rows with del = 0 that are linked to the given kcItemId.
            return new Entity("sp_item").GetCountByWhere("del=0 and kcItemId=" + kcItemId);
        }

        public IList<Entity> GetLstEntPictures(bool isTmp, int itemId)
        {
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_pictures";
            }
            else
            {
                tableName = "sp_pictures";
            }

            // Reads mb_pictures for templates or sp_pictures for items, ordered by picIndex.
            return new Entity(tableName).FindByWhere("itemId={0} order by picIndex", new object[]{ itemId });
        }

        public void UpdateFood(IDbHelper dbHelper, bool isTmp, Entity entity, int itemid)
        {
            // Links the entity to itemid and saves it through the entity's own helper. An id above
            // 0 means update; otherwise the row is inserted.
            entity["itemid"] = itemid;
            if (entity.GetInt("id") > 0)
                {                
                   entity.UpdateByKey(); 
                }
                else
                {
                    entity.Insert();
                }
            }

        /// <summary>
        /// 获取shop信息是集市还是商城
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public bool GetTaobaoShopType(int shopId)
        {
            // Reads the shop's isTmall flag as a boolean. A missing shop gives false.
            bool type = false;
            Entity shopEntity = new Entity("sys_shop").FindByKey(shopId);
            if (shopEntity != null)
            {
                type = DataConvert.ToBoolean(shopEntity["isTmall"]);
            }
            return type;
        }
        /// <summary>
        /// 根据分类编号获取分类和sampling(sys_sysSort中的keys)
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <returns></returns>
        public string GetSysSortKey(int sysSortId)
        {
            // Returns the category's keys text, or an empty string when the category row is
            // missing.
            string type = string.Empty;
            Entity sellEntity = new Entity("sys_sysSort").FindByKey(sysSortId);
            if (sellEntity != null)
            {
                type = DataConvert.ToString(sellEntity["keys"]);
            }
            return type;
        }

        public int GetSortIdByKeys(int keys,int sysId)
        {
            int sortId = 0;
            // keys is written as quoted text in the filter. Returns the id of the first matching
            // category for the platform, or 0.
            DataTable dt = new Entity("sys_sysSort").FindDtByWhere("keys ='"+keys+"' and sysId="+sysId);
            if (dt.Rows.Count > 0)
            {
                sortId = DataConvert.ToInt(dt.Rows[0]["id"]);
            }
            return sortId;
        }
    }


}
