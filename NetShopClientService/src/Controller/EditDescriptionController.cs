/*
 * Applies batch description edits in memory to a caller-supplied list of product records. Every
 * method loops over all records and reads or writes the "TmpDescription" field, so the edits build
 * on each other in the order they are called. The "content" field is never changed, which lets
 * ResetDesc copy it back to undo everything. FindAndReplace only reports match counts in
 * "MatchInfo"; the Exe* methods rewrite TmpDescription. Matching goes through a
 * DescriptionComparator built from the four ignore flags, and its Match returns the list of
 * matched strings.
 */
using System;
using System.Collections.Generic;

using DataUtil;
using NetShop.Client.Service;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 批量修改商品描述Controller。每个商品的批量修改信息中：content 为原描述，contentFormat 为浏览器格式化后的原描述，
    /// TmpDescription 为修改后的新描述，MatchInfo 为查找结果说明
    /// </summary>
    public class EditDescriptionController : BaseController
    {
        /// <summary>
        /// The caller's list is used as is, and its records are changed in place.
        /// </summary>
        private IList<EntityCustom> lstBatchEditInfo;

        public EditDescriptionController(IList<EntityCustom> lstBatchEditInfo)
        {
            // A null list becomes an empty one, so every method then does nothing instead of
            // throwing.
            this.lstBatchEditInfo = lstBatchEditInfo ?? new List<EntityCustom>();
        }

        /// <summary>
        /// 新描述恢复为原描述
        /// </summary>
        public void ResetDesc()
        {
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                info["TmpDescription"] = info.GetString("content");
            }
        }

        /// <summary>
        /// 在原描述中查找片段（原样或格式化后），结果写入 MatchInfo
        /// </summary>
        public void FindAndReplace(bool ignoreCase, bool ignoreDBC, bool ignoreBlank, bool ignoreLineBreak, string fragment, string fragmentFormat)
        {
            DescriptionComparator comparator = new DescriptionComparator(ignoreCase, ignoreDBC, ignoreBlank, ignoreLineBreak);
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                // The original content is searched first. The formatted copy is tried only when
                // nothing was found there, a formatted fragment was given and the record has a
                // contentFormat field. For example, 0 matches in content and 2 in contentFormat
                // gives "找到2处".
                int count = comparator.Match(info.GetString("content"), fragment).Count;
                if (count == 0 && !string.IsNullOrEmpty(fragmentFormat) && info.GetField("contentFormat") != null)
                {
                    count = comparator.Match(info.GetString("contentFormat"), fragmentFormat).Count;
                }
                info["MatchInfo"] = count > 0 ? "找到" + count + "处" : "未找到";
            }
        }

        /// <summary>
        /// 在新描述中把片段替换为新内容
        /// </summary>
        public void ExeFindReplace(bool ignoreCase, bool ignoreDBC, bool ignoreBlank, bool ignoreLineBreak, string fragment, string replacement)
        {
            DescriptionComparator comparator = new DescriptionComparator(ignoreCase, ignoreDBC, ignoreBlank, ignoreLineBreak);
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                string desc = info.GetString("TmpDescription");
                // Each matched text is replaced wherever it occurs with an ordinal string.Replace,
                // so matches that differ from the fragment only in the ignored ways are still
                // replaced; a null replacement deletes them.
                foreach (string match in comparator.Match(desc, fragment))
                {
                    desc = desc.Replace(match, replacement ?? string.Empty);
                }
                info["TmpDescription"] = desc;
            }
        }

        /// <summary>
        /// 截取：isHead 时去掉片段及其之前的内容，否则去掉片段及其之后的内容
        /// </summary>
        public void ExeCutHeadFood(bool ignoreCase, bool ignoreDBC, bool ignoreBlank, bool ignoreLineBreak, string fragment, bool isHead)
        {
            DescriptionComparator comparator = new DescriptionComparator(ignoreCase, ignoreDBC, ignoreBlank, ignoreLineBreak);
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                string desc = info.GetString("TmpDescription");
                List<string> matches = comparator.Match(desc, fragment);
                if (matches.Count == 0)
                {
                    // Records with no match keep their current new description.
                    continue;
                }
                if (isHead)
                {
                    // The first match's actual text is located ordinally and everything up to its
                    // end is dropped. For example, "abcXYdef" with match "XY" at index 3 becomes
                    // Substring(5) = "def".
                    int index = desc.IndexOf(matches[0], StringComparison.Ordinal);
                    desc = desc.Substring(index + matches[0].Length);
                }
                else
                {
                    // Only text before the last occurrence of the last match is kept. For example,
                    // "abXYcdXYef" gives LastIndexOf = 6, so the result is "abXYcd".
                    string last = matches[matches.Count - 1];
                    desc = desc.Substring(0, desc.LastIndexOf(last, StringComparison.Ordinal));
                }
                info["TmpDescription"] = desc;
            }
        }

        /// <summary>
        /// 在新描述的前后加入内容
        /// </summary>
        public void ExeAddHeadFood(string head, string foot)
        {
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                // A null head or foot concatenates as an empty string.
                info["TmpDescription"] = head + info.GetString("TmpDescription") + foot;
            }
        }

        /// <summary>
        /// 新描述替换为给定内容
        /// </summary>
        public void ExeNewDescription(string description)
        {
            foreach (EntityCustom info in lstBatchEditInfo)
            {
                // Every record receives the same text.
                info["TmpDescription"] = description;
            }
        }
    }
}
