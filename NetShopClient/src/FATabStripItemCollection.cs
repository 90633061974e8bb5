/*
 * Holds the tabs of a tab strip, reports each addition, removal and reorder through
 * CollectionChanged, and picks which tabs to draw when only a limited number fit. Single inserts
 * and removals are reported from the base class's insert and remove hooks. Batch operations
 * (AddRange, Assign, Remove of a list, OnClear) raise lockUpdate through BeginUpdate and gather
 * the affected items in changedItems. When the batch ends, one combined event is fired, and for
 * removals the items are disposed after that event. The draw-selection methods take locked items
 * first and then fill the remaining slots with the others, keeping the selected tab in view where
 * possible. Each item's Changed event is turned into a Refresh notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;
using System.Collections;
using System.Runtime.CompilerServices;

namespace NetShop.Client
{
    /// <summary>
    /// FATabStripItem集合
    /// </summary>
    public class FATabStripItemCollection : CollectionWithEvents
    {
        /// <summary>
        /// 更改的集合
        /// </summary>
        private IList<FATabStripItem> changedItems;

        /// <summary>
        /// 集合改变事件
        /// </summary>
        private FATabStripItemCollectionChangeEventHandler collectionChanged;

        /// <summary>
        /// 集合改变事件
        /// </summary>
        [Browsable(false)]
        public event FATabStripItemCollectionChangeEventHandler CollectionChanged
        {
            // The Synchronized attribute makes add and remove lock the instance, so two threads
            // subscribing at once cannot overwrite each other's recombined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                collectionChanged = (FATabStripItemCollectionChangeEventHandler)Delegate.Combine(collectionChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                collectionChanged = (FATabStripItemCollectionChangeEventHandler)Delegate.Remove(collectionChanged, value);
            }
        }

        /// <summary>
        /// 标记多次更改
        /// </summary>
        private int lockUpdate;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FATabStripItemCollection()
            : base()
        {
            // changedItems gathers the items touched by a batch so that one event can report all
            // of them; it is emptied when the outermost batch begins and again after each batch
            // event.
            this.changedItems = new List<FATabStripItem>();
            // lockUpdate counts nested batches; while it is above zero, the per-item insert and
            // remove hooks neither raise events nor dispose items.
            this.lockUpdate = 0;
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public FATabStripItem this[int index]
        {
            get
            {
                // An index outside 0..Count-1, including a negative one, yields null instead of
                // failing, so callers such as GetVisibleItemBeforeIndex test for null.
                if (index < 0 || this.List.Count - 1 < index)
                {
                    return null;
                }

                return (FATabStripItem)this.List[index];
            }

            set
            {
                // The setter has no range check and writes straight to the base List; ExchangePos
                // and MoveTo reorder items through it.
                this.List[index] = value;
            }
        }

        /// <summary>
        /// 已加载的数量
        /// </summary>               
        [Browsable(false)]
        public virtual int DrawnCount
        {
            get
            {
                int cc = this.Count;
                if (cc == 0)
                {
                    return 0;
                }

                int rn = 0;
                // Counts items whose IsDrawn flag is set, whether or not they are visible.
                for (int i = 0; i < cc; i++)
                {
                    if (this[i].IsDrawn)
                    {
                        rn++;
                    }
                }

                return rn;
            }
        }

        /// <summary>
        /// 【PROPERTY】最后一可视项
        /// </summary>
        public virtual FATabStripItem LastVisible
        {
            get
            {
                // Scanning from the end makes the first visible match the last visible item; the
                // result is null when nothing is visible or the collection is empty.
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    if (this[i].Visible)
                    {
                        return this[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 【PROPERTY】第一个可视项
        /// </summary>
        public virtual FATabStripItem FirstVisible
        {
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Visible)
                    {
                        return this[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 可视的数量
        /// </summary>               
        [Browsable(false)]
        public virtual int VisibleCount
        {
            get
            {
                int cc = this.Count;
                if (cc == 0)
                {
                    return 0;
                }

                int rn = 0;
                for (int i = 0; i < cc; i++)
                {
                    if (this[i].Visible)
                    {
                        rn++;
                    }
                }

                return rn;
            }
        }

        /// <summary>
        /// 带锁的项数
        /// </summary>               
        [Browsable(false)]
        public virtual int LockCount
        {
            get
            {
                int cc = this.Count;
                if (cc == 0)
                {
                    return 0;
                }

                int rn = 0;
                for (int i = 0; i < cc; i++)
                {
                    // Only visible locked items count, so LockCount plus NotLockCount always
                    // equals VisibleCount.
                    if (this[i].IsLock && this[i].Visible)
                    {
                        rn++;
                    }
                }

                return rn;
            }
        }

        /// <summary>
        /// 无锁的项数
        /// </summary>               
        [Browsable(false)]
        public virtual int NotLockCount
        {
            get
            {
                int cc = this.Count;
                if (cc == 0)
                {
                    return 0;
                }

                int rn = 0;
                for (int i = 0; i < cc; i++)
                {
                    if (!this[i].IsLock && this[i].Visible)
                    {
                        rn++;
                    }
                }

                return rn;
            }
        }

        /// <summary>
        /// 获取需要显示的集合
        /// </summary>
        /// <param name="maxDrawCount"></param>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        public virtual IList<FATabStripItem> GetItemsNeedDraw(int maxDrawCount, FATabStripItem selectedItem, bool designMode)
        {
            // Works only on items whose IsDrawn is false: locked ones go in first, then the rest
            // fill the remaining slots around the selected item.
            IList<FATabStripItem>  rl = new List<FATabStripItem>();
            this.FillLockItemsNeedDraw(rl, selectedItem,maxDrawCount, designMode);
            // When the locked items already fill every slot, the others are skipped; a
            // maxDrawCount of zero or less gives an empty list, because 0 >= maxDrawCount at once.
            if (rl.Count >= maxDrawCount)
            {
                return rl;
            }
            this.FillOtherItemsNeedDraw(rl, selectedItem,maxDrawCount,designMode);
            return rl;
        }

        /// <summary>
        /// 获取所有需要显示的带锁集合
        /// </summary>
        /// <returns></returns>
        private IList<FATabStripItem> GetLockItemsWhichNeedDraw(bool designMode)
        {
            IList<FATabStripItem> lock1 = new List<FATabStripItem>();
            FATabStripItem itm = null;

            for (int i = 0; i < this.Count; i++)
            {
                itm = this[i];

                // Outside design mode, hidden locked items are left out; in design mode they are
                // included.
                if (itm.IsLock && !itm.IsDrawn)
                {
                    if (designMode)
                    {
                        lock1.Add(this[i]);
                    }
                    else
                    {
                        if (itm.Visible)
                        {
                            lock1.Add(this[i]);
                        }
                    }
                }
            }

            return lock1;
        }

        /// <summary>
        /// 获取所有需要显示的集合
        /// </summary>
        /// <returns></returns>
        private IList<FATabStripItem> GetOtherItemsWhichNeedDraw(IList<FATabStripItem> itemsWhichNeedDraw,bool designMode)
        {
            IList<FATabStripItem> rl = new List<FATabStripItem>();
            FATabStripItem itm = null;

            for (int i = 0; i < this.Count; i++)
            {
                itm = this[i];

                // Items already chosen (passed in as itemsWhichNeedDraw) are excluded, so a tab is
                // never picked twice.
                if (!itm.IsDrawn && !itemsWhichNeedDraw.Contains(itm))
                {
                    if (designMode)
                    {
                        rl.Add(this[i]);
                    }
                    else
                    {
                        if (itm.Visible)
                        {
                            rl.Add(this[i]);
                        }
                    }
                }
            }

            return rl;
        }

        /// <summary>
        /// 所有需要显示的锁定页加入到需要显示的项目缓存集合
        /// </summary>
        /// <param name="cacheList"></param>
        /// <param name="maxDrawCount"></param>
        /// <param name="selectedItem"></param>
        private void FillLockItemsNeedDraw(IList<FATabStripItem> cacheList, FATabStripItem selectedItem, int maxDrawCount, bool designMode)
        {
            // The list passed from GetItemsNeedDraw is empty, so drawCount starts at 0 and stays
            // equal to i; the break therefore stops the loop after maxDrawCount items.
            int drawCount = cacheList.Count;
            IList<FATabStripItem> lst = this.GetLockItemsWhichNeedDraw(designMode);
            for (int i = 0; i < lst.Count; i++)
            {
                if (drawCount >= maxDrawCount)
                {
                    break;
                }
                if (i < maxDrawCount - 1)
                {
                    cacheList.Add(lst[i]);
                }
                else if(i == maxDrawCount - 1)
                {
                    // The last slot goes to selectedItem when it has not been placed yet, so it
                    // stays visible. For example, with maxDrawCount 3, undrawn locked L1..L4 and
                    // selected S outside them, the result is L1, L2, S, even if S is not locked.
                    if (selectedItem == null)
                    {
                        cacheList.Add(lst[i]);
                    }
                    else
                    {
                        if (cacheList.Contains(selectedItem))
                        {
                            cacheList.Add(lst[i]);
                        }
                        else
                        {
                            cacheList.Add(selectedItem);
                        }
                    }
                }
                drawCount += 1;
            }
        }

        /// <summary>
        /// 所有需要显示的其它页加入到需要显示的项目缓存集合
        /// </summary>
        /// <param name="cacheList"></param>
        /// <param name="maxDrawCount"></param>
        /// <param name="selectedItem"></param>
        private void FillOtherItemsNeedDraw(IList<FATabStripItem> cacheList, FATabStripItem selectedItem, int maxDrawCount,bool designMode)
        {
            int drawCount = cacheList.Count;
            // Nothing is added when the locked items have already filled the limit.
            if (drawCount >= maxDrawCount)
            {
                return;
            }

            FATabStripItem itm = null;
            IList<FATabStripItem> oiwd = this.GetOtherItemsWhichNeedDraw(cacheList,designMode);
            int selectedIndex = -1;
            // selectedIndex stays -1 when there is no selection, when it was already placed among
            // the locked items, or when it is not a candidate (already drawn, or hidden outside
            // design mode).
            if (selectedItem != null && !cacheList.Contains(selectedItem))
            {
                selectedIndex = oiwd.IndexOf(selectedItem);
            }

            int count = oiwd.Count;
            // Without a selection to keep in view, or when every candidate fits, items are taken
            // in collection order until the limit is reached.
            if (selectedIndex < 0 || drawCount + count <= maxDrawCount)
            {
                for (int i = 0; i < oiwd.Count; i++)
                {
                    itm = oiwd[i];

                    // Skips anything already in the result, so an item never appears twice.
                    if (cacheList.Contains(itm))
                    {
                        continue;
                    }

                    if (drawCount >= maxDrawCount)
                    {
                        return;
                    }

                    cacheList.Add(itm);
                    drawCount += 1;
                }

                return;
            }
            else
            {
                // One slot is held back for the selected item; left is what remains for its
                // neighbours.
                int left = maxDrawCount - drawCount - 1; //预留当前页的固定位置
                if (left <= 0)
                {
                    // With no room for neighbours, only the selected item is added.
                    cacheList.Add(selectedItem);
                    return;
                }

                int count1 = 0;
                int count2 = 0;

                //填充右边
                if (oiwd.Count - selectedIndex - 1 <= left)
                {
                    // The right side takes its share of the budget first: count2 = min(number of
                    // candidates after the selected one, left).
                    count2 = oiwd.Count - selectedIndex - 1;
                }
                else
                {
                    count2 = left;
                }
                left = left - count2;

                //填充左边
                if (left <= 0)
                {
                    count1 = 0;
                }
                else
                {
                    if (selectedIndex <= left)
                    {
                        // The left side gets whatever budget remains, limited by how many
                        // candidates lie before the selected item.
                        count1 = selectedIndex;
                    }
                    else
                    {
                        count1 = left;
                    }
                }


                //优先填充左边连续数据(count1>0 && count2>=0)
                if (count1 > 0)
                {
                    // Example: maxDrawCount 5, one locked item already listed, eight candidates,
                    // selected at 6. Then left is 3, count2 is 1, left becomes 2 and count1 is 2,
                    // so oiwd[4], oiwd[5], the selected item and oiwd[7] are appended, giving five
                    // in total.
                    int startIndex = selectedIndex - count1;
                    for (int i = startIndex; i < selectedIndex; i++)
                    {
                        itm = oiwd[i];
                        cacheList.Add(itm);
                    }
                }

                //再加入当前页
                cacheList.Add(selectedItem);

                //最后填充右边
                if (count2 > 0)
                {
                    // endIndex is inclusive, so exactly count2 items after the selected one are
                    // added.
                    int endIndex = selectedIndex + count2;
                    for (int i = selectedIndex + 1; i <= endIndex; i++)
                    {
                        itm = oiwd[i];
                        cacheList.Add(itm);
                    }
                }
            }
        }

        /// <summary>
        /// 获取需要显示的集合
        /// </summary>
        /// <returns></returns>
        public virtual IList<FATabStripItem> GetItemsIsDraw(bool designMode)
        {
            // A maxDrawCount of zero means no limit: every drawn item is returned.
            return this.GetItemsIsDraw(0, designMode);
        }

        /// <summary>
        /// 获取需要显示的集合
        /// </summary>
        /// <param name="maxDrawCount"></param>
        /// <returns></returns>
        public virtual IList<FATabStripItem> GetItemsIsDraw(int maxDrawCount,bool designMode)
        {
            IList<FATabStripItem> rl = new List<FATabStripItem>();
            this.FillLockItemsIsDraw(rl, maxDrawCount, designMode);
            // The limit applies only when it is positive; zero or a negative value lets every
            // drawn item through.
            if (maxDrawCount > 0 && rl.Count >= maxDrawCount)
            {
                return rl;
            }
            this.FillOtherItemsIsDraw(rl, maxDrawCount, designMode);
            return rl;
        }

        /// <summary>
        /// 获取所有需要显示的集合
        /// </summary>
        /// <returns></returns>
        private IList<FATabStripItem> GetOtherItemsWhichIsDraw(IList<FATabStripItem> itemsWhichIsDraw,bool designMode)
        {
            IList<FATabStripItem> rl = new List<FATabStripItem>();
            FATabStripItem itm = null;

            for (int i = 0; i < this.Count; i++)
            {
                itm = this[i];

                // When called from GetItemsIsDraw, every locked drawn item is already in the list,
                // so this returns the drawn items without a lock, in collection order.
                if (itm.IsDrawn && !itemsWhichIsDraw.Contains(itm))
                {
                    if (designMode)
                    {
                        rl.Add(this[i]);
                    }
                    else
                    {
                        if (itm.Visible)
                        {
                            rl.Add(this[i]);
                        }
                    }
                }
            }
            return rl;
        }

        /// <summary>
        /// 获取所有需要显示的带锁集合
        /// </summary>
        /// <returns></returns>
        private IList<FATabStripItem> GetLockItemsWhichIsDraw(bool designMode)
        {
            IList<FATabStripItem> lock1 = new List<FATabStripItem>();
            FATabStripItem itm = null;

            for (int i = 0; i < this.Count; i++)
            {
                itm = this[i];

                if (itm.IsLock && itm.IsDrawn)
                {
                    if (designMode)
                    {
                        lock1.Add(this[i]);
                    }
                    else
                    {
                        if (itm.Visible)
                        {
                            lock1.Add(this[i]);
                        }
                    }
                }
            }
            return lock1;
        }

        /// <summary>
        /// 所有需要显示的锁定页加入到需要显示的项目缓存集合
        /// </summary>
        /// <param name="cacheList"></param>
        /// <param name="maxDrawCount"></param>
        private void FillLockItemsIsDraw(IList<FATabStripItem> cacheList, int maxDrawCount, bool designMode)
        {
            IList<FATabStripItem> lst = this.GetLockItemsWhichIsDraw(designMode);
            for (int i = 0; i < lst.Count; i++)
            {
                // i equals the number already added, because the list starts empty; the limit is
                // ignored when it is not positive.
                if (maxDrawCount > 0 && i >= maxDrawCount)
                {
                    break;
                }
                cacheList.Add(lst[i]);
            }
        }

        /// <summary>
        /// 所有需要显示的其它页加入到需要显示的项目缓存集合
        /// </summary>
        /// <param name="cacheList"></param>
        /// <param name="maxDrawCount"></param>
        private void FillOtherItemsIsDraw(IList<FATabStripItem> cacheList, int maxDrawCount, bool designMode)
        {
            int drawCount = cacheList.Count;
            // An early return happens only for a positive limit that the locked items already
            // filled.
            if (drawCount >= maxDrawCount && maxDrawCount > 0)
            {
                return;
            }

            FATabStripItem itm = null;
            IList<FATabStripItem> oiwd = this.GetOtherItemsWhichIsDraw(cacheList, designMode);
            int count = oiwd.Count;
            for (int i = 0; i < oiwd.Count; i++)
            {
                itm = oiwd[i];
                if (cacheList.Contains(itm))
                {
                    continue;
                }

                if (maxDrawCount > 0 && drawCount >= maxDrawCount)
                {
                    break;
                }

                cacheList.Add(itm);
                drawCount += 1;
            }
        }

        /// <summary>
        /// 获取一个索引之前的可视项
        /// </summary>
        /// <param name="index">起始索引</param>
        /// <returns>如果没有可视项，返回Null</returns>
        public virtual FATabStripItem GetVisibleItemBeforeIndex(int index)
        {
            // With no visible tab there is nothing to return, whatever the index.
            int vc = this.VisibleCount;
            if (vc <= 0)
            {
                return null;
            }

            // Index 0 or 1 returns the first visible tab, and an index at or beyond the number of
            // tabs returns the last visible one. Otherwise the nearest visible tab below index is
            // returned, or null if there is none.
            if (index <= 1)
            {
                return this.FirstVisible;
            }

            if (index >= this.Count)
            {
                index = this.Count;
            }

            if (index >= this.Count)
            {
                return this.LastVisible;
            }

            // Walks downward from index-1 to find the nearest visible item before the given
            // position.
            for (int i = index - 1; i >= 0; i--)
            {
                if (this[i] != null && this[i].Visible)
                {
                    return this[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 事件头，集合改变
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnCollectionChanged(FATabStripItemCollectionChangeEventArgs e)
        {
            // Handlers run synchronously on the calling thread, in subscription order.
            if (this.collectionChanged != null)
            {
                this.collectionChanged(this, e);
            }
        }

        /// <summary>
        /// 开始更新
        /// </summary>
        private void BeginUpdate()
        {
            // Only the outermost batch clears changedItems, so a nested batch keeps the items the
            // outer one has already recorded.
            if (this.lockUpdate == 0)
            {
                this.changedItems.Clear();
            }

            this.lockUpdate++;
        }

        /// <summary>
        /// 结束更新
        /// </summary>
        private void EndUpdate()
        {
            // EndUpdate raises no event; each batch method follows it with AfterBatchAddItems or
            // AfterBatchRemoveItems, or fires its own notification.
            this.lockUpdate--;
        }

        /// <summary>
        /// AddRange
        /// </summary>
        /// <param name="items"></param>
        public virtual void AddRange(FATabStripItem[] items)
        {
            this.BeginUpdate();
            try
            {
                foreach (FATabStripItem item in items)
                {
                    this.changedItems.Add(item);
                    // Items go through List.Add without Add's duplicate check; the insert hook
                    // still subscribes to Changed but stays silent because lockUpdate is above
                    // zero.
                    this.List.Add(item);
                }
            }
            finally
            {
                this.EndUpdate();
                // Runs in finally, so listeners still hear about the items added before an
                // exception, and changedItems is cleared for the next batch.
                this.AfterBatchAddItems();
            }
        }

        /// <summary>
        /// 获取某类型的选项卡集合
        /// </summary>
        /// <param name="itemType"></param>
        /// <returns></returns>
        public virtual IList<FATabStripItem> GetItemsByItemType(FATabStripItemTypeEnum itemType)
        {
            IList<FATabStripItem> rl = new List<FATabStripItem>();
            FATabStripItem itm = null;
            for(int i=0;i<this.Count;i++)
            {
                itm = this[i];
                if (itm.ItemType == itemType)
                {
                    rl.Add(this[i]);
                }
            }

            return rl;
        }

        /// <summary>
        /// 对象赋值
        /// </summary>
        /// <param name="collection"></param>
        public virtual void Assign(FATabStripItemCollection collection)
        {
            this.BeginUpdate();
            try
            {
                this.Clear();
                for (int i = 0; i < collection.Count; i++)
                {
                    FATabStripItem source = collection[i];
                    // Each source item is copied into a new FATabStripItem through Assign, so the
                    // source collection keeps its own instances.
                    FATabStripItem target = new FATabStripItem();
                    target.Assign(source);

                    this.changedItems.Add(target);
                    // Add skips an instance that is already present and returns its existing
                    // index.
                    this.Add(target);
                }
            }
            finally
            {
                this.EndUpdate();
                this.AfterBatchAddItems();
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="item"></param>
        public virtual int Add(FATabStripItem item)
        {
            // When the item is already present its current index is returned and nothing is added,
            // so Add never creates a duplicate.
            int rv = this.IndexOf(item);
            if (rv == -1)
            {
                rv = this.List.Add(item);
            }
            return rv;
        }

        /// <summary>
        /// 移除一个页签
        /// </summary>
        /// <param name="item"></param>
        public virtual void Remove(FATabStripItem item)
        {
            if (this.List.Contains(item))
            {
                // Removing an item that is not in the collection is silently ignored.
                this.List.Remove(item);
            }
        }       

        /// <summary>
        /// 移除所有 
        /// </summary>
        public virtual void RemoveAll()
        {
            // OnClear removes items one at a time, so each is unsubscribed, reported in a single
            // Remove event and then disposed.
            this.OnClear();
        }
        /// <summary>
        /// 移除所有系统功能页签
        /// </summary>
        public virtual void RemoveAllSysFunFunction()
        {
            // Matches are collected first and removed afterwards, because removing while indexing
            // would shift positions and skip items.
            IList<FATabStripItem> lst = new List<FATabStripItem>();
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ItemType == FATabStripItemTypeEnum.SysFunction)
                {
                    lst.Add(this[i]);
                }
            }
            this.Remove(lst);
        }

        /// <summary>
        /// 移除所有网页页签
        /// </summary>
        public virtual void RemoveAllWebPage()
        {
            IList<FATabStripItem> lst = new List<FATabStripItem>();
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].ItemType == FATabStripItemTypeEnum.WebPage)
                {
                    lst.Add(this[i]);
                }
            }
            this.Remove(lst);
        }   

        /// <summary>
        /// 移除所有未加锁页签
        /// </summary>
        public virtual void RemoveAllNotLockPage()
        {
            IList<FATabStripItem> lst = new List<FATabStripItem>();
            for (int i = 0; i < this.Count; i++)
            {
                // Hidden unlocked tabs are kept; only visible unlocked ones are removed.
                if (!this[i].IsLock && this[i].Visible)
                {
                    lst.Add(this[i]);
                }
            }
            this.Remove(lst);
        }

        /// <summary>
        /// 移除除指定项外的所有其它项
        /// </summary>
        /// <param name="item"></param>
        public virtual void RemoveOthers(FATabStripItem item)
        {
            IList<FATabStripItem> lst = new List<FATabStripItem>();
            for (int i = 0; i < this.Count; i++)
            {
                // Every item that compares unequal to item is removed; passing null removes every
                // item.
                if (item != this[i])
                {
                    lst.Add(this[i]);
                }
            }
            this.Remove(lst);
        }

        /// <summary>
        /// 移除一组页签
        /// </summary>
        /// <param name="items"></param>
        public virtual void Remove(IList<FATabStripItem> items)
        {
            this.BeginUpdate();
            try
            {
                // Callers pass items taken from this collection: every entry is recorded in
                // changedItems, and after the loop it is reported and disposed.
                for (int i = 0; i < items.Count; i++)
                {
                    this.changedItems.Add(items[i]);
                    this.Remove(items[i]);
                }
            }
            finally
            {
                this.EndUpdate();
                this.AfterBatchRemoveItems();
            }
        }

        /// <summary>
        /// 变化位置
        /// </summary>
        /// <param name="item1"></param>
        /// <param name="item2"></param>
        public virtual void ExchangePos(FATabStripItem item1, FATabStripItem item2)
        {
            if (item1 == null || item2 == null)
            {
                return;
            }

            if (!this.Contains(item1) || !this.Contains(item2))
            {
                return;
            }

            if (item1 == item2)
            {
                return;
            }

            int index1 = this.IndexOf(item1);
            int index2 = this.IndexOf(item2);
            // The item that moves into the earlier slot takes on the lock when the item it
            // replaces was locked. For example, if item1 at 0 is locked and item2 at 3 is not,
            // item2 becomes locked before it moves to 0. The item that moves later keeps its own
            // flag.
            if (index1 < index2)
            {
                if (item1.IsLock && !item2.IsLock)
                {
                    item2.IsLock = true;
                }
            }
            else if (index1 > index2)
            {
                if (!item1.IsLock && item2.IsLock)
                {
                    item1.IsLock = true;
                }
            }

            // The two positions are swapped through the indexer, and one Refresh event is raised
            // that names both items.
            this[index1] = item2;
            this[index2] = item1;
            IList<FATabStripItem> lst = new List<FATabStripItem>();
            lst.Add(item1);
            lst.Add(item2);
            this.FireOnCollectionChangedOfRefresh(lst);
        }

        /// <summary>
        /// 变化位置到指定索引
        /// </summary>
        /// <param name="newIndex"></param>
        /// <param name="item"></param>
        public virtual void MoveTo(int newIndex, FATabStripItem item)
        {
            this.BeginUpdate();
            try
            {
                if (this.Contains(item))
                {
                    if (newIndex < 0)
                    {
                        newIndex = 0;
                    }
                    else if (newIndex >= this.Count)
                    {
                        // newIndex is clamped into 0..Count-1.
                        newIndex = this.Count - 1;
                    }

                    int index = this.IndexOf(item);
                    if (newIndex != index)
                    {
                        if (newIndex > index)
                        {
                            // Moving forward, the item copies the lock flag of the item at the
                            // target position, which can also clear its own lock. For example,
                            // moving A from 0 to 2 in A,B,C,D shifts B and C down and gives
                            // B,C,A,D.
                            item.IsLock = this[newIndex].IsLock;
                            for (int i = index + 1; i <= newIndex; i++)
                            {
                                this[i - 1] = this[i];
                            }

                            this[newIndex] = item;
                        }
                        else
                        {
                            // Moving backward, the item only gains a lock, never loses one.
                            if (this[newIndex].IsLock)
                            {
                                item.IsLock = true;
                            }

                            for (int i = index - 1; i >= newIndex; i--)
                            {
                                this[i + 1] = this[i];
                            }

                            this[newIndex] = item;
                        }
                    }
                }
            }
            finally
            {
                // The Refresh event is raised in finally, even when the item is not in the
                // collection or its position did not change.
                this.EndUpdate();
                IList<FATabStripItem> lst = new List<FATabStripItem>();
                lst.Add(item);
                this.FireOnCollectionChangedOfRefresh(lst);
            }
        }

        /// <summary>
        /// 获取索引
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual int IndexOf(FATabStripItem item)
        {
            return this.List.IndexOf(item);
        }

        /// <summary>
        /// IsContains
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual bool Contains(FATabStripItem item)
        {
            return this.List.Contains(item);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public virtual int Insert(int index, FATabStripItem item)
        {
            // index is clamped into 0..Count-1; on an empty collection this makes it -1, which
            // equals Count-1, so the item is appended at 0.
            if (index < 0)
            {
                index = 0;
            }

            if (index >= this.Count)
            {
                index = this.Count - 1;
            }

            if (this.Contains(item))
            {
                // An item already present is not moved; its current index is returned.
                return this.IndexOf(item);
            }

            // An index at the last position appends after the last item instead of inserting
            // before it. For example, with Count 3, an index of 5 or 2 becomes 2 and the item is
            // appended at 3.
            if (index == this.Count - 1)
            {
                this.List.Add(item);
                return this.List.Count - 1;
            }
            else
            {
                this.List.Insert(index, item);
                return index;
            }
        }

        /// <summary>
        /// 插入完毕
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        protected override void OnInsertComplete(int index, object item)
        {
            FATabStripItem newitm = item as FATabStripItem;

            // This subscription is undone in OnRemove, so only items in the collection turn their
            // Changed events into Refresh notifications.
            newitm.Changed += new EventHandler(this.OnItem_Changed);

            // Inside a batch, the per-item event is suppressed and the batch reports the items all
            // at once.
            if (this.lockUpdate <= 0)
            {
                IList<FATabStripItem> lst = new List<FATabStripItem>();
                lst.Add(newitm);
                this.FireOnCollectionChangedOfAdd(lst);
            }
        }

        /// <summary>
        /// 移除前
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnRemove(int index, object value)
        {
            base.OnRemove(index, value);
            FATabStripItem itm = value as FATabStripItem;
            // Unsubscribing stops a removed item from raising further Refresh events on this
            // collection.
            itm.Changed -= new EventHandler(this.OnItem_Changed);
            itm.IndexBeforeRemove = this.IndexOf(itm);
        }

        /// <summary>
        /// 移除完毕
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);

            // Outside a batch, the item is reported and then disposed, so handlers see it before
            // disposal; inside a batch, AfterBatchRemoveItems does both later.
            if (this.lockUpdate <= 0)
            {
                FATabStripItem itm = value as FATabStripItem;
                IList<FATabStripItem> lst = new List<FATabStripItem>();
                lst.Add(itm);
                this.FireOnCollectionChangedOfRemove(lst);

                if (itm != null)
                {
                    itm.Dispose();
                }
            }
        }

        /// <summary>
        /// 触发集合变化:新增
        /// </summary>
        /// <param name="list"></param>
        private void FireOnCollectionChangedOfAdd(IList<FATabStripItem> list)
        {
            this.OnCollectionChanged(new FATabStripItemCollectionChangeEventArgs(CollectionChangeAction.Add, list));
        }

        /// <summary>
        /// 触发集合变化:移除
        /// </summary>
        /// <param name="list"></param>
        private void FireOnCollectionChangedOfRemove(IList<FATabStripItem> list)
        {
            this.OnCollectionChanged(new FATabStripItemCollectionChangeEventArgs(CollectionChangeAction.Remove, list));
        }

        /// <summary>
        /// 触发集合变化:更新
        /// </summary>
        /// <param name="list"></param>
        private void FireOnCollectionChangedOfRefresh(IList<FATabStripItem> list)
        {
            this.OnCollectionChanged(new FATabStripItemCollectionChangeEventArgs(CollectionChangeAction.Refresh, list));
        }

        /// <summary>
        /// Clear
        /// </summary>
        protected override void OnClear()
        {
            // An empty collection raises no Remove event.
            if (this.Count == 0)
            {
                return;
            }

            this.BeginUpdate();
            try
            {
                // Removing from the end keeps the lower indexes valid for each following RemoveAt.
                for (int i = this.Count - 1; i >= 0; i--)
                {
                    this.changedItems.Add(this[i]);
                    this.RemoveAt(i);
                }
            }
            finally
            {
                this.EndUpdate();
                this.AfterBatchRemoveItems();
            }
        }

        /// <summary>
        /// 批量增加后执行
        /// </summary>
        private void AfterBatchAddItems()
        {
            // Reports every item recorded during the batch in one Add event, then empties the
            // buffer for the next batch.
            this.FireOnCollectionChangedOfAdd(this.changedItems);
            this.changedItems.Clear();
        }

        /// <summary>
        /// 批量移除后执行
        /// </summary>
        private void AfterBatchRemoveItems()
        {
            this.FireOnCollectionChangedOfRemove(this.changedItems);
            // Items are disposed only after the Remove event, so handlers can still read them.
            foreach (FATabStripItem item in this.changedItems)
            {
                if (item != null)
                {
                    item.Dispose();
                }
            }
            this.changedItems.Clear();
        }

        /// <summary>
        /// Item变化时
        /// </summary>
        protected virtual void OnItem_Changed(object sender, EventArgs e)
        {
            // Only a FATabStripItem sender produces a Refresh event; any other sender is ignored.
            FATabStripItem chgedItem = sender as FATabStripItem;
            if (chgedItem != null)
            {
                IList<FATabStripItem> lst = new List<FATabStripItem>();
                lst.Add(chgedItem);
                this.FireOnCollectionChangedOfRefresh(lst);
            }
        }
    }
}
