/*
 * Hosts an embedded browser page where the sell (SKU) properties of a product are edited, for
 * three systems: Taobao, Ralsavel and Pinju. C# calls named page script functions through
 * InvokeScript and passes lists as Json.NET strings. The page calls back into the public methods,
 * because the control is the browser's ObjectForScripting. Callers subscribe the Init* events and
 * call Request. DocumentCompleted then raises each event, and each Initial* method pushes its data
 * and clears its own event. On save, the Save* methods read JSON back from the page and rewrite
 * the item's rows by deleting them first and then inserting. FindChildProperty builds HTML table
 * rows for child properties from the sys_sysProperty and sys_sysPropertyValue tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using NetShop.Controls;
using NetShopEngine;

namespace NetShop.Client
{
    /// <summary>
    /// The control is set as the browser's ObjectForScripting, and the browser exposes only
    /// COM-visible objects to page script. This attribute lets the page call FillPrice,
    /// FindChildProperty and the other public members through window.external.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SellProBrowserUC : UserControl
    {
        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private MyBrowser wbSellProperty;
        private Label lblLoading;

        /// <summary>
        /// Designer dispose. The hosted browser is released separately by
        /// SellProBrowserUC_Disposed, which guards against disposing it a second time.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added before the browser, so it sits at the front of the z-order. When it
        /// is visible it covers the whole browser, which is how the loading mask works. The
        /// Navigating and DocumentCompleted handlers that drive the init sequence are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.wbSellProperty = new MyBrowser();
            this.lblLoading = new Label();
            this.SuspendLayout();
            // 
            // wbSellProperty
            // 
            this.wbSellProperty.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.wbSellProperty.Location = new Point(0, 0);
            this.wbSellProperty.MinimumSize = new Size(20, 20);
            this.wbSellProperty.Name = "wbSellProperty";
            this.wbSellProperty.ScriptErrorsSuppressed = true;
            this.wbSellProperty.Size = new Size(700, 280);
            this.wbSellProperty.TabIndex = 0;
            this.wbSellProperty.Navigating += new WebBrowserNavigatingEventHandler(this.wbSellProperty_Navigating);
            this.wbSellProperty.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wbSellProperty_DocumentCompleted);
            // 
            // lblLoading
            // 
            this.lblLoading.BackColor = Color.White;
            this.lblLoading.Dock = DockStyle.Fill;
            this.lblLoading.Location = new Point(0, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(700, 290);
            this.lblLoading.TabIndex = 2;
            this.lblLoading.Text = "正在加载销售属性....";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            // 
            // SellProBrowserUC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.wbSellProperty);
            this.Name = "SellProBrowserUC";
            this.Size = new Size(700, 290);
            this.ResumeLayout(false);
        }
        #endregion

        #region 变量区域

        /// <summary>
        /// Parameterless callbacks. Subscribers load their data and call the matching Initial*
        /// method, which pushes the data into the page.
        /// </summary>
        public delegate void InitSellProEventHandler();
        public delegate void InitSellProValueEventHandler();
        public delegate void InitRalsavelCustomProEventHandler();
        public delegate void InitRalsavelSellProContentEventHandler();
        public delegate void InitPinjuCustomProEventHandler();
        public delegate void InitPinjuSellProValueEventHandler();

        /// <summary>
        /// These events are raised only from wbSellProperty_DocumentCompleted, in the order they
        /// are declared. An Initial* method sets its event to null after a successful push, which
        /// drops every subscriber, so each subscription runs for at most one completed page load.
        /// InitSellPro is cleared by both InitialTaobaoSellProperties and
        /// InitialRalsavelSellProperties.
        /// </summary>
        public event InitSellProEventHandler InitSellPro;
        public event InitSellProValueEventHandler InitSellProValue;
        public event InitRalsavelCustomProEventHandler InitRalsavelCustomPro;
        public event InitRalsavelSellProContentEventHandler InitSellProContent;
        public event InitPinjuCustomProEventHandler InitPinjuSellPro;
        public event InitPinjuSellProValueEventHandler InitPinjuSellProValue;

        /// <summary>
        /// When this list is non-empty, every DocumentCompleted pushes it through
        /// InitialTaobaoSellProperties after the events have run. Unlike the events, it is never
        /// cleared, so each reload of the page receives it again.
        /// </summary>
        public List<ProductProItem> sellProList { get; set; }
        /// <summary>
        /// The three events below are raised only by FillPrice, FillNums, FillPriceByMinMaxPrice
        /// and AutoChangeNumEnable, which page script calls.
        /// </summary>
        public event AutoFillPriceEventHandler AutoFillPrice;
        public event AutoFillNumsEventHandler AutoFillNums;
        public event AutoChangeNumsEventHandler ChangeNumEnable;
        private Dictionary<int, Product.Bll.SortRelatedInfo> dicSortIdAndSortRelatedInfo;

        /// <summary>
        /// 运营中心系统ID
        /// </summary>
        public int SysSortId { get; set; }
        /// <summary>
        /// 当前销售属性控件装载状态值
        /// </summary>
        public WebBrowserReadyState ReadyState
        {
            // Every Initial* method requires Complete before it calls into the page. Otherwise it
            // does nothing and leaves its event subscribed.
            get
            {
                return wbSellProperty.ReadyState;
            }
        }
        /// <summary>
        /// 当前销售属性控件装载的URL
        /// </summary>
        public string WBUrl
        {
            get
            {
                // Returns "" when the URL text is empty. The Initial* methods test
                // EndsWith(".html"), so about:blank never receives data.
                string url = wbSellProperty.Url.ToString();
                if (string.IsNullOrEmpty(url))
                {
                    return "";
                }
                return url;
            }
        }
        #endregion

        #region 构造函数
        public SellProBrowserUC()
        {
            InitializeComponent();
            // Exposes this control's public methods to page script. This is required for the fill
            // callbacks and FindChildProperty.
            this.wbSellProperty.ObjectForScripting = this;
            // The hosted browser is released and the field is set to null when this control is
            // disposed.
            this.Disposed += new EventHandler(SellProBrowserUC_Disposed);
        }
        #endregion

        #region 初始化加载显示销售属性的Html文件
        /// <summary>        
        /// 初始化加载显示销售属性的Html文件
        /// </summary>
        /// <param name="url">销售相关DIV的Html文件URL</param>
        public void Request(string url)
        {
            // A null or empty URL becomes about:blank, so the browser is blanked instead of
            // throwing.
            string emptyUrl = "about:blank";
            if (string.IsNullOrEmpty(url))
            {
                url = emptyUrl;
            }
            // The mask is shown here only for .html pages. wbSellProperty_Navigating also shows it
            // for any other real navigation, and DocumentCompleted hides it again.
            if (url != emptyUrl && url.EndsWith(".html"))
            {
                lblLoading.Visible = true;
            }
            wbSellProperty.Navigate(url);
        }
        #endregion

        #region 保存销售属性
        /// <summary>
        /// 保存销售属性 
        /// </summary>
        /// <param name="dbHelper">IDBhelper</param>
        /// <param name="isTmp">是否把数据存入中间表</param>
        /// <param name="sysId">来源</param>
        /// <param name="shopId">运营中心平台ID</param>
        /// <param name="itemId">商品ID</param>
        public void SaveSellProperties(DataUtil.IDbHelper dbHelper, bool isTmp, int sysId, int shopId, int itemId,int sysSortId)
        {
            // Only sysId 1, 2 and 6 save anything; any other value writes nothing. sysSortId is
            // used only for sysId 2. Without a page document nothing can be read from the page,
            // so the stored rows are kept rather than replaced by an empty selection.
            if (wbSellProperty.Document == null)
            {
                return;
            }
            if (sysId == (int)SysInfoEnum.Taobao)
            {
                SaveTaobaoSellProperties(dbHelper, isTmp, sysId, shopId, itemId);
            }
            else if (sysId == (int)SysInfoEnum.Ralsavel)
            {
                SaveRalsavelSellProperties(dbHelper, isTmp, sysId, shopId, itemId,sysSortId);
            }
            else if (sysId == (int)SysInfoEnum.Pinju)
            {
                SavePinjuSellProperties(dbHelper, isTmp, sysId, shopId, itemId);
            }
        }
        #endregion

        #region 淘宝销售属性

        /// <summary>
        /// 初始化加载淘宝销售属性
        /// </summary>
        /// <param name="list">淘宝销售属性列表</param>
        public void InitialTaobaoSellProperties(List<ProductProItem> list)
        {
            // A null or empty list returns before the ready check, so InitSellPro stays subscribed
            // and is raised again on the next completed load.
            if (list == null || list.Count == 0)
            {
                return;
            }
            // When the page is not complete or is not an .html page, nothing is pushed and
            // InitSellPro is kept, so the next DocumentCompleted can retry.
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, list);
                // The whole list goes to the page as one JSON array string. The script's return
                // value is ignored, and a script exception is caught inside InvokeScript, so
                // InitSellPro is cleared even then.
                this.InvokeScript("intialBasicProperty", new object[] { sb.ToString() });
                this.InitSellPro = null;
            }
        }

        /// <summary>
        /// 初始化加载淘宝销售属性值
        /// </summary>
        /// <param name="list">淘宝销售属性值列表</param>
        public void InitialTaobaoSellPropertyValue(List<ProductSellProItem> list)
        {
            // There is no null or empty check here. Json.NET writes a null list as "null" and an
            // empty one as "[]", and the page function is called with that text.
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, list);
                this.InvokeScript("initialTaobaoSellProperty", new object[] { sb.ToString() });
                this.InitSellProValue = null;
            }
        }

        /// <summary>
        /// 获取当前商品选择的淘宝销售属性
        /// </summary>
        /// <returns>List</returns>
        public List<ProductProItem> GetTaobaoSellProperty()
        {
            // Returns null when there is no document, when the script throws or returns nothing,
            // or when it returns an empty string. Otherwise the script must return a JSON array
            // whose objects bind to ProductProItem. Malformed JSON throws from Deserialize,
            // because only the script call itself is guarded.
            List<ProductProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getTaobaoSellProperty");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取当前淘宝销售属性值列表
        /// </summary>
        /// <returns>List</returns>
        public List<ProductSellProItem> GetTaobaoSellPropertyValue()
        {
            // Same contract as GetTaobaoSellProperty, but the JSON array is bound to
            // ProductSellProItem rows, the priced SKU combinations.
            List<ProductSellProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getTaobaoSellPropertyValue");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductSellProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }

        /// <summary>
        /// 检查淘宝销售属性
        /// </summary>
        /// <param name="prdPrice">当前填写价格</param>
        /// <returns>成功：null，错误：具体原因</returns>
        public string CheckTaobaoSellProperty(decimal prdPrice)
        {
            // InvokeScript turns a null or failed result into string.Empty. So when the page
            // reports nothing, or the call throws, the result is "" and not null.
            return this.InvokeScript("checkTaobaoSellProperty", new object[] { prdPrice });
        }

        /// <summary>
        /// 保存淘宝销售属性 
        /// </summary>
        /// <param name="dbHelper">IDBhelper</param>
        /// <param name="isTmp">是否把数据存入中间表</param>
        /// <param name="sysId">来源</param>
        /// <param name="shopId">运营中心平台ID</param>
        /// <param name="itemId">商品ID</param>
        public void SaveTaobaoSellProperties(DataUtil.IDbHelper dbHelper, bool isTmp, int sysId, int shopId, int itemId)
        {
            // With isTmp the rows go to the mb_ tables, otherwise to the sp_ tables. The same
            // switch picks the sell-value table further down.
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_property";
            }
            else
            {
                tableName = "sp_property";
            }
            // The page is read before anything is deleted. When the read fails, the delete below
            // still runs.
            List<ProductProItem> sellPropertyList = GetTaobaoSellProperty();
            string where = string.Format("itemId={0} and sysId={1} and isSellPro=1", itemId, sysId);
            DataUtil.Entity propEnt = new DataUtil.Entity(tableName, dbHelper);
            // Only rows with isSellPro=1 for this item and system are removed. Ordinary property
            // rows of the same item are left alone.
            propEnt.DeleteByWhere(where);
            // A null list means the page returned nothing. The SKU value rows are then cleared as
            // well, and the method stops, so no value rows remain without their properties. An
            // empty but non-null list skips the loop and still rewrites the value rows.
            if (sellPropertyList == null)
            {
                where = string.Format("sysId={0} and itemId={1}", sysId, itemId);
                tableName = string.Empty;
                if (isTmp)
                {
                    tableName = "mb_sellProperty";
                }
                else
                {
                    tableName = "sp_sellProperty";
                }
                DataUtil.Entity selPropEnt = new DataUtil.Entity(tableName, dbHelper);
                selPropEnt.DeleteByWhere(where);
                return;
            }
            foreach (ProductProItem item in sellPropertyList)
            {
                // The "*价格*" and "*目录*" entries are skipped only when PropertyId has the value 0.
                // With a null or non-zero id they are stored like any other property.
                if (item.Name == "*价格*" && item.PropertyId.HasValue && item.PropertyId.Value == 0)
                {
                    continue;
                }
                if (item.Name == "*目录*" && item.PropertyId.HasValue && item.PropertyId.Value == 0)
                {
                    continue;
                }
                // Values arrive URL-encoded from the page. They are decoded before the picture
                // test and before they are stored.
                string val = HttpUtility.UrlDecode(item.Value);
                string picFile = "";
                // A value containing a drive-letter path such as "C:\…" to an image counts as a
                // picture. It is copied under the application directory to pic\yyyy\MM\dd\<new
                // name>.<ext>, and that relative path replaces both name and value.
                bool isPicFile = System.Text.RegularExpressions.Regex.IsMatch(val, @"[a-zA-Z]\:\\.*") && Renrafen.CommonUtil.FileUtil.IsImage(val);
                if (isPicFile && Renrafen.CommonUtil.FileUtil.IsImage(val))
                {
                    string oldPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory;
                    string newPath = @"pic\" + DateTime.Today.ToString("yyyy") +
                        "\\" + DateTime.Today.ToString("MM") + "\\" + DateTime.Today.ToString("dd") + "\\";
                    Renrafen.CommonUtil.FileUtil.CreatDir(oldPath + newPath);
                    newPath = newPath + Renrafen.CommonUtil.FileUtil.GetNewFileName() + "." + Renrafen.CommonUtil.FileUtil.GetFileExt(val);
                    string newFile = oldPath + newPath;
                    picFile = newPath;
                    // File.Copy throws when the source is missing or the target already exists.
                    // The exception is not caught, so the save stops with the earlier deletes and
                    // inserts already done.
                    File.Copy(val, newFile);
                }
                propEnt = new DataUtil.Entity(tableName, dbHelper);
                propEnt["itemId"] = itemId;
                propEnt["shopId"] = shopId;
                propEnt["propertyId"] = item.PropertyId;
                // For a picture, both name and value hold the relative copy path, for example
                // pic\2024\05\01\<name>.jpg, and not the text the page sent.
                propEnt["name"] = isPicFile ? picFile : HttpUtility.UrlDecode(item.Name);
                propEnt["sysId"] = sysId;
                propEnt["value"] = isPicFile ? picFile : HttpUtility.UrlDecode(item.Value);
                propEnt["isSellPro"] = 1;
                propEnt["modifyTime"] = DateTime.Now;
                propEnt.Insert();
            }
            where = string.Format("sysId={0} and itemId={1}", sysId, itemId);
            tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_sellProperty";
            }
            else
            {
                tableName = "sp_sellProperty";
            }
            DataUtil.Entity sellEnt = new DataUtil.Entity(tableName, dbHelper);
            sellEnt.DeleteByWhere(where);
            List<ProductSellProItem> sellPropertyValueList = GetTaobaoSellPropertyValue();
            // When the page has no value rows, nothing is inserted, so the item ends with
            // properties and no SKUs.
            if (sellPropertyValueList == null || sellPropertyValueList.Count == 0)
            {
                return;
            }
            foreach (ProductSellProItem item in sellPropertyValueList)
            {
                sellEnt = new DataUtil.Entity(tableName, dbHelper);
                sellEnt["itemId"] = itemId;
                sellEnt["shopId"] = shopId;
                sellEnt["sysId"] = sysId;
                sellEnt["sellProInfos"] = item.SellProInfos;
                sellEnt["price"] = item.Price;
                sellEnt["nums"] = item.Nums;
                sellEnt["code"] = HttpUtility.UrlDecode(item.Code);
                sellEnt["skuOnlineKey"] = item.SkuOnlineKey;
                string skuName = string.Empty;
                // skuName joins the last ':' field of each '|' segment. For example,
                // "10:1:Color:Red|20:2:Size:L" gives "Red,L". A segment without ':' contributes as
                // a whole.
                string[] infoList = item.SellProInfos.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string info in infoList)
                {
                    string[] provalueInfo = info.Split(':');
                    if (provalueInfo != null)
                    {
                        skuName += provalueInfo[provalueInfo.Length - 1] + ",";
                    }
                }
                if (!string.IsNullOrEmpty(skuName))
                {
                    // Drops the trailing comma added after the last segment.
                    skuName = skuName.Substring(0, skuName.Length - 1);
                }
                sellEnt["skuName"] = skuName;
                sellEnt["modifyTime"] = DateTime.Now;
                sellEnt.Insert();
            }
        }
        #endregion

        #region 拍拍销售属性

        /// <summary>
        /// 初始化加载拍拍销售属性
        /// </summary>
        /// <param name="list">拍拍销售属性列表</param>
        public void InitialRalsavelSellProperties(List<ProductProItem> list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, list);
                this.InvokeScript("intialBasicProperty", new object[] { sb.ToString() });
                // This also clears InitRalsavelCustomPro. When this runs from the InitSellPro
                // handler during DocumentCompleted, the custom-property initialiser that would
                // follow in the same pass is skipped.
                this.InitSellPro = null;
                this.InitRalsavelCustomPro = null;
            }
        }
        /// <summary>
        /// The page expects one entry per property name, with every value for that name in one
        /// string. Items are grouped by Name, and each value is held as "Value|picFile" until it is
        /// flattened.
        /// </summary>
        public void InitialRalsavelCustomProperty(List<ProductProItem> list)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                //对list的相同的Name值的项的值归类
                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                foreach (ProductProItem i in list)
                {
                    if (dic.ContainsKey(i.Name))
                    {
                        dic[i.Name].Add(i.Value + "|" + i.picFile);
                    }
                    else
                    {
                        dic.Add(i.Name, new List<string>());
                        dic[i.Name].Add(i.Value + "|" + i.picFile);
                    }
                }
                // Picture names are stored relative to the application directory. Here they are
                // made absolute so the page can show them. SaveRalsavelSellProperties strips this
                // prefix again.
                string oldPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory;
                //dic 变成只有 key为name,value为（value|picfile）的对象
                List<ProductProItem> newlist = new List<ProductProItem>();
                // Each group becomes one item. Value joins the values with '|'. picFile holds one
                // slot per value, with an empty slot where a value has no picture, so positions
                // stay aligned. Example: (Color, Red, a.jpg) and (Color, Blue, null) give Value
                // "Red|Blue" and picFile "<dir>\a.jpg|".
                foreach (KeyValuePair<string, List<string>> item in dic)
                {
                    ProductProItem newItem = new ProductProItem();
                    newItem.Name = item.Key;
                    foreach (string i in item.Value)
                    {
                        if (!string.IsNullOrEmpty(i))
                        {
                            newItem.Value = newItem.Value + i.Split('|')[0] + "|";
                            if (i.Split('|').Length == 2 && !string.IsNullOrEmpty(i.Split('|')[1]))
                            {
                                newItem.picFile += oldPath + "\\" + i.Split('|')[1] + "|";
                            }
                            else
                            {
                                newItem.picFile += "|";
                            }
                        }
                    }
                    newItem.Value = newItem.Value.TrimEnd('|');
                    if (newItem.picFile != null)
                    {
                        // Removes only the single '|' that ends the last slot. Value uses TrimEnd,
                        // which strips every trailing '|'.
                        newItem.picFile = newItem.picFile.Remove(newItem.picFile.Length - 1);
                    }
                    newlist.Add(newItem);
                }
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, newlist);
                this.InvokeScript("initRalsavelCustomProperty", new object[] { sb.ToString() });
                // Clears only its own event. InitialRalsavelSellProperties also clears this one.
                this.InitRalsavelCustomPro = null;
            }
        }
        /// <summary>
        /// 初始化加载拍拍销售属性值
        /// </summary>
        /// <param name="list">拍拍销售属性值列表</param>
        public void InitialRalsavelSellPropertyContent(List<ProductSellProItem> list)
        {
            // An empty list leaves InitSellProContent subscribed. A completed push serializes the
            // SKU rows and clears it.
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, list);
                this.InvokeScript("initialRalsavelPropertyValue", new object[] { sb.ToString() });
                this.InitSellProContent = null;
            }
        }
        /// <summary>
        /// 获取当前商品选择的拍拍销售属性
        /// </summary>
        /// <returns>List</returns>
        public List<ProductProItem> GetRalsavelSellProperty()
        {
            // Reads the Ralsavel basic sell properties with the same null-on-failure contract as
            // the other getters.
            List<ProductProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getRalsaVelSellProperty");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }
        /// <summary>
        /// 获取当前商品选择的拍拍自定义属性 
        /// </summary>
        /// <returns>arrPPByTag</returns>
        public string[] GetRalsavelCustomProperty()
        {
            // There is no Document check here. With no document, InvokeScript catches the
            // resulting exception and returns "", so the method returns null. Otherwise it returns
            // the raw '|'-separated custom property names, which may start with '*'.
            string scriptResult = this.InvokeScript("getRalsaVelCustomProperty");
            if (!string.IsNullOrEmpty(scriptResult))
            {
                return scriptResult.Split('|');
            }
            return null;
        }
        /// <summary>
        /// 获取当前商品选择的拍拍自定义属性值
        /// </summary>
        /// <returns>List</returns>
        public List<ProductProItem> GetRalsavelCustomPropertyValue()
        {
            // Returns the custom property values as ProductProItem. CustomPropertyName ties each
            // value to one of the names from GetRalsavelCustomProperty.
            List<ProductProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getRalsaVelCustomPropertyValue");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }
        /// <summary>
        /// 获取当前商品选择的拍拍销售属性值
        /// </summary>
        /// <returns>List</returns>
        public List<ProductSellProItem> GetRalsavelSellPropertyContent()
        {
            // Each returned SKU carries SellProInfos as '_'-separated parts.
            // SaveRalsavelSellProperties compares the part at each property's position with that
            // property's value id.
            List<ProductSellProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getRalsaVelCustomPropertyContent");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductSellProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }
        /// <summary>
        /// 检查拍拍销售属性
        /// </summary>
        /// <param name="prdPrice">当前填写价格</param>
        /// <returns>成功：null，错误：具体原因</returns>
        public string CheckRalsavelSellProperty(decimal prdPrice)
        {
            return this.InvokeScript("checkRalsavelSellProperty", new object[] { prdPrice });
        }
        /// <summary>
        /// 保存拍拍销售属性 
        /// </summary>
        /// <param name="dbHelper">IDBhelper</param>
        /// <param name="isTmp">是否把数据存入中间表</param>
        /// <param name="sysId">来源</param>
        /// <param name="shopId">运营中心平台ID</param>
        /// <param name="itemId">商品ID</param>
        public void SaveRalsavelSellProperties(DataUtil.IDbHelper dbHelper, bool isTmp, int sysId, int shopId, int itemId, int sortId)
        {
            // isTmp selects the mb_ or sp_ set for all four tables: basic properties, SKUs, custom
            // values and custom properties.
            string tableName = string.Empty;
            string propSunTableName = string.Empty;
            string customPropName = string.Empty;
            string customValueName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_property";
                propSunTableName = "mb_sellProperty";
                customValueName = "mb_customPropertyValue";
                customPropName = "mb_customProperty";
            }
            else
            {
                tableName = "sp_property";
                propSunTableName = "sp_sellProperty";
                customValueName = "sp_customPropertyValue";
                customPropName = "sp_customProperty";
            }
            // Like the other saves, the page is read before the deletes that follow.
            List<ProductProItem> sellPropertyList = GetRalsavelSellProperty();

            //清空基本属性信息
            string where = string.Format("itemId={0} and sysId={1} and isSellPro=1", itemId, sysId);
            DataUtil.Entity propEnt = new DataUtil.Entity(tableName, dbHelper);
            propEnt.DeleteByWhere(where);

            //保存基本属性信息
            if (sellPropertyList != null)
            {
                foreach (ProductProItem item in sellPropertyList)
                {
                    if (item.Name == "*价格*" && item.PropertyId.HasValue && item.PropertyId.Value == 0)
                    {
                        continue;
                    }
                    if (item.Name == "*目录*" && item.PropertyId.HasValue && item.PropertyId.Value == 0)
                    {
                        continue;
                    }
                    propEnt = new DataUtil.Entity(tableName, dbHelper);
                    propEnt["itemId"] = itemId;
                    propEnt["shopId"] = shopId;
                    propEnt["propertyId"] = item.PropertyId;
                    propEnt["name"] = HttpUtility.UrlDecode(item.Name);
                    propEnt["sysId"] = sysId;
                    // Any decoded value that starts with 'c' is treated as a custom colour. The
                    // text after the first 'c' is appended to "自定义颜色", so "c5" looks up "自定义颜色5"
                    // for this system and sort. A found row supplies both name and value. With no
                    // row, the property is inserted with no value.
                    if (HttpUtility.UrlDecode(item.Value).StartsWith("c"))
                    {
                        String colourSuffix = HttpUtility.UrlDecode(item.Value).Substring(HttpUtility.UrlDecode(item.Value).IndexOf('c') + 1);
                        IList<DataUtil.Entity> name = new DataUtil.Entity("sys_sysPropertyValue").
                            FindByWhere("sysId = " + sysId + " and sortId = " + sortId + " and name ='自定义颜色"
                            + colourSuffix.Replace("'", "''") + "'");
                        if (name.Count > 0)
                        {
                            propEnt["name"] = name[0].GetString("name");
                            propEnt["value"] = name[0].GetString("value");
                        }
                    }
                    else
                    {
                        propEnt["value"] = HttpUtility.UrlDecode(item.Value);
                    }

                    propEnt["isSellPro"] = 1;
                    propEnt["modifyTime"] = DateTime.Now;
                    propEnt["aliasName"] = HttpUtility.UrlDecode(item.NewName);
                    propEnt.Insert();
                }
            }

            // Rows that already have a picture are read before the custom values are deleted
            // below. Each new value row is compared with them to set isModifyPic.
            List<DataUtil.Entity> CPVlist = new DataUtil.Entity(customValueName).
                FindByWhere("itemid= " + itemId + " and sysId = " +
                sysId + " and picFile is not null") as List<DataUtil.Entity>;
            //CPVlist为属性值图片的列表

            //清空这个商品的拍拍销售属性和属性值以及自定义属性、属性值			
            where = string.Format("sysId={0} and itemId={1}", sysId, itemId);
            // SKU rows, custom values and custom properties of the item are all deleted before the
            // rewrite. If the page returns no custom properties, the item is left with none of
            // them.
            propEnt = new DataUtil.Entity(propSunTableName, dbHelper);
            propEnt.DeleteByWhere(where);
            propEnt = new DataUtil.Entity(customValueName, dbHelper);
            propEnt.DeleteByWhere(where);
            propEnt = new DataUtil.Entity(customPropName, dbHelper);
            propEnt.DeleteByWhere(where);

            //获取选择的拍拍自定义属性信息
            string[] pppList = GetRalsavelCustomProperty();
            if (pppList == null)
            {
                return;
            }
            //获取选择的拍拍自定义属性值
            List<ProductProItem> ralsavelPropertyValueList = GetRalsavelCustomPropertyValue();
            // Missing values or SKUs become empty lists, so the loops below run without null
            // checks.
            if (ralsavelPropertyValueList == null)
            {
                ralsavelPropertyValueList = new List<ProductProItem>();
            }
            //获取选择的拍拍销售属性值
            List<ProductSellProItem> ralsavelPropertySellList = GetRalsavelSellPropertyContent();
            if (ralsavelPropertySellList == null)
            {
                ralsavelPropertySellList = new List<ProductSellProItem>();
            }

            // valueId is reset for each value without a name. When such a value matches no
            // "c1".."c23" row, valueId stays empty, and the SKU filter and SaleAttr below use that.
            string valueId = string.Empty;
            IList<DataUtil.Entity> list;
            // nameIndex is incremented before the value loop. Inside it, the property at position
            // k is read from SKU part k+1, and sysNameList[nameIndex - 1] is this property's
            // lookup result.
            int nameIndex = 0;
            List<IList<DataUtil.Entity>> sysNameList = new List<IList<DataUtil.Entity>>();

            //先保存自定义属性
            string ppName = string.Empty;
            foreach (string item in pppList)
            {
                // A leading '*' is stripped only for the lookup. The stored customPropertyName
                // keeps the decoded original text.
                if (item.StartsWith("*"))
                {
                    ppName = item.Substring(1);
                }
                else ppName = item;

                // Looks for a top-level sell property in sys_sysProperty whose name contains
                // ppName, for this system and sort, with quotes doubled. The result may be empty,
                // and it is kept in sysNameList in the same order as pppList.
                list = new DataUtil.Entity("sys_sysProperty").
                                FindByWhere("sysId = " + sysId + " and sortId = " + sortId +
                                " and name like '%" + ppName.Trim().Replace("'", "''") + "%' and isSellPro =1 and parentId = 0");

                sysNameList.Add(list);
                nameIndex++;

                // The custom property row is inserted first. Its "id" is read after Insert and
                // stored as customPropertyId on each value row.
                DataUtil.Entity customPropEnt = new DataUtil.Entity(customPropName, dbHelper);
                customPropEnt["itemId"] = itemId;
                customPropEnt["sysId"] = sysId;
                customPropEnt["customPropertyName"] = HttpUtility.UrlDecode(item);
                customPropEnt["modifyTime"] = DateTime.Now;
                customPropEnt.Insert();
                foreach (ProductProItem ppItem in ralsavelPropertyValueList)
                {
                    // Values belong to this property when CustomPropertyName equals the decoded
                    // property text.
                    if (ppItem.CustomPropertyName == HttpUtility.UrlDecode(item))
                    {
                        propEnt = new DataUtil.Entity(customValueName, dbHelper);
                        propEnt["customPropertyId"] = customPropEnt.GetInt("id");
                        propEnt["itemId"] = itemId;
                        propEnt["sysId"] = sysId;
                        propEnt["customPropertyName"] = HttpUtility.UrlDecode(ppItem.CustomPropertyName);
                        propEnt["customPropertyAliasName"] = HttpUtility.UrlDecode(ppItem.NewName);
                        propEnt["customPropertyValueName"] = HttpUtility.UrlDecode(ppItem.Name);
                        // This alias is the default display text. It is replaced by Name when Name
                        // is non-empty, or by "自定义颜色N" when the value is a "cN" colour.
                        propEnt["customPropertyValue"] = HttpUtility.UrlDecode(ppItem.NewName);
                        propEnt["modifyTime"] = DateTime.Now;

                        //判断是否是图片
                        if (!string.IsNullOrEmpty(HttpUtility.UrlDecode(ppItem.picFile)))
                        {
                            string realValue = "";
                            // A drive-letter image path outside the application directory is
                            // handed to TransPicture, and its result is stored. A path already
                            // under the directory is the absolute form built by
                            // InitialRalsavelCustomProperty, and it is cut back to a relative
                            // path.
                            bool isPic = System.Text.RegularExpressions.Regex.IsMatch(HttpUtility.UrlDecode(ppItem.picFile), @"[a-zA-Z]\:\\.*");
                            if (isPic && Renrafen.CommonUtil.FileUtil.IsImage(HttpUtility.UrlDecode(ppItem.picFile)))
                            {
                                string sysPath;
                                sysPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory;
                                if (!HttpUtility.UrlDecode(ppItem.picFile).Contains(sysPath))
                                    realValue = new OperateUtil.Top.ImageOperator().TransPicture(HttpUtility.UrlDecode(ppItem.picFile),
                                        shopId, itemId, OperateUtil.Top.ImageType.CustomImage, OperateUtil.Top.TransPictureType.normalTrans);
                                else realValue = HttpUtility.UrlDecode(ppItem.picFile).Replace(sysPath + "\\", "");
                            }
                            // isModifyPic is 0 when a deleted row had the same picture and the
                            // same value name, and 1 otherwise. A non-image path leaves realValue
                            // "" and stores picFile as "".
                            DataUtil.Entity picEnt = CPVlist.Find(
                            delegate(DataUtil.Entity myEntity)
                            {
                                return myEntity.GetString("picFile") == realValue
                                    && myEntity.GetString("customPropertyValueName") == HttpUtility.UrlDecode(ppItem.Name);
                            });
                            if (picEnt == null)
                            {
                                propEnt["isModifyPic"] = 1;
                            }
                            else
                            {
                                propEnt["isModifyPic"] = 0;
                            }
                            propEnt["picFile"] = (isPic ? realValue: "");
                        }

                        if (!string.IsNullOrEmpty(HttpUtility.UrlDecode(ppItem.Name)))
                        {
                            propEnt["customPropertyValue"] = HttpUtility.UrlDecode(ppItem.Name);
                            propEnt["customPropertyValueId"] = HttpUtility.UrlDecode(ppItem.Value);
                            valueId = HttpUtility.UrlDecode(ppItem.Value);
                            propEnt.Insert();
                        }
                        else
                        {
                            valueId = string.Empty;
                            //如果类型是颜色分类判断是否属于自定义选项
                            for (int j = 1; j < 24; j++)
                            {
                                if (ppItem.Value == "c" + j.ToString())
                                {
                                    propEnt["customPropertyValue"] = "自定义颜色" + j.ToString();
                                    IList<DataUtil.Entity> valueList = new DataUtil.Entity("sys_sysPropertyValue").
                                        FindByWhere("sysId = " + sysId + " and sortId = " + sortId
                                        + " and name ='" + propEnt.GetString("customPropertyValue") + "'");
                                    if (valueList.Count > 0)
                                    {
                                        propEnt["customPropertyValueId"] = valueList[0].GetString("value");
                                        valueId = valueList[0].GetString("value");
                                    }
                                    break;
                                }

                            }
                            propEnt.Insert();
                        }
                        // Builds "id:id:property:alias" from the inserted row's id, for example
                        // "57:57:Color:Dark red". Its fourth field later becomes part of the SKU
                        // name.
                        string sellstr = propEnt.GetString("id") + ":" + propEnt.GetString("id") + ":" + HttpUtility.UrlDecode(item)
                            + ":" + propEnt["customPropertyAliasName"];

                        //比较销售属性值与PP时保存的值，然后修改销售属性SKU信息
                        List<ProductSellProItem> wait_propvalue = ralsavelPropertySellList.FindAll(delegate(ProductSellProItem p)
                        {
                            string[] parts = p.SellProInfos.Split('_');
                            if (parts[nameIndex] == valueId)
                            {
                                return (parts[nameIndex] == valueId);
                            }
                            else if (parts[nameIndex].StartsWith("c"))
                            {
                                int id = 752 + Renrafen.CommonUtil.DataConvert.ToInt(parts[nameIndex].Substring(parts[nameIndex].IndexOf('c') + 1));
                                return id.ToString() == valueId;
                            }
                            return false;

                        });
                        foreach (ProductSellProItem selItem in wait_propvalue)
                        {
                            // Each matched value appends one segment, so after all properties
                            // SellInfos holds one '|'-ended segment for each value the SKU
                            // matched.
                            selItem.SellInfos = selItem.SellInfos + sellstr + "|";
                            // When the LIKE lookup above found no row for this property, no
                            // SaleAttr entry is added. Otherwise SaleAttr gets
                            // "keys:valueId|" when the value text equals the alias, and
                            // "keys:valueId?alias|" otherwise.
                            if (sysNameList[(nameIndex - 1)].Count == 0)
                                selItem.SaleAttr += string.Empty;
                            else if (propEnt.GetString("customPropertyValue") == propEnt.GetString("customPropertyAliasName"))
                                selItem.SaleAttr += sysNameList[(nameIndex - 1)][0].GetString("keys") + ":" + valueId + "|";
                            else selItem.SaleAttr += sysNameList[(nameIndex - 1)][0].GetString("keys") + ":" + valueId + "?" +
                            propEnt.GetString("customPropertyAliasName") + "|";
                        }

                    }
                }
            }
            // Reached only when custom properties were read. An empty SKU list leaves the custom
            // rows written and no SKU rows.
            if (ralsavelPropertySellList == null || ralsavelPropertySellList.Count == 0)
            {
                return;
            }

            foreach (ProductSellProItem item in ralsavelPropertySellList)
            {
                string skuname = string.Empty;
                // skuname joins the fourth ':' field, the alias, of each segment. For example,
                // "57:57:Color:Red|58:58:Size:L" gives "Red,L". A segment with fewer than four
                // fields throws here.
                string[] sellInfo = item.SellInfos.TrimEnd('|').Split('|');
                foreach (string ss in sellInfo)
                {
                    skuname = skuname + ss.Split(':')[3] + ",";
                }
                DataUtil.Entity sellEnt = new DataUtil.Entity(propSunTableName, dbHelper);
                sellEnt["itemId"] = itemId;
                sellEnt["shopId"] = shopId;
                sellEnt["sysId"] = sysId;
                sellEnt["sellProInfos"] = item.SellInfos.TrimEnd('|');
                sellEnt["price"] = item.Price;
                sellEnt["nums"] = item.Nums;
                sellEnt["code"] = item.Code;
                sellEnt["remark"] = item.Remark;
                sellEnt["modifyTime"] = DateTime.Now;
                // The trailing '|' from the last SaleAttr entry is removed before storing.
                sellEnt["saleAttr"] = item.SaleAttr.TrimEnd('|');
                sellEnt["skuname"] = skuname.TrimEnd(',');
                sellEnt.Insert();
            }
        }
        #endregion

        #region 品聚销售属性

        /// <summary>
        /// 初始化加载品聚销售属性
        /// </summary>
        /// <param name="list">品聚销售属性列表</param>
        public void InitialPinjuSellProperties(List<ProductProItem> list)
        {
            // Same flow as the Taobao push, but it calls the Pinju page functions and clears only
            // InitPinjuSellPro.
            if (list == null || list.Count == 0)
            {
                return;
            }
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, list);
                this.InvokeScript("intialPinjuBasicProperty", new object[] { sb.ToString() });
                this.InitPinjuSellPro = null;
            }
        }
        /// <summary>
        /// 初始化加载品聚销售属性值
        /// </summary>
        /// <param name="list">品聚销售属性值列表</param>
        public void InitialPinjuSellPropertyValue(List<ProductSellProItem> list)
        {
            // As in the Taobao value push, a null or empty list is still serialized and sent.
            if (ReadyState == WebBrowserReadyState.Complete && WBUrl != null && WBUrl.EndsWith(".html"))
            {
                JsonSerializer js = new JsonSerializer();
                StringBuilder sb = new StringBuilder();
                TextWriter txt = new StringWriter(sb);
                js.Serialize(txt, list);
                this.InvokeScript("initialPinjuSellProperty", new object[] { sb.ToString() });
                this.InitPinjuSellProValue = null;
            }
        }
        /// <summary>
        /// 获取当前商品选择的品聚销售属性
        /// </summary>
        /// <returns>List</returns>
        public List<ProductProItem> GetPinjuSellProperty()
        {
            // Reads the Pinju sell properties from the page with the same null-on-failure contract
            // as the other getters.
            List<ProductProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getPinjuSellProperty");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取当前品聚销售属性值列表
        /// </summary>
        /// <returns>List</returns>
        public List<ProductSellProItem> GetPinjuSellPropertyValue()
        {
            List<ProductSellProItem> list = null;
            string scriptResult = string.Empty;
            if (wbSellProperty.Document != null)
            {
                scriptResult = this.InvokeScript("getPinjuSellPropertyValue");
            }
            if (!string.IsNullOrEmpty(scriptResult))
            {
                JsonSerializer js = new JsonSerializer();
                using (StringReader txt = new StringReader(scriptResult))
                {
                    list = js.Deserialize<List<ProductSellProItem>>(
                    new JsonTextReader(txt));
                }
            }
            return list;
        }
        /// <summary>
        /// 检查品聚销售属性
        /// </summary>
        /// <param name="prdPrice">当前填写价格</param>
        /// <returns>成功：null，错误：具体原因</returns>
        public string CheckPinjuSellProperty(decimal prdPrice)
        {
            // Returns "" when the page returns nothing or the call throws.
            return this.InvokeScript("checkPinjuSellProperty", new object[] { prdPrice });
        }
        /// <summary>
        /// 保存品聚销售属性 
        /// </summary>
        /// <param name="dbHelper">IDBhelper</param>
        /// <param name="isTmp">是否把数据存入中间表</param>
        /// <param name="sysId">来源</param>
        /// <param name="shopId">运营中心平台ID</param>
        /// <param name="itemId">商品ID</param>
        public void SavePinjuSellProperties(DataUtil.IDbHelper dbHelper, bool isTmp, int sysId, int shopId, int itemId)
        {
            // Same delete-then-insert order as the Taobao save, including the early clear of SKU
            // rows when the page returns no properties.
            string tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_property";
            }
            else
            {
                tableName = "sp_property";
            }

            List<ProductProItem> sellPropertyList = GetPinjuSellProperty();
            string where = string.Format("itemId={0} and sysId={1} and isSellPro=1", itemId, sysId);
            DataUtil.Entity propEnt = new DataUtil.Entity(tableName, dbHelper);
            propEnt.DeleteByWhere(where);

            if (sellPropertyList == null)
            {
                where = string.Format("sysId={0} and itemId={1}", sysId, itemId);
                tableName = string.Empty;
                if (isTmp)
                {
                    tableName = "mb_sellProperty";
                }
                else
                {
                    tableName = "sp_sellProperty";
                }
                DataUtil.Entity selPropEnt = new DataUtil.Entity(tableName, dbHelper);
                selPropEnt.DeleteByWhere(where);
                return;
            }

            foreach (ProductProItem item in sellPropertyList)
            {
                if (item.Name == "*价格*" && item.PropertyId.HasValue && item.PropertyId.Value == 0)
                {
                    continue;
                }
                if (item.Name == "*目录*" && item.PropertyId.HasValue && item.PropertyId.Value == 0)
                {
                    continue;
                }
                string val = HttpUtility.UrlDecode(item.Value);
                string picFile = "";
                // Same picture handling as the Taobao save: a drive-letter image path is copied to
                // pic\yyyy\MM\dd\ and stored relative, and a non-image path is stored as typed.
                bool isPicFile = System.Text.RegularExpressions.Regex.IsMatch(val, @"[a-zA-Z]\:\\.*") && Renrafen.CommonUtil.FileUtil.IsImage(val);
                if (isPicFile && Renrafen.CommonUtil.FileUtil.IsImage(val))
                {
                    string oldPath = Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory;
                    string newPath = @"pic\" + DateTime.Today.ToString("yyyy") +
                        "\\" + DateTime.Today.ToString("MM") + "\\" + DateTime.Today.ToString("dd") + "\\";
                    Renrafen.CommonUtil.FileUtil.CreatDir(oldPath + newPath);
                    newPath = newPath + Renrafen.CommonUtil.FileUtil.GetNewFileName() + "." + Renrafen.CommonUtil.FileUtil.GetFileExt(val);
                    string newFile = oldPath + newPath;
                    picFile = newPath;
                    File.Copy(val, newFile);
                }
                propEnt = new DataUtil.Entity(tableName, dbHelper);
                propEnt["itemId"] = itemId;
                propEnt["shopId"] = shopId;
                propEnt["propertyId"] = item.PropertyId;
                propEnt["name"] = isPicFile ? picFile : HttpUtility.UrlDecode(item.Name);
                propEnt["sysId"] = sysId;
                propEnt["value"] = isPicFile ? picFile : HttpUtility.UrlDecode(item.Value);
                propEnt["isSellPro"] = 1;
                propEnt["modifyTime"] = DateTime.Now;
                propEnt.Insert();
            }

            // Sets isRalsavelNewStock on the sp_item row whether or not isTmp is set, and before the
            // sell values are rewritten. The row for itemId must exist, because its result is used
            // without a null check.
            DataUtil.Entity spItemEnt = new DataUtil.Entity("sp_item").FindByKey(itemId);
            if (Renrafen.CommonUtil.DataConvert.ToInt(spItemEnt["isRalsavelNewStock"]) == 0)
            {
                spItemEnt["isRalsavelNewStock"] = 1;
                spItemEnt.UpdateByKey();
            }

            where = string.Format("sysId={0} and itemId={1}", sysId, itemId);
            tableName = string.Empty;
            if (isTmp)
            {
                tableName = "mb_sellProperty";
            }
            else
            {
                tableName = "sp_sellProperty";
            }
            DataUtil.Entity sellEnt = new DataUtil.Entity(tableName, dbHelper);
            sellEnt.DeleteByWhere(where);
            List<ProductSellProItem> sellPropertyValueList = GetPinjuSellPropertyValue();
            if (sellPropertyValueList == null || sellPropertyValueList.Count == 0)
            {
                return;
            }
            // Unlike the Taobao save, only SellProInfos, price, nums and code are stored. No
            // skuName or skuOnlineKey is written here.
            foreach (ProductSellProItem item in sellPropertyValueList)
            {
                sellEnt = new DataUtil.Entity(tableName, dbHelper);
                sellEnt["itemId"] = itemId;
                sellEnt["shopId"] = shopId;
                sellEnt["sysId"] = sysId;
                sellEnt["sellProInfos"] = item.SellProInfos;
                sellEnt["price"] = item.Price;
                sellEnt["nums"] = item.Nums;
                sellEnt["code"] = HttpUtility.UrlDecode(item.Code);
                sellEnt["modifyTime"] = DateTime.Now;
                sellEnt.Insert();
            }
        }
        #endregion

        #region 页面事件
        /// <summary>
        /// 控件加载完成事件
        /// 触发各销售属性初始化事件，隐藏加载提示
        /// </summary>
        private void wbSellProperty_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Any URL containing "blank.html" only hides the mask. No initialiser runs for it.
            if (e.Url.ToString().IndexOf("blank.html") >= 0)
            {
                lblLoading.Visible = false;
                return;
            }
            // Each event is checked just before it is raised. A handler that clears a later event,
            // as InitialRalsavelSellProperties does, therefore stops that event within this same
            // pass.
            if (this.InitSellPro != null)
            {
                this.InitSellPro();
            }

            if (this.InitSellProValue != null)
            {
                this.InitSellProValue();
            }
            if (this.InitRalsavelCustomPro != null)
            {
                this.InitRalsavelCustomPro();
            }
            if (this.InitSellProContent != null)
            {
                this.InitSellProContent();
            }
            if (this.InitPinjuSellPro != null)
            {
                this.InitPinjuSellPro();
            }
            if (this.InitPinjuSellProValue != null)
            {
                this.InitPinjuSellProValue();
            }
            // Runs after all events on every real page completion, because sellProList is never
            // cleared.
            if (sellProList != null && sellProList.Count > 0)
            {
                InitialTaobaoSellProperties(sellProList);
            }
            // The mask is hidden even when an initialiser skipped its push because the page was
            // not ready. The page then shows no data and no mask.
            lblLoading.Visible = false;
        }

        /// <summary>
        /// 页面导航时，如果不是空白页面，显示遮盖页面
        /// </summary>
        private void wbSellProperty_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // A navigation to about:blank or "javascript:;" does not show the mask. Script-only
            // link clicks inside the page therefore leave it uncovered.
            if (e.Url != null && e.Url.ToString() != "about:blank" && e.Url.ToString() != "javascript:;")
            {
                lblLoading.Visible = true;
            }
        }

        /// <summary>
        /// 控件释放时释放页面控件对象
        /// </summary>
        private void SellProBrowserUC_Disposed(object sender, EventArgs e)
        {
            // Child controls can already be disposed by the time Disposed fires, so IsDisposed and
            // Disposing are checked to avoid a second Dispose.
            if (this.wbSellProperty != null && !this.wbSellProperty.IsDisposed && !this.wbSellProperty.Disposing)
            {
                this.wbSellProperty.Dispose();
            }
            this.wbSellProperty = null;
        }
        #endregion

        #region 调用html中函数
        /// <summary>
        /// 执行JS脚本函数
        /// </summary>
        /// <param name="scriptName">脚本函数名称</param>
        /// <returns></returns>
        private string InvokeScript(string scriptName)
        {
            // Every exception from the call is swallowed, including a missing document, a missing
            // function or a script error. A null result becomes "". Other results go through
            // ToString, so a script number 3 becomes "3".
            string scriptResult = string.Empty;
            object returned = null;
            try
            {
                returned = wbSellProperty.Document.InvokeScript(scriptName);
            }
            catch { }
            if (returned != null)
            {
                scriptResult = returned.ToString();
            }
            return scriptResult;
        }
        /// <summary>
        /// 执行JS脚本函数
        /// </summary>
        /// <param name="scriptName">脚本函数名称</param>
        /// <param name="args">参数集</param>
        /// <returns></returns>
        private string InvokeScript(string scriptName, object[] args)
        {
            // Same error and null handling as the parameterless overload. args are passed to the
            // script function in order.
            string scriptResult = string.Empty;
            object returned = null;
            try
            {
                returned = wbSellProperty.Document.InvokeScript(scriptName, args);
            }
            catch { }
            if (returned != null)
            {
                scriptResult = returned.ToString();
            }
            return scriptResult;
        }
        #endregion

        #region 设置淘宝销售属性值
        /// <summary>
        /// 设置淘宝销售属性值
        /// </summary>
        /// <param name="attrList">属性值数组</param>
        /// <returns>返回销售属性值</returns>
        private string[] GetProductModelList(IList<string> attrList)
        {
            // Builds the cartesian product of '|'-separated value lists. ["Red|Blue", "S|M"] gives
            // "Red|S", "Red|M", "Blue|S" and "Blue|M". attrList needs at least one element, and
            // any list with no values makes the result empty.
            string[] modelList = attrList[0].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            //生成属性值
            for (int i = 1; i < attrList.Count; i++)
            {
                string[] attrValues = attrList[i].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                modelList = JoinPart(modelList, attrValues);
            }
            return modelList;
        }

        /// <summary>
        /// 拼接属性值
        /// </summary>
        /// <param name="part1">属性1</param>
        /// <param name="part2">属性2</param>
        /// <returns></returns>
        private string[] JoinPart(string[] part1, string[] part2)
        {
            // Pairs every part1 entry with every part2 entry, with part1 as the outer loop. The
            // result length is the product of the two lengths, so an empty input gives an empty
            // array.
            ArrayList list = new ArrayList();
            for (int i = 0; i < part1.Length; i++)
            {
                for (int j = 0; j < part2.Length; j++)
                {
                    list.Add(part1[i] + "|" + part2[j]);
                }
            }

            return (string[])list.ToArray(typeof(string));
        }
        #endregion

        #region 根据JS参数，自动填充商品价格、数量方法实现
        /// <summary>
        /// Called from page script. The price is passed to AutoFillPrice subscribers as a decimal
        /// Arg.
        /// </summary>
        public void FillPrice(decimal price)
        {
            if (AutoFillPrice != null)
            {
                AutoFillPrice(this, new AutoFillEventArgs() { Arg = price });
            }
        }
        /// <summary>
        /// Called from page script. AutoFillNums receives the quantity as an int Arg.
        /// </summary>
        public void FillNums(int nums)
        {
            if (AutoFillNums != null)
            {
                AutoFillNums(this, new AutoFillEventArgs() { Arg = nums });
            }
        }
        /// <summary>
        /// Raises the same AutoFillPrice event, but with a string Arg "min|max", for example
        /// "9.90|19.90". Handlers must check the Arg type to tell the two forms apart.
        /// </summary>
        public void FillPriceByMinMaxPrice(decimal minPrice, decimal maxPrice)
        {
            if (AutoFillPrice != null)
            {
                AutoFillPrice(this, new AutoFillEventArgs() { Arg = minPrice.ToString() + "|" + maxPrice.ToString() });
            }
        }
        /// <summary>
        /// Called from page script. ChangeNumEnable receives a bool Arg.
        /// </summary>
        public void AutoChangeNumEnable(bool isEnable)
        {
            if (ChangeNumEnable != null)
                ChangeNumEnable(this, new AutoEnableEventArgs() { Arg = isEnable });
        }
        /// <summary>
        /// Called from page script when a property with children changes. Returns HTML table rows
        /// for the child properties of propertyId whose parentPropertyValue equals propertyValue,
        /// or "" when there are none.
        /// </summary>
        public string FindChildProperty(int propertyId, string propertyValue)
        {
            int sortId = this.SysSortId;
            if (sortId <= 0)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            // A fresh SortRelatedInfo is made for each call, and its tables are filled from the
            // database for SysSortId whenever they are null.
            Product.Bll.SortRelatedInfo sortRelatedInfo = new Product.Bll.SortRelatedInfo();
            DataRow[] ddt = null;
            if (sortRelatedInfo.dtSysProperty == null)
            {
                sortRelatedInfo.dtSysProperty = new DataUtil.Entity("sys_sysProperty").
                    FindDtByWhere("sortId={0}", this.SysSortId);
            }
            if (sortRelatedInfo.dtSysProperty != null && sortRelatedInfo.dtSysProperty.Rows.Count > 0)
            {
                // Both values go into a DataTable filter, so the value's quotes are doubled.
                // Children are ordered by keys.
                ddt = sortRelatedInfo.dtSysProperty.Select(string.Format("parentId={0} and parentPropertyValue='{1}'",
                                     propertyId, (propertyValue ?? string.Empty).Replace("'", "''")), "keys asc");
            }
            if (ddt == null || ddt.Length <= 0)
            {
                return "";
            }

            if (sortRelatedInfo.dtSysPropertyValue == null)
            {
                sortRelatedInfo.dtSysPropertyValue = new DataUtil.Entity("sys_sysPropertyValue").
                    FindDtByWhere("sortId={0}", this.SysSortId);
            }
            DataTable dt = sortRelatedInfo.dtSysPropertyValue;
            // Without value rows, no child row is rendered, even when child properties exist.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return "";
            }

            int pId = 0;
            string pName = string.Empty;
            bool allowNull = true;
            bool isKeyProp = true;
            string starTag = string.Empty;  //红色星星标签
            string notNullCss = string.Empty;   //未填写属性样式
            string textBoxCss = string.Empty;   //文本框css样式
            int valueType = 0;
            bool hasChildProperty = false;
            bool isStandardProduct = false;
            string pValue = string.Empty;
            DataRow[] drArrPP = null;

            // Each child becomes one <tr class='childProp'> tagged with parentId. Checkbox
            // properties also get the chkBoxGroup class.
            foreach (DataRow dr in ddt)
            {
                pId = Renrafen.CommonUtil.DataConvert.ToInt(dr["id"]);
                pName = dr["name"].ToString();
                allowNull = Renrafen.CommonUtil.DataConvert.ToBoolean(dr["allowNull"]);
                // isKeyProp is set to true on every pass and never cleared, so every rendered
                // select carries keyPropClass.
                isKeyProp = true;
                drArrPP = dt.Select("propertyId=" + pId, "name asc");

                // A required child gets the orange star and the notAllowNull classes. An optional
                // one gets only the plain textBox class.
                if (allowNull)
                {
                    starTag = string.Empty;
                    notNullCss = string.Empty;
                    textBoxCss = "class='textBox'";
                }
                else
                {
                    starTag = "<span class='orange'>*</span>";
                    notNullCss = "class='notAllowNull'";
                    textBoxCss = "class='textBox notAllowNull'";
                }
                sb.Append("<tr class='childProp");
                valueType = Renrafen.CommonUtil.DataConvert.ToInt(dr["valueType"]);
                if (valueType == (int)ValuePattern.CheckBox) sb.Append(" chkBoxGroup");
                sb.Append("' parentId='" + propertyId + "'>");
                sb.Append("<td nowrap='nowrap' " + notNullCss + " id='prop_" + pId + "'>"
                        + starTag + "<label for='prop_" + pId + "'>" + pName + ":</label></td>");
                // Only the DropDownList, CheckBox and TextBox patterns render an input cell. Any
                // other valueType produces a row with just the label cell.
                switch (valueType)
                {
                    case (int)ValuePattern.DropDownList:
                        hasChildProperty = false;
                        for (int i = 0; i < drArrPP.Length; i++)
                        {
                            if (Convert.ToBoolean(drArrPP[i]["hasChildProperty"]))
                            {
                                hasChildProperty = true;
                                break;
                            }
                        }
                        sb.Append("<td><select id='prop_").Append(pId).Append("' name='cp_").Append(pId).Append("' ").Append(notNullCss);
                        // When any option has children, the select calls the page's
                        // findChildProperty on change, so a deeper level of rows can be requested
                        // in turn.
                        if (hasChildProperty)
                        {
                            sb.Append(" hasChildSelect='true' onchange='findChildProperty(this);' ");
                        }
                        if (isKeyProp)
                        {
                            sb.Append(" keyPropClass='true' ");
                        }
                        sb.Append(">");
                        sb.Append("<option value='' style='color:#999;'>请选择</option>");
                        for (int i = 0; i < drArrPP.Length; i++)
                        {
                            sb.Append("<option value='" + drArrPP[i]["value"].ToString() + "'");
                            if (Convert.ToBoolean(drArrPP[i]["hasChildProperty"]))
                            {
                                sb.Append(" class='hasChildProperty'");
                            }
                            // A DBNull isStandardProduct counts as false. Only true adds the
                            // standardProduct attribute.
                            isStandardProduct = drArrPP[i]["isStandardProduct"] != DBNull.Value && Convert.ToBoolean(drArrPP[i]["isStandardProduct"]);
                            if (isStandardProduct)
                            {
                                sb.Append(" standardProduct='true' ");
                            }
                            sb.Append(">" + drArrPP[i]["name"].ToString() + "</option>");
                        }
                        sb.Append("</select></td>");
                        break;

                    case (int)ValuePattern.CheckBox:
                        sb.Append("<td class='tdPropValue'>");
                        for (int i = 0; i < drArrPP.Length; i++)
                        {
                            hasChildProperty = Convert.ToBoolean(drArrPP[i]["hasChildProperty"]);
                            pValue = drArrPP[i]["value"].ToString();
                            // Each checkbox id combines the property and the value, while all
                            // boxes share the name cp_<pId>, so the page reads them as one group.
                            sb.Append("<div class='chkboxWrap'><input type='checkbox' id='prop_" + pId + "_" + pValue + "' name='cp_" + pId + "' value='" + pValue + "' ");
                            if (hasChildProperty)
                            {
                                sb.Append(" class='hasChildProperty' ");
                            }
                            sb.Append(" />");
                            sb.Append("<label for='prop_" + pId + "_" + pValue + "'>" + drArrPP[i]["name"].ToString() + "</label></div>");
                        }
                        sb.Append("</td>");
                        break;

                    case (int)ValuePattern.TextBox:
                        // retName carries the property name, and the cp_<pId> name matches the
                        // other input types.
                        sb.Append("<td class='tdPropValue'><input type='text' id='prop_" + pId + "' name='cp_" + pId + "' retName='" + pName + "' " + textBoxCss + "/></td>");
                        break;
                }
                sb.Append("</td></tr>");
            }
            return sb.ToString();
        }
        #endregion

    }
}
