/*
 * Wraps an HTML string in a browser-like document without rendering it or running its scripts. The
 * constructor parses the source once with HtmlAgilityPack and keeps the tree. Body, GetElementById
 * and the tag searches then query that tree and wrap each node they find in a new MyHtmlElement.
 * Document2 exposes the same tree through IHTMLDocument2 by way of the nested DomDocument, which
 * reads the title and body from the tree on every call. Script invocation and edit commands return
 * fixed results, and nothing in the class raises ContextMenuShowing.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;

namespace NetShopEngine
{
    /// <summary>
    /// Handler shape for ContextMenuShowing; the handler sets e.ReturnValue to pass its choice back
    /// to whoever raised the event.
    /// </summary>
    public delegate void MyHtmlElementEventHandler(object sender, MyHtmlElementEventArgs e);

    /// <summary>
    /// 页面元素的事件
    /// </summary>
    public class MyHtmlElementEventArgs : EventArgs
    {
        public MyHtmlElementEventArgs(MyHtmlElement element)
        {
            this.Element = element;
        }

        public MyHtmlElement Element { get; private set; }

        /// <summary>
        /// 是否使用浏览器自己的处理（如右键菜单）
        /// </summary>
        public bool ReturnValue { get; set; }
    }

    /// <summary>
    /// 浏览器中的页面文档。浏览器不渲染页面，文档即浏览器收到的 HTML（DocumentSource）解析成的元素树；
    /// 页面中的脚本不执行
    /// </summary>
    public class MyHtmlDocument
    {
        /// <summary>
        /// Built once in the constructor and never replaced, so every element wrapper handed out
        /// points into this same tree, and edits made through one wrapper show up in later queries.
        /// </summary>
        private readonly HtmlDocument html;
        private readonly string url;

        /// <summary>
        /// 右键菜单将要显示（文档不响应鼠标，不会引发）
        /// </summary>
        public event MyHtmlElementEventHandler ContextMenuShowing;

        internal MyHtmlDocument(string source, string url)
        {
            this.html = new HtmlDocument();
            // A null source is loaded as an empty string, which leaves only the root node: Body is
            // then null and GetElementsByTagName returns an empty list.
            this.html.LoadHtml(source ?? string.Empty);
            this.url = url;
        }

        /// <summary>
        /// 文档地址
        /// </summary>
        public string Url
        {
            get { return this.url; }
        }

        /// <summary>
        /// 文档的 MSHTML 接口
        /// </summary>
        public IHTMLDocument2 Document2
        {
            // Each read builds a new wrapper that keeps no state of its own, so separate instances
            // all see the same tree.
            get { return new DomDocument(this); }
        }

        /// <summary>
        /// body 元素，没有时为 null
        /// </summary>
        public MyHtmlElement Body
        {
            get
            {
                // The XPath search covers the whole tree and takes the first body in document
                // order; a new wrapper is made on each call, so two reads are not reference-equal.
                HtmlNode body = this.html.DocumentNode.SelectSingleNode("//body");
                return body == null ? null : new MyHtmlElement(body);
            }
        }

        internal HtmlNode Root
        {
            get { return this.html.DocumentNode; }
        }

        public MyHtmlElement GetElementById(string id)
        {
            // Gives null when no node carries the id.
            HtmlNode node = this.html.GetElementbyId(id);
            return node == null ? null : new MyHtmlElement(node);
        }

        public IList<MyHtmlElement> GetElementsByTagName(string tagName)
        {
            // The tag name is matched without regard to case, and "*" returns every element under
            // the root.
            return MyHtmlElement.GetDescendantsByTagName(this.html.DocumentNode, tagName);
        }

        /// <summary>
        /// 元素中第一个指定标签的子孙元素，没有时为 null
        /// </summary>
        public MyHtmlElement GetFisrtChildByTagName(MyHtmlElement parent, string tagName)
        {
            // A null parent gives an empty list and so null; otherwise this returns the first
            // match in document order, which may be a grandchild rather than a direct child.
            IList<MyHtmlElement> list = parent == null ? new List<MyHtmlElement>() : parent.GetElementsByTagName(tagName);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 调用页面脚本中的函数。页面脚本不执行，返回 null
        /// </summary>
        public object InvokeScript(string scriptName, params object[] args)
        {
            return null;
        }

        /// <summary>
        /// 执行编辑命令。文档不可编辑，返回 false
        /// </summary>
        public bool ExecCommand(string command, bool showUI, object value)
        {
            return false;
        }

        /// <summary>
        /// IHTMLDocument2 over the parsed document: title and body read from the tree; edit commands are not
        /// available.
        /// </summary>
        private class DomDocument : IHTMLDocument2
        {
            /// <summary>
            /// The title and body are looked up through this reference on every read, not cached,
            /// so they follow later edits to the tree.
            /// </summary>
            private readonly MyHtmlDocument doc;

            internal DomDocument(MyHtmlDocument doc)
            {
                this.doc = doc;
            }

            public string title
            {
                get
                {
                    HtmlNode title = this.doc.Root.SelectSingleNode("//title");
                    // Text of the first title element with entities decoded, e.g. "A &amp; B"
                    // reads "A & B"; with no title the result is an empty string, not null.
                    return title == null ? string.Empty : HtmlEntity.DeEntitize(title.InnerText);
                }
                set { }
            }

            public string url
            {
                get { return this.doc.Url; }
                set { }
            }

            public IHTMLElement body
            {
                get
                {
                    MyHtmlElement element = this.doc.Body;
                    // Hands out the element's IHTMLElement view, which the
                    // MyHtmlElement(IHTMLElement) constructor can turn back into an element.
                    return element == null ? null : element.HE;
                }
            }

            public bool queryCommandEnabled(string cmdID)
            {
                return false;
            }

            public bool execCommand(string cmdID, bool showUI, object value)
            {
                return false;
            }
        }
    }
}
