/*
 * Validates a product's listing fields and builds one string of Chinese user-facing error
 * messages, joined by a separator the caller supplies. CheckAll is the widest entry point. It
 * calls CheckSpBaseInfo, which uses the comma-separated dataPart selector to choose groups of
 * field checks: base info, price, quantity and pictures. For most selectors it then calls
 * CheckProductSortAndPro, which adds category, attribute and stock-configuration checks read from
 * the database. Each group calls small Check* methods that return an empty string on success or a
 * message on failure, and the private Check helper appends each non-empty message to the running
 * result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Data;
using NetShop.OperateUtil;
using NetShopEngine;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using AxgrdesLib;
namespace NetShop.Common
{
    /// <summary>
    /// Its only state is the picture-extension pattern, which is built once per instance. Each
    /// Check* method reports just the first failing rule it reaches, so a field with several
    /// problems yields one message per call.
    /// </summary>
    public class CheckProductOfAmazon
    {
        /// <summary>
        /// Each extension is matched case-insensitively through character classes, for example
        /// ".JPG" or ".Gif". The pattern has no anchors, so it matches a dot-extension anywhere in
        /// the path, not only at its end.
        /// </summary>
        Regex regex = new Regex(@"\\*\.([Gg][Ii][Ff]|[Jj][Pp][Gg]|[Tt][Ii][Ff])");
        #region 检查商品资料
        /// <summary>
        /// Returns every message produced for the groups that dataPart selects, joined by chars, or
        /// an empty string when nothing failed. For example, dataPart "2,4" runs only the price and
        /// picture checks.
        /// </summary>
        public string CheckSpBaseInfo(Entity entPrd, Entity entAmazonitem, Entity entAmazonItemWarranty, Entity entAmazonItemWarnings, Entity entAmazonItemKeyWords, Dictionary<int, string> dicPicture, string spContent, string dataPart, string chars)
        {
            string result = string.Empty;
            string childResult = string.Empty;
            // Contains is a substring test, so any selector string with the digit 5 in it, such as
            // "15", takes this path and runs all four groups once.
            if (string.IsNullOrEmpty(dataPart) || dataPart.Contains("5"))
            {
                OnlyCheckBase(entPrd, entAmazonitem, entAmazonItemWarranty, entAmazonItemWarnings, entAmazonItemKeyWords, spContent, chars,ref result);
                OnlyCheckPrice(entPrd, entAmazonitem,chars,ref result);
                OnlyCheckNum(entPrd, entAmazonitem, chars, ref result);
                OnlyCheckPic(dicPicture, chars, ref result); 
                
            }
            else
            {
                // Each token is compared exactly, so " 2" with a space matches nothing. Repeated
                // or overlapping tokens such as "0,1" run the same group twice and add its
                // messages twice.
                string[] keys = dataPart.Split(',');
                foreach (var k in keys)
                {
                    // Token "0" behaves like the empty or "5" selector. Tokens "1" to "4" each
                    // pick a single group.
                    if (k == 0.ToString())
                    {
                        OnlyCheckBase(entPrd, entAmazonitem, entAmazonItemWarranty, entAmazonItemWarnings, entAmazonItemKeyWords, spContent, chars, ref result);
                        OnlyCheckPrice(entPrd, entAmazonitem,chars, ref result);
                        OnlyCheckNum(entPrd, entAmazonitem, chars, ref result);
                        OnlyCheckPic(dicPicture, chars, ref result); 
                        
                    }
                    if (k == 1.ToString())
                    {
                        OnlyCheckBase(entPrd, entAmazonitem, entAmazonItemWarranty, entAmazonItemWarnings, entAmazonItemKeyWords, spContent, chars, ref result);
                    }
                    if (k == 2.ToString())
                    {
                        OnlyCheckPrice(entPrd, entAmazonitem,chars, ref result);
                    }
                    if (k == 3.ToString())
                    {
                        OnlyCheckNum(entPrd, entAmazonitem, chars, ref result);
                    }
                    if (k == 4.ToString())
                    {
                        OnlyCheckPic(dicPicture, chars, ref result); 
                    }
                }
            }
            // Only leading commas are stripped. Check never adds a separator in front of the first
            // message, so a separator other than a comma is left untouched here.
            result= result.TrimStart(new char[] { ','});
            return result;
        }

        /// <summary>
        /// entPrd must be non-null because its name, code and condition are read unconditionally.
        /// Any of the four marketplace entities may be null, and its whole section is then skipped.
        /// The product description in spContent is checked in every case. Messages follow the order
        /// of the sections below.
        /// </summary>
        public void OnlyCheckBase(Entity entPrd, Entity entAmazonitem,Entity entAmazonItemWarranty,Entity entAmazonItemWarnings,Entity entAmazonItemKeyWords,string spContent,string chars,ref string  result)
        {
            string childResult = string.Empty;
            //8.======基本信息==========
            childResult = CheckSpName(entPrd.GetString("name").Trim());
            result = Check(result, childResult,chars);//商品名称

            childResult = CheckSpCode(entPrd.GetString("code").Trim());
            result = Check(result, childResult, chars);//买家SKU
            childResult = CheckSpNeworOld(entPrd.GetString("newOrOld").Trim());
            result = Check(result, childResult, chars);//新旧程度
            // Manufacturer, standard code, shipping method, recommended category and condition
            // note need the item entity. Without it, none of these are reported, not even as
            // missing.
            if (entAmazonitem != null)
            {

                childResult = CheckSpManufacturer(entAmazonitem.GetString("Manufacturer").Trim());
                result = Check(result, childResult,chars);//制造商

                childResult = CheckStandardProductId(entAmazonitem.GetString("standardProductId").Trim());
                result = Check(result, childResult,chars);//标准编码

                childResult = CheckSpshipWay(entAmazonitem.GetString("fulfillment").Trim());
                result = Check(result, childResult, chars);//配送方式

                childResult = CheckSpBrowseNodeValue(entAmazonitem.GetString("browseNodeName1").Trim(), entAmazonitem.GetString("browseNodeName2").Trim());
                result = Check(result, childResult,chars);//推荐分类

                // The condition value is passed along, but the note is checked only against its
                // 1000-byte limit.
                childResult = CheckSpConditionNote(entPrd.GetString("newOrOld"), entAmazonitem.GetString("conditionNote").Trim());
                result = Check(result, childResult,chars);//状况说明
            }

           
            //===========================================
            //9.=======关于制造商/零部件保修<br />===========

            if (entAmazonItemWarranty != null)
            {
                 // The manufacturer's labour and parts descriptions are checked in their own
                 // section below.
                 childResult = CheckSpDataCharNum(entAmazonItemWarranty.GetString("sellerWarranty"), 1000, "卖家保修");
                result = Check(result, childResult,chars);//卖家保修
            }
           
            //==========================================
            //10> =======商品特性===============
            if(entAmazonItemKeyWords!=null)
            {
                // At least one of the five bullet points must be non-empty. A value of only spaces
                // counts as filled because IsNullOrEmpty does not trim.
                childResult = CheckBulletPointAll(entAmazonItemKeyWords.GetString("bulletPint1"), entAmazonItemKeyWords.GetString("bulletPint2"), entAmazonItemKeyWords.GetString("bulletPint3"), entAmazonItemKeyWords.GetString("bulletPint4"), entAmazonItemKeyWords.GetString("bulletPint5"));
                result = Check(result, childResult,chars); //至少填写一个 


                // Each bullet point may be empty. When filled, it must stay within 250 bytes and
                // contain no character in the 128–255 range.
                childResult = CheckSpDataCharNumAndASCII(entAmazonItemKeyWords.GetString("bulletPint1"), 250, "商品特性1");
                result = Check(result, childResult, chars);
                childResult = CheckSpDataCharNumAndASCII(entAmazonItemKeyWords.GetString("bulletPint2"), 250, "商品特性2");
                result = Check(result, childResult, chars);
                childResult = CheckSpDataCharNumAndASCII(entAmazonItemKeyWords.GetString("bulletPint3"), 250, "商品特性3");
                result = Check(result, childResult, chars);
                childResult = CheckSpDataCharNumAndASCII(entAmazonItemKeyWords.GetString("bulletPint4"), 250, "商品特性4");
                result = Check(result, childResult, chars);
                childResult = CheckSpDataCharNumAndASCII(entAmazonItemKeyWords.GetString("bulletPint5"), 250, "商品特性5");
                result = Check(result, childResult, chars);
            }
            //==========================================
            //11======商品描述===============
             childResult = CheckSpDataCharNumAndASCII(spContent, 1300, "商品描述");
            // The label passed for the description is exactly the one CheckSpDataCharNum treats as
            // required. An empty description is therefore reported as missing, while the other
            // byte-limited texts here may be left empty.
            result = Check(result, childResult, chars);
            //=================================
            //12=======关键字================
            if (entAmazonItemKeyWords != null)
            {
                 // At least one of the five search terms must be filled. The per-term limits below
                 // count characters through GetCharNum, not bytes, so one Chinese character counts
                 // as one.
                 childResult = CheckSearchTermsAll(entAmazonItemKeyWords.GetString("searchTerms1"), entAmazonItemKeyWords.GetString("searchTerms2"), entAmazonItemKeyWords.GetString("searchTerms3"), entAmazonItemKeyWords.GetString("searchTerms4"), entAmazonItemKeyWords.GetString("searchTerms5"));
                result = Check(result, childResult,chars); //至少填写一个 

                childResult = GetCharNum(entAmazonItemKeyWords.GetString("searchTerms1"), 50, "商品关键字1");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("searchTerms2"), 50, "商品关键字2");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("searchTerms3"), 50, "商品关键字3");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("searchTerms4"), 50, "商品关键字4");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("searchTerms5"), 50, "商品关键字5");
                result = Check(result, childResult, chars);

                // The five platinum keywords share the 50-character limit but, unlike the search
                // terms, none of them is required.
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("platinumKeywords1"), 50, "商品超级关键字1");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("platinumKeywords2"), 50, "商品超级关键字2");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("platinumKeywords3"), 50, "商品超级关键字3");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("platinumKeywords4"), 50, "商品超级关键字4");
                result = Check(result, childResult, chars);
                childResult = GetCharNum(entAmazonItemKeyWords.GetString("platinumKeywords5"), 50, "商品超级关键字5");
                result = Check(result, childResult, chars);
            }
            //==========================================
            //============制造商保修描述=============
            if (entAmazonItemWarranty != null)
            {
                // The warranty texts are optional and only limited to 1000 bytes each. They are
                // not screened for extended characters.
                childResult = CheckSpDataCharNum(entAmazonItemWarranty.GetString("mfrWarrantyLabor"), 1000, "制造商保修描述");
                result = Check(result, childResult,chars);
                childResult = CheckSpDataCharNum(entAmazonItemWarranty.GetString("mfrWarrantyParts"), 1000, "零部件更换描述");
                result = Check(result, childResult,chars);
            }
            
            //==========================================
            //============警告====================
            if (entAmazonItemWarnings != null)
            {
                 // The legal disclaimer may take 1000 bytes and the warnings text 1300 bytes. Both
                 // are optional.
                 childResult = CheckSpDataCharNum(entAmazonItemWarnings.GetString("legalDisclaimer"), 1000, "法律声明");
                result = Check(result, childResult,chars);
                childResult = CheckSpDataCharNum(entAmazonItemWarnings.GetString("warnings"), 1300, "警告");
                result = Check(result, childResult,chars);
            }
            //===========================================
            //==========物流信息==============
            if (entAmazonitem != null)
            {
                // Dimensions must be all filled or all empty, and filled values must be positive
                // numbers with at most 10 integer digits and two decimals. The package dimensions
                // below follow the same rule.
                childResult = CheckSpItemLength(entAmazonitem.GetString("itemLength").Trim(), entAmazonitem.GetString("itemWidth").Trim(), entAmazonitem.GetString("itemHeight").Trim(), entAmazonitem.GetString("itemLengthUnit").Trim(), "商品尺寸");
                result = Check(result, childResult,chars);

                // A weight and its unit must be given together. The item weight and the shipping
                // weight are checked independently.
                childResult = CheckSpItemWeight(entAmazonitem.GetString("itemWeight").Trim(), entAmazonitem.GetString("itemWeightUnit").Trim(), "商品重量");
                result = Check(result, childResult, chars);
                childResult = CheckSpItemWeight(entAmazonitem.GetString("shippingWeight").Trim(), entAmazonitem.GetString("shippingWeightUnit").Trim(), "发货重量");
                result = Check(result, childResult,chars);

                childResult = CheckSpItemLength(entAmazonitem.GetString("packageLength").Trim(), entAmazonitem.GetString("packageWidth").Trim(), entAmazonitem.GetString("packageHeight").Trim(), entAmazonitem.GetString("packageLengthUnit").Trim(), "包裹尺寸");
                result = Check(result, childResult,chars);

                // Battery figures are optional. A filled value must be a positive number with at
                // most 10 integer digits and two decimal places.
                childResult = CheckIsNum(entAmazonitem.GetString("batteryAverageLife").Trim(), 10, "电池平均寿命");
                result = Check(result, childResult,chars);
                childResult = CheckIsNum(entAmazonitem.GetString("batteryStandbyLife").Trim(), 10, "电池待机时间");
                result = Check(result, childResult,chars);
                childResult = CheckIsNum(entAmazonitem.GetString("batteryChargeTime").Trim(), 10, "充电时间");
                result = Check(result, childResult,chars);

            }
        }

        /// <summary>
        /// The product's own price is always checked. The sale price and its date range are checked
        /// only when the item entity exists.
        /// </summary>
        public void OnlyCheckPrice(Entity entPrd, Entity entAmazonitem, string chars, ref string result)
        {
            string childResult = string.Empty;
            childResult = CheckSpPrice(entPrd.GetString("price").Trim());//价格

            result = Check(result,childResult,chars);
            if (entAmazonitem != null)
            {

                // The raw sale price is passed without trimming, while both dates are trimmed
                // first.
                childResult = CheckSpSalePriceDate(entAmazonitem.GetString("salePrice"), entAmazonitem.GetString("salePriceBeginDate").Trim(), entAmazonitem.GetString("salePriceEndDate").Trim());//特价和特价起止日期
                result = Check(result, childResult,chars);
            }
            return;
        }

        public void OnlyCheckNum(Entity entPrd, Entity entAmazonitem, string chars, ref string result)
        {
            string childResult = string.Empty;
            // When the item entity is null, the quantity is always checked, so only a non-null
            // item with the excluded fulfillment code skips the stock rule.
            if (entAmazonitem != null)
            {
                ///如果配送方式是契约方式则不检查库存
                if (entAmazonitem.GetString("fulfillment").Trim() != "AMAZON_CN")
                {
                    childResult = CheckSpNums(entPrd.GetString("nums").Trim());//数量
                    result = Check(result, childResult, chars);
                }
            }
            else
            {
                childResult = CheckSpNums(entPrd.GetString("nums").Trim());//数量
                result = Check(result, childResult, chars);
            }
            return;

        }
        /// <summary>
        /// Appends at most one picture message, because CheckSpPhoto stops at the first category of
        /// failure it finds.
        /// </summary>
        public void OnlyCheckPic(Dictionary<int, string> dicPicIndexAndFullPath, string chars, ref string result)
        {
            string childResult = string.Empty;
            childResult = CheckSpPhoto(dicPicIndexAndFullPath);
            result = Check(result, childResult,chars);
            return ;
        }

        /// <summary>
        /// Joins a non-empty message onto the running text. For example, result "A", childResult
        /// "B" and chars ";" give "A;B". An empty result becomes just "B", and an empty childResult
        /// leaves the result unchanged.
        /// </summary>
        private string Check(string result, string childResult ,string chars)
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
        /// 根据构造的字符串检查商品名称
        /// </summary>
        /// <param name="prdName"></param>
        /// <returns></returns>
        public string CheckSpName(string prdName)
        {
            // The name is trimmed by OnlyCheckBase before it arrives here, so a name made only of
            // spaces is caught by this empty test.
            if (string.IsNullOrEmpty(prdName))
            {
                return "[商品名称]长度在 1 到 100 个字节之间，一个汉字两个字节";
            }
            // The banned-word check runs first, but its message is returned last. A name over 100
            // bytes reports the length error even if it also contains a banned word. For example,
            // 60 Chinese characters are 120 bytes under a two-byte default encoding.
            string result = CheckSpNameFiter(prdName);
            ///根据亚马逊系统最新的要求，修改以前的'商品名称不能大于100个字符或商品名称不能小于1个字母'
             if (System.Text.Encoding.Default.GetByteCount(prdName.Trim()) > 100)
             {
                 return "[商品名称]不能大于100个字节，一个汉字两个字节";
             }
             if (System.Text.Encoding.Default.GetByteCount(prdName.Trim()) < 1)
             {
                 return "[商品名称]不能小于1个字节，一个汉字为两个字节";
             }
            if (!string.IsNullOrEmpty(result))
            {

                return result;
            }

            return "";
        }

        /// <summary>
        /// Returns null, not an empty string, when the name passes. Otherwise it returns one
        /// message that lists every configured word found, followed by every extended character
        /// found.
        /// </summary>
        private string CheckSpNameFiter(string prdName)
        {
            // The banned words come from system configuration as one comma-separated string, so
            // they can change without a code change.
            string okItemNameFiter = NetShop.OperateUtil.SysConfig.GetSysConfig("itemNameFiter", "Amazon", "itemName");
            string[] keys = okItemNameFiter.Split(',');
            string banWord = string.Empty;
            if (keys.Length > 0)
            {
                foreach (var k in keys)
                {
                    // Each configured word is searched as a case-sensitive substring, so the word
                    // is reported even when it sits inside a longer word.
                    if (prdName.IndexOf(k) >= 0)
                    {
                        banWord = banWord + k + ",";
                    }
                }
            }
            // The extended-character list ends with a comma, which is why the combined list is
            // trimmed before the message is built.
            string okStr = CheckSpNoASCII(prdName);
            if (!string.IsNullOrEmpty(okStr))
            {
                banWord += okStr;
            }
            if (!string.IsNullOrEmpty(banWord))
            {
                banWord = banWord.TrimEnd(new char[1] { ',' });
                // For configured words "x,y" and the name "xa©", banWord grows to "x,©," and the
                // message lists "x,©".
                return "[商品名称]中不能包含:" + banWord;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 根据构造的字符串检查新旧程度
        /// </summary>
        /// <param name="prdNeworOld"></param>
        /// <returns></returns>

        public string CheckSpNeworOld(string prdNeworOld)
        {
            if (string.IsNullOrEmpty(prdNeworOld))
            {
                return "请选择[新旧程度]";
            }
            return "";
        }

        /// <summary>
        /// The rules are tested in a fixed order: empty, not a number, not a float, below 0.01, not
        /// half-width. Only the first one that fails is reported.
        /// </summary>
        public string CheckSpPrice(string spPrice)
        {

            if (string.IsNullOrEmpty(spPrice))
            {

                return "[价格]不能为空";

            }



            if (!Validator.Num(spPrice))
            {
                return "输入[价格]错误，[价格]必须是数字(如果有子商品，请在子商品中修改价格)";
            }

            if (!Validator.Float(spPrice))
            {
                return "输入[价格]错误，[价格]必须是数字(如果有子商品，请在子商品中修改价格)";
            }

            // The value is converted only after both numeric tests passed. For example, "0.005"
            // reaches this test and fails the 0.01 minimum.
            if (Convert.ToDouble(spPrice.Trim()) < 0.01)
            {
                return "输入 [价格]错误，[价格]必须是大于0.01元";
            }
            if (!Validator.IsDBC(spPrice))
            {
                return "输入[价格]错误，[价格]必须为半角数字(如果有子商品，请在子商品中修改价格)";
            }
            return "";
        }
        /// <summary>
        /// 根据构造的字符串检查推荐分类
        /// </summary>
        /// <param name="browseNodeValue1"></param>
        /// <param name="browseNodeValue2"></param>
        /// <returns></returns>
        public string CheckSpBrowseNodeValue(string browseNodeValue1, string browseNodeValue2)
        {
            // The two names are trimmed by the caller. Filling either one of them is enough.
            if (string.IsNullOrEmpty(browseNodeValue1) && string.IsNullOrEmpty(browseNodeValue2))
            {
                return "[推荐分类]至少填写一个";
            }
            return "";
        }
        /// <summary>
        /// 根据构造的字符串检查制造商
        /// </summary>
        /// <param name="SpManufacturer"></param>
        /// <returns></returns>
        public string CheckSpManufacturer(string  SpManufacturer)
        {
            if ( string.IsNullOrEmpty(SpManufacturer))
            {
                
                return "请填写[制造商]";
                
            }
            // The limit counts bytes in Encoding.Default, so whether a Chinese character takes two
            // bytes depends on the machine's default encoding, which the message assumes.
            if (System.Text.Encoding.Default.GetByteCount(SpManufacturer.Trim()) > 50)
            {
                return "[制造商]不能大于50个字节，一个汉字两个字节";
            }
            if (System.Text.Encoding.Default.GetByteCount(SpManufacturer.Trim()) < 1)
            {
                return "[制造商]不能小于1个字节，一个汉字为两个字节";
            }
            return string.Empty;
        }
        /// <summary>
        /// 根据构造的字符串检查标准编码
        /// </summary>
        /// <param name="standardProductId"></param>
        /// <returns></returns>
        public string CheckStandardProductId(string standardProductId)
        {
            ///要检查标准编码的格式

            if (!string.IsNullOrEmpty(standardProductId))
            {

                // The code is optional. When it is filled, it must pass Validator.PositiveNum and
                // then have one of the allowed lengths.
                if (!Validator.PositiveNum(standardProductId))
                {
                    return "[标准编码]格式错误（请填写8位、12位、13位、14位数字）";
                }

                // Only lengths 8, 12, 13 and 14 fall through to success. For example,
                // "123456789012" passes while the 7-character "1234567" gets the format message.
                switch (standardProductId.Length)
                {

                    case 8:
                        break;
                    case 12:
                        break;
                    case 13:
                        break;
                    case 14:
                        break;
                    default:
                        return "[标准编码]格式错误（请填写8位、12位、13位、14位数字）";

                }

            }

            return string.Empty;
        }
        /// <summary>
        /// 根据构造的字符串检查买家SKU
        /// </summary>
        /// <param name="spCode"></param>
        /// <returns></returns>
        public string CheckSpCode(string spCode)
        {
            if (string.IsNullOrEmpty(spCode))
            {
                return "请填写[买家SKU]";
            }
            // The Chinese-character test and the special-symbol test share one message, so the
            // user is not told which of the two failed.
            if (Validator.IsChina(spCode))
            {
                return "[买家SKU]中不能包含汉字或者特殊符号";
            }
            if (Validator.SpecialChar(spCode))
            {
                return "[买家SKU]中不能包含汉字或者特殊符号";
            }
            // Up to 40 bytes in the default encoding are allowed, checked only after the
            // character-class tests pass.
            if (System.Text.Encoding.Default.GetByteCount(spCode.Trim()) > 40)
            {
                return "[买家SKU]不能大于40个字节，一个汉字两个字节";
            }
            if (System.Text.Encoding.Default.GetByteCount(spCode.Trim()) < 1)
            {
                return "[买家SKU]不能小于1个字节，一个汉字为两个字节";
            }
            return "";
        }
        /// <summary>
        /// 根据构造的字符串检查商品库存数量
        /// </summary>
        /// <param name="spNums"></param>
        /// <returns></returns>
        public string CheckSpNums(string spNums)
        {
            if (string.IsNullOrEmpty(spNums))
            {
                return "请输入商品[数量]";
            }
            // Both the Num test and the Integer test must pass. Each failure gives the same text,
            // which asks for an integer of 0 or more.
            if (!Validator.Num(spNums))
            {
                return "输入商品[数量]错误，[数量]必须为大于等于0整数 (如果有子商品，请在子商品中修改数量)";
            }



            if (!Validator.Integer(spNums))
            {
                return "输入商品[数量]错误，[数量]必须为大于等于0整数 (如果有子商品，请在子商品中修改数量)";
            }

            return "";
        }

        /// <summary>
        /// Wraps a single value in a one-entry dictionary and delegates to the group overload with
        /// an empty group name. The message therefore reads, for example, "输入[特价]错误，-[特价]必须是数字",
        /// with nothing before the bracket.
        /// </summary>
        public string CheckIsNum(string dataNum, int nums, string dataName)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add(dataName, dataNum);

            return CheckIsNum("", dic, nums);
        }

        /// <summary>
        /// Checks each named value against four rules and returns one message for the
        /// highest-priority failing rule, naming every entry that broke it. The rules are: the
        /// value must be numeric, greater than zero, at most nums integer digits long, and have at
        /// most two decimals. Empty values and an empty dictionary pass.
        /// </summary>
        public string CheckIsNum(string dataAllName, Dictionary<string, string> data, int nums)
        {
            string result = string.Empty;
            string noNum = string.Empty;
            string noPromitZero = string.Empty;
            string numBigTooMuch = string.Empty;
            string decimal2 = string.Empty;
            if (data.Count > 0)
            {
                string dataValue = string.Empty;
                foreach (var item in data.Keys)
                {
                    dataValue = data[item];
                    // An empty value is skipped, so presence must be enforced by the caller, as
                    // CheckSpItemLength and CheckSpItemWeight do.
                    if (!string.IsNullOrEmpty(dataValue))
                    {
                        if (!Validator.Num(dataValue))
                        {
                            if (string.IsNullOrEmpty(noNum))
                            {
                                noNum = noNum + "[" + item + "],";
                            }
                            else
                            {
                                noNum = noNum + "[" + item + "],";
                            }
                        }
                        else
                        {
                            decimal dataDecimal = DataConvert.ToDecimal(dataValue);
                            // Zero and negative numbers are rejected here, so a 0 dimension or
                            // weight produces the "must be greater than 0" message.
                            if (dataDecimal <= 0)
                            {
                                noPromitZero = noPromitZero + "[" + item + "],";
                            }
                            else
                            {
                                // The integer part is the text before the first dot. Its character
                                // length is compared with nums, and the text after the dot may
                                // have at most two characters. For example, with nums 10,
                                // "12345678901" is too large and "3.456" has too many decimals.
                                string[] arrSplit = dataValue.Split('.');
                                if (arrSplit.Length == 1)
                                {
                                    string zsValue = arrSplit[0];
                                    if (zsValue.Length > nums)
                                    {
                                        numBigTooMuch = numBigTooMuch + "[" + item + "]" + ",";
                                    }
                                }
                                else if (arrSplit.Length == 2)
                                {
                                    string zsValue = arrSplit[0];
                                    if (zsValue.Length > nums)
                                    {
                                        numBigTooMuch = numBigTooMuch + "[" + item + "]" + ",";
                                    }
                                    else
                                    {
                                        zsValue = arrSplit[1];
                                        if (zsValue.Length > 2)
                                        {
                                            decimal2 = decimal2 + "[" + item + "]" + ",";
                                        }
                                    }
                                }
                                else
                                {
                                    // A value with more than one dot is reported as too large
                                    // rather than as non-numeric, as long as Validator.Num
                                    // accepted it.
                                    numBigTooMuch = numBigTooMuch + "[" + item + "]" + ",";
                                }
                            }
                        }
                    }
                }
                // Only one category is reported. For dimensions 长="12.345" and 宽="abc", the result
                // names only [宽] as non-numeric, and the decimal problem on 长 appears only after
                // that is fixed.
                if (!string.IsNullOrEmpty(noNum))
                {
                    return "输入" + dataAllName + noNum.TrimEnd(new char[1] { ',' }) + "错误，" + dataAllName + "-" + noNum.TrimEnd(new char[1] { ',' }) + "必须是数字";
                }
                if (!string.IsNullOrEmpty(noPromitZero))
                {
                    return "输入" + dataAllName + noPromitZero.TrimEnd(new char[1] { ',' }) + "错误，" + dataAllName + "-" + noPromitZero.TrimEnd(new char[1] { ',' }) + "必须数值必须大于0";
                }
                if (!string.IsNullOrEmpty(numBigTooMuch))
                {
                    return "‘" + dataAllName + numBigTooMuch.TrimEnd(new char[1] { ',' }) + "’数值太大";
                }

                if (!string.IsNullOrEmpty(decimal2))
                {
                    return "‘" + dataAllName + decimal2.TrimEnd(new char[1] { ',' }) + "’数值最多只能保留两位小数";
                }

                return "";
            }
            return "";
        }
        /// <summary>
        /// 根据构造的字符串检查特价起止日期
        /// </summary>
        /// <param name="salePrice"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public string CheckSpSalePriceDate(string salePrice, string beginDate, string endDate)
        {
            ///如果不为空则首先检查它是不是数字
            if (!string.IsNullOrEmpty(salePrice))
            {
                // A sale price may have up to 18 integer digits, a wider limit than the 10 used
                // for sizes and weights.
                string checkSalePrice = CheckIsNum(salePrice, 18, "特价");
                if (!string.IsNullOrEmpty(checkSalePrice))
                {
                    return checkSalePrice;
                }
                else
                {
                    ///如果存在特价就必须填写特价起止日期
                    if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                    {

                        // With a valid sale price, both dates must be filled. Any exception raised
                        // while converting or comparing them becomes the date-format message.
                        try
                        {
                            DateTime bdate = DataConvert.ToDateTime(beginDate);
                            DateTime edate = DataConvert.ToDateTime(endDate);
                            ///特价开始日期必须大于当前  和  特价结束时间必须大于特价开始时间
                            if (bdate.Date < DateTime.Now.Date)
                            {
                                // Dates are compared by calendar day against the local
                                // DateTime.Now, so a start date of today is accepted.
                                return "[特价开始日期]必须大于等于当前日期";
                            }
                            else
                            {
                                // The end day must be strictly later than the start day. For
                                // example, start and end both on the same day fail here.
                                if (edate.Date <= bdate.Date)
                                {
                                    return "[特价结束日期]必须大于[特价开始日期]";
                                }
                                else
                                {
                                    if (edate.Date < bdate.Date)
                                    {
                                        return "[特价结束日期]必须大于[特价开始日期]";
                                    }
                                    else
                                    {
                                        return "";
                                    }
                                }
                            }

                        }
                        catch
                        { return "[特价开始日期]或[特价结束日期]时间格式不正确"; }
                    }
                    else
                    {
                        // With a sale price but one or both dates missing, the message names
                        // exactly the missing date or dates.
                        if (string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                        {
                            return "请填写[特价开始日期]";
                        }
                        else if (!string.IsNullOrEmpty(beginDate) && string.IsNullOrEmpty(endDate))
                        {
                            return "请填写[特价结束日期]";
                        }
                        else
                        {
                            return "请填写[特价开始日期],[特价结束日期]";
                        }
                    }
                }
            }
            else
            {
                // Without a sale price, any filled date produces a message that asks for the
                // price. The result is empty only when the price and both dates are all empty.
                if (!string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                {
                    try
                    {
                        DateTime bdate = DataConvert.ToDateTime(beginDate);
                        DateTime edate = DataConvert.ToDateTime(endDate);
                        ///特价开始日期必须大于当前  和  特价结束时间必须大于特价开始时间
                        if (bdate.Date < DateTime.Now.Date)
                        {
                            return "请填写[特价],[特价开始日期]必须大于等于当前日期";
                        }
                        else
                        {
                            // In this branch, an end day equal to the start day is not flagged, so
                            // the message only asks for the sale price.
                            if (edate.Date < bdate.Date)
                            {
                                return "请填写[特价],[特价结束日期]必须大于等于[特价开始日期]";
                            }
                            else
                            {
                                if (edate.Date < bdate.Date)
                                {
                                    return "请填写[特价],[特价结束日期]必须大于[特价开始日期]";
                                }
                                else
                                {
                                    return "请填写[特价]";
                                }
                            }
                        }

                    }
                    catch
                    { return "请填写[特价],[特价开始日期]或[特价结束日期]时间格式不正确"; }
                }
                else
                {
                    // A single filled date without a price asks for both the price and the other
                    // date.
                    if (string.IsNullOrEmpty(beginDate) && !string.IsNullOrEmpty(endDate))
                    {
                        return "请填写[特价],[特价开始日期]";
                    }
                    else if (!string.IsNullOrEmpty(beginDate) && string.IsNullOrEmpty(endDate))
                    {
                        return "请填写[特价],[特价结束日期]";
                    }
                    else
                    {
                        return "";
                    }
                }
            }

        }
        /// <summary>
        /// 根据构造的字符串检查配送方式
        /// </summary>
        /// <param name="spshipWay"></param>
        /// <returns></returns>
        public string CheckSpshipWay(string spshipWay)
        {
            // Only presence is tested. OnlyCheckNum separately compares this value to skip the
            // stock check.
            if ( string.IsNullOrEmpty(spshipWay))
            {
                return "请选择[配送方式]";
            }
            return "";
        }
        /// <summary>
        /// 根据构造的字符串检查原产地
        /// </summary>
        /// <param name="provenance"></param>
        /// <returns></returns>
        public string CheckSpProvenance(string provenance)
        {
            // Only presence is tested. Nothing in this class calls this check.
            if (string.IsNullOrEmpty(provenance))
            {
                return "请选择[原产地]";
            }
            return "";
        }
        /// <summary>
        /// 根据构造的字符串检查状况说明
        /// </summary>
        /// <param name="newOrOld"></param>
        /// <param name="spConditionNote"></param>
        /// <returns></returns>
        public string CheckSpConditionNote(string newOrOld,string spConditionNote)
        {
            // An empty note passes. A filled one may take up to 1000 bytes in the default
            // encoding.
            if (!string.IsNullOrEmpty(spConditionNote) && System.Text.Encoding.Default.GetByteCount(spConditionNote) > 1000)
            {
                return "[状况说明]不能超过1000个字节,一个汉字两个字节";
            }
            return "";
        }

        /// <summary>
        /// Returns the offending characters, each followed by a comma, or an empty string when none
        /// are found.
        /// </summary>
        public string CheckSpNoASCII(string data)
        {
            //禁止扩展 ASCII 字符
            char[] cList = data.ToCharArray();
            string errList = string.Empty;

            foreach (var c in cList)
            {
                // Only code points 128 to 255 count. For example, "a©b®" yields "©,®,", while
                // characters outside that range, including Chinese text, pass.
                if (c >= 128 && c < 256)
                {
                    errList = errList + c.ToString() + ",";
                }
            }

            return errList;
        }
        /// <summary>
        /// Limits data to nums bytes in the default encoding. Emptiness is an error only when
        /// dataName is the product-description label, so the same helper serves both optional and
        /// required texts.
        /// </summary>
        public string CheckSpDataCharNum(string data, int nums, string dataName)
        {
            if (!string.IsNullOrEmpty(data) && System.Text.Encoding.Default.GetByteCount(data) > nums)
            {
                return "[" + dataName + "]" + "不能超过" + nums + "个字节,一个汉字两个字节";
            }
            if (dataName == "商品描述" && string.IsNullOrEmpty(data))
            {
                return "请填写[" + dataName + "]";
            }
          
            return "";
        }
        //描述
        public string CheckSpContent(string Date)
        {
            // Uses the label "描述", which is not the required-description label, so an empty text
            // passes this check.
            string result = CheckSpDataCharNum(Date, 1300, "描述");

            if (string.IsNullOrEmpty(result))
            {

                // Any character in the 128–255 range yields one generic message that does not list
                // which characters were found.
                result = CheckSpNoASCII(Date);
                if (string.IsNullOrEmpty(result))
                {
                    return "";
                }
                else
                {
                    return "不支持输入扩展 ASCII 字符（®、©、™ 等） 或其他特殊字符";
                }

            }
            return result;
        }

        /// <summary>
        /// Counts UTF-16 characters with Length, not bytes, so spaces and Chinese characters each
        /// count as one toward allCount.
        /// </summary>
        private string GetCharNum(string charStr, int allCount, string dataName)
        {
            int noParentCount = charStr.Length;
            if (noParentCount > allCount)
            {
                return "[" + dataName + "]" + "中不能超过‘" + allCount + "’个字符，包括空格";
            }
            return "";
        }


        /// <summary>
        /// Passes if at least one of the five values is non-empty. Whitespace-only values count as
        /// filled.
        /// </summary>
        public string CheckBulletPointAll(string bulletPoint1, string bulletPoint2, string bulletPoint3, string bulletPoint4, string bulletPoint5)
        {
            if (string.IsNullOrEmpty(bulletPoint1) && string.IsNullOrEmpty(bulletPoint2) && string.IsNullOrEmpty(bulletPoint3) && string.IsNullOrEmpty(bulletPoint4) && string.IsNullOrEmpty(bulletPoint5))
            {
                return "[商品特征]至少填写一个";
            }
            return "";
        }


        /// <summary>
        /// Has the same at-least-one rule as CheckBulletPointAll, applied to the five search terms.
        /// </summary>
        public string CheckSearchTermsAll(string bulletPoint1, string bulletPoint2, string bulletPoint3, string bulletPoint4, string bulletPoint5)
        {
            if (string.IsNullOrEmpty(bulletPoint1) && string.IsNullOrEmpty(bulletPoint2) && string.IsNullOrEmpty(bulletPoint3) && string.IsNullOrEmpty(bulletPoint4) && string.IsNullOrEmpty(bulletPoint5))
            {
                return "[搜索关键字]至少填写一个";
            }
            return "";
        }

        /// <summary>
        /// The byte limit is checked first. The extended-character message appears only when the
        /// length is acceptable.
        /// </summary>
        public string CheckSpDataCharNumAndASCII(string data, int nums, string dataName)
        {
            string result = CheckSpDataCharNum(data, nums, dataName);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            else
            {
                result = CheckSpNoASCII(data);
                if (!string.IsNullOrEmpty(result))
                {
                    // For example, data "a©b®" under a 250-byte limit gives a message quoting
                    // "©,®" for that field name.
                    result = result.TrimEnd(new char[1] { ',' });
                    return "[" + dataName + "]" + "中不能包含有‘" + result + "’字节";
                }
                else
                {
                    return "";
                }
            }
           
        }

        /// <summary>
        /// Checks a length, width, height and unit group, where all four must be filled or all four
        /// empty.
        /// </summary>
        public string CheckSpItemLength(string lenght, string width, string height, string lenghtUint, string dataName)
        {
            if (!string.IsNullOrEmpty(lenght) && !string.IsNullOrEmpty(width) && !string.IsNullOrEmpty(height) && !string.IsNullOrEmpty(lenghtUint))
            {
                var dic = new Dictionary<string, string>();
                dic.Add("长", lenght);
                dic.Add("宽", width);
                dic.Add("高", height);
                // The unit is only required to be present. The three measures go through
                // CheckIsNum with a 10-digit integer limit and dataName as the group label.
                return CheckIsNum(dataName, dic, 10);
            }
            if (string.IsNullOrEmpty(lenght) && string.IsNullOrEmpty(width) && string.IsNullOrEmpty(height) && string.IsNullOrEmpty(lenghtUint))
            {
                return "";
            }

            // Builds a list of the missing parts joined by "、". For example, length "10", width
            // "", height "5" and unit "" give "请填写商品尺寸的[宽]、[长度单位]".
            string result = string.Empty;
            if (string.IsNullOrEmpty(lenght))
            {
                result += "[长]";
            }
            if (string.IsNullOrEmpty(width))
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += "、[宽]";
                }
                else
                {
                    result += "[宽]";
                }
            }
            if (string.IsNullOrEmpty(height))
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += "、[高]";
                }
                else
                {
                    result += "[高]";
                }
            }
            if (string.IsNullOrEmpty(lenghtUint))
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result += "、[长度单位]";
                }
                else
                {
                    result += "[长度单位]";
                }
            }
            return "请填写" + dataName + "的" + result;

        }

        /// <summary>
        /// Applies the same all-or-none rule to a weight and its unit. When only the weight is
        /// missing, the message names the field itself rather than "[重量]".
        /// </summary>
        public string CheckSpItemWeight(string weight, string weightUint, string dataName)
        {
            if (!string.IsNullOrEmpty(weight) && !string.IsNullOrEmpty(weightUint))
            {
                // The label becomes dataName plus "-重量", so a failure reads, for example,
                // "输入[商品重量-重量]错误…".
                return CheckIsNum(weight, 10, dataName + "-重量");
            }
            if (string.IsNullOrEmpty(weight) && string.IsNullOrEmpty(weightUint))
            {
                return "";
            }
            if (string.IsNullOrEmpty(weight))
            {
                return "请填写" + dataName;
            }
            return "请填写" + dataName + "的[重量单位]";
        }

        /// <summary>
        /// 商品款式照片-验证图片格式，判断是否存在
        /// </summary>
        /// <param name="dicPicIndexAndFullPath"></param>
        public string CheckSpPhoto(Dictionary<int, string> dicPicIndexAndFullPath)
        {
            // Keys are zero-based picture positions, and messages show them one-based. A null or
            // empty dictionary is reported as having no pictures.
            if (dicPicIndexAndFullPath == null || dicPicIndexAndFullPath.Count <= 0)
            {
                return "图片不能为空";
            }
            int picIndex = 0;
            string picPath = string.Empty;
            ///检查tif,jpg,gif 格式
            System.Text.StringBuilder errorSuffix = new StringBuilder();
            ///检查图片是否存在
            System.Text.StringBuilder errorExist = new StringBuilder();
            ///检查图片大小
            System.Text.StringBuilder errorSize = new StringBuilder();

            // Every picture is examined before any message is built, so each message lists every
            // picture that failed its rule.
            foreach (KeyValuePair<int, string> kvp in dicPicIndexAndFullPath)
            {
                picIndex = kvp.Key;
                picPath = kvp.Value;
                if (!regex.IsMatch(picPath))
                {
                    errorSuffix.Append("," + (picIndex + 1).ToString());
                }
                // The size is only measured for files that exist. A missing file is counted under
                // "does not exist" and never under size.
                if (!File.Exists(picPath))
                {
                    errorExist.Append("," + (picIndex + 1).ToString());
                }
                else if (!ImgSizeValidate(picPath))
                {
                    errorSize.Append("," + (picIndex + 1).ToString());

                }
            }

            // Only one category is returned, in this order: wrong extension, missing file, bad
            // size. For example, keys 0 and 2 missing give ",1,3", trimmed to "第1,3张图片不存在".
            if (errorSuffix.Length > 0)
            {
                return "第" + errorSuffix.ToString().Trim(new char[1] { ',' }) + "张图片格式不是tif、jpg或者gif格式";

            }
            if (errorExist.Length > 0)
            {
                return "第" + errorExist.ToString().Trim(new char[1] { ',' }) + "张图片不存在";

            }
            if (errorSize.Length > 0)
            {
                return "第" + errorSize.ToString().Trim(new char[1] { ',' }) + "张图片长和宽都小于500像素或者大于2100像素";
            }
            return "";
        }

        /// <summary>
        /// Opens the image to read its pixel size. The Bitmap constructor throws when the file is
        /// not a readable image, and that exception leaves CheckSpPhoto unhandled.
        /// </summary>
        private bool ImgSizeValidate(string path)
        {
            // The using block disposes the bitmap, so the file is not left open after the check.
            using (Bitmap B = new Bitmap(path))
            {
                int height = B.Height;
                int width = B.Width;
                // Rejects images where both sides are under 500, either side is over 2100, or
                // either side is under 123. For example, 600×400 passes, 400×400 fails, and
                // 600×100 fails.
                if ((height < 500 && width < 500) || (height > 2100 || width > 2100) || width < 123 || height < 123 || (height == 0 && width == 0))
                {
                    return false;
                }

                return true;
            }

        }


        /// <summary>
        /// 商品分类以及库存检测
        /// </summary>
        /// <param name="product"></param>
        /// <param name="result"></param>
        /// <param name="chars"></param>
        /// <returns></returns>
        public string CheckProductSortAndPro(Entity product, string result, string chars)
        {
            ///获取商品分类和属性
            string sql = null;
            // Appends category, attribute and stock-configuration messages to the result it is
            // given, using Check with the same separator, and returns the combined text.
            string childResult = null;
            int spId = product.GetInt("id");
            // The fixed system id 5 selects the category links, the property rows and the sysName
            // shown in every message of this method.
            int sysId = 5;
            int spNums = product.GetInt("nums");
            string parPro = null;//没有填写的父属性列表
            string sysName = SysInfoGetter.GetSysNameByEnum(SysInfoGetter.GetSysInfo(sysId));

            // Finds the product's category links for this system, ignoring categories whose record
            // is marked deleted. The ids are integers concatenated straight into the SQL text.
            sql = @"select ps.syssortid from sp_sysSort ps,sys_sysSort ss
                    where ps.sysid=" + sysId + " and ps.itemId=" + spId + " and ps.syssortid=ss.id and ss.del=0";
            IList<EntityCustom> eSort = DbUtil.FindBySql(sql);//获取商品分类
            // Without a valid category, none of the attribute or stock checks below run.
            if (eSort.Count <= 0)
            {
                childResult = "请选择有效的" + sysName + "商品类目";
                result = Check(result, childResult, chars);
            }
            else
            {
                //获取商品分类
                int syssortid = eSort[0].GetInt("syssortid"); //商品分类
                // Only the first linked category is used for the property lookup, even when
                // several rows come back.
                DataTable dtPro = DbUtil.FindDtBySql("select id, name,allowNull,parentId,parentPropertyValue,isSellPro from sys_sysProperty \r\n                      where del=0 and sortid={0}", new object[] { syssortid });
                //获取产品属性信息
                DataTable saveProAndValue = DbUtil.FindDtBySql(@"select * from sp_property
                      where itemId ={0}", new object[] { spId });
                //查看是否有必填属性没有写
                DataRow[] baseProLists = dtPro.Select("allowNull=0 and parentId=0");
                // Each required top-level property must appear among the product's saved
                // properties, matched by id. Its name is added in quotes for every one that is
                // missing.
                foreach (DataRow row in baseProLists)
                {
                    bool missing = true;
                    foreach (DataRow spRow in saveProAndValue.Rows)
                    {
                        if (DataConvert.ToInt(row["id"]) == DataConvert.ToInt(spRow["propertyid"]))
                        {
                            missing = false;
                            break;
                        }

                    }
                    if (missing)
                    {
                        // parPro starts as null. C# string concatenation treats null as empty, so
                        // the first append yields just the quoted name.
                        parPro += "‘" + DataConvert.ToString(row["name"]) + "’";
                    }
                }
                //检查子属性是否填写
                string selectSql = @"select sp.id,sp.name,sp.parentId,sp.parentPropertyValue,sp.allowNull,sv.hasChildProperty
                                    from sys_sysProperty sp LEFT OUTER JOIN sys_sysPropertyValue sv 
                                    ON sp.parentProValueId = sv.id
                                    where sp.del=0 and sp.sysId={0} and sp.sortId={1}";

                // Unlike the first property query, this one also filters by system id. It joins
                // each property to the parent value that enables it, which brings in
                // hasChildProperty.
                DataTable dtSortProAndPro = DbUtil.FindDtBySql(selectSql, new object[] { sysId, syssortid });
                //子属性检查配置
                if (saveProAndValue != null)
                {
                    string colName;
                    foreach (DataRow sRow in saveProAndValue.Rows)
                    {

                        // For each saved property, the filter finds the category properties that
                        // hang under it and whose parent value is marked as having children.
                        colName = "parentId=" + sRow["propertyId"].ToString() + " and hasChildProperty=true";
                        DataRow[] childDataRow = dtSortProAndPro.Select(colName);
                        if (childDataRow.Length > 0)
                        {
                            foreach (var cRow in childDataRow)
                            {
                                // A child applies only when its parentPropertyValue text equals
                                // the saved value text exactly. A required child that has no saved
                                // row is then added to the missing list.
                                if (cRow["parentPropertyValue"].ToString() == sRow["value"].ToString())
                                {
                                    if (!DataConvert.ToBoolean(cRow["allowNull"]))
                                    {
                                        colName = "propertyId=" + DataConvert.ToString(cRow["id"]);
                                        DataRow[] proDate = saveProAndValue.Select(colName);
                                        if (proDate.Length == 0)
                                        {
                                            parPro += "‘" + DataConvert.ToString(cRow["name"]) + "’";
                                        }
                                    }


                                }
                            }
                        }
                    }
                }
                // All missing names go into a single message, for example "请填写属性‘颜色’‘尺码’".
                if (!string.IsNullOrEmpty(parPro))
                {
                    childResult = "请填写属性" + parPro;
                    result = Check(result, childResult, chars);
                }
                string sqlProv = @"select * from sp_sellProperty where itemId={0}";

                //库存检测商品数量跟库存数量和价格是否一致
                DataTable sellChangeData = DbUtil.FindDtBySql(sqlProv, new object[] { spId });
                // Stock-configuration rules apply only when the product has sale-property rows.
                // With no rows, price and quantity are not compared here.
                if (sellChangeData.Rows.Count > 0)
                {
                    foreach (DataRow r in sellChangeData.Rows)
                    {
                        // A zero price or quantity in any row gives one message. The loop stops at
                        // the first such row.
                        if (Convert.ToDecimal(r["price"]) == 0 || Convert.ToDecimal(r["nums"]) == 0)
                        {
                            childResult = sysName + "库存配置的价格和数量不能为0";
                            result = Check(result, childResult, chars);
                            break;
                        }
                    }
                    // The product price must lie between the lowest and highest row price. For
                    // rows priced 10 and 15, a price of 9 reports the minimum and 16 reports the
                    // maximum, and at most one of the two is ever reported.
                    DataRow[] listPrice = sellChangeData.Select("price=Min(price)");
                    if (listPrice.Length > 0)
                    {
                        double smallPrice = DataConvert.ToDouble(listPrice[0]["price"]);
                        if (product.GetDouble("price") < smallPrice)
                        {
                            childResult = "价格不能小于" + sysName + "库存配置中的最小价格" + smallPrice;
                            result = Check(result, childResult, chars);
                        }
                        else
                        {
                            //将价格等于最高的row取出
                            listPrice = sellChangeData.Select("price=Max(price)");
                            if (listPrice.Length > 0)
                            {
                                double bigPrice = DataConvert.ToDouble(listPrice[0]["price"]);

                                if (product.GetDouble("price") > bigPrice)
                                {
                                    childResult = "价格不能大于" + sysName + "库存配置中的最大价格" + bigPrice;
                                    result = Check(result, childResult, chars);
                                }
                            }
                        }
                    }

                    // Quantities of all rows are summed. For rows with 3 and 4 units, the product
                    // quantity must be exactly 7.
                    int sumnums = 0;
                    for (int i = 0; i < sellChangeData.Rows.Count; i++)
                    {
                        sumnums += DataConvert.ToInt(sellChangeData.Rows[i]["nums"]);
                    }
                    if (spNums != sumnums)
                    {
                        childResult = "请确保商品数量与库存配置的数量之和相等";
                        result = Check(result, childResult, chars);
                    }
                }
            }

            // Returns the incoming result with any new messages appended, or unchanged when every
            // check passed.
            return result;
        }


        #region 检查完整

        /// <summary>
        /// Runs the selected field checks, then the category and attribute checks when dataPart is
        /// empty or contains "0", "1" or "5". The attribute messages are appended to the field messages with
        /// the same separator.
        /// </summary>
        public string CheckAll(Entity entPrd, Entity entAmazonitem, Entity entAmazonItemWarranty, Entity entAmazonItemWarnings, Entity entAmazonItemKeyWords, Dictionary<int, string> dicPicture, string spContent, string dataPart, string chars)
        {
            string errors = null;
            //1先检查除了关于属性以外的东西
            errors = CheckSpBaseInfo(entPrd, entAmazonitem, entAmazonItemWarranty, entAmazonItemWarnings, entAmazonItemKeyWords, dicPicture, spContent, dataPart, chars);


            //2检查关于属性的部分，如果商品分类没问题则检查商品属性的相关配置。
            if (string.IsNullOrEmpty(dataPart) || dataPart.Contains("0") || dataPart.Contains("1") || dataPart.Contains("5"))
            {
                // Uses substring tests, so a selector such as "12" triggers these checks through
                // its "1", while "2,3" or "4" skips them.
                errors = CheckProductSortAndPro(entPrd, errors, chars);
            }

            return errors;
        }
        #endregion
        #endregion
    }
}
