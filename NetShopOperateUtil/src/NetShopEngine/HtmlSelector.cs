/*
 * Evaluates the small CSS-like selectors stored in flow definitions against an HtmlAgilityPack
 * node tree. Select splits the selector into comma groups. SelectGroup breaks each group into
 * steps joined by descendant or child relations and walks them from the root. Matches checks one
 * step's conditions against one element using PartRegex. Results from all groups are merged
 * without duplicates and returned in document order.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace NetShopEngine
{
    /// <summary>
    /// 流程中配置的元素选择器：逗号分隔的若干组；组内以空格（子孙）或 &gt;（子）连接；每段为标签名、#编号、
    /// .样式及 [属性]、[属性='值']、[属性^='值']、[属性$='值']、[属性*='值']、[属性!='值']（属性名 className 即 class）
    /// </summary>
    internal static class HtmlSelector
    {
        /// <summary>
        /// Each match is one condition: a tag name (only at the very start of the step), #id,
        /// .class, or a bracketed attribute with an optional operator and a single-quoted,
        /// double-quoted or bare value. Text that none of the alternatives matches, such as
        /// ':hover' in 'a:hover', adds no condition.
        /// </summary>
        private static readonly Regex PartRegex = new Regex(
            @"(?<tag>^[A-Za-z*][\w-]*)|#(?<id>[\w:.-]+)|\.(?<cls>[\w-]+)|\[\s*(?<attr>[\w:-]+)\s*(?:(?<op>[\^$*!]?=)\s*(?:'(?<v1>[^']*)'|""(?<v2>[^""]*)""|(?<v3>[^\]]*)))?\s*\]",
            RegexOptions.Compiled);

        /// <summary>
        /// 文档（或元素）中符合选择器的元素，按文档顺序
        /// </summary>
        internal static IList<HtmlNode> Select(HtmlNode root, string selector)
        {
            List<HtmlNode> result = new List<HtmlNode>();
            // A missing root or an empty selector yields an empty list, never null.
            if (root == null || string.IsNullOrEmpty(selector))
            {
                return result;
            }
            foreach (string group in selector.Split(','))
            {
                IEnumerable<HtmlNode> found = SelectGroup(root, group.Trim());
                foreach (HtmlNode node in found)
                {
                    // A node found by more than one group is kept once. List.Contains makes this
                    // quadratic in the number of results.
                    if (!result.Contains(node))
                    {
                        result.Add(node);
                    }
                }
            }
            // StreamPosition is the node's offset in the parsed source, so sorting by it restores
            // document order regardless of which group found a node first.
            result.Sort(delegate(HtmlNode a, HtmlNode b) { return a.StreamPosition.CompareTo(b.StreamPosition); });
            return result;
        }

        private static IEnumerable<HtmlNode> SelectGroup(HtmlNode root, string group)
        {
            if (group.Length == 0)
            {
                return new HtmlNode[0];
            }
            // Splits on '>' and whitespace outside brackets and quotes.
            List<string> parts = new List<string>();
            List<bool> childOf = new List<bool>();
            string cur = string.Empty;
            bool nextIsChild = false;
            int depth = 0;
            char quote = '\0';
            foreach (char c in group)
            {
                // Inside quotes every character, including spaces, brackets and '>', belongs to
                // the current step until the matching quote closes it.
                if (quote != '\0')
                {
                    cur += c;
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                    continue;
                }
                if (c == '\'' || c == '"')
                {
                    quote = c;
                    cur += c;
                }
                else if (c == '[')
                {
                    depth++;
                    cur += c;
                }
                else if (c == ']')
                {
                    depth--;
                    cur += c;
                }
                else if (depth == 0 && (char.IsWhiteSpace(c) || c == '>'))
                {
                    if (cur.Length > 0)
                    {
                        parts.Add(cur);
                        childOf.Add(nextIsChild);
                        cur = string.Empty;
                        nextIsChild = false;
                    }
                    if (c == '>')
                    {
                        // '>' marks the next step as a direct child of the previous one, e.g.
                        // 'div.list > a[href]' gives the steps 'div.list' (descendant) and
                        // 'a[href]' (child).
                        nextIsChild = true;
                    }
                }
                else
                {
                    cur += c;
                }
            }
            if (cur.Length > 0)
            {
                parts.Add(cur);
                childOf.Add(nextIsChild);
            }
            List<HtmlNode> current = new List<HtmlNode>();
            // Matching starts from the root itself. Descendants and ChildNodes exclude it, so the
            // root element never matches the first step.
            current.Add(root);
            for (int i = 0; i < parts.Count; i++)
            {
                List<HtmlNode> next = new List<HtmlNode>();
                foreach (HtmlNode scope in current)
                {
                    // A leading '>' makes the first step search only the root's direct children.
                    IEnumerable<HtmlNode> candidates = childOf[i] ? scope.ChildNodes : scope.Descendants();
                    foreach (HtmlNode node in candidates)
                    {
                        if (node.NodeType == HtmlNodeType.Element && Matches(node, parts[i]) && !next.Contains(node))
                        {
                            next.Add(node);
                        }
                    }
                }
                // Each step's matches become the scopes for the next step, so an empty list makes
                // every later step empty too.
                current = next;
            }
            return current;
        }

        private static bool Matches(HtmlNode node, string part)
        {
            // All conditions of the step must hold. A step with no recognised condition matches
            // every element.
            foreach (Match m in PartRegex.Matches(part))
            {
                if (m.Groups["tag"].Success)
                {
                    string tag = m.Groups["tag"].Value;
                    if (tag != "*" && !string.Equals(tag, node.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        return false;
                    }
                }
                else if (m.Groups["id"].Success)
                {
                    // The id comparison is exact and case-sensitive, while the tag comparison
                    // above ignores case.
                    if (node.GetAttributeValue("id", null) != m.Groups["id"].Value)
                    {
                        return false;
                    }
                }
                else if (m.Groups["cls"].Success)
                {
                    // The class attribute is split on single spaces and compared token by token,
                    // so '.item' matches class='list item' but not class='items'.
                    if (Array.IndexOf(node.GetAttributeValue("class", string.Empty).Split(' '), m.Groups["cls"].Value) < 0)
                    {
                        return false;
                    }
                }
                else if (m.Groups["attr"].Success)
                {
                    string name = m.Groups["attr"].Value;
                    // className is accepted as another spelling of class in attribute conditions.
                    if (string.Equals(name, "className", StringComparison.OrdinalIgnoreCase))
                    {
                        name = "class";
                    }
                    string actual = node.GetAttributeValue(name, null);
                    if (!m.Groups["op"].Success)
                    {
                        if (actual == null)
                        {
                            return false;
                        }
                        continue;
                    }
                    // Bare values are trimmed, while quoted values keep their inner spaces.
                    string expected = m.Groups["v1"].Success ? m.Groups["v1"].Value : m.Groups["v2"].Success ? m.Groups["v2"].Value : m.Groups["v3"].Value.Trim();
                    string value = actual ?? string.Empty;
                    bool ok;
                    switch (m.Groups["op"].Value)
                    {
                        case "^=":
                            ok = actual != null && value.StartsWith(expected);
                            break;
                        case "$=":
                            ok = actual != null && value.EndsWith(expected);
                            break;
                        case "*=":
                            ok = actual != null && value.Contains(expected);
                            break;
                        case "!=":
                            // != is also true when the attribute is missing, as long as the
                            // expected value is not empty. The other operators require the
                            // attribute.
                            ok = value != expected;
                            break;
                        default:
                            ok = actual != null && value == expected;
                            break;
                    }
                    if (!ok)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
