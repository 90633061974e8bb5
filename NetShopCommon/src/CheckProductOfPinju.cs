/*
 * Validates a product submitted to the shop system and builds one text of Chinese user messages,
 * joined by a caller-supplied separator. CheckAll runs CheckSpBaseInfo first and then
 * CheckProductSortAndPro, which adds to the same text. CheckSpBaseInfo calls the single-field
 * CheckSp* methods in a fixed order and folds each message into the result through Check. Lookup
 * tables for shipping, on-sell, shipping-template and sell-type options are loaded when the object
 * is constructed. These tables decide which conditional checks run. Each CheckSp* method returns
 * an empty string when its input passes, and Check skips empty strings, so only real problems
 * reach the result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DataUtil;
using Renrafen.CommonUtil;
using System.Text.RegularExpressions;
using System.IO;
using NetShopEngine;

namespace NetShop.Common
{
    /// <summary>
    /// Implements ICheckProduct. Every field initializer below runs once per instance, so each new
    /// instance reloads the lookup tables through Validator.
    /// </summary>
    public class CheckProductOfPinju : ICheckProduct
    {
        /// <summary>
        /// Holds the product entity passed to the most recent CheckSpBaseInfo call; CheckSpBaseInfo
        /// overwrites it on every call.
        /// </summary>
        private Entity entity;
        /// <summary>
        /// Lookup table used by CheckSpShipWayAndCost. It is keyed by the submitted shipping-way
        /// value, and its values are display texts that are searched for "买家承担". All four tables
        /// use system id 6, the same id CheckProductSortAndPro passes as sysId.
        /// </summary>
        private Dictionary<string, string> dic = Validator.GetDicValueAndNameOfSysEnum(6, "yflx");
        /// <summary>
        /// Maps on-sell option values to display texts; CheckSpBaseInfo runs the timed-listing
        /// check only when the text contains "设定".
        /// </summary>
        private Dictionary<string, string> dicOnsell = Validator.GetDicValueAndNameOfSysEnum(6, "sjsj");
        /// <summary>
        /// Maps shipping-template option values to display texts; only the exact text "使用运费模板"
        /// routes CheckSpShipWayAndCost to the template-id check.
        /// </summary>
        private Dictionary<string, string> dicSyyfmb = Validator.GetDicValueAndNameOfSysEnum(6, "syyfmb");
        /// <summary>
        /// Accepts a path when a dot followed by gif, jpg, png or jpeg appears in it, in any letter
        /// case, because each letter is a two-case character class. The pattern is not anchored, so
        /// "photo.JPG" and "a.jpeg" both match.
        /// </summary>
        private Regex regex = new Regex(@"\\*\.([Gg][Ii][Ff]|[Jj][Pp][Gg]|[Pp][Nn][Gg]|[Jj][Pp][Ee][Gg])");
        /// <summary>
        /// Maps sell-type values to display texts; a text containing "拍卖" makes CheckSpBaseInfo
        /// also check the price rise.
        /// </summary>
        private Dictionary<string, string> dicSellType = Validator.GetDicValueAndNameOfSysEnum(6, "cslx");
        public CheckProductOfPinju()
        { }
        /// <summary>
        /// 检查商品基本信息
        /// </summary>
        /// <param name="entPrd">entity</param>
        /// <param name="dicPicIndexAndFullPath">图片</param>
        /// <param name="spContent">描述</param>
        /// <returns></returns>
        public string CheckSpBaseInfo(Entity entPrd, Dictionary<int, string> dicPicIndexAndFullPath, string spContent, string chars)
        {
            // Keeps the entity on the instance, so one instance should not validate two products
            // at the same time.
            this.entity = entPrd;
            string result = string.Empty;
            string childResult = string.Empty;
            // Every check runs even after an earlier one fails, so the caller gets all problems at
            // once. For example, an empty name and an empty price with chars "," give
            // "商品名称不能为空,价格不能为空", in the order of the calls below.
            childResult = this.CheckSpName(entPrd.GetString("name").Trim());
            result = this.Check(result, childResult, chars);
            childResult = this.CheckSpNeworOld(entPrd.GetString("newOrOld").Trim());
            result = this.Check(result, childResult, chars);
            childResult = this.CheckSpPrice(entPrd.GetString("price").Trim());
            result = this.Check(result, childResult, chars);
            childResult = this.CheckSpProvice(entPrd.GetString("province").Trim());
            result = this.Check(result, childResult, chars);
            childResult = this.CheckSpCity(entPrd.GetString("city").Trim());
            result = this.Check(result, childResult, chars);
            childResult = this.CheckSpPhoto(dicPicIndexAndFullPath);
            result = this.Check(result, childResult, chars);
            string sellType = entPrd.GetString("sellType").Trim();
            childResult = this.CheckSpSellType(sellType);
            result = this.Check(result, childResult, chars);
            // The price-rise check applies only to auction sell types. An unknown sellType value
            // skips it, because ContainsKey fails first and the indexer is never reached.
            if (dicSellType.ContainsKey(sellType) && dicSellType[sellType].Contains("拍卖"))
            {
                childResult = this.CheckSpPriceRise(entPrd.GetString("priceRise").Trim());
                result = this.Check(result, childResult, chars);
            }
            childResult = this.CheckSpNums(entPrd.GetString("nums").Trim());
            result = this.Check(result, childResult, chars);
            string shipWay = entPrd.GetString("shipWay").Trim();
            childResult = this.CheckSpshipWay(shipWay);
            result = this.Check(result, childResult, chars);
            // Shipping cost fields are checked against shop-owned templates or entered amounts
            // only when the shipping way makes the buyer pay; see CheckSpShipWayAndCost.
            childResult = this.CheckSpShipWayAndCost(entPrd.GetInt("shopId"), shipWay, entPrd.GetString("useShipTpl"),
                entPrd.GetInt("shipTplId"), entPrd.GetString("shipSlow"), entPrd.GetString("shipFast"), entPrd.GetString("shipEMS"), chars);
            result = this.Check(result, childResult, chars);
            string onSell = entPrd.GetString("onSell").Trim();
            childResult = this.CheckSpOnSell(onSell);
            result = this.Check(result, childResult, chars);
            // A timed listing is checked only when the chosen on-sell option's text contains "设定";
            // other options skip the date, hour and minute fields entirely.
            if (dicOnsell.ContainsKey(onSell) && dicOnsell[onSell].Contains("设定"))
            {
                childResult = this.CheckSpOnSellTime(entPrd.GetDate("onSellDate"), entPrd.GetInt("onSellHour"), entPrd.GetInt("onSellMin"));
                result = this.Check(result, childResult, chars);
            }
            childResult = this.CheckSpCode(entPrd.GetString("code"));
            result = this.Check(result, childResult, chars);
            childResult = this.CheckSpContent(spContent);
            result = this.Check(result, childResult, chars);
            // Strips any leading ',' characters from the joined text. When chars is some other
            // separator, only leading commas are removed.
            result = result.TrimStart(new char[] { ',' });
            return result;
        }
        /// <summary>
        /// Returns an empty string unless the shipping way's display text contains "买家承担".
        /// Sub-messages are joined with chars, and the caller then joins the combined text with
        /// chars again.
        /// </summary>
        public string CheckSpShipWayAndCost(int shopId, string shipWay, string useShipTpl, int shipTplId, string spShipSlow, string spShipFast, string spShipEMS, string chars)
        {
            string result = string.Empty;
            string childResult = string.Empty;
            if (dic.ContainsKey(shipWay.Trim()) && dic[shipWay].Contains("买家承担"))
            {
                // An empty template flag ends the check at once, so none of the slow, fast or EMS
                // cost fields is validated in that case.
                if (string.IsNullOrEmpty(useShipTpl))
                {
                    return "";
                }
                useShipTpl = useShipTpl.Trim();
                // A flag value missing from dicSyyfmb takes the same path as "not using a
                // template": all three cost amounts are checked.
                if (dicSyyfmb.ContainsKey(useShipTpl))
                {
                    if (dicSyyfmb[useShipTpl] == "使用运费模板")
                    {
                        // With a template, only the template id is checked. The entered cost
                        // amounts are ignored on this branch.
                        childResult = this.CheckSpShipTplId(shipTplId, shopId);
                        result = this.Check(result, childResult, chars);
                    }
                    else
                    {
                        childResult = this.CheckSpShipSlow(spShipSlow.Trim());
                        result = this.Check(result, childResult, chars);
                        childResult = this.CheckSpShipFast(spShipFast.Trim());
                        result = this.Check(result, childResult, chars);
                        childResult = this.CheckSpShipEMS(spShipEMS.Trim());
                        result = this.Check(result, childResult, chars);
                    }
                }
                else
                {
                    childResult = this.CheckSpShipSlow(spShipSlow.Trim());
                    result = this.Check(result, childResult, chars);
                    childResult = this.CheckSpShipFast(spShipFast.Trim());
                    result = this.Check(result, childResult, chars);
                    childResult = this.CheckSpShipEMS(spShipEMS.Trim());
                    result = this.Check(result, childResult, chars);
                }
            }
            return result;
        }
        /// <summary>
        /// 公共检查
        /// </summary>
        /// <param name="result"></param>
        /// <param name="childResult"></param>
        /// <returns></returns>
        public string Check(string result, string childResult, string chars)
        {
            // Joins two message texts. Examples: Check("", "A", ",") gives "A"; Check("A", "B",
            // ",") gives "A,B"; Check("A", "", ",") leaves "A" unchanged. The separator is only
            // ever placed between two non-empty parts.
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
        /// 检查商品名称
        /// </summary>
        /// <param name="prdName"></param>
        /// <returns></returns>
        public string CheckSpName(string prdName)
        {
            // The name is trimmed here and by the caller. The length limit counts bytes in
            // Encoding.Default, so the number of characters allowed depends on that encoding.
            // Under a two-byte Chinese code page, 30 Chinese characters reach the 60-byte limit.
            if (string.IsNullOrEmpty(prdName))
            {
                return "商品名称不能为空";
            }
            else if (Encoding.Default.GetByteCount(prdName.Trim()) > 60)
            {
                return "商品名称请保持在30个汉字内（60个字符）";
            }
            return "";
        }
        public string CheckSpNeworOld(string prdNeworOld)
        {
            if (string.IsNullOrEmpty(prdNeworOld))
            {
                return "请选择新旧程度";
            }
            return "";
        }
        /// <summary>
        /// 检查价格
        /// </summary>
        /// <param name="spPrice"></param>
        /// <returns></returns>
        public string CheckSpPrice(string spPrice)
        {
            // Checks run in order and return at the first failure, so each field yields at most
            // one message. The numeric range test runs only after Validator.Num and
            // Validator.IsDBC have accepted the text. Example: "0.05" passes those two checks and
            // then fails the 0.1 lower bound.
            if (string.IsNullOrEmpty(spPrice))
            {
                return "价格不能为空";
            }
            else if (!Validator.Num(spPrice))
            {
                return "输入价格错误，价格必须是0.1至9,999,999,999元";
            }
            else if (!Validator.IsDBC(spPrice))
            {
                return "输入价格错误，价格必须是0.1至9,999,999,999元"; ;
            }
            else if (Convert.ToDouble(spPrice.Trim()) < 0.1 || Convert.ToDouble(spPrice.Trim()) > 9999999999)
            {
                return "输入价格错误，价格必须是0.1至9,999,999,999元";
            }
            else if (!Validator.Float(spPrice))
            {
                return "输入价格错误，价格最多保留两位小数";
            }
            return "";
        }
        /// <summary>
        /// 检查省份
        /// </summary>
        /// <param name="spProvice"></param>
        /// <returns></returns>
        public string CheckSpProvice(string spProvice)
        {
            if (string.IsNullOrEmpty(spProvice))
            {
                return "请选择所在省份";
            }
            return "";
        }
        /// <summary>
        /// 检查城市
        /// </summary>
        /// <param name="spCity"></param>
        /// <returns></returns>
        public string CheckSpCity(string spCity)
        {
            if (string.IsNullOrEmpty(spCity))
            {
                return "请选择所在城市";
            }
            return "";
        }
        /// <summary>
        /// 检查图片是否为空，是否在范围内
        /// </summary>
        /// <param name="dicPicIndexAndFullPath"></param>
        /// <returns></returns>
        public string CheckSpPhoto(Dictionary<int, string> dicPicIndexAndFullPath)
        {
            // A null or empty dictionary gives the single "no picture" message.
            if (dicPicIndexAndFullPath == null || dicPicIndexAndFullPath.Count <= 0)
            {
                return "图片不能为空";
            }
            else
            {
                int index = 0;
                string fullPath = string.Empty;
                StringBuilder missingPictures = new StringBuilder();
                StringBuilder badFormatPictures = new StringBuilder();
                StringBuilder oversizePictures = new StringBuilder();
                // Keys are zero-based picture positions and are shown one-based. Keys 0 and 2 with
                // bad formats produce "第1,3张图片格式…" after the leading comma is trimmed.
                foreach (var item in dicPicIndexAndFullPath)
                {
                    index = item.Key;
                    fullPath = item.Value;
                    if (!regex.IsMatch(fullPath))
                    {
                        badFormatPictures.Append("," + (index + 1));
                    }
                    // The size check runs only for files that exist, because FileInfo.Length
                    // throws FileNotFoundException for a missing file.
                    if (!File.Exists(fullPath))
                    {
                        missingPictures.Append("," + (index + 1));
                    }
                    else if (!ImgSizeValidate(fullPath))
                    {
                        oversizePictures.Append("," + (index + 1));
                    }
                }
                // Only one category is reported, in the priority format, then missing, then
                // oversize. A picture with a bad extension that is also missing therefore appears
                // only in the format message.
                if (badFormatPictures.Length > 0)
                {
                    return "第" + badFormatPictures.ToString().Trim(new char[] { ',' }) + "张图片格式不是jpg、gif、png、JPEG格式";
                }
                else if (missingPictures.Length > 0)
                {
                    return "第" + missingPictures.ToString().Trim(new char[] { ',' }) + "张图片不存在";
                }
                else if (oversizePictures.Length > 0)
                {
                    return "第" + oversizePictures.ToString().Trim(new char[] { ',' }) + "张图片大小超过500K";
                }
            }
            return "";
        }

        public string CheckSpAuctionPoint(string spAuctionPoint)
        {
            if (string.IsNullOrEmpty(spAuctionPoint))
            {
                return "返点比例不能为空";
            }
            else if (!Validator.Num(spAuctionPoint))
            {
                return "输入返点比例错误，返点比例必须大于等于0";
            }
            else if (Convert.ToDouble(spAuctionPoint.Trim()) < 0)
            {
                return "输入返点比例错误，返点比例必须大于等于0";
            }
            return "";
        }
        /// <summary>
        /// 检查体积和重量
        /// </summary>
        /// <param name="spVolume"></param>
        /// <param name="spWeight"></param>
        /// <returns></returns>
        public string CheckSpWeightAndSize(string spVolume, string spWeight)
        {
            // Returns an empty string for any input, which Check treats as "no message".
            return "";
        }

        private bool ImgSizeValidate(string path)
        {
            FileInfo fi = new FileInfo(path);
            // The limit is 500 × 1024 = 512000 bytes. A file of exactly 512000 bytes passes;
            // 512001 bytes fails.
            long maxLength = 500 * 1024;
            if (fi.Length > maxLength)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查出售方式
        /// </summary>
        /// <param name="spSellType"></param>
        /// <returns></returns>
        public string CheckSpSellType(string spSellType)
        {
            if (string.IsNullOrEmpty(spSellType))
            {
                return "请选择出售方式";
            }
            return "";
        }
        /// <summary>
        /// 检查加价幅度
        /// </summary>
        /// <param name="spPriceRise"></param>
        /// <returns></returns>
        public string CheckSpPriceRise(string spPriceRise)
        {
            double priceRise;
            // The price rise is optional: an empty value passes. Text that double.TryParse cannot
            // read, such as "abc", and values such as "0" or "-1" get the message.
            if (string.IsNullOrEmpty(spPriceRise))
            {
                return "";
            }
            else if (!double.TryParse(spPriceRise, out priceRise) || priceRise <= 0)
            {
                return "加价幅度必须为大于0的整数";
            }
            return "";
        }
        /// <summary>
        /// 检查数量
        /// </summary>
        /// <param name="spNums"></param>
        /// <returns></returns>
        public string CheckSpNums(string spNums)
        {
            long intSpNums = 0;
            // Validator.Num and Validator.PositiveInteger must both accept the text before it is
            // converted.
            if (string.IsNullOrEmpty(spNums))
            {
                return "请输入商品数量";
            }
            else if (!Validator.Num(spNums))
            {
                return "输入商品数量错误，数量必须为1至99,999,999之间的整数 (如果有销售属性，请在销售属性中修改数量)";
            }
            else if (!Validator.PositiveInteger(spNums))
            {
                return "输入商品数量错误，数量必须为1至99,999,999之间的整数 (如果有销售属性，请在销售属性中修改数量)";
            }
            else
            {
                try
                {
                    // Text that passes the validators but is too long for a long, such as
                    // "99999999999999999999", makes Convert.ToInt64 throw OverflowException. The
                    // catch turns that into the same message. "100000000" converts and then fails
                    // the 99,999,999 upper limit.
                    intSpNums = Convert.ToInt64(spNums);
                    if (intSpNums > 99999999)
                    {
                        return "输入商品数量错误，数量必须为1至99,999,999之间的整数 (如果有销售属性，请在销售属性中修改数量)";
                    }
                }
                catch
                {
                    return "输入商品数量错误，数量必须为1至99,999,999之间的整数 (如果有销售属性，请在销售属性中修改数量)";
                }
            }
            return "";
        }
        /// <summary>
        /// 检查限购件数
        /// </summary>
        /// <param name="spLimitNums"></param>
        /// <returns></returns>
        public string CheckSpLimitNums(string spLimitNums)
        {
            // The limit count is optional; only non-empty text is tested with Validator.Integer.
            if (string.IsNullOrEmpty(spLimitNums))
            {
                return "";
            }
            else if (!Validator.Integer(spLimitNums))
            {
                return "限购件数必须为整数";
            }
            return "";
        }
        /// <summary>
        /// 检查有效期
        /// </summary>
        /// <param name="spValidDate"></param>
        /// <returns></returns>
        public string CheckSpValidDate(string spValidDate)
        {
            // Only presence is tested; the content of the value is not checked.
            if (string.IsNullOrEmpty(spValidDate))
            {
                return "请选择有效期";
            }
            return "";
        }
        /// <summary>
        /// 检查运费类型（运费承担）
        /// </summary>
        /// <param name="spshipWay"></param>
        /// <returns></returns>
        public string CheckSpshipWay(string spshipWay)
        {
            if (string.IsNullOrEmpty(spshipWay))
            {
                return "请选择运费类型";
            }
            return "";
        }
        /// <summary>
        /// 检查平邮
        /// </summary>
        /// <param name="spshipSlow"></param>
        /// <returns></returns>
        public string CheckSpShipSlow(string spshipSlow)
        {
            // Same check order as CheckSpPrice, but the range is 0.01 to 999,999. An empty value
            // is an error here, unlike in CheckSpShipEMS.
            if (string.IsNullOrEmpty(spshipSlow))
            {
                return "请输入平邮";
            }
            else if (!Validator.Num(spshipSlow))
            {
                return "输入平邮错误，平邮必须为0.01至999,999元";
            }
            else if (!Validator.IsDBC(spshipSlow))
            {
                return "输入平邮错误，平邮必须为0.01至999,999元";
            }
            else if (Convert.ToDouble(spshipSlow.Trim()) < 0.01 || Convert.ToDouble(spshipSlow.Trim()) > 999999)
            {
                return "输入平邮错误，平邮必须为0.01至999,999元";
            }
            else if (!Validator.Float(spshipSlow))
            {
                return "输入平邮错误，平邮最多保留两位小数";
            }
            return "";
        }
        /// <summary>
        /// 检查快递
        /// </summary>
        /// <param name="spshipFast"></param>
        /// <returns></returns>
        public string CheckSpShipFast(string spshipFast)
        {
            // Same rules and order as CheckSpShipSlow, applied to the express-delivery fee.
            if (string.IsNullOrEmpty(spshipFast))
            {
                return "请输入快递";
            }
            else if (!Validator.Num(spshipFast))
            {
                return "输入快递错误，快递必须为0.01至999,999元";
            }
            else if (!Validator.IsDBC(spshipFast))
            {
                return "输入快递错误，快递必须为0.01至999,999元";
            }
            else if (Convert.ToDouble(spshipFast.Trim()) < 0.01 || Convert.ToDouble(spshipFast.Trim()) > 999999)
            {
                return "输入快递错误，快递必须为0.01至999,999元";
            }
            else if (!Validator.Float(spshipFast))
            {
                return "输入快递错误，快递最多保留两位小数";
            }
            return "";
        }
        /// <summary>
        /// 检查EMS
        /// </summary>
        /// <param name="spShipEMS"></param>
        /// <returns></returns>
        public string CheckSpShipEMS(string spShipEMS)
        {
            // EMS is optional: an empty value and the exact text "0" both pass without further
            // checks. "0.00" is not equal to "0", so it goes through the checks and fails the 0.01
            // lower bound.
            if (string.IsNullOrEmpty(spShipEMS))
            {
                return "";
            }
            else if (spShipEMS != "0")
            {
                if (!Validator.Num(spShipEMS))
                {
                    return "输入EMS错误，EMS必须为0.01至999,999元";
                }
                else if (!Validator.IsDBC(spShipEMS))
                {
                    return "输入EMS错误，EMS必须为0.01至999,999元";
                }
                else if (Convert.ToDouble(spShipEMS.Trim()) < 0.01 || Convert.ToDouble(spShipEMS.Trim()) > 999999)
                {
                    return "输入EMS错误，EMS必须为0.01至999,999元";
                }
                else if (!Validator.Float(spShipEMS))
                {
                    return "输入EMS错误，EMS最多保留两位小数";
                }
            }
            return "";
        }
        public string CheckSpRalsaVelShipWay(string spshipSlow, string spshipFast, string spShipEMS)
        {
            // Returns an empty string for any combination of shipping values.
            return "";
        }
        /// <summary>
        /// 检查上架时间
        /// </summary>
        /// <param name="spOnSell"></param>
        /// <returns></returns>
        public string CheckSpOnSell(string spOnSell)
        {
            // Only presence is tested. Whether a timed listing is then validated is decided by the
            // caller through dicOnsell.
            if (string.IsNullOrEmpty(spOnSell))
            {
                return "上架时间不能为空";
            }
            return "";
        }
        /// <summary>
        /// 检查支付方式
        /// </summary>
        /// <param name="spPayType"></param>
        /// <returns></returns>
        public string CheckSpPayType(string spPayType)
        {
            // Returns an empty string for any pay type.
            return "";
        }
        /// <summary>
        /// 检查商品描述（宝贝描述）
        /// </summary>
        /// <param name="spContent"></param>
        /// <returns></returns>
        public string CheckSpContent(string spContent)
        {
            string trimText = "";
            if (!string.IsNullOrEmpty(spContent))
            {
                // Validator.ConvertToText produces the text that the emptiness and minimum-length
                // rules are measured on. The 40000 limit below is measured on the raw spContent
                // instead, markup included.
                trimText = Validator.ConvertToText(spContent);
                if (string.IsNullOrEmpty(trimText.Trim()))
                {
                    // When the converted text is blank, the description is still accepted if the
                    // raw content holds at least one img tag, matched case-insensitively. For
                    // example, "<img src=a.jpg>" alone passes.
                    MatchCollection _Matches = Regex.Matches(spContent, @"(\<img[^\>]+\>)|(\<IMG[^\>]+\>)|(<img(.|\s)*>)", RegexOptions.IgnoreCase);
                    int mc = _Matches.Count;
                    if (mc > 0)
                    {
                        return "";
                    }
                    return "商品描述不能为空";
                }
                else if (spContent.Trim().Length > 40000)
                {
                    return "商品描述最多40000个汉字或字符";
                }
                else if (trimText.Trim().Length < 5)
                {
                    return "商品描述不能少于5个汉字或字符";
                }
                return "";
            }
            else
            {
                return "商品描述不能为空";
            }
        }
        /// <summary>
        /// 检查商家编码
        /// </summary>
        /// <param name="spCode"></param>
        /// <returns></returns>
        public string CheckSpCode(string spCode)
        {
            // The merchant code is optional. Like the product name, its limit counts bytes in
            // Encoding.Default, not characters.
            if (!string.IsNullOrEmpty(spCode))
            {
                if (Encoding.Default.GetByteCount(spCode.Trim()) > 30)
                {
                    return "商家编码最多可输入30个字节";
                }
            }
            return "";
        }
        /// <summary>
        /// 检查定时上架
        /// </summary>
        /// <param name="spOnSellDate"></param>
        /// <param name="spOnSellHour"></param>
        /// <param name="spOnSellMin"></param>
        /// <returns></returns>
        public string CheckSpOnSellTime(DateTime spOnSellDate, int spOnSellHour, int spOnSellMin)
        {
            // Builds the listing time from the date part of spOnSellDate plus the given hour and
            // minute, with seconds at zero. Values outside 0–23 hours or 0–59 minutes make the
            // DateTime constructor throw ArgumentOutOfRangeException.
            DateTime dtOnSellTime = new DateTime(spOnSellDate.Year, spOnSellDate.Month, spOnSellDate.Day, spOnSellHour, spOnSellMin, 0);
            DateTime dtOnSellTimeAfter20Day, dtOnSellTimeAfter10Minute;
            dtOnSellTimeAfter20Day = DateTime.Now.AddDays(20);
            dtOnSellTimeAfter10Minute = DateTime.Now.AddMinutes(10);
            // The accepted window is now + 10 minutes to now + 20 days, bounds included. Example:
            // at 10:00, 10:05 the same day fails and 10:10 passes. The message shows the lower
            // bound with its time and the upper bound as a date only.
            if (dtOnSellTime < dtOnSellTimeAfter10Minute || dtOnSellTime > dtOnSellTimeAfter20Day)
            {
                return "定时上架时间必须大于" + dtOnSellTimeAfter10Minute.ToString("yyyy-MM-dd HH:mm") + ",小于" + dtOnSellTimeAfter20Day.ToString("yyyy-MM-dd");
            }
            return "";
        }

        public string CheckSpShipTplId(int spShipTplId, int shopId)
        {
            // An id of 0 means no template was chosen, and no database lookup is made.
            if (spShipTplId == 0)
            {
                return "请选择运费模板";
            }
            Entity ent = new Entity("sys_shopShip");
            // Requires the template row to belong to the given shop. A template id owned by
            // another shop yields the same message as no selection.
            Entity shipEnt = ent.GetFirstByWhere("id=" + spShipTplId + " and shopId =" + shopId);
            if (shipEnt == null)
            {
                return "请选择运费模板";
            }
            return "";
        }
        /// <summary>
        /// Adds category and property messages to the incoming result through Check, using the same
        /// separator. sysId 6 selects the system whose name appears in several messages.
        /// </summary>
        public string CheckProductSortAndPro(Entity product, string result, string chars)
        {
            string temp = null;
            string sql = null;
            StringBuilder pass = new StringBuilder();
            int id = product.GetInt("id");
            int sysId = 6;
            decimal price = (decimal)product.GetDouble("price");
            int nums = product.GetInt("nums");
            string otherCase = string.Empty;
            string errorSell = string.Empty;
            string tableName = NetShopEngine.SysInfoGetter.GetSysNameByEnum(NetShopEngine.SysInfoGetter.GetSysInfo(sysId));
            //检查商品类目是否有效
            sql = "select ps.syssortid from sp_sysSort ps,sys_sysSort ss\r\n                    where ps.sysid=" + sysId + " and ps.itemId=" + id + " and ps.syssortid=ss.id and ss.del=0";
            // Finds the item's category for this system, counting only categories whose
            // sys_sysSort row is not deleted. With no match, only the category message is added
            // and every property check is skipped.
            IList<EntityCustom> list = DbUtil.FindBySql(sql);
            if (list.Count <= 0)
            {
                temp = "请选择有效的" + tableName + "商品类目";
                result = this.Check(result, temp, chars);
            }
            else
            {
                // When several category rows come back, only the first one's sort id is used for
                // the property definitions.
                int sortId = list[0].GetInt("syssortid");
                sql = @"select id, name,allowNull,parentId,parentPropertyValue,isSellPro from sys_sysProperty 
                      where del=0 and sortid={0}";
                DataTable dtAllProperty = DbUtil.FindDtBySql(sql, sortId);

                sql = @"select * from sp_property
                      where itemId ={0}";
                DataTable dtItemPro = DbUtil.FindDtBySql(sql, id);

                // Required top-level properties are those with allowNull 0 and parentId 0. Each
                // one with no row in the item's sp_property table is collected by name.
                DataRow[] pmRows = dtAllProperty.Select("allowNull=0 and parentId=0");
                foreach (DataRow drPm in pmRows)
                {
                    bool isNotSelect = true;
                    foreach (DataRow drIp in dtItemPro.Rows)
                    {
                        if (Renrafen.CommonUtil.DataConvert.ToInt(drPm["id"]) == Renrafen.CommonUtil.DataConvert.ToInt(drIp["propertyid"]))
                        {
                            isNotSelect = false;
                            break;
                        }
                    }
                    if (isNotSelect)
                    {
                        // Missing sell properties and missing ordinary properties are kept apart
                        // so that each kind gets its own message. Names are wrapped in ‘’ and
                        // concatenated with no separator, for example ‘颜色’‘尺码’.
                        if (Renrafen.CommonUtil.DataConvert.ToBoolean(drPm["isSellPro"]))
                        {
                            errorSell += "‘" + Renrafen.CommonUtil.DataConvert.ToString(drPm["name"]) + "’";
                        }
                        else
                        {
                            otherCase += "‘" + Renrafen.CommonUtil.DataConvert.ToString(drPm["name"]) + "’";
                        }
                    }
                }
                //排序属性表
                DataView dv = dtAllProperty.DefaultView;
                // The sort is applied to the default view of dtAllProperty, and ToTable copies the
                // rows in that order. Child rows selected from dtSortPro therefore come back
                // required-first and then by ascending id, and missing child names are appended in
                // that order.
                dv.Sort = "allowNull desc,id asc";
                DataTable dtSortPro = dv.ToTable();
                //检查子属性
                string proId = string.Empty;
                // A required child property counts only when its parentPropertyValue equals the
                // value the item chose for the parent. Example: a child tied to parent value "A"
                // is demanded only when the item's parent row has value "A".
                string proIdWhere = string.Empty;
                DataRow[] childProperty = null;
                foreach (DataRow dr in dtItemPro.Rows)
                {
                    proId = Renrafen.CommonUtil.DataConvert.ToString(dr["propertyId"]);
                    if (!string.IsNullOrEmpty(proId))
                    {
                        proIdWhere = string.Format("parentId={0}", proId);
                        childProperty = dtSortPro.Select(proIdWhere);
                        if (childProperty.Length > 0)
                        {
                            foreach (DataRow childRow in childProperty)
                            {
                                //判断子属性中的父属性值是否与选择的属性值相等
                                if (Renrafen.CommonUtil.DataConvert.ToString(childRow["parentPropertyValue"]) == Renrafen.CommonUtil.DataConvert.ToString(dr["value"]) && !Renrafen.CommonUtil.DataConvert.ToBoolean(childRow["allowNull"]) && !string.IsNullOrEmpty(Renrafen.CommonUtil.DataConvert.ToString(childRow["id"])))
                                {
                                    // Looks up the child in the item's own property rows. When no
                                    // row is found, the child's name is added to the ordinary
                                    // missing-property list.
                                    proIdWhere = string.Format("propertyId={0}", Renrafen.CommonUtil.DataConvert.ToString(childRow["id"]));
                                    DataRow[] ips = dtItemPro.Select(proIdWhere);
                                    if (ips.Length == 0)
                                    {
                                        otherCase += "‘" + Renrafen.CommonUtil.DataConvert.ToString(childRow["name"]) + "’";
                                    }
                                }
                            }
                        }
                    }
                }
                // The ordinary-property message is added before the sell-property message, so it
                // appears first in the result.
                if (!string.IsNullOrEmpty(otherCase))
                {
                    temp = "请填写属性" + otherCase;
                    result = this.Check(result, temp, chars);
                }
                if (!string.IsNullOrEmpty(errorSell))
                {
                    temp = "请填写销售属性" + errorSell;
                    result = this.Check(result, temp, chars);
                }
                // newOrOld 5 skips this block. For 6 and 8 the messages name a second-hand and an
                // idle item respectively. Any other value passes through without a message even
                // when "全新" is chosen.
                if (product.GetInt("newOrOld") != 5)
                {
                    //查找新旧程度属性
                    string xjcd = string.Empty;
                    // Matches item property rows whose name column is "全新". The matching
                    // definition must be named "成色" or "宝贝成色" for the rule to apply.
                    foreach (DataRow dr in dtItemPro.Rows)
                    {
                        if (dr["name"].ToString().Trim() == "全新")
                        {
                            proId = dr["propertyId"].ToString();
                            if (!string.IsNullOrEmpty(proId))
                            {
                                pmRows = dtAllProperty.Select("id=" + proId);
                                if (pmRows.Length > 0)
                                {
                                    xjcd = Renrafen.CommonUtil.DataConvert.ToString(pmRows[0]["name"]);
                                    if (xjcd == "成色" || xjcd == "宝贝成色")
                                    {
                                        if (product.GetInt("newOrOld") == 6)
                                        {
                                            temp = "二手商品,'" + xjcd + "'不能选全新";
                                            result = this.Check(result, temp, chars);

                                        }
                                        else if (product.GetInt("newOrOld") == 8)
                                        {
                                            temp = "闲置商品，'" + xjcd + "'不能选全新";
                                            result = this.Check(result, temp, chars);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                // The filter compares isSellPro against the text '1'. The names of all sell
                // properties are joined with '+' for the messages below, for example "颜色+尺码".
                DataRow[] selledPro = dtAllProperty.Select("isSellPro='1'");
                int selledCount = selledPro.Length;
                if (selledCount > 0)
                {
                    string names = null;
                    foreach (DataRow drSaleProp in selledPro)
                    {
                        if (names == null)
                        {
                            names = Renrafen.CommonUtil.DataConvert.ToString(drSaleProp["name"]);
                        }
                        else
                        {
                            names = names + "+" + Renrafen.CommonUtil.DataConvert.ToString(drSaleProp["name"]);
                        }
                    }
                    int selectedSellProCount = 0;
                    // Counts how many sell properties have at least one item row; the inner break
                    // stops a property with several rows from being counted twice.
                    foreach (DataRow drSaleProp in selledPro)
                    {
                        foreach (DataRow drItem in dtItemPro.Rows)
                        {
                            if (Renrafen.CommonUtil.DataConvert.ToInt(drSaleProp["id"]) == Renrafen.CommonUtil.DataConvert.ToInt(drItem["propertyid"]))
                            {
                                selectedSellProCount++;
                                break;
                            }
                        }
                    }
                    // Sell properties must be chosen all or none. Example: 1 of 2 chosen gives the
                    // all-or-none message. 0 chosen skips the sell table entirely. 2 of 2 chosen
                    // leads to the price and quantity checks.
                    if (selectedSellProCount > 0 && selectedSellProCount < selledCount)
                    {
                        temp = tableName + "所有销售属性(" + names + ")要么都选择，要么全不选择";
                        result = this.Check(result, temp, chars);
                    }
                    else if (selectedSellProCount > 0)
                    {
                        sql = @"select * from sp_sellProperty where itemId={0}";
                        DataTable dtSellProp = DbUtil.FindDtBySql(sql, id);
                        if (dtSellProp.Rows.Count <= 0)
                        {
                            temp = tableName + "销售属性(" + names + ")表中的价格和数量不能全为0";
                            result = this.Check(result, temp, chars);
                        }
                        else
                        {
                            // At least one sell row must have a positive price or a positive
                            // quantity. An empty sell table gets the same message.
                            pmRows = dtSellProp.Select("price>0 or nums>0");
                            if (pmRows.Length <= 0)
                            {
                                temp = tableName + "销售属性(" + names + ")表中的价格和数量不能全为0";
                                result = this.Check(result, temp, chars);
                            }
                            else
                            {
                                // The DataTable expression Min(price) selects the cheapest sell
                                // rows. The product price must lie between the lowest and highest
                                // sell price. The maximum is checked only when the minimum test
                                // passes, so at most one of the two price messages is added.
                                pmRows = dtSellProp.Select("price=Min(price)");
                                if (pmRows.Length > 0)
                                {
                                    double minPrice = Renrafen.CommonUtil.DataConvert.ToDouble(pmRows[0]["price"]);
                                    if (product.GetDouble("price") < minPrice)
                                    {
                                        temp = "价格不能小于" + tableName + "销售属性中的最小价格" + minPrice;
                                        result = this.Check(result, temp, chars);
                                    }
                                    else
                                    {
                                        pmRows = dtSellProp.Select("price=Max(price)");
                                        if (pmRows.Length > 0)
                                        {
                                            double maxPrice = Renrafen.CommonUtil.DataConvert.ToDouble(pmRows[0]["price"]);
                                            if (product.GetDouble("price") > maxPrice)
                                            {
                                                temp = "价格不能大于" + tableName + "销售属性中的最大价格" + maxPrice;
                                                result = this.Check(result, temp, chars);
                                            }
                                        }
                                    }
                                }
                                //取得销售属性的数量之和
                                int rushNums = 0;
                                // Adds up the quantities of every sell row. Example: rows with 3
                                // and 5 sum to 8, which passes only when the product's nums is 8;
                                // a nums of 7 adds the mismatch message.
                                for (int i = 0; i < dtSellProp.Rows.Count; i++)
                                {
                                    rushNums += Renrafen.CommonUtil.DataConvert.ToInt(dtSellProp.Rows[i]["nums"]);
                                }
                                if (nums != rushNums)
                                {
                                    temp = "请确保商品数量与销售属性的数量之和相等";
                                    result = this.Check(result, temp, chars);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 检查基本信息、分类和属性
        /// </summary>
        /// <param name="sp_item"></param>
        /// <returns></returns>
        public string CheckAll(Entity sp_item, Dictionary<int, string> dicPicIndexAndFullPath, string spContent, string chars)
        {
            // Base-info messages come first and have their leading commas trimmed. Category and
            // property messages are then appended to the same text with chars.
            string result = null;

            result = CheckSpBaseInfo(sp_item, dicPicIndexAndFullPath, spContent, chars);

            result = CheckProductSortAndPro(sp_item, result, chars);

            return result;
        }
        public string CheckFoodSecurity(Entity foodEnt, string chars)
        {
            // Returns an empty string for any entity and separator.
            return "";
        }

    }
}
