/*
 * Gathers data from the Youa shop site and turns it into the program's own records: it clicks
 * through the category pickers on the item publishing page, maps scraped product, order, refund
 * and complaint text to stored codes, and splits a receiver block into zip, phones, name, district
 * and street. SelectSort calls SelectOneSort once per category level; both overloads and the
 * zd_splm branch write the chosen category id to the "sysSortId" key of CurStep.TmpData.
 * VtTransGatherValue handles one field code per call and returns at its first matching branch.
 * Several branches also write side fields through SaveToTableField, and dd_shr uses the phone and
 * zip helpers declared after it. Paging rewrites the "pn" query parameter of the current URL to a
 * zero-based page number.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using IfacesEnumsStructsClasses;
using csExWB;

using System.Text.RegularExpressions;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 百度有啊网站操作类
    /// </summary>
    public class GatherYoua
        : BaseGather
    {
        /// <summary>
        /// Passes SysInfoEnum.Youa to the base gatherer; the category, region and enum queries
        /// below filter on this.SysInfo or on the shop's sysId.
        /// </summary>
        public GatherYoua()
            : base(SysInfoEnum.Youa)
        {
        }

        #region 选择宝贝类目
        /// <summary>
        /// 选择宝贝类目。
        /// </summary>
        /// <param name="list"></param>
        private bool SelectOneSort(Entity entity, int index)
        {
            // Pickers are numbered from 1, so index 0 gives "#picker1 LI", and list entry j is
            // looked for in picker j+1.
            string cssSelector = "#picker" + (index + 1).ToString() + " LI";
            string innerText = entity.GetString("keys");

            // Tries up to three times with 500 ms between tries, so a picker that shows no item
            // with the expected text for about 1.5 s makes this return false.
            for (int i = 0; i < 3; i++)
            {
                int count = JOperate.GetHtmlElementCount(this.WB, this.CurOpe.FrameUrl, false,
                        GatherPosEnum.Begin, cssSelector, innerText);
                if (count > 0)
                {
                    // Stores the category id before clicking. SelectSort calls this once per
                    // level, so after its loop the key holds the id of the last, deepest entry.
                    this.CurStep.TmpData.SetValue("sysSortId", entity.GetInt("id"));
                    JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, cssSelector, innerText);

                    // Pauses one second after the click, before the caller queries the next
                    // picker.
                    System.Threading.Thread.Sleep(1000);

                    return true;
                }

                System.Threading.Thread.Sleep(500);

            }
            return false;

        }


        /// <summary>
        /// Overload for the optional deeper levels: it has no text filter and makes a single
        /// attempt.
        /// </summary>
        private bool SelectOneSort(int index)
        {
            string cssSelector = "#picker" + (index + 1).ToString() + " LI";

            int count = JOperate.GetHtmlElementCount(this.WB, this.CurOpe.FrameUrl, false,
                    GatherPosEnum.Begin, cssSelector);
            if (count > 0)
            {
                JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, cssSelector);

                System.Threading.Thread.Sleep(1000);
            }

            // Returns true whether or not the picker had items, so a category tree with fewer
            // levels never stops SelectSort.
            return true;

        }


        /// <summary>
        /// 选择宝贝类目。
        /// </summary>
        /// <param name="list"></param>
        protected override void SelectSort(IList<Entity> list)
        {

            // An empty list means no clicks and no check of the next-step button.
            if (list.Count <= 0)
            {
                return;
            }


            System.Threading.Thread.Sleep(500);
            //1、保存上架新宝贝时定义的三级类目  

            for (int j = 0; j < list.Count; j++)
            {
                // A level that cannot be matched throws at once with that entry's id and name, and
                // the levels after it are not tried.
                if (!SelectOneSort(list[j], j))
                {
                    throw new PrdSortNotFindException(OpeTypeEnum.Product,
                        this.SysInfo, list[j].GetInt("id"), list[j].GetString("name"));
                }

            }

            //2、选择下一级分类
            System.Threading.Thread.Sleep(500);
            //3、统一选择到完整的分类
            for (int k = 3; k < 6; k++)
            {
                // k runs from 3 to 5, which covers pickers 4 to 6 beyond the levels named in the
                // list.
                SelectOneSort(k);
            }

            //点击下一步按钮
            WebBrowserInfo fWB = this.WB.GetWBByUrlSafe(this.CurOpe.FrameUrl);
            // If no element has this id, the disabled check is skipped and the method returns
            // normally.
            IHTMLElement3 nextControl = fWB.GetElement3ById("next-step");
            //判断最后一个类目是否符合平台类目要求：是否可以上架
            if (nextControl != null && nextControl.disabled)
            {
                // A disabled next-step button is blamed on the last list entry, since that is the
                // deepest level the list chose.
                Entity last = list[list.Count - 1];

                throw new PrdSortNotFindException(OpeTypeEnum.Product,
                    this.SysInfo, last.GetInt("id"), last.GetString("name"));
            }
        }
        #endregion

        /// <summary>
        /// Resolves a scraped category key to a sys_sysSort id for this site. It matches on the
        /// trimmed, lowercased key and ignores deleted rows.
        /// </summary>
        protected override int VtTransGatherPrdSort(EntityCustom cus,
            OperateContent content)
        {
            // Doubling single quotes keeps a key such as "a'b" from ending the SQL literal early.
            string sortKey = cus.GetString(content.Code).Trim().ToLower().Replace("'", "''");

            string sql = "select s.id from sys_sysSort s where s.sysid=" + (int)SysInfo
                + " and s.keys='" + sortKey + "' and s.del=0";

            return DbUtil.GetIntBySql(sql);
        }

        /// <summary>
        /// Each captured LI text holds a "name: value" pair. For example, "颜色：红色(卖家补充)" becomes the
        /// key "颜色" with the value "红色".
        /// </summary>
        protected override void ParseProperty(Dictionary<string, string> dic,
            string proStr)
        {
            Regex rx = new Regex(@"<LI\stitle=.*>(.+)</LI>", RegexOptions.IgnoreCase);

            MatchCollection mc = rx.Matches(proStr);
            Group proGo;
            string[] props;
            foreach (Match m in mc)
            {
                proGo = m.Groups[1];
                props = null;
                // The full-width colon is preferred, and the ASCII colon is tried only when no
                // full-width one is present.
                if (proGo.Value.IndexOf("：") != -1)
                {
                    props = proGo.Value.Split('：');
                }
                else
                {
                    props = proGo.Value.Split(':');
                }
                // When a key repeats, the first value wins and later ones are dropped.
                if (!dic.ContainsKey(props[0]))
                {
                    dic.Add(props[0], props[1].Replace("(卖家补充)", ""));
                }
            }

            // The "价格" entry is removed after parsing, so the dictionary never carries it even
            // when the page lists it.
            dic.Remove("价格");
        }

        /// <summary>
        /// 转换抓取的值
        /// </summary>
        /// <param name="handlesMap"></param>
        /// <param name="cus"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        protected override bool VtTransGatherValue(EntityCustom cus,
            OperateContent content, out object afterTranValue)
        {
            // This copy is trimmed and lowercased. Branches that need the original case read the
            // field again through cus.GetString, and every handled code returns from inside its
            // own branch.
            string drStrValue = cus.GetString(content.Code).Trim().ToLower();

            //sp_csfs，承诺服务
            if (content.Code == "sp_csfs")
            {
                // The displayed service name is matched by name against the "cslx" enum items of
                // the shop's site.
                string originalValue = cus.GetString(content.Code).Trim();
                //16退货、7保修承诺、6家电下乡、5三包
                Entity enumItem = new Entity("sys_sysEnumItem").GetFirstByWhere(string.Format(
                    "enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                 "cslx", originalValue.Replace("'", "''"), this.Shop.GetInt("sysId")));
                // A match yields the item's value as a string, while no match yields the integer
                // 0, so callers see two possible types.
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    //默认什么都不选择
                    afterTranValue = 0;
                }

                return true;
            }

            //sp_yfmb，运费模版
            if (content.Code == "sp_yfmb")
            {
                string originalValue = cus.GetString(content.Code).Trim();

                // The shipping template is found by its keys within the current shop. Its id is
                // returned as an int, or 0 when there is no match.
                Entity shipTemplate = new Entity("sys_shopShip")
                    .GetFirstByWhere(string.Format("keys = '{0}' and shopId = {1}",
                        originalValue.Replace("'", "''"), this.ShopId));

                if (shipTemplate != null)
                {
                    afterTranValue = Convert.ToInt32(shipTemplate["id"]);
                }
                else
                {
                    afterTranValue = 0;
                }

                return true;
            }

            //sp_xjsj
            if (content.Code == "sp_xjsj"
                && this.CurDataOpeType.Code != "product_downloadall")
            {
                // This branch is skipped during "product_downloadall"; that code then falls
                // through to the base class.
                string originalValue = cus.GetString(content.Code).Trim();

                //15天21小时37分钟 或者 2012-08-28 之类的值
                if (originalValue.Contains("天") || originalValue.Contains("小时")
                    || originalValue.Contains("分"))
                {
                    try
                    {
                        DateTime offShelfTime = DateTime.Now;

                        // Remaining time is added to now. For example, "15天21小时37分钟" gives now +
                        // 15 days + 21 hours + 37 minutes, formatted as "yyyy-MM-dd HH:mm:ss".
                        int day = Convert.ToInt32(originalValue.Substring(0,
                            originalValue.IndexOf("天")));
                        offShelfTime = offShelfTime.AddDays(day);
                        int hour = Convert.ToInt32(originalValue.Substring(originalValue.IndexOf("天") + 1,
                            originalValue.IndexOf("小时") - originalValue.IndexOf("天") - 1));
                        offShelfTime = offShelfTime.AddHours(hour);
                        // Minutes are read between the "时" of "小时" and "分", so the "钟" after "分"
                        // is never parsed.
                        int min = Convert.ToInt32(originalValue.Substring(originalValue.IndexOf("时") + 1,
                            originalValue.IndexOf("分") - originalValue.IndexOf("时") - 1));
                        offShelfTime = offShelfTime.AddMinutes(min);

                        afterTranValue = offShelfTime.ToString("yyyy-MM-dd HH:mm:ss");

                    }
                    catch (System.Exception ex)
                    {
                        // A value without all three units makes a Substring call throw, so it ends
                        // up here with the current time and a log entry.
                        afterTranValue = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        ExceptionLog.WriteLog(ex, "有啊下架时间字符截取错误！" + originalValue);
                    }


                }
                else
                {
                    // A plain date such as "2012-08-28" is parsed and returned as a short date
                    // string in the current culture.
                    afterTranValue = Renrafen.CommonUtil.DataConvert.ToDateTime(originalValue)
                        .ToShortDateString();
                }

                return true;
            }

            //sp_url
            if (content.Code == "sp_url"
                && this.CurDataOpeType.Code != "product_downloadall")
            {
                // The item id from drStrValue and the sp_gjz field are combined into the item page
                // URL on the site host.
                afterTranValue = "http://youa.baidu.com/pubitem/" + drStrValue
                    + "?iid=" + cus.GetString("sp_gjz");
                // The pid parameter is added only when sp_pid is not the text "0".
                if (cus.GetString("sp_pid") != "0")
                {
                    afterTranValue += "&pid=" + cus.GetString("sp_pid");
                }

                return true;
            }
            if (content.Code == "sp_url"
                && this.CurDataOpeType.Code == "product_downloadall")
            {
                // During a full download the scraped link loses its parameters through
                // UrlUtil.RemoveParmFromUrl, then is made absolute.
                string tmpUrl = UrlUtil.RemoveParmFromUrl(drStrValue);
                // Links that already contain "http" are kept as they are. Links starting with "/"
                // get the host directly, and any other link gets the host plus a slash.
                if (tmpUrl.IndexOf("http") >= 0)
                {
                    afterTranValue = tmpUrl;
                }
                else
                    if (tmpUrl.IndexOf("/") == 0)
                    {
                        afterTranValue = "http://youa.baidu.com" + tmpUrl;
                    }
                    else
                    {
                        afterTranValue = "http://youa.baidu.com/" + tmpUrl;
                    }

                return true;
            }

            //sp_spzt

            if (content.Code == "sp_spzt"
                && this.CurDataOpeType.Code == "product_downloadonstoreinitial")
            {
                // Only during "product_downloadonstoreinitial" is the gathered "0" turned into "9"
                // and any other value into "0".
                string originalValue = cus.GetString(content.Code).Trim();

                //0在售 9仓库中
                if (originalValue != "0")
                {
                    afterTranValue = "0";
                }
                else
                {
                    afterTranValue = "9";
                }

                return true;
            }


            //订单相关
            //zd_ywfp 开发票
            if (content.Code == "zd_ywfp")
            {
                // Invoice text is looked up by name in the "ywfp" enum of the shop's site,
                // returning the item's value as a string, or 0 when there is no match.
                string originalValue = cus.GetString(content.Code).Trim();

                //0无发铺 1有发票
                Entity enumItem = new Entity("sys_sysEnumItem")
                    .GetFirstByWhere(string.Format(
                    "enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                "ywfp", originalValue.Replace("'", "''"), this.Shop.GetInt("sysId")));
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    //默认什么都不选择
                    afterTranValue = 0;
                }

                return true;
            }

            //zd_ywbx 保修
            if (content.Code == "zd_ywbx")
            {
                // Works the same way as the invoice branch, against the "ywbx" enum.
                string originalValue = cus.GetString(content.Code).Trim();

                //0无保修 1有保修
                Entity enumItem = new Entity("sys_sysEnumItem").GetFirstByWhere(string.Format(
                    "enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                "ywbx", originalValue.Replace("'", "''"), this.Shop.GetInt("sysId")));
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    //默认什么都不选择
                    afterTranValue = 0;
                }

                return true;
            }

            //zd_spjg 如 350.00-399.00
            if (content.Code == "zd_spjg")
            {
                string originalValue = cus.GetString(content.Code).Trim();
                // A price range keeps only its lower bound, so "350.00-399.00" gives "350.00".
                if (originalValue.Contains("-"))
                {
                    afterTranValue = originalValue.Split('-')[0];
                }
                else
                {
                    afterTranValue = originalValue;
                }
                return true;
            }

            //zd_splm
            if (content.Code == "zd_splm")
            {
                string originalValue = cus.GetString(content.Code).Trim();
                //sp_sysSortId sp_item
                int cId = 0;


                // The category key is matched against non-deleted sys_sysSort rows of this site.
                Entity en = new Entity("sys_sysSort").GetFirstByWhere(
                    "sysid=" + (int)SysInfo + " and keys='" + originalValue.Replace("'", "''") + "' and del=0");
                if (en != null)
                {
                    cId = en.GetInt("id");
                }
                // Writes the same step data key that SelectOneSort fills, storing 0 when no
                // category matched.
                this.CurStep.TmpData["sysSortId"] = cId;

                afterTranValue = cId;

                return true;
            }


            //dzk_dh，订单号
            if (content.Code == "dzk_dh")
            {
                string itemOrderNo = cus.GetString(content.Code);

                if (!string.IsNullOrEmpty(itemOrderNo))
                {
                    // The separator changes from '|' to '-', so "123|4" becomes "123-4". Empty or
                    // null input gives null.
                    afterTranValue = itemOrderNo.Replace('|', '-');
                }
                else
                {
                    afterTranValue = null;
                }

                return true;
            }

            //dd_pjzt
            if (content.Code == "dd_pjzt")
            {
                // Order matters: "我已评价" also contains "评价", so it has to be checked before the
                // general "评价" test. Text matching none of the labels gives -1.
                if (drStrValue.Contains("双方已评"))
                {
                    afterTranValue = 3;
                }
                else if (drStrValue.Contains("我已评价"))
                {
                    afterTranValue = 2;
                }
                else if (drStrValue.Contains("评价"))
                {
                    afterTranValue = 0;
                }
                else if (drStrValue.Contains("买家已评"))
                {
                    afterTranValue = 1;
                }
                else
                {
                    afterTranValue = -1;
                }
                return true;
            }

            //dd_khimaccount
            if (content.Code == "dd_khimaccount")
            {
                afterTranValue = drStrValue;

                // Besides returning the account, this marks the order's buyerIMType as 3.
                this.SaveToTableField("bill_order", "buyerIMType", 3);//百度账号

                return true;
            }

            //dd_ydfs 物流1
            if (content.Code == "dd_ydfs")
            {
                // The first matching keyword wins, and text naming none of the three shipping
                // kinds gives 1.
                if (drStrValue.Contains("快递"))
                {
                    afterTranValue = 3;
                }
                else
                    if (drStrValue.Contains("平邮"))
                    {
                        afterTranValue = 2;
                    }
                    else
                        if (drStrValue.Contains("不需要物流"))
                        {
                            afterTranValue = 0;
                        }
                        else
                        {
                            afterTranValue = 1;
                        }
                return true;
            }

            //dd_ddzj 支付款金额和运费的差就是价格dd_ddspdj
            if (content.Code == "dd_ddzj")
            {
                // The order total is the paid amount minus the freight. For example, dd_ssk 105.00
                // and dd_ddyf 5.00 give 100.00, so both fields must already be in cus.
                afterTranValue = Convert.ToDecimal(cus.GetValue("dd_ssk")) - Convert.ToDecimal(cus.GetValue("dd_ddyf"));
                return true;
            }

            //dd_spyf，物流1
            if (content.Code == "dd_spyf")
            {
                // Takes the first number-like run of the text. For example, "12.50元" gives
                // "12.50", and text without digits gives "0.00".
                Match math = Regex.Match(drStrValue, @"-{0,1}\d+(.*\d{1,2})*");

                afterTranValue = math.Success ? math.Value : "0.00";
                return true;
            }

            //dd_ssxj
            if (content.Code == "dd_ssxj")
            {
                // "未调价" means no price change: the subtotal is unit price × quantity, and
                // adjustFee is saved as 0.
                if (drStrValue.Contains("未调价"))
                {
                    afterTranValue = Convert.ToDecimal(cus.GetValue("dd_ddspdj"))
                        * Convert.ToInt32(cus.GetValue("dd_ddsl"));

                    this.SaveToTableField("bill_orderProduct", "adjustFee", 0);
                }
                else
                {
                    //dd_ddspdj
                    afterTranValue = Convert.ToDecimal(drStrValue);

                    // adjustFee is the shown subtotal minus unit price × quantity. For example, a
                    // subtotal of 90 with a unit price of 50 and a quantity of 2 gives -10.
                    decimal dd_xjzj = Convert.ToDecimal(afterTranValue)
                        - Convert.ToDecimal(cus.GetValue("dd_ddspdj"))
                        * Convert.ToInt32(cus.GetValue("dd_ddsl"));

                    this.SaveToTableField("bill_orderProduct", "adjustFee", dd_xjzj);

                }

                return true;
            }

            //dd_fkzh
            if (content.Code == "dd_fkzh")
            {
                //5 其它  4 淘宝账号
                this.SaveToTableField("bill_order", "payAcountType", 4);
                afterTranValue = drStrValue;

                return true;
            }

            //dd_shr，如 姓名，省,市,区, 街道地址, 邮编
            //或者 姓名， 市-区-街道地址/邮编
            if (content.Code == "dd_shr")
            {
                // Line breaks become full-width commas, so a block spread over several lines
                // splits the same way as a single comma-separated line.
                drStrValue = drStrValue.Replace("\r\n", "，");
                string[] dzs = drStrValue.Split('，');

                //buyerName
                string buyerName = null;
                if (dzs.Length > 1)
                {

                    string zip = null;

                    //buyerZip
                    int curIndex = 0;
                    string next = null;
                    // The block is read from its end: an optional zip, then up to two phone
                    // numbers, then the name, and everything before the name is the address.
                    zip = dzs[dzs.Length - 1].Trim();
                    if (IsValidZip(zip))
                    {
                        this.SaveToTableField("bill_order", "receiverZip", zip);
                        curIndex = dzs.Length - 2;
                    }
                    else
                    {
                        curIndex = dzs.Length - 1;
                        // When the last part is not a zip but is a phone number, it is saved and
                        // the name search moves one part further back.
                        if (savePhoneOrMobile(zip))
                        {
                            curIndex = dzs.Length - 2;
                        }
                    }

                    //电话手机号码
                    if (dzs.Length - 2 >= 0)
                    {
                        drStrValue = dzs[dzs.Length - 2].Trim();
                        // For [A, B, N, P, Z] with a six-digit Z and a mobile number P, the zip
                        // leaves curIndex at 3, and this call saves P and sets curIndex to 2,
                        // pointing at N.
                        checkPhoneOrMobile(dzs, curIndex, ref curIndex);
                    }

                    //收件人姓名
                    if (curIndex >= 0)
                    {
                        // If neither a zip nor a phone number was found, curIndex is still the
                        // last index, so the last part is taken as the name.
                        buyerName = dzs[curIndex].Trim();
                        this.SaveToTableField("bill_order", "buyername", buyerName);
                    }

                    //地址
                    if (curIndex - 1 >= 0)
                    {
                        //buyerAddr
                        for (int i = 0; i < curIndex; i++)
                        {
                            // The parts before the name are joined again with full-width commas,
                            // giving "A，B" in the example above.
                            if (!string.IsNullOrEmpty(next))
                            {
                                next = next + "，" + dzs[i].Trim();
                            }
                            else
                            {
                                next = dzs[i].Trim();
                            }
                        }

                        string pname = null;
                        string cityname = null;
                        string distname = null;
                        string distname1 = null;
                        string street = null;

                        int districtId = 0;
                        int pId = 0, cityId = 0, districtId1 = 0;

                        // Top-level regions (parentid 0) are matched as prefixes of the address.
                        string sql = "select district, id from sys_sysDistrict where  parentid = 0 and sysid ="
                            + (int)this.SysInfo + " and del=0";

                        // Levels are chained through parentid: the top level is matched as a
                        // prefix of the address, and each deeper level is matched as a prefix of
                        // the names joined so far.
                        DataTable provinces = DbUtil.FindDtBySql(sql);
                        for (int i = 0; i < provinces.Rows.Count; i++)
                        {
                            pname = provinces.Rows[i]["district"].ToString().Trim();
                            // The first region whose name starts the address is taken; drStrValue
                            // is reused to hold that region's name.
                            if (next.IndexOf(pname) == 0)
                            {
                                try
                                {
                                    pId = Convert.ToInt32(provinces.Rows[i]["id"]);
                                    drStrValue = pname;
                                }
                                catch
                                {
                                    continue;
                                }
                                break;
                            }

                        }

                        if (pId > 0)
                        {
                            sql = "select district, id from sys_sysDistrict where  parentid =" + pId + "  and sysid ="
                                + (int)this.SysInfo + " and del=0";

                            DataTable cities = DbUtil.FindDtBySql(sql);
                            foreach (DataRow cityRow in cities.Rows)
                            {
                                pname = cityRow["district"].ToString().Trim();
                                // With a top level P and a child C, only an address beginning with
                                // "PC" matches here.
                                if (next.IndexOf(drStrValue + pname) == 0)
                                {
                                    cityId = Convert.ToInt32(cityRow["id"]);
                                    cityname = pname;
                                    break;
                                }
                            }

                            //第三个区或者市
                            if (cityId > 0)
                            {
                                sql = "select district, id from sys_sysDistrict where  parentid =" + cityId + "  and sysid ="
                                    + (int)this.SysInfo + " and del=0";

                                DataTable districts = DbUtil.FindDtBySql(sql);
                                foreach (DataRow districtRow in districts.Rows)
                                {
                                    pname = districtRow["district"].ToString().Trim();
                                    if (next.IndexOf(drStrValue + cityname + pname) == 0)
                                    {
                                        districtId1 = Convert.ToInt32(districtRow["id"]);
                                        distname1 = pname;
                                        break;
                                    }
                                }

                                //找到第四个地区
                                if (districtId1 > 0)
                                {
                                    // For an address "PCD street", districtId becomes D's id, and
                                    // the district text "PCD" is later cut from the front of the
                                    // street.
                                    districtId = districtId1;
                                    distname = drStrValue + cityname + distname1;
                                }
                                else
                                {
                                    // When no third level matches, the second level's id and "PC"
                                    // are used instead.
                                    districtId = cityId;
                                    distname = drStrValue + cityname;
                                }

                            }
                        }


                        // A match at the top level alone leaves districtId at 0, so the whole
                        // joined address is stored as the street.
                        if (districtId > 0)
                        {
                            this.SaveToTableField("bill_order", "receiverDistrictID", districtId);
                            this.SaveToTableField("bill_order", "receiverDistrict", distname);

                            next = next.Substring(distname.Length);
                            this.SaveToTableField("bill_order", "receiverStreetAddress", next);
                        }
                        else
                        {
                            //没有找到通用地址就把所有的地址都作为街道地址
                            this.SaveToTableField("bill_order", "receiverStreetAddress", next);
                        }
                    }
                }


                // Returns the parsed name, which is null when the block has fewer than two parts.
                afterTranValue = buyerName;
                return true;
            }

            //dd_cjsj
            if (content.Code == "dd_cjsj")
            {
                // The lowercased text is parsed with Convert.ToDateTime in the current culture.
                DateTime dealTime = Convert.ToDateTime(drStrValue);

                afterTranValue = dealTime;
                return true;
            }

            //dd_hwzt
            if (content.Code == "dd_hwzt")
            {
                // Only "买家没收到货" maps to 0, and every other text maps to 1.
                if (drStrValue.Contains("买家没收到货"))
                {
                    afterTranValue = 0;
                }
                else
                {
                    afterTranValue = 1;
                }
                return true;
            }

            //dd_tkssfth
            if (content.Code == "dd_tkssfth")
            {
                // Only "希望退货" returns true, and all other text returns false.
                if (drStrValue.Contains("希望退货"))
                {
                    afterTranValue = true;
                }
                else if (drStrValue.Contains("不退货"))
                {
                    afterTranValue = false;
                }
                else
                {
                    afterTranValue = false;
                }

                return true;
            }

            //ts_tsjssj
            if (content.Code == "ts_tsjssj")
            {
                // A complaint that has not ended gets a null end time.
                if (drStrValue.Contains("未结束"))
                {
                    afterTranValue = null;
                }
                else
                {
                    afterTranValue = Convert.ToDateTime(drStrValue);
                }
                return true;
            }

            //ts_clzt
            if (content.Code == "ts_clzt")
            {
                string sql = null;
                // Starts at 0 so that text matching no enum name still gets a value.
                afterTranValue = 0;

                sql = "select value,enumItemName from sys_sysEnumItem where sysid=3 and enumTypeCode='tszt'";
                DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The first enum name contained in the text wins, so when names overlap,
                        // the order of the returned rows decides the result.
                        if (drStrValue.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {
                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }

                return true;
            }

            //ts_tslx
            if (content.Code == "ts_tslx")
            {
                string sql = null;
                afterTranValue = 0;

                sql = "select value,enumItemName from sys_sysEnumItem where sysid=3 and enumTypeCode='tslx'";
                DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Uses the same containment match as ts_clzt, against the "tslx" enum
                        // items.
                        if (drStrValue.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {
                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }

                return true;
            }

            //ts_mjtslx
            if (content.Code == "ts_mjtslx")
            {
                string sql = null;
                afterTranValue = 0;

                sql = "select value,enumItemName from sys_sysEnumItem where sysid=3 and enumTypeCode='mjtslx'";
                DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Uses the same containment match, against the "mjtslx" enum items.
                        if (drStrValue.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {
                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }

                return true;
            }

            //dd_shfw
            if (content.Code == "dd_shfw")
            {
                // Only text containing "等待我" gives 1, and everything else gives 0.
                if (drStrValue.Contains("等待我"))
                {
                    afterTranValue = 1;
                }
                else
                {
                    afterTranValue = 0;
                }

                return true;
            }
            // Any code not handled above, including sp_xjsj and sp_url when the mode rules out
            // their branches, is converted by the base class.
            return base.VtTransGatherValue(cus, content, out afterTranValue);
        }

        /// <summary>
        /// 验证是否手机号码
        /// </summary>
        /// <param name="MobileNo"></param>
        /// <returns></returns>
        public bool IsValidMobileNo(string MobileNo)
        {
            // Exactly eleven digits beginning with 1.
            return Regex.IsMatch(MobileNo, @"^(1)\d{10}$");
        }
        /// <summary>
        /// 验证是否座机（含3、4位区号，可无区号）
        /// </summary>
        /// <param name="PhoneNo"></param>
        /// <returns></returns>
        public bool IsValidPhoneNo(string PhoneNo)
        {
            // An optional 3–4 digit area code with a hyphen, one or more runs of 7–9 digits, and
            // an optional hyphenated extension. Both "010-12345678" and "12345678" match.
            return Regex.IsMatch(PhoneNo, @"^([0-9]{3,4}\-)?([0-9]{7,9})+(\-[0-9]{1,10})?$");
        }

        /// <summary>
        /// 验证是否邮编
        /// </summary>
        /// <param name="No"></param>
        /// <returns></returns>
        public bool IsValidZip(string No)
        {
            // Exactly six digits, with nothing else around them.
            return Regex.IsMatch(No, @"^\d{6}$");
        }

        #region 检查是否手机或者电话
        /// <summary>
        /// 检查是否手机或者电话
        /// </summary>
        /// <param name="s"></param>
        /// <param name="startNo"></param>
        /// <param name="nextNo"></param>
        public void checkPhoneOrMobile(string[] s, int startNo, ref int nextNo)
        {
            // Nothing is changed, and nextNo keeps its value, when startNo is past the
            // second-to-last part.
            if (s.Length - 2 >= startNo)
            {
                bool saved = true;

                string next = null;
                next = s[startNo].Trim();
                // The part at startNo is tested first. If it is not a phone number, nextNo becomes
                // startNo, so that part is treated as the name.
                saved = savePhoneOrMobile(next);

                if (saved)
                {
                    if (s.Length - 3 >= 0)
                    {
                        next = s[startNo - 1].Trim();
                        // A second phone number just before the first one is saved too, and the
                        // name index then steps back past both.
                        if (IsValidPhoneNo(next) || IsValidMobileNo(next))
                        {
                            savePhoneOrMobile(next);

                            nextNo = startNo - 2;
                        }
                        else
                        {
                            nextNo = startNo - 1;
                        }
                    }
                    else
                    {
                        // With fewer than three parts, no part is left for a name, so the result
                        // is -1.
                        nextNo = -1;
                    }
                }
                else
                {
                    nextNo = startNo;
                }
            }
        }
        #endregion

        #region 根据手机qq电话获取电话或者qq
        /// <summary>
        /// 根据手机qq电话获取电话或者qq
        /// </summary>
        /// <param name="nextText"></param>
        public bool savePhoneOrMobile(string nextStr)
        {
            // The mobile pattern is tested before the landline pattern, so an 11-digit number
            // beginning with 1 goes to receiverMobile and not to receiverPhone.
            if (IsValidMobileNo(nextStr))
            {
                //手机
                this.SaveToTableField("bill_order", "receiverMobile", nextStr);
                return true;
            }
            else if (IsValidPhoneNo(nextStr))
            {
                //座机
                this.SaveToTableField("bill_order", "receiverPhone", nextStr);
                return true;
            }

            // Returns true only when something was saved, so callers use the result to decide
            // whether to skip that part.
            return false;
        }
        #endregion

        /// <summary>
        /// The checks run from the latest stage back, so text carrying both "卖家发货时间" and "买家付款时间"
        /// returns 2 and not 1. Text matching none of the labels returns -1.
        /// </summary>
        protected override int VtTransGatherOrderState(EntityCustom cus,
            OperateContent content)
        {
            string stateText = cus.GetString(content.Code).Trim();
            //0:卖家未发货 1：买家未付款 2：交易中 3：交易成功 4：交易关闭 5：交易失败

            if (stateText.Contains("该笔交易已关闭") || stateText.Contains("退款成功"))
            {
                return 4;
            }

            if (stateText.Contains("交易成功"))
            {
                return 3;
            }

            if (stateText.Contains("卖家发货时间"))
            {
                return 2;
            }

            if (stateText.Contains("买家付款时间"))
            {
                return 1;
            }

            if (stateText.Contains("订单确认时间"))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// The first matching phrase decides the status, so "交易成功" outranks any refund wording in
        /// the same text, and unknown text gives -1.
        /// </summary>
        protected override int VtTransGatherOrderProductStatus(EntityCustom cus, OperateContent content)
        {
            string statusText = cus.GetString(content.Code).Trim();


            #region 原来的状态判断
            //交易成功的一定会抓评价
            if (statusText.Contains("交易成功"))
            {
                return 5;
            }
            else if (statusText.Contains("该笔交易已关闭"))
            {
                return 8;
            }
            else if (statusText.Contains("退款成功"))
            {
                return 7;
            }
            else if (statusText.Contains("退款协议") || statusText.Contains("完成退货") || statusText.Contains("已经退货"))
            {
                return 6;
            }
            //没有发货的一定没有评价
            else if (statusText.Contains("来完成本次交易的付款"))
            {
                return 0;
            }
            else if (statusText.Contains("已经付款了") && statusText.Contains("来进行发货"))
            {
                return 1;
            }
            else if (statusText.Contains("确认收货") || statusText.Contains("拒绝了买家"))
            {
                return 4;
            }
            #endregion
            return -1;
        }

        /// <summary>
        /// Each phrase is tested in turn and the first match wins. Text that matches none of them
        /// gives -1.
        /// </summary>
        protected override int VtTransGatherOrderRefundState(EntityCustom cus, OperateContent content)
        {
            string refundStateText = cus.GetString(content.Code).Trim(); ;

            if (refundStateText.Contains("买家申请退款"))
            {
                return 0;
            }
            else if (refundStateText.Contains("退款生效"))
            {
                return 4;
            }
            else if (refundStateText.Contains("买家确认发货"))//买家退货成功,等待卖家确认收货
            {
                return 3;
            }
            else if (refundStateText.Contains("卖家同意退货"))//卖家同意退货,等待买家退货
            {
                return 2;
            }
            else if (refundStateText.Contains("不同意"))//卖家拒绝此次退款申请
            {
                return 1;
            }
            else if (refundStateText.Contains("取消") || refundStateText.Contains("撤销"))//买家取消退款申请
            {
                return 5;
            }

            return -1;
        }

        protected override bool VtTransGatherOrderNeedAppraise(EntityCustom cus, OperateContent content)
        {
            string appraiseText = cus.GetString(content.Code).Trim();
            // After removing CR, LF and spaces, only a lone "-" means no appraisal is needed.
            // Empty text still returns true.
            appraiseText = appraiseText.Replace("\n", "").Replace("\r", "").Replace(" ", "");
            if (appraiseText == "-")
            {
                return false;
            }

            return true;
        }

        protected override string TransGatherOrderPrd(EntityCustom cus, OperateContent content)
        {
            string keyv = cus.GetString(content.Code).Trim();
            keyv = keyv.Replace("'", "''");

            int productId = 0;

            // The product is found by its online key, and 0 is saved as productId when there is no
            // match.
            string sql = "select id from sp_item where onlineKey = '" + keyv + "'";
            IList<EntityCustom> list = DbUtil.FindBySql(sql, null);
            if (list.Count > 0)
            {
                productId = list[0].GetInt("id");
            }
            this.SaveToTableField("bill_orderProduct", "productId", productId);

            // Returns the key with its quotes already doubled, not the raw text.
            return keyv;
        }

        #region 页面跳转方法
        /// <summary>
        /// 页面跳转方法
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        protected override bool VtTransferPage(int pageNum)
        {
            //转换在线商品列表翻页
            if (CurContentType == ContentTypeEnum.YouaItemList
                || CurContentType == ContentTypeEnum.YouaItemListAsyn)
            {
                // Pages come in one-based and the "pn" parameter is zero-based, so page 3 is sent
                // as pn=2.
                int zeroBasedPage = pageNum - 1;
                string newUrl = WB.MyDocument.Url.ToString();

                // Everything from "&pn=" onward is replaced. Without "&pn=" the parameter is
                // appended.
                int pnIndex = newUrl.IndexOf("&pn=");
                if (pnIndex >= 0)
                {
                    // Any parameters after "&pn=" are dropped as well: "...?a=1&pn=4&b=2" for page
                    // 2 becomes "...?a=1&pn=1".
                    newUrl = newUrl.Substring(0, pnIndex) + "&pn=" + zeroBasedPage;
                }
                else
                {
                    newUrl = newUrl + (newUrl.IndexOf("?") >= 0 ? "&pn=" : "?pn=") + zeroBasedPage;
                }
                WB.Navigate(newUrl);

                return true;
            }

            //订单列表翻页
            if (CurContentType == ContentTypeEnum.YouaOrder)
            {
                int zeroBasedPage = pageNum - 1;

                string url = WB.Url.ToString();
                if (url.IndexOf("pn=") >= 0)
                {
                    // Cuts the URL just after the first "pn=" and appends the new page, which also
                    // drops anything that followed it.
                    url = url.Substring(0, url.IndexOf("pn=") + 3) + zeroBasedPage;
                }
                else if (url.IndexOf("?") >= 0)
                {
                    url = url + "&pn=" + zeroBasedPage;
                }
                else
                {
                    url = url + "?pn=" + zeroBasedPage;
                }

                WB.Navigate(url);

                return true;
            }

            //转换下载宝贝时翻页
            if (CurContentType == ContentTypeEnum.YouaSaleItem)
            {
                int zeroBasedPage = pageNum - 1;

                // "&pn=" is always appended here without checking whether the URL already has one.
                string newUrl = WB.MyDocument.Url + "&pn=" + zeroBasedPage;
                WB.Navigate(newUrl);

                return true;
            }

            // Other content types use the base class's paging.
            return base.VtTransferPage(pageNum);
        }
        #endregion

        protected override bool VtHasChildProperty(string cssSelector, int valueType,
            string propertyValue)
        {
            // Only valueType 0 counts as having child properties. The selector and value are not
            // used.
            if (valueType != 0)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 采集当前宝贝自定义属性列表。
        /// </summary>
        /// <param name="srcEntity"></param>
        /// <param name="gatherSellCatsList"></param>
        protected override void VtGatherProductSellProperty(
            IList<ProductSellPropertyValue> gatherSellProsList,
            IList<ProductCustomPropertyValue> gatherCustomProsList,
            int sysSortId)
        {
            // Fills only the custom property list from the page; the sell property list and
            // sysSortId are left untouched. Any missing element on the way ends the method without
            // error.
            MyHtmlDocument document = GetHtmlDocument();
            if (document == null)
            {
                return;
            }

            //产品属性
            MyHtmlElement item_info_table = document.GetElementById("item_attr_zone");
            if (item_info_table == null)
            {
                return;
            }
            IList<MyHtmlElement> divs = item_info_table.GetElementsByTagName("DIV");
            if (divs == null || divs.Count == 0)
            {
                return;
            }
            //获取自定义属性DIV
            MyHtmlElement prodInfoDIV = null;
            for (int i = 0; i < divs.Count; i++)
            {
                // The loop does not break, so when several DIVs have the class "unessential", the
                // last one is used.
                if (divs[i].GetAttribute("className") == "unessential")
                {
                    prodInfoDIV = divs[i];
                }
            }
            if (prodInfoDIV == null)
            {
                return;
            }

            //获取自定义属性表格
            MyHtmlElement prodInfoTable = document.GetFisrtChildByTagName(prodInfoDIV, "TBODY");
            if (prodInfoTable == null)
            {
                return;
            }

            //自定义属性TD
            IList<MyHtmlElement> customProperties = prodInfoTable.GetElementsByTagName("TD");
            if (customProperties == null || customProperties.Count == 0)
            {
                return;
            }

            //自定义属性
            ProductCustomPropertyValue prop = null;
            IList<MyHtmlElement> tmpElems = null;
            for (int i = 0; i < customProperties.Count; i++)
            {
                // Only cells whose attr_id is "user" are read.
                if (customProperties[i].GetAttribute("attr_id") == "user")
                {
                    tmpElems = customProperties[i].GetElementsByTagName("INPUT");

                    // A cell is used only when it holds exactly two INPUT elements. Their VALUE
                    // attributes, in document order, become one custom property.
                    if (tmpElems != null && tmpElems.Count ==2)
                    {
                        prop = new ProductCustomPropertyValue(
                            tmpElems[0].GetAttribute("VALUE"),
                            tmpElems[1].GetAttribute("VALUE"));

                        gatherCustomProsList.Add(prop);
                    }
                }
            }

            
        }
    }
}
