/*
 * Wraps the browser control so that callers get the current page as a MyHtmlDocument cached per
 * page, can look up a page by URL prefix, can navigate from other threads, and receive
 * document-complete notices that carry a WebBrowserInfo. MyDocument is the only place documents
 * are built. GetWBByUrlSafe, GetElement3ById and the DocumentComplete handler all wrap its cached
 * instance, so values typed into that document last as long as the source string and URL stay the
 * same.
 */
using System;
using System.Windows.Forms;
using csExWB;
using IfacesEnumsStructsClasses;

namespace NetShopEngine
{
    /// <summary>
    /// 文档加载完成的处理
    /// </summary>
    public delegate void MyDocumentCompleteHandler(WebBrowserInfo wbInfo);

    /// <summary>
    /// 浏览器（或其中一个框架）及其文档
    /// </summary>
    public class WebBrowserInfo
    {
        /// <summary>
        /// Only code in this assembly builds these, and both values are stored as given, so either
        /// may be null.
        /// </summary>
        internal WebBrowserInfo(string url, MyHtmlDocument document)
        {
            this.Url = url;
            this.MyDocument = document;
        }

        /// <summary>
        /// 文档地址
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// 文档地址，不是合法地址时为 null
        /// </summary>
        public Uri Uri
        {
            get
            {
                Uri uri;
                // Only absolute URLs parse, so a null, empty or relative Url gives null instead of
                // an exception.
                return Uri.TryCreate(this.Url, UriKind.Absolute, out uri) ? uri : null;
            }
        }

        public MyHtmlDocument MyDocument { get; private set; }

        /// <summary>
        /// 按编号取元素的 IHTMLElement3，没有时为 null
        /// </summary>
        public IHTMLElement3 GetElement3ById(string id)
        {
            // Null comes back when there is no document, when no element has the id, or when the
            // element's DomElement does not implement IHTMLElement3.
            MyHtmlElement element = this.MyDocument == null ? null : this.MyDocument.GetElementById(id);
            return element == null ? null : element.DomElement as IHTMLElement3;
        }
    }

    /// <summary>
    /// 引擎及各窗体使用的浏览器（在浏览器控件上加了文档、框架的查找及跨线程的安全调用）
    /// </summary>
    public class MyWebBrowser : cEXWB
    {
        /// <summary>
        /// 文档加载完成
        /// </summary>
        public event MyDocumentCompleteHandler MyDocumentComplete;

        public MyWebBrowser()
        {
            // Wiring the base event in the constructor makes MyDocumentComplete fire for every
            // completed document for the whole life of the control.
            this.DocumentComplete += new DocumentCompleteEventHandler(this.MyWebBrowser_DocumentComplete);
        }

        #region 设置

        /// <summary>
        /// 文档完成后是否向页面插入脚本
        /// </summary>
        public bool NeedInsertJSCode { get; set; }

        public bool InserJsCodeWhenDocumentComplete { get; set; }

        /// <summary>
        /// 是否允许页面弹出提示
        /// </summary>
        public bool AllowAlertInfo { get; set; }

        public bool IsLeftMouseClicked { get; set; }

        #endregion

        /// <summary>
        /// Cache for MyDocument: the document, plus the source string and URL it was built from.
        /// </summary>
        private MyHtmlDocument document;
        private string documentSourceOf;
        private string documentUrlOf;

        /// <summary>
        /// 当前文档（同一页面、同一 HTML 时为同一个文档，页面上输入的值留在其中）
        /// </summary>
        public MyHtmlDocument MyDocument
        {
            get
            {
                string source = this.DocumentSource;
                string url = this.LocationUrl;
                // The source is compared by reference, so a different string object, even one with
                // equal text, builds a new document and drops the values typed into the old one.
                // The URL is compared by value.
                if (this.document == null || !object.ReferenceEquals(source, this.documentSourceOf) || url != this.documentUrlOf)
                {
                    this.document = new MyHtmlDocument(source, url);
                    this.documentSourceOf = source;
                    this.documentUrlOf = url;
                }
                return this.document;
            }
        }

        /// <summary>
        /// 打开地址（可由任意线程调用）
        /// </summary>
        public void NavigateSafe(string url)
        {
            // Invoke needs a window handle, so before the handle exists the call runs directly on
            // the calling thread.
            if (this.InvokeRequired && this.IsHandleCreated)
            {
                this.Invoke(new Action<string>(this.Navigate), url);
            }
            else
            {
                this.Navigate(url);
            }
        }

        /// <summary>
        /// 文档状态（可由任意线程读取）
        /// </summary>
        public tagREADYSTATE ReadyStateSafe
        {
            get { return this.ReadyState; }
        }

        /// <summary>
        /// 框架（地址以 frameUrl 开头；frameUrl 为空时为主页面）的文档，没有该框架时为 null
        /// </summary>
        public MyHtmlDocument GetMyDocumentByUrlSafe(string frameUrl)
        {
            WebBrowserInfo info = this.GetWBByUrlSafe(frameUrl);
            return info == null ? null : info.MyDocument;
        }

        /// <summary>
        /// 框架（地址以 frameUrl 开头；frameUrl 为空时为主页面）及其文档，没有该框架时为 null。
        /// 浏览器不加载框架，只有主页面
        /// </summary>
        public WebBrowserInfo GetWBByUrlSafe(string frameUrl)
        {
            string url = this.LocationUrl;
            if (!string.IsNullOrEmpty(frameUrl) && (url == null || !url.StartsWith(frameUrl, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }
            return new WebBrowserInfo(url, this.MyDocument);
        }

        /// <summary>
        /// 主页面中按编号取元素的 IHTMLElement3，没有时为 null
        /// </summary>
        public IHTMLElement3 GetElement3ById(string id)
        {
            return new WebBrowserInfo(this.LocationUrl, this.MyDocument).GetElement3ById(id);
        }

        private void MyWebBrowser_DocumentComplete(object sender, DocumentCompleteEventArgs e)
        {
            // Copying the handler to a local first means a listener that unsubscribes between the
            // check and the call cannot cause a call through null.
            MyDocumentCompleteHandler handler = this.MyDocumentComplete;
            if (handler != null)
            {
                // The info carries the event's own URL, while its document is MyDocument, which is
                // built from LocationUrl.
                handler(new WebBrowserInfo(e.url, this.MyDocument));
            }
        }
    }
}
