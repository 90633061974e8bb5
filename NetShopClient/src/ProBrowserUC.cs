/*
 * Hosts an embedded browser that shows a product-property HTML page and links it to the rest of
 * the client. Control flows in both directions. Host code calls Request to load a page, then calls
 * public methods that run named page scripts to read, fill in or check properties. Because the
 * constructor makes this control the page's scripting object, the page can call back into
 * FindChildProperty, FindDefaultValue and the Fill/AutoChange methods, which build HTML from
 * cached per-category tables or raise events for subscribers. The property tables for each
 * category are cached in a dictionary that holds at most five categories. When a non-blank page
 * finishes loading, the control raises InitBasicPro and, for Tmall shops, rebuilds the brand
 * dropdown from the shop's brand table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using NetShopEngine;

using Renrafen.CommonUtil;
using IfacesEnumsStructsClasses;
using csExWB;
using NetShop.Client.Product.Bll;
using NetShop.Common;


namespace NetShop.Client
{
    [ComVisibleAttribute(true)]
    public partial class ProBrowserUC : UserControl
    {
        /// <summary>
        /// Set to false and not changed by any code in this class.
        /// </summary>
        private bool waitDocumentComplete = false;
        /// <summary>
        /// Subscribers are raised on each completed non-blank document load and by
        /// InitBasicProperty. IntialBasicProperty sets this to null after pushing data to the page,
        /// so they run only until that push succeeds.
        /// </summary>
        private InitBasicProEventHandler initBasicPro;
        private AutoFillPriceEventHandler autoFillPrice;
        private AutoFillNumsEventHandler autoFillNums;
        private AutoChangeNumsEventHandler changeNumEnable;

        /// <summary>
        /// DocumentComplete overwrites this with the shop type from the controller.
        /// InitBasicProperty forces it to true. FindChildProperty reads it to decide whether the
        /// brand fallback applies.
        /// </summary>
        public bool isTmall { get; set; }
        public int shopId { get; set; }
        public bool isPublishProduct { get; set; }
        /// <summary>
        /// Passes the browser's ready state through. IntialBasicProperty uses it to act only on a
        /// fully loaded document.
        /// </summary>
        public tagREADYSTATE ReadyState 
        {
            get {
                return this.wbBasicProperty.ReadyState;
            }
        }

        /// <summary>
        /// Key into the category cache and the sortId filter for every table lookup. A value of
        /// zero or less makes FindChildProperty return an empty string.
        /// </summary>
        public int SysSortId { get; set; }

        /// <summary>
        /// A null browser URL is mapped to an empty string, so callers never get null from this
        /// property.
        /// </summary>
        public string WBUrl
        {
            get
            {
                string url = wbBasicProperty.Url;
                if (string.IsNullOrEmpty(url))
                {
                    return string.Empty;
                }
                else
                {
                    return url;
                }
            }
        }

        public delegate void InitBasicProEventHandler();

        /// <summary>
        /// Events are backed by private delegate fields so the control can raise them and clear
        /// them directly, as IntialBasicProperty does with initBasicPro.
        /// </summary>
        public event InitBasicProEventHandler InitBasicPro
        {
            add { initBasicPro += value; }
            remove { initBasicPro -= value; }
        }

        public event AutoFillPriceEventHandler AutoFillPrice
        {
            add { autoFillPrice += value; }
            remove { autoFillPrice -= value; }
        }

        public event AutoFillNumsEventHandler AutoFillNums
        {
            add { autoFillNums += value; }
            remove { autoFillNums -= value; }
        }

        public event AutoChangeNumsEventHandler ChangeNumEnable
        {
            add { changeNumEnable += value; }
            remove { changeNumEnable -= value; }
        }

        /// <summary>
        /// Replaced with a new instance each time DocumentComplete finds a document on a Tmall
        /// shop.
        /// </summary>
        private Client.Controller.ProductBaseController productBaseController;


        /// <summary>
        /// The dictionary must exist before any lookup runs. Setting ObjectForScripting here
        /// replaces the designer's value (the browser itself) with this ComVisible control, so page
        /// script reaches this class's public members.
        /// </summary>
        public ProBrowserUC()
        {
            InitializeComponent();
            dicSortIdAndSortRelatedInfo = new Dictionary<int, SortRelatedInfo>();
            wbBasicProperty.ObjectForScripting = this;
            wbBasicProperty.DocumentComplete += new DocumentCompleteEventHandler(wbBasicProperty_DocumentComplete);
            wbBasicProperty.BeforeNavigate2 += new BeforeNavigate2EventHandler(wbBasicProperty_BeforeNavigate2);
            this.Disposed += new EventHandler(ProBrowserUC_Disposed);
            productBaseController = new Client.Controller.ProductBaseController();
        }

        private string aimUrl;//记录要加载的url,主要用于处理wb多次触发OnDocumentComplete事件

        /// <summary>
        /// 判断是否是自己要跳转的url;
        /// </summary>
        /// <returns></returns>
        private bool NavigatedAimUrl()
        {
            try
            {
                if (wbBasicProperty == null)
                {
                    return false;
                }
                if (wbBasicProperty.Url == aimUrl)
                {
                    return true;
                }
                else if (wbBasicProperty.Url == null || aimUrl == null)
                {
                    return false;
                }
                else
                {
                    string[] urlArr1 = wbBasicProperty.Url.Split(new char[] { '\\', '/' });
                    string[] urlArr2 = aimUrl.Split(new char[] { '\\', '/' });

                    if (urlArr1 == null || urlArr2 == null)
                        return false;


                    if (urlArr1.Length > 0 && urlArr2.Length > 0)
                    {
                        if (urlArr1[urlArr1.Length - 1] == urlArr2[urlArr2.Length - 1])
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                AppUtil.SendErrorInfo(ex, "");
                return false;
            }

        }

        /// <summary>
        /// web组件加载url
        /// </summary>
        /// <param name="url"></param>
        public void Request(string url)
        {
            string blankUrl = "about:blank";
            if (string.IsNullOrEmpty(url))
            {
                url = blankUrl;
            }
            if (url != blankUrl && url.EndsWith(".html"))
            {
                lblLoading.Visible = true;
            }

            try
            {
                this.wbBasicProperty.Navigate(url);
            }
            catch (Exception)
            {

            }
            aimUrl = url;
        }

        /// <summary>
        /// Enables each context-menu item only when the document reports that command as currently
        /// possible.
        /// </summary>
        private void myDoc_ContextMenuShowing(object sender, MyHtmlElementEventArgs e)
        {
            tsMenuItemCut.Enabled = CanCut();
            tsMenuItemCopy.Enabled = CanCopy();
            tsMenuItemPaste.Enabled = CanPaste();
            tsMenuItemDel.Enabled = CanDelete();
        }

        /// <summary>
        /// A blank.html page only hides the loading label; InitBasicPro is not raised for it. Other
        /// pages raise InitBasicPro before the shop type is read. On Tmall shops the first select
        /// whose id carries a property id (after the first underscore) that names a brand has its
        /// options rebuilt from the shop's brand table, and the loop then stops.
        /// </summary>
        private void wbBasicProperty_DocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            if (e.url.IndexOf("blank.html") >= 0)
            {
                this.lblLoading.Visible = false;
                return;
            }
            if (initBasicPro != null)
                initBasicPro();

            this.lblLoading.Visible = false;

            isTmall = productBaseController.GetTaobaoShopType(shopId);
            if (isTmall)
            {
                IList<MyHtmlElement> list = null;
                if (wbBasicProperty.MyDocument != null)
                {
                    list = wbBasicProperty.MyDocument.GetElementsByTagName("select");
                    productBaseController = new Client.Controller.ProductBaseController();
                    foreach (MyHtmlElement myEl in list)
                    {
                        // Assumes ids of the form prefix_propertyId. The second segment is the
                        // property id looked up for its name.
                        string sid = myEl.Id.Split('_')[1];
                        string name = productBaseController.GetPropertyName(DataConvert.ToInt(sid));
                        if (name.Contains("品牌"))
                        {
                            // selectedIndex -1 means nothing is selected. In that case mel stays
                            // null and the else branch builds the list with no option marked.
                            int selectIndex = DataConvert.ToInt(myEl.GetAttribute("selectedIndex"));
                            MyHtmlElement mel = null;
                            if (selectIndex >= 0)
                            {
                                mel = myEl.GetElementsByTagName("option")[selectIndex];
                            }
                            IHTMLElement outHtml = myEl.HE;
                            // Each row gives an option with value pId:vId and text vName. For
                            // example, pId 20000 and vId 123 give value 20000:123.
                            DataTable dt = productBaseController.GetbrandByShopId(shopId);
                            string optionsHtml = string.Empty;
                            string selectHtml = string.Empty;
                            if (mel != null)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Marks the table option whose pId:vId equals the value
                                    // currently selected, so the user's choice survives the
                                    // rebuild.
                                    if (mel.GetAttribute("value") != (dt.Rows[i]["pId"].ToString() + ":" + dt.Rows[i]["vId"].ToString()))
                                    {
                                        optionsHtml += "<OPTION class=hasChildProperty value=" + dt.Rows[i]["pId"].ToString() + ":" + dt.Rows[i]["vId"].ToString() + ">" + dt.Rows[i]["vName"].ToString() + "</OPTION>";
                                    }
                                    else
                                    {
                                        optionsHtml += "<OPTION class=hasChildProperty value=" + dt.Rows[i]["pId"].ToString() + ":" + dt.Rows[i]["vId"].ToString() + " selected>" + dt.Rows[i]["vName"].ToString() + "</OPTION>";
                                    }
                                }
                                // The opening select tag is kept by cutting OuterHtml at its first
                                // '>'. The placeholder option is marked selected when the current
                                // value is empty, and the trailing 20000:-1 option is marked when
                                // the current value is 20000:-1. Otherwise the matched table
                                // option from the loop keeps the selection.
                                if (string.IsNullOrEmpty(mel.GetAttribute("value")))
                                {
                                    selectHtml = myEl.OuterHtml.Substring(0, myEl.OuterHtml.IndexOf('>') + 1) + "<OPTION style=\"COLOR: #999\" selected value=\"\">请选择</OPTION>" + optionsHtml + "<OPTION class=hasChildProperty value=20000:-1>其他</OPTION></SELECT>";
                                }
                                else
                                {
                                    if (mel.GetAttribute("value") == "20000:-1")
                                    {
                                        selectHtml = myEl.OuterHtml.Substring(0, myEl.OuterHtml.IndexOf('>') + 1) + "<OPTION style=\"COLOR: #999\" value=\"\">请选择</OPTION>" + optionsHtml + "<OPTION class=hasChildProperty value=20000:-1 selected>其他</OPTION></SELECT>";
                                    }
                                    else
                                    {
                                        selectHtml = myEl.OuterHtml.Substring(0, myEl.OuterHtml.IndexOf('>') + 1) + "<OPTION style=\"COLOR: #999\" value=\"\">请选择</OPTION>" + optionsHtml + "<OPTION class=hasChildProperty value=20000:-1>其他</OPTION></SELECT>";
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    optionsHtml += "<OPTION class=hasChildProperty value=" + dt.Rows[i]["pId"].ToString() + ":" + dt.Rows[i]["vId"].ToString() + " >" + dt.Rows[i]["vName"].ToString() + "</OPTION>";
                                }
                                selectHtml = myEl.OuterHtml.Substring(0, myEl.OuterHtml.IndexOf('>') + 1) + "<OPTION style=\"COLOR: #999\" value=\"\">请选择</OPTION>" + optionsHtml + "<OPTION class=hasChildProperty value=20000:-1>其他</OPTION></SELECT>";

                            }
                            // Setting outerHTML on the underlying element replaces the whole
                            // select in the page with the rebuilt markup.
                            outHtml.outerHTML = selectHtml;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the loading label for any real navigation. about:blank and the javascript:;
        /// placeholder are left out, so they do not leave the label stuck over the page.
        /// </summary>
        void wbBasicProperty_BeforeNavigate2(object sender, BeforeNavigate2EventArgs e)
        {
            if (e.url != null && e.url != "about:blank" && e.url != "javascript:;")
            {
                this.lblLoading.Visible = true;
            }
        }

        /// <summary>
        /// Disposes the browser only if it is not already disposed or disposing. Setting the field
        /// to null makes NavigatedAimUrl return false afterwards.
        /// </summary>
        private void ProBrowserUC_Disposed(object sender, EventArgs e)
        {
            if (wbBasicProperty != null && !wbBasicProperty.IsDisposed && !wbBasicProperty.Disposing)
            {
                wbBasicProperty.Dispose();
            }
            wbBasicProperty = null;
        }

        /// <summary>
        /// 从basicProduct页面得到商品基本属性
        /// </summary>
        /// <returns></returns>
        public List<ProductProItem> GetBasicProperties()
        {
            List<ProductProItem> list = null;
            string basicProStr = string.Empty;
            if (wbBasicProperty.MyDocument != null)
            {
                basicProStr = InvokeScript("getBasicProperty");
            }
            if (!string.IsNullOrEmpty(basicProStr))
            {
                JsonSerializer jsonSerializer = new JsonSerializer();
                using (StringReader sr = new StringReader(basicProStr))
                {
                    list = jsonSerializer.Deserialize<List<ProductProItem>>(new JsonTextReader(sr));
                }
            }
            return list;
        }

        /// <summary>
        /// 初始化tmall属性
        /// </summary>
        /// <param name="list"></param>
        public void IntialBasicProperty(List<ProductProItem> list)
        {
            if (list == null || list.Count == 0 || WBUrl == null)
                return;

            if (ReadyState == tagREADYSTATE.READYSTATE_COMPLETE && wbBasicProperty.Url.ToString().EndsWith(".html"))
            {
                JsonSerializer jsonSerializer = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter textWriter = new StringWriter(sb);
                jsonSerializer.Serialize(textWriter, list);
                InvokeScript("intialBasicProperty", new object[] { sb.ToString() });
                initBasicPro = null;
            }

        }

        /// <summary>
        /// 初始化品牌
        /// </summary>
        public void InitBasicProperty()
        {
            if (initBasicPro != null)
            {
                isTmall = true;
                initBasicPro();
            }
        }

        /// <summary>
        /// 检验基本属性
        /// </summary>
        /// <returns></returns>
        public string ValidateProperties()
        {
            return InvokeScript("checkBasicProperty");
        }

        /// <summary>
        /// 检验基本属性是否全新
        /// </summary>
        /// <returns></returns>
        public string ValidatePropertiesIsNew()
        {
            string result = null;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("ValidatePropertiesIsNew");
            if (ret != null)
            {
                result = ret.ToString();
            }
            return result;
        }

        /// <summary>
        /// 价格变动 查看所有属性是否正确
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public string TaoBaoCheckPrice(decimal price)
        {
            string result = null;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("TaoBaoCheckPrice", new object[] { price });
            if (ret != null)
            {
                result = ret.ToString();
            }
            return result;
        }

        /// <summary>
        /// 淘宝检验
        /// </summary>
        /// <returns></returns>
        public string TaobaoCheck()
        {
            string result = null;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("TaobaoCheck");
            if (ret != null)
            {
                result = ret.ToString();
            }
            return result;
        }

        /// <summary>
        /// 拍拍价格改变时调用js方法验证价格
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public string RalsaVelCheckPrice(decimal price)
        {
            string result = null;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("RalsaVelCheckPrice", new object[] { price });
            if (ret != null)
            {
                result = ret.ToString();
            }
            return result;
        }

        /// <summary>
        /// 拍拍检验价格和库存是否为整数
        /// </summary>
        /// <returns></returns>
        public string RalsaVelCheckPriceAndNum()
        {
            string result = null;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("CheckRalsaVelCustomProperty");
            if (ret != null)
            {
                result = ret.ToString();
            }
            return result;
        }

        /// <summary>
        /// 检查属性
        /// </summary>
        /// <returns></returns>
        public string YouaCheck()
        {
            string result = null;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("YouaCheck");
            if (ret != null)
            {
                result = ret.ToString();
            }
            return result;
        }

        /// <summary>
        /// 属性检查
        /// </summary>
        /// <returns></returns>
        public bool CheckYouaSameProp()
        {
            bool result = false;
            object ret = this.wbBasicProperty.MyDocument.InvokeScript("CheckYouaSameProp");
            if (ret != null)
            {
                if (bool.TryParse(ret.ToString(), out result))
                    return result;
            }

            return result;
        }

        /// <summary>
        /// 选择某一基本属性时，寻找该属性的子属性
        /// </summary>
        /// <param name="propertyId"></param>
        /// <param name="propertyValue"></param>
        /// <returns></returns>
        public string FindChildProperty(int propertyId, string propertyValue)
        {
            int sysSortId = SysSortId;

            if (sysSortId <= 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            SortRelatedInfo sortRelatedInfo = null;
            // Missing categories get an empty cache entry first. The tables are filled in lazily
            // below, so later calls for the same category skip the database.
            if (dicSortIdAndSortRelatedInfo.ContainsKey(SysSortId))
            {
                sortRelatedInfo = dicSortIdAndSortRelatedInfo[SysSortId];
            }
            else
            {
                sortRelatedInfo = new SortRelatedInfo();
                AddSortRelatedInfoToDic(SysSortId, sortRelatedInfo);
            }

            DataRow[] rows = null;
            if (sortRelatedInfo.dtSysProperty == null)
            {
                sortRelatedInfo.dtSysProperty = new DataUtil.Entity("sys_sysProperty").FindDtByWhere("sortId={0}", sysSortId);
            }


            if (sortRelatedInfo.dtSysProperty != null && sortRelatedInfo.dtSysProperty.Rows.Count > 0)
            {

                if (!isTmall)
                {
                    // Matches children tied to this exact parent value, ordered by the keys
                    // column. The value is escaped so a quote in it cannot break the filter
                    // expression.
                    rows = sortRelatedInfo.dtSysProperty.Select(string.Format("parentId={0} and parentPropertyValue='{1}'", propertyId, EscapeFilterValue(propertyValue)), "keys asc");
                }
                else
                {
                    string proName = productBaseController.GetPropertyName(propertyId);

                    rows = sortRelatedInfo.dtSysProperty.Select(string.Format("parentId={0} and parentPropertyValue='{1}'", propertyId, EscapeFilterValue(propertyValue)), "keys asc");
                    // Tmall brand fallback: when no child is tied to the chosen brand value, and
                    // the value is not the 20000:-1 other option, every child of the brand
                    // property is considered. Several matches are cut to the first. A single match
                    // itself named brand gives no output.
                    if (rows.Length <= 0)
                    {
                        if (proName == "品牌" && propertyValue != "20000:-1")
                        {
                            rows = sortRelatedInfo.dtSysProperty.Select(string.Format("parentId={0}", propertyId), "keys asc");
                            if (rows.Length > 1)
                            {
                                rows = DeleteOtherRow(rows);
                            }
                            else if (rows.Length == 1 && rows[0]["name"].ToString() == "品牌")
                            {
                                rows = null;
                            }
                        }
                        else
                        {
                            rows = sortRelatedInfo.dtSysProperty.Select(string.Format("parentId={0} and parentPropertyValue='{1}'", propertyId, EscapeFilterValue(propertyValue)), "keys asc");
                        }
                    }
                }
            }
            if (rows == null || rows.Length <= 0)
            {
                return "";
            }
            if (sortRelatedInfo.dtSysPropertyValue == null)
            {
                sortRelatedInfo.dtSysPropertyValue = new DataUtil.Entity("sys_sysPropertyValue").FindDtByWhere("sortId={0}", SysSortId);
            }


            DataTable propertyValueTable = sortRelatedInfo.dtSysPropertyValue;
            if (propertyValueTable == null || propertyValueTable.Rows.Count <= 0)
            {
                return "";
            }

            int propId = 0;
            string propName = string.Empty;
            bool allowNull = true;
            bool keyProp = true;
            string mustWrite = string.Empty;
            string className = string.Empty;
            string inputClass = string.Empty;
            int valueType = 0;
            bool hasChild = false;
            bool isStandardProduct = false;
            string propValue = string.Empty;
            DataRow[] valueRows = null;
            // Each child row becomes one tr with a label cell. Rows with allowNull false get the
            // orange asterisk and the notAllowNull class, which the page can use to flag required
            // fields.
            foreach (DataRow row in rows)
            {
                propId = DataConvert.ToInt(row["id"]);
                propName = row["name"].ToString();
                allowNull = DataConvert.ToBoolean(row["allowNull"]);
                keyProp = true;
                valueRows = propertyValueTable.Select("propertyId=" + propId, "name asc");
                if (allowNull)
                {
                    mustWrite = string.Empty;
                    className = string.Empty;
                    inputClass = "class='textBox'";
                }
                else
                {
                    mustWrite = "<span class='orange'>*</span>";
                    className = "class='notAllowNull'";
                    inputClass = "class='textBox notAllowNull'"; ;
                }
                // valueType 1 adds chkBoxGroup to the row class. parentId records which property
                // produced these rows in the page.
                sb.Append("<tr class='childProp" + (DataConvert.ToInt(row["valueType"]) == 1 ? " chkBoxGroup" : string.Empty) + "' parentId='" + propertyId + "'>");
                sb.Append("<td nowrap='nowrap'>" + mustWrite + "<label for='prop_" + propId + "'>" + propName + ":</label></td>");
                valueType = DataConvert.ToInt(row["valueType"]);
                // valueType 0 draws a dropdown, 1 a checkbox group and 2 a text box. Any other
                // value leaves only the label cell.
                switch (valueType)
                {
                    case 0: //draw dropdownlist
                        hasChild = false;
                        for (int i = 0; i < valueRows.Length; i++)
                        {
                            // If any value of this property has children, the select gets
                            // hasChildSelect and an onchange call to findChildProperty, so
                            // choosing a value can load the next level.
                            if (Convert.ToBoolean(valueRows[i]["hasChildProperty"]))
                            {
                                hasChild = true;
                                break;
                            }
                        }
                        sb.Append("<td><select id='prop_" + propId + "' name='cp_" + propId + "' " + className);
                        if (hasChild)
                        {
                            sb.Append(" hasChildSelect='true' onchange='findChildProperty(this);' ");
                        }
                        if (keyProp)
                        {
                            sb.Append(" keyPropClass='true' ");
                        }
                        sb.Append(">");

                        sb.Append("<option value='' style='color:#999;'>请选择</option>");
                        for (int i = 0; i < valueRows.Length; i++)
                        {
                            sb.Append("<option value='" + valueRows[i]["value"].ToString() + "'");
                            if (Convert.ToBoolean(valueRows[i]["hasChildProperty"]))
                            {
                                sb.Append(" class='hasChildProperty'");
                            }
                            // isStandardProduct may be DBNull, which counts as false and avoids a
                            // conversion exception.
                            isStandardProduct = valueRows[i]["isStandardProduct"] != DBNull.Value && Convert.ToBoolean(valueRows[i]["isStandardProduct"]);
                            if (isStandardProduct)
                            {
                                sb.Append(" standardProduct='true' ");
                            }
                            sb.Append(">" + valueRows[i]["name"].ToString() + "</option>");
                        }
                        sb.Append("</select></td>");
                        break;
                    case 1:
                        sb.Append("<td class='tdPropValue'>");
                        for (int i = 0; i < valueRows.Length; i++)
                        {
                            hasChild = Convert.ToBoolean(valueRows[i]["hasChildProperty"]);
                            propValue = valueRows[i]["value"].ToString();
                            // Checkbox ids combine property and value, for example prop_12_3 for
                            // property 12 with value 3. All boxes share the name cp_12, so the
                            // group posts together.
                            sb.Append("<div  style='WIDTH: 200px' class='chkboxWrap'><input type='checkbox' id='prop_" + propId + "_" + propValue + "' name='cp_" + propId + "' value='" + propValue + "' ");
                            if (hasChild)
                            {
                                sb.Append(" class='hasChildProperty' ");
                            }
                            sb.Append(" />");
                            sb.Append("<label for='prop_" + propId + "_" + propValue + "'>" + valueRows[i]["name"].ToString() + "</label></div>");
                        }
                        sb.Append("</td>");
                        break;
                    case 2:
                        sb.Append("<td><input type='text' id='prop_" + propId + "' name='cp_" + propId + "' " + inputClass + "/></td>");
                        break;
                    default:
                        break;
                }
                sb.Append("</td></tr>");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 方便淘宝删除只有一个属性品牌是其他
        /// </summary>
        /// <param name="rows"></param>
        /// <returns></returns>
        private DataRow[] DeleteOtherRow(DataRow[] rows)
        {
            DataRow[] array = null;
            if (rows.Length <= 1)
            {
                return rows;
            }
            else
            {
                List<DataRow> list = new List<DataRow>();
                for (int i = 0; i < 1; i++)
                {
                    list.Add(rows[i]);
                }
                array = list.ToArray();
            }
            return array;
        }

        /// <summary>
        /// 根据规格产品和属性找到默认库存
        /// </summary>
        /// <param name="propertyId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string FindDefaultValue(string propertyId, string value)
        {
            SortRelatedInfo sortRelatedInfo = null;
            if (dicSortIdAndSortRelatedInfo.ContainsKey(SysSortId))
            {
                sortRelatedInfo = dicSortIdAndSortRelatedInfo[SysSortId];
            }
            else
            {
                sortRelatedInfo = new SortRelatedInfo();
                AddSortRelatedInfoToDic(SysSortId, sortRelatedInfo);
            }

            DataRow[] rows = null;
            if (sortRelatedInfo.dtSysProductDefaultValue == null)
            {
                sortRelatedInfo.dtSysProductDefaultValue = new DataUtil.Entity("sys_productDefaultValue").FindDtByWhere("sortId={0}", SysSortId);
            }
            if (sortRelatedInfo.dtSysProductDefaultValue != null && sortRelatedInfo.dtSysProductDefaultValue.Rows.Count > 0)
            {
                // propertyId is inserted into the filter unquoted, so it must be a numeric string.
                // The value is escaped as a quoted literal.
                rows = sortRelatedInfo.dtSysProductDefaultValue.Select(string.Format("prdPropertyId={0} and prdPropertyValue='{1}'", propertyId, EscapeFilterValue(value)));
            }
            if (rows == null || rows.Length <= 0)
            {
                return string.Empty;
            }
            string defaultValue = string.Empty;
            string v1 = rows[0]["defaultValue"].ToString();
            if (!string.IsNullOrEmpty(v1))
            {
                defaultValue += v1 + "|";
            }
            else
            {
                defaultValue += "noDefaultValue" + "|";
            }

            DataRow[] dataRows = null;
            if (sortRelatedInfo.dtSysCustomProperty == null)
            {
                sortRelatedInfo.dtSysCustomProperty = new DataUtil.Entity("sys_customProperty").FindDtByWhere("sysSortId={0}", SysSortId);
            }
            if (sortRelatedInfo.dtSysCustomProperty != null && sortRelatedInfo.dtSysCustomProperty.Rows.Count > 0)
            {
                dataRows = sortRelatedInfo.dtSysCustomProperty.Select(string.Format("sysPropertyId={0} and PropertyValue='{1}'", propertyId, EscapeFilterValue(value)));
            }
            if (dataRows == null || dataRows.Length <= 0)
            {
                return defaultValue;
            }
            string v2 = dataRows[0]["customProperty"].ToString();
            if (!string.IsNullOrEmpty(v2))
            {
                defaultValue += v2;
            }
            else
            {
                defaultValue += "noStockDefaultValue";
            }

            return defaultValue;
        }

        /// <summary>
        /// 转义筛选表达式中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 当价格变动时 产品表单也会相应的变动
        /// </summary>
        /// <param name="price">商品价格</param>
        public void FillPrice(decimal price)
        {
            if (autoFillPrice != null)
            {
                AutoFillEventArgs args = new AutoFillEventArgs();
                args.Arg = price;

                this.autoFillPrice(this, args);
            }
        }

        /// <summary>
        /// 商品库存修改 表单那边会自动更新
        /// </summary>
        /// <param name="nums"></param>
        public void FillNums(int nums)
        {
            if (autoFillNums != null)
            {
                AutoFillEventArgs args = new AutoFillEventArgs();
                args.Arg = nums;

                this.autoFillNums(this, args);
            }
        }

        /// <summary>
        /// 自动开启关闭库存填充功能
        /// </summary>
        /// <param name="isEnable">是否开启，true为开启，false为关闭</param>
        public void AutoChangeNumEnable(bool isEnable)
        {
            if (changeNumEnable != null)
            {
                AutoEnableEventArgs args = new AutoEnableEventArgs();
                args.Arg = isEnable;
                this.changeNumEnable(this, args);
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                this.wbBasicProperty.MyDocument.ExecCommand("Copy", false, null);
            }
            catch (COMException)
            {

            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemCut_Click(object sender, EventArgs e)
        {
            try
            {
                this.wbBasicProperty.MyDocument.ExecCommand("Cut", false, null);
            }
            catch (COMException)
            {
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                this.wbBasicProperty.MyDocument.ExecCommand("Paste", false, null);
            }
            catch (COMException)
            {
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                this.wbBasicProperty.MyDocument.ExecCommand("Delete", false, null);
            }
            catch (COMException)
            {
            }
        }

        /// <summary>
        /// 剪切菜单项判断
        /// </summary>
        /// <returns></returns>
        public bool CanCut()
        {
            bool isEnable = false;
            try
            {
                isEnable = doc.queryCommandEnabled("Cut");
            }
            catch (COMException)
            {
            }
            return isEnable;
        }

        /// <summary>
        /// 复制菜单项判断
        /// </summary>
        /// <returns></returns>
        public bool CanCopy()
        {
            bool isEnable = false;
            try
            {
                isEnable = doc.queryCommandEnabled("Copy");
            }
            catch (COMException)
            {
            }
            return isEnable;
        }

        /// <summary>
        /// 粘贴菜单项判断
        /// </summary>
        /// <returns></returns>
        public bool CanPaste()
        {
            bool isEnable = false;
            try
            {
                isEnable = doc.queryCommandEnabled("Paste");
            }
            catch (COMException)
            {
            }
            return isEnable;
        }


        /// <summary>
        /// 删除菜单项判断
        /// </summary>
        /// <returns></returns>
        public bool CanDelete()
        {
            bool isEnable = false;
            try
            {
                isEnable = doc.queryCommandEnabled("Delete");
            }
            catch (COMException)
            {
            }
            return isEnable;
        }

        /// <summary>
        /// 获得webBrower的document
        /// </summary>
        private IHTMLDocument2 doc;
        private MyHtmlDocument myDoc;

        /// <summary>
        /// 此商品所属类别id与此此类别相关信息
        /// </summary>
        private Dictionary<int, SortRelatedInfo> dicSortIdAndSortRelatedInfo;

        #region
        /// <summary>
        /// 添加sortRelatedInfo，如果>5，则先remove部分元素，再添加
        /// </summary>
        /// <param name="sysSortId"></param>
        /// <param name="sortRelatedInfo"></param>
        private void AddSortRelatedInfoToDic(int sysSortId, SortRelatedInfo sortRelatedInfo)
        {
            if (dicSortIdAndSortRelatedInfo.ContainsKey(sysSortId))
            {
                dicSortIdAndSortRelatedInfo[sysSortId] = sortRelatedInfo;
                return;
            }
            int count = dicSortIdAndSortRelatedInfo.Count;
            IList<int> removeKeyList = new List<int>();
            foreach (int key in dicSortIdAndSortRelatedInfo.Keys)
            {
                if (count < 5)
                {
                    break;
                }
                removeKeyList.Add(key);
                count--;
            }
            foreach (int key in removeKeyList)
            {
                if (dicSortIdAndSortRelatedInfo.ContainsKey(key))
                {
                    dicSortIdAndSortRelatedInfo.Remove(key);
                }
            }
            dicSortIdAndSortRelatedInfo[sysSortId] = sortRelatedInfo;
        }
        #endregion

        /// <summary>
        /// 调用js中的无参方法，并且得到string返回值
        /// </summary>
        /// <param name="scriptName"></param>
        /// <returns></returns>
        private string InvokeScript(string scriptName)
        {
            string str = string.Empty;
            object o = null;
            try
            {
                o = wbBasicProperty.MyDocument.InvokeScript(scriptName);
            }
            catch
            {
            }
            if (o != null)
            {
                str = o.ToString();
            }
             
            return str;
        }

        /// <summary>
        /// 调用带参数的js方法，返回值为string
        /// </summary>
        /// <param name="scriptName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private string InvokeScript(string scriptName, object[] args)
        {
            string str = string.Empty;
            object o = null;
            try
            {
                o = wbBasicProperty.MyDocument.InvokeScript(scriptName, args);
            }
            catch
            {
            }

            if (o != null)
            { str = o.ToString(); }
            return str;
        }



    }
}
