/*
 * Hosts an embedded browser page where the child products of an Amazon listing are edited, and
 * moves their data between the page script and the database. Request navigates, and a 50 ms timer
 * waits until the target page is fully loaded. The timer then raises the basic, custom and special
 * property events so the owner can fill the page, and InitialAmazonSellProperties pushes JSON into
 * it. The save methods pull JSON back through script calls and write rows to either the mb_ or the
 * sp_ table family, chosen by isTmp. The control is the page's scripting object, so page script
 * can call its public methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using csExWB;
using NetShop.Common;
using NetShop.Controls;
using NetShop.OperateUtil.Top;
using Newtonsoft.Json;
using DataUtil;
using NetShopEngine;
using System.Runtime.InteropServices;
using System.Text;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using System.IO;
using IfacesEnumsStructsClasses;
using Renrafen.CommonUtil;
using System.Web;
using static NetShop.OperateUtil.LoginOnLine;
using Newtonsoft.Json.Serialization;
using System.Data;

namespace NetShop.Client
{
    /// <summary>
    /// 商品子商品窗体类
    /// </summary>
    [ComVisible(true)]
    public class AmazonChildProductUCL : UserControl
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The browser that shows the editing page. Every exchange of data with the page goes
        /// through InvokeScript on its document. When this control is disposed, the browser is
        /// disposed and set to null, and NavigatedAimUrl checks for that null.
        /// </summary>
        private MyWebBrowser webBrowser1;
        /// <summary>
        /// Full-size white overlay with a loading message. It is shown while a page navigates and
        /// hidden once a document completes or the properties load.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Context menu whose four items get their Enabled state from the current document's edit
        /// commands in myDoc_ContextMenuShowing.
        /// </summary>
        private MyContextMenuStrip cmsWeb;
        private ToolStripMenuItem tsMenuItemCopy;
        private ToolStripMenuItem tsMenuItemCut;
        private ToolStripMenuItem tsMenuItemPaste;
        private ToolStripMenuItem tsMenuItemDel;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on the managed path. The browser is released separately,
            // through the Disposed event.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base implementation raises the Disposed event, which runs ProBrowserUC_Disposed
            // and releases the browser.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser1 = new MyWebBrowser();
            this.label1 = new Label();
            this.cmsWeb = new MyContextMenuStrip();
            this.tsMenuItemCopy = new ToolStripMenuItem();
            this.tsMenuItemCut = new ToolStripMenuItem();
            this.tsMenuItemPaste = new ToolStripMenuItem();
            this.tsMenuItemDel = new ToolStripMenuItem();
            this.cmsWeb.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AlertConfirm = false;
            this.webBrowser1.AllowAlertInfo = true;
            this.webBrowser1.AllowNewWindow = false;
            this.webBrowser1.Border3DEnabled = false;
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.DocumentSource = "<HTML><HEAD></HEAD>\r\n<BODY></BODY></HTML>";
            this.webBrowser1.DocumentTitle = "";
            this.webBrowser1.DownloadActiveX = true;
            this.webBrowser1.DownloadFrames = true;
            this.webBrowser1.DownloadImages = true;
            this.webBrowser1.DownloadJava = true;
            this.webBrowser1.DownloadScripts = true;
            this.webBrowser1.DownloadSounds = true;
            this.webBrowser1.DownloadVideo = true;
            this.webBrowser1.FileDownloadDirectory = "C:\\Users\\demo\\Documents\\";
            this.webBrowser1.InserJsCodeWhenDocumentComplete = true;
            this.webBrowser1.IsLeftMouseClicked = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = true;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.LocationUrl = "about:blank";
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.NeedInsertJSCode = false;
            this.webBrowser1.ObjectForScripting = this.webBrowser1;
            this.webBrowser1.OffLine = false;
            this.webBrowser1.RegisterAsBrowser = false;
            this.webBrowser1.RegisterAsDropTarget = false;
            this.webBrowser1.RegisterForInternalDragDrop = true;
            this.webBrowser1.ScrollBarsEnabled = true;
            this.webBrowser1.SendSourceOnDocumentCompleteWBEx = false;
            this.webBrowser1.Silent = true;
            this.webBrowser1.Size = new Size(780, 300);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.TextSize = TextSizeWB.Medium;
            this.webBrowser1.UseInternalDownloadManager = true;
            this.webBrowser1.WBDOCDOWNLOADCTLFLAG = 112;
            this.webBrowser1.WBDOCHOSTUIDBLCLK = DOCHOSTUIDBLCLK.DEFAULT;
            this.webBrowser1.WBDOCHOSTUIFLAG = 262276;
            this.webBrowser1.DocumentComplete += new DocumentCompleteEventHandler(this.webBrowser1_DocumentComplete);
            // 
            // label1
            // 
            this.label1.BackColor = Color.White;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(780, 300);
            this.label1.TabIndex = 3;
            this.label1.Text = "正在加载子商品....";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // cmsWeb
            // 
            this.cmsWeb.Items.AddRange(new ToolStripItem[] {
            this.tsMenuItemCopy,
            this.tsMenuItemCut,
            this.tsMenuItemPaste,
            this.tsMenuItemDel});
            this.cmsWeb.Name = "cmsWeb";
            this.cmsWeb.RenderMode = ToolStripRenderMode.System;
            this.cmsWeb.Size = new Size(118, 92);
            // 
            // tsMenuItemCopy
            // 
            this.tsMenuItemCopy.Name = "tsMenuItemCopy";
            this.tsMenuItemCopy.Size = new Size(117, 22);
            this.tsMenuItemCopy.Text = "复制(&C)";
            // 
            // tsMenuItemCut
            // 
            this.tsMenuItemCut.Name = "tsMenuItemCut";
            this.tsMenuItemCut.Size = new Size(117, 22);
            this.tsMenuItemCut.Text = "剪切(&T)";
            // 
            // tsMenuItemPaste
            // 
            this.tsMenuItemPaste.Name = "tsMenuItemPaste";
            this.tsMenuItemPaste.Size = new Size(117, 22);
            this.tsMenuItemPaste.Text = "粘贴(&P)";
            // 
            // tsMenuItemDel
            // 
            this.tsMenuItemDel.Name = "tsMenuItemDel";
            this.tsMenuItemDel.Size = new Size(117, 22);
            this.tsMenuItemDel.Text = "删除(&D)";
            // 
            // AmazonChildProductUCL
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.webBrowser1);
            this.Name = "AmazonChildProductUCL";
            this.Size = new Size(780, 300);
            this.cmsWeb.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 基本属性加载事件
        /// </summary>
        public event InitBasicProEventHandler InitBasicPro;

        /// <summary>
        /// 基本属性加载事件
        /// </summary>
        public delegate void InitBasicProEventHandler();

        /// <summary>
        /// 定制属性加载事件
        /// </summary>
        public event InitCustomProEventHandler InitCustomPro;

        /// <summary>
        /// 定制属性加载事件
        /// </summary>
        public delegate void InitCustomProEventHandler();

        /// <summary>
        /// 特殊属性加载事件
        /// </summary>
        public event InitSpecialPropertiesEventHandler InitSpecialProperties;

        /// <summary>
        /// 特殊属性加载事件
        /// </summary>
        public delegate void InitSpecialPropertiesEventHandler();

        /// <summary>
        /// 价格自动填充事件
        /// </summary>
        public event AutoFillPriceEventHandler AutoFillPrice;

        /// <summary>
        /// 数量自动填充事件
        /// </summary>
        public event AutoFillNumsEventHandler AutoFillNums;

        /// <summary>
        /// 数量自动更改事件
        /// </summary>
        public event AutoChangeNumsEventHandler ChangeNumEnable;

        /// <summary>
        /// 图片操作器
        /// </summary>
        private ImageOperator imgOprator = new ImageOperator();

        /// <summary>
        /// 属性值数据表
        /// </summary>
        private System.Data.DataTable sysPropertyValueDt = null;

        /// <summary>
        /// 页面加载检测定时器
        /// </summary>
        private Timer timer;

        /// <summary>
        /// 是否等待页面加载完成
        /// </summary>
        private bool waitDocumentComplete;

        /// <summary>
        /// 目标地址
        /// </summary>
        private string aimUrl;

        /// <summary>
        /// 当前页面文档
        /// </summary>
        private IHTMLDocument2 doc;

        /// <summary>
        /// 当前页面文档封装
        /// </summary>
        private MyHtmlDocument myDoc;

        /// <summary>
        /// 图片类型
        /// </summary>
        private ImageType imageType;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AmazonChildProductUCL()
        {
            // InitializeComponent makes the browser its own scripting object. The next assignment
            // must come after that call so this control replaces it, and the ComVisible attribute
            // lets page script reach this control's public members.
            InitializeComponent();
            //初始化

            webBrowser1.ObjectForScripting = this;
            // Every navigation other than about:blank or javascript:; shows the loading label
            // before the new page arrives.
            webBrowser1.BeforeNavigate2 += new BeforeNavigate2EventHandler(webBrowser1_BeforeNavigate2);
            // Disposing this control also disposes the browser; see ProBrowserUC_Disposed.
            this.Disposed += new EventHandler(ProBrowserUC_Disposed);
            // A Windows Forms timer ticks on the UI thread, so timer_Tick can touch the browser
            // and the label directly. It is started only by Request.
            timer = new Timer();
            // Polling every 50 ms is how LoadPropertyValue gets triggered: each tick checks
            // whether the requested page has fully loaded, independently of the DocumentComplete
            // event.
            timer.Interval = 50;
            timer.Tick += new EventHandler(timer_Tick);
        }

        private static Random rnd = new Random();

        /// <summary>
        /// 导航
        /// </summary>
        /// <param name="sysSortId">系统分类ID</param>
        /// <param name="url">请求URL</param>
        public void Request(int sysSortId, string url)
        {
            // The category id is only stored here and exposed through SysSortId; nothing in this
            // control reads it for loading.
            this.SysSortId = sysSortId;
            // This starts the polling. The timer is not stopped again; once waitDocumentComplete
            // turns false, later ticks do nothing until the next Request.
            timer.Enabled = true;
            string blank = "about:blank";
            // A null or empty URL loads about:blank. That page neither shows the label nor passes
            // the .html test in timer_Tick, so no properties are loaded for it.
            if (string.IsNullOrEmpty(url))
            {
                url = blank;
            }
            // Only .html targets show the label here. Other URLs can still show it through
            // BeforeNavigate2.
            if (url != blank && url.EndsWith(".html"))
            {
                label1.Visible = true;
            }
            webBrowser1.Navigate(url);
            // aimUrl and waitDocumentComplete together mark one pending load that timer_Tick waits
            // for. A second Request before the first completes simply replaces the target.
            aimUrl = url;
            waitDocumentComplete = true;
        }

        /// <summary>
        /// 当前浏览器状态
        /// </summary>
        public IfacesEnumsStructsClasses.tagREADYSTATE ReadyState
        {
            get
            {
                // InitialAmazonSellProperties requires READYSTATE_COMPLETE from this before it
                // pushes data into the page.
                return webBrowser1.ReadyState;
            }
        }

        /// <summary>
        /// 取得当前页面地址
        /// </summary>
        public string WBUrl
        {
            get
            {
                // A null or empty browser URL becomes an empty string, so callers can use EndsWith
                // without a null check.
                string url = webBrowser1.Url;
                if (string.IsNullOrEmpty(url))
                {
                    return "";
                }
                return url;
            }
        }

        /// <summary>
        /// 当前商品ID
        /// </summary>
        public int SysId { get; set; }

        /// <summary>
        /// 系统分类ID
        /// </summary>
        private int sysSortId = 0;

        /// <summary>
        /// 系统分类ID
        /// </summary>
        public int SysSortId
        {
            get { return sysSortId; }
            set { sysSortId = value; }
        }

        /// <summary>
        /// 估计要加载的文件完成时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void timer_Tick(object sender, EventArgs e)
        {
            // All three conditions must hold on the same tick: a Request is pending, the browser
            // is at the requested page (by the loose match in NavigatedAimUrl), and the document
            // is fully loaded. After disposal NavigatedAimUrl returns false, and && stops before
            // ReadyState is read from the null browser.
            if (this.waitDocumentComplete && NavigatedAimUrl() && webBrowser1.ReadyState == IfacesEnumsStructsClasses.tagREADYSTATE.READYSTATE_COMPLETE)
            {
                // The pending state is cleared before anything else, so the property load below
                // runs once per Request even though the timer keeps ticking.
                this.aimUrl = null;
                waitDocumentComplete = false;
                // Only pages whose final URL ends in .html load properties. Any other page
                // completes the pending Request without raising the loading events.
                if (webBrowser1.Url != null && this.WBUrl.EndsWith(".html"))
                {
                    label1.Visible = false;
                    // WBUrl is the browser's actual URL. It can differ from aimUrl when only the
                    // last path segment matched.
                    this.LoadPropertyValue(WBUrl);
                }
            }
        }

        /// <summary>
        /// 即将导航
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void webBrowser1_BeforeNavigate2(object sender, BeforeNavigate2EventArgs e)
        {
            // about:blank and javascript:; are excluded, so they do not show the label. Any other
            // URL shows it until DocumentComplete or LoadPropertyValue hides it.
            if (e.url != null && e.url != "about:blank" && e.url != "javascript:;")
            {
                label1.Visible = true;
            }
        }

        /// <summary>
        /// 当文档准备OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_DocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            // A URL containing blank.html only hides the label and raises nothing.
            // LoadPropertyValue applies the same test.
            if (e.url.IndexOf("blank.html") >= 0)
            {
                label1.Visible = false;
                return;
            }

            // InitCustomPro is raised here on each completed document and again from
            // LoadPropertyValue for .html pages. A handler can therefore run twice for one load,
            // until InitialAmazonSellProperties clears the event.
            if (InitCustomPro != null)
            {
                InitCustomPro();
            }
            label1.Visible = false;
        }



        /// <summary>
        /// Right-click menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void myDoc_ContextMenuShowing(object sender, MyHtmlElementEventArgs e)
        {
            // The menu items take the enabled state the document reports through
            // queryCommandEnabled when the menu opens. LoadPropertyValue attaches this handler to
            // myDoc.
            this.tsMenuItemCut.Enabled = this.CanCut();
            this.tsMenuItemCopy.Enabled = this.CanCopy();
            this.tsMenuItemPaste.Enabled = this.CanPaste();
            this.tsMenuItemDel.Enabled = this.CanDelete();
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ProBrowserUC_Disposed(object sender, EventArgs e)
        {
            // These checks keep the browser from being disposed a second time if it is already
            // disposed or in the middle of disposal.
            if (this.webBrowser1 != null && !this.webBrowser1.IsDisposed && !this.webBrowser1.Disposing)
            {
                this.webBrowser1.Dispose();
            }
            // NavigatedAimUrl tests for this null, so a timer tick after disposal returns early
            // and does not touch the browser.
            this.webBrowser1 = null;
        }

        private bool NavigatedAimUrl()
        {
            try
            {
                if (webBrowser1 == null)
                {
                    return false;
                }
                // This is string equality, so two nulls also match here. timer_Tick only calls
                // this while a Request is pending, and Request always sets aimUrl to a non-empty
                // value.
                if (webBrowser1.Url == aimUrl)
                {
                    return true;
                }
                if (webBrowser1.Url == null || aimUrl == null)
                {
                    return false;
                }
                // Split keeps empty entries, so a URL ending in a slash has an empty last segment.
                // Two such URLs match whatever their paths are.
                string[] currentParts = webBrowser1.Url.Split('\\', '/');
                string[] aimParts = aimUrl.Split('\\', '/');
                if (currentParts == null || aimParts == null)
                {
                    return false;
                }
                if (currentParts.Length <= 0 || aimParts.Length <= 0)
                {
                    return false;
                }
                // Only the final segments are compared, so a file of the same name in another
                // folder also counts as reached.
                if (currentParts[currentParts.Length - 1] == aimParts[aimParts.Length - 1])
                {
                    return true;
                }
                return false;
            }
            catch (Exception eEx)
            {
                // A failure is logged and treated as not yet navigated. waitDocumentComplete stays
                // true, so the next tick tries again.
                AppUtil.SendErrorInfo(eEx, "");
                return false;
            }
        }

        #region 数据加载方法

        /// <summary>
        /// 加载属性值
        /// </summary>
        /// <param name="url">当前页面URL</param>
        private void LoadPropertyValue(string url)
        {
            // This is the same blank.html guard as in DocumentComplete: no loading events are
            // raised for that page.
            if (url.IndexOf("blank.html") >= 0)
            {
                label1.Visible = false;
                return;
            }

            // The three loading events are raised in a fixed order: basic, then custom, then
            // special. Each is skipped when it has no subscribers or when
            // InitialAmazonSellProperties has cleared it.
            if (InitBasicPro != null)
            {
                InitBasicPro();
            }
            if (InitCustomPro != null)
            {
                InitCustomPro();
            }

            if (InitSpecialProperties != null)
            {
                InitSpecialProperties();
            }

            label1.Visible = false;

            // The document is captured again on every load, so CanCut and the other command checks
            // query the page that is currently shown and not an earlier one.
            doc = webBrowser1.MyDocument.Document2;
            myDoc = webBrowser1.MyDocument;
            if (myDoc != null)
            {
                // Removing the handler before adding it keeps at most one subscription when the
                // same document wrapper comes back on a later load.
                myDoc.ContextMenuShowing -= new MyHtmlElementEventHandler(myDoc_ContextMenuShowing);
                myDoc.ContextMenuShowing += new MyHtmlElementEventHandler(myDoc_ContextMenuShowing);
            }

            if (!webBrowser1.Focused)
            {
                webBrowser1.Focus();
            }
        }

        /// <summary>
        /// 添加亚马逊属性值
        /// </summary>
        /// <param name="list"></param>
        public void InitialAmazonSellProperties(List<ProductProItem> list, List<ProductSellProItem> listSellPro, bool isNoCode)
        {
            // Pushes the property definitions and the saved child rows into the page. Nothing is
            // sent when list is null or empty, or when the page is not a fully loaded .html page.
            // In those cases the loading events also stay attached.
            sysPropertyValueDt = null;
            if (list == null || list.Count == 0)//如果空的
            {
                return;
            }
            if (WBUrl == null)
            {
                return;
            }
            // Both conditions are read at call time. LoadPropertyValue is reached only after
            // timer_Tick has seen READYSTATE_COMPLETE on a .html URL, so a call made from one of
            // its event handlers normally passes this check.
            if (this.ReadyState == IfacesEnumsStructsClasses.tagREADYSTATE.READYSTATE_COMPLETE && WBUrl.EndsWith(".html"))
            {
                // Json.NET with default settings writes each list as a JSON array. A null
                // listSellPro is written as the text null.
                JsonSerializer json = new JsonSerializer();
                var listJson = new StringBuilder();
                var listWriter = new StringWriter(listJson);
                json.Serialize(listWriter, list);
                var sellProJson = new StringBuilder();
                var sellProWriter = new StringWriter(sellProJson);
                json.Serialize(sellProWriter, listSellPro);
                // The page function receives the property JSON, the child-row JSON and the flag,
                // in that order. The function name must exist in the script of the loaded page.
                webBrowser1.MyDocument.InvokeScript("initialAmazonSellProperty", new object[] { listJson.ToString(), sellProJson.ToString(), isNoCode });
                //页面加载不用每次都刷新
                InitCustomPro = null;
                // All three events are cleared after the first successful push. Later loads,
                // including DocumentComplete, then raise none of them, so an owner that needs them
                // again must subscribe again.
                InitBasicPro = null;
                InitSpecialProperties = null;
            }
            sysPropertyValueDt = null;
        }

        /// <summary>
        /// 取得商品基本属性
        /// </summary>
        /// <returns></returns>
        public List<ProductProItem> GetBasicProperties()
        {
            // Asks the page script getAmazonBasicProperty for the basic property values as a JSON
            // array of ProductProItem. Script errors are swallowed. A missing document, a null
            // result or an empty string all return null, not an empty list.
            List<ProductProItem> list = null;
            object scriptResult = null;

            if (webBrowser1.MyDocument != null)
            {
                try
                {
                    scriptResult = webBrowser1.MyDocument.InvokeScript("getAmazonBasicProperty");
                }
                catch
                {
                }
            }
            if (scriptResult != null && "" != scriptResult.ToString())
            {
                JsonSerializer jsonSer = new JsonSerializer();
                using (StringReader jsonStr = new StringReader(scriptResult.ToString()))
                {
                    // Malformed JSON is not caught here and reaches the caller.
                    list = jsonSer.Deserialize<List<ProductProItem>>(new JsonTextReader(jsonStr));
                }
            }
            return list;
        }

        /// <summary>
        /// 保存商品基本属性
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="isTmp"></param>
        /// <param name="shopId"></param>
        /// <param name="itemId"></param>
        public void SaveBasicProperties(IDbHelper dbHelper, bool isTmp, int shopId, int itemId)
        {
            // Replaces the sell-property rows of one item in mb_property when isTmp, or in
            // sp_property otherwise. First, rows whose property has isSellPro=1 for this item and
            // system id 5 are deleted. Then each item read from the page is inserted with its
            // URL-decoded name and value and the keys of its property from sys_sysProperty.
            var physicalTable = string.Empty;
            if (isTmp)
            {
                physicalTable = "mb_property";
            }
            else
            {
                physicalTable = "sp_property";
            }
            // The page is read before the delete, but the delete below still runs when the read
            // returns null. A page that returns no data therefore leaves the item with none of
            // these rows.
            List<ProductProItem> list = GetBasicProperties();
            //先删除属性表
            var required = DbUtil.FindBySql(dbHelper, "select p.id from " + physicalTable + " p left join sys_sysProperty s on p.propertyId=s.id where s.isSellPro=1 and p.itemId={0} and p.sysId={1}"
                , new object[] { itemId, 5 });
            // Builds a comma-separated id list from the query rows. For ids 7 and 9 the loop gives
            // "7,9,", TrimEnd turns that into "7,9", and the delete becomes id in (7,9). With no
            // rows the string stays empty and the delete is skipped.
            var uiCalcCoor = "";
            foreach (EntityCustom item in required)
            {
                uiCalcCoor = uiCalcCoor + item.GetString("id") + ",";
            }
            uiCalcCoor = uiCalcCoor.TrimEnd(',');

            Entity proPropertyEnt = new Entity(physicalTable, dbHelper);
            if (!string.IsNullOrEmpty(uiCalcCoor))
            {
                proPropertyEnt.DeleteByWhere("id in (" + uiCalcCoor + ")");
            }
            if (list == null)
            {
                return;
            }
            {
                var shopPropertyKeysStr = string.Empty;
                foreach (ProductProItem cPro in list)
                {
                    HttpUtility.UrlDecode(cPro.Value);
                    // One extra query per item fetches the keys of that item's property, and they
                    // are stored in propertyKeys on the inserted row.
                    shopPropertyKeysStr = DbUtil.GetStringBySql("select keys from sys_sysProperty where id={0}", new object[] { cPro.PropertyId });

                    proPropertyEnt = new Entity(physicalTable, dbHelper);
                    proPropertyEnt["itemId"] = itemId;
                    proPropertyEnt["shopId"] = shopId;
                    proPropertyEnt["propertyId"] = cPro.PropertyId;
                    proPropertyEnt["name"] = HttpUtility.UrlDecode(cPro.Name);
                    // sysId 5 matches the delete filter above. Rows inserted here for properties
                    // flagged isSellPro=1 are exactly the ones the next save deletes.
                    proPropertyEnt["sysId"] = 5;
                    proPropertyEnt["value"] = HttpUtility.UrlDecode(cPro.Value);
                    proPropertyEnt["propertyKeys"] = shopPropertyKeysStr;
                    // modifyTime is taken separately for each row, so rows from one save can
                    // differ by the time the loop takes.
                    proPropertyEnt["modifyTime"] = DateTime.Now;
                    proPropertyEnt.Insert();
                }
            }
        }

        #endregion

        #region 亚马逊属性值

        /// <summary>
        /// 取得全部组合子商品信息
        /// </summary>
        public List<ProductSellProItem> GetAmazonChildItem()
        {
            // Asks the page script getAmazonChildItem for all child rows as a JSON array of
            // ProductSellProItem. Unlike GetBasicProperties, script errors and malformed JSON are
            // not caught, and there is no empty-string test before deserializing. A null result or
            // a missing document returns null.
            List<ProductSellProItem> list = null;
            object scriptResult = null;
            if (webBrowser1.MyDocument != null)
            {
                scriptResult = webBrowser1.MyDocument.InvokeScript("getAmazonChildItem");
            }
            if (scriptResult != null)
            {

                JsonSerializer jsonSer = new JsonSerializer();
                using (StringReader jsonStr = new StringReader(scriptResult.ToString()))
                {
                    list = jsonSer.Deserialize<List<ProductSellProItem>>(new JsonTextReader(jsonStr));
                }
            }
            return list;
        }

        /// <summary>
        /// 检验子商品
        /// </summary>
        /// <param name="prdPrice">组合码-商品售价</param>
        public String CheckAmazonChildProduct(decimal prdPrice, int prdNum)
        {
            // Hands the product price and quantity to the page's checkAmazonChildProduct and
            // returns the text it produces, or an empty string when it returns nothing. A loaded
            // document is required.
            object result = webBrowser1.MyDocument.InvokeScript("checkAmazonChildProduct", new object[] { prdPrice, prdNum });
            if (result != null)
            {
                return result.ToString();
            }
            return "";
        }

        /// <summary>
        /// 删除子商品
        /// </summary>
        /// <param name="dbHelper"></param>
        /// <param name="itemId"></param>
        /// <param name="isTmp"></param>
        private void DeleteChildPro(IDbHelper dbHelper, int itemId, bool isTmp)
        {
            // Removes one child item and everything attached to it, in the mb_ family when isTmp
            // or the sp_ family otherwise. This covers sell properties, basic properties, long
            // description, categories, shop categories, the Amazon detail, warranty, keyword and
            // warning rows, and picture rows. The item row itself goes last. Ids of zero or below
            // are ignored.
            if (itemId > 0)
            {
                string sql = null;
                if (isTmp)
                {
                    //删除子商品的淘宝子类别
                    sql = "delete from mb_sellProperty where itemId = {0}";
                    // Each delete runs as its own statement through GetObjectBySql, with itemId as
                    // the {0} argument. Nothing here groups them, so a failure partway through
                    // leaves the earlier deletes done.
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品基本属性
                    sql = "delete from mb_property where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品商品详情（长描述）
                    sql = "delete from mb_itemContent where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品分类
                    sql = "delete from mb_sysSort where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品店铺类别
                    sql = "delete from mb_shopSort where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品
                    sql = "delete from amazon_mb_item where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    sql = "delete from amazon_mb_itemwarranty where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    sql = "delete from amazon_mb_itemkeywords where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    sql = "delete from amazon_mb_itemwarnings where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品图片（本地路径）
                    sql = "delete from mb_pictures where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);

                    // The item row is matched on id, while the dependent tables are matched on
                    // itemId; it is removed after all of them.
                    sql = "delete from mb_item where id = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                }
                else
                {
                    //删除子商品的淘宝子类别
                    sql = "delete from sp_sellProperty where itemId = {0}";
                    // Same tables and order as the mb_ branch, against the sp_ family.
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品基本属性
                    sql = "delete from sp_property where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品商品详情（长描述）
                    sql = "delete from sp_itemContent where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品分类
                    sql = "delete from sp_sysSort where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品店铺类别
                    sql = "delete from sp_shopSort where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品
                    sql = "delete from amazon_sp_item where itemId = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    sql = "delete from amazon_sp_itemwarranty where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    sql = "delete from amazon_sp_itemkeywords where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    sql = "delete from amazon_sp_itemwarnings where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                    //删除子商品图片（本地路径）
                    sql = "delete from sp_pictures where itemid = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);

                    sql = "delete from sp_item where id = {0}";
                    DbUtil.GetObjectBySql(dbHelper, sql, itemId);
                }
            }
        }

        /// <summary>
        /// 添加子商品
        /// </summary>
        /// <param name="itemid"></param>
        /// <param name="parentItemEnt"></param>
        /// <param name="parentItemContent"></param>
        /// <returns></returns>
        private int AddChildPro(IDbHelper dbHelper, int itemid, Entity parentItemEnt, Entity parentItemContent
            , Entity parentAmazonItem, Entity parentAmazonItemWarranty, Entity parentAmazonItemWarnings, Entity parentAmazonItemKeyWords)
        {
            // Creates one child item by re-inserting the parent's rows under a new id. The parent
            // entities passed in are changed in place and then inserted, and SaveSpecialProperties
            // passes the same objects for every child. Every field set here is therefore written
            // again on each call, while the other fields keep the parent's values. Returns the new
            // item id, or 0 when parentItemEnt is null.
            int childItemId = 0;
            if (parentItemEnt != null)
            {
                //txt_goodName添加（颜色：黑）的情况
                string txt_goodName = parentItemEnt.GetString("name");
                var txt_goodNameSubStr = string.Empty; //括号之间的文本
                int txt_goodName_leftindex = 0;//左括号的索引
                int txt_goodName_rightindex = 0;//右括号的索引
                // skuInfo is the text between the last '(' and the last ')' of the parent name.
                // For "Shirt(Black)" the indexes are 5 and 11, the length is 11-5-1 = 5, and the
                // result is "Black". Without brackets both indexes are -1 and the length is -1.
                // With "()" the length is 0, and with ')' before '(' it is negative. In all three
                // cases skuInfo stays empty.
                txt_goodName_leftindex = txt_goodName.LastIndexOf('(');
                txt_goodName_rightindex = txt_goodName.LastIndexOf(')');
                if ((txt_goodName_rightindex - txt_goodName_leftindex - 1) > 0)
                    txt_goodNameSubStr = txt_goodName.Substring(txt_goodName_leftindex + 1, txt_goodName_rightindex - txt_goodName_leftindex - 1);

                // id is reset to 0 before each Insert. The id read back from the inserted entity
                // becomes the child's key for every dependent row below.
                parentItemEnt["id"] = 0;
                // parentId links the child to itemId. SaveSpecialProperties later finds children
                // again by parentid, del=0 and the current user's name.
                parentItemEnt["parentId"] = itemid;
                parentItemEnt["crtDate"] = DateTime.Now;
                parentItemEnt["modifyDate"] = DateTime.Now;
                parentItemEnt["skuInfo"] = txt_goodNameSubStr;
                //子商品属性默认跟随父商品属性，后期可单独修改
                childItemId = parentItemEnt.Insert().GetInt("id");

                // A dependent row is copied only when the parent has one, with its itemid pointed
                // at the new child before the insert.
                if (parentItemContent != null)
                {
                    parentItemContent["id"] = 0;
                    parentItemContent["itemid"] = childItemId;
                    parentItemContent.Insert();
                }
                if (parentAmazonItem != null)
                {
                    parentAmazonItem["itemid"] = childItemId;
                    parentAmazonItem.Insert();
                }
                if (parentAmazonItemWarranty != null)
                {
                    parentAmazonItemWarranty["itemid"] = childItemId;
                    parentAmazonItemWarranty.Insert();
                }
                if (parentAmazonItemWarnings != null)
                {
                    parentAmazonItemWarnings["itemid"] = childItemId;
                    parentAmazonItemWarnings.Insert();
                }
                if (parentAmazonItemKeyWords != null)
                {
                    parentAmazonItemKeyWords["itemid"] = childItemId;
                    parentAmazonItemKeyWords.Insert();
                }
            }
            // Returns 0 when no parent item was given, and no rows are written in that case.
            return childItemId;
        }

        /// <summary>
        /// 保存特殊属性
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="state"></param>
        public void SaveSpecialProperties(IDbHelper dbHelper, bool isTmp, int shopId, int itemId, int state)
        {
            // Writes the child rows read from the page as child items plus sell-property rows, in
            // the mb_ tables when isTmp or the sp_ tables otherwise. Nothing happens when the page
            // returns no rows or the parent item row cannot be found. When state is 2 or isTmp,
            // everything is rebuilt from scratch. Otherwise rows are merged by code, so edited
            // rows keep their child item.
            var amazonChildPros = GetAmazonChildItem();
            if (amazonChildPros == null || amazonChildPros.Count == 0)
            {
                return;
            }
            // Fixed system id 5, used in every sell-property filter and insert below.
            int sysId = 5;
            Entity entityParentItem = null;
            Entity entityParentItemContent = null;
            Entity entityParentAmazonItem = null;
            Entity entityParentAmazonItemWarranty = null;
            Entity entityParentAmazonItemWarnings = null;
            Entity entityParentAmazonItemKeyWords = null;
            IList<Entity> childItemIds = null;

            if (isTmp)
            {
                entityParentItem = new Entity("mb_item", dbHelper).FindByKey(itemId);
                entityParentItemContent = new Entity("mb_itemContent", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItem = new Entity("amazon_mb_item", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItemWarranty = new Entity("amazon_mb_ItemWarranty", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItemWarnings = new Entity("amazon_mb_itemWarnings", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItemKeyWords = new Entity("amazon_mb_itemKeyWords", dbHelper).GetFirstByWhere("itemid={0}", itemId);

                // Existing children are those with this parent, not flagged del, and owned by the
                // logged-in user. Children of other users are not touched by the rebuild.
                childItemIds = new Entity("mb_item", dbHelper).FindByWhere("parentid={0} and del=0 and sszgusername={1}", itemId, CurLoginUser.UserName);
            }
            else
            {
                entityParentItem = new Entity("sp_item", dbHelper).FindByKey(itemId);
                entityParentItemContent = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItem = new Entity("amazon_sp_item", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItemWarranty = new Entity("amazon_sp_ItemWarranty", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItemWarnings = new Entity("amazon_sp_itemWarnings", dbHelper).GetFirstByWhere("itemid={0}", itemId);
                entityParentAmazonItemKeyWords = new Entity("amazon_sp_itemKeyWords", dbHelper).GetFirstByWhere("itemid={0}", itemId);

                childItemIds = new Entity("sp_item", dbHelper).FindByWhere("parentid={0} and del=0 and sszgusername={1}", itemId, CurLoginUser.UserName);
            }
            // The parent row is required, because every new child is copied from it.
            if (entityParentItem == null)
            {
                return;
            }
            // Full rebuild: every current child of this user and every sell-property row of this
            // item are deleted, then one child is created per page row. The other branch keeps
            // rows in state 1 and 2 and only updates the ones that changed.
            if (state == 2 || isTmp)//如果发布 或 官网商品临时表
            {
                // This filter has no state condition, so rows in every state are removed here.
                var sqlWhere = string.Format("sysId={0} and itemId={1}", sysId, itemId);
                string physicalTable = string.Empty;
                if (isTmp)
                {
                    physicalTable = "mb_sellProperty";
                }
                else
                {
                    physicalTable = "sp_sellProperty";
                }
                if (childItemIds != null)
                {
                    foreach (Entity item in childItemIds)
                    {
                        // Children are found through the parent lookup above and deleted by their
                        // own id.
                        DeleteChildPro(dbHelper, item.GetInt("id"), isTmp);//id 为 type1默认原始数据
                    }
                }
                //先删除自己原有子商品
                Entity ProSellPropertyEnt = new Entity(physicalTable, dbHelper);
                // All sell-property rows of the parent for system 5 are deleted before new ones
                // are inserted, so rows from the previous save do not remain alongside the new
                // ones.
                ProSellPropertyEnt.DeleteByWhere(sqlWhere);

                // Children are created in page order, so the nth page row gets the nth new child
                // id.
                for (int i = 0; i < amazonChildPros.Count; i++)
                {
                    //添加子商品(新加入的)
                    int childItemId = AddChildPro(dbHelper, itemId, entityParentItem, entityParentItemContent
                        , entityParentAmazonItem, entityParentAmazonItemWarranty, entityParentAmazonItemWarnings, entityParentAmazonItemKeyWords);

                    //保存变体头子类别
                    var SellPropertyPicturesStr = string.Empty;
                    // There is one sell-property row per page row. It is keyed to the parent item
                    // and points at its child through childItemId.
                    ProSellPropertyEnt = new Entity(physicalTable, dbHelper);
                    ProSellPropertyEnt["itemId"] = itemId;
                    ProSellPropertyEnt["shopId"] = shopId;
                    ProSellPropertyEnt["sysId"] = sysId;
                    ProSellPropertyEnt["sellProInfos"] = amazonChildPros[i].SellProInfos;
                    ProSellPropertyEnt["price"] = amazonChildPros[i].Price;
                    ProSellPropertyEnt["nums"] = amazonChildPros[i].Nums;
                    ProSellPropertyEnt["salePrice"] = amazonChildPros[i].SalePrice;

                    // The pictures column stores the TransPicture results joined by '|'. Entries
                    // containing ':' are passed as they are, and the others are prefixed with
                    // AppConfig.CurrentDomainDirectory. For "img/a.jpg|D:\p\b.jpg" the first entry
                    // is prefixed and the second is not, and empty entries from "||" are dropped.
                    // The ':' test is made on the still-encoded entry.
                    if (!string.IsNullOrEmpty(amazonChildPros[i].Pictures))
                    {
                        foreach (string picUrl in amazonChildPros[i].Pictures.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (picUrl.IndexOf(':') >= 0)
                            {
                                SellPropertyPicturesStr = SellPropertyPicturesStr + imgOprator.TransPicture(HttpUtility.UrlDecode(picUrl), shopId, childItemId, imageType, TransPictureType.CommonPicture) + "|";
                            }
                            else
                            {
                                SellPropertyPicturesStr = SellPropertyPicturesStr + imgOprator.TransPicture(AppConfig.CurrentDomainDirectory + HttpUtility.UrlDecode(picUrl), shopId, childItemId, imageType, TransPictureType.CommonPicture) + "|";
                            }
                        }
                    }
                    // Trimming removes the trailing separator, so paths a and b are stored as
                    // "a|b". When there are no pictures the column is left unset.
                    if (!string.IsNullOrEmpty(SellPropertyPicturesStr))
                    {
                        ProSellPropertyEnt["pictures"] = SellPropertyPicturesStr.Trim('|');
                    }
                    // Sale dates are written only when given; otherwise these columns are not set
                    // on the new row.
                    if (!string.IsNullOrEmpty(amazonChildPros[i].SaleBegin))
                    {
                        ProSellPropertyEnt["salePriceBeginDate"] = amazonChildPros[i].SaleBegin;
                    }
                    if (!string.IsNullOrEmpty(amazonChildPros[i].SaleEnd))
                    {
                        ProSellPropertyEnt["salePriceEndDate"] = amazonChildPros[i].SaleEnd;
                    }
                    //子商品条码
                    var standardProductId = amazonChildPros[i].StandardCode;
                    ProSellPropertyEnt["standardProductId"] = standardProductId;

                    // The barcode type comes from the code's length alone: 8 characters gives
                    // EAN8, 12 gives UPC, 13 gives EAN and 14 gives GTIN. Any other length, or an
                    // empty code, gives an empty type; for example, a 13-character code gives EAN.
                    // The merge branch repeats the same mapping.
                    var productIdType = string.Empty;
                    if (!string.IsNullOrEmpty(standardProductId))
                    {
                        if (standardProductId.Length == 8)
                        {
                            productIdType = "EAN8";
                        }
                        else if (standardProductId.Length == 12)
                        {
                            productIdType = "UPC";
                        }
                        else if (standardProductId.Length == 13)
                        {
                            productIdType = "EAN";
                        }
                        else if (standardProductId.Length == 14)
                        {
                            productIdType = "GTIN";
                        }
                        else
                        {
                            productIdType = "";
                        }
                    }
                    ProSellPropertyEnt["productIdType"] = productIdType;

                    // An empty code after URL decoding is replaced by GetRandStr(2) followed by
                    // the 0-based index i, so the third row gets that result plus "2". The code
                    // chosen here is also copied to the child item below.
                    var childItemCode = HttpUtility.UrlDecode(amazonChildPros[i].Code);
                    if (string.IsNullOrEmpty(childItemCode))
                    {
                        childItemCode = RandStrUtil.GetRandStr(2) + i.ToString();
                    }

                    ProSellPropertyEnt["code"] = childItemCode;
                    ProSellPropertyEnt["name"] = HttpUtility.UrlDecode(amazonChildPros[i].Name);
                    ProSellPropertyEnt["modifyTime"] = DateTime.Now;
                    // state 0 marks a fresh row. The merge branch later treats rows in state 0 or
                    // null as replaceable.
                    ProSellPropertyEnt["newOrOld"] = "New";
                    //初始值-未修改
                    ProSellPropertyEnt["state"] = 0;
                    // The merge branch reads childItemId later to update or delete this row's
                    // child.
                    ProSellPropertyEnt["childItemId"] = childItemId;
                    ProSellPropertyEnt.Insert();

                    //回填价格等到基本信息
                    Entity childItemEnt = null;
                    // The child and its Amazon row are reloaded by the new id, so this row's name,
                    // price, quantity, code and sale data overwrite the values copied from the
                    // parent.
                    Entity childAmazonItem = null;
                    if (isTmp)
                    {
                        childItemEnt = new Entity("mb_item", dbHelper).FindByKey(childItemId);
                        childAmazonItem = new Entity("amazon_mb_item", dbHelper).FindByKey(childItemId);
                    }
                    else
                    {
                        childItemEnt = new Entity("sp_item", dbHelper).FindByKey(childItemId);
                        childAmazonItem = new Entity("amazon_sp_item", dbHelper).FindByKey(childItemId);
                    }
                    //主数据
                    if (childItemEnt != null)
                    {
                        childItemEnt["name"] = HttpUtility.UrlDecode(amazonChildPros[i].Name); ;
                        childItemEnt["price"] = amazonChildPros[i].Price;
                        childItemEnt["nums"] = amazonChildPros[i].Nums;
                        childItemEnt["code"] = childItemCode;
                        childItemEnt["modifyDate"] = DateTime.Now;
                        childItemEnt.UpdateByKey();
                    }
                    //亚马逊数据
                    if (childAmazonItem != null)
                    {
                        childAmazonItem["standardProductId"] = standardProductId;
                        // A sale price is kept on the Amazon row only when it is positive; zero,
                        // negative or no value sets it to null. The sell-property row above stores
                        // the value as given.
                        if (amazonChildPros[i].SalePrice > 0 && amazonChildPros[i].SalePrice != null)
                        {
                            childAmazonItem["salePrice"] = amazonChildPros[i].SalePrice;
                        }
                        else
                        {
                            childAmazonItem["salePrice"] = null;
                        }
                        childAmazonItem["productIdType"] = productIdType;
                        // Absent sale dates are written as null, so the child does not keep sale
                        // dates copied from the parent.
                        if (!string.IsNullOrEmpty(amazonChildPros[i].SaleBegin))
                        {
                            childAmazonItem["salePriceBeginDate"] = amazonChildPros[i].SaleBegin;
                        }
                        else
                        {
                            childAmazonItem["salePriceBeginDate"] = null;
                        }
                        if (!string.IsNullOrEmpty(amazonChildPros[i].SaleEnd))
                        {
                            childAmazonItem["salePriceEndDate"] = amazonChildPros[i].SaleEnd;
                        }
                        else
                        {
                            childAmazonItem["salePriceEndDate"] = null;
                        }
                        childAmazonItem.UpdateByKey();
                    }
                    //子商品图片
                    if (amazonChildPros[i].Pictures != null)
                    {
                        // How picture rows are written: a null Pictures adds none. A list with
                        // entries is transferred and stored with picIndex equal to each entry's
                        // position. A value with no entries, empty or only separators, copies the
                        // parent's picture rows to the child instead.
                        var pictures = amazonChildPros[i].Pictures.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        if (pictures.Length > 0)
                        {
                            //添加下载地址
                            ImageType _imgtype = ImageType.ProductImage;
                            var _tableName = string.Empty;
                            if (isTmp)
                            {
                                _tableName = "mb_pictures";
                                // mb_ picture rows use the OfficialProduct image type and sp_ rows
                                // use ProductImage. This is separate from the imageType field used
                                // for the pictures column above.
                                _imgtype = ImageType.OfficialProduct;
                            }
                            else
                            {
                                _tableName = "sp_pictures";
                                _imgtype = ImageType.ProductImage;
                            }
                            Entity _entityChildPicture = null;
                            // A separate ImageOperator transfers each entry again here, so the
                            // same source is transferred once for the column and once for the row.
                            ImageOperator _imgOpe = new ImageOperator();
                            string _picturePath = string.Empty;
                            string _localPath = string.Empty;
                            for (var jj = 0; jj < pictures.Length; jj++)
                            {
                                // Here the entry is URL-decoded before the ':' test, unlike the
                                // pictures-column loop, which tests the raw entry.
                                _picturePath = HttpUtility.UrlDecode(pictures[jj]);
                                _localPath = string.Empty;
                                //亚马逊传过来的图片默认全部下载保存
                                if (_picturePath.IndexOf(':') >= 0)
                                {
                                    _localPath = _imgOpe.TransPicture(_picturePath, shopId, childItemId, _imgtype, TransPictureType.CommonPicture);
                                }
                                else
                                {
                                    _localPath = _imgOpe.TransPicture(AppConfig.CurrentDomainDirectory + _picturePath, shopId, childItemId, _imgtype, TransPictureType.CommonPicture);
                                }
                                // An entry whose transfer returns an empty path is skipped, but jj
                                // still advances, so picIndex can have gaps; for example, 0 and 2
                                // when the middle entry fails.
                                if (!string.IsNullOrEmpty(_localPath))
                                {
                                    _entityChildPicture = new Entity(_tableName, dbHelper);
                                    _entityChildPicture["ItemId"] = childItemId;
                                    _entityChildPicture["localPath"] = _localPath;
                                    _entityChildPicture["picIndex"] = jj;
                                    _entityChildPicture.Insert();
                                }
                            }
                        }
                        else//若排序图为空，则将父商品图片复制到各个子商品
                        {
                            if (isTmp)
                            {
                                var picturesList = new Entity("mb_pictures", dbHelper).FindByWhere("itemid={0}", itemId);
                                if (picturesList != null && picturesList.Count > 0)
                                {
                                    foreach (Entity item in picturesList)
                                    {
                                        item["itemid"] = childItemId;
                                        item.Insert();
                                    }
                                }
                            }
                            else
                            {
                                var picturesList = new Entity("sp_pictures", dbHelper).FindByWhere("itemid={0}", itemId);
                                if (picturesList != null && picturesList.Count > 0)
                                {
                                    foreach (Entity item in picturesList)
                                    {
                                        item["itemid"] = childItemId;
                                        item.Insert();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //先批量赋值给临时数据表
                var sqlWhere = string.Format("sysId={0} and itemId={1} and (state=0 or state is null)", sysId, itemId);
                // Merge path. Rows still in state 0 or null, meaning never edited, are disposable,
                // so their children and the rows themselves are deleted first. Rows in state 1 or
                // 2 are then matched to the page rows by code. Matches are updated, stored rows
                // with no match are marked 2, and page codes with no stored row become new
                // children.
                var physicalTable = string.Empty;
                if (isTmp)
                {
                    physicalTable = "mb_sellProperty";
                }
                else
                {
                    physicalTable = "sp_sellProperty";
                }

                //这里有点膈应
                IList<Entity> dbProInfoEnts = new Entity(physicalTable, dbHelper).FindByWhere(sqlWhere);
                // Here each child is found through the row's childItemId, not through parentid as
                // in the rebuild path.
                foreach (Entity item in dbProInfoEnts)
                {
                    DeleteChildPro(dbHelper, item.GetInt("childItemId"), isTmp);//不是传来的商品id，是数据库保存的item
                }
                Entity ProSellPropertyEnt = new Entity(physicalTable, dbHelper);
                // The same state 0 or null filter removes the rows whose children were just
                // deleted.
                ProSellPropertyEnt.DeleteByWhere(sqlWhere);
                // The filter variable is reused for the remaining rows, those in state 1 or 2.
                sqlWhere = string.Format("sysId={0} and itemId={1} and state in (1,2)", sysId, itemId);
                IList<Entity> tmpProInfoEnts = new Entity(physicalTable).FindByWhere(sqlWhere);
                Dictionary<string, Entity> tmpProInfoEntsDic = new Dictionary<string, Entity>();
                // Stored rows are keyed by code, and the first row for a code wins. Later rows
                // with the same code are left as they are by everything below.
                foreach (Entity tmpItem in tmpProInfoEnts)
                {
                    var tmpItemCode = tmpItem.GetString("code");
                    if (!tmpProInfoEntsDic.ContainsKey(tmpItemCode))
                    {
                        tmpProInfoEntsDic.Add(tmpItemCode, tmpItem);
                    }
                }


                //子商品编码去重复
                Dictionary<string, ProductSellProItem> proInfoDic = new Dictionary<string, ProductSellProItem>();
                if (amazonChildPros != null)
                {
                    // Page rows are keyed by their URL-decoded code. An empty code gets
                    // GetRandStr(2) plus a counter that is incremented before use, so the first
                    // row gets suffix 1, unlike the 0-based suffix in the rebuild path. Each
                    // item's Code is overwritten with the decoded or generated value, and the
                    // first row with a given code wins.
                    int index = 0;
                    foreach (ProductSellProItem item in amazonChildPros)
                    {
                        index++;
                        var tmpCode = HttpUtility.UrlDecode(item.Code);
                        if (string.IsNullOrEmpty(tmpCode))
                        {
                            tmpCode = RandStrUtil.GetRandStr(2) + index;
                            item.Code = tmpCode;
                        }
                        else
                        {
                            item.Code = tmpCode;//加上自动编码处理
                        }
                        if (!proInfoDic.ContainsKey(tmpCode))
                        {
                            proInfoDic.Add(tmpCode, item);
                        }
                    }
                }


                // A stored row with a matching page code is updated in place and set to state 1. A
                // stored row with no match is marked state 2.
                foreach (string key in tmpProInfoEntsDic.Keys)
                {
                    //临时表存在数据直接删除源表对应数据
                    if (proInfoDic.ContainsKey(key))
                    {
                        var picturesStr = string.Empty;
                        ProductSellProItem dataItem = proInfoDic[key];
                        // The stored entity is updated, not replaced, so its key and childItemId
                        // are kept and the same child item is reused.
                        ProSellPropertyEnt = tmpProInfoEntsDic[key];
                        ProSellPropertyEnt["itemId"] = itemId;
                        ProSellPropertyEnt["shopId"] = shopId;
                        ProSellPropertyEnt["sysId"] = sysId;
                        ProSellPropertyEnt["sellProInfos"] = dataItem.SellProInfos;
                        ProSellPropertyEnt["price"] = dataItem.Price;
                        ProSellPropertyEnt["salePrice"] = dataItem.SalePrice;

                        if (!string.IsNullOrEmpty(dataItem.Pictures))
                        {
                            foreach (string picUrl in dataItem.Pictures.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                if (picUrl.IndexOf(':') >= 0)
                                {
                                    // Pictures for the column are transferred under the existing
                                    // child id read from the stored row.
                                    picturesStr = picturesStr + imgOprator.TransPicture(HttpUtility.UrlDecode(picUrl), shopId, ProSellPropertyEnt.GetInt("childItemId"), imageType, TransPictureType.CommonPicture) + "|";
                                }
                                else
                                {
                                    picturesStr = picturesStr + imgOprator.TransPicture(AppConfig.CurrentDomainDirectory + HttpUtility.UrlDecode(picUrl), shopId, ProSellPropertyEnt.GetInt("childItemId"), imageType, TransPictureType.CommonPicture) + "|";
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(picturesStr))
                        {
                            ProSellPropertyEnt["pictures"] = picturesStr.Trim('|');
                        }
                        if (!string.IsNullOrEmpty(dataItem.SaleBegin))
                        {
                            ProSellPropertyEnt["salePriceBeginDate"] = dataItem.SaleBegin;
                        }
                        if (!string.IsNullOrEmpty(dataItem.SaleEnd))
                        {
                            ProSellPropertyEnt["salePriceEndDate"] = dataItem.SaleEnd;
                        }
                        //子商品条码
                        var standardProductId = dataItem.StandardCode;
                        ProSellPropertyEnt["standardProductId"] = standardProductId;
                        var productIdType = string.Empty;
                        if (!string.IsNullOrEmpty(standardProductId))
                        {

                            if (standardProductId.Length == 8)
                            {
                                productIdType = "EAN8";
                            }
                            else if (standardProductId.Length == 12)
                            {
                                productIdType = "UPC";
                            }
                            else if (standardProductId.Length == 13)
                            {
                                productIdType = "EAN";
                            }
                            else if (standardProductId.Length == 14)
                            {
                                productIdType = "GTIN";
                            }
                            else
                            {
                                productIdType = "";
                            }
                        }
                        ProSellPropertyEnt["productIdType"] = productIdType;
                        ProSellPropertyEnt["nums"] = dataItem.Nums;
                        ProSellPropertyEnt["code"] = dataItem.Code;
                        ProSellPropertyEnt["name"] = HttpUtility.UrlDecode(dataItem.Name);
                        ProSellPropertyEnt["modifyTime"] = DateTime.Now;
                        ProSellPropertyEnt["newOrOld"] = "New";
                        ProSellPropertyEnt["state"] = 1;//已修改
                        ProSellPropertyEnt.UpdateByKey();

                        //回填价格等到基本信息
                        var childItemId = ProSellPropertyEnt.GetInt("childItemId");
                        Entity childItemEnt = null;
                        Entity childAmazonItem = null;
                        if (isTmp)
                        {
                            childItemEnt = new Entity("mb_item", dbHelper).FindByKey(childItemId);
                            childAmazonItem = new Entity("amazon_mb_item", dbHelper).FindByKey(childItemId);
                        }
                        else
                        {
                            childItemEnt = new Entity("sp_item", dbHelper).FindByKey(childItemId);
                            childAmazonItem = new Entity("amazon_sp_item", dbHelper).FindByKey(childItemId);
                        }
                        //主数据
                        if (childItemEnt != null)
                        {
                            childItemEnt["name"] = HttpUtility.UrlDecode(dataItem.Name); ;
                            childItemEnt["price"] = dataItem.Price;//这里的价格为价格
                            childItemEnt["nums"] = dataItem.Nums;
                            childItemEnt["code"] = dataItem.Code;
                            childItemEnt["modifyDate"] = DateTime.Now;
                            childItemEnt.UpdateByKey();
                        }
                        //亚马逊数据
                        if (childAmazonItem != null)
                        {
                            childAmazonItem["standardProductId"] = standardProductId;
                            if (dataItem.SalePrice > 0 && dataItem.SalePrice != null)
                            {
                                childAmazonItem["salePrice"] = dataItem.SalePrice;
                            }
                            else
                            {
                                childAmazonItem["salePrice"] = null;
                            }
                            childAmazonItem["productIdType"] = productIdType;
                            if (!string.IsNullOrEmpty(dataItem.SaleBegin))
                            {
                                childAmazonItem["salePriceBeginDate"] = dataItem.SaleBegin;
                            }
                            else
                            {
                                childAmazonItem["salePriceBeginDate"] = null;
                            }
                            if (!string.IsNullOrEmpty(dataItem.SaleEnd))
                            {
                                childAmazonItem["salePriceEndDate"] = dataItem.SaleEnd;
                            }
                            else
                            {
                                childAmazonItem["salePriceEndDate"] = null;
                            }
                            childAmazonItem.UpdateByKey();
                        }

                        // The child's picture rows are replaced only when the page sent a Pictures
                        // value: all of them are deleted, then the list is transferred as in the
                        // rebuild path. An empty list therefore leaves the child with no pictures,
                        // whereas the rebuild path copies the parent's.
                        if (dataItem.Pictures != null)
                        {
                            if (isTmp)
                            {
                                sqlWhere = "delete from mb_pictures where itemid = {0}";
                                DbUtil.GetObjectBySql(dbHelper, sqlWhere, childItemId);
                            }
                            else
                            {
                                sqlWhere = "delete from sp_pictures where itemid = {0}";
                                DbUtil.GetObjectBySql(dbHelper, sqlWhere, childItemId);
                            }
                            var pictures = dataItem.Pictures.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            if (pictures.Length > 0)
                            {
                                //添加下载地址
                                ImageType _imgtype = ImageType.ProductImage;
                                var _tableName = string.Empty;
                                if (isTmp)
                                {
                                    _tableName = "mb_pictures";
                                    _imgtype = ImageType.OfficialProduct;
                                }
                                else
                                {
                                    _tableName = "sp_pictures";
                                    _imgtype = ImageType.ProductImage;
                                }
                                Entity _entityChildPicture = null;
                                ImageOperator _imgOpe = new ImageOperator();
                                string _picturePath = string.Empty;
                                string _localPath = string.Empty;
                                for (var jj = 0; jj < pictures.Length; jj++)
                                {
                                    _picturePath = HttpUtility.UrlDecode(pictures[jj]);
                                    _localPath = string.Empty;
                                    //亚马逊传过来的图片默认全部下载保存
                                    if (_picturePath.IndexOf(':') >= 0)
                                    {
                                        _localPath = _imgOpe.TransPicture(_picturePath, shopId, childItemId, _imgtype, TransPictureType.CommonPicture);
                                    }
                                    else
                                    {
                                        _localPath = _imgOpe.TransPicture(AppConfig.CurrentDomainDirectory + _picturePath, shopId, childItemId, _imgtype, TransPictureType.CommonPicture);
                                    }
                                    if (!string.IsNullOrEmpty(_localPath))
                                    {
                                        _entityChildPicture = new Entity(_tableName, dbHelper);
                                        _entityChildPicture["ItemId"] = childItemId;
                                        _entityChildPicture["localPath"] = _localPath;
                                        _entityChildPicture["picIndex"] = jj;
                                        _entityChildPicture.Insert();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The unmatched row and its child stay in the tables with state 2. Later
                        // merges load the row again together with the state 1 rows, and the
                        // rebuild path removes it.
                        ProSellPropertyEnt = tmpProInfoEntsDic[key];
                        ProSellPropertyEnt["state"] = 2;//未匹配直接删除
                        ProSellPropertyEnt["modifyTime"] = DateTime.Now;
                        ProSellPropertyEnt.UpdateByKey();
                    }
                }
                // Codes present on the page but not stored become new children, built as in the
                // rebuild path with state 0.
                foreach (string key in proInfoDic.Keys)
                {
                    if (!tmpProInfoEntsDic.ContainsKey(key))
                    {
                        //添加子商品(新加入的)
                        int childItemId = AddChildPro(dbHelper, itemId, entityParentItem, entityParentItemContent
                            , entityParentAmazonItem, entityParentAmazonItemWarranty, entityParentAmazonItemWarnings, entityParentAmazonItemKeyWords);
                        //保存变体头类别
                        var picturesStr = string.Empty;
                        ProductSellProItem dataItem = proInfoDic[key];
                        ProSellPropertyEnt = new Entity(physicalTable, dbHelper);
                        ProSellPropertyEnt["itemId"] = itemId;
                        ProSellPropertyEnt["shopId"] = shopId;
                        ProSellPropertyEnt["sysId"] = sysId;
                        ProSellPropertyEnt["sellProInfos"] = dataItem.SellProInfos;
                        ProSellPropertyEnt["price"] = dataItem.Price;
                        ProSellPropertyEnt["salePrice"] = dataItem.SalePrice;

                        if (!string.IsNullOrEmpty(dataItem.Pictures))
                        {
                            foreach (string picUrl in dataItem.Pictures.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                // In this loop only, an entry without ':' is not transferred. It
                                // is stored URL-decoded as given, so relative paths land in the
                                // pictures column unchanged.
                                if (picUrl.IndexOf(':') >= 0)
                                {
                                    picturesStr = picturesStr + imgOprator.TransPicture(HttpUtility.UrlDecode(picUrl), shopId, childItemId, imageType, TransPictureType.CommonPicture) + "|";
                                }
                                else
                                {
                                    //地址栏中输入 完整http地址 或者 从本地 拷贝进来
                                    picturesStr = picturesStr + HttpUtility.UrlDecode(picUrl) + "|";
                                }
                            }
                        }
                        if (!string.IsNullOrEmpty(picturesStr))
                        {
                            ProSellPropertyEnt["pictures"] = picturesStr.Trim('|');
                        }
                        if (!string.IsNullOrEmpty(dataItem.SaleBegin))
                        {
                            ProSellPropertyEnt["salePriceBeginDate"] = dataItem.SaleBegin;
                        }
                        if (!string.IsNullOrEmpty(dataItem.SaleEnd))
                        {
                            ProSellPropertyEnt["salePriceEndDate"] = dataItem.SaleEnd;
                        }
                        //子商品条码
                        var standardProductId = dataItem.StandardCode;
                        ProSellPropertyEnt["standardProductId"] = standardProductId;

                        var productIdType = string.Empty;
                        if (!string.IsNullOrEmpty(standardProductId))
                        {

                            if (standardProductId.Length == 8)
                            {
                                productIdType = "EAN8";
                            }
                            else if (standardProductId.Length == 12)
                            {
                                productIdType = "UPC";
                            }
                            else if (standardProductId.Length == 13)
                            {
                                productIdType = "EAN";
                            }
                            else if (standardProductId.Length == 14)
                            {
                                productIdType = "GTIN";
                            }
                            else
                            {
                                productIdType = "";
                            }
                        }
                        ProSellPropertyEnt["productIdType"] = productIdType;
                        // Code was already decoded or generated in the step that removed duplicate
                        // codes, so it is stored as it is.
                        ProSellPropertyEnt["nums"] = dataItem.Nums;
                        ProSellPropertyEnt["code"] = dataItem.Code;
                        ProSellPropertyEnt["name"] = HttpUtility.UrlDecode(dataItem.Name);
                        ProSellPropertyEnt["modifyTime"] = DateTime.Now;
                        ProSellPropertyEnt["newOrOld"] = "New";
                        //初始值-未修改
                        ProSellPropertyEnt["state"] = 0;
                        ProSellPropertyEnt["childItemId"] = childItemId;
                        ProSellPropertyEnt.Insert();

                        //回填价格等到基本信息
                        Entity childItemEnt = null;
                        Entity childAmazonItem = null;
                        if (isTmp)
                        {
                            childItemEnt = new Entity("mb_item", dbHelper).FindByKey(childItemId);
                            childAmazonItem = new Entity("amazon_mb_item", dbHelper).FindByKey(childItemId);
                        }
                        else
                        {
                            childItemEnt = new Entity("sp_item", dbHelper).FindByKey(childItemId);
                            childAmazonItem = new Entity("amazon_sp_item", dbHelper).FindByKey(childItemId);
                        }
                        //主数据
                        if (childItemEnt != null)
                        {
                            childItemEnt["name"] = HttpUtility.UrlDecode(dataItem.Name); ;
                            childItemEnt["price"] = dataItem.Price;
                            childItemEnt["nums"] = dataItem.Nums;
                            childItemEnt["code"] = dataItem.Code;
                            childItemEnt["modifyDate"] = DateTime.Now;
                            childItemEnt.UpdateByKey();
                        }
                        //亚马逊数据
                        if (childAmazonItem != null)
                        {
                            childAmazonItem["standardProductId"] = standardProductId;
                            if (dataItem.SalePrice > 0 && dataItem.SalePrice != null)
                            {
                                childAmazonItem["salePrice"] = dataItem.SalePrice;
                            }
                            else
                            {
                                childAmazonItem["salePrice"] = null;
                            }
                            childAmazonItem["productIdType"] = productIdType;
                            if (!string.IsNullOrEmpty(dataItem.SaleBegin))
                            {
                                childAmazonItem["salePriceBeginDate"] = dataItem.SaleBegin;
                            }
                            else
                            {
                                childAmazonItem["salePriceBeginDate"] = null;
                            }
                            if (!string.IsNullOrEmpty(dataItem.SaleEnd))
                            {
                                childAmazonItem["salePriceEndDate"] = dataItem.SaleEnd;
                            }
                            else
                            {
                                childAmazonItem["salePriceEndDate"] = null;
                            }
                            childAmazonItem.UpdateByKey();
                        }


                        //子商品图片
                        if (dataItem.Pictures != null)
                        {
                            // The picture rows are handled as in the rebuild path, except that an
                            // empty list does not fall back to the parent's pictures.
                            var pictures = dataItem.Pictures.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                            if (pictures.Length > 0)
                            {
                                //添加下载地址
                                ImageType _imgtype = ImageType.ProductImage;
                                var _tableName = string.Empty;
                                if (isTmp)
                                {
                                    _tableName = "mb_pictures";
                                    _imgtype = ImageType.OfficialProduct;
                                }
                                else
                                {
                                    _tableName = "sp_pictures";
                                    _imgtype = ImageType.ProductImage;
                                }
                                Entity _entityChildPicture = null;
                                ImageOperator _imgOpe = new ImageOperator();
                                string _picturePath = string.Empty;
                                string _localPath = string.Empty;
                                for (var jj = 0; jj < pictures.Length; jj++)
                                {
                                    _picturePath = HttpUtility.UrlDecode(pictures[jj]);
                                    _localPath = string.Empty;
                                    //亚马逊传过来的图片默认全部下载保存
                                    if (_picturePath.IndexOf(':') >= 0)
                                    {
                                        _localPath = _imgOpe.TransPicture(_picturePath, shopId, childItemId, _imgtype, TransPictureType.CommonPicture);
                                    }
                                    else
                                    {
                                        _localPath = _imgOpe.TransPicture(AppConfig.CurrentDomainDirectory + _picturePath, shopId, childItemId, _imgtype, TransPictureType.CommonPicture);
                                    }
                                    if (!string.IsNullOrEmpty(_localPath))
                                    {
                                        _entityChildPicture = new Entity(_tableName, dbHelper);
                                        _entityChildPicture["ItemId"] = childItemId;
                                        _entityChildPicture["localPath"] = _localPath;
                                        _entityChildPicture["picIndex"] = jj;
                                        _entityChildPicture.Insert();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 其它设置

        /// <summary>
        /// 显示主题
        /// </summary>
        /// <returns></returns>
        public string ShowAmazonSubject(int propertyId, string propertyValueId)
        {
            // Builds an HTML fragment for the properties whose parentId is propertyId and whose
            // parentPropertyValue is propertyValueId. Each becomes a <dl> with its name. A
            // property that has values gets a checkbox and a disabled text box per value, then a
            // group of three free text boxes. A valuetype 4 property without values gets only the
            // text group, and any other gets an empty <dd>. Returns an empty string when nothing
            // matches.
            var subjectStr = new StringBuilder();
            // Sorted by name descending, which sets the order of the <dl> blocks.
            IList<Entity> subjectPros = new Entity("sys_sysProperty").FindByWhere("parentId={0} and parentPropertyValue={1} order by name desc", propertyId, propertyValueId);
            if (subjectPros != null && subjectPros.Count > 0)
            {
                // The first property's sortId is used for every lookup below, so the values and
                // sub-properties of all listed properties are read from that one sort.
                int sortId = subjectPros[0].GetInt("sortId");
                IList<Entity> pros = null;
                System.Data.DataTable childDt = null;
                foreach (Entity item in subjectPros)
                {
                    var Id = item.GetString("id");//属性ID
                    var Name = item.GetString("name");
                    var Keys = item.GetString("keys");
                    var ValueType = item.GetInt("valuetype");//4代表手工输入的字符串值
                    //标题
                    subjectStr.Append(@"<dl><dt class='AmazonPropTitle' id='").Append(Id).Append("'>").Append(Name).Append("</dt>")
                        .Append(@"<dd>");
                    //子类型
                    pros = new Entity("sys_sysPropertyValue").FindByWhere("sortId={0} and propertyId={1}", sortId, Id);
                    // Values come from sys_sysPropertyValue. When any exist, all sub-properties of
                    // this property are loaded once into childDt for the lookup per value.
                    if (pros.Count > 0)
                    {
                        childDt = new Entity("sys_sysProperty").FindDtByWhere("sortId={0} and parentId={1}", sortId, Id);
                        var index = string.Empty;
                        var Value = string.Empty;
                        var Text = string.Empty;
                        System.Data.DataRow[] childRows = null;
                        var propValueId = string.Empty;
                        foreach (Entity proValue in pros)
                        {
                            index = proValue.GetString("id");//属性值ID
                            Value = proValue.GetString("name");//属性值名
                            Text = proValue.GetString("value");
                            var hasChildProperty = proValue.GetBoolean("hasChildProperty");//有子属性值
                            // Finds the sub-property tied to this value by value id and value
                            // text. Single quotes are doubled because DataTable.Select takes a
                            // filter expression with text inside quotes, so a text O'Neil is
                            // compared as 'O''Neil'.
                            childRows = childDt.Select(string.Format("parentProValueId={0} and parentPropertyValue='{1}'", index, (Text ?? string.Empty).Replace("'", "''")));
                            // propValueId and Keys are declared outside the loop and change only
                            // on a match. A value without a sub-property therefore reuses the id
                            // and keys of the last match, or an empty id and the property's own
                            // keys before any match.
                            if (childRows.Length > 0)
                            {
                                propValueId = childRows[0]["id"].ToString();
                                Keys = childRows[0]["keys"].ToString();

                            }
                            // The checkbox carries the value id in name, the value column in value
                            // and the name column in realValue. The disabled text box shows the
                            // name and keeps the value column in dvalue. Both refer to the matched
                            // sub-property through childId and the prop_ id.
                            subjectStr.Append(@"<div class='chkBoxWrap'><input type='checkbox' class='sellProp_" + Id + "' id='prop_" + Id + ":" + Text + @"' name='cp_" + index + @"' value='" + Text + @"' realValue='" + Value + @"' childId='" + propValueId + @"' propKey='" + Keys + @"' />")
                                .Append(@"<input type='text' class='textBox textBoxCustom textBoxNoBorder' maxlength='15' dvalue='" + Text + @"' value='" + Value + @"' id='prop_" + propValueId + @"' disabled='disabled' onkeyup='customPropChange(false, this);' /></div>"); ;
                        }
                        //自定义属性值
                        subjectStr.Append(@"<div propKey='" + Keys + @"' id='prop_" + Id + @"' class='txtBoxGroup' signType='chkBox'><input type='text' class='amazonTxtBox textBoxNoBorder' signType='chkBox' maxlength='50' /><input type='text' class='amazonTxtBox textBoxNoBorder' signType='chkBox' maxlength='50' /><input type='text' class='amazonTxtBox textBoxNoBorder' signType='chkBox' maxlength='50' /><a href='javascript:;' class='moreTxtbox' onclick='amzonAddMoreTxtbox(this);'>添加一个</a></div>");
                    }
                    else if(ValueType==4)//手工输入的字符串值
                    {
                         // Manual-text properties get three empty text boxes and a link that calls
                         // amzonAddMoreTxtbox in the page. Unlike the checkbox group, they carry
                         // no signType.
                         subjectStr.Append(@"<div propKey='" + Keys + @"' id='prop_" + Id + @"' class='txtBoxGroup'><input type='text' class='amazonTxtBox textBoxNoBorder' maxlength='50' /><input type='text' class='textBox textBoxNoBorder amazonTxtBox' maxlength='50' /><input type='text' class='amazonTxtBox textBoxNoBorder' maxlength='50' /><a href='javascript:;' class='moreTxtbox' onclick='amzonAddMoreTxtbox(this);'>添加一个</a></div>");
                    }
                    subjectStr.Append(@"</dd></dl>");
                }
            }
            return subjectStr.ToString();
        }

        /// <summary>
        /// 自动填充价格
        /// </summary>
        /// <param name="price"></param>
        public void FillPrice(decimal price)
        {
            // Raises AutoFillPrice with the price boxed in AutoFillEventArgs.Arg, and does nothing
            // without subscribers. Because it is public on the scripting object, page script can
            // call it.
            if (AutoFillPrice != null)
            {
                this.AutoFillPrice(this, new AutoFillEventArgs() { Arg = price });
            }
        }

        /// <summary>
        /// 自动填充数量
        /// </summary>
        /// <param name="nums"></param>
        public void FillNums(int nums)
        {
            // Works like FillPrice, for a quantity.
            if (AutoFillNums != null)
            {
                this.AutoFillNums(this, new AutoFillEventArgs() { Arg = nums });
            }
        }

        /// <summary>
        /// 允许或禁止修改库存数量
        /// </summary>
        /// <param name="isEnable"></param>
        public void AutoChangeNumEnable(bool isEnable)
        {
            // Passes isEnable to ChangeNumEnable subscribers in AutoEnableEventArgs.Arg; nothing
            // happens without subscribers.
            if (ChangeNumEnable != null)
            {
                this.ChangeNumEnable(this, new AutoEnableEventArgs() { Arg = isEnable });
            }
        }

        /// <summary>
        /// 清空价格库存数据
        /// </summary>
        public void ClearAmazonAllSKU()
        {
            // Runs the page's clearAmazonAllSKU; a loaded document is required.
            webBrowser1.MyDocument.InvokeScript("clearAmazonAllSKU");
        }
        #endregion

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="pictureInfoStr"></param>
        public string AddImgForAmazonChildProduct(string pictureInfoStr)
        {
            // Opens AmazonChildProductAddPic modally with the current picture string and 0. After
            // ShowDialog returns, the dialog's PictureInfoStr is returned whichever way the dialog
            // was closed.
            AmazonChildProductAddPic prodPic = new AmazonChildProductAddPic(pictureInfoStr, 0);
            prodPic.ShowDialog();
            return prodPic.PictureInfoStr;
        }

        #region [右键菜单响应事件]
        /// <summary>
        /// Cut菜单项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemCut_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copy菜单项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemCopy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paste菜单项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemPaste_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Delete菜单项点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsMenuItemDel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 判断当前是否可以使用Cut命令
        /// </summary>
        /// <returns></returns>
        public bool CanCut()
        {
            // doc is the document captured in LoadPropertyValue, so these checks depend on a page
            // having loaded. A COMException from the document counts as not available. CanCopy,
            // CanPaste and CanDelete follow the same pattern.
            bool enabled = false;
            try
            {
                enabled = doc.queryCommandEnabled("Cut");
            }
            catch (COMException)
            {
            }
            return enabled;
        }

        /// <summary>
        /// 判断当前是否可以使用Copy命令
        /// </summary>
        /// <returns></returns>
        public bool CanCopy()
        {
            // Same as CanCut, for the Copy command.
            bool enabled = false;
            try
            {
                enabled = doc.queryCommandEnabled("Copy");
            }
            catch (COMException)
            {
            }
            return enabled;
        }
        /// <summary>
        /// 判断当前是否可以使用Paste命令
        /// </summary>
        /// <returns></returns>
        public bool CanPaste()
        {

            // Same as CanCut, for the Paste command.
            bool enabled = false;
            try
            {
                enabled = doc.queryCommandEnabled("Paste");
            }
            catch (COMException)
            {
            }
            return enabled;
        }
        /// <summary>
        /// 判断当前是否可以使用Delete命令
        /// </summary>
        /// <returns></returns>
        public bool CanDelete()
        {
            // Same as CanCut, for the Delete command.
            bool enabled = false;
            try
            {
                enabled = doc.queryCommandEnabled("Delete");
            }
            catch (COMException)
            {
            }
            return enabled;
        }
        #endregion

        /// <summary>
        /// Resets the input controls among this control's descendants through the recursive
        /// overload.
        /// </summary>
        public void ClearData()
        {
            ClearData(this.Controls);
        }

        private void ClearData(Control.ControlCollection cols)
        {
            // Known input types are reset and not searched further; any other control is searched
            // recursively. FlowLayoutPanel children are removed from the panel rather than reset.
            // This control's direct children are the label and the browser, and both take the
            // recursive branch.
            foreach (Control control in cols)
            {
                if (control is MyComboBox)
                {
                    (control as MyComboBox).SelectedIndex = -1;
                    (control as MyComboBox).Text = string.Empty;
                }
                else if (control is MyTextBox)
                {
                    (control as MyTextBox).Clear();
                }
                else if (control is MyCheckBox)
                {
                    (control as MyCheckBox).Checked = false;
                }
                else if (control is FlowLayoutPanel)
                {
                    (control as FlowLayoutPanel).Controls.Clear();
                }
                else if (control is MyPictureBox)
                {
                    (control as MyPictureBox).ImageLocation = null;
                }
                else
                {
                    // Recursion ends at controls with no children, so its depth follows how deeply
                    // the controls are nested.
                    ClearData(control.Controls);
                }

            }
        }
    }
}
