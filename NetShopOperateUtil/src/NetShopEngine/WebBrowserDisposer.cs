/*
 * Defers disposal of finished MyWebBrowser instances to the UI thread. Any thread queues a browser
 * under a lock, and a WinForms timer started on the UI thread drains the queue every five seconds,
 * stopping and disposing each browser there. The same start call creates a label whose handle
 * lives on the UI thread, so other code can marshal work through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetShopEngine
{
    /// <summary>
    /// 浏览器的回收：用完的浏览器交给它，由界面线程定时释放。程序启动时（Application.Run 之前，
    /// 在界面线程上）调用 StartWebBrowserDisposer；CommonLabel 为界面线程上的控件，供其他线程转到界面线程执行
    /// </summary>
    public class WebBrowserDisposer
    {
        private static readonly Queue<MyWebBrowser> browsers = new Queue<MyWebBrowser>();
        private static readonly object lockObj = new object();
        private static Timer timer;
        private static Label commonLabel;

        /// <summary>
        /// 界面线程上的控件（已创建句柄）
        /// </summary>
        public static Label CommonLabel
        {
            get { return commonLabel; }
        }

        /// <summary>
        /// 在界面线程上启动回收
        /// </summary>
        public static void StartWebBrowserDisposer()
        {
            // The two null checks make a repeated start harmless: the label and the timer are
            // created once, on the thread of the first call.
            if (commonLabel == null)
            {
                commonLabel = new Label();
                commonLabel.CreateControl();
            }
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 5000;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();
            }
        }

        /// <summary>
        /// 交回用完的浏览器
        /// </summary>
        public static void AddWebBrowserNeedDispose(MyWebBrowser wb)
        {
            if (wb == null)
            {
                return;
            }
            lock (lockObj)
            {
                // The Contains check keeps a browser from being queued twice while it waits.
                if (!browsers.Contains(wb))
                {
                    browsers.Enqueue(wb);
                }
            }
        }

        private static void timer_Tick(object sender, EventArgs e)
        {
            while (true)
            {
                MyWebBrowser wb;
                // The lock covers only the dequeue, so Stop and Dispose run without blocking
                // threads that are queuing more browsers.
                lock (lockObj)
                {
                    if (browsers.Count == 0)
                    {
                        return;
                    }
                    wb = browsers.Dequeue();
                }
                try
                {
                    // A browser that was disposed elsewhere in the meantime is skipped; a failure
                    // is logged and the loop moves on to the next browser.
                    if (!wb.IsDisposed)
                    {
                        wb.Stop();
                        wb.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "释放浏览器失败");
                }
            }
        }
    }
}
