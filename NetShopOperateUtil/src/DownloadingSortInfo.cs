/*
 * Keeps a process-wide list of the sort ids whose items are being downloaded, so callers can ask
 * whether a sort is in progress. Adding an id that is already present does nothing, and removing
 * an absent one does nothing, so each id appears at most once.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;


namespace NetShop.OperateUtil
{
    /// <summary>
    /// 记录下载宝贝时，正在下载的类型信息
    /// </summary>
    public static class DownloadingSortInfo
    {
        /// <summary>
        /// The add and remove paths share this monitor, so their check-then-modify steps do not
        /// interleave.
        /// </summary>
        private static object lockObj = new object();
        /// <summary>
        /// 正在下载中的类型Id记录
        /// </summary>
        private static List<int> lstDownloadingSortId = new List<int>();

        public static bool ContainsSortId(int sortId)
        {
            return lstDownloadingSortId.Contains(sortId);
        }
        public static void AddDownloadingSortId(int sortId)
        {
            lock (lockObj)
            {
                if (!lstDownloadingSortId.Contains(sortId))
                {
                    lstDownloadingSortId.Add(sortId);
                }
            }
        }
        public static void RemoveDownloadedSortId(int sortId)
        {
            lock (lockObj)
            {
                if (lstDownloadingSortId.Contains(sortId))
                {
                    lstDownloadingSortId.Remove(sortId);
                }
            }
        }
    }
}
