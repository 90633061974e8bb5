/*
 * Carries out flow steps on the HtmlAgilityPack tree that MyWebBrowser exposes for the page or a
 * frame: counting and testing elements, clicking, typing values, and gathering text or pictures.
 * Almost every public method starts with Find, which resolves the document, optionally narrows it
 * to one row, applies HtmlSelector and a keyword filter. At then picks the element by index.
 * Clicks and inputs change attributes of those nodes; only a link click reaches the browser, by
 * navigating it. Gathered values pass through Read and Cut, and pictures are downloaded by
 * GatherUtil.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace NetShopEngine
{
    /// <summary>
    /// 页面元素上的操作（点击、输入、采集、判断），作用于浏览器的文档（见 MyHtmlDocument）。
    /// 元素由选择器找到（HtmlSelector）；给出所在行（cssOfOpeWhereInOneTr 等）时只在该行中找；给出关键字时
    /// 只取文本或值含关键字的元素。页面脚本不执行
    /// </summary>
    public class JOperate
    {
        #region 查找

        private static HtmlNode GetRoot(MyWebBrowser wb, string frameUrl)
        {
            // A missing browser or document yields null, which every caller turns into nothing
            // found rather than an exception.
            if (wb == null)
            {
                return null;
            }
            // frameUrl is handed to GetMyDocumentByUrlSafe to choose the document to work on.
            MyHtmlDocument doc = wb.GetMyDocumentByUrlSafe(frameUrl);
            return doc == null ? null : doc.Root;
        }

        private static IList<HtmlNode> Find(MyWebBrowser wb, string frameUrl, string css, string key, string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr)
        {
            HtmlNode root = GetRoot(wb, frameUrl);
            if (root == null)
            {
                return new List<HtmlNode>();
            }
            // With a row selector, the search runs inside one element picked from the row matches
            // instead of across the whole document.
            if (!string.IsNullOrEmpty(cssOfOpeWhereInOneTr))
            {
                IList<HtmlNode> rows = FilterByKey(HtmlSelector.Select(root, cssOfOpeWhereInOneTr), keyOfOpeWhereInOneTr);
                // indexOfOpeWhereInOneTr is 1-based, and 0 or a negative number means the first
                // row, so 2 picks rows[1].
                int rowIndex = indexOfOpeWhereInOneTr > 0 ? indexOfOpeWhereInOneTr - 1 : 0;
                // Too few rows gives an empty result, so the step acts as if the element were
                // absent.
                if (rowIndex >= rows.Count)
                {
                    return new List<HtmlNode>();
                }
                root = rows[rowIndex];
            }
            // Select searches the row's descendants, so the row element itself cannot be the
            // target.
            return FilterByKey(HtmlSelector.Select(root, css), key);
        }

        private static IList<HtmlNode> FilterByKey(IList<HtmlNode> nodes, string key)
        {
            // Without a key, the same list instance is returned unfiltered.
            if (string.IsNullOrEmpty(key))
            {
                return nodes;
            }
            List<HtmlNode> result = new List<HtmlNode>();
            foreach (HtmlNode node in nodes)
            {
                // An element passes when its decoded, trimmed text contains the key anywhere, or
                // when its value attribute equals the key exactly. For example, key 'Save' keeps a
                // button whose text is 'Save draft'.
                if (Text(node).Contains(key) || node.GetAttributeValue("value", string.Empty) == key)
                {
                    result.Add(node);
                }
            }
            return result;
        }

        private static HtmlNode At(IList<HtmlNode> nodes, int index)
        {
            // A negative index means the first element, and an index past the end gives null
            // rather than throwing.
            if (index < 0)
            {
                index = 0;
            }
            return index < nodes.Count ? nodes[index] : null;
        }

        private static string Text(HtmlNode node)
        {
            // InnerText still carries entities such as &amp;, so they are decoded before trimming.
            // A null InnerText counts as empty.
            return HtmlEntity.DeEntitize(node.InnerText ?? string.Empty).Trim();
        }

        #endregion

        #region 计数、判断

        public static int GetHtmlElementCount(MyWebBrowser wb, string frameUrl, bool regular, GatherPosEnum pos, string css)
        {
            return GetHtmlElementCount(wb, frameUrl, regular, pos, css, null, 0);
        }

        public static int GetHtmlElementCount(MyWebBrowser wb, string frameUrl, bool regular, GatherPosEnum pos, string css, string key)
        {
            return GetHtmlElementCount(wb, frameUrl, regular, pos, css, key, 0);
        }

        /// <summary>
        /// 符合选择器（regular 为 true 时为正则表达式，数页面 HTML 中的匹配）的元素个数，max 大于 0 时至多 max
        /// </summary>
        public static int GetHtmlElementCount(MyWebBrowser wb, string frameUrl, bool regular, GatherPosEnum pos, string css, string key, int max)
        {
            int count;
            if (regular)
            {
                HtmlNode root = GetRoot(wb, frameUrl);
                // In regular mode, css is a regular expression counted over the whole outer HTML
                // of the document rather than per element, and key is not applied.
                count = root == null || string.IsNullOrEmpty(css) ? 0 : Regex.Matches(root.OuterHtml, css).Count;
            }
            else
            {
                count = Find(wb, frameUrl, css, key, null, null, 0).Count;
            }
            // max caps the result, e.g. 7 matches with max 5 returns 5. A max of 0 or less leaves
            // the count as it is.
            return max > 0 && count > max ? max : count;
        }

        /// <summary>
        /// 元素是否不可用（没有该元素时为 false）
        /// </summary>
        public static bool IfHtmlElementDisabled(MyWebBrowser wb, string frameUrl, string css)
        {
            HtmlNode node = At(Find(wb, frameUrl, css, null, null, null, 0), 0);
            // Only the first match is tested, and only for the presence of the disabled attribute,
            // whatever its value.
            return node != null && node.Attributes["disabled"] != null;
        }

        /// <summary>
        /// 判断。条件：等于（=、==）、不等于（!=、&lt;&gt;）、包含、不包含（采集值与上传值比较，没有上传值时与关键字比较）；
        /// 存在、不存在（元素）；为空、不为空（采集值）。没有条件时采集值不为空即为真
        /// </summary>
        public static bool Judge(MyWebBrowser wb, string frameUrl, string judgeCondition, string gatherStr, string uploadStr, string css, int opeIndex, string key, string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr)
        {
            // The comparison partner is uploadStr when given, otherwise key.
            string other = uploadStr ?? key;
            // Conditions are trimmed, then compared exactly and case-sensitively, so '等于' and ' ==
            // ' both select equality.
            string condition = (judgeCondition ?? string.Empty).Trim();
            switch (condition)
            {
                case "=":
                case "==":
                case "等于":
                    // Equality is ordinal and treats null as empty, so a null gathered value
                    // equals an empty partner.
                    return string.Equals(gatherStr ?? string.Empty, other ?? string.Empty);
                case "!=":
                case "<>":
                case "不等于":
                    return !string.Equals(gatherStr ?? string.Empty, other ?? string.Empty);
                case "包含":
                    // 包含 is false whenever either side is null. 不包含 below is its exact complement.
                    return gatherStr != null && other != null && gatherStr.Contains(other);
                case "不包含":
                    return gatherStr == null || other == null || !gatherStr.Contains(other);
                case "存在":
                    // Existence means more than opeIndex matches, so opeIndex 0 needs one match
                    // and opeIndex 2 needs three. The row scope and key narrow the matches as in
                    // Find.
                    return Find(wb, frameUrl, css, key, cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr, indexOfOpeWhereInOneTr).Count > opeIndex;
                case "不存在":
                    return Find(wb, frameUrl, css, key, cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr, indexOfOpeWhereInOneTr).Count <= opeIndex;
                case "为空":
                    return string.IsNullOrEmpty(gatherStr);
                default:
                    // Every other condition, including 不为空 and an empty condition, is true when
                    // the gathered value is not empty.
                    return !string.IsNullOrEmpty(gatherStr);
            }
        }

        #endregion

        #region 点击、输入

        public static void ClickHtmlElement(MyWebBrowser wb, string frameUrl, string css)
        {
            ClickHtmlElement(wb, frameUrl, css, null);
        }

        public static void ClickHtmlElement(MyWebBrowser wb, string frameUrl, string css, string key)
        {
            // The short overloads act on the first match, with no attribute replacement and no row
            // scoping.
            ClickHtmlElement(wb, frameUrl, css, 0, key, false, null, null, false, null, null, null, null, 0);
        }

        /// <summary>
        /// 点击元素：链接打开其地址，复选框、单选框切换选中；其余元素的点击由页面脚本处理（脚本不执行）
        /// </summary>
        public static void ClickHtmlElement(MyWebBrowser wb, string frameUrl, string css, int opeIndex, string key,
            bool needReplacePro, string replaceProName, string replaceProText, bool needReplaceEvent, string replaceEventName, string replaceEventMethod,
            string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr)
        {
            HtmlNode node = At(Find(wb, frameUrl, css, key, cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr, indexOfOpeWhereInOneTr), opeIndex);
            if (node == null)
            {
                return;
            }
            // Replacements happen before the element is read, so a replaced href or type is what
            // the code below acts on.
            ReplaceProperty(node, needReplacePro, replaceProName, replaceProText, needReplaceEvent, replaceEventName, replaceEventMethod);
            // HtmlAgilityPack stores tag names in lower case, so the name checks below compare
            // with lower-case literals, and the type attribute is lowered explicitly.
            string type = node.GetAttributeValue("type", string.Empty).ToLower();
            if (node.Name == "input" && (type == "checkbox" || type == "radio"))
            {
                // A checked checkbox is unchecked. An unchecked checkbox and any radio button are
                // set to checked, without clearing the other radios of the same group.
                if (node.Attributes["checked"] != null && type == "checkbox")
                {
                    node.Attributes.Remove("checked");
                }
                else
                {
                    node.SetAttributeValue("checked", "checked");
                }
                return;
            }
            string href = node.Name == "a" ? node.GetAttributeValue("href", null) : null;
            // Links whose href is empty or starts with 'javascript:' or '#' are not followed. Any
            // other element ends here with no effect beyond the replacements.
            if (!string.IsNullOrEmpty(href) && !href.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase) && !href.StartsWith("#"))
            {
                Uri baseUri;
                Uri target;
                // Relative hrefs are resolved against the browser's current address; if that
                // address is not absolute, the href is navigated unchanged. wb is reached here
                // only when a node was found, which needs a document from it.
                if (Uri.TryCreate(wb.LocationUrl, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, href, out target))
                {
                    href = target.ToString();
                }
                wb.NavigateSafe(href);
            }
        }

        public static void InputValue(MyWebBrowser wb, string frameUrl, string css, string value)
        {
            InputValue(wb, frameUrl, css, value, false);
        }

        public static void InputValue(MyWebBrowser wb, string frameUrl, string css, string value, bool allowNull)
        {
            // These defaults mean no key, no replacements and no row scoping.
            InputValue(wb, frameUrl, css, value, allowNull, null, false, null, null, false, null, null, null, null, 0);
        }

        /// <summary>
        /// 输入值：文本框、文本域写入值；下拉框选中值或文字相同的项；值为空且不允许为空时不输入；
        /// “CLEAR_ALL”清空
        /// </summary>
        public static void InputValue(MyWebBrowser wb, string frameUrl, string css, string value, bool allowNull, string key,
            bool needReplacePro, string replaceProName, string replaceProText, bool needReplaceEvent, string replaceEventName, string replaceEventMethod,
            string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr)
        {
            // An empty value is skipped unless allowNull is set, so the field keeps its page
            // value.
            if (string.IsNullOrEmpty(value) && !allowNull)
            {
                return;
            }
            // CLEAR_ALL writes an empty value even without allowNull, e.g. to clear a field.
            if (value == "CLEAR_ALL")
            {
                value = string.Empty;
            }
            // Unlike a click, every matching element receives the value, not just one.
            foreach (HtmlNode node in Find(wb, frameUrl, css, key, cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr, indexOfOpeWhereInOneTr))
            {
                ReplaceProperty(node, needReplacePro, replaceProName, replaceProText, needReplaceEvent, replaceEventName, replaceEventMethod);
                SetValue(node, value ?? string.Empty);
            }
        }

        public static void InputFile(MyWebBrowser wb, string frameUrl, string css, string path)
        {
            InputFile(wb, frameUrl, css, path, 0);
        }

        /// <summary>
        /// 给第 index 个文件框选定文件
        /// </summary>
        public static void InputFile(MyWebBrowser wb, string frameUrl, string css, string path, int index)
        {
            // index picks among the matches, with a negative index meaning the first. Nothing
            // happens when there is no such element.
            HtmlNode node = At(Find(wb, frameUrl, css, null, null, null, 0), index);
            if (node != null)
            {
                node.SetAttributeValue("value", path);
            }
        }

        private static void SetValue(HtmlNode node, string value)
        {
            if (node.Name == "textarea")
            {
                // A textarea's content is its inner HTML, so the value is HTML-encoded to keep
                // markup characters as text.
                node.InnerHtml = HtmlDocument.HtmlEncode(value);
            }
            else if (node.Name == "select")
            {
                foreach (HtmlNode option in node.Descendants("option"))
                {
                    // An option matches on its value attribute, on its text when it has no value
                    // attribute, or on its text alone. Every matching option stays selected, and
                    // all others lose selected.
                    bool selected = option.GetAttributeValue("value", Text(option)) == value || Text(option) == value;
                    if (selected)
                    {
                        option.SetAttributeValue("selected", "selected");
                    }
                    else
                    {
                        option.Attributes.Remove("selected");
                    }
                }
            }
            else
            {
                node.SetAttributeValue("value", value);
            }
        }

        private static void ReplaceProperty(HtmlNode node, bool needReplacePro, string replaceProName, string replaceProText, bool needReplaceEvent, string replaceEventName, string replaceEventMethod)
        {
            // Property and event replacement both just set an attribute, e.g. replaceEventName
            // 'onclick' with replaceEventMethod as its new text. Each happens only when its flag
            // is set and its name is not empty.
            if (needReplacePro && !string.IsNullOrEmpty(replaceProName))
            {
                node.SetAttributeValue(replaceProName, replaceProText);
            }
            if (needReplaceEvent && !string.IsNullOrEmpty(replaceEventName))
            {
                node.SetAttributeValue(replaceEventName, replaceEventMethod);
            }
        }

        #endregion

        #region 采集

        public static string GatherText(MyWebBrowser wb, string frameUrl, bool regular, string css, string key, string defaultValue,
            GatherPosEnum pos, string property, string prefix, string suffix, int index, int groupIndex)
        {
            // This overload gathers without climbing to a parent and without row scoping.
            return GatherText(wb, frameUrl, regular, css, key, defaultValue, pos, property, prefix, suffix, index, false, 0, null, null, 0, false, groupIndex);
        }

        /// <summary>
        /// 采集第 index 个元素的值（文字、HTML、属性或链接），取前缀之后、后缀之前的部分；没有时返回默认值。
        /// regular 为 true 时 css 为正则表达式，取第 index 个匹配的第 groupIndex 组
        /// </summary>
        public static string GatherText(MyWebBrowser wb, string frameUrl, bool regular, string css, string key, string defaultValue,
            GatherPosEnum pos, string property, string prefix, string suffix, int index, bool gatherFromParent, int parentLevels,
            string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr, bool gatherAccordingIndex, int groupIndex)
        {
            string value;
            if (regular)
            {
                // In regular mode, css is matched against the document's outer HTML; the key is
                // ignored, and a negative index means the first match.
                HtmlNode root = GetRoot(wb, frameUrl);
                MatchCollection matches = root == null || string.IsNullOrEmpty(css) ? null : Regex.Matches(root.OuterHtml, css);
                int i = index < 0 ? 0 : index;
                // A group number the pattern lacks gives an empty string, which then falls back to
                // defaultValue.
                value = matches == null || i >= matches.Count ? null : matches[i].Groups[groupIndex].Value;
            }
            else
            {
                IList<HtmlNode> nodes = Find(wb, frameUrl, css, key, cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr, indexOfOpeWhereInOneTr);
                if (index < 0)
                {
                    // -1 joins the values of all the elements with '|'.
                    List<string> values = new List<string>();
                    foreach (HtmlNode node in nodes)
                    {
                        values.Add(Read(Up(node, gatherFromParent, parentLevels), pos, property));
                    }
                    // No matches gives null, not an empty string. Empty single values still take
                    // part, so 'a', '' and 'b' join to 'a||b'.
                    value = values.Count == 0 ? null : string.Join("|", values.ToArray());
                }
                else
                {
                    HtmlNode node = At(nodes, index);
                    value = node == null ? null : Read(Up(node, gatherFromParent, parentLevels), pos, property);
                }
            }
            // Prefix and suffix cut the joined string once, not each element's value.
            value = Cut(value, prefix, suffix);
            // defaultValue replaces both null and empty results, including text that Cut reduced
            // to nothing.
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public static string GatherImg(MyWebBrowser wb, string frameUrl, bool regular, string css, string key, int index, bool gatherFromParent, int parentLevels,
            string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr, bool gatherAccordingIndex,
            string property, string prefix, string suffix, int groupIndex)
        {
            return GatherImg(wb, frameUrl, regular, css, key, index, gatherFromParent, parentLevels, cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr,
                indexOfOpeWhereInOneTr, gatherAccordingIndex, property, prefix, suffix, groupIndex, false);
        }

        /// <summary>
        /// 采集图片：取图片地址（src 或指定属性），下载到本地，返回本地文件（程序目录下的相对路径，多张以 '|' 分隔），
        /// 没有时返回 null
        /// </summary>
        public static string GatherImg(MyWebBrowser wb, string frameUrl, bool regular, string css, string key, int index, bool gatherFromParent, int parentLevels,
            string cssOfOpeWhereInOneTr, string keyOfOpeWhereInOneTr, int indexOfOpeWhereInOneTr, bool gatherAccordingIndex,
            string property, string prefix, string suffix, int groupIndex, bool isVerifyCode)
        {
            // The addresses come from GatherText as attributes, src unless property names another.
            // gatherAccordingIndex uses index, a verification code uses only the first match, and
            // otherwise all matches are joined with '|'.
            string urls = GatherText(wb, frameUrl, regular, css, key, null, GatherPosEnum.Attribute, string.IsNullOrEmpty(property) ? "src" : property,
                prefix, suffix, gatherAccordingIndex ? index : (isVerifyCode ? 0 : -1), gatherFromParent, parentLevels,
                cssOfOpeWhereInOneTr, keyOfOpeWhereInOneTr, indexOfOpeWhereInOneTr, gatherAccordingIndex, groupIndex);
            if (string.IsNullOrEmpty(urls))
            {
                return null;
            }
            List<string> files = new List<string>();
            foreach (string url in urls.Split('|'))
            {
                // Each address is resolved against the page address, because DownLoadPicture needs
                // an absolute URL. If resolution fails, the text is passed as it is.
                string absolute = url;
                Uri baseUri;
                Uri target;
                if (Uri.TryCreate(wb.LocationUrl, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, url, out target))
                {
                    absolute = target.ToString();
                }
                string file = GatherUtil.DownLoadPicture(absolute);
                // Failed downloads are dropped, so the result can hold fewer files than addresses,
                // and is null when none succeeded.
                if (!string.IsNullOrEmpty(file))
                {
                    files.Add(file);
                }
            }
            return files.Count == 0 ? null : string.Join("|", files.ToArray());
        }

        /// <summary>
        /// 下拉框中值或文字为 optionValue 的项的属性（innertext 为其文字），没有时返回 null
        /// </summary>
        public static string GetSelectOptionProperty(MyWebBrowser wb, string frameUrl, string css, string optionValue, string propertyName)
        {
            foreach (HtmlNode select in Find(wb, frameUrl, css, null, null, null, 0))
            {
                foreach (HtmlNode option in select.Descendants("option"))
                {
                    // The first option, across all matched selects, whose value attribute or text
                    // equals optionValue wins.
                    if (option.GetAttributeValue("value", null) == optionValue || Text(option) == optionValue)
                    {
                        // innertext, in any case, returns the option's decoded text. Any other
                        // name returns that attribute, or null if it is missing.
                        return string.Equals(propertyName, "innertext", StringComparison.OrdinalIgnoreCase)
                            ? Text(option) : option.GetAttributeValue(propertyName, null);
                    }
                }
            }
            return null;
        }

        private static HtmlNode Up(HtmlNode node, bool gatherFromParent, int parentLevels)
        {
            if (!gatherFromParent)
            {
                return node;
            }
            // At least one level is climbed when gatherFromParent is set, so parentLevels 0 acts
            // as 1, and climbing stops below the document node. From a span in a td with
            // parentLevels 2, it ends at the tr.
            for (int i = 0; i < Math.Max(parentLevels, 1) && node.ParentNode != null && node.ParentNode.NodeType == HtmlNodeType.Element; i++)
            {
                node = node.ParentNode;
            }
            return node;
        }

        private static string Read(HtmlNode node, GatherPosEnum pos, string property)
        {
            switch (pos)
            {
                case GatherPosEnum.HtmlBody:
                    return node.OuterHtml;
                case GatherPosEnum.Content:
                    return string.IsNullOrEmpty(property) ? node.InnerHtml : HtmlEntity.DeEntitize(node.GetAttributeValue(property, string.Empty));
                case GatherPosEnum.Attribute:
                case GatherPosEnum.Property:
                case GatherPosEnum.CssSelector:
                    // For a select, value means the value (or text) of the first option carrying a
                    // selected attribute. With none marked, null is returned.
                    if (string.Equals(property, "value", StringComparison.OrdinalIgnoreCase) && node.Name == "select")
                    {
                        foreach (HtmlNode option in node.Descendants("option"))
                        {
                            if (option.Attributes["selected"] != null)
                            {
                                return option.GetAttributeValue("value", Text(option));
                            }
                        }
                        return null;
                    }
                    if (string.Equals(property, "innertext", StringComparison.OrdinalIgnoreCase))
                    {
                        return Text(node);
                    }
                    // A missing attribute reads as empty, and an empty property name reads value.
                    return HtmlEntity.DeEntitize(node.GetAttributeValue(string.IsNullOrEmpty(property) ? "value" : property, string.Empty));
                case GatherPosEnum.Href:
                    // Href values are returned raw, without entity decoding, so '&amp;' in a link
                    // stays encoded.
                    return node.GetAttributeValue(string.IsNullOrEmpty(property) ? "href" : property, string.Empty);
                default:
                    // Text, Begin and any other position read the element's decoded text.
                    return Text(node);
            }
        }

        private static string Cut(string value, string prefix, string suffix)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            if (!string.IsNullOrEmpty(prefix))
            {
                // Both markers are searched from the start with ordinal comparison, first
                // occurrence only, and the suffix is searched after the prefix cut. For example,
                // 'Price: 12 USD' with prefix 'Price:' and suffix 'USD' gives '12' after trimming.
                int start = value.IndexOf(prefix, StringComparison.Ordinal);
                // A marker that is not found leaves the value untouched rather than emptying it.
                if (start >= 0)
                {
                    value = value.Substring(start + prefix.Length);
                }
            }
            if (!string.IsNullOrEmpty(suffix))
            {
                int end = value.IndexOf(suffix, StringComparison.Ordinal);
                if (end >= 0)
                {
                    value = value.Substring(0, end);
                }
            }
            return value.Trim();
        }

        #endregion

        #region 脚本

        /// <summary>
        /// 调用页面脚本中的函数（可由任意线程调用）。页面脚本不执行，返回 null
        /// </summary>
        public static object InvokeScriptSafe(MyWebBrowser wb, string frameUrl, string scriptName, params object[] args)
        {
            MyHtmlDocument doc = wb == null ? null : wb.GetMyDocumentByUrlSafe(frameUrl);
            // Without a browser or a matching document, the result is null.
            return doc == null ? null : doc.InvokeScript(scriptName, args);
        }

        /// <summary>
        /// 在页面中执行一段脚本（可由任意线程调用）。页面脚本不执行，返回 null
        /// </summary>
        public static object ExecScriptSafe(MyWebBrowser wb, string frameUrl, string script)
        {
            return null;
        }

        #endregion
    }
}
