/*
 * Checks a product record and its related detail, picture, stock and property records before
 * publishing, and collects every failure message into one string rather than stopping at the
 * first. CheckQQItem drives the run in a fixed order: base info, detail text, main pictures, stock
 * rows, then category properties. Each validator passes its messages through Check, which joins
 * the non-empty ones with the caller's separator. Property checks read required definitions and
 * allowed values from the sys_sysProperty and sys_sysPropertyvalue tables through
 * Entity.FindByWhere, and picture checks open local files under AppConfig.CurrentDomainDirectory.
 * Each single-field Check* method returns an empty string on success and can also be called on its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;

namespace NetShop.Common
{
    /// <summary>
    /// 检测QQ商品发布基本合法性
    /// </summary>
    public class CheckProductOfObdeVio
    {
        /// <summary>
        /// The numeric values match the Valuetype codes that ValidatorBaseProperty compares as raw
        /// integers: 0 select, 1 checkbox, 2 input. FileInput (3) has no branch there, so such a
        /// property is only checked for having at least one item row.
        /// </summary>
        public enum PropertyValueTypeEnum
        {  
            Select = 0,
            Checkbox = 1,
            Input = 2,
            FileInput = 3
        }
        /// <summary>
        /// Matches a dot followed by gif or jpg anywhere in the string, in any letter case, because
        /// each letter is spelled as a two-case character class; leading backslashes are optional.
        /// </summary>
        Regex regex = new Regex(@"\\*\.([Gg][Ii][Ff]|[Jj][Pp][Gg])");

        /// <summary>
        /// 常量，如果库存[发货时间]格式为"6"或者"3-6"
        /// </summary>
        Regex regexCheckStock = new Regex(@"^[1-9]$|^[0-9]-[1-9]$");

        #region 一层函数
        /// <summary>
        /// 检测QQ商品发布
        /// </summary>
        /// <param name="chars">结果分割串</param>
        /// <param name="result">检测结果</param>
        /// <returns>检测结果</returns>
        public string CheckQQItem(
            DataUtil.Entity qqItem,
            DataUtil.Entity itemDetail,
             IList<Entity> listPic, 
            IList<Entity> listStock,
            IList<Entity> listItemProperty,string chars,ref string result)
        {
            // Each validator below appends to result and none stops the others, so messages come
            // out in this order: base info, detail, pictures, stock, then category or properties.
            string spResult = string.Empty;
            //检测基本信息

            ValidatorBaseInfo(qqItem, ref result,chars);

            //检测商品详情
            ValidatorContent(itemDetail, ref result, chars);

            //检测主图图片
            ValidatorMainPicture(listPic, ref result, chars);

            //检测库存集合
            ValidatorStock(listStock, ref result, chars);

            //检测类目
            if (qqItem.GetInt("Syssortid") <= 0)
            {
                // Without a category there is no set of property definitions to check against, so
                // the property pass is skipped and only this message is added.
                result=Check(result, "未设置商品的类目", chars);
                
            }
            else
            {
                //检测属性
                ValidatorBaseProperty( listItemProperty, qqItem.GetInt("Syssortid"),chars, ref result);
            }

            // Check never puts a separator before the first message, so this only strips commas
            // that were already at the very start of the incoming result or of the first message.
            result = result.TrimStart(',');

            return result;
        }
        #endregion

        #region 二层函数
        /// <summary>
        ///  属性Id相同的分类
        /// </summary>
        IList<Entity> GetPropertyByProId(IList<Entity> listItemProperty, int propertyId)
        {
            // A new list is returned even for null input, so callers can test Count without a null
            // check. Matching rows keep their input order, and several rows can share one
            // Propertyid, for example the chosen values of a checkbox property.
            IList<Entity> list = new List<Entity>();

            if (listItemProperty == null)
            {
                return list;
            }

            for (int i = 0; i < listItemProperty.Count; i++)
            {
                if (listItemProperty[i].GetInt("Propertyid") == propertyId)
                {
                    list.Add(listItemProperty[i]);
                }
            }

            return list;
        }
        #endregion

        #region 检测基本属性
        /// <summary>
        /// 检测属性
        /// </summary>
        /// <param name="listItemProperty">已编辑属性</param>
        /// <param name="sysSortId">类目</param>
        /// <param name="chars">结果分割串</param>
        /// <param name="result">检测结果</param>
        public void ValidatorBaseProperty(IList<Entity> listItemProperty, int sysSortId,string chars,ref string result)
        {
            // Holds the definitions still to check. It starts with the top-level required ones and
            // grows with child definitions unlocked by a chosen select value, so checking runs
            // breadth-first until no pass adds more.
            Queue<Entity> qProperty = new Queue<Entity>();

            Entity sys_sysProperty = new Entity("sys_sysProperty");

            // Loads top-level (parentid=0), non-deleted definitions for this category under sysid
            // 8; the trailing arguments fill {0} and {1}.
            IList<Entity> listSysProperty = sys_sysProperty.FindByWhere("parentid=0 and del=0 and sysid={0} and sortid={1}",
                8, sysSortId);

            if (listSysProperty != null && listSysProperty.Count > 0)
            {
                foreach (Entity row in listSysProperty)
                {
                    // Only definitions with Allownull false, Propertytype not 1 and Issellpro
                    // false are queued; other top-level definitions are not checked anywhere in
                    // this method.
                    if (row.GetBoolean("Allownull") == false && row.GetInt("Propertytype") != 1
                        && row.GetBoolean("Issellpro") == false)
                    {
                        qProperty.Enqueue(row);
                    }
                }
            }

            while (qProperty.Count > 0)
            {
                Entity sys_sysPropertyRow = qProperty.Dequeue();

                //根据条件查找对应的已编辑属性
                IList<Entity> listItemSingleProperty = GetPropertyByProId(listItemProperty,
                    sys_sysPropertyRow.GetInt("Id"));

                // No item row for a queued definition means the required property was not filled,
                // which is handled in the else branch.
                if (listItemSingleProperty != null && listItemSingleProperty.Count > 0)
                {
                    // A select property is checked against its first item row only. The matched
                    // definition value comes back through the out parameter so that its child
                    // properties can be looked up.
                    if (sys_sysPropertyRow.GetInt("Valuetype") == 0)
                    {
                        Entity sys_sysPropertyValue = null;

                        ValidatorSelectProperty(listItemSingleProperty[0], sys_sysPropertyRow,
                            ref result, chars,out sys_sysPropertyValue);

                        #region 检测是否存在子属性
                        if (sys_sysPropertyValue != null
                            &&sys_sysPropertyValue.GetBoolean("Haschildproperty") == true)
                        {
                            Entity sys_sysProperty_Child = new Entity("Sys_sysProperty");
                            // Children are found by this definition's Id and the raw chosen Value
                            // string. Unlike top-level rows, they are filtered only by Allownull,
                            // not by Propertytype or Issellpro. A queued child is checked in a
                            // later pass of the while loop, just like a top-level definition, and
                            // can unlock its own children.
                            IList<Entity> listSysProperty_Child = sys_sysProperty_Child.FindByWhere(
                                "sysid={0} and parentProValueId ={1} AND parentPropertyValue ={2} and del=0",
                                8,
                                sys_sysPropertyRow.GetInt("Id"),
                                listItemSingleProperty[0].GetString("Value"));

                            if (listSysProperty_Child != null && listSysProperty_Child.Count > 0)
                            {
                                foreach (Entity row in listSysProperty_Child)
                                {
                                    if (row.GetBoolean("Allownull") == false)
                                    {
                                        qProperty.Enqueue(row);
                                    }
                                }
                            }
                        }
                        #endregion　
                    }

                    // Input properties check only the first item row, while checkbox properties
                    // get every matching row so that each chosen value is tested.
                    if (sys_sysPropertyRow.GetInt("Valuetype") == 2)
                    {
                        ValidatorInputProperty(listItemSingleProperty[0], sys_sysPropertyRow, ref result, chars);
                    }
                    if (sys_sysPropertyRow.GetInt("Valuetype") == 1)
                    {
                        ValidatorCheckboxProperty(listItemSingleProperty, sys_sysPropertyRow, ref result, chars);
                    }
                }
                else
                {
                    // The definition's Name goes into the message so the user knows which property
                    // is missing; an invalid value produces the same text.
                    result=Check(result, "请填写属性" + sys_sysPropertyRow.GetString("Name"),chars);
               
                }
            }
        }
        /// <summary>
        /// 检测复选属性
        /// </summary>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        private void ValidatorCheckboxProperty(IList<Entity> qqPropertyList, Entity currentProperty, ref string result,string chars)
        {
            // Holds the allowed values keyed by their Value string. Empty values are skipped, and
            // a later row with the same Value replaces the earlier one without changing which
            // values are allowed.
            Dictionary<string, Entity> dic = new Dictionary<string, Entity>();

            Entity sys_SysPropertyValue = new Entity("sys_sysPropertyvalue");
            IList<Entity> list_SysPropertyValue = sys_SysPropertyValue.FindByWhere(
                "propertyid={0} and del=0", currentProperty.GetInt("Id"));

            if (list_SysPropertyValue != null)
            {
                foreach (Entity entity in list_SysPropertyValue)
                {
                    if (!string.IsNullOrEmpty(entity.GetString("Value")))
                    {
                        dic[entity.GetString("Value")] = entity;
                    }
                }
            }

            // Each chosen value missing from the allowed set appends the message once, so two bad
            // values add the same text twice. When the property has no allowed values, every
            // chosen value fails.
            foreach (Entity entity in qqPropertyList)
            {
                if (!dic.ContainsKey(entity.GetString("Value")))
                {
                    result=Check(result, "请填写属性" + currentProperty.GetString("Name"), chars);
                   
                }
            }
        }

        /// <summary>
        /// 检测输入属性
        /// </summary>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        private void ValidatorInputProperty(Entity qqProperty, Entity currentProperty, ref string result,string chars)
        {
            // Whitespace-only input counts as empty: for a Value of "  " the first test is false
            // but the trimmed test is true, so the message is added.
            if (string.IsNullOrEmpty(qqProperty.GetString("Value")) ||
                string.IsNullOrEmpty(qqProperty.GetString("Value").Trim()))
            {
                result=Check(result, "请填写属性" + currentProperty.GetString("Name"),chars);
               
            }
        }

        /// <summary>
        /// 检测下拉属性
        /// </summary>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        private void ValidatorSelectProperty(Entity qqProperty, Entity currentProperty, ref string result,string chars,out Entity sys_sysPropertyValue)
        {
            // Assigned first so that every path leaves it set. It stays null when no allowed value
            // matches, which makes the caller skip the child-property lookup.
            sys_sysPropertyValue = null;
             
                Entity sys_SysPropertyValue = new Entity("sys_sysPropertyvalue");
                IList<Entity> list_SysPropertyValue = sys_SysPropertyValue.FindByWhere(
                    "propertyid={0} and del=0", currentProperty.GetInt("Id"));

                if (list_SysPropertyValue != null)
                {
                    foreach (Entity entity in list_SysPropertyValue)
                    {
                        // string.Equals compares ordinally and with case, so "Red" does not match
                        // "red". The first matching definition wins and the method returns before
                        // any message is added.
                        if (!string.IsNullOrEmpty(entity.GetString("Value")) &&
                            entity.GetString("Value").Equals(qqProperty.GetString("Value")))
                        {
                            sys_sysPropertyValue = entity;
                            return;
                        }
                    }
                   
                }
                // Reached only when no allowed value matched, including when the value query
                // returned null.
                result=Check(result, "请填写属性" + currentProperty.GetString("Name"),chars);
           
        }
        #endregion
        #region 库存
        /// <summary>
        /// 检测库存信息列表
        /// </summary>
        /// <param name="listStock">库存列表</param>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        public void ValidatorStock(IList<Entity> listStock, ref string result,string chars)
        {
            // A null or empty stock list adds one message and skips the per-row checks.
            if (listStock == null || listStock.Count <= 0)
            {
                result=Check(result, "至少需要一条库存配置信息",chars);

            }
            else
            {
                int itemNumber = 0;
                string spResult = string.Empty;

                // Row numbers in messages are 1-based, so a failure in listStock[2] is reported as
                // row 3. Each failing row adds one message, because CheckStock returns the first
                // problem it finds.
                for (int i =  0; i <listStock.Count; i++)
                {
                    itemNumber = i + 1;
                    spResult =CheckStock(listStock[i]);
                    if (!string.IsNullOrEmpty(spResult))
                    {
                        result=Check(result, "第" + itemNumber + "条库存配置问题：" + spResult,chars);
                        
                    }
                }
            }
        }

        /// <summary>
        /// 检测库存
        /// </summary>
        /// <param name="itemStock">库存</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        private string CheckStock(Entity itemStock)
        { 
            // The checks run in order and return at the first failure, so a row with several
            // problems reports only one of them.
            if (itemStock == null)
            {
                return "库存配置不能为空";
            }
            // A row whose Stocksalestate does not contain the selling-state text, ignoring case,
            // passes with no further checks. An empty state also returns here, so the rules below
            // apply only to selling rows. A state such as "x_stock_state_selling" contains the
            // text and later fails the exact-value check.
            if (itemStock.GetString("Stocksalestate").IndexOf("STOCK_STATE_SELLING",StringComparison.OrdinalIgnoreCase)<0)
                {
                    return string.Empty;
                }

                if (itemStock.GetInt("Stockhouseid") <= 0)
                {
                    return "未指定仓库";
                }

                // The local code and the barcode are optional; a non-empty value is only checked
                // for length, at most 60 and 30 characters.
                if (!string.IsNullOrEmpty(itemStock.GetString("Stocklocalcode")))
                {
                    if (itemStock.GetString("Stocklocalcode").Length > 60)
                    {
                        return "库存编码不能超过60个字符";
                    }
                }

                if (!string.IsNullOrEmpty(itemStock.GetString("Stocklocalbarcode")))
                {
                    if (itemStock.GetString("Stocklocalbarcode").Length > 30)
                    {
                        return "商家条形码不能超过30个字符";
                    }
                }

                // The accepted price range is above 0 and up to 100000000, compared on the stored
                // double value.
                if (itemStock.GetDouble("Price") <= 0)
                {
                    return "库存价格不能小于0";
                }

                if (itemStock.GetDouble("Price") > 100000000)
                {
                    return "库存价格不能大于100万元";
                }

                  
                // Stockcount has only an upper bound of 1000000 here; no lower bound is checked.
                if (itemStock.GetInt("Stockcount") > 1000000)
                {
                    return "库存数量不能大于1000000";
                 }
 

                if (string.IsNullOrEmpty(itemStock.GetString("Stocksalestate")))
                {
                    return "未设置库存状态";

                }

                // The state is upper-cased before the comparison, so lower-case or mixed-case
                // spellings of the three accepted states pass.
                if (itemStock.GetString("Stocksalestate").ToUpper() != "STOCK_STATE_SELLING"
                    && itemStock.GetString("Stocksalestate").ToUpper() != "STOCK_STATE_DELETE"
                    && itemStock.GetString("Stocksalestate").ToUpper() != "STOCK_STATE_INSTOCK")
                {
                    return "库存状态值无效";

                }

                if (string.IsNullOrEmpty(itemStock.GetString("Stockestimatedispatch")))
                {
                    return "发货时间不能为空";
                }

                // Length is tested before the pattern, and the pattern alone already limits a
                // passing value to three characters.
                if (itemStock.GetString("Stockestimatedispatch").Length > 8)
                {
                    return "发货时间不能超过8个字符，示例：1-2，表示1到2天内发货";
                }
                else
                {
                    // regexCheckStock accepts one digit from 1 to 9, or a digit, a hyphen and a
                    // digit from 1 to 9. "6", "3-6" and "0-2" pass, while "0", "10" and "1-10"
                    // fail.
                    if (!regexCheckStock.IsMatch(itemStock.GetString("Stockestimatedispatch")))
                    {
                        return "发货时间为1到9的整数，或者1-3等格式，示例：1-2，表示1到2天内发货";
                    }
                }

       
                return string.Empty;
          
        }
        /// <summary>
        /// 商品发货时间检测
        /// </summary>
        /// <param name="times">发货时间</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckStockestimatedispatch(string times)
        {

            string result = string.Empty;
            // The first failing check, in the order empty, pattern, length, sets the message. The
            // pattern here accepts any run of digits with an optional hyphen, so "10", "0" and
            // "12-30" pass it, unlike regexCheckStock in CheckStock; the 8-character limit still
            // rejects "123456789".
            if (string.IsNullOrEmpty(times))
            {
                result = "请输入发货时间";
            }
            else if (!Validator.ValidateCustom(times, "^(\\d*)(-)?(\\d+?)$"))
            {
                result = "输入发布时间错误，发布时间为一个周期或者单独一个数字。示例：1-2，表示1到2天内发货";
            }
            else if (times.Length > 8)
            {
                result = "发货时间不能超过8个字符。示例：1-2，表示1到2天内发货";
            }
        
            return result;
        }
        /// <summary>
        /// 商品库存数量检测
        /// </summary>
        /// <param name="nums">库存数量</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckstockNums(string nums)
        {

            string result = string.Empty;
            // The first failing check decides the message, and three of the failures share the
            // same wording.
            if (string.IsNullOrEmpty(nums))
            {
                result = "请输入库存数量";
            }
            else if (!Validator.Num(nums))
            {
                result = "输入库存数量错误，数量必须为0至1,000,000之间的整数 ";
            }
            else if (!Validator.Integer(nums))
            {
                result = "输入库存数量错误，数量必须为0至1,000,000之间的整数 ";
            }
            else
            {
                // The number is converted only after both Validator checks pass, so "1000000" is
                // accepted and "1000001" is rejected.
                var i = DataConvert.ToLong(nums);
                if (i > 1000000) result = "输入库存数量错误，数量必须为0至1,000,000之间的整数";
            }
            return result;
        }
        #endregion

        #region 基本信息
        /// <summary>
        /// 商品基本信息检测 
        /// </summary>
        /// <param name="qqItem">商品</param>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        public void ValidatorBaseInfo(DataUtil.Entity qqItem,
             ref string result,string chars)
        {
            // A null item adds no message and leaves the caller's result unchanged.
            if (qqItem == null)
            {
                return;
            }
      
            string spResult = string.Empty;
            // Each field is trimmed before it is checked, so surrounding spaces do not count
            // toward length limits and a name of only spaces counts as empty. Empty check results
            // are ignored by Check, so only failures are appended.
            spResult = CheckSpName(qqItem.GetString("Skutitle").Trim());
            result=Check(result, spResult,chars);
          
            spResult = CheckMarketprice(qqItem.GetInt("Marketprice"));
            result=Check(result, spResult,chars);

            spResult = CheckSpCode(qqItem.GetString("Skulocalcode").Trim());
            result=Check(result, spResult,chars);

            spResult =CheckSpSubtitle(qqItem.GetString("Skusubtitle").Trim());
            result=Check(result, spResult,chars);

            spResult = CheckSpFronttitle(qqItem.GetString("Skufronttitle").Trim());
            result=Check(result, spResult,chars);
               
        }
        /// <summary>
        /// 商品引题检测
        /// </summary>
        /// <param name="fronttitle">商品引题</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckSpFronttitle(string fronttitle)
        {
            string result = string.Empty;
            // Optional field: an empty lead title passes, and only a length over 30 characters
            // fails.
            if (!string.IsNullOrEmpty(fronttitle))
            {
                if (fronttitle.Length > 30)
                {
                    result = "[引题]不能超过30个字符";
                }
            }
        
            return result;
        }
        /// <summary>
        /// 检测商品副题
        /// </summary>
        /// <param name="skusubtitle">商品副题</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckSpSubtitle(string skusubtitle)
        {
            string result = string.Empty;
            // Optional field: an empty subtitle passes, and only a length over 63 characters
            // fails.
            if (!string.IsNullOrEmpty(skusubtitle))
            {
                if (skusubtitle.Length > 63)
                {
                    result = "[副题]不能超过63个字符";
                }
            }
        
            return result;
        }
        /// <summary>
        /// 商品市场价格检测
        /// </summary>
        /// <param name="marketprice">市场价格</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckMarketprice(int marketprice)
        {
            string result = string.Empty;
            // Zero fails as well as negative values, so the smallest accepted market price is 1.
            if (marketprice <= 0  )
            {
                result = "[市场价格]不能小于等于0";
            }
            return result;
        }

        /// <summary>
        /// 商品编码检测
        /// </summary>
        /// <param name="code">商品编码</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckSpCode(string code)
        {
            string result = string.Empty;
            // Required field: an empty code fails, and a code of 61 or more characters fails.
            if (string.IsNullOrEmpty(code))
            {
                result = "[商品编码]不能为空";
            }
            else if (code.Length > 60)
            {
                result = "[商品编码]不能超过60个字符";
            }

            return result;
        }

        /// <summary>
        /// 商品名称检测
        /// </summary>
        /// <param name="prdName">商品名称</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckSpName(string prdName)
        {
            string result = string.Empty;
            // Required field: an empty name fails, and 127 characters fails while 126 passes.
            if (string.IsNullOrEmpty(prdName))
            {
                result = "[商品名称]不能为空";
            }
            else if (prdName.Length > 126)
            {
                result = "[商品名称]不能超过126个字符";
            }
            return result;
        }



        #endregion
        #region 详情
        /// <summary>
        /// 商品描述检测
        /// </summary>
        /// <param name="qqItemContent">商品详情</param>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        public void ValidatorContent(DataUtil.Entity qqItemContent, ref string result,string chars)
        {
            string spResult = string.Empty;

            // A null detail record and an empty Skudetail both add the same message and return.
            // The section limits below are therefore checked only when detail text is present.
            if (qqItemContent == null)
            {
                result=Check(result, "[商品详情]之详情说明不能为空",chars);
              
                return;
            }

            if (string.IsNullOrEmpty(qqItemContent.GetString("Skudetail")))
            {
                result=Check(result, "[商品详情]之详情说明不能为空",chars);
         
                return;
            }


            // Each section allows up to 50000 characters. The other sections may be empty, because
            // CheckSpDataCharNum reports empty data only for the dataName 商品详情, which none of
            // these calls pass.
            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skudetail"), 50000, "详情说明");
            result=Check(result, spResult,chars);

            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skuperformance"), 50000, "规格参数");
            result=Check(result, spResult,chars);

            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skurepair"), 50000, "保修条款");
            result=Check(result, spResult,chars);

            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skupackage"), 50000, "包装清单");
            result=Check(result, spResult,chars);

            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skunotice"), 50000, "注意事项");
            result=Check(result, spResult,chars);

            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skuuse"), 50000, "使用方法");
            result=Check(result,spResult,chars);

            spResult = CheckSpDataCharNum(qqItemContent.GetString("Skucomment"), 50000, "备注");
            result=Check(result, spResult,chars);
        }
        #endregion
        #region 图片操作
        /// <summary>
        /// Joins messages. An empty childResult leaves result unchanged, the first message is taken
        /// alone, and later ones are prefixed with chars. With chars ",": "" plus "A" gives "A",
        /// then "B" gives "A,B". Callers must assign the return value, because strings are
        /// immutable.
        /// </summary>
        string Check(string result, string childResult, string chars)
        {
            if (!string.IsNullOrEmpty(childResult))
            {
                if (string.IsNullOrEmpty(result))
                {
                    result = childResult;
                }
                else
                {
                    result = result + chars + childResult;
                }
            }
            return result;
        }
        /// <summary>
        /// 商品图片检测
        /// </summary>
        /// <param name="listPic">图片列表</param>
        /// <param name="result">检测结果</param>
        /// <param name="chars">结果分割串</param>
        public void ValidatorMainPicture(IList<Entity> listPic,
             ref string result,string chars)
        {
            string spResult = string.Empty;

            // CheckSpPhoto returns at most one message, so this call adds at most one picture
            // message.
            spResult = CheckSpPhoto(listPic);
            result=Check(result, spResult,chars);
            

        }
      
     
        /// <summary>
        /// 商品图片检测
        /// </summary>
        /// <param name="listPic">图片列表</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        private string CheckSpPhoto(IList<Entity> listPic)
        {
            // The count limits come first: a null list, fewer than 4 pictures or more than 20 fail
            // before any file is touched.
            if (listPic == null  ||listPic.Count < 4)
            {
                return "商品至少需要4张图片";
            }
            if (listPic.Count>20)
            {
                return "商品的图片最多20张，请删除多余的图片";
            }

            string spResult = string.Empty;
            // First pass, over local pictures (Pictype 0): collects the 1-based positions whose
            // Localurl is empty or whose file does not exist. The file path is built by plain
            // string concatenation onto AppConfig.CurrentDomainDirectory. If the 2nd and 5th are
            // missing, the result is "2,5".
            for (int i = 0; i <listPic.Count; i++)
            {
                if (listPic[i].GetInt("Pictype") == 0)
                {
                    if (!string.IsNullOrEmpty(listPic[i].GetString("Localurl")))
                    {
                        string localUrl = AppConfig.CurrentDomainDirectory + listPic[i].GetString("Localurl");
                        if (!File.Exists(localUrl))
                        {
                            if (string.IsNullOrEmpty(spResult))
                            {
                                spResult = (i + 1).ToString();
                            }
                            else
                            {
                                spResult += "," + (i + 1);
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(spResult))
                        {
                            spResult = (i + 1).ToString();
                        }
                        else
                        {
                            spResult += "," + (i + 1);
                        }
                    }
                }
            }


            // All missing positions are reported together, and the size checks below run only when
            // every local picture exists.
            if (!string.IsNullOrEmpty(spResult))
            {
                return "商品的第" + spResult + "张图片不存在";
            }



            // Second pass: opens each existing local file and returns on the first one that fails
            // CheckImage, so later pictures are not checked in this call.
            for (int i = 0; i <listPic.Count; i++)
            {
                if (listPic[i].GetInt("Pictype") == 0)
                {
                    if (!string.IsNullOrEmpty(listPic[i].GetString("Localurl")))
                    {
                        string localUrl = AppConfig.CurrentDomainDirectory + listPic[i].GetString("Localurl");
                        if (File.Exists(localUrl))
                        {
                            string childResult = CheckImage(localUrl);
                            if (!string.IsNullOrEmpty(childResult))
                            {
                                return "第" + (i + 1) + "张图片" + childResult;
                            }
                        }
                    }
                }
            }

            // Third pass, over network pictures (Pictype 1): collects the positions with an empty
            // Url and reports them together. Rows with any other Pictype are not checked in any
            // pass.
            spResult = string.Empty;
            for (int i = 0; i < listPic.Count; i++)
            {
                if (listPic[i].GetInt("Pictype") == 1)
                {
                    if (string.IsNullOrEmpty(listPic[i].GetString("Url")))
                    {
                        if (string.IsNullOrEmpty(spResult))
                        {
                            spResult = (i + 1).ToString();
                        }
                        else
                        {
                            spResult += "," + (i + 1);
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(spResult))
            {
                return "商品的第" + spResult + "张图片的网络地址不能为空";
            }

            return string.Empty;

        }

        /// <summary>
        /// 检测图片合法性
        /// </summary>
        /// <param name="fileName">图片路径</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        private string CheckImage(string fileName)
        {
            // Any exception while opening or decoding the file is logged and turned into an
            // unreadable message instead of propagating, so a corrupt file becomes an ordinary
            // validation failure.
            try
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    return "不存在";
                }

                if (!File.Exists(fileName))
                {
                    return "不存在";
                }

                // The image and its file are closed right after its size is read.
                // 经文件流读取：mono 的 libgdiplus 打不开程序文件夹下 Windows 式的路径（bin\pic\...）
                Size size;
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (Image Image = Image.FromStream(stream))
                {
                    size = Image.Size;
                }

                // Width is checked before height, and both must be at least 400 pixels, so exactly
                // 400 passes.
                if (size.Width < 400)
                {
                    return "宽度需大于400";
                }
                if (size.Height < 400)
                {
                    return "高度需大于400";
                }
             

                // The file is reopened only to read its byte length. 921600 bytes is 900 × 1024,
                // so a 921600-byte file passes and a 921601-byte file fails.
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                long len = fs.Length;
                fs.Close();
                fs.Dispose();
                if (len > 921600)
                {
                    return "大小不能超过900K";
                }

                return string.Empty;
            }
            catch (Exception Err)
            {
                ExceptionLog.WriteLog(Err, "检测图片时出现异常");

                return "不能正常读取";
            }
        }
        #endregion
        #region DataCharNumAll
        /// <summary>
        /// 检测商品详情
        /// </summary>
        /// <param name="data">内容</param>
        /// <param name="nums">最大字符数</param>
        /// <param name="dataName">名称</param>
        /// <returns>成功返回空，失败返回其他信息</returns>
        public string CheckSpDataCharNum(string data, int nums, string dataName)
        {
            // Null or empty data passes unless dataName equals 商品详情, in which case the user is
            // asked to fill it in. Otherwise only a length over nums fails, for example 50001
            // characters with nums 50000.
            if (!string.IsNullOrEmpty(data))
            {
                if (data.Length > nums)
                {
                    return "商品详情之[" + dataName + "]不能超过" + nums + "个字符";
                }
            }
            else
            {
                if (dataName == "商品详情")
                {
                    return "请填写[" + dataName + "]";
                }
            }

            return string.Empty;
        }

        #endregion
    }
}
