/*
 * Runs one background thread that calls UserServices.OnlineConfirm with the current user's login
 * sequence, then sleeps five minutes, and repeats while the controller is running. Start and Stop
 * flip InExc; setting it true starts a new worker and records it in workThread. A worker keeps
 * looping only while it is still that recorded thread.
 */
using System;
using System.Threading;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using NetShop.Watch.com.lantevex.www;

namespace NetShop.Watch
{
    /// <summary>
    /// 在线确认：定时以当前登录用户的登录序号向用户服务（UserServices.OnlineConfirm）确认在线
    /// </summary>
    class OnlineConfirmController
    {
        private static OnlineConfirmController controller = new OnlineConfirmController();
        private Boolean inExc;
        private volatile Thread workThread;
        /// <summary>
        /// 确认的间隔（毫秒）
        /// </summary>
        private const Int32 CONFIRM_INTERVAL = 300000;

        /// <summary>
        /// 构造方法
        /// </summary>
        private OnlineConfirmController()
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
                    Thread thread = new Thread(Confirm);
                    thread.IsBackground = true;
                    this.workThread = thread;
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// 在线确认方法
        /// </summary>
        private void Confirm()
        {
            try
            {
                // One UserServices client is created per worker thread and reused for every
                // confirmation.
                UserServices userServices = new UserServices();
                while (inExc && Thread.CurrentThread == this.workThread)
                {
                    try
                    {
                        // Skipped while no user is logged in or the user has no sequence; the loop
                        // keeps running and checks again in the next round.
                        if (LoginOnLine.CurLoginUser != null && !String.IsNullOrEmpty(LoginOnLine.CurLoginUser.Sequence))
                        {
                            userServices.OnlineConfirm(LoginOnLine.CurLoginUser.Sequence);
                        }
                    }
                    catch (Exception ex)
                    {
                        ExceptionLog.WriteLog(ex, "在线确认时出现异常");
                    }

                    // Because the sleep comes after the call, the first confirmation is sent as
                    // soon as Start runs. The worker notices Stop only after the current 300000 ms
                    // sleep, though a new Start replaces it with a fresh worker at once.
                    Thread.Sleep(CONFIRM_INTERVAL);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                // Only the recorded worker resets InExc, so an older thread that ends late cannot
                // switch off a newer one.
                if (Thread.CurrentThread == this.workThread)
                {
                    this.InExc = false;
                }
            }
        }

        /// <summary>
        /// 获取OnlineConfirmController实例
        /// </summary>
        /// <returns>OnlineConfirmController实例</returns>
        public static OnlineConfirmController GetSingleInstance()
        {
            return controller;
        }
        /// <summary>
        /// 启动在线确认
        /// </summary>
        public void Start()
        {
            if (InExc) return;
            InExc = true;
        }
        /// <summary>
        /// 停止在线确认
        /// </summary>
        public void Stop()
        {
            if (!InExc) return;
            InExc = false;
        }
    }
}
