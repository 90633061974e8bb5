/*
 * Maps a property of one category, given by its name and sample values, onto the properties and
 * property values of another category, whose rows arrive as DataTables. Lookups are tried in
 * order: exact or normalized name matches, user-supplied name relations held in a dictionary,
 * keyword tables that group alternate names under a key, and finally the sample values themselves.
 * Their hits are merged by id. The four lookup tables and the relation dictionary are given once
 * to the constructor and are only read afterwards, so one instance serves many calls. Matched rows
 * become Entity objects by copying every column of their table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DataUtil;
using System.Collections;
using Renrafen.CommonUtil;
using System.Text.RegularExpressions;
using NetShop.OperateUtil;

namespace MisaZo.OperateUtil.CommonService
{
    /// <summary>
    /// Keeps no state beyond the constructor arguments. Each public method that returns a list
    /// builds a new one and returns it empty, not null, when nothing matches.
    /// </summary>
    public class PropertyConvert
    {
        //属性遍历key子属性集合
        private DataTable _propertyChildNameDt;
        //属性，属性值名称遍历key集合
        private DataTable _propertyKeyNameDt;
        //属性值可变属性组合
        private DataTable _propertyValueKeyNameDt;
        //属性属性值可变属性遍历key子属性集合
        private DataTable _propertyValueChildNameDt;
        //第三方属性名称对应标准属性列表——关系集合Key属性名称，value标准属性名称列表
        private Dictionary<string, IList<string>> _userPropertyNameRelDic;

        /// <summary>
        /// The key-name, child-name and value lookup tables are read without a null check, so
        /// callers must pass tables with the columns named below: proKeyName and childName;
        /// keyName; id, proKeyName and valueKeyName; proValueKeyNameId and valueChildName. The
        /// relation dictionary may be null, in which case the relation lookup finds nothing.
        /// </summary>
        public PropertyConvert(DataTable _propertyChildNameDt, DataTable _propertyKeyNameDt, DataTable _propertyValueKeyNameDt, DataTable _propertyValueChildNameDt, Dictionary<string, IList<string>> _userPropertyNameRelDic)
        {
            this._propertyChildNameDt = _propertyChildNameDt;
            this._propertyKeyNameDt = _propertyKeyNameDt;
            this._propertyValueKeyNameDt = _propertyValueKeyNameDt;
            this._propertyValueChildNameDt = _propertyValueChildNameDt;
            this._userPropertyNameRelDic = _userPropertyNameRelDic;
        }

        /// <summary>
        /// 把平台类目属性转换成对方属性，返回在对方属性列表中匹配的属性集合
        /// </summary>
        public IList<Entity> ConvertPropertyToOtherSort(Entity curProperty, IList<string> proValueList, int otherSortId, int otherProParentId, string otherProParentValue, DataTable otherSortPropDt, DataTable otherSortProValueDt)
        {
            // A null property yields an empty list instead of an exception.
            if (curProperty == null)
            {
                return new List<Entity>();
            }
            IList<Entity> matchPropertyList = null;
            // A property at level 0 or 1 is compared only with root properties of the other
            // category (parentid 0, del 0). A deeper one first tries the children of
            // otherProParentId under the value otherProParentValue, then the roots, and last those
            // children again with loose matching. Each stage returns as soon as it yields
            // anything, and otherSortPropDt is used without a null check.
            DataRow[] otherPropRows = null;
            //匹配类型名称同类属性
            if (curProperty.GetInt("levels") <= 1)
            {
                otherPropRows = otherSortPropDt.Select("parentid=0 and del=0");//所有的根属性
                if (otherPropRows.Length > 0)
                {
                    // Passing true asks for a strict name match, so GetMatchRow stops before its
                    // other-value and keyword-splitting stages. The relation, keyword and
                    // value-based stages inside the helper still run.
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curProperty.GetString("name"), proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherPropRows, true);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
            }
            else
            {
                //优先匹配同类子类属性,类型名称也可能不相同
                otherPropRows = otherSortPropDt.Select("parentid=" + otherProParentId + " and parentPropertyValue='" + DbUtil.OerateSpecialChar(otherProParentValue ?? string.Empty) + "'");
                // otherPropRows keeps these child rows for the loose retry after the root attempt.
                // The filter reads, for example, parentid=12 and parentPropertyValue='红色', where
                // the value first goes through DbUtil.OerateSpecialChar and null counts as empty.
                if (otherPropRows.Length > 0)
                {
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curProperty.GetString("name"), proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherPropRows, true);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
                //匹配类型名称同类属性,同类根属性
                DataRow[] otherRootPropertys = otherSortPropDt.Select("parentid=0 and del=0");//所有的根属性
                // Fallback to the roots for a child property whose parent link found nothing.
                // Unlike the child query, this one also filters del=0.
                if (otherRootPropertys.Length > 0)
                {
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curProperty.GetString("name"), proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherRootPropertys, true);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
                //其它结构非正常属性(非根属性)
                if (otherPropRows.Length > 0)
                {
                    // Last resort: the same child rows with onlyEqual false, which lets
                    // GetMatchRow pick an other row or split the name into keywords.
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curProperty.GetString("name"), proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherPropRows, false);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
            }
            // Also reached when the level is 0 or 1 and no root matched, because root-level
            // properties get no loose pass.
            return new List<Entity>();
        }

        /// <summary>
        /// 属性值转换成属性
        /// </summary>
        public IList<Entity> ConvertPropertyValueToOtherProperty(string curPropertyValueName, Entity otherProperty, DataTable otherSortPropDt, DataTable otherSortProValueDt, out Entity defaultValueEntity)
        {
            // defaultValueEntity is set only when the matched value row carries isStandardProduct
            // = 1. Every other path leaves it null.
            defaultValueEntity = null;
            if (otherProperty == null)
            {
                return new List<Entity>();
            }
            int proId = otherProperty.GetInt("id");
            //属性，直接判断其属性值
            if (otherProperty.GetInt("Valuetype") <= 1)
            {
                // A Valuetype of 0 or 1 marks a property whose values are chosen from a list.
                // Without any value rows, nothing can be chosen.
                if (otherSortProValueDt == null || otherSortProValueDt.Rows.Count <= 0)
                {
                    return new List<Entity>();
                }
                bool isOther = false;
                DataTable otherPropertyValueDt = otherSortProValueDt;
                // The ordering matters because GetMatchRow returns the first row whose name equals
                // the input exactly, so among equal names a value with child properties wins. In
                // its later normalized stages a dictionary keeps the last row for a repeated name
                // instead.
                DataRow[] otherPropertyValueRows = otherPropertyValueDt.Select("propertyId=" + proId + " and del=0", "hasChildProperty desc");//优先有子属性的属性值

                // Loose matching is used here, so a row whose name contains 其他 or 其它 can be
                // chosen, and isOther then reports that case.
                DataRow matchRow = GetMatchRow(otherPropertyValueRows, "name", curPropertyValueName, false, out isOther);
                //返回匹配属性值
                if (matchRow != null)
                {
                    //是标准产品,则设置填写默认值**
                    if (DataConvert.ToInt(matchRow["isStandardProduct"]) == 1)
                    {
                        // The value column of the matched row, not its name, is used for the
                        // default lookup, and the download for the category runs before it.
                        defaultValueEntity = GetProductDefaultValue(otherProperty.GetInt("sortid"), proId, DataConvert.ToString(matchRow["value"]));
                    }
                    // The list starts with the matched row, turned into a property-value entity
                    // with all of its columns.
                    IList<Entity> resultProValueList = TransDataRowToSysProValueList(otherPropertyValueDt, matchRow);
                    if (isOther && resultProValueList.Count > 0)
                    {
                        // When only an other value matched, the input text is kept by adding a
                        // second entity for the free-input child property (valueType 2) under that
                        // value, if one exists. For example, input 湖蓝 matched to 其他颜色 yields
                        // [其他颜色, 湖蓝].
                        Entity proValueOfCurOtherProValue = ConvertPropertyValueToOther(curPropertyValueName, resultProValueList[0], otherSortPropDt);
                        if (proValueOfCurOtherProValue != null)
                        {
                            resultProValueList.Add(proValueOfCurOtherProValue);
                        }
                    }
                    return resultProValueList;
                }
                //属性值转换key属性查询
                otherPropertyValueRows = GetPropValueRowsByProKeySearch(otherPropertyValueRows, otherProperty.GetString("name"), curPropertyValueName);
                if (otherPropertyValueRows != null && otherPropertyValueRows.Length > 0)
                {
                    // Several value rows can come back here, one entity each.
                    return TransDataRowsToSysProValueList(otherPropertyValueDt, otherPropertyValueRows);
                }
                return new List<Entity>();
            }
            //属性组
            else
            {
                // Any higher Valuetype is treated as free input. One value entity is built with
                // the input text as both Name and Value, tied to the target property's id, system
                // id and sort id.
                IList<Entity> sysProValueList = new List<Entity>();
                Entity sysProValueEntity = new Entity("Sys_sysPropertyValue");
                sysProValueEntity["Name"] = curPropertyValueName;
                sysProValueEntity["Value"] = curPropertyValueName;
                sysProValueEntity["Propertyid"] = otherProperty.GetInt("id");
                sysProValueEntity["Sysid"] = otherProperty.GetInt("sysId");
                sysProValueEntity["Sortid"] = otherProperty.GetInt("sortId");
                sysProValueList.Add(sysProValueEntity);
                return sysProValueList;
            }
        }

        #region 属性转换
            /// <summary>
        /// 把平台类目规范化输入属性，通过其输入名称转成对方规范化属性，返回匹配的属性集合
        /// </summary>
        public IList<Entity> ConvertPropertyToOtherSortByProName(string curPropertyName, IList<string> proValueList, int otherSortId, int otherProParentId, string otherProParentValue, DataTable otherSortPropDt, DataTable otherSortProValueDt)
        {
            // Without a name, a positive category id or any property rows, there is nothing to
            // match against.
            if (string.IsNullOrEmpty(curPropertyName) || otherSortId <= 0 || otherSortPropDt == null || otherSortPropDt.Rows.Count <= 0)
            {
                return new List<Entity>();
            }
            IList<Entity> matchPropertyList = null;
            // Same staging as ConvertPropertyToOtherSort, but driven by otherProParentId instead
            // of a level: zero or below means root properties only.
            DataRow[] otherPropRows = null;
            //匹配类型名称同类属性
            if (otherProParentId <= 0)
            {
                otherPropRows = otherSortPropDt.Select("parentid=0 and del=0");
                if (otherPropRows.Length > 0)
                {
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curPropertyName, proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherPropRows, true);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
            }
            else
            {
                //优先匹配同类子类属性,类型名称也可能不相同
                otherPropRows = otherSortPropDt.Select("parentid=" + otherProParentId + " and parentPropertyValue='" + DbUtil.OerateSpecialChar(otherProParentValue ?? string.Empty) + "'");
                if (otherPropRows.Length > 0)
                {
                    // Unlike ConvertPropertyToOtherSort, the child rows are tried loosely at once
                    // and then the roots strictly. There is no third pass.
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curPropertyName, proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherPropRows, false);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
                //匹配类型名称同类属性,同类根属性
                otherPropRows = otherSortPropDt.Select("parentid=0 and del=0");
                if (otherPropRows.Length > 0)
                {
                    matchPropertyList = ConvertPropertyToOtherSortByProName(curPropertyName, proValueList, otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt, otherPropRows, true);
                    if (matchPropertyList != null && matchPropertyList.Count > 0)
                    {
                        return matchPropertyList;
                    }
                }
            }
            return new List<Entity>();
        }

        /// <summary>
        /// 取对方属性值下的可输入子属性，生成同名属性值
        /// </summary>
        private Entity ConvertPropertyValueToOther(string ordiProValueName, Entity desParentPro, DataTable otherSortPropDt)
        {
            // The property table is needed to find the child properties of the matched value.
            if (otherSortPropDt == null || otherSortPropDt.Rows.Count <= 0)
            {
                return null;
            }
            // Looks for properties hung under this value (parentProValueId) whose valueType is 2.
            // Only the first such row is used.
            DataRow[] proRows = otherSortPropDt.Select("parentProValueId=" + desParentPro.GetInt("id") + " and valueType=2");
            if (proRows.Length > 0)
            {
                // Only Propertyid, Sortid, Name, Value, Sysid and Del are set. Name and Value both
                // carry the original text.
                Entity sysProValue = new Entity("Sys_sysPropertyValue");
                sysProValue["Propertyid"] = DataConvert.ToInt(proRows[0]["id"]);
                sysProValue["Sortid"] = desParentPro.GetInt("Sortid");
                sysProValue["Name"] = ordiProValueName;
                sysProValue["Value"] = ordiProValueName;
                sysProValue["Sysid"] = desParentPro.GetInt("Sysid");
                sysProValue["Del"] = 0;
                return sysProValue;
            }
            return null;
        }

        /// <summary>
        /// DataTable转pro对象列表
        /// </summary>
        private IList<Entity> TransDataTableToEntityList(DataTable dt)
        {
            // One entity per row, each column copied under its column name. An empty table gives
            // an empty list.
            IList<Entity> entityList = new List<Entity>();
            Entity dataEntity = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dataEntity = new Entity("sys_sysPropertyValue");
                foreach (DataColumn col in dt.Columns)
                {
                    dataEntity.SetValue(col.ColumnName, dt.Rows[i][col]);
                }
                entityList.Add(dataEntity);
            }
            return entityList;
        }

        /// <summary>
        /// 获取某属性的某属性值相关的默认值
        /// </summary>
        private Entity GetProductDefaultValue(int sortId,int proId, string proValue)
        {
            Entity defaultValueEntity = null;
            // Without a positive property id and a non-empty value, neither the download nor the
            // lookup happens, and null is returned.
            if (proId > 0 && !string.IsNullOrEmpty(proValue))
            {
                // The download for sortId is made first; the value is then read through the public
                // overload.
                PropertyAndValueDownload pavd = new PropertyAndValueDownload();
                pavd.DownloadPropertyInfoBySysSortId(sortId);
                defaultValueEntity = GetProductDefaultValue(proId, proValue);
            }
            return defaultValueEntity;
        }

        /// <summary>
        /// 获取某属性的某属性值相关的默认值
        /// </summary>
        public Entity GetProductDefaultValue(int proId, string proValue)
        {
            // Asks GetFirstByWhere for the first Sys_productDefaultValue record whose
            // prdpropertyId and prdpropertyValue equal the two arguments.
            Entity defaultValueEntity = new Entity("Sys_productDefaultValue").GetFirstByWhere("prdpropertyId={0} and prdpropertyValue={1}", proId, proValue);

            return defaultValueEntity;
        }

        /// <summary>
        /// 通过属性名称匹配一个数据集合对应的该列数据
        /// </summary>
        private IList<Entity> ConvertPropertyToOtherSortByProName(string curPropertyName, IList<string> proValueList, int otherSortId, int otherProParentId, string otherProParentValue, DataTable otherSortPropDt, DataTable otherSortProValueDt, DataRow[] otherSortPropRows, bool onlyEqual)
        {
            // resultDic collects properties that passed FilterPropertys, keyed by id, so the first
            // stage to find an id keeps its entity. notMatchValueResultDic collects properties
            // whose names matched but whose values did not, as recorded by FilterPropertys.
            Dictionary<int, Entity> resultDic = new Dictionary<int, Entity>();
            Dictionary<int, Entity> notMatchValueResultDic = new Dictionary<int, Entity>();
            IList<Entity> proResultList = null;
            bool isOther = false;
            //确定一个同类属性
            DataRow matchRow = GetMatchRow(otherSortPropRows, "name", curPropertyName, onlyEqual, out isOther);
            //匹配属性
            if (matchRow != null)
            {
                // FilterPropertys keeps the candidate only if its values agree with proValueList,
                // and otherwise records it as unmatched.
                proResultList = FilterPropertys(TransDataRowToSysProList(otherSortPropDt, matchRow), otherSortProValueDt, proValueList, notMatchValueResultDic);
                if (proResultList.Count > 0)
                {
                    int id = 0;
                    for (int i = 0; i < proResultList.Count; i++)
                    {
                        id = proResultList[i].GetInt("id");
                        if (!resultDic.ContainsKey(id))
                        {
                            resultDic[id] = proResultList[i];
                            // Acceptance into resultDic overrides an earlier unmatched record for
                            // the same id.
                            if (notMatchValueResultDic.ContainsKey(id))
                            {
                                notMatchValueResultDic.Remove(id);
                            }
                        }
                    }
                }
            }
            //从根据用户自定义值对匹配属性
            DataRow[] filterPropertyRows = GetPropRowsFromUserPropertyNameRel(otherSortPropRows, curPropertyName);
            if (filterPropertyRows != null && filterPropertyRows.Length > 0)
            {
                proResultList = FilterPropertys(TransDataRowsToSysProList(otherSortPropDt, filterPropertyRows), otherSortProValueDt, proValueList, notMatchValueResultDic);
                if (proResultList.Count > 0)
                {
                    int id = 0;
                    for (int i = 0; i < proResultList.Count; i++)
                    {
                        id = proResultList[i].GetInt("id");
                        if (!resultDic.ContainsKey(id))
                        {
                            resultDic[id] = proResultList[i];
                            if (notMatchValueResultDic.ContainsKey(id))
                            {
                                notMatchValueResultDic.Remove(id);
                            }
                        }
                    }
                }
            }

            //匹配属性
            filterPropertyRows = GetPropRowsByProKeySearch(otherSortPropRows, curPropertyName);
            if (filterPropertyRows != null && filterPropertyRows.Length > 0)
            {
                proResultList = FilterPropertys(TransDataRowsToSysProList(otherSortPropDt, filterPropertyRows), otherSortProValueDt, proValueList, notMatchValueResultDic);
                if (proResultList.Count > 0)
                {
                    int id = 0;
                    for (int i = 0; i < proResultList.Count; i++)
                    {
                        id = proResultList[i].GetInt("id");
                        if (!resultDic.ContainsKey(id))
                        {
                            resultDic[id] = proResultList[i];
                            if (notMatchValueResultDic.ContainsKey(id))
                            {
                                notMatchValueResultDic.Remove(id);
                            }
                        }
                    }
                }
            }
            //通过属性值键值匹配该类的属性
            proResultList = ConvertPropertyFromProValueList(otherSortId, otherSortPropDt, otherSortPropRows, otherSortProValueDt, proValueList);
            if (proResultList.Count > 0)
            {
                int id = 0;
                for (int i = 0; i < proResultList.Count; i++)
                {
                    id = proResultList[i].GetInt("id");
                    if (!resultDic.ContainsKey(id))
                    {
                        resultDic[id] = proResultList[i];
                        if (notMatchValueResultDic.ContainsKey(id))
                        {
                            notMatchValueResultDic.Remove(id);
                        }
                    }
                }
            }

            // Properties confirmed by their values are listed before those that matched by name
            // only.
            IList<Entity> sysProList = new List<Entity>();
            if (resultDic.Count > 0)
            {
                foreach (KeyValuePair<int, Entity> kvp in resultDic)
                {
                    sysProList.Add(kvp.Value);
                }
            }
            if (notMatchValueResultDic.Count > 0)
            {
                foreach (KeyValuePair<int, Entity> kvp in notMatchValueResultDic)
                {
                    sysProList.Add(kvp.Value);
                }
            }

            return sysProList;
        }

        /// <summary>
        /// 通过属性值键值匹配该类的属性
        /// </summary>
        private IList<Entity> ConvertPropertyFromProValueList(int toSortId, DataTable proDt, DataRow[] toSortPropRows, DataTable proValueDt, IList<string> proValueList)
        {
            IList<Entity> sysProList = new List<Entity>();
            // Needs a category id, candidate rows, sample values and a value table; otherwise an
            // empty list is returned.
            if (toSortId <= 0 || toSortPropRows == null || toSortPropRows.Length <= 0 ||
                proValueList == null || proValueList.Count <= 0 || proValueDt == null || proValueDt.Rows.Count <= 0)
            {
                return sysProList;
            }
            DataRow[] proValueRows = null;
            int propertyId = 0;
            for (int i = 0; i < toSortPropRows.Length; i++)
            {
                //取得其属性值
                propertyId = DataConvert.ToInt(toSortPropRows[i]["id"]);
                // Reads the candidate's value rows from proValueDt. Candidates are scanned in the
                // order given.
                proValueRows = proValueDt.Select("propertyId=" + propertyId);
                if (proValueRows.Length > 0)
                {
                    string preProValue = string.Empty;
                    string proValueEngStr = string.Empty;
                    for (int k = 0; k < proValueRows.Length; k++)
                    {
                        //属性转属性值
                        preProValue = DataConvert.ToString(proValueRows[k]["name"]).Trim().ToLower();
                        // proValueEngStr is the value with its CJK characters and a few
                        // punctuation marks removed. It is empty when the value is purely Chinese.
                        proValueEngStr = GetEnglishStr(preProValue);
                        // Values meaning other (containing 其他 or 其它) are skipped and never used to
                        // pick a property.
                        if (IsOtherValue(preProValue))
                        {
                            continue;
                        }
                        //属性值匹配
                        string culProValue = string.Empty;
                        for (int m = 0; m < proValueList.Count; m++)
                        {
                            // Both sides are trimmed and lower-cased. An equal pair returns the
                            // candidate at once, so earlier candidate rows win.
                            culProValue = proValueList[m].Trim().ToLower();
                            //属性值匹配
                            if (culProValue == preProValue)
                            {
                                return TransDataRowToSysProList(proDt, toSortPropRows[i]);
                            }
                            //两或两个字母以上匹配
                            if (proValueEngStr.Length <= 0 && preProValue.Length > 1 && culProValue.Length > 1)
                            {
                                // Containment in either direction counts only when the table value
                                // is purely Chinese and both strings have at least two characters.
                                // For example, table value 纯棉 matches input 100%纯棉, while a
                                // one-character value or an English one such as red never matches
                                // by containment.
                                if (culProValue.IndexOf(preProValue) >= 0 || preProValue.IndexOf(culProValue) >= 0)
                                {
                                    return TransDataRowToSysProList(proDt, toSortPropRows[i]);
                                }
                            }
                        }
                    }
                }
            }
            // No candidate had a value agreeing with the samples.
            return sysProList;
        }

        /// <summary>
        /// 根据当前属性名称匹配其关键字集合的相应子属性集合
        /// </summary>
        private DataRow[] GetPropRowsByProKeySearch(DataRow[] sourcePropRows, string fromPropertyName)
        {
            if (sourcePropRows == null || sourcePropRows.Length <= 0 || string.IsNullOrEmpty(fromPropertyName))
            {
                return null;
            }
            // Keywords for the name come from the child-name table or, failing that, from the
            // key-name table. With no keyword there is nothing to search for.
            IList<string> keyNameList = GetPropertyKeyName(fromPropertyName);
            if (keyNameList.Count <= 0)
            {
                return null;
            }
            // Rows are indexed by trimmed name with default string equality. When two rows share a
            // name, the later one replaces the earlier.
            Dictionary<string, DataRow> propertyNameToPropertyRowDic = new Dictionary<string, DataRow>();
            string curPpropertyName = string.Empty;
            foreach (DataRow row in sourcePropRows)
            {
                curPpropertyName = DataConvert.ToString(row["name"]).Trim();
                propertyNameToPropertyRowDic[curPpropertyName] = row;
            }
            IList<DataRow> tempProList = new List<DataRow>();
            IList<DataRow> tempUnitPropList = null;
            // Rows are gathered keyword by keyword, in the order GetPropertyKeyName returns the
            // keywords, skipping rows already found.
            for (int i = 0; i < keyNameList.Count; i++)
            {
                tempUnitPropList = GetPropRowsByOneProKey(propertyNameToPropertyRowDic, keyNameList[i]);
                if (tempUnitPropList != null && tempUnitPropList.Count > 0)
                {
                    for (int j = 0; j < tempUnitPropList.Count; j++)
                    {
                        if (!tempProList.Contains(tempUnitPropList[j]))
                        {
                            tempProList.Add(tempUnitPropList[j]);
                        }
                    }
                }
            }
            // Returns null rather than an empty array when nothing is found; the caller checks for
            // both.
            if (tempProList.Count > 0)
            {
                DataRow[] proRows = new DataRow[tempProList.Count];
                tempProList.CopyTo(proRows, 0);
                return proRows;
            }
            return null;
        }

        /// <summary>
        /// 通过一个关键字查询属性子属性集合
        /// </summary>
        private IList<DataRow> GetPropRowsByOneProKey(Dictionary<string, DataRow> dicProNameToRow, string proKeyName)
        {
            IList<DataRow> proRows = new List<DataRow>();
            if (dicProNameToRow == null || dicProNameToRow.Count <= 0 || string.IsNullOrEmpty(proKeyName))
            {
                return proRows;
            }
            // Exact lookup: each child name registered under the keyword is looked up as a
            // property name.
            IList<string> proKeyNameList = GetPropertyChildName(proKeyName);
            if (proKeyNameList != null && proKeyNameList.Count > 0)
            {
                for (int i = 0; i < proKeyNameList.Count; i++)
                {
                    if (dicProNameToRow.ContainsKey(proKeyNameList[i]))
                    {
                        proRows.Add(dicProNameToRow[proKeyNameList[i]]);
                    }
                }
            }
            // Fallback when no child name matched: the first property name that contains the
            // keyword, ignoring case, is taken and the search stops there. Which name counts as
            // first follows the dictionary's key order.
            if (proRows.Count <= 0)
            {
                string[] allPropertyNames = new string[dicProNameToRow.Keys.Count];
                dicProNameToRow.Keys.CopyTo(allPropertyNames, 0);
                foreach (string name in allPropertyNames)
                {
                    //属性集合列表中含有当前指定的属性名称
                    if (name.IndexOf(proKeyName, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        proRows.Add(dicProNameToRow[name]);
                        break;
                    }
                }
            }
            return proRows;
        }

        /// <summary>
        /// 通过关键字名称获取其子属性名称集合
        /// </summary>
        private IList<string> GetPropertyChildName(string proKeyName)
        {
            IList<string> preNameList = new List<string>();
            if (string.IsNullOrEmpty(proKeyName))
            {
                return preNameList;
            }
            DataTable proChildNameDt = GetPropertyChildNameDt();
            // Returns every childName listed for the keyword, in table order. Repeated entries in
            // the table stay repeated.
            DataRow[] preChildRows = proChildNameDt.Select("proKeyName='" + DbUtil.OerateSpecialChar(proKeyName) + "'");
            if (preChildRows.Length <= 0)
            {
                return preNameList;
            }
            for (int i = 0; i < preChildRows.Length; i++)
            {
                preNameList.Add(DataConvert.ToString(preChildRows[i]["childName"]));
            }
            return preNameList;
        }

        /// <summary>
        /// 通过一个属性名称获取其关键字集合
        /// </summary>
        private IList<string> GetPropertyKeyName(string fromSysPropertyName)
        {
            IList<string> keyNameList = new List<string>();
            if (string.IsNullOrEmpty(fromSysPropertyName))
            {
                return keyNameList;
            }
            //先查找子属性名称表
            DataTable proChildNameDt = GetPropertyChildNameDt();
            // The name is first looked up as a child name. A single hit gives a single keyword.
            DataRow[] keyRows = proChildNameDt.Select("childName='" + DbUtil.OerateSpecialChar(fromSysPropertyName) + "'");
            if (keyRows.Length == 1)
            {
                keyNameList.Add(DataConvert.ToString(keyRows[0]["proKeyName"]).Trim());
                return keyNameList;
            }
            //如果子属性名称出现不止一个时候把出现在子属性名称中的字符串放在首位
            if (keyRows.Length > 1)
            {
                string str = string.Empty;
                IList<string> tempKeyNameList = new List<string>();
                for (int i = 0; i < keyRows.Length; i++)
                {
                    str = DataConvert.ToString(keyRows[i]["proKeyName"]).Trim();
                    if (fromSysPropertyName.IndexOf(str, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        keyNameList.Add(str);
                    }
                    else
                    {
                        tempKeyNameList.Add(str);
                    }
                }
                for (int i = 0; i < tempKeyNameList.Count; i++)
                {
                    keyNameList.Add(tempKeyNameList[i]);
                }
                return keyNameList;
            }
            //查找属性名称表
            string cProKeyName = string.Empty;
            DataTable proKeyNameDt = GetPropertyKeyNameDt();
            for (int i = 0; i < proKeyNameDt.Rows.Count; i++)
            {
                cProKeyName = DataConvert.ToString(proKeyNameDt.Rows[i]["keyName"]).Trim();
                if (fromSysPropertyName.IndexOf(cProKeyName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    keyNameList.Add(cProKeyName);
                }
            }
            return keyNameList;
        }

        private DataTable GetPropertyKeyNameDt()
        {
            return _propertyKeyNameDt;
        }

        private DataTable GetPropertyChildNameDt()
        {
            return _propertyChildNameDt;
        }

        /// <summary>
        /// 通过用户对这三方属性的名称给出的已经对应好的属性名称进行属性匹配
        /// </summary>
        private DataRow[] GetPropRowsFromUserPropertyNameRel(DataRow[] sourcePropRows, string fromPropertyName)
        {
            if (sourcePropRows == null || sourcePropRows.Length <= 0 || string.IsNullOrEmpty(fromPropertyName))
            {
                return null;
            }
            Dictionary<string, IList<string>> userPropertyNameRelDic = GetUserPropertyNameRelDic();
            // The dictionary is looked up by the exact incoming name; a missing key means no
            // relation.
            if (userPropertyNameRelDic != null && userPropertyNameRelDic.ContainsKey(fromPropertyName))
            {
                IList<string> tempPropertyNameList = userPropertyNameRelDic[fromPropertyName];
                IList<DataRow> proRows = new List<DataRow>();
                string curPropertyName = string.Empty;
                foreach (DataRow proRow in sourcePropRows)
                {
                    curPropertyName = DataConvert.ToString(proRow["name"]);
                    // A row qualifies when its untrimmed name equals the incoming name or appears
                    // in the related list, so surrounding whitespace prevents a match here.
                    if (curPropertyName == fromPropertyName || tempPropertyNameList.Contains(curPropertyName))
                    {
                        proRows.Add(proRow);
                    }
                }
                // Null, not an empty array, when no row qualifies.
                if (proRows.Count > 0)
                {
                    DataRow[] propRows = new DataRow[proRows.Count];
                    proRows.CopyTo(propRows, 0);
                    return propRows;
                }
            }
            return null;
        }

        private Dictionary<string, IList<string>> GetUserPropertyNameRelDic()
        {
            return _userPropertyNameRelDic;
        }

        /// <summary>
        /// 属性值匹配属性
        /// </summary>
        private DataRow[] GetPropValueRowsByProKeySearch(DataRow[] sourcePropValueRows, string fromPropertyName, string fromProValueName)
        {
            // Both names are required: the property name to find keywords, and the value name to
            // find its synonyms.
            if (sourcePropValueRows == null || sourcePropValueRows.Length <= 0 || string.IsNullOrEmpty(fromPropertyName) || string.IsNullOrEmpty(fromProValueName))
            {
                return null;
            }
            IList<string> keyNameList = GetPropertyKeyName(fromPropertyName);
            if (keyNameList.Count <= 0)
            {
                return null;
            }
            // Value rows are indexed by trimmed name. Later rows replace earlier ones that have
            // the same name.
            Dictionary<string, DataRow> proValueNameToProValueRowDic = new Dictionary<string, DataRow>();
            string curPropertyValueName = string.Empty;
            foreach (DataRow row in sourcePropValueRows)
            {
                curPropertyValueName = DataConvert.ToString(row["name"]).Trim();
                proValueNameToProValueRowDic[curPropertyValueName] = row;
            }
            IList<DataRow> tempProValueList = new List<DataRow>();
            IList<DataRow> tempUnitPropValueList = null;
            for (int i = 0; i < keyNameList.Count; i++)
            {
                // The helper always returns a list, possibly empty, so the loop below needs no
                // null check. Rows are gathered without repeats in keyword order.
                tempUnitPropValueList = GetPropValueRowsByOneProKey(proValueNameToProValueRowDic, keyNameList[i], fromProValueName);
                for (int j = 0; j < tempUnitPropValueList.Count; j++)
                {
                    if (!tempProValueList.Contains(tempUnitPropValueList[j]))
                    {
                        tempProValueList.Add(tempUnitPropValueList[j]);
                    }
                }
            }
            if (tempProValueList.Count > 0)
            {
                DataRow[] proValueRows = new DataRow[tempProValueList.Count];
                tempProValueList.CopyTo(proValueRows, 0);
                return proValueRows;
            }
            return null;
        }

        /// <summary>
        /// 根据属性关键子从属性值集合中获取相应的属性值子属性集合
        /// </summary>
        private IList<DataRow> GetPropValueRowsByOneProKey(Dictionary<string, DataRow> dicProValueNameToRow, string proKeyName, string fromProValueName)
        {
            IList<DataRow> proValueRows = new List<DataRow>();
            if (dicProValueNameToRow == null || dicProValueNameToRow.Count <= 0 || string.IsNullOrEmpty(proKeyName))
            {
                return proValueRows;
            }
            //获取子属性集合
            IList<string> proKeyNameList = GetPropertyValueChildName(proKeyName, fromProValueName);
            if (proKeyNameList != null && proKeyNameList.Count > 0)
            {
                for (int i = 0; i < proKeyNameList.Count; i++)
                {
                    if (dicProValueNameToRow.ContainsKey(proKeyNameList[i]))
                    {
                        proValueRows.Add(dicProValueNameToRow[proKeyNameList[i]]);
                    }
                }
            }
            return proValueRows;
        }

        /// <summary>
        /// 通过关键字名称和属性值获取其属性值子属性名称集合
        /// </summary>
        private IList<string> GetPropertyValueChildName(string proKeyName, string fromProValueName)
        {
            IList<string> preValueNameList = new List<string>();
            if (string.IsNullOrEmpty(proKeyName))
            {
                return preValueNameList;
            }
            int proValueKeyNameId = 0;
            string preValueKeyName = string.Empty;
            DataTable proValeuChildNameDt = GetPropertyValueChildNameDt();
            DataRow[] preValueChildRows = null;
            // Finds the value key that groups the synonyms of fromProValueName under proKeyName,
            // then returns the key name followed by all its child names. For example, with key row
            // id 5 (颜色, 红色) and child rows 大红 and 酒红 under id 5, input 大红 for keyword 颜色 finds no
            // key row named 大红, finds the child row, follows it to row 5, and returns [红色, 大红,
            // 酒红].
            DataTable proValueKeyNameDt = GetPropertyValueKeyNameDt();
            //值id索引同属性键的属性
            DataRow[] preValueKeyRows = proValueKeyNameDt.Select("proKeyName='" + DbUtil.OerateSpecialChar(proKeyName) + "' and valueKeyName='" + DbUtil.OerateSpecialChar(fromProValueName) + "'");
            //根据属性值名称和属性关键字找到对应的属性值键
            if (preValueKeyRows.Length > 0)
            {
                // Direct hit: the value name is itself a key name under this keyword. The first
                // such row is used.
                proValueKeyNameId = DataConvert.ToInt(preValueKeyRows[0]["id"]);
                preValueKeyName = DataConvert.ToString(preValueKeyRows[0]["valueKeyName"]).Trim();
            }
            else
            {
                //值子名称同属性值的属性
                preValueChildRows = proValeuChildNameDt.Select("valueChildName='" + DbUtil.OerateSpecialChar(fromProValueName) + "'");
                //反求出现当前属性值子名称的属性值键，并取其属性关键字同当前属性关键字相同的属性值键
                if (preValueChildRows.Length > 0)
                {
                    for (int j = 0; j < preValueChildRows.Length; j++)
                    {
                        // Each child row leads back to its key by id. The first key whose
                        // proKeyName equals proKeyName exactly is taken, because the same synonym
                        // can sit under keys of other keywords.
                        preValueKeyRows = proValueKeyNameDt.Select("id=" + DataConvert.ToInt(preValueChildRows[j]["proValueKeyNameId"]));
                        if (preValueKeyRows.Length > 0 && DataConvert.ToString(preValueKeyRows[0]["proKeyName"]) == proKeyName)
                        {
                            proValueKeyNameId = DataConvert.ToInt(preValueKeyRows[0]["id"]);
                            preValueKeyName = DataConvert.ToString(preValueKeyRows[0]["valueKeyName"]).Trim();
                            break;
                        }
                    }
                }
            }
            //把属性值名称加入属性值子名称集合
            if (!string.IsNullOrEmpty(preValueKeyName))
            {
                // The key name leads the list, and a child name equal to it is not added again.
                preValueNameList.Add(preValueKeyName);
            }
            //获取值键下的值子名称集合
            if (proValueKeyNameId > 0)
            {
                string preValueChildName = string.Empty;
                // Child names are trimmed before the repeat check. When no key was found,
                // proValueKeyNameId is still 0 and preValueKeyName is empty, so the list stays
                // empty.
                foreach (DataRow row in proValeuChildNameDt.Select("proValueKeyNameId=" + proValueKeyNameId))
                {
                    preValueChildName = DataConvert.ToString(row["valueChildName"]).Trim();
                    if (!preValueNameList.Contains(preValueChildName))
                    {
                        preValueNameList.Add(preValueChildName);
                    }
                }
            }
            return preValueNameList;
        }

        /// <summary>
        /// 属性值子属性集合
        /// </summary>
        private DataTable GetPropertyValueChildNameDt()
        {
            return _propertyValueChildNameDt;
        }

        /// <summary>
        /// 属性值可变属性组合集合
        /// </summary>
        private DataTable GetPropertyValueKeyNameDt()
        {
            return _propertyValueKeyNameDt;
        }
        #endregion

        #region 数据转换
            /// <summary>
        /// 转换
        /// </summary>
        public IList<Entity> TransDataRowToSysProValueList(DataTable dt, DataRow row)
        {
            // Indexing a row with a column of another table throws, so row must belong to dt.
            // Every column value is copied under its column name into a single-entry list.
            IList<Entity> sysProValueList = new List<Entity>();
            Entity dataEntity = new Entity("sys_sysPropertyValue");
            foreach (DataColumn col in dt.Columns)
            {
                dataEntity.SetValue(col.ColumnName, row[col]);
            }
            sysProValueList.Add(dataEntity);
            return sysProValueList;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public IList<Entity> TransDataRowToSysProList(DataTable dt, DataRow row)
        {
            // Same copy as above, but the entity is typed as a property. FilterPropertys then
            // reads id and valuetype from it.
            IList<Entity> sysProList = new List<Entity>();
            Entity dataEntity = new Entity("sys_sysProperty");
            foreach (DataColumn col in dt.Columns)
            {
                dataEntity.SetValue(col.ColumnName, row[col]);
            }
            sysProList.Add(dataEntity);
            return sysProList;
        }

        /// <summary>
        /// 转换
        /// </summary>
        public static IList<Entity> TransDataRowsToSysProList(DataTable dt, DataRow[] rows)
        {
            // Null or empty rows give an empty list; otherwise one entity is made per row, in
            // array order.
            IList<Entity> sysProList = new List<Entity>();
            if (rows == null || rows.Length <= 0)
            {
                return sysProList;
            }
            Entity dataEntity = null;
            for (int j = 0; j < rows.Length; j++)
            {
                dataEntity = new Entity("sys_sysProperty");
                foreach (DataColumn col in dt.Columns)
                {
                    dataEntity.SetValue(col.ColumnName, rows[j][col]);
                }
                sysProList.Add(dataEntity);
            }
            return sysProList;
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="dt">列名</param>
        /// <param name="rows">数据集</param>
        public static IList<Entity> TransDataRowsToSysProValueList(DataTable dt, DataRow[] rows)
        {
            // Same as TransDataRowsToSysProList, but each entity is typed as a property value.
            IList<Entity> sysProValueList = new List<Entity>();
            if (rows == null || rows.Length <= 0)
            {
                return sysProValueList;
            }
            Entity dataEntity = null;
            for (int j = 0; j < rows.Length; j++)
            {
                dataEntity = new Entity("sys_sysPropertyValue");
                foreach (DataColumn col in dt.Columns)
                {
                    dataEntity.SetValue(col.ColumnName, rows[j][col]);
                }
                sysProValueList.Add(dataEntity);
            }
            return sysProValueList;
        }
        #endregion

        #region 数据过滤
            /// <summary>
        /// 返回最符合的DataRow
        /// </summary>
        private DataRow GetMatchRow(DataRow[] dtRows, string columnName, string inputStr, bool onlyEqual, out bool isOther)
        {
            // Returns the best row for inputStr by trying ever looser comparisons of the
            // columnName text and stopping at the first stage that succeeds. isOther is true only
            // when the row was picked because its name means other.
            isOther = false;
            if (string.IsNullOrEmpty(inputStr))
            {
                return null;
            }
            if (dtRows == null || dtRows.Length <= 0)
            {
                return null;
            }
            // Normalization used by every stage: trim, drop every space, lower-case. For example,
            // ' Color Family ' becomes colorfamily.
            inputStr = inputStr.Trim().Replace(" ", "").ToLower();
            Dictionary<string, DataRow> sameTypeMappingDataDic = new Dictionary<string, DataRow>();
            string curColStr = string.Empty;
            for (int i = 0; i < dtRows.Length; i++)
            {
                // Stage one returns the first row whose normalized text equals the input. Other
                // rows are kept by normalized text, where a later row replaces an earlier one with
                // the same text, and rows with empty text are ignored.
                curColStr = DataConvert.ToString(dtRows[i][columnName]).Trim().Replace(" ", "").ToLower();
                if (string.IsNullOrEmpty(curColStr))
                {
                    continue;
                }
                if (curColStr == inputStr)
                {
                    return dtRows[i];
                }
                sameTypeMappingDataDic[curColStr] = dtRows[i];
            }
            //是否存在全中文相等
            string inputStrCheck = inputStr.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("：", "").Replace("|", "").Replace("(", "").Replace(")", "").Replace(" ", "").Replace("（", "").Replace("）", "").Replace("【", "").Replace("】", "").Replace("[", "").Replace("]", "");
            // Stage two strips slashes, backslashes, colons, pipes, and round, square and
            // lenticular brackets, in both widths, from both sides and compares again. For
            // example, 颜色(color) and 颜色/color both become 颜色color.
            string tempStrCheck = string.Empty;
            Dictionary<string, DataRow> tempDic = new Dictionary<string, DataRow>();
            foreach (KeyValuePair<string, DataRow> kvp in sameTypeMappingDataDic)
            {
                tempStrCheck = kvp.Key.Replace("/", "").Replace("\\", "").Replace(":", "").Replace("：", "").Replace("|", "").Replace("(", "").Replace(")", "").Replace(" ", "").Replace("（", "").Replace("）", "").Replace("【", "").Replace("】", "").Replace("[", "").Replace("]", "");
                if (string.IsNullOrEmpty(tempStrCheck))
                {
                    continue;
                }
                if (inputStrCheck == tempStrCheck)
                {
                    return kvp.Value;
                }
                tempDic[tempStrCheck] = kvp.Value;
            }
            //是否英文字母开头、同时中文部分相同或是英文字母开头,反向匹配字母开头的
            string checkChineseStr = GetChineseStr(inputStrCheck);
            // Stage three rewrites each side as its non-CJK part followed by its CJK part, so word
            // order no longer matters. Input 颜色color and candidate color颜色 both become color颜色 and
            // match.
            string checkEngStr = GetEnglishStr(inputStrCheck);
            string innerCheckStr = checkEngStr + checkChineseStr;
            string curTempCheckStr = string.Empty;
            Dictionary<string, DataRow> innerTempDic = new Dictionary<string, DataRow>();
            foreach (KeyValuePair<string, DataRow> kvp in tempDic)
            {
                curTempCheckStr = GetEnglishStr(kvp.Key) + GetChineseStr(kvp.Key);
                if (string.IsNullOrEmpty(curTempCheckStr))
                {
                    continue;
                }
                if (innerCheckStr == curTempCheckStr)
                {
                    return kvp.Value;
                }
                innerTempDic[curTempCheckStr] = kvp.Value;
            }
            //属性名称包含关系
            IList<DataRow> perhapsDataRowList = new List<DataRow>();
            // Stage four accepts containment in either direction between the rewritten forms, but
            // only when exactly one candidate qualifies. Two or more candidates fall through to
            // the later stages.
            foreach (KeyValuePair<string, DataRow> kvp in innerTempDic)
            {
                curTempCheckStr = kvp.Key;
                if (innerCheckStr.IndexOf(curTempCheckStr) >= 0 || curTempCheckStr.IndexOf(innerCheckStr) >= 0)
                {
                    perhapsDataRowList.Add(kvp.Value);
                }
            }
            if (perhapsDataRowList.Count == 1)
            {
                return perhapsDataRowList[0];
            }
            //开头中文部分相同
            perhapsDataRowList.Clear();
            // Stage five takes the first candidate whose CJK part equals the input's CJK part. For
            // example, input 尺码cm takes candidate 尺码size, which stage four rejected because cm尺码
            // and size尺码 contain neither each other.
            foreach (KeyValuePair<string, DataRow> kvp in innerTempDic)
            {
                curTempCheckStr = GetChineseStr(kvp.Key);
                //开头中文相同
                if (!string.IsNullOrEmpty(curTempCheckStr) && checkChineseStr == curTempCheckStr)
                {
                    return kvp.Value;
                }
            }
            if (perhapsDataRowList.Count == 1)
            {
                return perhapsDataRowList[0];
            }
            //严格匹配
            if (onlyEqual)
            {
                // With onlyEqual, the search ends after these five comparison stages.
                return null;
            }
            //其它属性匹配,用等不想关属性值包含无意义字符的属性匹配
            DataRow curRow = null;
            // Loose stage six returns the first row in dtRows whose trimmed text contains 其他 or
            // 其它, whatever the input, and sets isOther. A list with an other entry therefore takes
            // any unmatched name before keyword splitting is tried.
            for (int i = 0; i < dtRows.Length; i++)
            {
                curRow = dtRows[i];
                curColStr = DataConvert.ToString(curRow[columnName]).Trim();
                if (IsOtherValue(curColStr))
                {
                    isOther = true;
                    return curRow;
                }
            }
            //用空格分隔属性匹配
            string[] propertyKeyWordArr = inputStr.Split(new char[] { ' ', '/', '\\', ':', '(', ')', '-', '（', '）', '：', '、', '【', '】', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
            // Stage seven splits the normalized input on punctuation. When there are at least two
            // pieces, it returns the first stage-two candidate that contains a piece or is
            // contained in it, ignoring case; for example, 品牌/型号 tries 品牌 before 型号.
            if (propertyKeyWordArr != null && propertyKeyWordArr.Length > 1)
            {
                for (int h = 0; h < propertyKeyWordArr.Length; h++)
                {
                    foreach (KeyValuePair<string, DataRow> kvp in tempDic)
                    {
                        curColStr = kvp.Key;
                        if (curColStr.IndexOf(propertyKeyWordArr[h], StringComparison.OrdinalIgnoreCase) >= 0
                            || propertyKeyWordArr[h].IndexOf(curColStr, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return kvp.Value;
                        }
                    }
                }
            }
            //尽量匹配
            if (perhapsDataRowList != null && perhapsDataRowList.Count >= 1)
            {
                return perhapsDataRowList[0];
            }
            // No stage produced a row.
            return null;
        }

        /// <summary>
        /// 验证属性的属性值是否在对方的属性值集合存在
        /// </summary>
        private IList<Entity> FilterPropertys(IList<Entity> sysProList, DataTable proValueDt, IList<string> proValueList, Dictionary<int, Entity> dicNotMatchValuePro)
        {
            // Two passes over the candidates. If any candidate passes the strict value check,
            // exactly those are returned and nothing is recorded as unmatched. Otherwise the loose
            // check decides, and each candidate that fails it is stored in dicNotMatchValuePro by
            // id.
            IList<Entity> sysProResultList = new List<Entity>();
            if (sysProList == null || sysProList.Count <= 0)
            {
                return sysProResultList;
            }
            Entity sysPro = null;
            //第一次全中文相等
            for (int i = 0; i < sysProList.Count; i++)
            {
                sysPro = sysProList[i];
                if (IsRightProperty(sysPro, proValueDt, proValueList, true))
                {
                    sysProResultList.Add(sysPro);
                }
            }
            if (sysProResultList.Count > 0)
            {
                return sysProResultList;
            }
            //第二次部分中文相等
            for (int i = 0; i < sysProList.Count; i++)
            {
                sysPro = sysProList[i];
                if (IsRightProperty(sysPro, proValueDt, proValueList, false))
                {
                    sysProResultList.Add(sysPro);
                }
                else
                {
                    // Only the second pass records candidates. A later candidate with the same id
                    // replaces the earlier entry.
                    dicNotMatchValuePro[sysPro.GetInt("id")] = sysPro;
                }
            }
            return sysProResultList;
        }

        /// <summary>
        /// 获取英文字符串
        /// </summary>
        private string GetEnglishStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            // Removes CJK characters, then slashes, pipes, spaces and round brackets in both
            // widths. For example, 红色(Red) gives Red; digits and other symbols are kept.
            return GetNoChineseStr(str).Replace("/", "").Replace("|", "").Replace("(", "").Replace(")", "").Replace(" ", "").Replace("（", "").Replace("）", "");
        }

        /// <summary>
        /// 获取不包含中文的字符串
        /// </summary>
        private string GetNoChineseStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            // The class covers the CJK Unified Ideographs range U+4E00 to U+9FA5. Other scripts
            // and full-width punctuation are left in place.
            Regex reg = new Regex("[\u4E00-\u9FA5]+");
            return reg.Replace(str, "");
        }

        /// <summary>
        /// 获取所有中文部分的字符串
        /// </summary>
        private string GetChineseStr(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            // Joins every run of CJK characters in order and drops whatever lies between them. For
            // example, 主体color颜色 gives 主体颜色.
            Regex reg = new Regex("[\u4E00-\u9FA5]+");
            MatchCollection matchs = reg.Matches(str, 0);
            if (matchs.Count <= 0)
            {
                return string.Empty;
            }
            string cstr = string.Empty;
            for (int i = 0; i < matchs.Count; i++)
            {
                cstr += matchs[i].Value;
            }
            return cstr;
        }

        /// <summary>
        /// 是否为其它含义
        /// </summary>
        private bool IsOtherValue(string valueStr)
        {
            if (string.IsNullOrEmpty(valueStr))
            {
                return false;
            }
            // Plain substring test, so any text containing 其他 or 其它, such as 其他颜色, counts.
            if (valueStr.IndexOf("其他") >= 0 || valueStr.IndexOf("其它") >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否为正确的属性
        /// </summary>
        private bool IsRightProperty(Entity sysPro, DataTable proValueDt, IList<string> proValueList, bool onlyEqual)
        {
            if (sysPro == null)
            {
                return false;
            }
            // A property with valuetype above 1, or a call without sample values or a value table,
            // passes without any check.
            if (sysPro.GetInt("valuetype") > 1 || proValueList == null || proValueList.Count <= 0 || proValueDt == null || proValueDt.Rows.Count <= 0)
            {
                return true;
            }
            DataRow[] proSRows = proValueDt.Select("propertyId=" + sysPro.GetInt("id"));
            // A list-type property with no value rows in the table fails.
            if (proSRows.Length <= 0)
            {
                return false;
            }
            string curName = string.Empty;
            for (int j = 0; j < proSRows.Length; j++)
            {
                curName = DataConvert.ToString(proSRows[j]["name"]).Trim();
                // Strict mode compares trimmed text exactly and case-sensitively. Loose mode
                // accepts containment in either direction, ignoring case; for example, table value
                // 棉 accepts input 纯棉, and an empty table value accepts any input.
                if (onlyEqual)
                {
                    for (int n = 0; n < proValueList.Count; n++)
                    {
                        if (proValueList[n].Trim() == curName)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    for (int n = 0; n < proValueList.Count; n++)
                    {
                        if (proValueList[n].Trim().IndexOf(curName, StringComparison.OrdinalIgnoreCase) >= 0
                            || curName.IndexOf(proValueList[n].Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
