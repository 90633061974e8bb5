/*
 * Collects shop data from Taobao seller pages loaded in an embedded browser and converts the
 * scraped text into values stored by the system. The category choice during online publishing is
 * split across threads. SelectSort stores the category list, resets the level index, raises
 * inOperate and then blocks. Meanwhile each VtTimerTick runs one SelectOneSort step, and any
 * failure is stored in exInOtherThread for SelectSort to rethrow. VtTransGatherValue dispatches on
 * the content code. Besides returning a converted value, several branches write side fields
 * through SaveToTableField or read and write step data. The category branch stores sysSortId,
 * which the sale-property branch needs, so the category has to be converted first.
 */
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using AppraiseStatusEnum = NetShop.OperateUtil.OrderAppraiseStateEnum;
using PropertyValueTypeEnum = NetShopEngine.PrdProValueTypeEnum;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
namespace NetShop.OperateUtil
{
    /// <summary>
    /// 淘宝数据采集类
    /// </summary>
    public class GatherTaobao : BaseGather
    {
        //是否正在操作
        private bool inOperate = false;
        //其他线程中的异常
        private Exception exInOtherThread = null;
        private Hashtable clickEleKeyHt = new Hashtable();
        //实际操作类型
        private OperateTypeEnum optType = OperateTypeEnum.UnKnown;
        //正常情况下选择商品类目所需的相关信息
        private IList<Entity> sortlist = null;
        //当前已经选择到的类目索引号
        private int curSelectIndex = 0;
        //类目的路径信息
        private string[] sortPaths = new string[7];

        /// <summary>
        /// Passes the Taobao platform value to the base constructor; the other members take SysInfo
        /// from the base, for example in the category query that filters on "sysid=" +
        /// (int)SysInfo.
        /// </summary>
        public GatherTaobao() : base(SysInfoEnum.淘宝)
        { }

        #region 轮询处理某些情况下选择类目的过程
        /// <summary>
        /// 时间到达 处理一些定时任务
        /// </summary>
        protected override void VtTimerTick()
        {
            // When no category selection is running, the tick falls through to the base timer
            // work; only one selection step runs per tick, so each click gets a tick of time for
            // the page to reload the next level.
            if (!inOperate)
            {
                base.VtTimerTick();
                return;
            }
            try
            {
                // SelectSort is the only member shown that sets optType, so during a running
                // operation each tick does at most one category step; with any other type the tick
                // does nothing while inOperate stays set.
                if (optType == OperateTypeEnum.SelectSort)
                {
                    // Each call either returns early to wait for the page, clicks one entry and
                    // advances curSelectIndex, or ends the operation by clearing inOperate.
                    SelectOneSort();
                }
            }
            catch (Exception ex)
            {
                // Exceptions here would be lost on the timer thread, so they are stored and
                // inOperate is cleared to release the waiting loop in SelectSort, which rethrows
                // it.
                this.exInOtherThread = ex;
                this.inOperate = false;
            }
        }
        #endregion

        #region 转换和解析数据的过程
        /// <summary>
        /// 获得采集到的商品类目名称和路径
        /// </summary>
        /// <param name="sortNameStr"></param>
        /// <param name="sortName"></param>
        /// <param name="sortPath"></param>
        protected override void VtGetPrdSortNameAndPath(string sortNameStr, out string sortName, out string sortPath)
        {
            // The last ">>" splits path from name, so "A>>B>>C" gives path "A>>B" and name "C";
            // with no separator the whole text is the name and the path is empty.
            int i = sortNameStr.LastIndexOf(">>");
            // Both out parameters must be assigned on every path, so they start empty before the
            // branches set them.
            sortName = "";
            sortPath = "";
            if (i < 0)
            {
                sortPath = "";
                sortName = sortNameStr;
            }
            else
            {
                // The separator is two characters long, so i + 2 skips it: in "X>>Y>>Z", i is 4,
                // the path is "X>>Y" and the name is "Z".
                sortPath = sortNameStr.Substring(0, i);
                sortName = sortNameStr.Substring(i + 2);
            }
            // Anything after a double space in the name is dropped, then a leading label up to the
            // category prefix is removed from both parts, and finally all spaces are stripped.
            int index = sortName.IndexOf("  ");
            // For example, a name of "Z  (12)" has a double space at index 1 and is cut to "Z".
            if (index >= 0)
            {
                sortName = sortName.Substring(0, index);
            }
            // Only the text after the first occurrence of the label is kept, so "类目：Z" becomes
            // "Z"; text without the label is left unchanged.
            if (sortName != null && sortName.IndexOf("类目：") >= 0)
            {
                sortName = sortName.Substring(sortName.IndexOf("类目：") + "类目：".Length);
            }
            if (sortPath != null && sortPath.IndexOf("类目：") >= 0)
            {
                sortPath = sortPath.Substring(sortPath.IndexOf("类目：") + "类目：".Length);
            }


            // Removing spaces last means a path shown as "X >> Y" becomes "X>>Y", and spaces
            // inside a category name are lost as well.
            sortPath = sortPath.Replace(" ", "");
            sortName = sortName.Replace(" ", "");
        }
        #endregion

        #region 在线发布中对选择类目过程的函数
        /// <summary>
        /// 判断数据是否正在加载
        /// </summary>
        private bool IsLoadingData()
        {
            // Only a DIV whose text starts with the loading text counts, and only the first such
            // DIV is examined; a hidden one means loading has finished.
            bool isLoading = false;
            // The document is the one in the browser that holds the current operation's frame URL,
            // so the check only sees that frame's DIVs.
            WebBrowserInfo wbi = this.WB.GetWBByUrlSafe(this.CurOpe.FrameUrl);
            MyHtmlDocument doc = wbi.MyDocument;
            // The DIVs are scanned in document order, and the scan stops at the first one whose
            // text begins with the loading text.
            IList<MyHtmlElement> elist = doc.GetElementsByTagName("DIV");
            MyHtmlElement div = null; ;
            for (int i = 0; i < elist.Count; i++)
            {
                div = elist[i];
                if (div.InnerText != null && div.InnerText.IndexOf("加载中") == 0)
                {
                    // currentStyle gives the computed style, so visibility set by a stylesheet or
                    // inherited from a parent counts, not only an inline style.
                    IfacesEnumsStructsClasses.IHTMLElement2 tmpele = div.DomElement as IfacesEnumsStructsClasses.IHTMLElement2;
                    IfacesEnumsStructsClasses.IHTMLCurrentStyle style = tmpele.currentStyle;
                    if (style.visibility == "hidden")
                    {
                        isLoading = false;
                        break;
                    }
                    isLoading = true;
                    break;
                }
            }
            // When no such DIV exists the result is false, and SelectOneSort goes on as if the
            // page had finished loading.
            return isLoading;
        }

        /// <summary>
        /// Performs one level of the cascading category choice per call. curSelectIndex is both the
        /// level in sortlist and the column index in the cascading list, so the two must stay
        /// aligned; a missing column, an empty column or reaching the end of sortlist ends the
        /// operation without error.
        /// </summary>
        private void SelectOneSort()
        {
            //数据正在加载
            if (IsLoadingData())
            {
                // inOperate is left set, so the same level is tried again on the next tick once
                // loading is over.
                return;
            }
            //得到Web类目选择的主div
            WebBrowserInfo wbi = this.WB.GetWBByUrlSafe(this.CurOpe.FrameUrl);
            MyHtmlDocument doc = wbi.MyDocument;
            // The cascading list is used as control, then one child per category level, then a
            // container child, then the candidate rows.
            MyHtmlElement selectctrl = doc.GetElementById("J_OlCascadingList");
            if (selectctrl == null)
            {
                // A missing control does not end the operation; polling goes on until it appears
                // or the base InOperate flag drops.
                return;
            }
            // The control exists before its lists are filled; clicking then would miss, so the
            // tick is skipped.
            if (selectctrl != null && selectctrl.InnerText != null && selectctrl.InnerText.IndexOf("尚未初始化") >= 0)
            {
                return;
            }
            // For a list of 3 categories, levels 0, 1 and 2 are clicked; at curSelectIndex 3 the
            // result is negative and selection is complete.
            if (sortlist.Count - 1 - curSelectIndex < 0)
            {
                inOperate = false;
                return;
            }
            IList<MyHtmlElement> elist = selectctrl.Children;
            // Each level needs its own column child, so the column count must exceed
            // curSelectIndex before indexing.
            if (elist.Count <= curSelectIndex)
            {
                inOperate = false;
                return;
            }
            selectctrl = elist[curSelectIndex];
            elist = selectctrl.Children;
            if (elist.Count <= 0)
            {
                inOperate = false;
                return;
            }
            // Only the first child of the column is searched; its children are the rows compared
            // below.
            selectctrl = elist[0];
            elist = selectctrl.Children;

            //找到指定要选择的类目
            Entity sort = sortlist[curSelectIndex];
            string tmpname = null;
            for (int i = 0; i < elist.Count; i++)
            {
                selectctrl = elist[i];
                // Header rows of each column carry this text and are not candidates.
                if (selectctrl.InnerText.IndexOf("级类目") >= 0)
                {
                    continue;
                }
                // An li wraps the clickable span; the match and click use that first child.
                if (selectctrl.TagName.ToLower() == "li" && selectctrl.Children.Count > 0)
                {
                    selectctrl = selectctrl.Children[0];
                }

                if (selectctrl.TagName.ToLower() == "span")
                {
                    // tmpname keeps its value from a previous row when the current element is not
                    // a span, so a non-span row can compare against the last span text seen.
                    tmpname = selectctrl.InnerText;
                    if (tmpname != null)
                    {
                        tmpname = tmpname.ToLower().Trim();
                    }
                }
                // Comparison is trimmed and case-insensitive on both sides. On a match the chosen
                // system category id is recorded for later property conversion and the index
                // advances only after the click.
                if (sort.GetString("name").Trim().ToLower() == tmpname)
                {
                    // This value is overwritten at each level, so after the last click it holds
                    // the id of the deepest category chosen.
                    this.CurStep.TmpData.SetValue("sysSortId", sort.GetInt("id"));
                    // The click makes the page load the next column; the next tick's loading check
                    // and initialisation check wait for that before the following level is
                    // matched.
                    selectctrl.InvokeMember("click");
                    curSelectIndex++;
                    return;
                }
            }
            // Reaching here means no entry at this level matched; the failure is handed to the
            // waiting caller through exInOtherThread.
            this.exInOtherThread = new PrdSortNotFindException(OpeTypeEnum.Gather, this.SysInfo, sort.GetInt("id"), sort.GetString("name"));
            // The error is recorded before inOperate is cleared, so the polling loop in SelectSort
            // sees the exception as soon as it leaves.
            inOperate = false;
        }


        /// <summary>
        /// 选择商品所在类目
        /// </summary>
        /// <param name="list"></param>
        protected override void SelectSort(IList<Entity> list)
        {
            this.sortlist = list;
            // The level index restarts at 0, so each call walks the cascading list from its first
            // column.
            this.curSelectIndex = 0;
            // optType has to be SelectSort before inOperate is raised, or the timer tick would not
            // call SelectOneSort.
            this.optType = OperateTypeEnum.SelectSort;
            // Cleared before inOperate is set so a failure left from an earlier selection is never
            // rethrown for this one.
            this.exInOtherThread = null;
            this.inOperate = true;
            // The calling thread polls every 200 ms while the timer tick drives the selection; the
            // loop ends when SelectOneSort clears inOperate or the base InOperate flag drops, and
            // an exception raised on the timer side is rethrown here on the caller.
            while (this.inOperate && this.InOperate)
            {          
                System.Threading.Thread.Sleep(200);
            }
            if (exInOtherThread != null)
            {
               // The stored exception is thrown on the calling thread; it is either one raised
               // inside SelectOneSort or the not-found exception it created.
               throw exInOtherThread;
            }
        }


        #endregion

        #region 解析商品属性
        /// <summary>
        /// 解析商品属性
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="proStr"></param>
        protected override void ParseProperty(Dictionary<string, string> dic, string proStr)
        {
            // Each li's inner text is split on the full-width colon if present, else the ASCII
            // one. The first entry for a key wins; a segment with no colon at all leaves a
            // one-element array and indexing [1] throws.
            System.Text.RegularExpressions.MatchCollection mc =
          System.Text.RegularExpressions.Regex.Matches(proStr, @"<li.*>(.+)</li>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // The pattern is used without Singleline, so '.' never crosses a newline and each
            // match stays within one line; on a line such as "<li>a</li><li>b</li>" the greedy
            // ".*" pushes the capture to "b".
            System.Text.RegularExpressions.Group g;
            string[] tmpstrs = null;
            foreach (System.Text.RegularExpressions.Match m in mc)
            {
                g = m.Groups[1];
                tmpstrs = null;
                if (g.Value.IndexOf("：") != -1)
                {
                    // Only the first two split parts are used, so a value with a further colon,
                    // such as "Key：10：30", keeps "10" and loses the rest.
                    tmpstrs = g.Value.Split(new char[] { '：' });
                }
                else
                {
                    tmpstrs = g.Value.Split(new char[] { ':' });
                }
                if (!dic.ContainsKey(tmpstrs[0]))
                {
                    // Only the value is HTML-decoded; the key is stored as split and is not
                    // trimmed.
                    dic.Add(tmpstrs[0], System.Web.HttpUtility.HtmlDecode(tmpstrs[1]));
                }
            }
            // Price is removed from the property set whatever the page listed.
            dic.Remove("价格");
        }
        #endregion

        /// <summary>
        /// 转向要采集某一页的内容
        /// </summary>
        /// <param name="pageNum"></param>
        protected override bool VtTransferPage(int pageNum)
        {
            //判断一个开发框架的子页面是否已经加载完成
            MyHtmlDocument doc = this.WB.GetMyDocumentByUrlSafe(this.CurOpe.FrameUrl);
            // Each list page has its own pager: some need a page number typed into an input and a
            // button clicked, others expose a page script function. The bool tells the caller
            // whether this content type supports paging here.
            if (this.CurContentType == ContentTypeEnum.PerformContent || this.CurContentType == ContentTypeEnum.BargainContent)
            {
                // Inside these two content types, the operation code picks which pager layout the
                // frame shows; the codes are compared exactly.
                if (this.CurDataOpeType.Code == "product_downloadshopsortinitial")
                {
                    string InputSelector = @"INPUT[id='J_PaginationInput']";
                    // The page number is typed as text into the pager's input, and the button
                    // click below is what performs the jump.
                    JOperate.InputValue(this.WB, this.CurOpe.FrameUrl, InputSelector, pageNum.ToString(), true);
                    string selector = @"SPAN[className='page-skip'] BUTTON";
                    JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, selector, null);
                }
                else if (this.CurDataOpeType.Code == "synch_question" || this.CurDataOpeType.Code == "product_downloadquestioninitial" || this.CurDataOpeType.Code == "product_downloadrecommendinitial")
                {
                    // These pages name their input and submit button with name attributes instead
                    // of ids.
                    string InputSelector = @"INPUT[name='pageNO']";
                    JOperate.InputValue(this.WB, this.CurOpe.FrameUrl, InputSelector, pageNum.ToString(), true);
                    string selector = @"INPUT[name='Submit22']";
                    JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, selector, null);
                }
                else
                {
                    // Every other operation code under these content types uses the id-based input
                    // and the view button.
                    string InputSelector = @"INPUT[id='pageNO']";
                    JOperate.InputValue(this.WB, this.CurOpe.FrameUrl, InputSelector, pageNum.ToString(), true);
                    string selector = @"INPUT[id='viewit']";
                    JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, selector, null);
                }
                return true;
            }
            else if (this.CurContentType == ContentTypeEnum.AdvertiseContent)
            {
                if (this.CurDataOpeType.Code == "history_productinitial")
                {
                    // For advertise content other than this operation code nothing is done, yet
                    // true is still returned.
                    JOperate.InvokeScriptSafe(this.WB, this.CurOpe.FrameUrl, "gotoPage", new object[] { pageNum });
                }
                return true;
            }
            else if (this.CurContentType == ContentTypeEnum.MyBargainContent)
            {
                // This page changes pages through a script function that gets the page number as
                // its only argument.
                JOperate.InvokeScriptSafe(this.WB, this.CurOpe.FrameUrl, "changePage", new object[] { pageNum });
                return true;
            }
            else if (this.CurContentType == ContentTypeEnum.RelatedProductContent)
            {
                // Related-product lists use the same id-based input and view button as the default
                // case above.
                string InputSelector = @"INPUT[id='pageNO']";
                JOperate.InputValue(this.WB, this.CurOpe.FrameUrl, InputSelector, pageNum.ToString(), true);
                string selector = @"INPUT[id='viewit']";
                JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, selector, null);
                return true;
            }
            else if (this.CurContentType == ContentTypeEnum.PromotionTemplateContent)
            {
                // This pager has no page-number input; it only moves to the next page, so pageNum
                // is not used.
                string selector = @"A:contains('下一页')";
                // The click is sent to a fixed template list URL and not to the current
                // operation's frame URL.
                JOperate.ClickHtmlElement(this.WB, "http://delivery.taobao.com/user/template_list.htm", selector, null);
                return true;
            }
            // Content types not listed here return false, which tells the caller that paging is
            // not handled.
            return false;
        }

        /// <summary>
        /// 转换 采集到的数据中某些类型的数据
        /// </summary>
        /// <param name="cus"></param>
        /// <param name="content"></param>
        /// <param name="afterTranValue"></param>
        /// <returns></returns>
        protected override bool VtTransGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            if (content.Code == "sp_csfs")
            {
                // Only surrounding whitespace is removed; the text is returned as is.
                string cslxstr = cus.GetString(content.Code).Trim();
                afterTranValue = cslxstr;
                return true;
            }
            else if (content.Code == "sp_url" && this.CurDataOpeType.Code == "product_downloadrecommendinitial")
            {
                // The scraped item number is trimmed and lowercased, then put into a fixed
                // edit-page URL; this applies only to the recommendation download operation.
                afterTranValue = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + cus.GetString(content.Code).Trim().ToLower() + "&auto=false";
                return true;
            }
            else if (content.Code == "sp_xjsj" && this.CurDataOpeType.Code != "product_downloadall")
            {
                // Relative remaining time such as "3天5时20分" is added to the current time: with now
                // at 10:00 on day D the result is 15:20 on day D+3. Any parse failure falls back
                // to the current time and is logged rather than thrown.
                string xjsjstr = cus.GetString(content.Code).Trim();
                // Any one of the day, hour or minute markers sends the text to the relative-time
                // parser; text with none of them is read as a date.
                if (xjsjstr.Contains("天") || xjsjstr.Contains("时") || xjsjstr.Contains("分"))
                {
                    Int32 day = 0;
                    Int32 hour = 0;
                    Int32 minute = 0;
                    try
                    {
                        DateTime tempTime = DateTime.Now;
                        if (xjsjstr.Contains("天"))
                        {
                            // The day count is the text before the day marker: in "3天5时20分" it is
                            // "3".
                            day = Convert.ToInt32((xjsjstr.Substring(0, xjsjstr.IndexOf("天"))));
                            tempTime = tempTime.AddDays(day);
                            if (xjsjstr.Contains("时"))
                            {
                                // The hour count lies between the day and hour markers: in
                                // "3天5时20分" it is "5".
                                hour = Convert.ToInt32((xjsjstr.Substring(xjsjstr.IndexOf("天") + 1, xjsjstr.IndexOf("时") - xjsjstr.IndexOf("天") - 1)));
                                tempTime = tempTime.AddHours(hour);
                            }
                            if (xjsjstr.Contains("分"))
                            {
                                if (xjsjstr.Contains("时"))
                                {
                                    // With an hour marker the minutes lie between the hour and
                                    // minute markers: in "3天5时20分" they are "20".
                                    minute = Convert.ToInt32((xjsjstr.Substring(xjsjstr.IndexOf("时") + 1, xjsjstr.IndexOf("分") - xjsjstr.IndexOf("时") - 1)));
                                    tempTime = tempTime.AddMinutes(minute);
                                }
                                else
                                {
                                    // Without an hour marker the minutes follow the day marker
                                    // directly: "2天30分" adds 2 days and 30 minutes.
                                    minute = Convert.ToInt32((xjsjstr.Substring(xjsjstr.IndexOf("天") + 1, xjsjstr.IndexOf("分") - xjsjstr.IndexOf("天") - 1)));
                                    tempTime = tempTime.AddMinutes(minute);
                                }
                            }
                        }
                        // Without the day marker the hour part starts at index 0, and with neither
                        // day nor hour the minute part does.
                        if (xjsjstr.Contains("天") == false)
                        {
                            if (xjsjstr.Contains("时"))
                            {
                                // "5时20分" adds 5 hours here, and the nested check below adds the
                                // 20 minutes.
                                hour = Convert.ToInt32((xjsjstr.Substring(0, xjsjstr.IndexOf("时"))));
                                tempTime = tempTime.AddHours(hour);
                                if (xjsjstr.Contains("分"))
                                {
                                    minute = Convert.ToInt32((xjsjstr.Substring(xjsjstr.IndexOf("时") + 1, xjsjstr.IndexOf("分") - xjsjstr.IndexOf("时") - 1)));
                                    tempTime = tempTime.AddMinutes(minute);

                                }
                            }
                            if (xjsjstr.Contains("天") == false && xjsjstr.Contains("时") == false)
                            {
                                if (xjsjstr.Contains("分"))
                                {
                                    // "45分" adds only 45 minutes to the current time.
                                    minute = Convert.ToInt32((xjsjstr.Substring(0, xjsjstr.IndexOf("分"))));
                                    tempTime = tempTime.AddMinutes(minute);
                                }

                            }
                        }
                        // The result is formatted as text and not returned as a DateTime, for
                        // example "2000-01-04 15:20:00".
                        afterTranValue = tempTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch (Exception ex)
                    {
                        afterTranValue = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        ExceptionLog.WriteLog(ex, "淘宝下架时间字符截取错误！" + xjsjstr);
                    }

                }
                else
                {
                    // Text without relative units is treated as an absolute date and only the date
                    // part is kept.
                    afterTranValue = DataConvert.ToDateTime(xjsjstr).ToShortDateString();
                }
                return true;
            }
            else if (content.Code == "sp_yfmb")
            {
                string yfmbstr = cus.GetString(content.Code).Trim();
                // Shipping templates are matched per shop by key; an unknown template becomes 0.
                Entity shipTemplate = new Entity("sys_shopShip").GetFirstByWhere(string.Format("keys = '{0}' and shopId = {1}", yfmbstr.Replace("'", "''"), this.ShopId));
                if (shipTemplate != null)
                {
                    // The matched template's id is returned as an int.
                    afterTranValue = Convert.ToInt32(shipTemplate["id"]);
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_xssx" || content.Code == "ls_xssx")
            {
                // Line breaks are removed before the text goes to TransZD_XSSX, so its pattern
                // works on one continuous line.
                string priceStr = cus.GetString(content.Code).Trim().Replace("\r\n", string.Empty);

                // Sale properties depend on a category; before the category has been converted the
                // raw text is passed through and nothing is stored.
                if (this.CurStep.TmpData["sysSortId"] == null)
                {
                    afterTranValue = priceStr;
                    return true;
                }

                int sysSortId = CurStep.TmpData.GetInt("sysSortId");

                // Rows are written to sp_property and sp_sellProperty as a side effect; the
                // returned value stays the cleaned raw text.
                TransZD_XSSX(this.CurStep.TmpData, priceStr, sysSortId);

                afterTranValue = priceStr;
                return true;
            }
            else if (content.Code == "zd_ywfp" || content.Code == "ls_ywfp")
            {
                string ywfpstr = cus.GetString(content.Code).Trim();
                // The item name is looked up under a fixed enum type for the shop's platform. On a
                // match the value is a string; otherwise it is the int 0.
                Entity enumItem = new Entity("sys_sysEnumItem").GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'", "ywfp", ywfpstr.Replace("'", "''"), this.Shop.GetInt("sysId")));
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_ywbx" || content.Code == "ls_ywbx")
            {
                string ywbxstr = cus.GetString(content.Code).Trim();
                // This is the same lookup as above under another enum type code, with the same
                // string-or-0 result.
                Entity enumItem = new Entity("sys_sysEnumItem").GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'", "ywbx", ywbxstr.Replace("'", "''"), this.Shop.GetInt("sysId")));
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_csfs" || content.Code == "ls_csfs")
            {
                string cslxstr = cus.GetString(content.Code).Trim();
                // The scraped value "1" maps to the fixed-price name and every other value to
                // auction before the enum lookup.
                if (cslxstr == "1")
                {
                    cslxstr = "一口价";
                }
                else
                {
                    cslxstr = "拍卖";
                }
                // cslxstr is one of two fixed names at this point, so it is put into the SQL
                // without escaping.
                Entity enumItem = new Entity("sys_sysEnumItem").GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'", "cslx", cslxstr, this.Shop.GetInt("sysId")));
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    afterTranValue = 0;
                }
                return true;
            }
            else if (content.Code == "zd_xjcd" || content.Code == "ls_xjcd")
            {
                string xjcdstr = cus.GetString(content.Code).Trim();
                // This is the same enum lookup under the xjcd type code; only the fallback value
                // differs.
                Entity enumItem = new Entity("sys_sysEnumItem").GetFirstByWhere(string.Format("enumTypeCode = '{0}' and enumItemName = '{1}' and sysid = '{2}'", "xjcd", xjcdstr.Replace("'", "''"), this.Shop.GetInt("sysId")));
                if (enumItem != null)
                {
                    afterTranValue = enumItem.GetString("value");
                }
                else
                {
                    // An unmatched value here defaults to 8, unlike the other enum lookups which
                    // default to 0.
                    afterTranValue = 8;
                }
                return true;
            }
            else if (content.Code == "zd_spjg" || content.Code == "ls_djjg")
            {
                string spjgstr = cus.GetString(content.Code).Trim();
                // A price range such as "10.00-20.00" keeps its lower bound, "10.00".
                if (spjgstr.Contains("-"))
                {
                    afterTranValue = spjgstr.Split('-')[0];
                }
                else
                {
                    afterTranValue = spjgstr;
                }
                return true;
            }
            else if (content.Code == "zd_splm" || content.Code == "ls_splm")
            {
                String proSort = cus.GetString(content.Code).Trim();
                // 0 is returned and stored when no category row matches the key.
                int sysSortId = 0;
                // The category key lookup is limited to this platform and non-deleted rows; the
                // id, or 0 when unknown, is also stored in step data for the sale-property
                // conversion that reads sysSortId.
                Entity sysSort = new Entity("sys_sysSort").GetFirstByWhere("sysid=" + (int)SysInfo + " and keys='" + proSort.Replace("'", "''") + "' and del=0");
                if (sysSort != null)
                {
                    sysSortId = sysSort.GetInt("id");
                }
                // Because 0 is stored as well, a later sale-property conversion sees a non-null
                // sysSortId and runs with category 0 instead of passing the raw text through.
                this.CurStep.TmpData["sysSortId"] = sysSortId;
                afterTranValue = sysSortId;
                return true;
            }
            else if (content.Code == "dd_khnc")
            {
                string khnc = cus.GetString(content.Code).Trim().ToLower();
                // The buyer nickname also fills the order's IM account and account type fields.
                SaveToTableField("bill_order", "buyerIMAccount", khnc);
                // The IM type is always saved as 2 for this platform's buyers; the meaning of 2 is
                // defined outside this class.
                SaveToTableField("bill_order", "buyerIMType", 2);
                SaveToTableField("bill_order", "payAcountType", (int)AcountTypeEnum.AliPayScribble);
                afterTranValue = khnc;
                return true;
            }
            else if (content.Code == "dd_ssk")
            {
                decimal ssdj = 0;
                string ssk = cus.GetString(content.Code).Trim().ToLower();
                // An unparseable amount is stored as 0 instead of failing the row.
                try
                {
                    // Convert.ToDecimal uses the current culture, so the decimal separator must
                    // match the machine's settings; a failure leaves ssdj at 0.
                    ssdj = Convert.ToDecimal(ssk);
                }
                catch
                { }
                afterTranValue = ssdj;
                return true;

            }
            else if (content.Code == "dd_spyf")
            {
                string freightText = cus.GetString(content.Code).Trim().ToLower();
                //截取数字
                System.Text.RegularExpressions.Match result = System.Text.RegularExpressions.Regex.Match(freightText, @"-{0,1}\d+(.*\d{1,2})*");
                afterTranValue = result.Success ? result.Value : "0.00";
                return true;
            }
            else if (content.Code == "dd_pjzt")
            {
                string pjzt = cus.GetString(content.Code).Trim().ToLower();
                // The checks run in order: text containing both phrases counts as Both, and only
                // text that equals "评价" exactly counts as Seller.
                if (pjzt.Contains("双方已评"))
                {
                    afterTranValue = (int)AppraiseStatusEnum.Both;
                }
                else if (pjzt.Contains("我已评价"))
                {
                    afterTranValue = (int)AppraiseStatusEnum.Buyer;
                }
                else if (pjzt == "评价")
                {
                    afterTranValue = (int)AppraiseStatusEnum.Seller;
                }
                else
                {
                    afterTranValue = (int)AppraiseStatusEnum.Unknow;
                }

                return true;
            }
            else if (content.Code == "dd_ydfs")
            {
                string dzstr = cus.GetString(content.Code).Trim();
                // The text must match a case exactly after trimming; unknown text falls to NoShip,
                // the same value as the explicit no-logistics case.
                switch (dzstr)
                {
                    case "无需物流":
                        afterTranValue = (int)BuyerShipStatusEnum.NoShip;
                        break;
                    case "卖家包邮":
                        afterTranValue = (int)BuyerShipStatusEnum.FORFEITDELIVERY;
                        break;
                    case "平邮":
                        afterTranValue = (int)BuyerShipStatusEnum.PostOffice;
                        break;
                    case "快递":
                        afterTranValue = (int)BuyerShipStatusEnum.ExpressMail;
                        break;
                    case "EMS":
                        afterTranValue = (int)BuyerShipStatusEnum.EMS;
                        break;
                    default:
                        afterTranValue = (int)BuyerShipStatusEnum.NoShip;
                        break;
                }
                return true;
            }
            else if (content.Code == "dd_hwzt")
            {
                string hwztstr = cus.GetString(content.Code).Trim().ToLower();
                // Only these two exact texts are mapped to 0 and 2; any other text, including
                // empty text, gives 1.
                if (hwztstr == "买家未收到货")
                {
                    afterTranValue = 0;
                }
                else if (hwztstr == "买家已退货")
                {
                    //卖家退款中或卖家退款已关闭
                    afterTranValue = 2;
                }
                else
                {
                    afterTranValue = 1;
                }
                return true;
            }
            else if (content.Code == "dd_ddbwbj")
            {
                string ddbwbjstr = cus.GetString(content.Code).Trim().ToLower();
                int remarkFlag = 0;
                // TryParse sets remarkFlag to 0 when it fails, so a non-numeric flag is stored as
                // 0.
                int.TryParse(ddbwbjstr, out remarkFlag);
                afterTranValue = remarkFlag;
                return true;
            }
            else if (content.Code == "dd_spzt")
            {
                string ddspstr = cus.GetString(content.Code).Trim().ToLower();

                // With the dash, the product state is derived from the saved order's state, found
                // by the order key; -1 when that order is not saved yet.
                if (ddspstr == "-")//新买家没有完整订单时只有商品状态 而无订单状态 这里存的是“-” 需要特殊处理
                {
                    Entity savedOrder = new Entity("bill_order").GetFirstByWhere("orderCode='" + (cus.GetString("dd_gjz") ?? "").Replace("'", "''") + "'");
                    if (savedOrder != null)
                    {
                        // The saved order's state string is parsed into the order-state enum and
                        // converted by the shared converter.
                        afterTranValue = (int)StatusConverter.OrderStateConvertToProductState((OrderStatusEnum)Enum.Parse(typeof(OrderStatusEnum), savedOrder.GetString("state")));
                    }
                    else
                    {
                        afterTranValue = -1;
                    }
                }
                else if (ddspstr == "退款中")
                {
                    //卖家退款中或卖家退款已关闭
                    afterTranValue = 6;
                }
                else if (ddspstr == "已确认收货")
                {
                    afterTranValue = 5;
                }
                else if (ddspstr == "已取消")
                {
                    // The mapping matches VtTransGatherOrderProductStatus except that "退款成功" is
                    // not listed here and falls to the default 8.
                    afterTranValue = 8;
                }
                else if (ddspstr == "未发货")
                {
                    afterTranValue = 1;
                }
                else if (ddspstr == "未确认收货")
                {
                    afterTranValue = 4;
                }
                else if (ddspstr == "未付款")
                {
                    afterTranValue = 0;
                }
                else
                {
                    afterTranValue = 8;
                }
                return true;
            }
            else if (content.Code == "dd_spyh")
            {
                string ddyh = cus.GetString(content.Code).Trim();
                string patte = @"-{0,1}\d+(.*\d{1,2})*";
                System.Text.RegularExpressions.Match result = System.Text.RegularExpressions.Regex.Match(ddyh, patte);
                // The discount is stored negated, so a discount of "5.00" becomes -5.00; when
                // quantity and unit price are numeric the line total is quantity × price plus that
                // value, for example 2 × 30 - 5 = 55.
                afterTranValue = -Convert.ToDecimal(result.Success ? result.Value : "0.00");
                // Both quantity and unit price must contain a number before the line total is
                // computed and saved.
                if (System.Text.RegularExpressions.Regex.IsMatch(cus.GetString("dd_ddsl"), patte) &&
                    System.Text.RegularExpressions.Regex.IsMatch(cus.GetString("dd_ddspdj"), patte))
                {
                    // afterTranValue is a boxed decimal at this point, so Convert.ToDecimal
                    // unboxes it and the discount is added as a negative number.
                    decimal totalPrice = Convert.ToDecimal(cus.GetString("dd_ddsl")) * Convert.ToDecimal(cus.GetString("dd_ddspdj")) + Convert.ToDecimal(afterTranValue);
                    SaveToTableField("bill_orderProduct", "totalPrice", totalPrice);
                }
                return true;
            }
            else if (content.Code == "dd_jddz")
            {
                // The address parser writes the receiver fields itself; its string result is used
                // only when it did not set afterTranValue.
                string handleStr = TransSHRDZ(cus, content, out afterTranValue);
                if (afterTranValue == null)
                {
                    afterTranValue = handleStr;
                }
                return true;
            }
            else if (content.Code == "dd_spsx")
            {
                string ddspsx = cus.GetString(content.Code).Trim();
                if (!String.IsNullOrEmpty(ddspsx))
                {
                    // The edit-link label and line breaks are removed, so only the property text
                    // itself is kept.
                    afterTranValue = ddspsx.Replace("修改订单属性", "").Replace("\r\n", String.Empty);
                }
                else
                {
                    afterTranValue = "";
                }
                return true;
            }
            else if (content.Code == "dd_tkssfth")
            {
                string isTuiHuo = cus.GetString(content.Code).Trim();
                if (isTuiHuo.Contains("是"))
                {
                    // Any text containing this character counts as true; every other text,
                    // including empty text, counts as false.
                    afterTranValue = true;
                }
                else
                {
                    afterTranValue = false;
                }
                return true;
            }
            else if (content.Code == "dzk_dh")
            {
                // The text is not trimmed here, unlike most branches.
                string dzk_dh = cus.GetString(content.Code);
                if(!String.IsNullOrEmpty(dzk_dh))
                {
                    // Vertical bars in the phone text become dashes.
                    afterTranValue = dzk_dh.Replace('|','-');
                }
                else
                {
                    afterTranValue = null;
                }
                return true;
            }
            else if (content.Code == "ts_tsjssj")
            {
                string isTuiHuo = cus.GetString(content.Code).Trim();
                // An unfinished complaint has no end time and is stored as null.
                if (isTuiHuo.Trim().Contains("未结束"))
                {
                    afterTranValue = null;
                }
                else
                {
                    // Convert.ToDateTime reads the text with the current culture.
                    afterTranValue = Convert.ToDateTime(isTuiHuo);
                }
                return true;
            }
            else if (content.Code == "ts_clzt")
            {
                string clzt = cus.GetString(content.Code).Trim();
                string sql = null;
                afterTranValue = 0;
                // Enum names are matched as substrings of the scraped text in row order, so the
                // first row whose name occurs wins; no match leaves 0.
                sql = "select value,enumItemName from sys_sysEnumItem where sysid=1 and enumTypeCode='tszt'";
                System.Data.DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt != null)
                {
                    // The rows keep the order returned by the query, so when one enum name is a
                    // substring of another, whichever row comes first wins.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (clzt.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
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
                string sql = null;
                afterTranValue = 0;
                string tslx = cus.GetString(content.Code).Trim();
                // Complaint types use the same substring match as the processing state above, over
                // their own enum type.
                sql = "select value,enumItemName from sys_sysEnumItem where sysid=1 and enumTypeCode='tslx'";
                System.Data.DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (tslx.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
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
                string sql = null;
                afterTranValue = 0;
                string mjtslx = cus.GetString(content.Code).Trim();
                // The buyer complaint type uses the same first-substring-match rule, again over
                // platform row 1's items.
                sql = "select value,enumItemName from sys_sysEnumItem where sysid=1 and enumTypeCode='mjtslx'";
                System.Data.DataTable dt = DbUtil.FindDtBySql(sql);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (mjtslx.Trim().Contains(dt.Rows[i]["enumItemName"].ToString().Trim()))
                        {
                            afterTranValue = Convert.ToInt32(dt.Rows[i]["value"]);
                            break;
                        }
                    }
                }

                return true;
            }
            // Codes not handled above are left to the base conversion, which also assigns
            // afterTranValue.
            return base.VtTransGatherValue(cus, content, out afterTranValue);
        }

        /// <summary>
        /// Splits the full-width-comma separated receiver text: name, mobile, phone, address, ...
        /// zip last. It writes receiver fields directly and returns the street part. Fewer than
        /// four comma parts skip both address layouts.
        /// </summary>
        private string TransSHRDZ(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            // null tells the caller to use the returned string; the district branches set this to
            // the street text when a district is recognised.
            afterTranValue = null;
            var srd = cus.GetString(content.Code).Trim();
            // The split uses the full-width comma, so for "N，M，P，Prov City Dist Street，Z" ssh has
            // 5 parts and the fourth holds the space-separated address.
            string[] ssh = srd.Split('，');

            //判断最里面的门牌号
            string result = "";
            string sql = null;
            string[] splitStr = null;
            // When there are at most three parts, splitStr is empty and the irregular-layout
            // branch below is taken.
            splitStr = ssh.Length > 3 ? ssh[3].ToString().Trim().Split(' ') : new string[0];

            //有些订单中采集的收货人地址不是按指定的格式来分割的
            if (splitStr.Length >= 3)
            {
                //数组中第四个表示地址信息，以后的几个表示其它信息例如邮编什么的
                SaveToTableField("bill_order", "receiverName", ssh[0]);
                SaveToTableField("bill_order", "receiverMobile", ssh[1]);
                SaveToTableField("bill_order", "receiverPhone", ssh[2]);
                SaveToTableField("bill_order", "receiverZip", ssh[ssh.Length - 1]);

                // Joins every part between the phone and the zip back into one address, so commas
                // inside the address survive.
                string[] addressParts = new string[ssh.Length - 4];
                Array.Copy(ssh, 3, addressParts, 0, addressParts.Length);
                string addressText = string.Join("，", addressParts);
                string[] addressWords = addressText.Trim().Split(' ');

                // First tries words 1 and 2 as city and district under their parent; on failure
                // tries words 0 and 1 one level up, with the street starting one word earlier.
                if (addressWords.Length > 3)//标准地址 第一个为省 第二个为市 第三个为区
                {
                    string[] districtID = new string[3];
                    // The first three words are kept for the district text saved on success, for
                    // example "Prov City Dist".
                    Array.Copy(addressWords, districtID, 3);
                    //去掉地址中的一些符号
                	addressWords[1].Trim().TrimEnd(new char[] { ')', '*', '(','市' }).Replace("'", "''");
                    string district = addressWords[2];
                    string parent = addressWords[1];
                    // The third word is looked up as a district under the second word as parent; a
                    // positive id is taken as a match.
                    sql = " select top (1) id from sys_sysDistrict where district = \r\n                                  '" + district.Replace("'", "''") + "' and parent = '" + parent.Replace("'", "''") + "' and sysid =1";
                    int districtIDCore = DbUtil.GetIntBySql(sql);
                    if (districtIDCore > 0)
                    {
                        result = "";
                        // The street is every word from index 3 on, joined by single spaces, so
                        // "Prov City Dist Road No" gives "Road No".
                        for (int i = 3; i < addressWords.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(result))
                            {
                                result = result + " " + addressWords[i];
                            }
                            else
                            {
                                result = addressWords[i];
                            }
                        }
                        SaveToTableField("bill_order", "receiverStreetAddress", result);
                        SaveToTableField("bill_order", "receiverDistrictID", districtIDCore);
                        SaveToTableField("bill_order", "receiverDistrict", string.Join(" ", districtID));
                        afterTranValue = result;
                        return result;
                    }
                    // The second try shifts one level up: the second word as district under the
                    // first as parent, for addresses that name no third level.
                    district = addressWords[1];
                    parent = addressWords[0];
                    sql = "select top (1) id from sys_sysDistrict where district = \r\n                        '" + district.Replace("'", "''") + "' and parent = '" + parent.Replace("'", "''") + "' and sysid =1";

                    districtIDCore = DbUtil.GetIntBySql(sql);
                    if (districtIDCore > 0)
                    {
                        result = "";
                        // The street starts at word 2 here, so "City Dist Road No" gives "Dist
                        // Road No" when "Dist" did not match in the first try but "City" did.
                        for (int i = 2; i < addressWords.Length; i++)
                        {
                            if (!String.IsNullOrEmpty(result))
                            {
                                result = result + " " + addressWords[i];
                            }
                            else
                            {
                                result = addressWords[i];
                            }
                        }
                        SaveToTableField("bill_order", "receiverStreetAddress", result);
                        SaveToTableField("bill_order", "receiverDistrictID", districtIDCore);
                        // Only the two matched words form the district text in this case.
                        SaveToTableField("bill_order", "receiverDistrict", parent + " " + district);
                        afterTranValue = result;
                        return result;

                    }
                }

                // Unrecognised districts keep only the last word as street, district id 0.
                result = addressWords[addressWords.Length - 1];
                SaveToTableField("bill_order", "receiverStreetAddress", result);
                SaveToTableField("bill_order", "receiverDistrictID", 0);
                // Besides the street and district id, this fallback also sets the account type
                // field on the order.
                SaveToTableField("bill_order", "payAcountType", (int)AcountTypeEnum.CreditScribble);
            }
            else
            {
                // This branch handles parts that do not hold a space-separated address at index 3.
                sql = "SELECT id, district FROM sys_sysDistrict WHERE (sysId = 1) AND (parentId = 0) AND (del = 0)";
                DbUtil.FindDtBySql(sql);
                int parentId = 0;
                string province = null;
                String[] districtSplit = null;
                // For irregular layouts the first part containing a space is taken as the address
                // start; the two parts before it are mobile and phone and everything earlier is
                // joined as the name.
                if (ssh.Length > 3)
                {
                    int index;
                    // The scan starts at index 2 and stops at the first part with at least two
                    // space-separated words, which is taken as the start of the address.
                    for (index = 2; index < ssh.Length; index++)
                    {
                        districtSplit = ssh[index].Trim().Split(' ');
                        if (districtSplit.Length >= 2)
                        {
                            parentId = index;
                            break;
                        }
                    }
                    // For "N，X，M，P，Prov City Dist Road，Z" the address starts at index 4, so
                    // indexes 0 and 1 form the name, 2 is the mobile and 3 is the phone.
                    for (int i = 0; i < parentId - 2; i++)
                    {
                        if (String.IsNullOrEmpty(province))
                        {
                            province = ssh[i];
                        }
                        else
                        {
                            // Name parts are rejoined with an ASCII comma, not the full-width one
                            // used to split them.
                            province = province + "," + ssh[i].ToString();
                        }
                    }
                    SaveToTableField("bill_order", "receiverName", province);
                    SaveToTableField("bill_order", "receiverMobile", ssh[parentId - 2]);
                    SaveToTableField("bill_order", "receiverPhone", ssh[parentId - 1]);
                    SaveToTableField("bill_order", "receiverZip", ssh[ssh.Length - 1]);
                    // The address runs from its start index up to the part before the zip: 6 - 4 -
                    // 1 = 1 part in the example above.
                    string[] addressParts = new string[ssh.Length - parentId - 1];
                    Array.Copy(ssh, parentId, addressParts, 0, addressParts.Length);
                    string addressText = string.Join("，", addressParts);
                    string[] addressWords = addressText.Trim().Split(' ');
                    // From here the district matching repeats the regular branch: the third word
                    // under the second, then the second under the first.
                    if (addressWords.Length > 3)
                    {
                        string[] districtid = new string[3];
                        Array.Copy(addressWords, districtid, 3);
                        //去掉地址中的一些符号
                        addressWords[1].Trim().TrimEnd(new char[] { ')', '*', '(', '市' }).Replace("'", "''");
                        string district = addressWords[2];
                        string parent = addressWords[1];
                        sql = "select top (1) id from sys_sysDistrict where district = '" + district.Replace("'", "''") + "' and parent = '" + parent.Replace("'", "''") + "' and sysid =1";
                        int districtIDCore = DbUtil.GetIntBySql(sql);
                        if (districtIDCore > 0)
                        {
                            result = "";
                            for (int i = 3; i < addressWords.Length; i++)
                            {
                                if (!String.IsNullOrEmpty(result))
                                {
                                    result = result + " " + addressWords[i];
                                }
                                else
                                {
                                    result = addressWords[i];
                                }
                            }
                            SaveToTableField("bill_order", "receiverDistrict", string.Join(" ", districtid));
                            SaveToTableField("bill_order", "receiverStreetAddress", result);
                            SaveToTableField("bill_order", "receiverDistrictID", districtIDCore);
                            afterTranValue = result;
                            return result;
                        }
                        district = addressWords[1];
                        parent = addressWords[0];
                        sql = "select top (1) id from sys_sysDistrict where district = '" + district.Replace("'", "''") + "' and parent = '" + parent.Replace("'", "''") + "' and sysid =1 ";

                        districtIDCore = DbUtil.GetIntBySql(sql);
                        if (districtIDCore > 0)
                        {
                            result = "";
                            // After matching the higher level the street starts at word 2.
                            for (int i = 2; i < addressWords.Length; i++)
                            {
                                if (!String.IsNullOrEmpty(result))
                                {
                                    result = result + " " + addressWords[i];
                                }
                                else
                                {
                                    result = addressWords[i];
                                }
                            }
                            SaveToTableField("bill_order", "receiverDistrict", parent + " " + district);
                            SaveToTableField("bill_order", "receiverStreetAddress", result);
                            SaveToTableField("bill_order", "receiverDistrictID", districtIDCore);

                            afterTranValue = result;
                            return result;

                        }
                    }
                    // With no district matched, only the last address word is kept and the
                    // district id is 0, as in the regular branch.
                    result = addressWords[addressWords.Length - 1];
                    SaveToTableField("bill_order", "receiverStreetAddress", result);
                    SaveToTableField("bill_order", "receiverDistrictID", 0);
                    SaveToTableField("bill_order", "payAcountType", (int)AcountTypeEnum.CreditScribble);
                }
            }
            // Orders needing no receiver overwrite whatever the branches above stored.
            if (ssh.Length >= 1 && ssh[0].Contains("不需收货人"))
            {
                // The street text becomes the whole original text without the marker and without
                // full-width commas.
                result = srd.Replace("不需收货人", "").Replace("，", "");
                SaveToTableField("bill_order", "receiverName", ssh[0]);
                SaveToTableField("bill_order", "receiverStreetAddress", result);
                SaveToTableField("bill_order", "receiverZip", "");
                SaveToTableField("bill_order", "receiverDistrictID", 0);
                SaveToTableField("bill_order", "payAcountType", (int)AcountTypeEnum.CreditScribble);
            }

            // When no branch sets result, the empty string is returned and the caller stores it.
            return result;
        }

        /// <summary>
        /// 转换销售属性
        /// </summary>
        /// <param name="cus"></param>
        /// <param name="gatherValue"></param>
        /// <param name="sortId"></param>
        private void TransZD_XSSX(EntityCustom cus, string gatherValue, int sortId)
        {
            // Each match gives a key list ";pid:vid;..." with its price and stock. Every known
            // value is added once per product to sp_property, and one sp_sellProperty row is
            // inserted per match with "propertyId:valueId:name" entries joined by "|".
            if (string.IsNullOrEmpty(gatherValue))
            {
                // An empty string returns without inserting anything.
                return;
            }

            // The pattern expects a quoted key starting with ';', then an object whose price and
            // stock are quoted strings written with a space on each side of the colon; entries
            // written any other way are skipped.
            System.Text.RegularExpressions.MatchCollection mcs =
                System.Text.RegularExpressions.Regex.Matches(gatherValue,
                @"\""(;.*?)\"":[^{]*?\{[^}]*?""price"" : ""([^\""]*)"",[^}]*?""stock"" : \""([^\""]*)\""\s*\},?\s*",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // names only lives for this call, so it prevents repeats across the combinations of
            // one scraped text, not across separate gathers.
            List<string> names = new List<string>();
            foreach (System.Text.RegularExpressions.Match m in mcs)
            {
                //属性与属性值  同一属性值可能对应多个属性
                string proValues = m.Groups[1].Value;
                string vStrsR = string.Empty;
                Entity tempEnt = null;
                //开始将多个属性(属性值)保存到数据库中
                foreach (string v in proValues.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    //判断该属性name,value是否已经创建 当前多个名称相同的属性将采用逗号隔开的方式存放
                    Entity proValueEntity = new Entity("sys_sysPropertyValue").GetFirstByWhere("del=0 and value='" + v.Replace("'", "''") + "' and sortId=" + sortId);
                    if (proValueEntity != null)
                    {
                        // names stops the same value being inserted again for later combinations
                        // of this product.
                        if (!names.Contains(v))
                        {
                            //创建当前商品属性(值 可多个)
                            tempEnt = new Entity("sp_property").GetFirstByWhere(string.Format("propertyId={0} and itemId={1} and value='{2}'", proValueEntity["propertyId"], this.CurStep.TmpData["productId"], v.Replace("'", "''")));
                            if (tempEnt == null)
                            {
                                tempEnt = new Entity("sp_property");
                                tempEnt.SetValue("propertyId", proValueEntity["propertyId"]);
                                // The platform id is parsed from the shop's remark field, so that
                                // field must hold an integer or int.Parse throws.
                                tempEnt.SetValue("sysId", int.Parse(this.Shop.GetString("remark")));
                                tempEnt.SetValue("value", proValueEntity["value"]);
                                tempEnt.SetValue("name", proValueEntity["name"]);
                                tempEnt.SetValue("itemId", this.CurStep.TmpData["productId"]);
                                tempEnt.Insert();
                            }
                            names.Add(v);
                        }
                        //是属性name,value属性值id
                        if (vStrsR == String.Empty)
                            vStrsR = proValueEntity.GetString("propertyId") + ":" + proValueEntity.GetString("id") + ":" + proValueEntity.GetString("name").Trim();
                        else
                            vStrsR = vStrsR + "|" + proValueEntity.GetString("propertyId") + ":" + proValueEntity.GetString("id") + ":" + proValueEntity.GetString("name").Trim();
                    }
                }
                //采集到的属性销售价
                string gatherSellPrice = m.Groups[2].Value;
                //采集到的属性库存
                string gatherStock = m.Groups[3].Value;
                //创建销售属性
                Entity sproductEntity = new Entity("sp_sellProperty");
                // productId must already be in the step data, because both tables key their rows
                // on it.
                sproductEntity["itemId"] = this.CurStep.TmpData["productId"];
                sproductEntity["sysId"] = int.Parse(this.Shop.GetString("remark"));
                // When none of the segments is known, sellProInfos is empty but the row is still
                // inserted with the scraped price and stock.
                sproductEntity["sellProInfos"] = vStrsR;
                sproductEntity["price"] = gatherSellPrice;
                sproductEntity["nums"] = gatherStock;
                sproductEntity["code"] = "";
                sproductEntity.Insert();
            }
        }

        /// <summary>
        /// Maps the order status text to an order state code by substring tests; the order of the
        /// checks decides overlaps.
        /// </summary>
        protected override int VtTransGatherOrderState(EntityCustom cus, OperateContent content)
        {
            string str = cus.GetString(content.Code).Trim();
            // Checks run in order, so text holding several phrases takes the first match; unknown
            // text is logged and returns -1.
            if (str.IndexOf("宝贝已买下，等待付款") >= 0)
            {
                return 0;
            }
            if (str.IndexOf("未创建支付宝交易") >= 0 || str.IndexOf("支付宝付款未成功") >= 0)
            {
                return 0;
            }
            if (str.IndexOf("买家已付款") >= 0)
            {
                return 1;
            }
            if (str.IndexOf("卖家已发货") >= 0)
            {
                return 2;
            }
            // The closed check runs before the success check, so text containing both phrases
            // gives 4.
            if (str.IndexOf("交易关闭") >= 0)
            {
                return 4;
            }
            if (str.IndexOf("交易成功") >= 0)
            {
                return 3;
            }
            ExceptionLog.WriteLog("从平台" + this.SysInfo.ToString() + "中采集到未明确定义转换规则的订单状态：" + str);
            return -1;
        }

        /// <summary>
        /// Maps the product line's status text by exact comparison after trimming and lowercasing;
        /// unknown text gives 8.
        /// </summary>
        protected override int VtTransGatherOrderProductStatus(EntityCustom cus, OperateContent content)
        {
            string statusText = cus.GetString(content.Code).Trim().ToLower();
            int result = 0;
            if (statusText == "-")//新买家没有完整订单时只有商品状态 而无订单状态 这里存的是“-” 需要特殊处理
            {
                // As in the dd_spzt branch, the dash case takes its value from the order saved
                // under the scraped order key, and gives -1 when that order is missing.
                Entity savedOrder = new Entity("bill_order").GetFirstByWhere("orderCode='" + (cus.GetString("dd_gjz") ?? "").Replace("'", "''") + "'");
                if (savedOrder != null)
                {
                    result = (int)StatusConverter.OrderStateConvertToProductState((OrderStatusEnum)Enum.Parse(typeof(OrderStatusEnum), savedOrder.GetString("state")));
                }
                else
                {
                    result = -1;
                }
            }
            else if (statusText == "退款中")
            {
                //卖家退款中或卖家退款已关闭
                result = 6;
            }
            else if (statusText == "已确认收货")
            {
                result = 5;
            }
            else if (statusText == "已取消")
            {
                result = 8;
            }
            else if (statusText == "未发货")
            {
                result = 1;
            }
            else if (statusText == "未确认收货")
            {
                result = 4;
            }
            else if (statusText == "未付款")
            {
                result = 0;
            }
            else if (statusText == "退款成功")
            {
                result = 7;
            }
            else
            {
                result = 8;
            }
            return result;
        }

        /// <summary>
        /// Four fixed texts are mapped to 0 to 3; any other text is read as a number.
        /// </summary>
        protected override int VtTransGatherOrderShipType(EntityCustom cus, OperateContent content)
        {
            string str = cus.GetString(content.Code).Trim();
            if (str == "自己联系")
            {
                return 0;
            }
            else if (str == "在线下单")
            {
                return 2;
            }
            else if (str == "无需物流")
            {
                return 1;
            }
            else if (str == "限时物流")
            {
                return 3;
            }

            // Numeric text passes through as is; values outside 1 to 2, or non-numbers, are logged
            // but still returned.
            int result = DataConvert.ToInt(str);
            // For example "5" is logged as an undefined type and 5 is still returned; "1" and "2"
            // pass without a log entry.
            if (!DataDetect.IsInt(str) || result <= 0 || result >= 3)
            {
                ExceptionLog.WriteLog("从平台" + this.SysInfo.ToString() + "中采集到未明确定义转换规则的订单物流类型：" + str);
            }
            return DataConvert.ToInt(str);
        }

        /// <summary>
        /// Maps refund text to a refund state code; the first test that matches wins, and unmatched
        /// text gives -1.
        /// </summary>
        protected override int VtTransGatherOrderRefundState(EntityCustom cus, OperateContent content)
        {
            string str = cus.GetString(content.Code).Trim();
            // These checks need the phrase after position 0; a text starting with it is not
            // matched here.
            if (str.IndexOf("等待卖家确认中") > 0)
            {
                return 0;
            }
            else if (str.IndexOf("拒绝") >= 0 || str.IndexOf("不同意") >= 0)
            {
                return 1;
            }
            else if (str.IndexOf("等待买家退货") > 0)
            {
                return 2;
            }
            else if (str.IndexOf("等待卖家确认收货") > 0)
            {
                return 3;
            }
            // Success must be the whole text, while cancellation only needs to appear anywhere in
            // it.
            if (str == "退款成功")
            {
                return 4;
            }
            if (str.IndexOf("取消") >= 0)
            {
                return 5;
            }
            if (str.IndexOf("退款信息已改变") >= 0)
            {
                return 6;
            }
            return -1;
        }

        /// <summary>
        /// Any text that contains the appraise word means an appraisal is needed; everything else,
        /// including empty text, returns false.
        /// </summary>
        protected override bool VtTransGatherOrderNeedAppraise(EntityCustom cus, OperateContent content)
        {
            string str = cus.GetString(content.Code).Trim();
            if (str.IndexOf("评价") >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves the scraped product link to a stored item id and saves it on the order product
        /// row.
        /// </summary>
        protected override string TransGatherOrderPrd(EntityCustom cus, OperateContent content)
        {
            string productOnlineKey = cus.GetString(content.Code).Trim().ToLower();
            // Strips query parameters after the first "&" so the key matches the stored online
            // key; no matching item saves product id 0.
            int indx = productOnlineKey.ToString().IndexOf("&");
            // indx > 0 keeps a text that starts with "&" whole; "123&x=1" becomes "123".
            if (indx > 0)
            {
                productOnlineKey = productOnlineKey.Remove(indx);
            }
            productOnlineKey = productOnlineKey.Replace("'", "''");

            //保存对应的商品Id
            int prdid = 0;
            string sql = "select id from sp_item where onlineKey = '" + productOnlineKey + "'";
            IList<EntityCustom> plist = DbUtil.FindBySql(sql);
            if (plist.Count > 0)
            {
                prdid = plist[0].GetInt("id");
            }
            SaveToTableField("bill_orderProduct", "productId", prdid);
            // The returned key is lowercased and has its single quotes doubled for SQL, so it can
            // differ from the raw scraped text.
            return productOnlineKey;
        }

        /// <summary>
        /// Tells whether choosing a property value opens further child properties on the page.
        /// </summary>
        protected override bool VtHasChildProperty(string cssSelector, int valueType, string propertyValue)
        {
            // Only option-type values can open child properties, flagged by the option's class.
            if (valueType != 0) return false;
            //获得选项的class属性
            string kind = JOperate.GetSelectOptionProperty(this.WB, this.CurOpe.FrameUrl, cssSelector, propertyValue, "class");
            if (string.IsNullOrEmpty(kind))
            {
                return false;
            }
            kind = kind.ToLower();
            // The class value is compared in lower case, so mixed-case class names on the option
            // also match.
            if (kind == "j_father" || kind == "j_other")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 采集销售属性
        /// </summary>
        /// <param name="gatherSellProsList"></param>
        /// <param name="gatherCustomProsList"></param>
        protected override void VtGatherProductSellProperty(IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCustomProsList
            , int sysSortId)
        {
            // Builds one ProductSellPropertyValue per row of the sale table whose value ids are
            // known for the category, with price, quantity and an optional code.
            MyHtmlDocument doc = this.GetHtmlDocument();
            if (doc == null)
            {
                return;
            }
            MyHtmlElement sellTable = doc.GetElementById("J_sell-table");
            if (sellTable == null)
            {
                return;
            }
            string sellhtml = sellTable.InnerHtml;
            if (string.IsNullOrEmpty(sellhtml))
            {
                return;
            }
            // A row starts at a tr tag that has a data-value attribute and ends at the nearest
            // closing tr, because "(?:.|\n)*?" is lazy and can span lines.
            string proValuesPs = @"<tr\s+data-value=\u0022.*\u0022\s*>(?:.|\n)*?</tr>";
            System.Text.RegularExpressions.Regex rng =
                   new System.Text.RegularExpressions.Regex(proValuesPs,
                       System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.MatchCollection mcs = rng.Matches(sellhtml);
            if (mcs.Count <= 0)
            {
                // Fallback row pattern for tables whose rows carry an empty class before the
                // data-value attribute.
                proValuesPs = @"<tr.*class=\u0022\u0022.*data-value=\u0022.*\u0022\s*>(?:.|\n)*?</tr>";
                rng = new System.Text.RegularExpressions.Regex(proValuesPs,
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                mcs = rng.Matches(sellhtml);
                if (mcs.Count <= 0)
                {
                    return;
                }
            }

            // All live sale-property values of the category are loaded in one query and then
            // matched in memory, so each row needs no database call.
            String querySql = @"select v.id,v.propertyId,v.name,v.value from sys_sysPropertyValue v,sys_sysProperty p
                            where v.sortid=" + sysSortId + @" and p.id=v.propertyid and p.isSellPro=1 and v.del=0 and p.del=0";
            DataTable dt = DbUtil.FindDtBySql(querySql);
            if (dt.Rows.Count <= 0)
            {
                return;
            }
            DataRow[] drs = null;
            string[] proValues = null;
            string proStrValues = null;
            string proStrValue = null;
            decimal price = 0;
            int quantity = 0;
            string code = null;
            System.Text.RegularExpressions.Match m = null;
            // The second pattern is tried when a row lacks a code input; its code group never
            // succeeds, so code stays null.
            string patte = @"<input.+?name=[""]?(?<proValues>[\d:;]+):id(?:.|\n)*?<input.+?value=[""]?(?<price>[\d\.]*)(?:.|\n)*?<input.+?value=[""]?(?<nums>\d*).*?(?:.|\n)*?<input.+?value=[""]?(?<code>\w*)[""]?";
            string patte2 = @"<input.+?name=[""]?(?<proValues>[\d:;]+):id(?:.|\n)*?<input.+?value=[""]?(?<price>[\d\.]*)(?:.|\n)*?<input.+?value=[""]?(?<nums>\d*).*?(?:.|\n)*?<input.+?";//专门针对没有编码的进行判断

            System.Text.RegularExpressions.Regex rn = new System.Text.RegularExpressions.Regex(patte, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Regex rn2 = new System.Text.RegularExpressions.Regex(patte2, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            for (int i = 0; i < mcs.Count; i++)
            {
                m = rn.Match(mcs[i].Value);
                if (!m.Success)
                {
                    m = rn2.Match(mcs[i].Value);
                    if (!m.Success)
                    {
                        continue;
                    }
                }
                if (m.Groups["proValues"].Success)
                {
                    proStrValues = m.Groups["proValues"].Value;
                }
                else
                {
                    proStrValues = null;
                }
                if (proStrValues != null)
                {
                    // Empty entries are dropped, so a leading or trailing ';' adds nothing.
                    proValues = proStrValues.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (proValues != null && proValues.Length > 0)
                    {
                        proStrValue = null;
                        for (int j = 0; j < proValues.Length; j++)
                        {
                            // Unknown value ids in a row are skipped; a row with none known adds
                            // nothing.
                            drs = dt.Select("value='" + proValues[j].Replace("'", "''") + "'");
                            if (drs.Length > 0)
                            {
                                if (proStrValue == null)
                                {
                                    proStrValue = drs[0]["propertyId"].ToString() + ":" + drs[0]["id"].ToString() + ":" + drs[0]["name"].ToString();
                                }
                                else
                                {
                                    proStrValue = proStrValue + "|" + drs[0]["propertyId"].ToString() + ":" + drs[0]["id"].ToString() + ":" + drs[0]["name"].ToString();
                                }
                            }
                        }
                        if (proStrValue != null)
                        {
                            if (m.Groups["price"].Success)
                            {
                                // price, quantity and code are set again for every row, so no
                                // value carries over from an earlier row.
                                price = DataConvert.ToDecimal(m.Groups["price"].Value);
                            }
                            else
                            {
                                price = 0;
                            }
                            if (m.Groups["nums"].Success)
                            {
                                quantity = DataConvert.ToInt(m.Groups["nums"].Value);
                            }
                            else
                            {
                                quantity = 0;
                            }
                            if (m.Groups["code"].Success)
                            {
                                // Quote characters left around the captured code are removed
                                // before HTML decoding.
                                code = m.Groups["code"].Value.Trim(new char[] { '\'', '"' });
                                code = System.Web.HttpUtility.HtmlDecode(code);
                            }
                            else
                            {
                                code = null;
                            }

                            ProductSellPropertyValue sv = new ProductSellPropertyValue(proStrValue, price, quantity, code, null);
                            gatherSellProsList.Add(sv);
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 采集自定义价格和自定义规格 自定义规格即自定义颜色尺码等
        /// </summary>
        protected override void VtGatherCustomColorAndSize(IList<ProductPropertyValue> gatherProsList, int sysSortId)
        {
            // Reads custom colour rows and custom size options from the page and adds property
            // values for the properties of the category that match their input names.
            MyHtmlDocument doc = this.GetHtmlDocument();
            if (doc == null)
            {
                return;
            }
            // Without the colour table the method returns before the size part too, so neither
            // part is gathered.
            MyHtmlElement colorTable = doc.GetElementById("J_ulColorTable");
            if (colorTable == null)
            {
                return;
            }
            colorTable = doc.GetFisrtChildByTagName(colorTable, "TBODY");
            if (colorTable == null)
            {
                return;
            }

            IList<MyHtmlElement> mecolors = colorTable.GetElementsByTagName("TR");
            for (int i = 0; i < mecolors.Count; i++)
            {
                // The row's computed style is used, so rows hidden by a stylesheet count as hidden
                // too.
                IfacesEnumsStructsClasses.IHTMLElement2 tempEle = mecolors[i].DomElement as IfacesEnumsStructsClasses.IHTMLElement2;
                IfacesEnumsStructsClasses.IHTMLCurrentStyle style = tempEle.currentStyle;
                // Hidden colour rows are skipped, but a row with fewer than two cells stops the
                // whole scan, including the custom-size part below.
                if (style.display == "none")
                {
                    continue;
                }

                IList<MyHtmlElement> element = mecolors[i].GetElementsByTagName("TD");
                if (element.Count < 2)
                {
                    return;
                }

                string hiddenName = string.Empty;
                string hiddenValue = string.Empty;
                string textInputName = string.Empty;
                string imgUrl = string.Empty;
                MyHtmlElement tmpElement = element[0].GetElementsByTagName("INPUT")[0];
                if (tmpElement != null)
                {
                    hiddenName = tmpElement.GetAttribute("name");
                    // Only the text after the last '_' of the name is kept, so "a_b:c" becomes
                    // "b:c".
                    string[] tmpHiddenNames = hiddenName.Split(new char[] { '_' });
                    if (tmpHiddenNames.Length >= 2)
                    {
                        hiddenName = tmpHiddenNames[tmpHiddenNames.Length - 1];
                    }
                    hiddenValue = tmpElement.GetAttribute("value");
                }

                // The second cell's first input only supplies textInputName, which the lookup
                // below does not use.
                tmpElement = element[1].GetElementsByTagName("INPUT")[0];
                if (tmpElement != null)
                {
                    textInputName = tmpElement.GetAttribute("name");
                }

                MyHtmlElement tmpImgEle = null;
                IList<MyHtmlElement> tmpImgEles = element[1].GetElementsByTagName("A");
                if (tmpImgEles.Count > 0)
                {
                    tmpImgEle = element[1].GetElementsByTagName("A")[0];
                }
                if (tmpImgEle != null)
                {
                    imgUrl = tmpImgEle.GetAttribute("href");
                    if (!string.IsNullOrEmpty(imgUrl))
                    {
                        // The picture is downloaded first and then transformed; an empty result
                        // from either step leaves the later step skipped and imgUrl empty.
                        imgUrl = GatherUtil.DownLoadPicture(imgUrl);
                    }
                    if (!string.IsNullOrEmpty(imgUrl))
                    {
                        imgUrl = GatherUtil.TransPic(imgUrl);
                    }
                }
                string hidStrTemp = string.Empty;
                if (hiddenName != null)
                {
                    // Colons are removed before the key lookup, so "b:c" is searched as "bc".
                    hidStrTemp = hiddenName.Replace(":", "");
                }
                DataTable propertyTable = DbUtil.FindDtBySql("select * from sys_sysProperty where sortId=" + sysSortId + " and keys='" + hidStrTemp.Replace("'", "''") + "'");
                DataRow[] dr;
                string proId;
                if (propertyTable.Rows.Count > 0)
                {
                    // A property key can have an input-text form and an image form; both are added
                    // when present.
                    dr = propertyTable.Select("valueType=2");
                    if (dr.Length > 0)
                    {
                        proId = dr[0]["id"].ToString();
                        ProductPropertyValue pv = new ProductPropertyValue(DataConvert.ToInt(proId), hiddenValue, (int)PropertyValueTypeEnum.Input, false);
                        gatherProsList.Add(pv);
                    }
                    dr = propertyTable.Select("valueType=3");
                    if (dr.Length > 0)
                    {
                        proId = dr[0]["id"].ToString();
                        ProductPropertyValue pv = new ProductPropertyValue(DataConvert.ToInt(proId), imgUrl, (int)PropertyValueTypeEnum.Img, false);
                        gatherProsList.Add(pv);
                    }
                }
            }

            // Custom sizes are read from the first child of the sale table's parent, which holds
            // the list items.
            MyHtmlElement ulTabel = doc.GetElementById("J_sell-table");
            if (ulTabel == null)
            {
                return;
            }
            MyHtmlElement parent = ulTabel.Parent;
            if (parent == null)
            {
                return;
            }
            MyHtmlElement control = parent.Children[0];
            if (control == null)
            {
                return;
            }

            IfacesEnumsStructsClasses.IHTMLElement2 tempEle2 = control.DomElement as IfacesEnumsStructsClasses.IHTMLElement2;
            string clsName = control.GetAttributeTrimAndToLower("class");
            IList<MyHtmlElement> colorItems = control.GetElementsByTagName("LI");

            for (int i = 0; i < colorItems.Count; i++)
            {
                // Only the second input of each list item is read; items with fewer than two
                // inputs are skipped.
                MyHtmlElement hidden = colorItems[i].GetElementsByTagName("INPUT").Count >= 2 ?
                    colorItems[i].GetElementsByTagName("INPUT")[1] : null;
                if (hidden != null)
                {
                    string hiddenName = hidden.GetAttribute("name");
                    // Disabled inputs are unchosen options and are skipped.
                    string tmphidden = hidden.DomElement.getAttribute("disabled", 0).ToString().ToLower();
                    if (tmphidden == "disabled" || tmphidden == "true")
                    {
                        continue;
                    }

                    // As in the colour part, only the text after the last '_' is kept, but the
                    // colons are not removed here.
                    string[] hiddenNames = hiddenName.Split(new char[] { '_' });
                    if (hiddenNames.Length >= 2)
                    {
                        hiddenName = hiddenNames[hiddenNames.Length - 1];
                    }
                    string hiddenValue = hidden.GetAttribute("value");
                    DataTable dt = DbUtil.FindDtBySql("select * from sys_sysProperty where sortId=" + sysSortId + "and keys='" + hiddenName.Replace("'", "''") + "'");
                    if (dt.Rows.Count > 0)
                    {
                        // The first matching property is used whatever its value type, and the
                        // hidden value is always added as an input value.
                        string proId = dt.Rows[0]["id"].ToString();
                        ProductPropertyValue pv = new ProductPropertyValue(DataConvert.ToInt(proId), hiddenValue, (int)PropertyValueTypeEnum.Input, false);
                        gatherProsList.Add(pv);
                    }
                }
            }
        }
    
    }
}
