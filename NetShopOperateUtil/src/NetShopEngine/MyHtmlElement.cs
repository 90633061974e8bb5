/*
 * Presents one node of a parsed HtmlAgilityPack tree as a page element, through both a direct API
 * and MSHTML-style interfaces. MyHtmlElement and its nested DomElementImpl each only hold the
 * node, so any number of wrappers can exist for one node, and every read or write goes straight to
 * the shared tree. The constructor that takes an IHTMLElement unwraps a DomElementImpl back to its
 * node. Searches walk the node's descendants in document order and wrap each match in a fresh
 * object. ElementCollection gives access to a fixed list of nodes by position or by name, and
 * style values come only from the inline style attribute, with defaults when a value is absent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using IfacesEnumsStructsClasses;

namespace NetShopEngine
{
    /// <summary>
    /// 页面中的一个元素（文档元素树中的节点）
    /// </summary>
    public class MyHtmlElement
    {
        /// <summary>
        /// Node in the owning document's tree; many wrappers may share one node.
        /// </summary>
        private readonly HtmlNode node;

        internal MyHtmlElement(HtmlNode node)
        {
            this.node = node;
        }

        /// <summary>
        /// 由元素的 MSHTML 对象（DomElement、HE）得到元素
        /// </summary>
        public MyHtmlElement(IHTMLElement he)
        {
            // Only the DomElementImpl made by this class is accepted; any other IHTMLElement, or
            // null, makes the cast yield null and so throws ArgumentException.
            DomElementImpl impl = he as DomElementImpl;
            if (impl == null)
            {
                throw new ArgumentException("不是本文档的元素", "he");
            }
            this.node = impl.Node;
        }

        internal HtmlNode Node
        {
            get { return this.node; }
        }

        /// <summary>
        /// 元素的 MSHTML 对象（IHTMLElement、IHTMLElement2、IHTMLElement3）
        /// </summary>
        public IHTMLElement DomElement
        {
            // DomElement and HE give the same view; each read makes a new DomElementImpl over the
            // node.
            get { return new DomElementImpl(this.node); }
        }

        public IHTMLElement HE
        {
            get { return new DomElementImpl(this.node); }
        }

        public string TagName
        {
            // HtmlAgilityPack keeps names in lower case, so a div reads "DIV" here.
            get { return this.node.Name.ToUpperInvariant(); }
        }

        public string Id
        {
            // A missing id gives an empty string, not null.
            get { return this.node.GetAttributeValue("id", string.Empty); }
        }

        public string InnerText
        {
            // Text of the node and all its descendants, with entities decoded.
            get { return HtmlEntity.DeEntitize(this.node.InnerText); }
        }

        public string InnerHtml
        {
            get { return this.node.InnerHtml; }
        }

        public string OuterHtml
        {
            get { return this.node.OuterHtml; }
        }

        public MyHtmlElement Parent
        {
            // The document root is not an element, so a top-level element such as html has a null
            // Parent.
            get { return this.node.ParentNode == null || this.node.ParentNode.NodeType == HtmlNodeType.Document ? null : new MyHtmlElement(this.node.ParentNode); }
        }

        /// <summary>
        /// 所有子孙元素
        /// </summary>
        public IList<MyHtmlElement> All
        {
            // The "*" name keeps every element descendant; the element itself and text or comment
            // nodes are left out.
            get { return GetDescendantsByTagName(this.node, "*"); }
        }

        /// <summary>
        /// 子元素（不含文本）
        /// </summary>
        public IList<MyHtmlElement> Children
        {
            get
            {
                IList<MyHtmlElement> list = new List<MyHtmlElement>();
                // Only direct children are kept, and non-element nodes are dropped, so for
                // "<p>a<b>x</b></p>" the list holds just b.
                foreach (HtmlNode child in this.node.ChildNodes)
                {
                    if (child.NodeType == HtmlNodeType.Element)
                    {
                        list.Add(new MyHtmlElement(child));
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// 属性值，没有该属性时为空字符串
        /// </summary>
        public string GetAttribute(string name)
        {
            // A textarea holds its value as content rather than as an attribute, so asking for
            // "value" (in any case) on a textarea returns its inner text as is.
            if (string.Equals(name, "value", StringComparison.OrdinalIgnoreCase) && this.node.Name == "textarea")
            {
                return this.node.InnerText;
            }
            // Entities in the value are decoded, e.g. title="a&amp;b" reads "a&b".
            return HtmlEntity.DeEntitize(this.node.GetAttributeValue(name, string.Empty));
        }

        public string GetAttributeTrimAndToLower(string name)
        {
            // Example: " Hidden " becomes "hidden"; ToLower here follows the current culture.
            return this.GetAttribute(name).Trim().ToLower();
        }

        public void SetAttribute(string name, string value)
        {
            // Writes straight into the shared tree, so every wrapper of this node sees the change.
            this.node.SetAttributeValue(name, value);
        }

        public MyHtmlElement GetElementById(string id)
        {
            // Searches all descendants in document order, not the element itself, and returns the
            // first element whose id equals the argument exactly, case included.
            foreach (HtmlNode child in this.node.Descendants())
            {
                if (child.NodeType == HtmlNodeType.Element && child.GetAttributeValue("id", null) == id)
                {
                    return new MyHtmlElement(child);
                }
            }
            return null;
        }

        public IList<MyHtmlElement> GetElementsByTagName(string tagName)
        {
            return GetDescendantsByTagName(this.node, tagName);
        }

        /// <summary>
        /// 调用元素的方法（如 click）。页面脚本不执行，对元素本身无作用，返回 null
        /// </summary>
        public object InvokeMember(string methodName, params object[] args)
        {
            return null;
        }

        internal static IList<MyHtmlElement> GetDescendantsByTagName(HtmlNode root, string tagName)
        {
            IList<MyHtmlElement> list = new List<MyHtmlElement>();
            // The name is lower-cased to match the stored names, so "INPUT" and "input" find the
            // same elements; a null tagName is treated as empty.
            string name = (tagName ?? string.Empty).ToLowerInvariant();
            // Descendants does not include the root, so a search on an element never returns that
            // element itself.
            foreach (HtmlNode child in root.Descendants())
            {
                if (child.NodeType == HtmlNodeType.Element && (name == "*" || child.Name == name))
                {
                    list.Add(new MyHtmlElement(child));
                }
            }
            return list;
        }

        /// <summary>
        /// The MSHTML interfaces over a parsed node. Style is read from the inline style attribute.
        /// </summary>
        private class DomElementImpl : IHTMLElement, IHTMLElement2, IHTMLElement3, IHTMLCurrentStyle
        {
            private readonly HtmlNode node;

            internal DomElementImpl(HtmlNode node)
            {
                this.node = node;
            }

            internal HtmlNode Node
            {
                get { return this.node; }
            }

            public string tagName
            {
                get { return this.node.Name.ToUpperInvariant(); }
            }

            public string id
            {
                get { return this.node.GetAttributeValue("id", string.Empty); }
                set { this.node.SetAttributeValue("id", value); }
            }

            public string className
            {
                get { return this.node.GetAttributeValue("class", string.Empty); }
                set { this.node.SetAttributeValue("class", value); }
            }

            public string innerText
            {
                get { return HtmlEntity.DeEntitize(this.node.InnerText); }
                // The value is HTML-encoded before it replaces the children, so "<b>" becomes
                // literal text rather than a tag; null clears the content.
                set { this.node.InnerHtml = HtmlDocument.HtmlEncode(value ?? string.Empty); }
            }

            public string innerHTML
            {
                get { return this.node.InnerHtml; }
                // Raw markup replaces all children and is parsed into new nodes; null clears the
                // content.
                set { this.node.InnerHtml = value ?? string.Empty; }
            }

            public string outerHTML
            {
                get { return this.node.OuterHtml; }
                set { }
            }

            public object children
            {
                get
                {
                    // The direct element children are collected once, when the property is read;
                    // later edits to the tree do not change this list.
                    List<HtmlNode> list = new List<HtmlNode>();
                    foreach (HtmlNode child in this.node.ChildNodes)
                    {
                        if (child.NodeType == HtmlNodeType.Element)
                        {
                            list.Add(child);
                        }
                    }
                    return new ElementCollection(list);
                }
            }

            public IHTMLElement parentElement
            {
                // Same rule as Parent: a top-level element has no parent element.
                get { return this.node.ParentNode == null || this.node.ParentNode.NodeType == HtmlNodeType.Document ? null : new DomElementImpl(this.node.ParentNode); }
            }

            public object getAttribute(string strAttributeName, int lFlags)
            {
                // The raw value comes back undecoded, and null when the attribute is missing;
                // lFlags is not read.
                return this.node.GetAttributeValue(strAttributeName, null);
            }

            public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
            {
                // Any object is stored through ToString, e.g. 5 is stored as "5"; lFlags is not
                // read.
                this.node.SetAttributeValue(strAttributeName, AttributeValue == null ? null : AttributeValue.ToString());
            }

            public void click()
            {
            }

            public IHTMLCurrentStyle currentStyle
            {
                // The element serves as its own current style, which is read only from its inline
                // style attribute.
                get { return this; }
            }

            public bool disabled
            {
                // Presence alone counts, so disabled="" or disabled="false" both read as disabled.
                get { return this.node.Attributes["disabled"] != null; }
                set
                {
                    // Setting true writes disabled="disabled"; setting false removes the attribute
                    // completely so the getter reads false.
                    if (value)
                    {
                        this.node.SetAttributeValue("disabled", "disabled");
                    }
                    else
                    {
                        this.node.Attributes.Remove("disabled");
                    }
                }
            }

            public string display
            {
                // With no display in the inline style, "block" is reported whatever the tag is.
                get { return this.StyleValue("display", "block"); }
            }

            public string visibility
            {
                // With no visibility in the inline style, "inherit" is reported.
                get { return this.StyleValue("visibility", "inherit"); }
            }

            private string StyleValue(string name, string defaultValue)
            {
                // Matches the name, optional spaces, a colon, then everything up to the next
                // semicolon, ignoring case; e.g. style "Display : NONE; color:red" gives "none"
                // for display.
                Match m = Regex.Match(this.node.GetAttributeValue("style", string.Empty), name + @"\s*:\s*([^;]+)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Trim().ToLower() : defaultValue;
            }
        }

        private class ElementCollection : IHTMLElementCollection
        {
            /// <summary>
            /// Fixed list of nodes taken when the collection was built.
            /// </summary>
            private readonly IList<HtmlNode> nodes;

            internal ElementCollection(IList<HtmlNode> nodes)
            {
                this.nodes = nodes;
            }

            public int length
            {
                get { return this.nodes.Count; }
            }

            public object item(object name, object index)
            {
                // An int name is a position, and an out-of-range position gives null rather than
                // throwing; the index argument is never read.
                if (name is int)
                {
                    int i = (int)name;
                    return i >= 0 && i < this.nodes.Count ? new DomElementImpl(this.nodes[i]) : null;
                }
                foreach (HtmlNode node in this.nodes)
                {
                    // Any other name is compared as a string, exactly and case included, with each
                    // node's id and then its name attribute; the first node in order that matches
                    // either wins, e.g. "q" finds id="q" or name="q".
                    if (node.GetAttributeValue("id", null) == Convert.ToString(name) || node.GetAttributeValue("name", null) == Convert.ToString(name))
                    {
                        return new DomElementImpl(node);
                    }
                }
                return null;
            }
        }
    }
}
