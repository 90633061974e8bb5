/*
 * Event-argument classes for a handful of notifications. Three carry one value each (object, bool
 * or int) in Arg. TabStripItemClosingEventArgs pairs a tab-strip item with a Cancel flag that
 * handlers can set. TabStripItemChangedEventArgs reports a change type together with the items it
 * affects.
 */
using System;
using System.Collections.Generic;

namespace NetShop.Client
{
    public class AutoFillEventArgs : EventArgs
    {
        //标示
        public object Arg { get; set; }
    }

    public class AutoEnableEventArgs : EventArgs
    {
        //标示
        public bool Arg { get; set; }
    }

    public class SysSortEventArgs : EventArgs
    {
        public int Arg { get; set; }
    }

    public class TabStripItemClosingEventArgs : EventArgs
    {
        private bool _cancel;
        private FATabStripItem _item;

        public TabStripItemClosingEventArgs(FATabStripItem item)
        {
            _item = item;
        }

        public FATabStripItem Item
        {
            get { return _item; }
            set { _item = value; }
        }

        /// <summary>
        /// Cancel starts false and changes only when something sets it. The argument object is
        /// shared, so every handler sees what an earlier handler set.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    public class TabStripItemChangedEventArgs : EventArgs
    {
        private IList<FATabStripItem> itemList;
        private FATabStripItemChangeTypes changeType;

        /// <summary>
        /// The items are copied into a new list, so later changes to the caller's list do not show
        /// in Items. A null items argument gives an empty list rather than null.
        /// </summary>
        public TabStripItemChangedEventArgs(IList<FATabStripItem> items, FATabStripItemChangeTypes type)
        {
            changeType = type;
            itemList = new List<FATabStripItem>();
            if (items != null)
            {
                foreach (FATabStripItem item in items)
                {
                    itemList.Add(item);
                }
            }
        }

        public FATabStripItemChangeTypes ChangeType
        {
            get { return changeType; }
        }

        public IList<FATabStripItem> Items
        {
            get { return itemList; }
        }
    }
}
