/*
 * Turns the stored provider properties of one item into a single encoded string that holds buy
 * attributes and item properties. HandleProperty loads the item's sp_property rows for the
 * Ralsavel system and looks up each row's sys_sysProperty description by property id. Based on the
 * description's valueType and parentName, it appends hex-keyed "key:value" entries to one or both
 * of two running strings. Rows with no matching description add nothing. All rows of one checkbox
 * property are folded into a single entry, and the property id is remembered so its other rows are
 * skipped.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using DataUtil;

using Renrafen.CommonUtil;

namespace  NetShop.Common
{
    /*
     * 2只添加已经有属性对照的属性;
     * 3 处理所有不规范的类似于尺寸,价格等的属性名称
     * */
    public class HandleRalsavelProperty {
        
        #region 枚举当前属性的类型
        /// <summary>
        /// valueType is read as text and compared with "" + (int)member, so Select matches "0",
        /// Checkbox "1" and Input "2". Select and any other valueType take the same
        /// digit-extracting branches.
        /// </summary>
        private enum EnumValueType
        {
            Select = 0,
            Checkbox = 1,
            Input = 2,
        }
        #endregion
        
        /// <summary>
        /// Builds "buyAttrs^props", with '|' between entries and "key:value" in each entry, keys
        /// and values in lowercase hex. Any exception is passed on to the caller.
        /// </summary>
        public String HandleProperty(String itemId)
        {
            String buyAttr = "";//购买属性
            try
            {
                String ralsavelProps = "";//保存拍拍属性
                Entity spProp = new Entity("sp_property");//指provider的属性
                String strWhere = "itemId={0} and sysId={1}";
                // The third argument lists the columns read: propertyId, name and value.
                IList<Entity> props=spProp.FindByWhere(strWhere, new Object[]{itemId,(int)NetShopEngine.SysInfoEnum.Ralsavel}, new String[]{"propertyId","name","value"});
                IList<String> hasHandlePid = new List<String>();//用来鉴别哪些属性已经处理过了
                foreach(Entity prop in props)
                {
                    //如果属性已经处理过了，不进行处理
                    bool hasHandled = false;
                    // hasHandlePid holds checkbox property ids. Once the rows of one id have been
                    // summed, later rows with that id are skipped.
                    String provPropId = prop["propertyId"].ToString();
                    // Contains already checks the whole list, so this loop decides the same as one
                    // Contains call. With an empty list, the body never runs and the row is
                    // processed.
                    foreach(String hp in hasHandlePid)
                    {
                        if (hasHandlePid.Contains(provPropId))
                        {
                            hasHandled = true;
                            break;
                        }
                    }
                    if (hasHandled)
                    {
                        continue;
                    }
                    //以下是特殊属性处理
                    String provPropValue = prop["value"].ToString(); //属性值
                    
                    Entity sysProperty = new Entity("sys_sysProperty"); //属性描述
                    strWhere = "id={0}";
                    // A null result means the provider property has no system description, so the
                    // row is dropped entirely.
                    sysProperty = sysProperty.GetFirstByWhere(strWhere,new Object[]{provPropId});
                    if (sysProperty != null)
                    {
                        String ralsavelPropId = sysProperty.GetString("keys");	//获取对应的屬性名的key
                        String valueType = sysProperty.GetString("valueType");
                        bool hasParentName = false;
                        // Only properties with a non-empty parentName can be treated as added
                        // values below. Properties without a parentName always go to the
                        // type-based branches.
                        hasParentName = (sysProperty.GetString("parentName")!=null&&!sysProperty.GetString("parentName").Equals(""));

                        String keyIx = "";
                        // A null or empty key leaves keyIx as "", so the entry is written with
                        // nothing before the ':'.
                        if (!String.IsNullOrEmpty(ralsavelPropId))
                        {
                            // Decimal key to lowercase hex: "255" gives "ff". A key that is not a
                            // number throws and ends the whole run.
                            keyIx = Convert.ToString(Convert.ToInt64(ralsavelPropId),16);
                        }
                        String propValIx = "";
                        String sysPropertyName = sysProperty.GetString("Name").Trim(); //属性名
                        String provPropName = prop.GetString("Name").Trim();
                        if (hasParentName)
                        {
                            // Added values (no provider name, or a system name of "其他"/"其它") go
                            // only into the props part, never into buyAttr.
                            if (provPropName == "" || sysPropertyName == "其他" || sysPropertyName == "其它")
                            {
                                //处理 属性为--添加的属性
                                if (valueType == "" + (int) EnumValueType.Select)
                                {
                                    //如果是用户添加的属性值
                                    Match mth = Regex.Match(provPropValue, @"\d+", RegexOptions.None);
                                    //检测属性值中是否包含数字，并且包含除全角字符外的其他字符
                                    if (mth.Length > 0 && Regex.IsMatch(provPropValue, @"[^\uff00-\uffff]", RegexOptions.None))
                                    {
                                        // Takes the first run of digits. For example, "XL 42cm"
                                        // yields "42", written as "2a". If the digits do not parse
                                        // as a long, the whole raw value is kept. This happens on
                                        // overflow or with non-ASCII digits that \d also matches.
                                        propValIx = mth.Groups[0].ToString();
                                        long propIdTest=0;
                                        bool canParse = long.TryParse(propValIx,out propIdTest);
                                        if (canParse)
                                        {
                                            propValIx = Convert.ToString(Convert.ToInt64(propValIx), 16);
                                        }
                                        else
                                        {
                                            propValIx = provPropValue;
                                        }
                                    }
                                    else
                                    {
                                        // A value is kept as text when it has no digits, or when
                                        // every character lies in U+FF00 to U+FFFF.
                                        propValIx = provPropValue;
                                    }
                                    // ':' separates key and value, so colons inside values become
                                    // full-width.
                                    propValIx = propValIx.Replace(':', '：');
                                    ralsavelProps += keyIx +":"+ propValIx + "|";
                                    // The continue skips the shared colon replacement and the
                                    // buyAttr append at the end of the loop.
                                    continue;
                                }
                                else
                                {
                                    provPropValue = provPropValue.Replace(':', '：');
                                    ralsavelProps += keyIx + ":" + provPropValue + "|";
                                    continue;
                                }
                            }
                            
                        }
                        // An Input property goes into both parts: "key:1" in buyAttr and
                        // "key:value" in props.
                        if (valueType == "" + (int) EnumValueType.Input)
                        {
                            //属性值类型
                            buyAttr = buyAttr + keyIx+":1|";
                            provPropValue = provPropValue.Replace(':', '：');
                            ralsavelProps += keyIx + ":" + provPropValue + "|";
                            continue;
                        }
                        else if (valueType == "" + (int) EnumValueType.Checkbox)
                        {
                            //表示多选
                            hasHandlePid.Add(provPropId);
                            // Checkbox values are 1-based option numbers, summed as bit flags
                            // 2^(v-1). Values 1, 3 and 4 give 1+4+8=13, which becomes "d".
                            long propValue = 0; //用于属性值累加的和  
                            ///查询含有相同pid的prop
                            Entity propQuery = new Entity("sp_property");
                            strWhere = "itemId={0} and propertyId={1}";
                            // This query returns every row with this property id, including the
                            // current one, so the current row's own value is part of the sum.
                            IList<Entity> propLists=propQuery.FindByWhere(strWhere,new Object[]{itemId,provPropId},new String[]{"name","value"});//处理同一属性的多选
                            foreach (Entity thisAttr in propLists) 
                            {
                                long propValMul = DataConvert.ToLong(thisAttr.GetString("value"));
                                // A value of 1 adds 2^0 = 1, and a value of 4 adds 2^3 = 8.
                                // Math.Pow works in double before the conversion to long.
                                long mulVal = DataConvert.ToLong(Math.Pow(2, (propValMul - 1)));
                                propValue += mulVal;
                            }
                            
                            propValIx = Convert.ToString(propValue,16);
                        }
                        else
                        {
                            // Unlike the added-value branch above, the same digit extraction here
                            // feeds buyAttr and not the props part.
                            Match mth = Regex.Match(provPropValue,@"\d+",RegexOptions.None);
                            if (mth.Length > 0 && Regex.IsMatch(provPropValue, @"[^\uff00-\uffff]", RegexOptions.None)) {
                                propValIx = mth.Groups[0].ToString();
                                long propIdTest=0;
                                bool canParse = long.TryParse(propValIx,out propIdTest);
                                if (canParse) {
                                    propValIx = Convert.ToString(Convert.ToInt64(propValIx), 16);
                                }
                                else 
                                {
                                    propValIx = provPropValue;
                                }
                            }
                            else
                            {
                                propValIx = provPropValue;
                            }
                        }
                        propValIx = propValIx.Replace(':', '：');
                        // This append is reached by Checkbox rows, Select rows and rows of
                        // unrecognised types. Input rows and added values have already continued.
                        buyAttr = buyAttr + keyIx+":"+ propValIx+"|";
                    }
                }

                // Only the trailing separator is removed. If no buy attributes were collected,
                // buyAttr stays empty and the result starts with "^", as in "^9999:9999".
                buyAttr = buyAttr.Trim('|');
                // "9999:9999" is always added, so props is never empty and "^" is always present.
                // Example: "a:c|1f:1^1f:M|9999:9999".
                ralsavelProps = ralsavelProps + "9999:9999|";
                ralsavelProps = ralsavelProps.Trim('|');
                // Because the fixed entry is always appended, this test always passes.
                if (ralsavelProps.Length > 0)
                {
                    buyAttr = buyAttr + "^" + ralsavelProps;
                    
                }
                // The curly apostrophe becomes a straight one.
                buyAttr = buyAttr.Replace("’", "'");
            }
            catch (Exception)
            {
                // A bare throw passes the original exception on with its stack trace intact.
                throw;
            }
            return buyAttr;
        }

    }
}
