/*
 * Runs a configured sequence of browser steps for one shop on a background STA thread, and reports
 * progress and completion through events. Initial sets the static factories and wait settings
 * once, and all engines share them. Each engine owns one operater and links it back to itself in
 * the constructor. Exc records the shop, content and data operation and calls BeginOperate. On the
 * thread it loads the top-level steps, runs before, hands each step to ExcStep and runs after. It
 * then stops the operater, clears inExc and raises ExcFinish. Stop sets a flag that the step loop
 * and NavigateAndWait check, and a stopped run reports success with CanceledResult.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DataUtil;
using IfacesEnumsStructsClasses;

namespace NetShopEngine
{
    /// <summary>
    /// 引擎执行结束的处理
    /// </summary>
    public delegate void ExcFinishEventHandler(BaseEngine engine, ExcFinishEventArgs e);

    /// <summary>
    /// 引擎执行进度的处理
    /// </summary>
    public delegate void ExcProgressChangedEventHandler(BaseEngine engine, ExcProgressChangedEventArgs e);

    /// <summary>
    /// 引擎执行结束：成功与否、结果、异常
    /// </summary>
    public class ExcFinishEventArgs : EventArgs
    {
        public ExcFinishEventArgs(bool isSuc, string excRs, Exception ex)
        {
            this.IsSuc = isSuc;
            this.ExcRs = excRs;
            this.Ex = ex;
        }

        /// <summary>
        /// 是否成功（用户停止时也为 true，结果为“用户已取消操作”）
        /// </summary>
        public bool IsSuc { get; private set; }

        /// <summary>
        /// 执行结果
        /// </summary>
        public string ExcRs { get; private set; }

        /// <summary>
        /// 失败时的异常
        /// </summary>
        public Exception Ex { get; private set; }
    }

    /// <summary>
    /// 引擎执行进度
    /// </summary>
    public class ExcProgressChangedEventArgs : EventArgs
    {
        public ExcProgressChangedEventArgs(string progressInfo)
        {
            this.ProgressInfo = progressInfo;
        }

        public string ProgressInfo { get; private set; }
    }

    /// <summary>
    /// 流程引擎：用浏览器按配置的步骤在网店后台采集或上传数据。步骤在后台线程中执行，
    /// 结束时引发 ExcFinish
    /// </summary>
    public abstract class BaseEngine
    {
        /// <summary>
        /// 用户停止时的执行结果
        /// </summary>
        public const string CanceledResult = "用户已取消操作";

        /// <summary>
        /// Shared by every engine and null until Initial runs; BeginOperate then leaves the
        /// operater's DataOperate null.
        /// </summary>
        private static BaseDataOperateFactory dataOperateFactory;
        /// <summary>
        /// A count of 100 ms polls, not milliseconds: the default 50 lets NavigateAndWait wait
        /// about 5 seconds.
        /// </summary>
        private static int commonsWaitTotalTime = 50;
        private static int specialWaitTotalTime = 2000;

        private readonly BaseOperater operater;
        private MyWebBrowser wb;
        /// <summary>
        /// Volatile because Stop and Exc write these on the caller's thread while the worker thread
        /// reads them. inExc stays true from just before the thread starts until just before
        /// ExcFinish is raised.
        /// </summary>
        private volatile bool inExc;
        private volatile bool stopped;

        /// <summary>
        /// Both events are raised on the worker thread, so handlers that touch Windows Forms
        /// controls must marshal to the UI thread themselves.
        /// </summary>
        public event ExcFinishEventHandler ExcFinish;
        public event ExcProgressChangedEventHandler ProgressChanged;

        protected BaseEngine(BaseOperater operater)
        {
            if (operater == null)
            {
                throw new ArgumentNullException("operater", "没有该平台的操作类");
            }
            this.operater = operater;
            // Two-way link: the operater reaches WB, Shop and NavigateAndWait through Engine. An
            // operater passed to a second engine would follow the later one.
            operater.Engine = this;
        }

        #region 全局设置

        /// <summary>
        /// 程序启动时交给引擎的工厂：数据操作、上传操作、采集操作
        /// </summary>
        public static void Initial(BaseDataOperateFactory dataOperateFactory, BaseOperaterFactory uploaderFactory, BaseOperaterFactory gatherFactory)
        {
            // Must run before any Exc for BeginOperate to obtain a data operation for the content
            // type.
            BaseEngine.dataOperateFactory = dataOperateFactory;
            BaseOperaterFactory.UploaderFactory = uploaderFactory;
            BaseOperaterFactory.GatherFactory = gatherFactory;
        }

        public static BaseDataOperateFactory DataOperateFactory
        {
            get { return dataOperateFactory; }
        }

        /// <summary>
        /// 等待页面打开的次数（每次 100 毫秒）
        /// </summary>
        public static int CommonsWaitTotalTime
        {
            get { return commonsWaitTotalTime; }
            set { commonsWaitTotalTime = value; }
        }

        /// <summary>
        /// 特殊操作（如上传图片）的等待时间（毫秒）
        /// </summary>
        public static int SpecialWaitTotalTime
        {
            get { return specialWaitTotalTime; }
            set { specialWaitTotalTime = value; }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 执行流程的平台操作类
        /// </summary>
        public BaseOperater Operater
        {
            get { return this.operater; }
        }

        /// <summary>
        /// 执行流程的浏览器
        /// </summary>
        public MyWebBrowser WB
        {
            get
            {
                // Created lazily on whichever thread first reads WB; Exc reads it on the calling
                // thread, so the browser is not created on the worker.
                if (this.wb == null)
                {
                    this.wb = new MyWebBrowser();
                }
                return this.wb;
            }
            set { this.wb = value; }
        }

        /// <summary>
        /// 网店（sys_shop）
        /// </summary>
        public Entity Shop { get; private set; }

        public int ShopId
        {
            // 0 when no shop has been set, i.e. before the first Exc.
            get { return this.Shop == null ? 0 : this.Shop.GetInt("id"); }
        }

        /// <summary>
        /// 平台
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get { return this.operater.SysInfo; }
        }

        /// <summary>
        /// 执行的内容
        /// </summary>
        public ContentTypeEnum ContentType { get; private set; }

        /// <summary>
        /// 执行的数据操作
        /// </summary>
        public DataOpeType DataOpeType { get; private set; }

        /// <summary>
        /// 是否正在执行
        /// </summary>
        public bool InExc
        {
            get { return this.inExc; }
        }

        #endregion

        #region 流程

        /// <summary>
        /// 该平台某内容某数据操作的顶层步骤（parentId 为 0），按 sequence 排列
        /// </summary>
        public IList<BaseStep> GetStepOfTopLevel(ContentTypeEnum contentType, DataOpeType dataOpeType)
        {
            // The engine's own type decides whether upload or gather steps are loaded.
            return StepLoader.LoadSteps(this is UploaderEngine, this.SysInfo, contentType, dataOpeType);
        }

        /// <summary>
        /// 停止执行
        /// </summary>
        public void Stop()
        {
            // The flag is set first, then the operater's inOperate is cleared. The operation
            // already running is not interrupted; loops stop at their next check.
            this.stopped = true;
            this.operater.StopOperate();
        }

        /// <summary>
        /// 在后台线程中执行流程
        /// </summary>
        /// <param name="wb">浏览器，null 时用引擎自己的</param>
        /// <param name="shop">网店</param>
        /// <param name="contentType">内容</param>
        /// <param name="dataOpeType">数据操作</param>
        /// <param name="url">第一个步骤打开的地址，null 时用步骤配置的地址</param>
        /// <param name="conditions">查询条件</param>
        /// <param name="ifExcuteGatherOpe">是否执行采集</param>
        /// <param name="before">在流程前执行（如上传的准备）</param>
        /// <param name="after">流程成功后执行（如保存上传结果）</param>
        /// <param name="onFail">流程失败后执行</param>
        protected void Exc(MyWebBrowser wb, Entity shop, ContentTypeEnum contentType, DataOpeType dataOpeType, string url,
            GatherConditionDictionary conditions, bool ifExcuteGatherOpe, Action before, Action<IList<BaseStep>> after, Action<Exception> onFail)
        {
            // Guards against a second run sharing the same operater state and browser.
            if (this.inExc)
            {
                throw new Exception("引擎正在执行，不能同时执行两个流程");
            }
            if (wb != null)
            {
                // A browser passed in replaces the engine's own, for this run and every later one.
                this.wb = wb;
            }
            MyWebBrowser browser = this.WB;
            this.Shop = shop;
            this.ContentType = contentType;
            this.DataOpeType = dataOpeType;
            // Cleared so that a Stop from an earlier run does not cancel this one.
            this.stopped = false;
            this.inExc = true;
            // Runs on the calling thread before the worker starts, so GatherData, conditions and
            // the timer are fresh before the first step.
            this.operater.BeginOperate(contentType, dataOpeType, conditions, ifExcuteGatherOpe);
            Thread thread = new Thread(delegate()
            {
                ExcFinishEventArgs e;
                try
                {
                    // Checked inside the thread so the error reaches the caller through ExcFinish
                    // instead of being thrown from Exc.
                    if (dataOpeType == null)
                    {
                        throw new SysException(OpeTypeEnum.Undefined, "没有设置" + ContentTypeGetter.GetContentNameByEnum(contentType) + "的数据操作");
                    }
                    IList<BaseStep> steps = this.GetStepOfTopLevel(contentType, dataOpeType);
                    if (steps.Count == 0)
                    {
                        throw new SysException(dataOpeType.OpeType, "没有配置" + dataOpeType.Name + "的执行流程");
                    }
                    if (before != null)
                    {
                        before();
                    }
                    // The stop flag is checked before each step. Only the first step gets url;
                    // later steps navigate to their own configured address.
                    for (int i = 0; i < steps.Count && !this.stopped; i++)
                    {
                        this.FireProgressChanged("正在执行：" + steps[i].Name);
                        this.operater.ExcStep(steps[i], i == 0 ? url : null);
                    }
                    // after is skipped on a stopped run, so partial results are not handled as
                    // complete.
                    if (!this.stopped && after != null)
                    {
                        after(steps);
                    }
                    e = this.stopped ? new ExcFinishEventArgs(true, CanceledResult, null)
                        : new ExcFinishEventArgs(true, this.operater.LastOpeResult, null);
                }
                catch (Exception ex)
                {
                    // A failing onFail is logged and swallowed so that ExcFinish is still raised.
                    if (onFail != null)
                    {
                        try
                        {
                            onFail(ex);
                        }
                        catch (Exception saveEx)
                        {
                            ExceptionLog.WriteLog(saveEx, "保存执行结果失败");
                        }
                    }
                    // An exception thrown while stopping, for example from a page abandoned
                    // mid-operation, is reported as a cancel rather than a failure.
                    e = this.stopped ? new ExcFinishEventArgs(true, CanceledResult, null) : new ExcFinishEventArgs(false, ex.Message, ex);
                }
                // Always reached, so the operater's timer is disposed whatever the outcome. inExc
                // is cleared before ExcFinish so that a handler may start the next run.
                this.operater.StopOperate();
                this.inExc = false;
                this.OnExcFinish(e);
            });
            thread.IsBackground = true;
            // The browser's COM objects require a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// 打开页面并等待完成（最多 CommonsWaitTotalTime 次，每次 100 毫秒）
        /// </summary>
        internal void NavigateAndWait(string url)
        {
            // Returns silently on timeout or stop, so callers cannot tell a timed-out page from a
            // loaded one.
            MyWebBrowser browser = this.WB;
            browser.NavigateSafe(url);
            for (int i = 0; i < CommonsWaitTotalTime && !this.stopped; i++)
            {
                if (browser.ReadyStateSafe == tagREADYSTATE.READYSTATE_COMPLETE)
                {
                    return;
                }
                Thread.Sleep(100);
            }
        }

        internal void FireProgressChanged(string progressInfo)
        {
            // Copied to a local so that an unsubscribe between the null check and the call cannot
            // cause a null call.
            ExcProgressChangedEventHandler handler = this.ProgressChanged;
            if (handler != null)
            {
                handler(this, new ExcProgressChangedEventArgs(progressInfo));
            }
        }

        private void OnExcFinish(ExcFinishEventArgs e)
        {
            ExcFinishEventHandler handler = this.ExcFinish;
            if (handler != null)
            {
                // Handler exceptions are logged so they do not escape the worker thread.
                try
                {
                    handler(this, e);
                }
                catch (Exception ex)
                {
                    ExceptionLog.WriteLog(ex, "处理引擎执行结果时出现异常");
                }
            }
        }

        #endregion
    }
}
