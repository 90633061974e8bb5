/*
 * Event data for a change to a tab item collection: it carries the full list of affected items and
 * exposes the first one through the base Element property.
 */
using System.ComponentModel;
using System.Collections.Generic;

namespace NetShop.Client
{
    public class FATabStripItemCollectionChangeEventArgs : CollectionChangeEventArgs
    {
        private IList<FATabStripItem> listChangedItems = new List<FATabStripItem>();

        public FATabStripItemCollectionChangeEventArgs(CollectionChangeAction action)
            : base(action, null)
        {

        }

        /// <summary>
        /// Example: for [null, a] the base Element is null, because the first entry is taken as is,
        /// but ChangedItems holds only a. A null or empty list gives a null Element and an empty
        /// ChangedItems, which is never null itself.
        /// </summary>
        public FATabStripItemCollectionChangeEventArgs(CollectionChangeAction action, IList<FATabStripItem> changedItems)
            : base(action, GetFirstItem(changedItems))
        {
            if (changedItems != null)
            {
                for (int i = 0; i < changedItems.Count; i++)
                {
                    AddFATabStripItem(changedItems[i]);
                }
            }
        }

        private static FATabStripItem GetFirstItem(IList<FATabStripItem> changedItems)
        {
            if (changedItems == null ||
                changedItems.Count <= 0)
            {
                return null;
            }

            return changedItems[0];
        }

        public IList<FATabStripItem> ChangedItems
        {
            get
            {
                return listChangedItems;
            }
        }

        private void AddFATabStripItem(FATabStripItem item)
        {
            if (item == null)
            {
                return;
            }

            listChangedItems.Add(item);
        }

    }
}
