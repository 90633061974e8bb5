/*
 * Serves total CPU usage from one shared PerformanceCounter, created on the first read under a
 * lock so that concurrent callers share it. Because the counter is shared, any caller's read
 * starts the interval measured by the next read.
 */
using System;
using System.Diagnostics;

namespace NetShop.Common
{
    /// <summary>
    /// 当前CPU占用率(%)
    /// </summary>
    public class CpuCounter
    {
        private static PerformanceCounter counter;
        private static readonly object lockObj = new object();

        /// <summary>
        /// 两次读取之间的平均占用率，首次读取为0
        /// </summary>
        public static float CurrentCpu
        {
            get
            {
                lock (lockObj)
                {
                    if (counter == null)
                    {
                        counter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                    }
                    return counter.NextValue();
                }
            }
        }
    }
}
