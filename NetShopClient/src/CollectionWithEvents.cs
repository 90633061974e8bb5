using System.Collections;

namespace NetShop.Client
{
    /// <summary>
    /// FATabStripItemCollection 的基类：带插入、删除、清空前后钩子（OnInsertComplete、OnRemove、
    /// OnRemoveComplete、OnClear）的集合，即 CollectionBase。
    /// </summary>
    public abstract class CollectionWithEvents : CollectionBase
    {
    }
}
