/*
 * Keeps a single shared controller that sends a FeedbackLifeVlaue command to the NetShopWatch
 * process every 7 seconds while running. Start and Stop only switch InExc, whose setter enables or
 * disables the timer, so the heartbeat runs exactly while InExc is true.
 */
namespace NetShop.Synch
{
    #region

    using System;
    using System.Windows.Forms;

    using NetShopEngine;

    #endregion

    public class FeedBackToWatchController
    {
        #region Fields

        private static FeedBackToWatchController feedBackToWatchController;

        private FeedBackToWatchService service;

        /// <summary>
        /// This is a Windows Forms timer, so Tick is raised on the UI message loop thread, and only
        /// while that loop runs.
        /// </summary>
        private Timer timer;

        private bool inExc;

        #endregion

        #region Constructors and Destructors

        private FeedBackToWatchController()
        {
            this.service = new FeedBackToWatchService();
            this.timer = new Timer { Interval = 7 * 1000 };
            this.timer.Tick += this.timer_Tick;
        }

        #endregion

        #region Public Properties

        public bool InExc
        {
            get
            {
                return inExc;
            }

            private set
            {
                timer.Enabled = value;
                inExc = value;
            }
        }

        #endregion

        #region Public Methods

        public void Start()
        {
            if (this.InExc)
            {
                return;
            }

            this.InExc = true;
        }

        public void Stop()
        {
            if (!this.InExc)
            {
                return;
            }
            this.InExc = false;
        }

        #endregion

        #region Methods

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                this.service.SendCmdToWatchProcess("NetShopWatch", ProcessSycnCmdEnum.FeedbackLifeVlaue);
            }
            catch (Exception ex)
            {
                // A failed send is logged and the timer keeps running, so the next tick tries
                // again.
                ExceptionLog.WriteLog(ex);
            }
        }

        public static FeedBackToWatchController GetFeedBackToWatchController()
        {
            // Created on the first call and returned on every later call. The constructor is
            // private, so this is the only way to get an instance.
            if (feedBackToWatchController == null)
            {
                feedBackToWatchController = new FeedBackToWatchController();
            }

            return feedBackToWatchController;
        }

        #endregion
    }
}
