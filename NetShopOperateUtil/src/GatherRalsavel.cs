/*
 * Drives an embedded browser through one shop platform's seller pages and turns the scraped
 * strings into values for the local database, on top of the generic gathering flow in BaseGather.
 * VtSelectSort builds a category chain from the sort table and SelectSort clicks it level by
 * level, waiting on the page's loading indicator. VtTransGatherValue sends each scraped field by
 * its content code to a converter; some converters also write extra order columns through
 * SaveToTableField or insert property rows. Steps share state through CurStep.TmpData: "sysSortId"
 * is set by the category branch or by SelectOneSort and is read, with "productId", by
 * TransZD_XSSX. The order-state overrides map status text to integer codes, and the first keyword
 * that matches decides the code.
 */
using System;
using System.Collections;
using NetShopEngine;
using DataUtil;
using System.Data;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using System.Web;

namespace NetShop.OperateUtil
{
	public class GatherRalsavel:BaseGather
	{
        /// <summary>
        /// Passes SysInfoEnum.Ralsavel to the base, so SysInfo reads as this platform in every
        /// inherited call and in every query below that uses (int)SysInfo.
        /// </summary>
        public GatherRalsavel()
            : base(SysInfoEnum.Ralsavel)
        {
        }

        /// <summary>
        /// Walks from a category up through its parentId links and appends each row it finds, so
        /// the list ends up leaf-first. For example, sort 30 with parent 12, whose parent is 0,
        /// gives [30, 12]. The walk stops when a key has no row or when parentId is zero or
        /// negative. A null list throws before any lookup.
        /// </summary>
        private void SetSortList(ref IList<Entity> list, int sortid)
        {
            if (list == null)
            {
                throw new Exception("第一个参数不能为空");
            }
            Entity entity = new Entity(CommonDictionary.TbSysSort);
            entity = entity.FindByKey(sortid);
            if (entity == null)
            {
                return;
            }
            list.Add(entity);
            // A parentId of zero or less marks a top-level category and ends the recursion.
            int parentid = entity.GetInt("parentId");
            if (parentid <= 0)
            {
                return;
            }
            SetSortList(ref list, parentid);
        }

        /// <summary>
        /// Holds the leaf category id that VtSelectSort last started from.
        /// </summary>
        int lastId = 0;
        private string[] sortPaths = new string[7];

        /// <summary>
        /// Selects the configured category in the page. The chain from SetSortList is reversed so
        /// that SelectSort clicks the top level in column 0 first. A PrdSortNotFindException from
        /// the page ends the step, and a successful selection on Catalog content moves the step on
        /// through the ordinary event.
        /// </summary>
        protected override void VtSelectSort()
        {
            // A non-positive id ends the step at once and leaves the page untouched.
            int? sortIdPlatform = 88839;
            if (sortIdPlatform <= 0)
            {
                FireNeedSetStepFinishEvent();
                return;
            }

            lastId = sortIdPlatform.Value;
            IList<Entity> sortList = new List<Entity>();
            SetSortList(ref sortList, sortIdPlatform.Value);
            // SysInfo is always RalsaVel in this class, so this TaoBao check never matches. If it
            // did match, the call would recurse with the same id without end.
            if (SysInfo == SysInfoEnum.Taobao && sortList.Count > 0 && sortList[sortList.Count - 1].GetString("name") == "保健食品")
            {
                VtSelectSort();
                return;
            }

            // Reverses the leaf-first chain: [leaf, mid, root] becomes [root, mid, leaf].
            // SelectSort passes each list index as the page column index, so the root must come
            // first.
            IList<Entity> reverseSortList = new List<Entity>();
            for (int i = sortList.Count - 1; i >= 0; i--)
            {
                reverseSortList.Add(sortList[i]);
            }
            try
            {
                SelectSort(reverseSortList);
            }
            catch (PrdSortNotFindException ex)
            {
                ExceptionLog.WriteLog(ex);
                // A missing category ends this step, because the sort id is fixed and a retry
                // would meet the same missing category again.
                FireNeedSetStepFinishEvent();
                return;
            }
            // Only Catalog content fires the ordinary-step event here; for other content types the
            // step state is left to the base flow.
            if (CurContentType == ContentTypeEnum.Catalog)
            {
                FireNeedSetStepOrdinaryEvent();
            }
        }

        /// <summary>
        /// Maps a scraped category code to a local sort id. The code is trimmed, lowercased and has
        /// its single quotes doubled before the lookup, which matches it against the keys of an
        /// undeleted sort row of this platform.
        /// </summary>
        protected override int VtTransGatherPrdSort(EntityCustom cus, OperateContent content)
        {
            string sortCode = cus.GetString(content.Code).Trim().ToLower().Replace("'", "''");

            string sql = "select s.id from sys_sysSort s where s.sysid=" + (int)SysInfoEnum.Ralsavel + " and s.keys='" + sortCode + "' and s.del=0";
            return DataUtil.DbUtil.GetIntBySql(sql);
        }

        /// <summary>
        /// Moves to page pageNum with the paging widget used by the current list. Some lists call
        /// the page's GoPage script with their form name; the others type the number into a page
        /// box and click its button. Returns true when a case here handled it, and otherwise hands
        /// off to the base.
        /// </summary>
        protected override bool VtTransferPage(int pageNum)
        {
            if (CurContentType == ContentTypeEnum.InShopSaleProduct || CurContentType == ContentTypeEnum.WarnProduct)
            {
                // Within the sold and warning product lists, the shop-sort initial download pages
                // through the form_page script. Every other operation type uses the paginator
                // inside #Pagination2.
                if (CurDataOpeType.Code == GlobalDictionary.PRODUCT_DOWNLOADSHOPSORTINITIAL)
                {
                    //--已售出-仓库中-全部
                    JOperate.InvokeScriptSafe(WB, CurOpe.FrameUrl, "GoPage", new object[] { "form_page", pageNum, "page" });
                }
                else
                {
                    string cssv = "#Pagination2 DIV[className='paginator'] SPAN[className='page-skip'] INPUT[name='inputItem']";
                    JOperate.InputValue(WB, CurOpe.FrameUrl, cssv, pageNum.ToString(), true);
                    string css = "#Pagination2 DIV[className='paginator'] SPAN[className='page-skip'] BUTTON";
                    JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, css, null);
                }
                return true;
            }
            // Shipping-fee templates page through the same GoPage script with the shippingfee_list
            // form.
            if (CurContentType == ContentTypeEnum.ShippingFee)
            {
                //--运费模板
                JOperate.InvokeScriptSafe(WB, CurOpe.FrameUrl, "GoPage", new object[] { "shippingfee_list", pageNum, "page" });
                return true;
            }
            // The on-sale list has its own page box inside pageType1; the number is typed first
            // and then its button is clicked.
            if (CurContentType == ContentTypeEnum.OnSaleProduct)
            {
                string css1 = "DIV[id='pageType1'] INPUT[name='inputItem'][className='pageinput']";
                JOperate.InputValue(WB, CurOpe.FrameUrl, css1, pageNum.ToString(), true);
                string css2 = "DIV[id='pageType1'] BUTTON";
                JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, css2, null);
                return true;
            }
            if (CurContentType == ContentTypeEnum.ShopLaws)
            {
                //--教育频道-法律法规
                JOperate.InvokeScriptSafe(WB, CurOpe.FrameUrl, "GoPage", new object[] { "law_list", pageNum, "page" });
                return true;
            }
            return base.VtTransferPage(pageNum);
        }

        /// <summary>
        /// Fills dic from a space-separated property string in which each piece has the form
        /// key：value with a full-width colon. Example: "颜色：红 尺码：M" gives {颜色: 红, 尺码: M}. Pieces
        /// without a colon are skipped, and a key that is already present keeps its first value.
        /// </summary>
        protected override void ParseProperty(Dictionary<string, string> dic, string proStr)
        {
            string[] srcList = proStr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            string key = string.Empty;
            string value = string.Empty;
            foreach (string str in srcList)
            {
                string[] keyAndValue = str.Split(new char[] { '：' });
                // Only the first two colon parts are kept, so "a：b：c" stores a → b.
                if (keyAndValue.Length >= 2)
                {
                    key = str.Split(new char[] { '：' })[0];
                    value = str.Split(new char[] { '：' })[1];

                    if (!dic.ContainsKey(key))
                    {
                        dic.Add(key, value);
                    }
                }
            }
            // The 价格 (price) entry is dropped after parsing, whether it came from this string or
            // was already in dic.
            dic.Remove("价格");
        }

        /// <summary>
        /// Converts one scraped field by content.Code and returns true for every code it handles;
        /// unknown codes go to the base. gatherValue is trimmed and lowercased once, and the order
        /// and complaint branches use it. Branches that need the original case or digits re-read
        /// the raw value from cus.
        /// </summary>
        protected override bool VtTransGatherValue(EntityCustom cus, OperateContent content,
            out object afterTranValue)
        {
            string gatherValue = cus.GetString(content.Code).Trim().ToLower();
            if (content.Code == "sp_csfs")
            {
                //--拍拍的拍卖是服务后转换的，要在此完成。
                afterTranValue = cus.GetString(content.Code).Trim();
                return true;
            }
            else if (content.Code == "wd_wdflgjz")
            {
                // Starts with an empty result. For each space-separated token that contains
                // "value", the text after its first '=' becomes the result, so the last such token
                // wins. Example: "name=a value=b" gives "b".
                afterTranValue = "";
                string remark = cus.GetString(content.Code).Trim();
                string[] strs = remark.Split(new char[] { ' ' });
                foreach (string s in strs)
                {
                    if (s.Contains("value"))
                    {
                        int end = s.IndexOf("=");

                        afterTranValue = s.Substring(end + 1);
                    }
                }
                return true;
            }
            else if (content.Code == "sp_dssjrq")
            {
                //--从上架到定时上架日期
                DateTime time = DateTime.Today;
                // The stored value is a day offset from today. Example: 3 becomes today plus three
                // days, formatted as a date without a time.
                time = time.AddDays(cus.GetInt(content.Code));
                afterTranValue = time.ToString("yyyy-MM-dd");

                return true;
            }
            else if (content.Code == "sp_xjsj" && CurDataOpeType.Code != GlobalDictionary.PRODUCT_DOWNLOADALL)
            {
                //--拍拍商品详细页的下架时间会有类似：“13天19小时27分钟后” 这样的格式
                //--要搞的事情是，将这个时间格式化成现实时间
                string sourceDate = cus.GetString(content.Code).Trim();
                // Relative text such as "13天19小时27分钟后" (13 days 19 hours 27 minutes from now) is
                // turned into a moment after now. Any other text is taken as a plain date.
                if (sourceDate.Contains("天") || sourceDate.Contains("小时"))
                {
                    try
                    {
                        DateTime curDateTime = DateTime.Now;
                        if (sourceDate.Contains("天"))
                        {
                            // Parses the number before "天". The hour count, if any, is read from
                            // the text after "天".
                            int day = Convert.ToInt32(sourceDate.Substring(0, sourceDate.IndexOf("天")).Trim());
                            curDateTime = curDateTime.AddDays(day);
                        }
                        if (sourceDate.Contains("小时"))
                        {
                            // IndexOf("天") is -1 when there is no day part, so hourStart becomes 0
                            // and the hours are read from the start. For "13天19小时27分钟后", hourStart
                            // is 3 and the hour text is "19", giving now plus 13 days plus 19
                            // hours; the minutes are not added.
                            int hourStart = sourceDate.IndexOf("天") + 1;
                            int hour = Convert.ToInt32(sourceDate.Substring(hourStart, sourceDate.IndexOf("小时") - hourStart).Trim());
                            curDateTime = curDateTime.AddHours(hour);
                        }
                        afterTranValue = curDateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch (Exception ex)
                    {
                        // If either number fails to parse, the current time is used and the source
                        // text is written to the log.
                        afterTranValue = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        ExceptionLog.WriteLog(ex, "拍拍下架时间字符截取错误！" + sourceDate.ToString());
                    }
                }
                else
                {
                    afterTranValue = DataConvert.ToDateTime(sourceDate).ToString("yyyy-MM-dd HH:mm:ss");
                }
                return true;
            }
            else if (content.Code == "sp_yfmb")
            {
                // Resolves a shipping template name to the id of this shop's template row, or to 0
                // when no row has that name.
                string shipName = cus.GetString(content.Code).Trim();
                Entity shipEntity = new Entity(CommonDictionary.TbSysShopShip)
                        .GetFirstByWhere(string.Format("keys = '{0}' and shopId = {1}", shipName.Replace("'", "''"), ShopId));
                if (shipEntity != null)
                {
                    afterTranValue = Convert.ToInt32(shipEntity["id"]);
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "sp_url" && CurDataOpeType.Code == GlobalDictionary.PRODUCT_DOWNLOADRECOMMENDINITIAL)
            {
                // For the recommend initial download, the bare item id is turned into the full URL
                // of its edit page.
                afterTranValue = "http://my.ralsavel.com/cgi-bin/commodity_update_entry?sItemid=" + cus.GetString(content.Code).Trim();
                return true;
            }
            else if (content.Code == "zd_splm" || content.Code == "ls_splm")
            {
                //--帮助	拍拍 橱窗&类目
                string sortName = cus.GetString(content.Code).Trim();
                Int32 sortId = 0;
                Entity sortEntity = new Entity(CommonDictionary.TbSysSort)
                    .GetFirstByWhere(string.Format("sysid={0} and keys='{1}' and del=0", (int)SysInfo, sortName.Replace("'", "''")));
                if (sortEntity != null)
                {
                    sortId = sortEntity.GetInt("id");
                }
                CurStep.TmpData["sysSortId"] = sortId;

                afterTranValue = sortId;
                return true;
            }
            else if (content.Code == "zd_xssx" || content.Code == "ls_xssx")
            {
                //--拍拍的解析方式比较特殊，因为系统内的属性并不对应拍拍的属性
                //--所以拍拍属性的id为负数后，会存入一个临时属性值表，同时存入sp_sellProperty,sp_property表
                string cssSelection = cus.GetString(content.Code).Trim();
                // Called for its database writes only; the raw selection string is passed through
                // unchanged as the field value.
                TransZD_XSSX(cus, content, cssSelection);
                afterTranValue = cssSelection;
                return true;
            }
            else if (content.Code == "zd_ywfp" || content.Code == "ls_ywfp")
            {
                //--帮助	发票类型
                string value = cus.GetString(content.Code).Trim();
                // Looks up the invoice-type enum item by its displayed name, within the shop's
                // sysId. The item's value is returned, or 0 when there is no match.
                Entity entity = new Entity(CommonDictionary.TbSysEnumItem)
                        .GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                                                    CommonDictionary.ENUMTYPECODE_FPLX, value.Replace("'", "''"), Shop.GetInt("sysId")));
                if (entity != null)
                {
                    afterTranValue = entity.GetString("value");
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_ywbx" || content.Code == "ls_ywbx")
            {
                //--帮助	是否含保险
                string value = cus.GetString(content.Code).Trim();
                // The same enum lookup for the insurance flag, again with 0 when no item matches.
                Entity entity = new Entity(CommonDictionary.TbSysEnumItem)
                        .GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                                                    CommonDictionary.ENUMTYPECODE_YWBX, value.Replace("'", "''"), Shop.GetInt("sysId")));
                if (entity != null)
                {
                    afterTranValue = entity.GetString("value");
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_csfs" || content.Code == "ls_csfs")
            {
                string value = cus.GetString(content.Code).Trim();
                // A raw "1" stands for the fixed-price (一口价) listing type and anything else for
                // auction (拍卖). The mapped name is then looked up like the other enum fields.
                if (value == "1")
                {
                    value = "一口价";
                }
                else
                {
                    value = "拍卖";
                }
                Entity entity = new Entity(CommonDictionary.TbSysEnumItem)
                        .GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                                                        CommonDictionary.ENUMTYPECODE_CSLX, value, Shop.GetInt("sysId")));
                if (entity != null)
                {
                    afterTranValue = entity.GetString("value");
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_xjcd" || content.Code == "ls_xjcd")
            {
                //--帮助	成色
                string value = cus.GetString(content.Code).Trim();
                // Condition (成色) enum lookup; unlike the other enum branches, a miss returns 1
                // instead of 0.
                Entity entity = new Entity(CommonDictionary.TbSysEnumItem)
                        .GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'",
                                                    CommonDictionary.ENUMTYPECODE_XJCD, value.Replace("'", "''"), Shop.GetInt("sysId")));
                if (entity != null)
                {
                    afterTranValue = entity.GetString("value");
                }
                else
                {
                    afterTranValue = 1;
                }
                return true;
            }
            else if (content.Code == "zd_spjg" || content.Code == "ls_djjg")
            {
                //--价格区间
                string value = cus.GetString(content.Code).Trim();
                // A price range keeps only its lower bound: "10-20" gives "10". Text without '-'
                // is returned as it is.
                if (value.Contains("-"))
                {
                    afterTranValue = value.Split(new char[] { '-' })[0];
                }
                else
                {
                    afterTranValue = value;
                }
                return true;
            }
            else if (content.Code == "dd_khzsxm")
            {
                // Cuts the text from " 提醒买家" (remind buyer) onward, so "xyz 提醒买家..." gives "xyz".
                int start = gatherValue.IndexOf(" 提醒买家");
                if (start >= 0)
                {
                    gatherValue = gatherValue.Remove(start);
                }
                afterTranValue = gatherValue;
                return true;
            }
            else if (content.Code == "dd_shr")
            {
                // Splits the receiver text on full-width commas into name, one or two phone
                // numbers, an area line, optional extra address parts and a final zip. Example
                // "A，13800000000，P C D road 1，518000": name A, mobile saved, nextNo 2, area line
                // "P C D road 1", district looked up as D under C, street "road 1", zip 518000
                // saved. The returned value is the name only; the address parts go into bill_order
                // columns.
                string[] addrInfo = gatherValue.Split(new char[] { '，' });
                string name = null;
                string distr = null;
                string detailAddr = null;
                int nextNo = 0;
                if (addrInfo.Length > 2)
                {
                    string[] areaInfo = null;
                    name = addrInfo[0].Trim();
                    string nextStr = null; //手机号
                    // Parts before the first phone number belong to the name and are joined with
                    // an ASCII comma. The last part is never checked here because it is read as
                    // the zip.
                    for (int i = 1; i < addrInfo.Length - 1; i++)
                    {
                        nextStr = addrInfo[i].Trim();
                        if (IsValidPhoneNo(nextStr) || IsValidMobileNo(nextStr)) //如果看到手机号，把它存入表后，跳出循环
                        {
                            // Saves the phone number or numbers and sets nextNo to the index of
                            // the first part after them, which is the area line.
                            checkPhoneOrMobile(addrInfo, i, ref nextNo);
                            break;
                        }
                        else
                        {
                            name = name + "," + addrInfo[i];
                        }
                    }
                    if (nextNo < addrInfo.Length)//地址
                    {
                        areaInfo = addrInfo[nextNo].Trim().Split(new char[] { ' ' });
                        try
                        {
                            //判断省市县是否对应存在于系统配置中，如存在，才存表
                            string countryStr = null;
                            string districtStr = null;
                            // The first try reads the area line as three levels: the county at [2]
                            // under the city at [1]. When a district row matches, the first three
                            // words form receiverDistrict and the remaining words start the street
                            // address.
                            countryStr = areaInfo[2].Trim();
                            districtStr = areaInfo[1].Trim();
                            String cmdSql = " select top (1) id from sys_sysDistrict where district = '" + countryStr.Replace("'", "''") + "' and parent = '" + districtStr.Replace("'", "''") + "' and sysid =" + (int)SysInfoEnum.Ralsavel + " ";
                            int districtid = DbUtil.GetIntBySql(cmdSql);
                            if (districtid > 0)
                            {
                                SaveToTableField("bill_order", "receiverDistrictID", districtid);
                                distr = areaInfo[0] + " " + areaInfo[1] + " " + areaInfo[2];
                                SaveToTableField("bill_order", "receiverDistrict", distr);
                                for (int i = 3; i < areaInfo.Length; i++)
                                {
                                    detailAddr += areaInfo[i] + " ";
                                }
                                if (!string.IsNullOrEmpty(detailAddr))
                                {
                                    detailAddr = detailAddr.Trim();
                                }
                            }
                            else//可能不存在“街道”
                            {
                                // The fallback reads only two levels, [1] under [0], for area
                                // lines that lack the third level; words from [2] on go to the
                                // street address.
                                countryStr = areaInfo[1].Trim();
                                districtStr = areaInfo[0].Trim();
                                cmdSql = "select top (1) id from sys_sysDistrict where district = '" + countryStr.Replace("'", "''") + "' and parent = '" + districtStr.Replace("'", "''") + "' and sysid =" + (int)SysInfoEnum.Ralsavel + "";
                                districtid = DbUtil.GetIntBySql(cmdSql);
                                if (districtid > 0)
                                {
                                    SaveToTableField("bill_order", "receiverDistrictID", districtid);
                                    distr = areaInfo[0] + " " + areaInfo[1];
                                    SaveToTableField("bill_order", "receiverDistrict", distr);
                                    for (int i = 2; i < areaInfo.Length; i++)
                                    {
                                        detailAddr += areaInfo[i] + " ";
                                    }
                                    if (!string.IsNullOrEmpty(detailAddr))
                                    {
                                        detailAddr = detailAddr.Trim();
                                    }
                                }
                            }
                            // Parts between the area line and the last part are added to the
                            // street address with a comma. The last part is never added, because
                            // it is read as the zip.
                            if (nextNo < addrInfo.Length - 2) //如果最后有邮编，则不存入街道地址中
                            {
                                for (int i = nextNo + 1; i < addrInfo.Length - 1; i++)
                                {
                                    detailAddr += "," + addrInfo[i].Trim();
                                }
                            }
                            SaveToTableField("bill_order", "receiverStreetAddress", detailAddr.Trim());
                            string zip = null;
                            // The last part is saved as receiverZip only when it is exactly six
                            // digits.
                            zip = addrInfo[addrInfo.Length - 1].Trim();
                            if (IsValidZip(zip))
                            {
                                SaveToTableField("bill_order", "receiverZip", zip);
                            }
                        }
                        catch { } //无论如何，收货人信息解析异常，不影响收货人姓名记录，而且现实中收货人信息经常为空
                    }
                }
                else
                {
                    // With two parts or fewer, the whole text is saved as the street address and
                    // the returned name stays null.
                    SaveToTableField("bill_order", "receiverStreetAddress", gatherValue);
                }
                afterTranValue = name;
                return true;
            }
            else if (content.Code == "dd_ddczlx")
            {
                // Reads an operation-log line. Its timestamp, taken from dd_czsj, is saved as
                // tradeTime, payTime or deliveryTime depending on the keyword (订单号为 order number,
                // 已经成功付款 paid, 卖家发货 seller shipped); a buyer message is saved as leaveWord.
                // Example: "买家留言：[hi]" saves "hi" after the colon and brackets are trimmed.
                string dtStr = cus.GetString("dd_czsj").Trim();
                if (gatherValue.IndexOf("订单号为") >= 0)
                {
                    SaveToTableField("bill_order", "tradeTime", dtStr);
                    //流水号 线下完成
                }
                else if (gatherValue.IndexOf("已经成功付款") >= 0)
                {
                    SaveToTableField("bill_order", "payTime", dtStr);
                }
                else if (gatherValue.IndexOf("卖家发货") >= 0)
                {
                    SaveToTableField("bill_order", "deliveryTime", dtStr);
                    //运单号 线下完成；卖家已发货；运单信息
                }
                else if (gatherValue.IndexOf("买家") >= 0 && gatherValue.IndexOf("留言") >= 0)
                {
                    SaveToTableField("bill_order", "leaveWord",
                                     gatherValue.Substring(gatherValue.IndexOf("留言") + 2)
                                                .TrimStart(new char[] { ':', '：', '[', ' ' }).TrimEnd(new char[] { ']', ' ' }));
                }

                // The return code depends only on seller text: shipping (发货) gives 0, agree (同意)
                // 5, refuse (拒绝) 6, and any other seller text 0. Text that does not mention the
                // seller gives -1. The date columns above are saved whatever code follows.
                if (gatherValue.IndexOf("卖家") >= 0)
                {
                    if (gatherValue.IndexOf("发货") >= 0)
                    {
                        afterTranValue = 0;
                        return true;
                    }
                    else if (gatherValue.IndexOf("同意") >= 0)
                    {
                        afterTranValue = 5;
                        return true;
                    }
                    else if (gatherValue.IndexOf("拒绝") >= 0)
                    {
                        afterTranValue = 6;
                        return true;
                    }
                    else
                    {
                        afterTranValue = 0;
                        return true;
                    }
                }
                afterTranValue = -1;
                return true;
            }
            else if (content.Code == "dd_ddczywf")
            {
                // Decides who acted by which party word comes first. "卖家同意买家…" gives 卖家 (seller),
                // text with only 买家 gives buyer, and text with neither gives 系统 (system).
                int index1 = gatherValue.IndexOf("买家");
                int index2 = gatherValue.IndexOf("卖家");
                if (index1 < 0 && index2 < 0)
                {
                    afterTranValue = "系统";
                }
                else if (index2 >= 0 && index1 < 0)
                {
                    afterTranValue = "卖家";
                }
                else if (index2 < 0 && index1 >= 0)
                {
                    afterTranValue = "买家";
                }
                else if (index2 < index1)
                {
                    afterTranValue = "卖家";
                }
                else if (index2 > index1)
                {
                    afterTranValue = "买家";
                }
                else
                {
                    afterTranValue = "系统";
                }
                return true;
            }
            else if (content.Code == "dd_pjzt") //此处没有判断是谁评价的,评价类型
            {
                // Whitespace and line breaks are removed so that the keywords still match across
                // wrapped text. Both rated (双方已评) gives 3, seller rated (卖家已评) gives 2, and
                // anything else 0.
                gatherValue = gatherValue.Replace("\n", "").Replace("\r", "").Replace(" ", "");
                if (gatherValue.Contains("双方已评"))
                {
                    afterTranValue = 3;
                }
                else if (gatherValue.Contains("卖家已评"))
                {
                    afterTranValue = 2;
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "dd_ddbwbj")
            {
                if (!string.IsNullOrEmpty(gatherValue))
                {
                    // The scraped flag index is shifted down by one: "2" gives 1. Empty text gives
                    // 0.
                    afterTranValue = DataConvert.ToInt(gatherValue) - 1;
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "dd_ddbw")
            {
                // This literal is the memo box's prompt text and counts as an empty memo. The
                // comparison runs on lowercased text, which is why the literal is lowercase.
                if (gatherValue == "如：红色m号；已经通过线下完成交易。")
                {
                    afterTranValue = "";
                }
                else
                {
                    afterTranValue = gatherValue;
                }
                return true;
            }
            else if (content.Code == "dd_ydfs")
            {
                // Checked in this order, so text naming both express (快递) and surface mail (平邮)
                // gives 3. "无" (none) is tested last and unrecognized text gives 4.
                if (gatherValue.Contains("快递"))
                {
                    afterTranValue = 3;
                }
                else if (gatherValue.Contains("平邮"))
                {
                    afterTranValue = 2;
                }
                else if (gatherValue.Contains("卖家包邮"))
                {
                    afterTranValue = 1;
                }
                else if (gatherValue.Contains("无"))
                {
                    afterTranValue = 0;
                }
                else
                {
                    afterTranValue = 4;
                }
                return true;
            }
            else if (content.Code == "dd_khimaccount")
            {
                afterTranValue = gatherValue;
                // An IM account on the order also marks buyerIMType as 1.
                SaveToTableField("bill_order", "buyerIMType", 1);
                return true;
            }
            else if (content.Code == "dd_jyh")
            {
                // A non-empty trade number sets payAcountType to 1 and copies the buyer account
                // field dd_khzh into payAcount.
                if (!string.IsNullOrEmpty(gatherValue))
                {
                    SaveToTableField("bill_order", "payAcountType", 1);
                    SaveToTableField("bill_order", "payAcount", cus.GetString("dd_khzh"));
                }
                afterTranValue = gatherValue;
                return true;
            }
            else if (content.Code == "dd_spyf")
            {
                // Takes the first number-like run, with an optional minus: "运费：10.00元" gives
                // "10.00". Because .* is greedy, the match runs on to the last one or two digits
                // after the first number. Without any digit the result is "0.00".
                Match m = Regex.Match(gatherValue, @"-{0,1}\d+(.*\d{1,2})*");
                afterTranValue = m.Success ? m.Value : "0.00";
                return true;
            }
            else if (content.Code == "dd_ddzj")
            {
                // Total equals the amount actually paid minus the freight: paid 110 and freight 10
                // give 100.
                afterTranValue = Convert.ToDecimal(cus.GetValue("dd_ssk")) - Convert.ToDecimal(cus.GetValue("dd_ddyf"));
                return true;
            }
            else if (content.Code == "dd_cjsj")
            {
                // Convert.ToDateTime throws on text it cannot parse, and the exception leaves this
                // method.
                DateTime date = Convert.ToDateTime(gatherValue);
                afterTranValue = date;
                return true;
            }
            else if (content.Code == "dd_hwzt")
            {
                string goodsState = gatherValue.Trim();
                // Goods state is 0 when the text says the buyer has not received the goods
                // (买家没有收到商品), otherwise 1.
                if (goodsState.Contains("买家没有收到商品"))
                {
                    afterTranValue = 0;
                }
                else
                {
                    afterTranValue = 1;
                }
                return true;
            }
            else if (content.Code == "dd_tkssfth")
            {
                // Return flag is 0 when no return is needed (不需要退货), otherwise 1.
                if (gatherValue.Trim().Contains("不需要退货"))
                {
                    afterTranValue = 0;
                }
                else
                {
                    afterTranValue = 1;
                }
                return true;
            }
            else if (content.Code == "ts_tsxqdz")
            {
                // The complaint detail link is stored URL-decoded.
                afterTranValue = System.Web.HttpUtility.UrlDecode(gatherValue);
                return true;
            }
            else if (content.Code == "ts_tsjssj")
            {
                // An end time marked 未结束 (not ended) is stored as null; anything else must parse
                // as a date.
                if (gatherValue.Trim().Contains("未结束"))
                {
                    afterTranValue = null;
                }
                else
                {
                    afterTranValue = Convert.ToDateTime(gatherValue);
                }
                return true;
            }
            else if (content.Code == "ts_clzt")
            {
                // Loads this platform's complaint-state enum rows and returns the value of the
                // first row whose name occurs in the text. The default is 0 when nothing matches
                // or no table comes back; because the match is by containment, row order decides
                // between overlapping names.
                string sqlString = null;
                afterTranValue = 0;
                sqlString = "select value,enumItemName from sys_sysEnumItem where sysid=" + (int)SysInfoEnum.Ralsavel + " and enumTypeCode='tszt'";
                DataTable dt = DbUtil.FindDtBySql(sqlString);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (gatherValue.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {

                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }
                return true;
            }
            else if (content.Code == "ts_tslx")
            {
                // The same containment lookup against the complaint-type enum rows.
                string sqlString = null;
                afterTranValue = 0;
                sqlString = "select value,enumItemName from sys_sysEnumItem where sysid=" + (int)SysInfoEnum.Ralsavel + " and enumTypeCode='tslx'";
                DataTable dt = DbUtil.FindDtBySql(sqlString);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (gatherValue.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {
                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }
                return true;
            }
            else if (content.Code == "ts_mjtslx")
            {
                // The same containment lookup against the buyer complaint-type enum rows.
                string sqlString = null;
                afterTranValue = 0;
                sqlString = "select value,enumItemName from sys_sysEnumItem where sysid=" + (int)SysInfoEnum.Ralsavel + " and enumTypeCode='mjtslx'";
                DataTable dt = DbUtil.FindDtBySql(sqlString);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (gatherValue.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {
                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }
                return true;
            }
            else if (content.Code == "dzk_dh")
            {
                // Phone numbers scraped with '|' separators are stored with '-': "0755|1234" gives
                // "0755-1234".
                afterTranValue = gatherValue.Replace('|', '-');
                return true;
            }
            return base.VtTransGatherValue(cus, content, out afterTranValue);
        }

        //电话检测
        public bool IsValidMobileNo(string MobileNo)
        {
            // Accepts exactly 11 digits that start with 1.
            string pattern = @"^(1)\d{10}$";
            return Regex.IsMatch(MobileNo, pattern);
        }

        public bool IsValidPhoneNo(string PhoneNo)
        {
            // Accepts an optional 3–4 digit area code with a dash, a run of seven or more digits,
            // and an optional dash extension of 1–10 digits. An 11-digit mobile number also
            // matches, while a six-digit zip does not.
            string pattern = @"^([0-9]{3,4}\-)?([0-9]{7,9})+(\-[0-9]{1,10})?$";
            return Regex.IsMatch(PhoneNo, pattern);
        }

        public bool IsValidZip(string No)
        {
            // Accepts exactly six digits and nothing else.
            string pattern = @"^\d{6}$";
            return Regex.IsMatch(No, pattern);
        }

        /// <summary>
        /// Saves the phone number at startNo and, if the next part is also a number, that one too.
        /// nextNo is set to the first index after them: numbers at 1 and 2 give 3, a single number
        /// at 1 gives 2. When startNo is the last index, nextNo is left unchanged.
        /// </summary>
        public void checkPhoneOrMobile(string[] s, int startNo, ref int nextNo)
        {
            if (startNo < s.Length - 1)
            {
                bool hasZip = true;
                string nextStr = null;
                nextStr = s[startNo].Trim();
                hasZip = savePhoneOrMobile(nextStr);
                if (hasZip)
                {
                    nextStr = s[startNo + 1].Trim();
                    if (IsValidPhoneNo(nextStr) || IsValidMobileNo(nextStr))
                    {
                        savePhoneOrMobile(nextStr);
                        nextNo = startNo + 2;
                        return;
                    }
                    else
                    {
                        nextNo = startNo + 1;
                        return;
                    }
                }
                // Reached only when nothing at startNo was saved, so nextNo points back at that
                // part.
                nextNo = startNo;
            }
        }

        /// <summary>
        /// Mobile is tested before landline because the landline pattern also accepts 11-digit
        /// mobiles. Returns whether a number was saved.
        /// </summary>
        public bool savePhoneOrMobile(string nextStr)
        {
            if (IsValidMobileNo(nextStr))
            {
                SaveToTableField("bill_order", "receiverMobile", nextStr);
                return true;
            }
            else if (IsValidPhoneNo(nextStr))
            {
                SaveToTableField("bill_order", "receiverPhone", nextStr);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses records of the form "#rule~,price,quantity,;". Each rule piece separated by '|'
        /// names a property value in its second ':' field, and that value is looked up within the
        /// category in TmpData["sysSortId"]. The method makes sure an sp_property row exists for
        /// the product and builds proInfos as "propertyId:id:name" parts joined with '|'. One
        /// sell-property row is inserted per record, even when proInfos stays empty.
        /// </summary>
        private void TransZD_XSSX(EntityCustom cus, OperateContent content, string gatherValue)
        {
            if (string.IsNullOrEmpty(gatherValue))
            {
                return;
            }
            MatchCollection matchCollection
                = Regex.Matches(gatherValue, @"#([^~]*)~,([^,]*),([^,]*),;", RegexOptions.IgnoreCase);

            List<string> hasInsterValueProId = new List<string>();
            foreach (Match match in matchCollection)
            {
                string proRule = match.Groups[1].Value;
                string proInfos = string.Empty;
                Entity propertyValueEntity = null;
                foreach (string interValueIdStr in proRule.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each piece needs at least two non-empty colon parts; index 1 is the value
                    // name that is matched against the name column.
                    string interValueId = interValueIdStr.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1];
                    Entity proValueEntity = new Entity(CommonDictionary.TbSysPropertyValue)
                        .GetFirstByWhere("del=0 and name='" + interValueId.Replace("'", "''") + "' and sortId=" + CurStep.TmpData["sysSortId"]);
                    if (proValueEntity != null)
                    {
                        // hasInsterValueProId keeps a name from being checked or inserted twice
                        // within one call. The database lookup below also skips values that an
                        // earlier call already stored.
                        if (!hasInsterValueProId.Contains(interValueId))
                        {
                            //在sp_property表中添加数据，不直接插入，如果有则不插入
                            propertyValueEntity = new Entity(CommonDictionary.TbSpProperty)
                                .GetFirstByWhere(string.Format("propertyId={0} and itemId={1} and value='{2}'"
                                , proValueEntity["propertyId"], CurStep.TmpData["productId"], proValueEntity.GetString("value").Replace("'", "''")));
                            if (propertyValueEntity == null)
                            {
                                propertyValueEntity = new Entity(CommonDictionary.TbSpProperty);
                                propertyValueEntity.SetValue("propertyId", proValueEntity["propertyId"]);
                                // The shop's remark column is parsed as the sysId; int.Parse
                                // throws if it does not hold an integer.
                                propertyValueEntity.SetValue("sysId", int.Parse(Shop.GetString("remark")));
                                propertyValueEntity.SetValue("value", proValueEntity["value"]);
                                propertyValueEntity.SetValue("name", proValueEntity["name"]);
                                propertyValueEntity.SetValue("itemId", CurStep.TmpData["productId"]);
                                propertyValueEntity.Insert();
                            }
                            hasInsterValueProId.Add(interValueId);
                        }
                        //不插入临时属性值表，而是转换内部的属性值简单ev组合
                        if(proInfos == string.Empty){
                            // Example: with property ids 12 and 13 and value ids 301 and 402,
                            // pieces for red and M give "12:301:red|13:402:M".
                            proInfos =proValueEntity.GetString("propertyId") 
                                + ":"+proValueEntity.GetString("id") + ":" + proValueEntity.GetString("name").Trim();
                        }
                        else
                        {
                            proInfos += "|" + proValueEntity.GetString("propertyId") + ":" + proValueEntity.GetString("id") + ":" + proValueEntity.GetString("name").Trim();
                        }
                    }
                }

                // Price and quantity are stored as the scraped strings from the record's second
                // and third fields.
                string price = match.Groups[2].Value;
                string quantity = match.Groups[3].Value;
                Entity entity = new Entity(CommonDictionary.TbSpSellProperty);//插入属性表
                entity["itemId"] = CurStep.TmpData["productId"];
                entity["sysId"] = int.Parse(Shop.GetString("remark"));
                entity["sellProInfos"] = proInfos; //属性id值对数  string同上
                entity["price"] = price;
                entity["nums"] = quantity;
                entity["code"] = "";
                entity.Insert();
            }
        }

        /// <summary>
        /// Maps order status text to a code; the first match in this order wins. Awaiting payment
        /// gives 0, paid 1, receipt (收货) 2, success 3, closed 4, and unknown text -1. Text with
        /// both 收货 and 成功 therefore gives 2.
        /// </summary>
        protected override int VtTransGatherOrderState(EntityCustom cus, OperateContent content)
        {
            string state = cus.GetString(content.Code).Trim();
            if (state.Contains("等待买家付款"))
            {
                return 0;
            }
            else if (state.Contains("已付款"))
            {
                return 1;
            }
            else if (state.Contains("收货"))
            {
                return 2;
            }
            else if (state.Contains("成功"))
            {
                return 3;
            }
            else if (state.Contains("关闭"))
            {
                return 4;
            }
            return -1;
        }
        /// <summary>
        /// Refund and return waits are tested first, so their texts get 6 before the plainer states
        /// are checked. Refund success (退款成功) is tested before trade success (交易成功), giving 7
        /// rather than 5. Unknown text gives -1.
        /// </summary>
        protected override int VtTransGatherOrderProductStatus(EntityCustom cus, OperateContent content)
        {
            string state = cus.GetString(content.Code).Trim();
            if (state.Contains("等待卖家确认收货")
                        || state.Contains("等待卖家同意退款")
                        || state.Contains("等待买家修改退款协议")
                        || state.Contains("等待卖家同意全额退款")
                        || state.Contains("等待买家发送退货")
                )
            {
                return 6;
            }
            else if (state.Contains("等待买家付款"))
            {
                return 0;
            }
            else if (state.Contains("等待发货"))
            {
                return 1;
            }
            else if (state.Contains("正在配货"))
            {
                return 2;
            }
            else if (state.Contains("卖家已发货"))
            {
                return 4;
            }
            else if (state.Contains("退款成功") || state.Contains("全额退款成功"))
            {
                return 7;
            }
            else if (state.Contains("交易成功"))
            {
                return 5;

            }
            else if (state.Contains("已关闭"))
            {
                return 8;
            }
            return -1;
        }

        /// <summary>
        /// Maps refund text to a code: agreement reached 4, awaiting seller agreement 0, refused 1,
        /// awaiting buyer shipment 2, awaiting seller receipt and agreement 3, cancelled 5,
        /// otherwise -1.
        /// </summary>
        protected override int VtTransGatherOrderRefundState(EntityCustom cus, OperateContent content)
        {
            string state = cus.GetString(content.Code).Trim();
            if (state.Contains("退款协议达成"))
            {
                return 4;
            }
            else if (state.Contains("等待卖家同意"))
            {
                return 0;
            }
            else if (state.Contains("卖家拒绝退款"))
            {
                return 1;
            }
            else if (state.Contains("等待买家发货"))
            {
                return 2;
            }
            else if (state.Contains("等待卖家确认收货同意退款"))
            {
                return 3;
            }
            else if (state.Contains("取消"))
            {
                return 5;
            }
            return -1;
        }

        protected override bool VtTransGatherOrderNeedAppraise(EntityCustom cus, OperateContent content)
        {
            // Whitespace is removed so a wrapped "评价 买家" still matches. Returns true only when the
            // text asks to rate the buyer (评价买家).
            string state = cus.GetString(content.Code).Trim().ToLower();
            state = state.Replace("\n", "").Replace("\r", "").Replace(" ", "");
            if (state.IndexOf("评价买家") >= 0)
            {
                return true;
            }
            return false;
        }

        protected override string TransGatherOrderPrd(EntityCustom cus, OperateContent content)
        {
            // Normalizes the uppercased item code by forcing the character at index 15 to '0' and
            // keeping characters 16 to 31. The code therefore needs at least 32 characters, and
            // the result is 32 long. The matching sp_item id, or 0, is saved as productId. The
            // returned key is the normalized one, with any single quotes doubled.
            string onlineKey = cus.GetString(content.Code).Trim().ToUpper();

            /*--拍拍的商品编码中S后的一位是商品的类型，1为普通商品，2为增值服务。从订单有可能带过来增值服务商品
             --这种情况需特别处理，可以根据商品名称的方式去取
             --目前商品编码的相传方式，及CommonCtlDictionary.Skey的值，是按照下面这种格式生成的，refer to:GatherProduct.SetComEntAction
             --@SKey varchar(20)='S'+@shopNick+'P'+@id; 
             --*/
            onlineKey = onlineKey.Substring(0, 15) + "0" + onlineKey.Substring(16, 16);

            onlineKey = onlineKey.Replace("'", "''");
            int id = 0;
            string sql = "select id from sp_item where onlineKey = '" + onlineKey + "'";
            IList<EntityCustom> itemList = DbUtil.FindBySql(sql, null);
            if (itemList.Count > 0)
            {
                id = itemList[0].GetInt("id");
            }
            SaveToTableField("bill_orderProduct", "productId", id);

            return onlineKey;
        }
        /// <summary>
        /// Clicks the category with this entity's keys in page column index and records its id in
        /// TmpData["sysSortId"] first. With a classList container the item id is "classItem_" plus
        /// keys, searched among all descendants, and a miss returns false. Without one,
        /// sortShowC(index+1) is searched among its direct children: a missing container returns
        /// false and a miss throws PrdSortNotFindException.
        /// </summary>
        private bool SelectOneSort(Entity entity, int index)
        {
            WebBrowserInfo wbInfo = WB.GetWBByUrlSafe(CurOpe.FrameUrl);
            MyHtmlDocument doc = wbInfo.MyDocument;
            MyHtmlElement ele = null;
            IList<MyHtmlElement> currentChildCollection = null;
            ele = doc.GetElementById("classList" + index);
            if (ele != null)
            {
                string targetHtmlElementId = "classItem_" + entity.GetString("keys");
                currentChildCollection = ele.All;
                for (int i = 0; i < currentChildCollection.Count; i++)
                {
                    //根据ID查找子元素
                    ele = currentChildCollection[i];
                    if (ele.Id == targetHtmlElementId)
                    {
                        CurStep.TmpData.SetValue("sysSortId", entity.GetInt("id"));
                        //jquery阻止了onclick事件，所以要在dom触发click
                        ele.InvokeMember("click");
                        return true;
                    }
                }
            }
            else
            {
                ele = doc.GetElementById("sortShowC" + (index + 1));
                if (ele == null)
                {
                    return false;
                }
                currentChildCollection = ele.Children;
                for (int i = 0; i < currentChildCollection.Count; i++)
                {
                    ele = currentChildCollection[i];
                    if (ele.Id == entity.GetString("keys"))
                    {
                        //进行攥写时，这个标签是必须的
                        CurStep.TmpData.SetValue("sysSortId", entity.GetInt("id"));
                        //jquery阻止了onclick事件，所以要在dom触发click
                        ele.InvokeMember("click");
                        return true;
                    }
                }

                throw new PrdSortNotFindException(OpeTypeEnum.Download, SysInfo, entity.GetInt("id"), entity.GetString("name"));

            }
            return false;

        }
        /// <summary>
        /// Returns true, meaning still loading, when the dataLoading element is missing or its
        /// computed display is anything other than "none". It returns false only when the element
        /// is present and hidden.
        /// </summary>
        private bool IsLodingData()
        {
            bool isRun = false;
            MyHtmlDocument wbDoc = WB.GetMyDocumentByUrlSafe(CurOpe.FrameUrl);
            MyHtmlElement dataloading = wbDoc.GetElementById("dataLoading");
            if (dataloading == null)
            {
                isRun = true;
            }
            else
            {
                IfacesEnumsStructsClasses.IHTMLElement2 ihtmlelement3 = (IfacesEnumsStructsClasses.IHTMLElement2)dataloading.DomElement;
                IfacesEnumsStructsClasses.IHTMLCurrentStyle ihtmlelment4 = ihtmlelement3.currentStyle;
                string displayC = ihtmlelment4.display;
                if (displayC == "none")
                {
                    isRun = false;
                }
                else
                {
                    isRun = true;
                }
            }

            return isRun;
        }

        /// <summary>
        /// Selects each level in order after a 500 ms pause. While the page reports loading, the
        /// same index is retried, up to 10 extra pauses (about 5 s), after which the level is tried
        /// anyway. The counter resets after each level. A level that fails to select throws with
        /// its path and name, and VtSelectSort catches that exception.
        /// </summary>
        protected override void SelectSort(IList<Entity> list)
        {
            int sleepCount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                System.Threading.Thread.Sleep(500);
                if (IsLodingData() && sleepCount < 10)
                {
                    sleepCount = sleepCount + 1;
                    // Decrementing i before continue makes the loop retry the same level.
                    --i;
                    continue;
                }
                sleepCount = 0;

                if (!SelectOneSort(list[i], i))
                {
                    throw new PrdSortNotFindException(OpeTypeEnum.Download, SysInfo, SysInfo.ToString()
                                       + "中不存在类目:" + list[i].GetString("path") + " >> " + list[i].GetString("name"));

                }

            }
        }
        /// <summary>
        /// Fills custom search conditions. For shopSort, the shop category's name is looked up by
        /// keyInShop; a child category (non-zero parentId) gets a "|-" prefix, and "NONE" becomes
        /// 未分类 (uncategorized). For productRecommended, the zero-based index becomes one-based: 0
        /// gives "1". Anything else goes to the base.
        /// </summary>
        protected override bool VtInputConditionCustom(GatherOperate ope, GatherCondition condition)
        {
            if (ope.ConditionCode == null)
            {
                return base.VtInputConditionCustom(ope, condition);
            }
            if (ope.ConditionCode == "shopSort")
            {
                string instVal = null;
                string itemKeyInShop = condition.ConditionValue;
                if (itemKeyInShop != "NONE")
                {
                    string safeKeyInShop = (itemKeyInShop ?? string.Empty).Replace("'", "''");
                    instVal = DbUtil.GetStringBySql(string.Format("select sortName from sys_shopSort where keyInShop = '{0}'", safeKeyInShop));
                    int parentId = DbUtil.GetIntBySql(string.Format("select parentId from sys_shopSort where keyInShop = '{0}'", safeKeyInShop));
                    if (parentId != 0)
                    {
                        instVal = "|-" + instVal;
                    }
                }
                else
                {
                    instVal = "未分类";
                }
                //根据拍拍官网修改	
                //【新开发者中心】网站->商品，在标准栏权限设置中
                //增设了店铺分类	新增商品时可以输入新增的分类名称（和拍拍上的分类名称必须一致），增加分类的功能
                //增加店铺分类，可以上传一级分类和二级分类，
                //二级分类不用单独上传，只需要把二级分类字符串被-符号连接起来就可以了。比如： 
                //一级分类：测试分类
                //二级分类：测试分类-粮油/调味品/干货/樱料
                JOperate.InputValue(WB, ope.FrameUrl, ope.CssSelection, instVal, true);
                return true;
            }
            else if (ope.ConditionCode == "productRecommended")
            {
                int recommendIndex = Convert.ToInt32(condition.ConditionValue);
                string upload_sort_Id = (recommendIndex + 1).ToString();
                JOperate.InputValue(WB, ope.FrameUrl, ope.CssSelection, upload_sort_Id, true);
                return true;
            }
            else
            {
                return base.VtInputConditionCustom(ope, condition);
            }
        }

        /// <summary>
        /// Finds the first 品牌 (brand) property value of the category and clicks the element with
        /// that value's id in column sortShowC(index+1), then selects the model in the next column.
        /// When no element matches, the first element is clicked and no model is selected. With no
        /// brand row nothing is clicked.
        /// </summary>
        private void SelectPinpai(string sortId, int index)
        {
            WebBrowserInfo wbInfo = WB.GetWBByUrlSafe(CurOpe.FrameUrl);
            MyHtmlDocument doc = wbInfo.MyDocument;
            MyHtmlElement ele = doc.GetElementById("sortShowC" + (index + 1));
            if (ele == null)
            {
                return;
            }
            string genSql = @"select top (1) id,name,value from sys_sysPropertyValue where propertyId in
                    (select id from sys_sysProperty where sysid=" + (int)SysInfo + " and sortid=" + sortId + " and name='品牌')";
            IList<EntityCustom> list = DbUtil.FindBySql(genSql);
            if (list.Count <= 0)
            {
                return;
            }
            string binpaiValue = list[0].GetString("value");
            int binpaiProId = list[0].GetInt("id");
            IList<MyHtmlElement> currentChildCollection = ele.All;
            for (int i = 0; i < currentChildCollection.Count; i++)
            {
                //根据ID查找子元素
                ele = currentChildCollection[i];
                if (ele.Id == binpaiValue)
                {
                    ele.InvokeMember("click");
                    SelectPinpaiXH(sortId, binpaiProId, index + 1);
                    return;
                }
            }
            if (currentChildCollection.Count > 0)
            {
                //如果没找到值，则默认选中第一个
                currentChildCollection[0].InvokeMember("click");
            }
        }

        /// <summary>
        /// Selects the model for the chosen brand: the first property value whose property has
        /// parentProValueId equal to the brand value's id. It is called with index+1, so it reads
        /// sortShowC(index+2) relative to the brand's caller. When no id matches, the first element
        /// is clicked.
        /// </summary>
        private void SelectPinpaiXH(string sortId, int proValueId, int index)
        {
            WebBrowserInfo wbInfo = WB.GetWBByUrlSafe(CurOpe.FrameUrl);
            MyHtmlDocument doc = wbInfo.MyDocument;
            MyHtmlElement ele = doc.GetElementById("sortShowC" + (index + 1));
            if (ele == null || ele.All.Count <= 0)
            {
                return;
            }
            string genSql = @"select top (1) id,name,value from sys_sysPropertyValue where propertyId in
                    (select id from sys_sysProperty where sysid=" + (int)SysInfo + " and sortid=" + sortId + " and parentProValueId=" + proValueId + ")";
            IList<EntityCustom> list = DbUtil.FindBySql(genSql);
            if (list.Count <= 0)
            {
                return;
            }
            string xinghaoValue = list[0].GetString("value");
            IList<MyHtmlElement> currentChildCollection = ele.All;
            for (int i = 0; i < currentChildCollection.Count; i++)
            {
                //根据ID查找子元素
                ele = currentChildCollection[i];
                if (ele.Id == xinghaoValue)
                {
                    ele.InvokeMember("click");
                    return;
                }
            }
            if (currentChildCollection.Count > 0)
            {
                //如果没找到值，则默认选中第一个
                currentChildCollection[0].InvokeMember("click");
            }

        }

        /// <summary>
        /// For single-choice properties (valueType 0), reads the option's subAttrIds attribute. An
        /// empty value means no child, "1" means a child, and any other value counts as a child
        /// only when the option text contains 其他 or 其它 (other). Every other valueType is treated as
        /// having a child property.
        /// </summary>
        protected override bool VtHasChildProperty(string cssSelector, int valueType, string propertyValue)
        {
            //需要拍拍的官网取最新的数据，以及文档.json说明，请参考
            //http://open.ralsavel.com/api/api.htm?apiID=2449&actionName=ralsavel.item.get_cat_list_showType
            //单选项 valueType:0
            //*拍拍所有单选类属性
            //{attrs=其他}
            //{attrs=其它}

            //*同时有 attrs=其它，但是subAttrIds 包含子属性的属性名
            //{attrs=美容功效,value=美白,subAttrIds=10013930}

            if (valueType == 0)
            {
                string subAttrIds = JOperate.GetSelectOptionProperty(WB, CurOpe.FrameUrl, cssSelector, propertyValue, "subAttrIds");
                if (string.IsNullOrEmpty(subAttrIds))
                {
                    return false;
                }
                subAttrIds = subAttrIds.ToLower();
                if (subAttrIds == "1")
                {
                    return true;
                }
                string optionText = JOperate.GetSelectOptionProperty(WB, CurOpe.FrameUrl, cssSelector, propertyValue, "innertext");
                if (optionText != null)
                {
                    if (optionText.IndexOf("其他") >= 0 || optionText.IndexOf("其它") >= 0)
                    {
                        return true;
                    }
                }
                return false;

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Collects the custom attributes and the sale-property rows of the product page. The page
        /// needs at least two DL groups in stockAttrsFrame1, or nothing is collected. Each group
        /// except the last gives one custom property: its DT text with the trailing full-width
        /// colon removed, and its SPAN texts joined by ','. Example: DT "颜色：" with spans 红 and 蓝
        /// gives ("颜色", "红,蓝").
        /// </summary>
        protected override void VtGatherProductSellProperty(
            IList<ProductSellPropertyValue> gatherSellProsList,
            IList<ProductCustomPropertyValue> gatherCustomProsList, int sysSortId)
        {
            MyHtmlDocument wbDoc = GetHtmlDocument();
            if (wbDoc == null)
            {
                return;
            }

            MyHtmlElement stockAttrsFrame1 = wbDoc.GetElementById("stockAttrsFrame1");
            if (stockAttrsFrame1 == null)
            {
                return;
            }
            IList<MyHtmlElement> stockAttrsDLs = stockAttrsFrame1.GetElementsByTagName("DL");
            if (stockAttrsDLs.Count < 2)
            {
                return;
            }
            MyHtmlElement curDT = null;
            string attrName = string.Empty;
            IList<MyHtmlElement> spanEles = null;
            string spanValue = string.Empty;
            ProductCustomPropertyValue customVO = null;
            //用户自定义属性 stockAttrsDLs[0] 颜色颜色列表	stockAttrsDLs[1] 尺码尺码列表
            for (int i = 0; i < stockAttrsDLs.Count - 1; i++)
            {
                curDT = stockAttrsDLs[i].GetElementsByTagName("DT")[0];
                attrName = curDT.InnerText.Trim().TrimEnd(new char[] { '：' });
                spanEles = stockAttrsDLs[i].GetElementsByTagName("SPAN");
                spanValue = string.Empty;
                for (int n = 0; n < spanEles.Count; n++)
                {
                    spanValue = spanValue + spanEles[n].InnerText.Trim() + ",";
                }
                spanValue = spanValue.TrimEnd(new char[] { ',' });
                customVO = new ProductCustomPropertyValue(attrName, spanValue);
                gatherCustomProsList.Add(customVO);
            }
            //销售属性表格
            MyHtmlElement stockAttrsFrame2 = wbDoc.GetElementById("stockAttrsFrame2");
            if (stockAttrsFrame2 == null)
            {
                return;
            }
            // Rows are read only from the table body, so the header row outside TBODY is not
            // parsed.
            stockAttrsFrame2 = wbDoc.GetFisrtChildByTagName(stockAttrsFrame2, "TBODY");
            if (stockAttrsFrame2 == null)
            {
                return;
            }
            IList<MyHtmlElement> trList = stockAttrsFrame2.GetElementsByTagName("TR");
            IList<MyHtmlElement> inputEles = null;
            MyHtmlElement inputEle = null;
            string className = string.Empty;
            string proValueIndex = string.Empty;
            string inputId = string.Empty;
            decimal priceNew = 0;
            int amont = 0;
            string outerId = string.Empty;

            for (int i = 0; i < trList.Count; i++)
            {
                inputEles = trList[i].GetElementsByTagName("INPUT");

                // Inputs are told apart by class: inp-01 gives the input id and the property value
                // index, inp-02 the price, inp-03 the quantity, and inp-04 the outer id. Each TR
                // adds one ProductSellPropertyValue.
                for (int j = 0; j < inputEles.Count; j++)
                {
                    inputEle = inputEles[j];
                    className = inputEle.GetAttribute("className");
                    if (className == "inp-01")
                    {
                        inputId = inputEle.GetAttribute("id");
                        proValueIndex = inputEle.GetAttribute("value");
                    }
                    else if (className == "inp-02")
                    {
                        priceNew = DataConvert.ToDecimal(inputEle.GetAttribute("value"));
                    }
                    else if (className == "inp-03")
                    {
                        amont = DataConvert.ToInt(inputEle.GetAttribute("value"));
                    }
                    else if (className == "inp-04")
                    {
                        outerId = inputEle.GetAttribute("value");
                    }
                }
                ProductSellPropertyValue sellProVO = new ProductSellPropertyValue(inputId,
                                                priceNew, amont, proValueIndex, outerId);
                gatherSellProsList.Add(sellProVO);
            }
        }
    }
}
