/*
 * Drives Taobao publishing and order pages through the embedded browser by overriding
 * BaseUploader's virtual hooks. Category selection is a handshake: SelectSort stores the category
 * chain, sets inExc and polls every 200 ms. Each VtTimerTick meanwhile lets SelectOneSort click
 * one level of the cascading list, and either clears inExc when done or hands an exception back
 * through exInOtherThread. Other hooks convert values before they are written (on-sale date, hour
 * and minute, postage, delivery addresses). They also write special fields such as the
 * sell-property table, photos, consignee region and phone and buyer ratings, turn list pages, and
 * build item URLs while gathering.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using IfacesEnumsStructsClasses;
using NetShopEngine;
namespace NetShop.OperateUtil
{
    public partial class UploaderTaobao : BaseUploader
    {
        public UploaderTaobao() : base(SysInfoEnum.Taobao) { }
        #region 上传类目
        /// <summary>
        /// Category chain to select, one entity per level from top to leaf, set by SelectSort;
        /// curSelectIndex is the level the next tick will try to click.
        /// </summary>
        private System.Collections.Generic.IList<Entity> sortlist;
        private int curSelectIndex;
        /// <summary>
        /// True while a category selection is pending; SelectSort waits on it, and VtTimerTick
        /// sends ticks to SelectOneSort instead of the base tick while it is set.
        /// </summary>
        private bool inExc;
        /// <summary>
        /// Exception raised by SelectOneSort during a tick, kept so SelectSort can rethrow it on
        /// its own call path once the wait ends.
        /// </summary>
        private Exception exInOtherThread;
        /// <summary>
        /// Finds the first DIV in the frame document whose text starts with the loading text, and
        /// reports loading unless that DIV's computed visibility is hidden; with no such DIV the
        /// page counts as loaded.
        /// </summary>
        private bool IsLoadingData()
        {
            bool isLoading = false;
            MyHtmlDocument doc = WB.GetMyDocumentByUrlSafe(CurOpe.FrameUrl);
            System.Collections.Generic.IList<MyHtmlElement> divs = doc.GetElementsByTagName("DIV");
            MyHtmlElement div = null;
            for (int i = 0; i < divs.Count; i++)
            {
                div = divs[i];
                if (div.InnerText != null && div.InnerText.IndexOf("加载中") == 0)
                {
                    IHTMLElement2 iDiv = (IHTMLElement2)div.DomElement;
                    IHTMLCurrentStyle iCss = iDiv.currentStyle;
                    if (iCss.visibility == "hidden")
                    {
                        isLoading = false;
                        break;
                    }
                    else
                    {
                        isLoading = true;
                        break;
                    }
                }
            }
            return isLoading;
        }
        private void SelectOneSort()
        {
            // This early return and the returns for a missing or uninitialised list all leave
            // inExc set, so the next tick simply tries again.
            if (IsLoadingData())
            {
                return;
            }
            MyHtmlDocument doc = WB.GetMyDocumentByUrlSafe(CurOpe.FrameUrl);
            MyHtmlElement div = doc.GetElementById("J_OlCascadingList");
            if (div == null)
            {
                return;
            }
            //尚未初始化 
            if (div != null && div.InnerText != null && div.InnerText.IndexOf("尚未初始化") >= 0)
            {
                return;
            }
            // Every level has already been handled, so the selection stops without throwing.
            if (sortlist.Count - 1 - curSelectIndex < 0)
            {
                inExc = false;
                return;
            }
            Entity sortObj = sortlist[curSelectIndex];
            // Each child of the cascading list is one column, and column curSelectIndex holds the
            // choices for the level being selected; if the page has fewer columns, the selection
            // stops quietly.
            System.Collections.Generic.IList<MyHtmlElement> existDivs = div.Children;
            if (existDivs.Count <= curSelectIndex)
            {
                inExc = false;
                return;
            }
            div = existDivs[curSelectIndex];
            existDivs = div.Children;
            if (existDivs.Count <= 0)
            {
                inExc = false;
                return;
            }
            // The column's first child holds the items; each item is either an LI wrapping a SPAN
            // or a SPAN itself, and only SPAN text is compared.
            div = existDivs[0];
            existDivs = div.Children;
            // Names are compared lower-cased and trimmed, with backslashes turned into slashes on
            // both sides, so an entity name 'Bags\Cases' matches page text 'bags/cases'.
            string sortName = sortObj.GetString("name").Trim().ToLower();
            if (sortName != null && sortName.IndexOf("\\") >= 0)
            {
                sortName = sortName.Replace('\\', '/');
            }
            int sortIndex = sortObj.GetInt("id");
            string serchSortName = null;
            bool isSearchSucc = false;
            for (int i = 0; i < existDivs.Count; i++)
            {
                div = existDivs[i];
                // Skips header items whose text carries the level-category caption, so they can
                // never match a category name.
                if (div.InnerText.IndexOf("级类目") >= 0)
                {
                    continue;
                }
                serchSortName = null;
                if (div.TagName.ToLower() == "li")
                {
                    if (div.Children.Count > 0)
                    {
                        div = div.Children[0];
                    }
                }
                if (div.TagName.ToLower() == "span")
                {
                    serchSortName = div.InnerText;
                    if (serchSortName != null)
                    {
                        serchSortName = serchSortName.ToLower().Trim();
                    }
                }
                if (serchSortName != null && serchSortName.IndexOf("\\") >= 0)
                {
                    serchSortName = serchSortName.Replace('\\', '/');
                }
                // sysSortId is overwritten at every level, so after the last click it holds the
                // leaf category's id; curSelectIndex moves on, and the next tick handles the next
                // column.
                if (sortName == serchSortName)
                {
                    isSearchSucc = true;
                    CurUploadStep.TmpData.SetValue("sysSortId", sortIndex);
                    div.InvokeMember("click");
                    curSelectIndex++;
                    break;
                }
            }
            // No item matched at this level; VtTimerTick catches this exception and stores it for
            // SelectSort to rethrow.
            if (!isSearchSucc)
            {
                throw new PrdSortNotFindException(OpeTypeEnum.Upload, SysInfoEnum.Taobao, "未在淘宝平台找到名称为：" + sortName + "(" + sortIndex + ")的商品类目");
            }
            // The leaf level was just clicked, so the selection is complete.
            if (sortlist.Count == curSelectIndex)
            {
                inExc = false;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="listSellPros">唯一的销售属性，供后续使用</param>
        /// <returns>销售属性的值相关串：long:2184258844:3:钱包,long....</returns>
        private System.Collections.Generic.IList<string[]> GetSellProValues(out System.Collections.Generic.IList<Entity> listSellPros)
        {
            System.Collections.Generic.IList<string[]> listSellProValues = new System.Collections.Generic.List<string[]>();
            Entity uploadEntity = UploadEntity;
            // Loads this item's sell-property rows for the current system; the returned list is
            // index-aligned with listSellPros, one array of value names per row.
            listSellPros = new Entity("sp_sellProperty").FindByWhere("itemId="
                + uploadEntity.GetInt("id") + " and sysid = " + (int)SysInfo);
            if (listSellPros.Count <= 0)
            {
                return listSellProValues;
            }

            string[] sellProInfos = null;
            string[] sellProInfoItems = null;
            for (int u = 0; u < listSellPros.Count; u++)
            {
                // sellProInfos is a '|'-separated list of three-part 'a:b:c' entries whose middle
                // part must parse as a long id; anything else is skipped, e.g.
                // 'x:101:y|bad|z:abc:w' keeps only 101.
                sellProInfos = listSellPros[u].GetString("sellProInfos").Split('|');
                string allNames = null;
                for (int i = 0; i < sellProInfos.Length; i++)
                {
                    sellProInfoItems = sellProInfos[i].Split(':');
                    if (sellProInfoItems.Length == 3)
                    {
                        string tmpName = sellProInfoItems[1];
                        long tmpId;
                        if (!long.TryParse(tmpName, out tmpId))
                        {
                            continue;
                        }
                        if (allNames == null)
                        {
                            allNames = tmpName;
                        }
                        else
                        {
                            allNames = allNames + "," + tmpName;
                        }
                    }
                }
                if (allNames != null)
                {
                    // allNames holds only parsed longs joined by commas, e.g. '101,102', which
                    // form the IN list; the value names of non-deleted rows replace the ids.
                    string sql = @"select spv.value from sys_sysPropertyValue spv
                        where spv.del=0 and id in(" + allNames + ")";
                    System.Collections.Generic.IList<EntityCustom> cus = DbUtil.FindBySql(sql);
                    string[] strs = new string[cus.Count];
                    for (int i = 0; i < cus.Count; i++)
                    {
                        strs[i] = cus[i].GetString("value");
                    }
                    listSellProValues.Add(strs);
                }
                else
                {
                    // A row without usable ids still gets an empty array so the index alignment
                    // with listSellPros holds; GetSellPropByName never matches an empty array.
                    listSellProValues.Add(new string[0]);
                }
            }
            return listSellProValues;
        }
        /// <summary>
        /// 根据value如：att1；找到属性本身用于获取销售价等
        /// </summary>
        /// <param name="listSellPros"></param>
        /// <param name="sellProValues"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private Entity GetSellPropByName(System.Collections.Generic.IList<Entity> listSellPros,
                System.Collections.Generic.IList<string[]>  sellProValues, string name)
        {
            // Returns the first sell-property row all of whose value names appear among the
            // ';'-separated parts of name; e.g. 'red;L' matches a row with values {red, L} but not
            // one with {red, XL}.
            if (listSellPros.Count <= 0 || sellProValues.Count <= 0)
            {
                return null;
            }
            string[] strs = name.Split(';');
            int sel = -1;
            bool hasSucc = false;
            string[] tmpLs = null;
            for (int i = 0; i < sellProValues.Count; i++)
            {
                tmpLs = sellProValues[i];
                hasSucc = false;
                // hasSucc ends true only when the last value was found, because it is reset after
                // every earlier hit and a miss breaks out with it false.
                for (int j = 0; j < tmpLs.Length; j++)
                {
                    for (int n = 0; n < strs.Length; n++)
                    {
                        if (tmpLs[j] == strs[n])
                        {
                            hasSucc = true;
                            break;
                        }
                    }
                    if (!hasSucc)
                    {
                        break;
                    }
                    if (j < tmpLs.Length - 1)
                    {
                        hasSucc = false; //重置
                    }
                }
                if (hasSucc)
                {
                    sel = i;
                    break;
                }
            }
            if (sel > -1)
            {
                return listSellPros[sel];
            }
            return null;
        }
        protected override Exception VtUploadSellProperty(UploadOperate curOpe,
            System.Collections.Generic.IList<ProductSellPropertyValue> gatherSellProsList,
            System.Collections.Generic.IList<ProductCustomPropertyValue> gatherCusomProsList)
        {
            try
            {
                System.Collections.Generic.IList<Entity> listSellPros = null;
                // Errors are returned rather than thrown: null means the table was filled or there
                // was nothing to fill, and the catch logs the caught exception and returns it.
                System.Collections.Generic.IList<string[]> sellProValues = GetSellProValues(out listSellPros);
                if (sellProValues == null || sellProValues.Count <= 0)
                {
                    return null;
                }
                MyHtmlDocument doc = GetHtmlDocument();
                MyHtmlElement divTab = doc.GetElementById("J_sell-table");
                if (divTab == null)
                {
                  ExceptionLog.WriteLog("上传销售属性失败，未找到销售元素J_sell-table");
                  return new Exception("上传销售属性失败，请重新上传");
                }
                divTab = doc.GetFisrtChildByTagName(divTab, "TBODY");
                if (divTab == null)
                {
                  ExceptionLog.WriteLog("未找到销售元素TBODY");
                  return new Exception("上传销售属性失败，请重新上传");
                }
                // Inputs in the sell table rows are named '<value names>:<field>'; only the fields
                // p, q and tsc are filled, and all other inputs are skipped.
                System.Collections.Generic.IList<MyHtmlElement> trs = divTab.GetElementsByTagName("tr");
                System.Collections.Generic.IList<MyHtmlElement> inputChilds = null;
                MyHtmlElement child = null;
                string nameAttribe = null;
                string attValues = null;
                for (int i = 0; i < trs.Count; i++)
                {
                    inputChilds = trs[i].GetElementsByTagName("input");
                    for (int n = 0; n < inputChilds.Count; n++)
                    {
                        child = inputChilds[n];
                        nameAttribe = child.GetAttribute("name");
                        // Splits at the last colon, e.g. 'red;L:p' gives field 'p' and key
                        // 'red;L', which GetSellPropByName matches against the stored value names.
                        attValues = nameAttribe.Substring(nameAttribe.LastIndexOf(":") + 1);
                        nameAttribe = nameAttribe.Substring(0, nameAttribe.LastIndexOf(":"));
                        if (attValues == "p" || attValues == "q" || attValues == "tsc")
                        { }
                        else
                        {
                            continue;
                        }

                        Entity sell = GetSellPropByName(listSellPros, sellProValues, nameAttribe);
                        if (sell != null) 
                        {
                          // p takes the row's price, q its nums and tsc its code; an input whose
                          // key matches no row keeps its current value.
                          if (attValues == "p")
                          {
                            child.SetAttribute("value", sell.GetString("price"));
                          }
                          else if (attValues == "q")
                          {
                            child.SetAttribute("value", sell.GetString("nums"));
                          }
                          else
                          {
                            child.SetAttribute("value", sell.GetString("code"));
                          }
                        }
                    }   //内层for 
                }   //外层for
                return null;
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                return ex;
            }
        }
        /// <summary>
        /// Resets the selection state before waiting, so no chain, index or error from an earlier
        /// call carries over.
        /// </summary>
        protected override void SelectSort(System.Collections.Generic.IList<Entity> list)
        {
            sortlist = list;
            curSelectIndex = 0;
            exInOtherThread = null;
            inExc = true;
            // Polls every 200 ms until SelectOneSort or VtTimerTick clears inExc; InOperate
            // turning false also ends the wait, even mid-chain.
            while (inExc && InOperate)
            {
                System.Threading.Thread.Sleep(200);
            }
            // Rethrowing here makes a category that was not found fail the upload step that asked
            // for the selection.
            if (exInOtherThread != null)
            {
                throw exInOtherThread;
            }
        }
        #endregion
        #region 发布淘宝商品前的盘点方法
        protected override void VtSelectSellType(BaseOperate ope)
        {
            Entity uploadEntity = UploadEntity;
            string sellType = uploadEntity.GetString("sellType").Trim();
            // Maps the item's sellType to a Taobao cslx enum item; the fixed-price name selects
            // the buy-now CSS from SysConfig and any other name the bid CSS, while an unknown
            // sellType also falls back to buy-now.
            System.Collections.Generic.IList<Entity> typeEns = new Entity("sys_sysEnumItem")
                .FindByWhere("value='" + sellType.Replace("'", "''") + "' and enumTypeCode='cslx' and sysId="
                + (int)SysInfoEnum.Taobao);
            string typeCss = string.Empty;
            if (typeEns.Count > 0)
            {
                if (typeEns[0].GetString("enumItemName").Trim().Contains("一口价"))
                {
                    typeCss = SysConfig.GetSysConfig("Css", "Taobao", "SelectSellType-buy-now");
                    JOperate.ClickHtmlElement(WB, ope.FrameUrl, typeCss, null);
                }
                else
                {
                    typeCss = SysConfig.GetSysConfig("Css", "Taobao", "SelectSellType-bid");
                    JOperate.ClickHtmlElement(WB, ope.FrameUrl, typeCss, null);
                }
            }
            else
            {
                typeCss = SysConfig.GetSysConfig("Css", "Taobao", "SelectSellType-buy-now");
                JOperate.ClickHtmlElement(WB, ope.FrameUrl, typeCss, null);
            }
        }
        protected override void VtTimerTick()
        {
            // While a category selection is pending, each tick does one selection step instead of
            // the base tick; any exception ends the selection and is handed to SelectSort.
            if (!inExc)
            {
                base.VtTimerTick();
            }
            else
            {
                try
                {
                    SelectOneSort();
                }
                catch (Exception ex)
                {
                    exInOtherThread = ex;
                    inExc = false;
                }
            }
        }
        private DateTime GetDSSJRQ()
        {
            // Clamps onSellDate to the range from today to today plus 14 days: a past date gives
            // today, and a date 20 days ahead gives today plus 14.
            DateTime date = UploadEntity.GetDate("onSellDate").Date;
            DateTime rt = DateTime.Today;
            TimeSpan sp = date - DateTime.Today;
            //淘宝上架时间不能早于当前时间
            if (sp.Days < 0)
            {
                rt = DateTime.Today;
            }
            else if (sp.Days > 14)
            {
                rt = rt.AddDays(14);
            }
            else
            {
                rt = date;
            }
            //由于时间，当到达23时候，至今天，则，日期+1，置为00点，日期小时分钟处理
            if (rt == DateTime.Today)
            {
               int hour = GetHour(rt);
               if (hour > 23)
               {
                 rt = rt.AddDays(1);
               }
            }
            return rt;
        }

        #region 设计时间何分钟
        private int GetHour(DateTime onSellDate)
        {
            // An onSellHour outside 0 to 23 becomes 0.
            int hour = UploadEntity.GetInt("onSellHour");
            if (hour < 0 || hour > 23)
            {
                hour = 0;
            }
            // For today, an hour already past is raised to the current hour, and past minute 55 it
            // moves on by one, e.g. at 14:57 an onSellHour of 9 gives 15.
            if (onSellDate == DateTime.Today)
            {//发布时间如为当天，则上架时间不能早于发布时间，只能再的程序里处理了
                if (hour < DateTime.Now.Hour)
                {
                    DateTime dt = DateTime.Now;
                    hour = dt.Hour;
                }
            }
            //如当前为23时55天以后那么，日期00小时00分钟，处理在上述，因日期有14天的判定
            if (onSellDate == DateTime.Today && hour == DateTime.Now.Hour && DateTime.Now.Minute > 55)
            {
                hour++;
            }
            return hour;
        }
        private int GetMinute(DateTime onSellDate, int hour, object minObj)
        {
            //如5分钟基数，传入值进行处理，传入值大于55，则，显示0开始值
            int minute = DataConvert.ToInt(minObj) / 5 * 5;
            if (minute > 55)
            {
                minute = 0;
            }
            if (onSellDate <= DateTime.Today)
            { //发布时间当天，时间与分钟需要进行比较
                // For today or earlier at the current hour, a minute already past becomes the next
                // 5-minute mark: at minute 42 it becomes 45, and at 57 it becomes 60 and wraps to
                // 0.
                if (hour == DateTime.Now.Hour)
                {
                    //554分，设定上架时间6分，当开始0分开始写值
                    if (minute < DateTime.Now.Minute)
                    {
                        minute = DateTime.Now.Minute / 5 * 5 + 5;
                        //如当前分钟为最高值55分以上，那么+5=0，因为上面有值临界的可能
                        if (minute > 55)
                        {
                            minute = 0;
                        }
                    }
                }
            }
            return minute;
        }
        #endregion

        protected override bool VtTransUploadValue(UploadOperate curOpe, OperateContent content,
            object beforeTranValue, out object afterTranValue)
        {
            if (content.Code == "sp_dssjrq")
            { //上架时间日期写值处理，注意写值时，已经做了大于时间去除0点，+1的处理
                // Writes the clamped date as year-month-day without zero padding; GetDSSJRQ has
                // already moved it to tomorrow when today's slot falls past hour 23.
                DateTime rt = GetDSSJRQ();
                afterTranValue = rt.Year + "-" + rt.Month + "-" + rt.Day;
                return true;
            }
            else if (content.Code == "sp_dssjxs")
            {
                DateTime rt = GetDSSJRQ();
                int hour = GetHour(rt);
                // Keeps the written hour within 0 to 23 when the date is today or earlier.
                if (rt <= DateTime.Today && hour > 23)
                {
                  hour = 0;
                }
                afterTranValue = hour.ToString();
                return true;
            }
            else if (content.Code == "sp_dssjfz")
            {
                DateTime rt = GetDSSJRQ();
                int hour = GetHour(rt);
                // beforeTranValue is the raw minute, which GetMinute rounds and compares with the
                // current time for the resolved date and hour.
                int minute = GetMinute(rt, hour, beforeTranValue);
                afterTranValue = minute.ToString();
                return true;
            }
            else if (content.Code == "sp_yfcd")
            {//是否为一口价，且邮费承担不能写卖家承担，不然不成功
                // For an auction sellType, the postage field is forced to the seller-pays value of
                // the yflx enum, and a missing enum item returns false with a null value; other
                // sell types use the base conversion.
                string sellType = UploadEntity.GetString("sellType").Trim();
                Entity auctionType = new Entity("sys_sysEnumItem")
                    .GetFirstByWhere("value='" + sellType.Replace("'", "''") + "' and enumItemName='拍卖' and enumTypeCode='cslx' and sysId="
                    + (int)SysInfoEnum.Taobao);
                if (auctionType != null)
                { //拍卖，写卖家承担
                    Entity eItem = new Entity("sys_sysEnumItem").GetFirstByWhere(
                        "enumItemName='卖家承担' and enumTypeCode='yflx' and sysId=" +
                        (int)SysInfoEnum.Taobao);
                    if (eItem != null)
                    {
                        afterTranValue = eItem.GetString("value");
                        return true;
                    }
                    afterTranValue = null;
                    return false;
                }
                return base.VtTransUploadValue(curOpe, content, beforeTranValue, out afterTranValue);
            }
            else if (content.Code == "dd_fhdz" || content.Code == "dd_wlqhdz"
                || content.Code == "dd_scthdz")
            {
                // beforeTranValue is a '|'-separated list of bill_deliveryAddress keys, and each
                // row's addressOnlineKey is collected in the same order, e.g. '5|9' whose rows
                // hold 'A' and an empty key gives 'A'.
                string id = beforeTranValue as string;
                //tbid存储
                if (string.IsNullOrEmpty(id))
                {
                    afterTranValue = beforeTranValue;
                }
                else
                {
                    string tbId=string.Empty;
                    Entity en = new Entity("bill_deliveryAddress");
                    string[] ids = id.Split('|');
                    Entity render;
                    string branchId;
                    foreach (string str in ids)
                    {                        
                        //加载Render                        
                        render = en.FindByKey(str);
                        if (render != null)
                        {                            
                            branchId = render.GetString("addressOnlineKey");
                            if (!string.IsNullOrEmpty(branchId))
                            {                                
                                tbId += "|" + branchId;
                            }
                        }
                    }
                    // If no key resolved, the original value passes through; otherwise the leading
                    // '|' added before the first key is dropped.
                    if (string.IsNullOrEmpty(tbId))
                    {
                        afterTranValue = beforeTranValue;
                    }
                    else
                    {
                        afterTranValue = tbId.Substring(1);
                    }
                }
                return true;
            }
            return base.VtTransUploadValue(curOpe, content, beforeTranValue, out afterTranValue);
        }
        #endregion

        #region 特殊code词典
        protected override bool VtUploadDataCustom(UploadOperate curOpe,
            OperateContent content, object uploadValue)
        {
            if (content.Code == "sp_jjfd")
            {
                // For an auction item with a zero priceRise, it returns true without writing
                // anything; a non-zero rise returns false, and non-auction items go to the base
                // handler.
                string sellType = UploadEntity.GetString("sellType");
                Entity auctionType = new Entity("sys_sysEnumItem")
                    .GetFirstByWhere("value='" + (sellType ?? "").Replace("'", "''") + "' and enumItemName='拍卖' and enumTypeCode='cslx' and sysId="
                    + (int)SysInfoEnum.Taobao);
                if (auctionType != null)
                {
                    double priceRise = UploadEntity.GetDouble("priceRise");
                    //判断为拍卖且金额基金不为0
                    if (Math.Abs(priceRise - 0) < 0.0001)
                    {
                        return true;
                    }
                    return false;
                }
                return base.VtUploadDataCustom(curOpe, content, uploadValue);
            }
            else if (content.Code == "dd_fh_shrxzqh")
            {//收货人地区处理
                // Each special code below writes its own field or fields through a helper and
                // reports true.
                UploadSHRAddress(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_fh_shrdh")
            { //收货人电话处理
              //区分固话，手机的写入，固话如果带区域编号将带出相关关联
                UploadSHRPhone(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "sp_sptp")
            { //批量上传出现重复图片无法上传，错误0002， 
                UploadPhotos(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_mjpj")
            { //买家评价此方法有淘宝订单使用
                UploadMJPJ(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_tjz")
            {//此方法由淘宝订单使用
                // dd_tjz is accepted without writing anything.
                return true;
            }
            else
            {
                return base.VtUploadDataCustom(curOpe, content, uploadValue);
            }
        }

        //根据产品获取订单评价产品
        private Entity GetAppraiseProduct(string prdOnlineKey)
        {
            ///--------评价到产品级别， 订单的评价ID； CurrentUploadEntity为评价实体；产品主键获取 
            string sql = @"bill_appraise_id=" + OptId
                + @" and bill_orderProduct_id in
                        (select id from bill_orderProduct where productOnlineKey={0} or productGUID={0})";
            // Finds the bill_appraiseProduct row of appraisal OptId whose order product has
            // prdOnlineKey as either productOnlineKey or productGUID; both {0} placeholders take
            // the same single parameter.
            Entity en = new Entity("bill_appraiseProduct");
            return en.GetFirstByWhere(sql, new object[] { prdOnlineKey });
        }
        //买家评价上传
        private void UploadMJPJ(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            //-------------交易ID获取
            string divClass = "DIV[className='item'] DIV[className='desc'] A";
            //此处查找为中间组计算循环数
            int itemCount = JOperate.GetHtmlElementCount(WB, curOpe.FrameUrl,
              curOpe.GatherWithRegular, GatherPosEnum.Content,
              divClass, null, 0);
            // Each item link carries a trade_id in its href; the text after 'trade_id=' keys both
            // the product lookup and the ids of the rates input and the detail textarea.
            string pdKey = null;
            Entity info = null;
            string name = "";
            for (int i = 0; i < itemCount; i++)
            {
                pdKey = JOperate.GatherText(WB, CurOpe.FrameUrl,
                    CurOpe.GatherWithRegular, divClass, null,
                    "", GatherPosEnum.Content, "href", "trade_id=", null,
                    i, CurOpe.GroupIndex);
                //验证二级：订单与产品验证，独立获取，仅仅能传入单一值
                info = GetAppraiseProduct(pdKey);
                // Items without an appraisal row are left untouched; the level goes through
                // TransUploadSysEnum before it is written into the rates input.
                if (info != null)
                {
                    //买家评价级别
                    int level = info.GetInt("appraiseLevel");
                    name = "INPUT[name='rates" + pdKey + "']"; //好评：INPUT
                    JOperate.InputValue(WB, curOpe.FrameUrl, name,
                        TransUploadSysEnum(content, level).ToString(), true);
                    //买家评价内容
                    name = "TEXTAREA[id='detailContents" + pdKey + "']";  //评价：TEXTAREA
                    JOperate.InputValue(WB, curOpe.FrameUrl, name,
                        info.GetString("appraiseContent"), true);
                }
            }//每个循环
        }
        //上传图片
        private void UploadPhotos(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            if (uploadValue == null)
            {
                throw new Exception("请添加图片");
            }
            // uploadValue is a '|'-separated list of paths relative to
            // AppConfig.CurrentDomainDirectory; only files that exist are uploaded, at most five.
            string[] photoPaths = uploadValue.ToString().Split('|');
            int i = 0;
            string file;
            for (int k = 0; k < photoPaths.Length; k++)
            {
                file = AppConfig.CurrentDomainDirectory + photoPaths[k];
                if (File.Exists(file))
                {
                    // i counts uploaded files, but the input index passed is k, the file's
                    // position in the list, so for 'a|missing|b' inputs 0 and 2 are used.
                    if (i > 4)
                    {
                        return;
                    }
                    //此处使用组计数器操作，避免由于重复图片无法操作选择框范围
                    JOperate.InputFile(WB, curOpe.FrameUrl,
                        curOpe.CssSelection, file, k);
                    i++;
                }
            }
        }
        #region 收货人
        private string GetDistrictFromAddr(ref string address)
        {
            // Splits at the first 区, else 县, else 市: the prefix is returned and address keeps the
            // rest without the marker, e.g. 'AB区CD' returns 'AB' and leaves 'CD'. A marker at
            // index 0 counts as absent, and with no marker the result is empty and address
            // unchanged.
            string district = "";
            int i = address.IndexOf("区");
            if (i > 0)
            {
                district = address.Substring(0, i);
                address = address.Substring(i + 1);
            }
            else
            {
                i = address.IndexOf("县");
                if (i > 0)
                {
                    district = address.Substring(0, i);
                    address = address.Substring(i + 1);
                }
                else
                {
                    i = address.IndexOf("市");
                    if (i > 0)
                    {
                        district = address.Substring(0, i);
                        address = address.Substring(i + 1);
                    }
                }
            }
            return district;
        }
        //收货人发货地址上传
        private void UploadSHRAddress(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            if (uploadValue == null)
            {
                throw new Exception("没有收货人地址信息");
            }
            Int32 id;
            // A value that does not parse leaves id at 0, and the lookup goes ahead with that id.
            Int32.TryParse(uploadValue.ToString(), out id);
            string sql = @" select ss.* from sys_sysDistrict ss
                            where ss.del=0 and ss.id={0} and ss.sysid={1}";
            //带出自身，带出乡或者带出区及县
            System.Collections.Generic.IList<EntityCustom> list = DbUtil
                .FindBySql(sql,new object[]{id,(int)SysInfo});
            // No matching district row for this system, so nothing is written.
            if (list.Count <= 0)
            {
                return;
            }
            Entity en =list[0].ToEntity("sys_sysDistrict");
            int level = en.GetInt("levels");
            // A level-5 row walks up two parents and writes the province, city and district
            // selects in that order, each from a districtCode.
            if (level == 5)//乡
            {
                string districtId = en.GetString("districtCode"); //编码
                int pid = en.GetInt("parentId");//区
                Entity parent = new Entity("sys_sysDistrict")
                    .GetFirstByWhere(string.Format("id = {0} and sysId = {1}"
                    , pid, (int)SysInfo));
                string cityId = parent.GetString("districtCode"); ;//市
                int ppid = parent.GetInt("parentId");//省
                Entity pparent = new Entity("sys_sysDistrict")
                    .GetFirstByWhere(string.Format("id = {0} and sysId = {1}"
                    , ppid, (int)SysInfo));
                string provinceId = pparent.GetString("districtCode"); ;//编码
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id='logis:province']", provinceId, true);
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id='logis:city']", cityId, true);
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id='logis:district']", districtId, true);
            }
            else if (level == 4)
            {
                // A level-4 row fills only the province and city; any other level writes nothing.
                string cityId = en.GetString("districtCode");
                string pid = en.GetString("parentId");
                Entity parent = new Entity("sys_sysDistrict")
                    .GetFirstByWhere(string.Format("id = {0} and sysId = {1}"
                    , pid, (int)SysInfo));
                string provinceId = parent.GetString("districtCode");
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id='logis:province']", provinceId, true);
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id='logis:city']", cityId, true);
            }
        }
        //收货人手机处理
        private void UploadSHRPhone(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            if (uploadValue == null)
            {
                return;
            }
            string str = uploadValue.ToString().Trim();
            // Mobile numbers go to the mobile input. Anything else is split on spaces and dashes
            // into area code, number and extension: 'area-number-ext' fills all three, a bare
            // number fills only the phone input, and more than three parts write nothing.
            if (DataDetect.IsMobile(str))
            {
                JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:mobilePhone']", str, true);
            }
            else
            {
                string[] strs = str.Split(' ', '-');
                if (strs.Length <= 1)
                {
                    JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:phone']", strs[0], true);
                }
                else if (strs.Length <= 2)
                {
                    JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:ddd']", strs[0], true);
                    JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:phone']", strs[1], true);
                }
                else if (strs.Length <= 3)
                {
                    JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:ddd']", strs[0], true);
                    JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:phone']", strs[1], true);
                    JOperate.InputValue(WB, curOpe.FrameUrl, "INPUT[id='logis:branch']", strs[2], true);
                }
            }
        }
        #endregion
        /// <summary>
        /// 发布平台商品私密信息
        /// </summary>
        /// <param name="curOpe"></param>
        protected override void VtUploadPrdDPLM(UploadOperate curOpe)
        {
            base.VtUploadPrdDPLM(curOpe);
           
        }
        #endregion

        #region 转换页
        protected override bool VtTransferPage(int pageNum)
        {
            // Inventory lists are paged by typing the number into the pageNO input and pressing
            // the list's own button: Submit22 on the list_auction_under page, #viewit on any
            // other.
            if (CurContentType == ContentTypeEnum.Inventory)
            {
                //---------------- 训剂只能用输入框形式，回车当前输入框与Enter发生联系
                JOperate.InputValue(WB, CurOpe.FrameUrl, "#pageNO,INPUT[name='pageNO']", pageNum.ToString(), true);
                string url = WB.Url;
                if (url.Contains("list_auction_under"))
                {
                    JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, "INPUT[name='Submit22']", null);
                }
                else
                {
                    JOperate.ClickHtmlElement(WB, CurOpe.FrameUrl, "#viewit", null);
                }
                return true;
            }
            // Order lists are paged by calling the page's changePage script with the page number.
            if (CurContentType == ContentTypeEnum.Order)
            {
                JOperate.InvokeScriptSafe(WB, CurOpe.FrameUrl, "changePage", new object[] { pageNum });
                return true;
            }
            return base.VtTransferPage(pageNum);
        }
        #endregion

        #region gather取值转换
        protected override bool VtTransGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            // The code is compared trimmed and lower-cased, but the column is read with the
            // original content.Code.
            string code = content.Code.Trim().ToLower();
            afterTranValue = null;
            if (code == "sp_url")
            {
                // Builds the edit URL for sp_url and the item detail URL for sp_showurl from the
                // gathered id; an empty id returns false with a null value.
                string id = cus.GetString(content.Code).Trim().ToLower();
                if (string.IsNullOrEmpty(id))
                {
                    return false;
                }
                afterTranValue = "http://upload.taobao.com/auction/publish/edit.htm?item_num_id=" + id + "&auto=false";
                return true;
            }
            else if (code == "sp_showurl")
            {
                string id = cus.GetString(content.Code).Trim().ToLower();
                if (string.IsNullOrEmpty(id))
                {
                    return false;
                }
                afterTranValue = "http://item.taobao.com/auction/item_detail.htm?item_num_id=" + id;
                return true;
            }
            return base.VtTransGatherValue(cus, content, out afterTranValue);
        }
        #endregion

        #region 获取平台类目路径
        protected override void VtGetPrdSortNameAndPath(string sortNameStr, out string sortName, out string sortPath)
        {
            // Splits at the last '>>', e.g. 'A>>B>>C' gives path 'A>>B' and name 'C'; without
            // '>>', the whole string is the name and the path is empty.
            int sel = sortNameStr.LastIndexOf(">>");
            sortName = "";
            sortPath = "";
            if (sel < 0)
            {
                sortPath = "";
                sortName = sortNameStr;
            }
            else
            {
                sortPath = sortNameStr.Substring(0, sel);
                sortName = sortNameStr.Substring(sel + 2);
            }
            //如果类目里面有双行类目，需要去除  “  版本做>>原味
            int j = sortName.IndexOf("  ");
            if (j >= 0)
            {
                sortName = sortName.Substring(0, j);
            }
            // Everything up to and including the category caption is dropped from the name and
            // then from the path, and afterwards all spaces are removed from both.
            if (sortName != null && sortName.IndexOf("类目：") >= 0)
            {
                sortName = sortName.Substring(sortName.IndexOf("类目：") + "类目：".Length);
            }
            if (sortPath != null && sortPath.IndexOf("类目：") >= 0)
            {
                sortPath = sortPath.Substring(sortPath.IndexOf("类目：") + "类目：".Length);
            }
            //移除空格
            sortPath = sortPath.Replace(" ", "");
            sortName = sortName.Replace(" ", "");
        }
        #endregion
    }
}
