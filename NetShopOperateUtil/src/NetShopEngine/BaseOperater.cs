/*
 * Walks a step tree for one platform on the engine's worker thread; subclasses supply the browser
 * action for each operation. BeginOperate resets per-run state and starts a one-second timer.
 * ExcStep navigates to a step's page, runs its operation tree, moves TmpData into GatherData, may
 * repeat the step, then recurses into child steps. ExcOperates sends list operations to
 * ExcListOperate, which reruns the children once per matching element. Judgement results decide
 * whether operations are skipped, entered or broken out of. StopOperate clears inOperate, which
 * every loop checks, and disposes the timer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using DataUtil;

namespace NetShopEngine
{
    /// <summary>
    /// 某个平台的流程执行者：引擎把流程的步骤交给它，它打开步骤的页面，逐个执行步骤中的操作。
    /// 各平台的采集、上传类（NetShop.OperateUtil 的 ParentOperater 及其子类）由它派生
    /// </summary>
    public abstract class BaseOperater
    {
        private readonly SysInfoEnum sysInfo;
        /// <summary>
        /// Volatile because Stop clears it from the caller's thread while the worker and timer
        /// threads read it.
        /// </summary>
        private volatile bool inOperate;
        /// <summary>
        /// A System.Threading.Timer, whose callbacks run on pool threads concurrently with the step
        /// walk.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Replaced by each BeginOperate, so a reference kept from an earlier run still holds that
        /// run's rows.
        /// </summary>
        private DataSet gatherData = new DataSet();
        private string lastOpeResult;
        /// <summary>
        /// Both flags are reset at the start of every pass of ExcStep, so they only affect the step
        /// currently running.
        /// </summary>
        private bool stepFinish;
        private bool stepRepeat;

        protected BaseOperater(SysInfoEnum sysInfo)
        {
            this.sysInfo = sysInfo;
        }

        #region 执行环境

        /// <summary>
        /// 平台
        /// </summary>
        public SysInfoEnum SysInfo
        {
            get { return this.sysInfo; }
        }

        /// <summary>
        /// 执行本流程的引擎
        /// </summary>
        public BaseEngine Engine { get; internal set; }

        /// <summary>
        /// 执行流程的浏览器
        /// </summary>
        public MyWebBrowser WB
        {
            // Null until an engine's constructor assigns Engine.
            get { return this.Engine == null ? null : this.Engine.WB; }
        }

        /// <summary>
        /// 网店
        /// </summary>
        public Entity Shop
        {
            get { return this.Engine == null ? null : this.Engine.Shop; }
        }

        public int ShopId
        {
            get { return this.Shop == null ? 0 : this.Shop.GetInt("id"); }
        }

        public ContentTypeEnum CurContentType { get; internal set; }

        public DataOpeType CurDataOpeType { get; internal set; }

        public BaseStep CurStep { get; internal set; }

        public BaseOperate CurOpe { get; internal set; }

        /// <summary>
        /// 当前内容的数据操作，没有时为 null
        /// </summary>
        public BaseDataOperate DataOperate { get; internal set; }

        /// <summary>
        /// 采集的查询条件
        /// </summary>
        public GatherConditionDictionary GatherConditionDic { get; internal set; }

        /// <summary>
        /// 调用者给平台操作类的附加参数（如采集类目时的本地类目）
        /// </summary>
        public string CustomParams { get; set; }

        /// <summary>
        /// 是否执行采集（保存数据、下载图片）；为 false 时只走流程
        /// </summary>
        public bool IfExcuteGatherOpe { get; internal set; }

        /// <summary>
        /// 是否正在执行（停止后为 false）
        /// </summary>
        public bool InOperate
        {
            get { return this.inOperate; }
        }

        /// <summary>
        /// 本次执行采集到的数据：每个步骤一张表，每次采集（列表的每一行）一行，列名为数据内容的编码
        /// </summary>
        public DataSet GatherData
        {
            get { return this.gatherData; }
        }

        #endregion

        #region 子类实现

        /// <summary>
        /// 执行当前操作，返回执行中的异常（成功为 null）
        /// </summary>
        protected abstract Exception VtExcOperateFact();

        /// <summary>
        /// 保存步骤采集到的数据
        /// </summary>
        public abstract void SavaGatherData(BaseStep step);

        /// <summary>
        /// 执行每个操作前
        /// </summary>
        protected abstract void VtBeforeExcOperate();

        /// <summary>
        /// 执行每个操作后
        /// </summary>
        protected abstract void VtAfterExcOperate();

        /// <summary>
        /// 执行中每秒一次（如关闭页面弹出的对话框）
        /// </summary>
        protected virtual void VtTimerTick()
        {
        }

        /// <summary>
        /// 上传开始前：要上传的数据、它的网上关键字、操作记录编号
        /// </summary>
        public virtual void InitialUpload(Entity uploadEntity, string uploadDataKey, int optId)
        {
        }

        /// <summary>
        /// 数据步骤上传完成
        /// </summary>
        public virtual void SetUploadEnd(BaseDataOperate dataOpe, UploadStep curStep)
        {
        }

        /// <summary>
        /// 上传结束（failRs 为失败原因，成功时为 null）
        /// </summary>
        public virtual void SetUploadEnd(BaseDataOperate dataOpe, DataOpeType dataOpeType, string failRs, string key)
        {
        }

        /// <summary>
        /// 当前操作所在框架（或主页面）的文档
        /// </summary>
        protected MyHtmlDocument GetHtmlDocument()
        {
            if (this.WB == null)
            {
                return null;
            }
            // With no current operation, a null frame address is passed, which the property docs
            // describe as the main page.
            return this.WB.GetMyDocumentByUrlSafe(this.CurOpe == null ? null : this.CurOpe.FrameUrl);
        }

        /// <summary>
        /// 结束当前步骤：不再执行它余下的操作，也不再重复它
        /// </summary>
        protected void FireNeedSetStepFinishEvent()
        {
            // Also makes ExcOperates return false before the next operation, cutting the rest of
            // the current pass short.
            this.stepFinish = true;
        }

        /// <summary>
        /// 当前步骤执行完后再执行一遍（如逐个类目采集，直到 FireNeedSetStepFinishEvent）
        /// </summary>
        protected void FireNeedSetStepOrdinaryEvent()
        {
            // A repeat redoes the whole pass, including navigating to the step's address again.
            this.stepRepeat = true;
        }

        /// <summary>
        /// 一条数据上传完成，通知界面
        /// </summary>
        protected void FireUploadFinishEvent(string uploadDataKey)
        {
            if (this.Engine != null)
            {
                // Goes through the engine's ProgressChanged, so handlers run on the worker thread.
                this.Engine.FireProgressChanged("上传完成：" + uploadDataKey);
            }
        }

        #endregion

        #region 流程执行

        /// <summary>
        /// 开始执行（引擎调用）
        /// </summary>
        internal void BeginOperate(ContentTypeEnum contentType, DataOpeType dataOpeType, GatherConditionDictionary conditions, bool ifExcuteGatherOpe)
        {
            this.CurContentType = contentType;
            this.CurDataOpeType = dataOpeType;
            // A null argument becomes an empty dictionary, so subclasses can look up codes without
            // a null check.
            this.GatherConditionDic = conditions ?? new GatherConditionDictionary();
            this.IfExcuteGatherOpe = ifExcuteGatherOpe;
            // Null when Initial has not supplied a data-operation factory.
            this.DataOperate = BaseEngine.DataOperateFactory == null ? null : BaseEngine.DataOperateFactory.GetBaseDataOperate(contentType);
            this.gatherData = new DataSet();
            this.lastOpeResult = null;
            this.CurStep = null;
            this.CurOpe = null;
            this.inOperate = true;
            // First tick after 1 s, then every second until StopOperate.
            this.timer = new Timer(this.TimerTick, null, 1000, 1000);
        }

        /// <summary>
        /// 停止执行
        /// </summary>
        internal void StopOperate()
        {
            // Cleared first so that a tick already in flight does nothing. Swapping the field to
            // null makes a second call, from Stop and then from the worker, skip the dispose.
            this.inOperate = false;
            Timer t = this.timer;
            this.timer = null;
            if (t != null)
            {
                t.Dispose();
            }
        }

        /// <summary>
        /// 最后一个有结果的操作的结果
        /// </summary>
        internal string LastOpeResult
        {
            get { return this.lastOpeResult; }
        }

        /// <summary>
        /// 执行一个步骤：打开它的页面（或给定的地址），执行其中的操作，再执行子步骤
        /// </summary>
        internal void ExcStep(BaseStep step, string url)
        {
            // A stop also skips child steps, because each is entered through this check.
            if (!this.inOperate)
            {
                return;
            }
            string target = string.IsNullOrEmpty(url) ? step.Url : url;
            do
            {
                this.CurStep = step;
                this.stepFinish = false;
                this.stepRepeat = false;
                // An empty address leaves the browser on the page of the previous step.
                if (!string.IsNullOrEmpty(target))
                {
                    this.Engine.NavigateAndWait(target);
                }
                this.ExcOperates(step, step.ListOperate);
                // Records whatever TmpData holds after the pass; list rows have already been
                // recorded per element.
                this.AddGatherRow(step);
            }
            while (this.stepRepeat && !this.stepFinish && this.inOperate);
            // Children run after the parent's repeats, always at their own addresses. CurStep is
            // restored afterwards so that subclass code sees the parent again.
            foreach (BaseStep child in step.ChildSteps)
            {
                this.ExcStep(child, null);
                this.CurStep = step;
            }
        }

        /// <summary>
        /// 依次执行操作；返回 false 表示被“判断跳出循环”打断
        /// </summary>
        private bool ExcOperates(BaseStep step, IList<BaseOperate> operates)
        {
            foreach (BaseOperate ope in operates)
            {
                // The false result propagates up, so outer levels stop at once as well.
                if (!this.inOperate || this.stepFinish)
                {
                    return false;
                }
                ope.Step = step;
                if (ope.OperateType == OperateTypeEnum.获取列表)
                {
                    this.ExcListOperate(step, ope);
                    continue;
                }
                this.ExcOperate(ope);
                bool judged = ope.OperateType == OperateTypeEnum.判断 || ope.OperateType == OperateTypeEnum.判断继续循环
                    || ope.OperateType == OperateTypeEnum.判断跳出循环;
                // Case-insensitive match on "True"; any other value, including null, counts as
                // false.
                bool isTrue = string.Equals(ope.OpeResult, bool.TrueString, StringComparison.OrdinalIgnoreCase);
                // A judgement whose element was not found (TotalCount 0) falls to the else branch,
                // so its children run if it has any. A false judgement with TotalCount above 0
                // skips its children.
                if (judged && ope.TotalCount > 0)
                {
                    if (ope.OperateType == OperateTypeEnum.判断跳出循环 && isTrue)
                    {
                        // Returning false ends the enclosing list loop after the current row is
                        // recorded.
                        return false;
                    }
                    if (ope.OperateType == OperateTypeEnum.判断继续循环 && isTrue)
                    {
                        // Returning true skips the remaining operations for this element, and the
                        // list moves on to the next.
                        return true;
                    }
                    if (ope.OperateType == OperateTypeEnum.判断 && isTrue && !this.ExcOperates(step, ope.ChildOpeList))
                    {
                        // A break raised inside the judged children propagates out.
                        return false;
                    }
                }
                else if (ope.ChildOpeList.Count > 0 && !this.ExcOperates(step, ope.ChildOpeList))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 列表操作：对页面中每个列表元素（序号从 1 起）执行其下的操作，每一行的采集数据记为一行
        /// </summary>
        private void ExcListOperate(BaseStep step, BaseOperate listOpe)
        {
            this.CurOpe = listOpe;
            step.CurOpe = listOpe;
            // Counted once before the loop, so elements that appear later are not visited.
            listOpe.TotalCount = JOperate.GetHtmlElementCount(this.WB, listOpe.FrameUrl, listOpe.GatherWithRegular, listOpe.Pos,
                listOpe.CssSelection, listOpe.GetKeyInSelected(), 0);
            // Indexes run 1 to TotalCount; with 0 elements there are no iterations and no rows.
            for (int i = 1; i <= listOpe.TotalCount && this.inOperate; i++)
            {
                listOpe.OpeIndex = i;
                bool goOn = this.ExcOperates(step, listOpe.ChildOpeList);
                // Recorded before the break test. Example: 3 elements with a break on element 2
                // gives rows for elements 1 and 2.
                this.AddGatherRow(step);
                if (!goOn)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 执行一个操作：先求页面中目标元素的个数，再交给子类执行
        /// </summary>
        private void ExcOperate(BaseOperate ope)
        {
            this.CurOpe = ope;
            ope.Step.CurOpe = ope;
            // Cleared so that a result from an earlier pass is not mistaken for this one.
            ope.OpeResult = null;
            if (string.IsNullOrEmpty(ope.CssSelection) || ope.OperateType == OperateTypeEnum.导航
                || ope.OperateType == OperateTypeEnum.保存数据 || ope.OperateType == OperateTypeEnum.选择类目
                || ope.OperateType == OperateTypeEnum.选择出售方式)
            {
                // These types act without locating an element, so one target is assumed and no
                // page lookup is made.
                ope.TotalCount = 1;
            }
            else
            {
                ope.TotalCount = JOperate.GetHtmlElementCount(this.WB, ope.FrameUrl, ope.GatherWithRegular, ope.Pos,
                    ope.CssSelection, ope.GetKeyInSelected(), 0);
            }
            this.VtBeforeExcOperate();
            Exception ex = this.VtExcOperateFact();
            // Runs even when an exception was returned, before it is rethrown.
            this.VtAfterExcOperate();
            if (ex != null)
            {
                // Propagates through ExcStep to the engine, which reports the run as failed.
                throw ex;
            }
            // Only non-empty results count; the engine reports the last one as ExcRs.
            if (!string.IsNullOrEmpty(ope.OpeResult))
            {
                this.lastOpeResult = ope.OpeResult;
            }
        }

        /// <summary>
        /// 把步骤已采集的临时数据记入 GatherData（表名为步骤编号），并清空临时数据
        /// </summary>
        private void AddGatherRow(BaseStep step)
        {
            EntityCustom tmpData = step.TmpData;
            // Nothing was collected, so no empty row is added.
            if (tmpData.Fields.Count == 0)
            {
                return;
            }
            string tableName = "step" + step.Id;
            // One table per step, named after the step id.
            DataTable table = this.gatherData.Tables.Contains(tableName) ? this.gatherData.Tables[tableName] : this.gatherData.Tables.Add(tableName);
            DataRow row = table.NewRow();
            foreach (Field field in tmpData.Fields)
            {
                if (!table.Columns.Contains(field.FieldName))
                {
                    // Columns are added as new field names appear, and rows added earlier hold
                    // DBNull in them.
                    table.Columns.Add(field.FieldName, typeof(object));
                }
                row[field.FieldName] = field.FieldValue ?? DBNull.Value;
            }
            table.Rows.Add(row);
            // Cleared so that the next row starts empty and values are not recorded twice.
            tmpData.Fields.Clear();
        }

        private void TimerTick(object state)
        {
            // A tick already queued when the run stopped does nothing.
            if (!this.inOperate)
            {
                return;
            }
            // Logged rather than rethrown, so an exception cannot escape the pool thread.
            try
            {
                this.VtTimerTick();
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
            }
        }

        #endregion
    }
}
