/*
 * TransData in the consumer-electronics converter ignores all of its inputs and always returns
 * null.
 */
using System.Collections.Generic;
using DataUtil;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 消费电子类目转换器的转换部分。不生成类目数据：产品只带通用字段提交（与没有转换器的类目相同）。
    /// </summary>
    public partial class CETrans
    {
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            // Null is the base contract's signal that there is nothing category-specific to
            // submit.
            return null;
        }
    }
}
