/*
 * Runs the initialization phase of a Taobao trade-complaint download task. Begin loads the task's
 * stored complaint conditions, picks one or two gather operations from the complaint source, and
 * starts the first one on the shared engine. Each engine finish callback turns the gathered rows
 * that have a detail URL into task-detail records and saves them. It then removes the finished
 * operation from the pending list and starts the next, so operations run one at a time in list
 * order. Failure, cancellation and completion in the callback each clear InExc and detach the
 * handler before recording a state through ControllerService.
 */
using System;
using System.Collections.Generic;
using NetShopEngine;
using DataUtil;
using System.Data;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 淘宝后台-交易投诉 下载任务
    /// </summary>
    public class DownloadTaskOfTaobaoComplain : IDownloadTask
    {
        /// <summary>
        /// Scratch slot for the detail record built for each matching row in
        /// EngineCanUse_ExcFinish; each record is added to that call's list before the next row
        /// overwrites the field.
        /// </summary>
        DownloadTaskDetailDTO dto;
        /// <summary>
        /// Recreated in the finish callback before the collected details are saved.
        /// </summary>
        DownloadTaskDetailService service;
        /// <summary>
        /// Created in Begin and used there only to read this task's stored conditions.
        /// </summary>
        DownloadTaskService downloadTaskService;
        /// <summary>
        /// Set in Begin and read by the finish callback to filter rows by ComplainNo, so Begin must
        /// run before any gather finishes.
        /// </summary>
        DownLoadComplainDTO downloadComplainDto;

        /// <summary>
        /// 需要进行初始化的操作
        /// </summary>
        IList<DataOpeType> listNeedToInitialize;
        /// <summary>
        /// 下载完成事件
        /// </summary>
        DownloadInitialFinishEventHandler downloadInitialFinish;

        #region 属性

        /// <summary>
        /// 靠边归属的系统名称（用于任务管理界面显示）
        /// </summary>
        public string SysName { get; set; }

        /// <summary>
        /// 靠边归属的信息类型名称（用于任务管理界面显示）
        /// </summary>
        public string ContentTypeName { get; set; }

        /// <summary>
        /// 靠边归属的系统的店铺名称（用于任务管理界面显示）
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 靠边归属的信息名称（如果该任务是单条详情下载任务时有用，用于任务管理界面显示）
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// 控制与此任务相关的操作事务
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        /// <summary>
        /// 任务实体
        /// </summary>
        public Entity DownloadTaskEntity { get; set; }

        /// <summary>
        /// 操作类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }

        /// <summary>
        /// 设置/获取 操作的店铺
        /// </summary>
        public Entity Shop { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int ShopId
        {
            // Returns 0 when no shop is set, and detail records then carry shop id 0.
            get
            {
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// 任务执行时间（秒）
        /// </summary>
        public int ElapsedTime { get; set; }

        /// <summary>
        /// 要使用的引擎
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// 是否执行（如果执行返回true，否则返回 false）
        /// </summary>
        public bool InExc { get; set; }

        /// <summary>
        /// 任务的优先级，数值越高越优先完成
        /// </summary>
        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        #endregion 属性

        /// <summary>
        /// Stops the engine and clears InExc so a later Begin is not turned away. The finish
        /// handler stays attached, so any finish the engine raises afterwards still reaches
        /// EngineCanUse_ExcFinish.
        /// </summary>
        public void Stop()
        {
            EngineCanUse.Stop();
            InExc = false;
        }

        /// <summary>
        /// 开始任务
        /// </summary>
        public void Begin()
        {
            // Returning while a run is in progress stops the finish handler from being attached
            // twice and two gathers from sharing the one engine.
            if (InExc)
            {
                return;
            }
            try
            {
                // Set before any work so a re-entrant Begin returns early; the catch below resets
                // it.
                InExc = true;
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Intializing);
                // Attached before the first Gather starts so the first operation's result is not
                // missed.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                downloadTaskService = new DownloadTaskService();
                // Reads the stored conditions for this task as a complaint download; only the
                // DownLoadComplainDTO part is kept.
                downloadComplainDto = downloadTaskService.GetConditionByTaskId(TaskId, ContentTypeEnum.Complain).DownLoadComplainDTO;
                // The list also tracks progress: finished operations are removed, so index 0 is
                // the operation that is running or about to run.
                listNeedToInitialize = GetNeedToInitialize(downloadComplainDto);
                if (listNeedToInitialize.Count > 0)
                {
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.Intialize);
                    SaveSynchInfoByCode(listNeedToInitialize[0].Code);
                    // Starts only the first pending operation; each later one is started from
                    // EngineCanUse_ExcFinish when the previous one ends.
                    EngineCanUse.Gather(Shop, ContentType, listNeedToInitialize[0], TaskId, false);
                }
                else
                {
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.InitializeFinished);
                }
            }
            catch (Exception ex)
            {
                // Undoes Begin's setup so a retry attaches the handler only once, then logs the
                // error, notifies listeners of failure and records InitializeException.
                InExc = false;
                // Guarded because the exception may have come from EngineCanUse itself being null.
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                }
                ExceptionLog.WriteLog(ex, "下载投诉初始失败");
                if (downloadInitialFinish != null)
                {
                    this.downloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitializeException);
            }
        }

        /// <summary>
        /// Maps an operation code to a progress message; codes other than these two post no
        /// message.
        /// </summary>
        private void SaveSynchInfoByCode(string dataOpeTypeCode)
        {
            switch (dataOpeTypeCode)
            {
                case "complain_mydownloadinitial":
                    ControllerService.SaveSynchInfo(this, "正在从我作出的投诉列表中筛选符合条件的投诉");
                    break;
                case "complain_orderdownloadinitial":
                    ControllerService.SaveSynchInfo(this, "正在从我收到的投诉列表中筛选符合条件的投诉");
                    break;
            }
        }

        /// <summary>
        /// Handles the end of one gather operation. The checks run in order: a failed result ends
        /// the run with InitializeException, and a successful result carrying the cancel text ends
        /// it with StopUpDownLoad. Only after both checks is the gathered table read and the next
        /// operation chained.
        /// </summary>
        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                IList<DownloadTaskDetailDTO> ListDownloadTaskDetail = new List<DownloadTaskDetailDTO>();
                service = new DownloadTaskDetailService();
                GatherEngine geEngine = engine as GatherEngine;
                if (!e.IsSuc)
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (downloadInitialFinish != null)
                    {
                        this.downloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.InitializeException);
                    return;
                }
                // Cancellation arrives as a successful result with this exact text; it ends the
                // run without raising DownloadInitialFinish.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.StopUpDownLoad);
                    return;
                }
                // Only the first table is read; an empty DataSet or empty table saves nothing but
                // still advances to the next operation.
                DataSet ds = geEngine.GatherData;
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        //添加任务明细
                        foreach (DataRow row in dt.Rows)
                        {
                            // A row becomes a detail only with a non-empty ts_tsxqdz; its ts_tsbh
                            // value is then the display name and, when a complaint number is
                            // given, the match key.
                            if (!string.IsNullOrEmpty(row["ts_tsxqdz"].ToString()))//投诉详情地址存在
                            {
                                if (!string.IsNullOrEmpty(downloadComplainDto.ComplainNo))//用投诉编号进行查找的情况下
                                {
                                    // Only the row value is trimmed: ComplainNo "A1" matches a row
                                    // value "A1 ", while a ComplainNo of "A1 " matches no row.
                                    if (downloadComplainDto.ComplainNo == row["ts_tsbh"].ToString().Trim())
                                    {                                                                                
                                        dto = new DownloadTaskDetailDTO();
                                        dto.ShopId = ShopId;
                                        dto.ContentType = ContentType;
                                        dto.TaskId = TaskId;
                                        dto.Priority = Priority;
                                        // DataName keeps the untrimmed row value, unlike the
                                        // comparison above.
                                        dto.DataName = row["ts_tsbh"].ToString();
                                        dto.DetailUrl = row["ts_tsxqdz"].ToString();
                                        ListDownloadTaskDetail.Add(dto);
                                        ControllerService.SaveSynchInfo(this, "获取到投诉-" + dto.DataName);
                                    }
                                }
                                else//没有投诉编号时，全部获取
                                {
                                    dto = new DownloadTaskDetailDTO();
                                    dto.ShopId = ShopId;
                                    dto.ContentType = ContentType;
                                    dto.TaskId = TaskId;
                                    dto.Priority = Priority;
                                    dto.DataName = row["ts_tsbh"].ToString();
                                    dto.DetailUrl = row["ts_tsxqdz"].ToString();
                                    ListDownloadTaskDetail.Add(dto);
                                    ControllerService.SaveSynchInfo(this, "获取到投诉-" + dto.DataName);
                                }
                            }

                        }
                        service = new DownloadTaskDetailService();
                        // All details from this operation are saved together after the loop; an
                        // exception from the save goes to the catch below and ends the run with
                        // InitializeException.
                        service.SaveDownloadTaskDetail(ListDownloadTaskDetail);
                    }
                }
                // geEngine.DataOpeType is the operation the engine just ran; removing it moves the
                // next pending one to index 0.
                listNeedToInitialize.Remove(geEngine.DataOpeType);//将已经成功完成的数据操作从初始化的类表中删除
                if (listNeedToInitialize.Count > 0)
                {
                    // Kept true while chaining so a Begin call between gathers still returns
                    // early; set, with the info line, before the gather, whose finish may come
                    // before it returns.
                    InExc = true;
                    SaveSynchInfoByCode(listNeedToInitialize[0].Code);
                    EngineCanUse.Gather(Shop, ContentType, listNeedToInitialize[0], TaskId, false);
                }
                else
                {
                    // Clearing state and detaching before notifying means a listener that calls
                    // Begin again gets a new run with one handler attached.
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    if (downloadInitialFinish != null)
                    {
                        this.downloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, true, null));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.InitializeFinished);

                }
            }
            catch (Exception ex)
            {
                // Any exception while processing results, from saving details or from starting the
                // next gather, ends the whole run; pending operations are not tried.
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (downloadInitialFinish != null)
                {
                    this.downloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitializeException);
            }
        }

        /// <summary>
        /// The accessors combine handlers into the private field that Begin and the callback invoke
        /// directly; adding the same handler twice makes it run twice.
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish
        {
            add
            {
                downloadInitialFinish = (DownloadInitialFinishEventHandler)Delegate.Combine(downloadInitialFinish, value);
            }

            remove
            {

                downloadInitialFinish = (DownloadInitialFinishEventHandler)Delegate.Remove(downloadInitialFinish, value);

            }
        }

        /// <summary>
        /// Chooses operations from Complain_ly: 1 gives Get value 3, 2 gives value 2, and any other
        /// value gives both, value 2 first, so Complain_ly 0 runs value 2 and then value 3.
        /// Virtual, so a subclass can change the set; an empty result makes Begin record
        /// InitializeFinished without gathering.
        /// </summary>
        protected virtual IList<DataOpeType> GetNeedToInitialize(DownLoadComplainDTO downloadComplainDto)
        {
            IList<DataOpeType> list = new List<DataOpeType>();
            if (downloadComplainDto.Complain_ly == 1)
            {
                list.Add(NetShopEngine.DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Get, 3));
            }
            else if (downloadComplainDto.Complain_ly == 2)
            {
                list.Add(NetShopEngine.DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Get, 2));
            }
            else
            {
                list.Add(NetShopEngine.DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Get, 2));
                list.Add(NetShopEngine.DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Get, 3));
            }
            return list;
        }
    }

    #region 下载任务事件参数

    /// <summary>
    /// 下载(初始化的时候用)任务结束后发生的事件的参数
    /// </summary>
    public class DownloadInitialFinishEventArgs : EventArgs
    {
        private bool isSuc;

        private Exception ex;

        /// <summary>
        /// Callers in this file pass a null exception when isSuc is true and the caught or engine
        /// exception when it is false.
        /// </summary>
        public DownloadInitialFinishEventArgs(int taskId, bool isSuc, Exception ex)
        {
            this.isSuc = isSuc;
            this.ex = ex;
            this.TaskId = taskId;
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId { get; private set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuc
        {
            get { return isSuc; }
        }

        public Exception Ex
        {
            get { return ex; }
        }
    }

    /// <summary>
    /// 下载任务详情结束后发生的事件的参数
    /// </summary>
    public class DownloadDataFinishEventArgs : EventArgs
    {
        private bool isSuc;

        private Exception ex;

        /// <summary>
        /// Same fields as the initialization args plus TaskDetailId, so a listener can tell which
        /// detail record finished.
        /// </summary>
        public DownloadDataFinishEventArgs(int taskId, int taskDetailId, bool isSuc, Exception ex)
        {
            this.isSuc = isSuc;
            this.ex = ex;
            this.TaskId = taskId;
            this.TaskDetailId = taskDetailId;
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId { get; private set; }

        /// <summary>
        /// DownLoad任务详情ID
        /// </summary>
        public int TaskDetailId { get; private set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuc
        {
            get { return isSuc; }
        }

        public Exception Ex
        {
            get { return ex; }
        }
    }

    /// <summary>
    /// 下载任务结束后发生的事件的参数
    /// </summary>
    public class DownloadTaskFinishEventArgs : EventArgs
    {
        private bool isSuc;

        private Exception ex;

        /// <summary>
        /// Same fields as DownloadInitialFinishEventArgs, for the end of a whole task rather than
        /// its initialization.
        /// </summary>
        public DownloadTaskFinishEventArgs(int taskId, bool isSuc, Exception ex)
        {
            this.isSuc = isSuc;
            this.ex = ex;
            this.TaskId = taskId;
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId { get; private set; }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuc
        {
            get { return isSuc; }
        }

        public Exception Ex
        {
            get { return ex; }
        }
    }

    #endregion 下载任务事件参数

}
