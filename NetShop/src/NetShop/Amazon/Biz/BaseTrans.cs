/*
 * Base for category converters that turn a product's properties into a category data object. It
 * also provides a shared helper that parses the pipe-delimited sell-property string into a
 * name-to-value map.
 */
using System;
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 类目转换器的基类：把产品的类目属性、销售属性转换为对应类目的 ProductData 对象（SortTransFactory 按类目取得）
    /// </summary>
    public abstract class BaseTrans
    {
        /// <summary>
        /// 转换数据，没有可提交的内容时返回 null
        /// </summary>
        public abstract object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO);

        /// <summary>
        /// 把销售属性串（"Color:12:Red:Red|Size:13:L:L"，每段 名称:ID:值:别名）转为 名称→值 的字典，
        /// 名称首字母大写以对应请求类的属性名（串中的英文名都是小写），值取每段的最后一项。空串返回 null。
        /// </summary>
        protected virtual Dictionary<string, string> GetSellProertyList(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }
            Dictionary<string, string> dicSell = new Dictionary<string, string>();
            // Empty segments from doubled or trailing pipes are dropped. For example
            // "color:12:Red:Crimson|size:13:L:L" yields Color→Crimson and Size→L.
            foreach (string info in strValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] values = info.Split(':');
                string name = values[0].Trim();
                // Segments without a colon, or with a blank name, are skipped; only the name is
                // trimmed, and the value keeps any spaces.
                if (values.Length < 2 || name.Length == 0)
                {
                    continue;
                }
                // Assigning through the indexer means a repeated name keeps the last segment's
                // value instead of throwing.
                dicSell[char.ToUpper(name[0]) + name.Substring(1)] = values[values.Length - 1];
            }
            return dicSell;
        }
    }
}
