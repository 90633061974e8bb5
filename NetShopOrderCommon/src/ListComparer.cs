/*
 * Sorts items by a long value read from a named property, fetched through Entity.GetLong and
 * converted by DataConvert.ToLong.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using DataUtil;
using Renrafen.CommonUtil;

namespace NetShop.OrderCommon
{
    class ListComparer<T> : IComparer<T>
    {
        string propertyName;
        public ListComparer(string PropertyName)
        {
            propertyName = PropertyName;
        }

        public int Compare(T x, T y)
        {
            // These defaults of 0 stay when an item is null or not an Entity, so such items
            // compare equal to an item whose property value is 0.
            long xTemp = 0;
            long yTemp = 0;
            Entity xEntity = x as Entity;
            Entity yEntity = y as Entity;
            if (xEntity != null)
            {
                xTemp = DataConvert.ToLong(xEntity.GetLong(propertyName));
            }
            if (yEntity != null)
            {
                yTemp = DataConvert.ToLong(yEntity.GetLong(propertyName));
            }
            return xTemp.CompareTo(yTemp);
        }
    }
}
