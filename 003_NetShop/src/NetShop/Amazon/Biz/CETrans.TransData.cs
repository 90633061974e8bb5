using System.Collections.Generic;
using DataUtil;

namespace NetShop.Amazon.Biz
{
    /// <summary>
    /// 消费电子类目转换器的转换部分。源码中只有这个类的转换器（CETrans.cs），没有组装类目数据的部分，
    /// 也没有消费电子类目的根请求类，所以不生成类目数据：产品只带通用字段提交（与没有转换器的类目相同）。
    /// </summary>
    public partial class CETrans
    {
        public override object TransData(string keys, int itemId, Dictionary<int, IList<Entity>> dicSpProperty, Entity entSpSellProperty, Dictionary<int, IList<Entity>> dicSpSellProperty, Dictionary<int, Entity> dicAmazonSpItemWarranty, SpItemDTO spItemDTO)
        {
            return null;
        }
    }
}
