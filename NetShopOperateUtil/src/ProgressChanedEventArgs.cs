/*
 * Carries a snapshot of a progress report to event handlers: the current operation text and a
 * current count within a minimum and maximum, all fixed at construction.
 */
namespace NetShop.OperateUtil
{
    using System;

    public class ProgressChanedEventArgs : EventArgs
    {
        private string _curOpeInfo;
        private int _minCount;
        private int _curCount;
        private int _maxCount = 100;

        /// <summary>
        /// The maximum comes before the minimum, so (info, 1, 0, 0) means 0 within a 0–1 range.
        /// </summary>
        public ProgressChanedEventArgs(string curOpeInfo, int maxCount, int minCount, int curCount)
        {
            this._curCount = curCount;
            this._curOpeInfo = curOpeInfo;
            this._maxCount = maxCount;
            this._minCount = minCount;
        }

        public string CurOpeInfo
        {
            get
            {
                return this._curOpeInfo;
            }
        }

        public int MaxCount
        {
            get
            {
                return this._maxCount;
            }
        }

        public int MinCount
        {
            get
            {
                return this._minCount;
            }
        }

        public int CurCount
        {
            get
            {
                return this._curCount;
            }
        }
    }
}
