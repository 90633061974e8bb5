/*
 * Runs one background thread that checks every second for a top-level window titled 安全警报 and
 * presses its default button, or closes the window when it has none. The singleton's InExc setter
 * owns the thread: setting it true starts a new worker and records it in workThread. Each worker
 * loops only while InExc is true and it is still the recorded worker, so after Stop and Start an
 * older thread exits at its next check instead of both running.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Renrafen.CommonUtil;
using NetShopEngine;

namespace NetShop.Watch.Controller
{
    /// <summary>
    /// 自动关闭安全警报：上传下载进程的浏览器弹出的“安全警报”对话框无人值守时会挡住任务，
    /// 每秒查找一次，找到即按下其默认按钮
    /// </summary>
    class AutoCloseSafeAlertController
    {
        private static AutoCloseSafeAlertController controller = new AutoCloseSafeAlertController();
        private Boolean inExc;
        private volatile Thread workThread;
        /// <summary>
        /// 安全警报对话框的标题
        /// </summary>
        private const String SAFE_ALERT_TITLE = "安全警报";

        private const Int32 WM_COMMAND = 0x0111;
        private const Int32 WM_CLOSE = 0x0010;
        /// <summary>
        /// Win32 dialog values: the reply to DM_GETDEFID carries DC_HASDEFID in its high word when
        /// the dialog has a default button.
        /// </summary>
        private const Int32 DM_GETDEFID = 0x0400;
        private const Int32 DC_HASDEFID = 0x534B;

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(String lpClassName, String lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern Boolean PostMessage(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 构造方法
        /// </summary>
        private AutoCloseSafeAlertController()
        {
            this.inExc = false;
        }

        /// <summary>
        /// 获取或者设置是否工作中
        /// </summary>
        public Boolean InExc
        {
            get { return inExc; }
            private set
            {
                this.inExc = value;
                if (inExc)
                {
                    Thread thread = new Thread(AutoClose);
                    thread.IsBackground = true;
                    this.workThread = thread;
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// 查找并关闭安全警报
        /// </summary>
        private void AutoClose()
        {
            try
            {
                while (inExc && Thread.CurrentThread == this.workThread)
                {
                    try
                    {
                        // A null class name makes FindWindow match on the title alone, so any
                        // top-level window with exactly this title is handled.
                        IntPtr hWnd = FindWindow(null, SAFE_ALERT_TITLE);
                        if (hWnd != IntPtr.Zero)
                        {
                            Int32 defId = SendMessage(hWnd, DM_GETDEFID, IntPtr.Zero, IntPtr.Zero).ToInt32();
                            // Example: a reply of 0x534B0001 shifts to 0x534B, so WM_COMMAND is
                            // posted with the low word, control id 1, just as a click on that
                            // button would send.
                            if ((defId >> 16) == DC_HASDEFID)
                            {
                                // PostMessage queues the message without waiting, so a dialog that
                                // stops responding does not block this loop.
                                PostMessage(hWnd, WM_COMMAND, new IntPtr(defId & 0xFFFF), IntPtr.Zero);
                            }
                            else
                            {
                                PostMessage(hWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                            }
                        }
                    }
                    catch (TypeLoadException)
                    {
                        //没有user32或其中的函数（非Windows系统），也就没有安全警报对话框
                        Log.WriteLog("系统没有user32，不再查找安全警报");
                        // DllNotFoundException and EntryPointNotFoundException derive from
                        // TypeLoadException and are caught here. The loop then stops for good, and
                        // finally clears InExc.
                        break;
                    }
                    catch (Exception ex)
                    {
                        ExceptionLog.WriteLog(ex, "自动关闭安全警报时出现异常");
                    }

                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                // Only the current worker clears InExc, so a thread replaced by a later Start
                // cannot stop the thread that replaced it.
                if (Thread.CurrentThread == this.workThread)
                {
                    this.InExc = false;
                }
            }
        }

        /// <summary>
        /// 获取AutoCloseSafeAlertController实例
        /// </summary>
        /// <returns>AutoCloseSafeAlertController实例</returns>
        public static AutoCloseSafeAlertController GetSingleInstance()
        {
            return controller;
        }
        /// <summary>
        /// 启动自动关闭安全警报
        /// </summary>
        public void Start()
        {
            if (InExc) return;
            InExc = true;
        }
        /// <summary>
        /// 停止自动关闭安全警报
        /// </summary>
        public void Stop()
        {
            if (!InExc) return;
            InExc = false;
        }
    }
}
