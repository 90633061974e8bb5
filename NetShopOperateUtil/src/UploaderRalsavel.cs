/*
 * Fills one online shop's web forms through a browser wrapper, overriding BaseUploader hooks for
 * listing products and for order, address, phone, picture and review fields. Category selection
 * walks a list of category entities one level at a time. It waits on a loading indicator in the
 * frame, clicks the matching item and stores its id in the upload step's temporary data.
 * VtUploadDataCustom sends listed content codes to helpers that read database rows and type values
 * into elements picked by CSS selectors; other codes go to the base class. Conversion hooks
 * rewrite values before upload or after gathering, and the paging hook types a page number or
 * calls a page script, depending on the content type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Renrafen.CommonUtil;
using DataUtil;
using NetShopEngine;
using IfacesEnumsStructsClasses;
using System.Threading;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 拍拍上架类
    /// </summary>
    public class UploaderRalsavel : BaseUploader
    {
        /// <summary>
        /// Binds the uploader to SysInfoEnum.Ralsavel, whose integer value filters the sysId
        /// columns in the queries below and names the system in exception text.
        /// </summary>
        public UploaderRalsavel()
            : base(SysInfoEnum.Ralsavel)
        { }

        #region 上下架相关操作
        /// <summary>
        /// 选择类目
        /// </summary>
        /// <param name="list"></param>
        protected override void SelectSort(IList<Entity> list)
        {
            // Counts consecutive waits for the current level; it is reset once a level is allowed
            // to proceed.
            int lodingCount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // Every pass, retries included, sleeps 500 ms. A level waits through at most 10
                // loading passes, then the 11th pass selects regardless, so a level can take up to
                // about 5.5 seconds.
                Thread.Sleep(500);
                if (IsLodingData() && lodingCount < 10)
                {//数据正在加载
                    lodingCount++;
                    // Offsets the loop's increment so the same entity is tried again on the next
                    // pass.
                    i--;
                    continue;
                }
                // Reset here so each level gets its own allowance of 10 waits.
                lodingCount = 0;
                // The list is ordered top level first: entity i is chosen from level i. A miss
                // throws with the entity's path and name and stops the remaining levels.
                if(!SelectOneSort(list[i], i))
                {
                    throw new PrdSortNotFindException(OpeTypeEnum.Upload, this.SysInfo, this.SysInfo + "中不存在类目:" + list[i].GetString("path")
                        + " >> " + list[i].GetString("name"));
                }
            }
        }

        /// <summary>
        /// Reports whether the frame is still loading. Only an element with id "dataLoading" whose
        /// computed display is exactly "none" means not loading; a missing element or any other
        /// display value counts as loading.
        /// </summary>
        private bool IsLodingData()
        {
            bool isLoading = false;
            // The document is read again on each call so the check sees the frame's current state.
            MyHtmlDocument doc = WB.GetMyDocumentByUrlSafe(this.CurOpe.FrameUrl);
            MyHtmlElement ele = doc.GetElementById("dataLoading");
            if (ele == null)
            {
                isLoading = true;
            }
            else
            {
                // currentStyle is the computed style, so a display set by a stylesheet or script
                // is seen, not only an inline style attribute.
                IHTMLElement2 ele2 = ele.DomElement as IHTMLElement2;
                IHTMLCurrentStyle style = ele2.currentStyle;
                string disPlay = style.display;
                if (disPlay == "none")
                {
                    isLoading = false;
                }
                else
                {
                    isLoading = true;
                }
            }

            return isLoading;
        }

        /// <summary>
        /// 从列表中选择类目下一层级类目
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="index"></param>
        private bool SelectOneSort(Entity entity, int index)
        {
            // Handles two page layouts. In the first, each level has a container
            // "classList{index}" whose items have id "classItem_{keys}". In the second, columns
            // "sortShowC{index+1}" hold items whose id is the bare keys value. For example, index
            // 0 looks for classList0 first and then sortShowC1.
            MyHtmlDocument doc = WB.GetMyDocumentByUrlSafe(this.CurOpe.FrameUrl);
            MyHtmlElement ele = null;
            IList<MyHtmlElement> eleList = null;
            ele = doc.GetElementById("classList" + index);
            if (ele != null)
            {//只显示当前一级类目
                string eleId = "classItem_" + entity.GetString("keys");
                // Scans the container's All collection for an element whose id equals the expected
                // one; the first match wins.
                eleList = ele.All;
                for (int i = 0; i < eleList.Count; i++)
                {
                    ele = eleList[i];
                    if (ele.Id == eleId)
                    {
                        // The id is stored before the click, and each level overwrites it, so
                        // after the last level "sysSortId" holds the deepest chosen category's id.
                        this.CurUploadStep.TmpData.SetValue("sysSortId", entity.GetInt("id"));
                        ele.InvokeMember("click");

                        return true;
                    }
                }
            }
            else
            {//显示多个类目
                // Columns are numbered from 1 while levels start at 0, hence index + 1.
                ele = doc.GetElementById("sortShowC" + (index + 1));
                if (ele == null)
                {
                    // False makes SelectSort throw PrdSortNotFindException for this level.
                    return false;
                }
                eleList = ele.All;
                for (int i = 0; i < eleList.Count; i++)
                {
                    ele = eleList[i];
                    if (ele.Id == entity.GetString("keys"))
                    {
                        this.CurUploadStep.TmpData.SetValue("sysSortId", entity.GetInt("id"));
                        ele.InvokeMember("click");

                        return true;
                    }
                }
            }

            // Reached when a container exists but none of its elements has the expected id.
            return false;
        }

        /// <summary>
        /// 选择销售方式
        /// </summary>
        /// <param name="ope"></param>
        protected override void VtSelectSellType(BaseOperate ope)
        {
            // Chooses the sale type from the stored sellType value. If the value maps to an enum
            // item named with 一口价, the cSellType1 radio is checked. Any other mapped name clicks
            // the auction-type link. No mapping at all also falls back to cSellType1.
            Entity upEntity = UploadEntity;
            MyHtmlDocument doc = WB.GetMyDocumentByUrlSafe(this.CurOpe.FrameUrl);
            MyHtmlElement ele = null;
            //一口价
            string sellType = upEntity.GetString("sellType").Trim();
            // Single quotes in the value are doubled for the SQL literal; for example, a'b becomes
            // 'a''b'. Rows are limited to enum type 'cslx' of this system.
            IList<Entity> sellTypeItems = new Entity("sys_sysEnumItem").FindByWhere(
                "value='" + sellType.Replace("'", "''") + "' and enumTypeCode='cslx' and sysId=" + (int)SysInfoEnum.Ralsavel);
            if (sellTypeItems.Count > 0)
            {
                // Only the first matching enum row decides the branch.
                if (sellTypeItems[0].GetString("enumItemName").Trim().Contains("一口价"))
                {//一口价
                    ele = doc.GetElementById("cSellType1");
                    if (ele != null)
                    {
                        // The radio is marked by setting its checked attribute, while the auction
                        // branch clicks a link instead.
                        ele.SetAttribute("checked", "true");
                    }
                }
                else
                {//拍卖
                    // Selects, inside the upload form's DL, the link whose href begins with the
                    // commodity-type page address carrying cSellType=2.
                    string pmCss = @"#form1 DIV[className='m950 uploadDiv'] DL[className='uploadDl'] DD A[href^='http://my.ralsavel.com/cgi-bin/commodity_type_choose?cSellType=2']";
                    JOperate.ClickHtmlElement(WB, ope.FrameUrl, pmCss);
                }
            }
            else
            {//默认是一口价
                // Same default as the one-price branch, used when the value has no enum row.
                ele = doc.GetElementById("cSellType1");
                if (ele != null)
                {
                    ele.SetAttribute("checked", "true");
                }
            }
        }    
        #endregion

        #region 异常情况下自定义本地化处理

        /// <summary>
        /// Finds the bill_appraiseProduct row of the current appraisal (OptId) whose order product
        /// matches the key by productOnlineKey or by productGUID. Both {0} placeholders take the
        /// same prdOnlineKey argument. UploadMJPJ skips a link when this yields null.
        /// </summary>
        private DataUtil.Entity GetAppraiseProduct(string prdOnlineKey)
        {
            string whereSql = "bill_appraise_id=" + OptId + " and bill_orderProduct_id in\r\n" +
                        @"                        (select id from bill_orderProduct where productOnlineKey={0} or productGUID={0})";
            DataUtil.Entity ent = new DataUtil.Entity("bill_appraiseProduct");
            return ent.GetFirstByWhere(whereSql, prdOnlineKey);
        }

        /// <summary>
        /// 如果父类中没有对应的本地化，则调用此方法
        /// 自定义本地化非标准数据
        /// 此方法默认返回true，需要时请重写
        /// </summary>
        /// <param name="curOpe">当前操作</param>
        /// <param name="content">当前内容</param>
        /// <param name="uploadValue">处理前本地化数据</param>
        /// <returns>返回true是进入此方法则退出父类方法</returns>
        protected override bool VtUploadDataCustom(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // Without content there is no code to route on, so the base handles it.
            if (content == null)
            {
                return base.VtUploadDataCustom(curOpe, content, uploadValue);
            }

            // Each handled code returns true, which keeps the base class from also processing it.
            if (content.Code == "dd_scydh")//预定货单独定义，
            {//预定货发布
                this.UploadYDH(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_fh_shrxzqh")
            {//上传收货人行政区
                this.UploadXZQH(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_fh_shrdh")
            {//上传收货人电话
                this.UploadPhone(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "sp_sptp")
            {//上传商品图片
                this.UploadPhotos(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_tssp")//上传特色商品
            {
                this.UploadTSSP(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_tspz")//上传特色属性及配置
            {
                this.UploadTSSP(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_mjpj")
            {//上传满记评价
                this.UploadMJPJ(curOpe, content, uploadValue);
                return true;
            }
            else if (content.Code == "dd_tjsp")
            {//添加商品ID
                // Returning true with no action leaves this field as the page has it and bypasses
                // the base handling.
                return true;
            }

            // Codes not listed above get the base class's handling.
            return base.VtUploadDataCustom(curOpe, content, uploadValue);
        }

        /// <summary>
        /// 预定货发布
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="uploadValue"></param>
        private void UploadYDH(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // val stays 0 when the value is null or not an integer. Only a value equal to 1 skips
            // input. For example, "1" does nothing, while "7" or "abc" is typed as text into the
            // operation's CssSelection.
            int val = 0;
            if (uploadValue != null)
            {
                int.TryParse(uploadValue.ToString(), out val);
            }
            if (val == 1)
            {//预定货发布
                //不做处理
                return;
            }
            else
            {
                //预定货上架,上架天数为1天时为：发布预定货
                if (uploadValue != null)
                {
                    JOperate.InputValue(WB, curOpe.FrameUrl, curOpe.CssSelection, uploadValue.ToString());
                }   
            }
        }

        /// <summary>
        /// 行政区
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="uploadValue"></param>
        private void UploadXZQH(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // A null value throws. A non-numeric value parses to 0, and the query then looks for
            // districtCode '0'.
            if (uploadValue == null)
            {
                throw new Exception("没有收货人地址信息");
            }
            int districtCode = 0;
            int.TryParse(uploadValue.ToString(), out districtCode);
            // The parsed integer is formatted back into the quoted districtCode literal. Deleted
            // rows and other systems' rows are excluded.
            string sql = @" select ss.* from sys_sysDistrict ss
                             where ss.del=0  and ss.districtCode='{0}' and ss.sysid={1}";
            IList<EntityCustom> ens = DbUtil.FindBySql(sql, districtCode, (int)this.SysInfo);
            if (ens.Count <= 0)
            {
                // An unknown district leaves the address selectors untouched and raises no error.
                return;
            }
            
            Entity district = ens[0].ToEntity("sys_sysDistrict");
            // Only levels 5 and 4 are handled below; rows at any other level fill nothing.
            int levels = district.GetInt("levels");

            if (levels == 5)//当地区是county时所需处理
            {
                string county = district.GetString("districtCode");   //地区编码与城市名一致
                // A county row's parentId holds the id of its city row, which is looked up within
                // the same system.
                int city_districtCode = district.GetInt("parentId");
                Entity cityEnt = new Entity("sys_sysDistrict").GetFirstByWhere(
                    string.Format("id = {0} and sysId = {1}", city_districtCode, (int)this.SysInfo));
                string city = cityEnt.GetString("districtCode");
                // The city row's parent column supplies the province text, which is matched by
                // :contains against the province links.
                string provice = cityEnt.GetString("parent");

                // Province, city and county are set in that order, parent before child. The
                // selects are found by id prefix (cityId_, areaId_) because their full ids vary.
                JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, "DIV[className='provincelist'] A:contains('" + provice + "')", null);
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id^='cityId_']", city);
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id^='areaId_']", county);

            }

            //当地区为city时所需处理
            if (levels == 4)
            {
                string city = district.GetString("districtCode");   //地区编码与城市名一致
                string provice = district.GetString("parent");

                JOperate.ClickHtmlElement(this.WB, this.CurOpe.FrameUrl, "DIV[className='provincelist'] A:contains('" + provice + "')", null);
                JOperate.InputValue(WB, curOpe.FrameUrl, "SELECT[id^='cityId_']", city);
            }

        }

        /// <summary>
        /// 电话号码有如下情况：
        /// 区号-电话号码-分机
        /// 区号-电话号码
        /// 电话号码-分机
        ///  电话号码
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="uploadValue"></param>
        private void UploadPhone(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // A null or empty phone clears all three boxes, so no earlier value stays in them.
            if (uploadValue == null || uploadValue.ToString() == string.Empty)
            {
                JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone0']", "");
                JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone1']", "");
                JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone2']", "");
                return;
            }

            string phone = uploadValue.ToString();
            // Splitting on '-' gives the area code, number and extension parts described in the
            // summary above.
            string[] str = phone.Split('-');
            // Only 2 or 3 parts are filled in: "010-1234567" fills boxes 0 and 1, "010-1234567-89"
            // fills all three. A bare number without '-' goes to box 1, and one with 4 or more
            // parts leaves the boxes untouched, which makes the inner length check on box 1 always
            // true.
            if (str.Length > 1 && str.Length<4)
            {
                JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone0']", str[0]);
                if (str.Length > 1)
                {
                    JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone1']", str[1]);
                }
                if (str.Length > 2)
                {
                    JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone2']", str[2]);
                }
            }
            else if (str.Length == 1)
            {
                // Boxes 0 and 2 keep whatever they held before.
                JOperate.InputValue(this.WB, curOpe.FrameUrl, "INPUT[id='address_phone1']", str[0]);
            }
            
        }

        /// <summary>
        /// 上传特色商品
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="uploadValue"></param>
        private void UploadTSSP(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
        }

        /// <summary>
        /// 上传特色属性及配置
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="uploadValue"></param>
        private void UploadTSPZ(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
        }

        /// <summary>
        /// Fills the review form. It counts the product-title links on the page. For the link at
        /// position i, it looks up the stored appraisal, writes the translated level into level{i}
        /// and the text into ratecontent{i}. Level 3 also writes reasons into bad_reason{i}. The
        /// link position i must line up with the numbered inputs.
        /// </summary>
        private void UploadMJPJ(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            string gatherCss = @"DIV[className='entry'] DIV[className='rate_goods'] P[className='title'] A";
            string orderProductKeys = null;//订货单号
            Entity appraiseEnt = null;
            string setValueCss = "";
            // Number of product links found with the review-page selector; the loop below visits
            // each one by position.
            int count = JOperate.GetHtmlElementCount(WB, curOpe.FrameUrl, curOpe.GatherWithRegular, 
                GatherPosEnum.Href, gatherCss, null,0);
            for (int i = 0; i < count; i++)
            {
                // Reads the i-th link's href, with "com/" given as the marker. The result is used
                // as the order product key matched in GetAppraiseProduct.
                orderProductKeys = JOperate.GatherText(WB, this.CurOpe.FrameUrl, this.CurOpe.GatherWithRegular, 
                    gatherCss, null, "", GatherPosEnum.Href, "href", "com/",null, i, this.CurOpe.GroupIndex);

                appraiseEnt = this.GetAppraiseProduct(orderProductKeys);
                if (appraiseEnt == null)
                {
                    continue;
                }

                // The raw stored level is kept for the level-3 test; only the value typed into the
                // page is translated through the content's enum.
                int level = appraiseEnt.GetInt("appraiseLevel");
                setValueCss =  "INPUT[name='level" + i.ToString() + "']";
                JOperate.InputValue(WB, curOpe.FrameUrl, setValueCss, this.TransUploadSysEnum(content, level).ToString());
                setValueCss = "TEXTAREA[id='ratecontent" + i.ToString() + "']";
                JOperate.InputValue(WB, curOpe.FrameUrl, setValueCss, appraiseEnt.GetString("appraiseContent"));
                if (level == 3)
                {//差评需要写原因
                    setValueCss = "INPUT[name='bad_reason" + i.ToString() + "']";
                    string badAppraiseReason = appraiseEnt.GetString("badAppraiseReason");
                    // Reason codes are '|'-separated. For example, "1|4|" yields "1", "4" and "",
                    // and the empty part is skipped. Each code is translated through content
                    // dd_cpyy and written to the same bad_reason{i} input in turn. int.Parse
                    // throws on a non-numeric part.
                    string[] strReasons = badAppraiseReason.Split('|');
                    OperateContent opeCnt = OperateContentGetter.GetContentByCode("dd_cpyy");

                    for (int j = 0; j < strReasons.Length; j++)
                    {
                        if (strReasons[j].Length > 0)
                        {
                            int reason = int.Parse(strReasons[j]);
                            JOperate.InputValue(WB, curOpe.FrameUrl, setValueCss, this.TransUploadSysEnum(opeCnt, reason).ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="uploadValue"></param>
        private void UploadPhotos(UploadOperate curOpe, OperateContent content, object uploadValue)
        {
            // A null value throws instead of uploading no pictures.
            if (uploadValue == null)
            {
                throw new Exception("请添加图片");
            }
            // Each '|'-separated path is relative to AppConfig.CurrentDomainDirectory. Files that
            // do not exist are skipped and not counted.
            string[] strPics = uploadValue.ToString().Split('|');
            int picCount = 0;
            for (int i = 0; i < strPics.Length; i++)
            {
                string imgPath = AppConfig.CurrentDomainDirectory + strPics[i];
                if (System.IO.File.Exists(imgPath))
                {
                    // The check runs before the sixth existing file, so at most five pictures are
                    // uploaded.
                    if (picCount > 4)
                    {
                        return;
                    }
                    // The index passed is the path's position in the list, not the upload count.
                    // For example, with [missing, a.jpg], a.jpg is sent with index 1.
                    JOperate.InputFile(WB, curOpe.FrameUrl, curOpe.CssSelection, imgPath, i);
                    picCount++;
                }
            }
        }
        #endregion

        #region 翻页

        /// <summary>
        /// 翻页
        /// </summary>
        /// <param name="pageNum"></param>
        /// <returns></returns>
        protected override bool VtTransferPage(int pageNum)
        {
            //商品管理
            if (this.CurContentType == ContentTypeEnum.ProductList)
            {
                // Product-list paging types the page number into the page-skip box and then clicks
                // the box's button.
                string cssPath = @"#Pagination2 DIV[className='paginator'] SPAN[className='page-skip'] INPUT[name='inputItem']";
                JOperate.InputValue(WB, this.CurOpe.FrameUrl, cssPath, pageNum.ToString());
                cssPath = "#Pagination2 DIV[className='paginator'] SPAN[className='page-skip'] BUTTON";
                JOperate.ClickHtmlElement(WB, this.CurOpe.FrameUrl, cssPath);
                return true;
            }
            else if (this.CurContentType == ContentTypeEnum.ExpressRule)
            {//模板翻页
                // Shipping-template paging calls the page's GoPage script with "shippingfee_list",
                // the page number and "page".
                JOperate.InvokeScriptSafe(WB, this.CurOpe.FrameUrl, "GoPage", "shippingfee_list", pageNum, "page");
                return true;
            }
            // Other content types page through the base class.
            return base.VtTransferPage(pageNum);
        }

        #endregion


        #region 定时器事件

        /// <summary>
        /// Adds nothing to the base timer handling.
        /// </summary>
        protected override void VtTimerTick()
        {
            base.VtTimerTick();
        }
        #endregion

        #region 转换方法

        /// <summary>
        /// 转换上架数据
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="content"></param>
        /// <param name="beforeTranValue"></param>
        /// <param name="afterTranValue"></param>
        protected override bool VtTransUploadValue(UploadOperate curOpe, OperateContent content, object beforeTranValue, out object afterTranValue)
        {
            // For the three address codes, the value is a '|'-separated list of
            // bill_deliveryAddress keys. Each key is mapped to its addressOnlineKey, and keys
            // without a row or without an online key are dropped. For example, "5|9", where 5 has
            // online key A and 9 has none, becomes "A". If nothing maps, the original value is
            // kept.
            if (content.Code == "dd_fhdz" || content.Code == "dd_wlqhdz" || content.Code == "dd_scthdz")
            {
                //运费地址转换
                string strBeforeTranValue = beforeTranValue as string;
                string strAfterTranValue = string.Empty;

                if (string.IsNullOrEmpty(strBeforeTranValue))
                {
                    afterTranValue = beforeTranValue;
                }
                else
                {
                    Entity entUseAddress = new Entity("bill_deliveryAddress");
                    string[] onlineInts = strBeforeTranValue.Split('|');
                    foreach (string onlind in onlineInts)
                    {
                        Entity ent = entUseAddress.FindByKey(onlind);
                        if (ent != null)
                        {
                            string upKey = ent.GetString("addressOnlineKey");
                            if (!string.IsNullOrEmpty(upKey))
                            {
                                // Each key is added with a leading '|', and the Substring(1) below
                                // strips the first one.
                                strAfterTranValue += "|" + upKey;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(strAfterTranValue))
                    {
                        afterTranValue = beforeTranValue;
                    }
                    else
                    {
                        afterTranValue = strAfterTranValue.Substring(1);
                    }
                }
                return true;
            }
            if (content.Code == "sp_dssjrq")
            {
                // Ignores beforeTranValue and formats the item's onSellDate as year, month and
                // day, each followed by its Chinese unit character.
                afterTranValue = this.UploadEntity.GetDate("onSellDate").ToString("yyyy年MM月dd日");
                return true;
            }
            return base.VtTransUploadValue(curOpe, content, beforeTranValue, out afterTranValue);
        }

        /// <summary>
        /// 转换采集数据
        /// </summary>
        /// <param name="cus"></param>
        /// <param name="content"></param>
        /// <param name="afterTranValue"></param>
        /// <returns></returns>
        protected override bool VtTransGatherValue(EntityCustom cus, OperateContent content, out object afterTranValue)
        {
            // The code is compared lowercased, but the gathered column is still read using the
            // original content.Code.
            string code = content.Code.Trim().ToLower();
            afterTranValue = null;
            if (code == "sp_url")
            {//拍拍商品地址与淘宝系不同需要特殊处理，拍拍所要转换的数据为商品Id
                string itemId = cus.GetString(content.Code).Trim().ToLower();
                if (string.IsNullOrEmpty(itemId))
                {
                    // An empty item id reports no conversion, and afterTranValue stays null.
                    return false;
                }
                // The trimmed, lowercased item id goes into the item-update page address with
                // iUpdateType=1 and cSellType=0.
                afterTranValue = "http://my.ralsavel.com/cgi-bin/item_mgn/updateview?sItemid=" + itemId + "&iUpdateType=1&cSellType=0"; 
                return true;
            }

            return base.VtTransGatherValue(cus, content, out afterTranValue);
        }

        /// <summary>
        /// 获取采集对应的选项
        /// </summary>
        /// <param name="cus"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        protected override int VtTransGatherPrdSort(EntityCustom cus, OperateContent content)
        {
            // The gathered value is trimmed, lowercased and quote-doubled, then matched against
            // sys_sysSort.keys for this system among rows that are not deleted. The matching id is
            // returned through GetIntBySql.
            string beforeTranValue = cus.GetString(content.Code).Trim().ToLower().Replace("'", "''");
            string sql = "select s.id from sys_sysSort s where s.sysid=" + (int)this.SysInfo + " and s.keys='" + beforeTranValue + "' and s.del=0";

            return DbUtil.GetIntBySql(sql);
        }

        #endregion

        #region 拍拍属性上架

        /// <summary>
        /// 拍拍上传属性方法重写，拍拍属性是动态生成的，没有一定的规律可循。
        /// </summary>
        /// <param name="curOpe"></param>
        /// <param name="gatherSellProsList"></param>
        /// <param name="gatherCusomProsList"></param>
        protected override Exception VtUploadSellProperty(UploadOperate curOpe, IList<ProductSellPropertyValue> gatherSellProsList, IList<ProductCustomPropertyValue> gatherCusomProsList)
        {
           return null;
        }

        /// <summary>
        /// 获取本次要上架的自定义属性列表
        /// </summary>
        /// <returns></returns>
        private Dictionary<Entity, IList<Entity>> GetUploadCustomProperty()
        {
            // Maps each sp_customProperty row of the current item and system to its
            // sp_customPropertyValue rows. Returns null, not an empty dictionary, when the item
            // has none.
            Dictionary<Entity, IList<Entity>> dicItemCustomPro = new Dictionary<Entity, IList<Entity>>();
            IList<Entity> tempCustomSellPropertyList = new Entity("sp_customProperty").FindByWhere(
                    "itemId = " + this.UploadEntity.GetInt("id") + " and sysid = " + (int)this.SysInfo);

            if (tempCustomSellPropertyList == null || tempCustomSellPropertyList.Count == 0)
            {
                return null;
            }

            IList<Entity> cusPropertyValueList = null;
            foreach (Entity tempCusProperty in tempCustomSellPropertyList)
            {
                cusPropertyValueList = new Entity("sp_customPropertyValue").FindByWhere(
                    "customPropertyId = " + tempCusProperty.GetInt("id"));

                dicItemCustomPro.Add(tempCusProperty, cusPropertyValueList);
            }

            return dicItemCustomPro;
        }

        /// <summary>
        /// 获取要上架的商品属性
        /// </summary>
        /// <returns></returns>
        private DataTable GetUploadSellProperty()
        {
            // Loads the current item's sp_sellProperty rows for this system and returns null when
            // there are none. Each row's sellProInfos is rewritten in the returned table.
            string getSql = string.Format("select * from sp_sellProperty where itemId = {0} and sysId = {1}", UploadEntity.GetInt("id"), (int)this.SysInfo);
            DataTable dtSellProperty = DbUtil.FindDtBySql(getSql);

            if (dtSellProperty == null || dtSellProperty.Rows.Count == 0)
            {
                return null;
            }

            //提取商品属性的sellInfos的第2个分号后面的数据

            string strSellValue, tempString;
            foreach (DataRow dr in dtSellProperty.Rows)
            {
                strSellValue = string.Empty;
                string[] arrSellInfos = dr["sellProInfos"].ToString().Split('|');

                foreach (string arrSellInfo in arrSellInfos)
                {
                    // Keeps the text after the second ':' of each part. For example,
                    // "1:2:红|3:4:XL" becomes "红|XL". A part with one colon, such as "a:b", keeps
                    // "b", and a part with no colon stays whole.
                    tempString = arrSellInfo.Substring(arrSellInfo.IndexOf(':') + 1);
                    tempString = tempString.Substring(tempString.IndexOf(':') + 1);
                    strSellValue = strSellValue + tempString + "|";
                }

                dr["sellProInfos"] = strSellValue.TrimEnd('|');
            }

            return dtSellProperty;
        }

        /// <summary>
        /// Returns the first row whose sellProInfos parts, split on '|', match the given parts in
        /// number and membership, in any order. For example, "红|XL" matches a row holding "XL|红".
        /// Returns null when no row matches. A repeated part in the argument makes Dictionary.Add
        /// throw.
        /// </summary>
        private DataRow GetMatchSellProperyInfos(DataTable dtSellProperty, string sellProInfos)
        {
            DataRow matchDr = null;
            string[] arr = sellProInfos.Split('|');
            Dictionary<string, string> dtChain = new Dictionary<string, string>();
            foreach (string str in arr)
            {
                dtChain.Add(str, str);
            }

            foreach (DataRow dr in dtSellProperty.Rows)
            {
                string[] rowSellProInfos = Renrafen.CommonUtil.DataConvert.ToString(dr["sellProInfos"]).Split('|');
                bool isMatch = true;
                if (rowSellProInfos.Length != arr.Length)
                {
                    isMatch = false;
                    continue;
                }
                // The loop continues after a mismatch; only the final flag decides whether the row
                // is taken.
                foreach (string str in rowSellProInfos)
                {
                    if (!dtChain.ContainsKey(str))
                    {
                        isMatch = false;
                    }
                }

                if (isMatch)
                {
                    matchDr = dr;
                    break;
                }
            }

            return matchDr;
        }
        #endregion
    }
}
