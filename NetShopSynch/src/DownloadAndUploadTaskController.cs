/*
 * Runs a one-second Windows Forms timer that picks the next download task, download detail or
 * upload from the database and starts it, alternating between the download and upload directions
 * through lastSynchOperate. A task from the database runs on a pooled browser engine, or on its
 * own worker thread when TaskFactory turns it into an API variant. When a monitor process is
 * found, each chosen task is first offered to it by key, and it starts only when the monitor's
 * reply comes back through ExcTaskWhereWaitExc; an end command follows when the task finishes.
 * Running work is tracked in busy maps keyed by task or detail id, engines move between a busy
 * list and a free list, and finish handlers write the new state, empty the maps and raise
 * DownloadTaskStateChanged. One shared instance comes from GetDownloadAndUploadTaskController, and
 * StartDownloadAndUpload and StopDownloadAndUpload switch the timer on and off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using DataUtil;
using Renrafen.CommonUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Only the private constructor creates an instance, so all callers share the busy maps, the
    /// engine lists and the waitExcTask and waitExcTaskCmd pair. Timer ticks and engine callbacks
    /// run on the UI thread, while API tasks run on worker threads. Those worker threads send their
    /// final map changes back to the UI thread through InvokeOnUiThread.
    /// </summary>
    public class DownloadAndUploadTaskController
    {
        #region ---------------属性和字段---------------

        /// <summary>
        /// True while the timer is switched on. Only StartDownloadAndUpload and
        /// StopDownloadAndUpload write it, through the private setter, and each checks the current
        /// value first, so the setter runs only on a real change.
        /// </summary>
        public bool InExc
        {
            get
            {
                return inExc;
            }
            private set
            {
                // The setter always waits three seconds on the calling thread before it switches
                // the timer. Setting it to false stops work in a fixed order: running uploads are
                // stopped, then uploads are put back to waiting, then running download details are
                // stopped before their parent download tasks, and finally downloads are put back
                // to waiting.
                Thread.Sleep(3000);
                // Switching on only enables the timer. No task is started here; the first Tick,
                // about one second later, searches for work.
                if (value == true)
                {
                    timer.Enabled = true;
                }
                else
                {
                    // The timer is disabled before any task is stopped, so no Tick can pick new
                    // work while the running work is being shut down.
                    timer.Enabled = false;
                    //停止正在运行的上传任务
                    foreach (KeyValuePair<int, IUploadTask> kvp in BusyUploadTaskDic)
                    {
                        // Only tasks that are still executing get Stop. Their entries are left in
                        // BusyUploadTaskDic, and the same holds for the two download maps below.
                        if (kvp.Value.InExc == true)
                        {
                            kvp.Value.Stop();
                        }
                    }
                    //将正在上传任务设置为待上传
                    this.controllerService.SetAllUploadTaskWaitUpload();
                    //停止正在运行的下载详细任务

                    foreach (KeyValuePair<int, IDownloadTaskDetail> kvp in BusyDownloadTaskDetailDic)
                    {
                        if (kvp.Value.InExc == true)
                        {
                            kvp.Value.Stop();
                        }
                    }
                    //停止正在运行的下载任务
                    foreach (KeyValuePair<int, IDownloadTask> kvp in BusyDownloadTaskDic)
                    {
                        if (kvp.Value.InExc == true)
                        {
                            kvp.Value.Stop();
                        }
                    }
                    //将正在下载任务设置为待下载
                    this.controllerService.SetAllDownloadTaskWaitDownload();
                }
                // inOperate is cleared so the next Tick is not skipped by a guard left set by a
                // stopped run.
                this.inOperate = false;
                // The field changes only after the timer and the tasks have been switched, so the
                // getter still returns the old value during the three-second wait and the stop
                // work.
                this.inExc = value;
            }
        }

        /// <summary>
        /// Engines handed out by UseEngine and not yet given back by RecycleEngine. ClearEngine
        /// scans this list each tick. CheckShopIsBuzy and the login handler match on its ShopId
        /// values.
        /// </summary>
        private IList<BaseEngine> BusyEngineList
        {
            get;
            set;
        }

        /// <summary>
        /// Idle engines kept for reuse. GetGatherEngine and GetUploaderEngine search this list by
        /// shop or platform before they build a new engine. A free engine stays listed until
        /// UseEngine moves it.
        /// </summary>
        private IList<BaseEngine> FreeEngineList
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by upload TaskId. While an id is here, BeginUploadData refuses that task and
        /// GetUploadTaskFirst will not return it again.
        /// </summary>
        private Dictionary<int, IUploadTask> BusyUploadTaskDic
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by download TaskId. It holds both tasks being initialised and parent tasks whose
        /// details are running, so one entry can stand for either phase.
        /// </summary>
        private Dictionary<int, IDownloadTask> BusyDownloadTaskDic
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by TaskDetailId, not by the parent TaskId. The stop pass and
        /// HasDetailInDownloading find a parent's details by comparing each value's TaskId.
        /// </summary>
        private Dictionary<int, IDownloadTaskDetail> BusyDownloadTaskDetailDic
        {
            get;
            set;
        }

        /// <summary>
        /// Start times of busy uploads by TaskId. StopBusyUploadTasks removes an entry together
        /// with its task.
        /// </summary>
        private Dictionary<int, DateTime> BusyUploadTaskStartTimeDic
        {
            get;
            set;
        }

        /// <summary>
        /// Per download TaskId, the moment from which unsaved seconds are counted.
        /// ChangeElapsedTime resets it to now each time it adds seconds, so it marks the last save,
        /// not the first start.
        /// </summary>
        private Dictionary<int, DateTime> BusyDownloadTaskStartTimeDic
        {
            get;
            set;
        }

        /// <summary>
        /// 启动同步服务
        /// </summary>
        public void StartDownloadAndUpload()
        {
            // A second start while already running returns at once and skips the setter's
            // three-second wait.
            if (InExc == true)
            {
                return;
            }
            InExc = true;
        }


        /// <summary>
        /// 停止同步服务
        /// </summary>
        public void StopDownloadAndUpload()
        {
            // Stopping while already stopped returns at once. Tasks are not stopped again, and the
            // stored states are not reset a second time.
            if (InExc == false)
            {
                return;
            }
            InExc = false;
        }

        /// <summary>
        /// 获取任务控制管理器
        /// </summary>
        /// <returns></returns>
        public static DownloadAndUploadTaskController GetDownloadAndUploadTaskController()
        {
            // The instance is created on the first call, and every later call returns that same
            // instance.
            if (downloadAndUploadTaskController == null)
            {
                if (downloadAndUploadTaskController == null)
                {
                    // The first call runs the constructor. It creates a Windows Forms timer and a
                    // WebBrowser control, both tied to the message loop of the calling thread, and
                    // it subscribes to login progress.
                    downloadAndUploadTaskController = new DownloadAndUploadTaskController();
                }
            }
            return downloadAndUploadTaskController;
        }

        #endregion


        /// <summary>
        /// Static lock held while UseEngine and RecycleEngine move an engine between BusyEngineList
        /// and FreeEngineList, so both list changes happen as one step.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// The shared instance, set once by GetDownloadAndUploadTaskController and returned on
        /// every call.
        /// </summary>
        private static DownloadAndUploadTaskController downloadAndUploadTaskController = null;

        /// <summary>
        /// Every database read and write in this class goes through this service. It is created in
        /// Initial and is also handed to each created task as ControllerService.
        /// </summary>
        private DownloadAndUploadTaskControllerService controllerService;

        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Guard against overlapping ticks. timer_Tick sets it at the start and clears it in its
        /// finally block, and the InExc setter also clears it.
        /// </summary>
        private bool inOperate = false;

        /// <summary>
        /// Backing field for InExc. It is written only at the end of the setter.
        /// </summary>
        private bool inExc = false;


        /// <summary>
        /// Set by UploadDataFail. The upload finish paths read it and clear it once no upload is
        /// left waiting, so the failure summary is shown at most once per batch.
        /// </summary>
        private bool existTasksFailed = false;

        //当前自动处理的任务，当某任务被用户选中之时，如果自动处理该任务，则使此变量为空。
        //该变量与waitExcTask在某任务需要在进程间切换时有效
        private bool autoExecuteTask = true; //是否自动处理任务

        /// <summary>
        /// Set in timer_Tick together with waitExcTaskCmd after an APPLY_EXC_TASK command is sent.
        /// It is cleared by ExcTaskWhereWaitExc, or by a login failure of a shop with a busy
        /// engine.
        /// </summary>
        private ITask waitExcTask; //被选择准备处理的网店任务

        /// <summary>
        /// While this is true, timer_Tick still handles stops and elapsed time but picks no new
        /// task. Only ExcTaskWhereWaitExc or a login failure sets it back to false.
        /// </summary>
        private bool waitExcTaskCmd = false; //选择执任务时，是否发送命令到主程序


        /// <summary>
        /// Starting from UPLOAD makes the first search in GetTaskNeedDownloadOrUpload begin with
        /// downloads. For example, after a download has run it holds DOWNLOAD, so the next tick
        /// searches uploads first.
        /// </summary>
        private SynchOperateEnum lastSynchOperate = SynchOperateEnum.UPLOAD;//上一次操作是下载还是上传。上一次下载，则本次上传，反之亦然

        /// <summary>
        /// The timer is created disabled. Nothing runs until StartDownloadAndUpload switches InExc
        /// on, even though Initial has already built the maps and the browser.
        /// </summary>
        private DownloadAndUploadTaskController()
        {
            timer = new System.Windows.Forms.Timer();
            // The tick fires every 1000 ms. A Windows Forms timer raises Tick on the UI thread, so
            // the handlers here share that thread with the engine and browser callbacks.
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            // Login progress for any shop is routed here, so that login failures can stop that
            // shop's queued work.
            SysLogin.LoginProgessChanged += new LoginProgessChangedEventHandler(SysLogin_LoginProgessChanged);

            // Initial runs after the timer and the login subscription are set up. It creates the
            // busy maps and engine lists that the handlers use.
            Initial();
        }

        /// <summary>
        /// Only shops with an engine in BusyEngineList are handled, so progress for a shop with no
        /// busy engine is ignored. A shop with two busy engines has its tasks stopped, and its
        /// progress text saved, once for each engine.
        /// </summary>
        void SysLogin_LoginProgessChanged(object sender, LoginProgessChangedEventArgs e)
        {
            for (int i = 0; i < this.BusyEngineList.Count; i++)
            {
                BaseEngine engine = this.BusyEngineList[i];
                if (engine.ShopId == e.Shop.GetInt("id"))
                {
                    // When the progress text holds the failure marker at any position past the
                    // first character, every upload and download of that shop is set to stopped.
                    // Any pending request to the monitor is also dropped, so the next tick can
                    // pick new work.
                    if (e.ProgressInfo != null && e.ProgressInfo.IndexOf("失败") > 0)
                    {
                        // Only the stored states change here. The running task objects are not
                        // touched in this handler.
                        this.controllerService.SetAllUploadTaskStopUploadByShopId(engine.ShopId);
                        this.controllerService.SetAllDownloadTaskStopDownloadByShopId(engine.ShopId);

                        this.waitExcTaskCmd = false;
                        this.waitExcTask = null;
                    }
                    // The progress text is always saved as system-level info (type 0), whether or
                    // not it reported a failure.
                    this.controllerService.SaveSynchInfo(0, e.ProgressInfo);
                }
            }
        }

        /// <summary>
        /// //声明浏览器对象
        /// </summary>
        private System.Windows.Forms.WebBrowser wb;

        /// <summary>
        /// Body element created once from the blank page. It stays null until DocumentCompleted has
        /// fired, and RalsaVel product uploads receive whatever value it holds at that moment.
        /// </summary>
        private System.Windows.Forms.HtmlElement bodyHe;

        /// <summary>
        /// Builds the runtime state in this order: the auto-execute setting, the service, the five
        /// busy maps, the two engine lists, and last the hidden browser.
        /// </summary>
        private void Initial()
        {
            BaseController controller = new BaseController();
            // AutoExecuteTask defaults to true when the user config has no value.
            this.autoExecuteTask = DataConvert.ToBoolean(controller.GetUserConfig("NetShopSynch", "Basic", "AutoExecuteTask", "true"));
            // The same setting is pushed to DistributeShops, so both read the value loaded from
            // the user config.
            DistributeShops.AutoExecuteTask = this.autoExecuteTask;

            this.controllerService = new DownloadAndUploadTaskControllerService();
            this.BusyDownloadTaskDic = new Dictionary<int, IDownloadTask>();
            this.BusyDownloadTaskDetailDic = new Dictionary<int, IDownloadTaskDetail>();
            this.BusyDownloadTaskStartTimeDic = new Dictionary<int, DateTime>();
            this.BusyUploadTaskDic = new Dictionary<int, IUploadTask>();
            this.BusyUploadTaskStartTimeDic = new Dictionary<int, DateTime>();

            this.BusyEngineList = new List<BaseEngine>();
            this.FreeEngineList = new List<BaseEngine>();

            //创建浏览器对象
            this.wb = new System.Windows.Forms.WebBrowser();
            // The handler is attached before Navigate, so the single completion of the blank page
            // is not missed.
            this.wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wb_DocumentCompleted);
            // Loading a blank page makes DocumentCompleted fire once, which creates the body
            // element later handed to RalsaVel product uploads.
            this.wb.Navigate("about:blank");
        }

        //当WebBrowser加载完空白页面后（仅加载一次，几乎不返回任何消息），创建<body>标签
        void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The sender and the event arguments are not used. The field wb is checked instead,
            // and then its Document.
            if (wb != null)
            {
                if (wb.Document != null)
                {
                    HtmlDocument doc = wb.Document;
                    // The created element is not inserted into the document; only the reference is
                    // kept in bodyHe. Each later completion of the page would replace it.
                    this.bodyHe = doc.CreateElement("body");
                }
            }
        }

        /// <summary>
        /// Both stop passes ask the database which busy ids should stop. Downloads and their
        /// details are handled before uploads.
        /// </summary>
        private void StopTasksWhichUserStoped()
        {
            StopBusyDownloadTasks();
            StopBusyUploadTasks();
        }

        /// <summary>
        /// 执行在“主程序”中在等待执行的任务
        /// </summary>
        /// <param name="taskKey"></param>
        public void ExcTaskWhereWaitExc(string taskKey)
        {
            // This runs only while a request sent by Tick is still pending, and only for the task
            // whose key the monitor echoes back. In every other case the end command is sent, so
            // the monitor releases the key.
            if (this.waitExcTaskCmd == true)
            {
                // The flag and the pending task are cleared first, so a second reply with the same
                // key finds nothing pending and only sends the end command.
                this.waitExcTaskCmd = false;

                ITask theTask = this.waitExcTask;
                this.waitExcTask = null;

                // The pending task is cleared before the key check, so a mismatched reply also
                // discards it. Tick will then pick a task again.
                if (this.GetTaskKey(theTask) == taskKey)
                {
                    // Only the three known task types have their stored state read again. A task
                    // of any other type keeps the default and runs when CanExcTask allows.
                    bool shouldExecute = true;//默认表示要求ExcTask

                    // The stored state is read again because the user may have deleted or stopped
                    // the task while the monitor was deciding.
                    if (theTask is IUploadTask)
                    {
                        // For example, if the user deleted upload 12 while the monitor decided,
                        // the stored state is DEL, so the task does not run and the end command
                        // for "U_12" is sent below.
                        UploadStateEnum state = this.controllerService.GetUploadTaskState(((IUploadTask)theTask).TaskId);
                        if (state == UploadStateEnum.DEL || state == UploadStateEnum.STOP_UPLOAD)
                        {
                            shouldExecute = false;
                        }
                    }
                    else if (theTask is IDownloadTask)
                    {
                        DownloadStateEnum state = this.controllerService.GetDownloadTaskState(((IDownloadTask)theTask).TaskId);
                        if (state == DownloadStateEnum.DEL || state == DownloadStateEnum.STOP_DOWNLOAD)
                        {
                            shouldExecute = false;
                        }
                    }
                    else if (theTask is IDownloadTaskDetail)
                    {
                        // A detail is skipped when its parent task is deleted or stopped, and also
                        // when the detail itself is.
                        DownloadStateEnum state = this.controllerService.GetDownloadTaskState(((IDownloadTaskDetail)theTask).TaskId);
                        if (state == DownloadStateEnum.DEL || state == DownloadStateEnum.STOP_DOWNLOAD)
                        {
                            shouldExecute = false;
                        }
                        else
                        {
                            if (theTask is IDownloadTaskDetail)
                            {
                                // The detail's own state is looked up by TaskDetailId. The parent
                                // check above used TaskId.
                                state = this.controllerService.GetDownloadTaskDetailState(((IDownloadTaskDetail)theTask).TaskDetailId);
                                if (state == DownloadStateEnum.DEL || state == DownloadStateEnum.STOP_DOWNLOAD)
                                {
                                    shouldExecute = false;
                                }
                            }
                        }
                    }

                    // ExcTask is responsible for sending the end command later, so returning here
                    // skips the immediate one below.
                    if (shouldExecute == true && this.CanExcTask(theTask) == true)
                    {
                        ExcTask(theTask);
                        return;
                    }
                }

            }
            // Reached when no request is pending, when the keys differ, when the task was stopped
            // or deleted, or when the task is null. For example, with "U_12" pending and a reply
            // of "D_12", the pending task is dropped and the end command goes out for "D_12".
            this.SendEndExcTaskCmd(taskKey);
        }


        /// <summary>
        /// Public entry used by the finish handlers. It builds the same key that timer_Tick sent
        /// with APPLY_EXC_TASK, so the monitor can match the end to the request.
        /// </summary>
        public void SendEndExcTaskCmd(ITask task)
        {
            string theTaskKey = GetTaskKey(task);
            this.SendEndExcTaskCmd(theTaskKey);
        }

        private void SendEndExcTaskCmd(string taskKey)
        {
            // With no monitor process running there is no one to notify, and the command is
            // dropped.
            Process watchProcess = ProcessUtil.GetWatchProcess();
            if (watchProcess == null)
            {
                return;
            }

            // SHOW_FORM_MONITOR is the command type for every message this class sends: the apply
            // request, the end notice and the task messages. Only the parameter name tells them
            // apart.
            ProcessSycnCmd cmd = new ProcessSycnCmd();
            cmd.CmdEnum = ProcessSycnCmdEnum.SHOW_FORM_MONITOR;
            // The key tells the monitor which task has finished, so that tasks run in the order
            // their requests were sent.
            cmd.CmdParms.Add("END_EXC_TASK", taskKey);//END_EXC_TASK表示结束执行任。参数表示任务key，保证最先发送命令的任务先执行
            // The result of the send is ignored here. timer_Tick, by contrast, runs the task
            // locally when its apply command cannot be delivered.
            ProcessSycnCmdSender.SendCmdToProcess(watchProcess.Id, cmd);
        }

        /// <summary>
        /// Builds the key shared with the monitor process. Upload 12 gives "U_12", download task 12
        /// gives "D_12", and download detail 7 gives "DT_7". Any task that is neither upload nor
        /// download task is treated as a detail.
        /// </summary>
        private string GetTaskKey(ITask task)
        {
            string taskKey = null;
            if (task is IUploadTask)
            {
                taskKey = "U_" + ((IUploadTask)task).TaskId;
            }
            else if (task is IDownloadTask)
            {
                taskKey = "D_" + ((IDownloadTask)task).TaskId;
            }
            else
            {
                taskKey = "DT_" + ((IDownloadTaskDetail)task).TaskDetailId;
            }

            return taskKey;
        }


        /// <summary>
        /// The only check is for null. A null task also resets the alternation to UPLOAD, so the
        /// next search starts with downloads.
        /// </summary>
        private bool CanExcTask(ITask task)
        {
            if (task == null)
            {
                this.lastSynchOperate = SynchOperateEnum.UPLOAD;
                return false;
            }

            return true;
        }


        /// <summary>
        /// 执行某下载任务
        /// </summary>
        /// <param name="task"></param>
        private void ExcTask(ITask task)
        {
            // timer_Tick and ExcTaskWhereWaitExc call this only after CanExcTask, so a null task
            // is caught by both checks.
            if (task == null)
            {
                this.lastSynchOperate = SynchOperateEnum.UPLOAD;
                return;
            }

            // The factory may replace the task with an API-based variant. A null result means
            // there is nothing runnable, and the alternation is reset as above.
            task = TaskFactory.GetTask(task);

            if (task == null)
            {
                this.lastSynchOperate = SynchOperateEnum.UPLOAD;
                return;
            }

            // The engine-based branches return here. Only the API branches fall through to start
            // the worker thread below.
            if (task is IDownloadTask)
            {//如果是下载任务
                // On the engine path the result comes back later through
                // task_DownloadInitialFinish, which also sends the end command.
                IDownloadTask downloadTask = task as IDownloadTask;
                this.BeginInitialDownloadTask(downloadTask);
                this.lastSynchOperate = SynchOperateEnum.DOWNLOAD;
                return;
            }
            else if (task is IDownloadTaskDetail)
            {//下载任务详细
                IDownloadTaskDetail taskDetail = task as IDownloadTaskDetail;
                IDownloadTask downloadTask = null;
                int downloadTaskId = taskDetail.TaskId;
                // The parent task comes from the busy map when it is already running there.
                // Otherwise it is rebuilt from the database, and BeginDownloadData then adds it to
                // the busy map.
                if (!this.BusyDownloadTaskDic.ContainsKey(downloadTaskId))
                {
                    Entity entDownloadTask = this.controllerService.GetDownloadTaskById(downloadTaskId);
                    downloadTask = this.CreateDownloadTaskByEntity(entDownloadTask);
                }
                else
                {
                    downloadTask = this.BusyDownloadTaskDic[downloadTaskId];
                }
                this.BeginDownloadData(downloadTask, taskDetail);
                this.lastSynchOperate = SynchOperateEnum.DOWNLOAD;
                return;
            }
            else if (task is IUploadTask)
            {//如果是上传
                IUploadTask uploadTask = task as IUploadTask;
                // The bool from BeginUploadData is not checked, so an upload it refuses still sets
                // the alternation to UPLOAD.
                this.BeginUploadData(uploadTask);
                this.lastSynchOperate = SynchOperateEnum.UPLOAD;
                return;
            }
            else if (task is IApiDownload)
            {
                // The wrapped task carries the ids, the shop and the content type. The API wrapper
                // itself is what the worker thread receives.
                IDownloadTask downloadTask = ((IApiDownload)task).DownloadTask;
                // Both synch states are written in this order before the state is set to
                // INITIALING, mirroring what the engine path records.
                this.controllerService.SaveSynchInfo(downloadTask, SynchStateEnum.DOWNLOAD_INMOVE);
                this.controllerService.SaveSynchInfo(downloadTask, SynchStateEnum.DOWNLOAD_INITIALING);
                this.controllerService.SetDownloadTaskState(downloadTask.TaskId, (int)DownloadStateEnum.INITIALING);
                this.lastSynchOperate = SynchOperateEnum.DOWNLOAD;
            }
            else if (task is IApiDownloadDetail)
            {
                IDownloadTaskDetail taskDetail = ((IApiDownloadDetail)task).DownloadTaskDetail;
                this.controllerService.SaveSynchInfo(taskDetail, SynchStateEnum.DETAIL_DOWNLOAD_INMOVE);
                this.controllerService.SaveSynchInfo(taskDetail, SynchStateEnum.DETAIL_DOWNLOADING);
                Entity downloadTaskEntity;
                // The detail's state is written as DOWNLOADING before the thread starts. The
                // parent entity returned through the out parameter is not used here.
                this.controllerService.SetDownloadTaskDetailState(taskDetail.TaskId, taskDetail.TaskDetailId, (int)DownloadStateEnum.DOWNLOADING, null, out downloadTaskEntity);
                this.lastSynchOperate = SynchOperateEnum.DOWNLOAD;
            }
            else if (task is IApiUpload)
            {
                IUploadTask upload = ((IApiUpload)task).UploadTask;
                this.controllerService.SaveSynchInfo(upload, SynchStateEnum.UPLOAD);
                this.controllerService.SaveSynchInfo(upload, SynchStateEnum.CONFIRM_UPLOAD);
                // For shops with sysId 5, UPLOADING is written only when the stored state is
                // waiting, uploading or stopped. Other shops are always set to UPLOADING.
                if (upload.Shop.GetInt("sysId") == (int)SysInfoEnum.Amazon)
                {
                    // The state read here comes from the entity loaded when the task was built,
                    // not from a fresh database query.
                    int uploadState = upload.UploadTaskEntity.GetInt("uploadState");
                    UploadStateEnum state = UploadStateGetter.GetUploadState(uploadState);
                    if (state == UploadStateEnum.WAIT_UPLOAD || state == UploadStateEnum.UPLOADING || state == UploadStateEnum.STOP_UPLOAD)
                    {
                        this.controllerService.SetUploadTaskState(upload.TaskId, (int)UploadStateEnum.UPLOADING);
                    }
                }
                else
                {
                    this.controllerService.SetUploadTaskState(upload.TaskId, (int)UploadStateEnum.UPLOADING);
                }
                this.lastSynchOperate = SynchOperateEnum.UPLOAD;
            }

            // API calls run on their own thread so the UI-thread timer keeps ticking. The thread
            // ends itself in ExcTaskUseApi.
            Thread ExcTask = new Thread(new ParameterizedThreadStart(ExcTaskUseApi));
            // A new Thread is a foreground thread by default, so a long API call keeps the process
            // alive until it returns. A task that matches none of the branches above also reaches
            // this point, and ExcTaskUseApi then does nothing with it.
            ExcTask.Start(task);
        }

        /// <summary>
        /// This is the fallback when the API throws TopApiException: the same work is restarted
        /// through a browser engine. InExc is reset first so the engine path starts from an idle
        /// task.
        /// </summary>
        private void ExcTaskUseEngineWhenApiFail(ITask task)
        {
            if (task == null)
            {
                return;
            }

            if (task is IApiDownload)
            {
                IDownloadTask downloadTask = ((IApiDownload)task).DownloadTask;
                // The fallback reuses the same task object, so the InExc value left by the API
                // attempt is cleared first.
                downloadTask.InExc = false;
                // From here the engine path owns the task. Its finish handler sends the end
                // command, which is why the API method skipped it.
                this.BeginInitialDownloadTask(downloadTask);
            }
            else if (task is IApiDownloadDetail)
            {
                IDownloadTaskDetail taskDetail = ((IApiDownloadDetail)task).DownloadTaskDetail;
                IDownloadTask downloadTask = null;
                int taskId = taskDetail.TaskId;
                // Same parent lookup as in ExcTask. The parent is taken from the busy map or
                // rebuilt from its database row.
                if (!this.BusyDownloadTaskDic.ContainsKey(taskId))
                {
                    Entity entDownloadTask = this.controllerService.GetDownloadTaskById(taskId);
                    downloadTask = this.CreateDownloadTaskByEntity(entDownloadTask);
                }
                else
                {
                    downloadTask = this.BusyDownloadTaskDic[taskId];
                }
                taskDetail.InExc = false;
                this.BeginDownloadData(downloadTask, taskDetail);
            }
            else if (task is IApiUpload)
            {
                IUploadTask upload= ((IApiUpload)task).UploadTask;
                // The upload is taken out of the busy map because BeginUploadData refuses any task
                // already in it.
                if (this.BusyUploadTaskDic.ContainsKey(upload.TaskId))
                {
                    this.BusyUploadTaskDic.Remove(upload.TaskId);
                }
                upload.InExc = false;
                // If BeginUploadData refuses the task, for example because of a same-shop
                // product_add or product_delete conflict, no engine run starts.
                this.BeginUploadData(upload);
            }
        }

        /// <summary>
        /// Hands a call that ends a task to the UI thread (the common label), where the busy maps
        /// are changed, when it comes from an API thread. False when it may run where it is.
        /// </summary>
        private static bool InvokeOnUiThread(Delegate method, params object[] args)
        {
            // The common label's thread serves as the UI thread for every marshalled finish call
            // in this class.
            Label label = WebBrowserDisposer.CommonLabel;
            if (label == null || !label.InvokeRequired)
            {
                // With no label, or when already on the label's thread, the caller goes on and
                // does the work itself.
                return false;
            }
            // Invoke blocks the worker thread until the UI thread has run the method. The method
            // calls itself again there, finds InvokeRequired false, gets false back from this
            // helper, and does the real work.
            label.Invoke(method, args);
            return true;
        }

        /// <summary>
        /// Delegate type passed to Control.Invoke for the fallback, since Invoke needs a concrete
        /// delegate.
        /// </summary>
        private delegate void ExcTaskUseEngineWhenApiFailDel(ITask task);
        /// <summary>
        /// Engines and WebBrowser controls must be created on the UI thread, so the fallback is
        /// marshalled through the common label when called from the API thread.
        /// </summary>
        private void ExcTaskUseEngineWhenApiFailSafe(ITask task)
        {
            // Invoke blocks the API thread until the engine run has been started on the UI thread.
            // The API method then leaves its finally block without sending an end command.
            if (WebBrowserDisposer.CommonLabel.InvokeRequired)
            {
                ExcTaskUseEngineWhenApiFailDel del = ExcTaskUseEngineWhenApiFail;
                WebBrowserDisposer.CommonLabel.Invoke(del, task);
            }
            else
            {
                ExcTaskUseEngineWhenApiFail(task);
            }
        }

        /// <summary>
        /// Runs on the API worker thread. It registers the task as busy, runs the blocking API
        /// call, and then reports success or failure. Both result paths hand their map changes back
        /// to the UI thread.
        /// </summary>
        private void ExcTaskUseApiForDownload(IApiDownload apiDownload)
        {
            IDownloadTask downloadTask = apiDownload.DownloadTask;
            // A non-null topApiEx means the engine fallback has taken over. The end command is
            // then left to the engine's finish handler, so it is not sent twice.
            TopApiException topApiEx = null;
            try
            {
                //主要是防止出现，点击重新下载报表时，由于程序没有找到有数据要下载的报表，所以没有更新"数据状态表"，
                //因此，要更新。之后，才能加载“数据状态表”
                if (downloadTask.ContentType == ContentTypeEnum.PRODUCT ||
                    downloadTask.ContentType == ContentTypeEnum.PRODUCT_BASE ||
                    downloadTask.ContentType == ContentTypeEnum.SOLD_REPORT ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_SALE_LIST ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_ExpressRecord ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_WaybillRecord
                    )
                {
                    // These six content types have their synch state set before the download
                    // starts. The same six types are handled again in the success and failure
                    // paths below.
                    this.controllerService.SetSynchState(downloadTask.ShopId, downloadTask.TaskId, downloadTask.ContentType);
                }
                // The task is registered before Begin, so the stop pass and the elapsed-time clock
                // see it while the API call runs.
                if (BusyDownloadTaskDic.ContainsKey(downloadTask.TaskId) == false)
                {
                    BusyDownloadTaskDic.Add(downloadTask.TaskId, downloadTask);
                }
                if (BusyDownloadTaskStartTimeDic.ContainsKey(downloadTask.TaskId) == false)
                {
                    BusyDownloadTaskStartTimeDic.Add(downloadTask.TaskId, DateTime.Now);
                }

                downloadTask.InExc = true;
                // Begin blocks this thread for the whole API call. A TopApiException thrown from
                // it sends control to the engine fallback.
                apiDownload.Begin();

                this.controllerService.SaveSynchInfo(downloadTask, SynchStateEnum.DOWNLOAD_CREATED);
                // DownloadTaskInitialSuc marks the details as created, takes the task out of the
                // busy maps after saving its elapsed time, and tells listeners the new state.
                this.DownloadTaskInitialSuc(downloadTask);

                // PRODUCT only updates the synch task here. The other listed types are marked
                // complete and DOWNLOADED at once, with no detail phase.
                if (downloadTask.ContentType == ContentTypeEnum.PRODUCT)
                {
                    this.controllerService.UpdateSynchTask(downloadTask.ShopId, downloadTask.TaskId, downloadTask.ContentType);
                }
                else if (downloadTask.ContentType == ContentTypeEnum.PRODUCT_BASE ||
                    downloadTask.ContentType == ContentTypeEnum.SOLD_REPORT ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_SALE_LIST ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_ExpressRecord ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_WaybillRecord
                    )
                {
                    this.controllerService.SaveSynchInfo(downloadTask, SynchStateEnum.DOWNLOAD_COMPLETE);
                    this.controllerService.SetDownloadTaskState(downloadTask.TaskId, (int)DownloadStateEnum.DOWNLOADED);
                    this.controllerService.UpdateSynchTask(downloadTask.ShopId, downloadTask.TaskId, downloadTask.ContentType);

                    // After a sold report download, the item-deletion data for that shop and
                    // content type is also updated.
                    if (downloadTask.ContentType == ContentTypeEnum.SOLD_REPORT)
                    {
                        this.controllerService.UpdateSpItemDel(downloadTask.ShopId, (int)downloadTask.ContentType);
                    }
                }
            }
            catch (TopApiException ex)
            {
                // Recording the exception is what makes the finally block leave the end command to
                // the engine path.
                topApiEx = ex;
                this.ExcTaskUseEngineWhenApiFailSafe(apiDownload);
            }
            catch (Exception ex)
            {
                // msg stays null when the exception has an empty message, and the log call then
                // receives null.
                string msg = null;
                if (!string.IsNullOrEmpty(ex.Message))
                {
                    // This known null-reference text is replaced by a hint about AWS or key
                    // settings before it is logged.
                    msg = ex.Message.Replace("String 引用没有设置为 String 的实例", "AWS或者密钥填写不正确,");
                }

                // Only the message text is logged here, not the exception object. The detail and
                // upload variants pass the whole exception instead.
                ExceptionLog.WriteLog(msg);
                this.controllerService.SaveSynchInfo(downloadTask, SynchStateEnum.DOWNLOAD_FAIL);
                // DownloadTaskInitialFail writes DOWNLOAD_FAIL with the error text, updates the
                // synch task, empties the maps, notifies listeners, and may show the slow-network
                // notice.
                this.DownloadTaskInitialFail(downloadTask, ex);
                if (downloadTask.ContentType == ContentTypeEnum.PRODUCT ||
                    downloadTask.ContentType == ContentTypeEnum.PRODUCT_BASE ||
                    downloadTask.ContentType == ContentTypeEnum.SOLD_REPORT ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_SALE_LIST ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_ExpressRecord ||
                    downloadTask.ContentType == ContentTypeEnum.ORDER_WaybillRecord)
                {
                    this.controllerService.UpdateSynchTask(downloadTask.ShopId, downloadTask.TaskId, downloadTask.ContentType);
                }
            }
            finally
            {
                // Runs after success and after an ordinary failure. For example, a TopApiException
                // sets topApiEx, so this check skips the command and the engine finish handler
                // sends it later.
                if (topApiEx == null)
                {
                    this.SendEndExcTaskCmd(downloadTask);
                }
            }
        }

        /// <summary>
        /// Runs on the API worker thread. It makes sure the parent task and the detail are both
        /// registered as busy, runs the blocking call, and then records the result.
        /// </summary>
        private void ExcTaskUseApiForDownloadDetail(IApiDownloadDetail apiDownloadDetail)
        {
            IDownloadTaskDetail taskDetail = apiDownloadDetail.DownloadTaskDetail;
            TopApiException topApiEx = null;
            try
            {
                IDownloadTask downloadTask = null;
                // Rebuilding the parent from its database row lets the parent's elapsed time count
                // while a detail runs, even when the parent was not already busy.
                if (!this.BusyDownloadTaskDic.ContainsKey(taskDetail.TaskId))
                {
                    Entity entDownloadTask = this.controllerService.GetDownloadTaskById(taskDetail.TaskId);
                    downloadTask = this.CreateDownloadTaskByEntity(entDownloadTask);
                }
                else
                {
                    downloadTask = this.BusyDownloadTaskDic[taskDetail.TaskId];
                }
                if (!BusyDownloadTaskDic.ContainsKey(taskDetail.TaskId))
                {
                    BusyDownloadTaskDic.Add(taskDetail.TaskId, downloadTask);
                }
                if (BusyDownloadTaskStartTimeDic.ContainsKey(taskDetail.TaskId) == false)
                {
                    BusyDownloadTaskStartTimeDic.Add(taskDetail.TaskId, DateTime.Now);
                }

                if (BusyDownloadTaskDetailDic.ContainsKey(taskDetail.TaskDetailId) == false)
                {
                    BusyDownloadTaskDetailDic.Add(taskDetail.TaskDetailId, taskDetail);
                }

                // InExc is set just before Begin, so ClearEngine and the stop pass treat the
                // detail as executing for the whole call.
                taskDetail.InExc = true;

                apiDownloadDetail.Begin();

                // On success, DownloadDataSuc sets the detail to DOWNLOADED, removes it from the
                // busy map, saves the parent's elapsed time and notifies listeners.
                this.controllerService.SaveSynchInfo(taskDetail, SynchStateEnum.DOWNLOAD_COMPLETE);
                this.DownloadDataSuc(taskDetail);

            }
            catch (TopApiException ex)
            {
                topApiEx = ex;
                this.ExcTaskUseEngineWhenApiFailSafe(apiDownloadDetail);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                this.controllerService.SaveSynchInfo(taskDetail, SynchStateEnum.DETAIL_DOWNLOAD_FAIL);
                // DownloadDataFail stores the raw exception message and may show the failure
                // notice and the slow-network notice.
                this.DownloadDataFail(taskDetail, ex);
            }
            finally
            {
                if (topApiEx == null)
                {
                    this.SendEndExcTaskCmd(taskDetail);
                }
            }
        }

        /// <summary>
        /// Runs on the API worker thread. The upload is registered as busy, its blocking call runs,
        /// and success is recorded only if the task still reports that it is executing.
        /// </summary>
        private void ExcTaskUseApiForUpload(IApiUpload apiUpload)
        {
            IUploadTask uploadTask = apiUpload.UploadTask;
            TopApiException topApiEx = null;
            try
            {
                // Unlike BeginUploadData, this path does not refuse a task that is already busy.
                // It only skips the duplicate add.
                if (this.BusyUploadTaskDic.ContainsKey(uploadTask.TaskId) == false)
                {
                    BusyUploadTaskDic.Add(uploadTask.TaskId, uploadTask);
                }

                // RalsaVel product uploads need the body element created in wb_DocumentCompleted.
                if (apiUpload is RalsaVelApiUploadOfProduct)
                {
                    ((RalsaVelApiUploadOfProduct)apiUpload).HE = this.bodyHe;
                }

                uploadTask.InExc = true;
                // Begin blocks this thread for the whole call. A TopApiException moves the task to
                // the engine path through the Safe wrapper.
                apiUpload.Begin();

                // Success is recorded only if the task is still marked as executing after Begin
                // returns.
                if (uploadTask.InExc)
                {
                    this.controllerService.SaveSynchInfo(uploadTask, SynchStateEnum.UPLOAD_COMPLETE);
                    this.UploadDataSuc(uploadTask);
                }
            }
            catch (TopApiException ex)
            {
                topApiEx = ex;
                this.ExcTaskUseEngineWhenApiFailSafe(apiUpload);
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex);
                this.controllerService.SaveSynchInfo(uploadTask, SynchStateEnum.UPLOAD_FAIL);
                // UploadDataFail sets CONNECT_FAIL with the error text and sets existTasksFailed,
                // which the finally block below checks.
                this.UploadDataFail(uploadTask, ex);
            }
            finally
            {
                if (topApiEx == null)
                {
                    // After a failure, the summary notice waits until no upload is waiting. It
                    // then reports how many uploads ended in CONNECT_FAIL, once, and clears the
                    // flag.
                    if (this.existTasksFailed)
                    {
                        // For example, with no upload left waiting and 3 uploads in CONNECT_FAIL,
                        // one notice about 3 failed tasks is shown and the flag is cleared.
                        int waitUploadCount = this.controllerService.GetUploadTasksCountByUploadState((int)UploadStateEnum.WAIT_UPLOAD);
                        if (waitUploadCount == 0)
                        {
                            int failCount = controllerService.GetUploadTasksCountByUploadState((int)UploadStateEnum.CONNECT_FAIL);
                            if (failCount > 0)
                            {
                                this.ShowTaskMessage(failCount);
                            }
                            this.existTasksFailed = false;
                        }
                    }
                    this.SendEndExcTaskCmd(uploadTask);
                }
            }
        }

        /// <summary>
        /// Thread entry for ExcTask. The argument arrives as object and is dispatched by the API
        /// interface it implements; each helper catches its own exceptions.
        /// </summary>
        private void ExcTaskUseApi(object task)
        {
            try
            {
                if (task is IApiDownload)
                {
                    IApiDownload apiDownload = task as IApiDownload;
                    this.ExcTaskUseApiForDownload(apiDownload);
                }
                else if (task is IApiDownloadDetail)
                {
                    IApiDownloadDetail apiDownloadDetail = task as IApiDownloadDetail;
                    this.ExcTaskUseApiForDownloadDetail(apiDownloadDetail);
                }
                else if (task is IApiUpload)
                {
                    IApiUpload apiUpload = task as IApiUpload;
                    this.ExcTaskUseApiForUpload(apiUpload);
                }
            }
            finally
            {
                //线程在方法返回时结束
            }
        }

        /// <summary>
        /// 定时器Tick。时间为1秒
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            //判定是为了防止在操作执行过程中，Tick会继续执行
            if (this.inOperate == true)
            {
                // Returns at once while the flag is set, so the work of one tick never overlaps
                // another's.
                return;
            }
            // Set before the try block, and the finally block clears it however the tick ends.
            this.inOperate = true;
            try
            {
                // Order matters here: user-stopped tasks are removed first, so ClearEngine can
                // recycle their engines, and elapsed time is then only counted for tasks still
                // busy.
                this.StopTasksWhichUserStoped();

                ClearEngine();

                this.ChangeAllBusyTasksElapsedTime();
                // While a request waits for the monitor's answer, no new task is chosen. Stop
                // handling and elapsed time still run.
                if (waitExcTaskCmd == true)
                {
                    return;
                }

                // Despite the variable's name, the result can be a download task, a download
                // detail or an upload, depending on what the search chain returns.
                ITask downloadTask = GetTaskNeedDownloadOrUpload();
                if (downloadTask == null)
                {
                    // When nothing is queued, the alternation is reset, so the next search starts
                    // with downloads.
                    this.lastSynchOperate = SynchOperateEnum.UPLOAD;
                    this.inOperate = false;
                    return;
                }

                // Without a monitor process the task runs here directly. Otherwise the monitor is
                // asked first, and ExcTaskWhereWaitExc runs the task once it replies.
                Process watchProcess = ProcessUtil.GetWatchProcess();
                if (watchProcess == null)
                {
                    if (this.CanExcTask(downloadTask) == true)
                    {
                        this.ExcTask(downloadTask);
                    }
                }
                else
                {
                    //执行任务_发送命令，通知主程序执行任务
                    ProcessSycnCmd cmd = new ProcessSycnCmd();
                    cmd.CmdEnum = ProcessSycnCmdEnum.SHOW_FORM_MONITOR;
                    // The key names the task for the monitor. For example, download task 12 is
                    // sent as "D_12", and the monitor echoes that key back to ExcTaskWhereWaitExc.
                    cmd.CmdParms.Add("APPLY_EXC_TASK", GetTaskKey(downloadTask));

                    //如果发送命令失败，则主程序可能已经退出
                    if (!ProcessSycnCmdSender.SendCmdToProcess(watchProcess.Id, cmd))
                    {
                        // A failed send is taken to mean the monitor has gone, so the task runs
                        // locally as if no monitor existed.
                        if (this.CanExcTask(downloadTask) == true)
                        {
                            this.ExcTask(downloadTask);
                        }
                    }
                    else
                    {
                        // The flag and the task are stored together. The next ticks then pick
                        // nothing until the reply arrives or a login failure clears both.
                        waitExcTaskCmd = true;
                        waitExcTask = downloadTask;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the tick is logged and swallowed, so the timer keeps ticking.
                ExceptionLog.WriteLog(ex);
            }
            finally
            {
                // Also runs on the early return while a reply is pending, so that case does not
                // leave the guard set.
                this.inOperate = false;
            }
        }

        /// <summary>
        /// 清理一些资源
        /// </summary>
        private void ClearEngine()
        {
            BaseEngine engine = null;
            bool inExcByOtherTask = false;
            // An engine that reports itself idle is recycled unless a busy download, upload or
            // detail that is still executing names it as EngineCanUse. For example, an idle engine
            // still held by an executing detail stays in the busy list for another tick.
            for (int i = 0; i < BusyEngineList.Count; i++)
            {
                engine = BusyEngineList[i];
                // Engines still executing are skipped without any map lookup. Only idle ones need
                // the ownership check.
                if (!engine.InExc)
                {
                    inExcByOtherTask = false;
                    foreach (KeyValuePair<int, IDownloadTask> kp in BusyDownloadTaskDic)
                    {
                        if (kp.Value.EngineCanUse != null &&
                            engine.Equals(kp.Value.EngineCanUse) &&
                            kp.Value.InExc)
                        {
                            inExcByOtherTask = true;
                            break;
                        }
                    }

                    if (!inExcByOtherTask)
                    {
                        foreach (KeyValuePair<int, IUploadTask> kp in BusyUploadTaskDic)
                        {
                            if (kp.Value.EngineCanUse != null &&
                                engine.Equals(kp.Value.EngineCanUse) &&
                                kp.Value.InExc)
                            {
                                inExcByOtherTask = true;
                                break;
                            }
                        }

                        if (!inExcByOtherTask)
                        {
                            foreach (KeyValuePair<int, IDownloadTaskDetail> kp in BusyDownloadTaskDetailDic)
                            {
                                if (kp.Value.EngineCanUse != null &&
                                     engine.Equals(kp.Value.EngineCanUse) &&
                                     kp.Value.InExc)
                                {
                                    inExcByOtherTask = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!inExcByOtherTask)
                    {
                        this.RecycleEngine(engine);
                    }
                }
            }
        }

        /// <summary>
        /// The engine is moved from the busy list to the free list and its progress handler is
        /// detached.
        /// </summary>
        private void RecycleEngine(BaseEngine engine)
        {
            // Both lists change under lockObj, so an engine is never seen in both lists at once by
            // another holder of the lock.
            lock (lockObj)
            {
                if (BusyEngineList.Contains(engine))
                {
                    BusyEngineList.Remove(engine);
                }
                // STK_CATEGORY engines are built per platform and category, so they are dropped
                // rather than pooled for reuse.
                if (!FreeEngineList.Contains(engine) && engine.ContentType != ContentTypeEnum.STK_CATEGORY)
                {
                    FreeEngineList.Add(engine);
                }
                try
                {
                    // Removing a handler that was never attached leaves the event unchanged, so an
                    // engine recycled twice simply has nothing to remove.
                    engine.ProgressChanged -= new ExcProgressChangedEventHandler(engine_ProgressChanged);
                }
                catch { }
            }
        }

        /// <summary>
        /// The engine is moved from the free list to the busy list. The progress handler is
        /// attached here and detached in RecycleEngine, so each use adds exactly one subscription.
        /// </summary>
        private void UseEngine(BaseEngine engine)
        {
            lock (lockObj)
            {
                if (FreeEngineList.Contains(engine))
                {
                    FreeEngineList.Remove(engine);
                }

                if (!BusyEngineList.Contains(engine))
                {
                    BusyEngineList.Add(engine);
                }
                engine.ProgressChanged += new ExcProgressChangedEventHandler(engine_ProgressChanged);
            }
        }

        /// <summary>
        /// Saves each progress message as it arrives, with no filtering. The engine type decides
        /// which category the text is stored under.
        /// </summary>
        void engine_ProgressChanged(BaseEngine engine, ExcProgressChangedEventArgs e)
        {
            // The type code is 0 for system-level, 1 for download (GatherEngine) and 2 for upload
            // (UploaderEngine).
            int taskType = 0; //0:系统级别  1：下载  2：上传
            if (engine is GatherEngine)
            {
                taskType = 1;
            }
            else if (engine is UploaderEngine)
            {
                taskType = 2;
            }
            controllerService.SaveSynchInfo(taskType, e.ProgressInfo);
        }

        /// <summary>
        /// Busy tasks that the database now marks as needing to stop are stopped. Ids are sent to
        /// the service as a comma list, and the service returns those to stop.
        /// </summary>
        private void StopBusyDownloadTasks()
        {
            IList<int> downloadTaskIds = null;
            IDownloadTask downloadTask = null;
            IDownloadTaskDetail downloadTaskDetail = null;
            IList<IDownloadTaskDetail> detailList = new List<IDownloadTaskDetail>();

            //停止BusyDownloadTaskDic
            string busyDownloadTaskIds = this.GetBusyDownloadTaskIds();
            if (busyDownloadTaskIds != null)
            {
                // The service returns the subset of the sent ids that should stop. For example,
                // sending "3,8" and getting back [8] stops only task 8 and its details.
                downloadTaskIds = this.controllerService.GetDownloadTaskIdsWhereNeedStop(busyDownloadTaskIds);
                int id = 0;
                for (int i = 0; i < downloadTaskIds.Count; i++)
                {
                    id = downloadTaskIds[i];
                    if (this.BusyDownloadTaskDic.ContainsKey(id))
                    {
                        downloadTask = this.BusyDownloadTaskDic[id];

                        //停止BusyDownloadTaskDetailDic
                        detailList.Clear();
                        // Details are collected into detailList first and removed in the next
                        // loop, because removing from BusyDownloadTaskDetailDic inside its own
                        // foreach would throw InvalidOperationException.
                        foreach (KeyValuePair<int, IDownloadTaskDetail> kp in this.BusyDownloadTaskDetailDic)
                        {
                            downloadTaskDetail = kp.Value;
                            if (id == downloadTaskDetail.TaskId)
                            {
                                detailList.Add(downloadTaskDetail);
                            }
                        }
                        for (int j = 0; j < detailList.Count; j++)
                        {
                            downloadTaskDetail = detailList[j];
                            if (downloadTaskDetail.InExc)
                            {
                                // Only details still executing get Stop. All the matching details
                                // lose their engine and their finish handler, and are removed from
                                // the map.
                                downloadTaskDetail.Stop();
                            }

                            downloadTaskDetail.EngineCanUse = null;
                            downloadTaskDetail.DownloadDataFinish -= new DownloadDataFinishEventHandler(this.taskDetail_DownloadDataFinish);
                            this.BusyDownloadTaskDetailDic.Remove(downloadTaskDetail.TaskDetailId);
                        }

                        // The parent is stopped only after all its details. Without its engine and
                        // finish handler, a late initial-finish event from the parent no longer
                        // reaches this class.
                        if (downloadTask.InExc)
                        {
                            downloadTask.Stop();
                        }
                        downloadTask.EngineCanUse = null;
                        downloadTask.DownloadInitialFinish -= new DownloadInitialFinishEventHandler(this.task_DownloadInitialFinish);
                        // Removing the task frees its engine for the next ClearEngine pass, since
                        // no busy entry refers to it any more.
                        this.BusyDownloadTaskDic.Remove(id);

                        // Elapsed time is saved to the database before the start time is dropped,
                        // so the time spent running is kept.
                        this.ChangeElapsedTime(downloadTask, true);
                        if (this.BusyDownloadTaskStartTimeDic.ContainsKey(id))
                        {
                            this.BusyDownloadTaskStartTimeDic.Remove(id);
                        }

                        if (this.DownloadTaskStateChanged != null)
                        {
                            // Listeners hear STOP_DOWNLOAD only for whole tasks. Details stopped
                            // in the second pass below raise no event.
                            this.DownloadTaskStateChanged(id, DownloadStateEnum.STOP_DOWNLOAD);
                        }
                    }
                }
            }

            //停止BusyDownloadTaskDetailDic
            string busyDownloadTaskDetailIds = this.GetBusyDownloadTaskDetailIds();
            // This second pass catches details stopped on their own while their parent task keeps
            // running.
            if (busyDownloadTaskDetailIds != null)
            {
                // The id list is built after the first pass, so details already removed with their
                // parent are not asked about again.
                downloadTaskIds = this.controllerService.GetDownloadTaskDetailIdsWhereNeedStop(busyDownloadTaskDetailIds);
                int id = 0;
                for (int i = 0; i < downloadTaskIds.Count; i++)
                {
                    id = downloadTaskIds[i];
                    if (this.BusyDownloadTaskDetailDic.ContainsKey(id))
                    {
                        downloadTaskDetail = this.BusyDownloadTaskDetailDic[id];
                        if (downloadTaskDetail.InExc)
                        {
                            downloadTaskDetail.Stop();
                        }

                        downloadTaskDetail.EngineCanUse = null;
                        downloadTaskDetail.DownloadDataFinish -= new DownloadDataFinishEventHandler(this.taskDetail_DownloadDataFinish);
                        this.BusyDownloadTaskDetailDic.Remove(downloadTaskDetail.TaskDetailId);
                    }
                }
            }
        }

        /// <summary>
        /// Upload counterpart of the download stop pass. Busy ids go to the service, and each
        /// returned id that is still busy is stopped and removed.
        /// </summary>
        private void StopBusyUploadTasks()
        {
            IList<int> uploadTaskIds = null;
            IUploadTask uploadTask = null;


            //停止BusyUploadTaskDic
            string busyUploadTaskIds = this.GetBusyUploadTaskIds();
            if (busyUploadTaskIds != null)
            {
                // Ids the service returns that are no longer in the busy map are ignored by the
                // ContainsKey check below.
                uploadTaskIds = this.controllerService.GetUploadTaskIdsWhereNeedStop(busyUploadTaskIds);
                int id = 0;
                for (int i = 0; i < uploadTaskIds.Count; i++)
                {
                    id = uploadTaskIds[i];
                    if (this.BusyUploadTaskDic.ContainsKey(id))
                    {
                        uploadTask = this.BusyUploadTaskDic[id];
                        // The upload finish handler is detached before the task leaves the map, so
                        // a late finish event from a stopped upload is not handled here.
                        if (uploadTask.InExc)
                        {
                            uploadTask.Stop();
                        }
                        uploadTask.EngineCanUse = null;
                        uploadTask.UploadTaskFinish -= new UploadTaskFinishEventHandler(this.uploadTask_UploadTaskFinish);
                        this.BusyUploadTaskDic.Remove(id);
                        if (this.BusyUploadTaskStartTimeDic.ContainsKey(id))
                        {
                            this.BusyUploadTaskStartTimeDic.Remove(id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the busy ids as a comma list, for example "3,8,15". It returns null when the map
        /// is empty, and callers then skip the database query.
        /// </summary>
        private string GetBusyUploadTaskIds()
        {
            // A count can never be negative, so this returns null only for an empty map.
            if (this.BusyUploadTaskDic.Count <= 0)
            {
                return null;
            }
            string ret = null;
            foreach (KeyValuePair<int, IUploadTask> kp in this.BusyUploadTaskDic)
            {
                if (ret == null)
                {
                    ret = kp.Value.TaskId.ToString();
                }
                else
                {
                    // Each id after the first is appended with a leading comma. For example, ids 3
                    // and 8 give "3" and then "3,8".
                    ret += "," + kp.Value.TaskId.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Same format and empty-map rule as GetBusyUploadTaskIds. The ids are download TaskIds.
        /// </summary>
        private string GetBusyDownloadTaskIds()
        {
            if (this.BusyDownloadTaskDic.Count <= 0)
            {
                return null;
            }
            string ret = null;
            foreach (KeyValuePair<int, IDownloadTask> kp in this.BusyDownloadTaskDic)
            {
                if (ret == null)
                {
                    ret = kp.Value.TaskId.ToString();
                }
                else
                {
                    ret += "," + kp.Value.TaskId.ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Lists detail ids (TaskDetailId) rather than parent task ids, because the service looks
        /// details up by their own id.
        /// </summary>
        private string GetBusyDownloadTaskDetailIds()
        {
            if (this.BusyDownloadTaskDetailDic.Count <= 0)
            {
                return null;
            }
            string ret = null;
            foreach (KeyValuePair<int, IDownloadTaskDetail> kp in this.BusyDownloadTaskDetailDic)
            {
                if (ret == null)
                {
                    ret = kp.Value.TaskDetailId.ToString();
                }
                else
                {
                    ret += "," + kp.Value.TaskDetailId.ToString();
                }
            }
            return ret;
        }

        private void ChangeAllBusyTasksElapsedTime()
        {
            try
            {
                // The values are copied to an array first, so the maps can change during the loop
                // without breaking it.
                IDownloadTask[] downloadTasks = new IDownloadTask[this.BusyDownloadTaskDic.Values.Count];
                this.BusyDownloadTaskDic.Values.CopyTo(downloadTasks, 0);
                for (int i = 0; i < downloadTasks.Length; i++)
                {
                    // With false, a task is saved only when at least one second has passed. For
                    // example, 1.2 s since the last mark adds 1 second and resets the mark to now.
                    this.ChangeElapsedTime(downloadTasks[i], false);
                }
            }
            catch (Exception ex)
            {
                // A failure while updating any task ends the loop for this tick, and it is logged
                // here rather than through ExceptionLog.
                Renrafen.CommonUtil.Log.WriteLog(ex);
            }
        }

        /// <summary>
        /// Only whole seconds are added, and the clock restarts at now. For example, 2.7 s since
        /// the last mark adds 2 and the 0.7 is dropped. With saveElapsedTimeToDb set, it also saves
        /// when less than a second has passed.
        /// </summary>
        private void ChangeElapsedTime(IDownloadTask downloadTask, bool saveElapsedTimeToDb)
        {
            int taskId = downloadTask.TaskId;
            // Tasks with no recorded start time are left unchanged. This includes API tasks that
            // already finished and removed their entry.
            if (this.BusyDownloadTaskStartTimeDic.ContainsKey(taskId))
            {
                TimeSpan timeSpan = DateTime.Now - this.BusyDownloadTaskStartTimeDic[taskId];

                if (saveElapsedTimeToDb || timeSpan.TotalSeconds >= 1)
                {
                    this.BusyDownloadTaskStartTimeDic[taskId] = DateTime.Now;
                    // The cast drops the fraction. For example, 3.9 s adds 3, and the 0.9 is lost
                    // because the mark moves to now.
                    downloadTask.ElapsedTime = downloadTask.ElapsedTime + (int)timeSpan.TotalSeconds;
                    // The running total, not the increment, is written, so the database always
                    // holds the task's full elapsed seconds.
                    this.controllerService.SaveElapsedTime(taskId, downloadTask.ElapsedTime);
                }
            }
        }

        /// <summary>
        /// Linear search of the loaded shop list. It returns the first entity whose id matches, or
        /// null when none does.
        /// </summary>
        private Entity GetShopById(IList<Entity> shopList, int shopId)
        {
            for (int i = 0; i < shopList.Count; i++)
            {
                if (shopList[i].GetInt("id") == shopId)
                {
                    return shopList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Picks the first upload whose shop is logged in or auto-logging in, or whose platform
        /// login state is UNLOGIN, and which is not already busy. Otherwise it falls back according
        /// to the last operation.
        /// </summary>
        private ITask GetUploadTaskFirst()
        {
            IList<Entity> shopList = this.controllerService.GetShops();
            // The shop ids are joined into a comma list, which the service uses to limit uploads
            // to the shops loaded here.
            string shopIds = DbUtil.ConnectValuesWithComma(shopList, "id", WrapCharType.None, true);
            IList<EntityCustom> listUploadTask = this.controllerService.GetUploadTasksCanUpload(shopIds);
            int shopId = 0;
            Entity shopEnt = null;
            ShopLoginStateEnum shopLoginState;
            ShopLoginStateEnum sysLoginState;
            int uploadTaskId = 0;
            Entity ent = null;
            SysInfoEnum sysInfo;
            for (int i = 0; i < listUploadTask.Count; i++)
            {
                shopId = listUploadTask[i].GetInt("shopid");
                shopEnt = this.GetShopById(shopList, shopId);
                shopLoginState = SysLogin.GetShopLoginState(shopEnt);
                sysInfo = SysInfoGetter.GetSysInfo(shopEnt.GetInt("sysId"));
                sysLoginState = SysLogin.GetShopLoginState(sysInfo);
                // For example, a shop in UNLOGIN whose platform login state is LOGINED is skipped,
                // while the same shop passes when the platform state is UNLOGIN.
                if (shopLoginState == ShopLoginStateEnum.LOGINED || shopLoginState == ShopLoginStateEnum.AUTO_LOGINING || sysLoginState == ShopLoginStateEnum.UNLOGIN)
                {
                    uploadTaskId = listUploadTask[i].GetInt("id");
                    if (!this.BusyUploadTaskDic.ContainsKey(uploadTaskId))
                    {
                        // The full task row is read again by id before the task object is built. A
                        // null row is skipped and the search moves on.
                        ent = this.controllerService.GetUploadTaskById(uploadTaskId);
                        if (ent != null)
                        {
                            return this.CreateUploadTaskByEntity(ent);
                        }
                    }
                }
            }
            // This only recurses into downloads when the last operation was DOWNLOAD.
            // GetDownloadTaskFirst only comes back here when it was UPLOAD, so the two never loop.
            if (this.lastSynchOperate == SynchOperateEnum.DOWNLOAD)
            {
                return this.GetDownloadTaskFirst();
            }
            else
            {
                return this.GetTaskNeedDownloadOrUploadWhichNotLogin();
            }
        }

        /// <summary>
        /// 获取指定任务下一个需要下载的任务详细
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        private IDownloadTaskDetail GetOndeDownloadTaskDetail(int taskId)
        {
            // The service returns one waiting detail of the task, or null when none is left.
            Entity entTaskDetail = this.controllerService.GetOneDownloadTaskDetailWhichWaitDownload(taskId);
            if (entTaskDetail == null)
            {
                return null;
            }
            return this.CreateDownloadTaskDetailByEntity(entTaskDetail);
        }

        private ITask GetDownloadTaskFirst()
        {
            IList<Entity> shopList = this.controllerService.GetShops();
            string shopIds = DbUtil.ConnectValuesWithComma(shopList, "id", WrapCharType.None, true);
            // Shop id 0 is appended so platform-level tasks are included. For example, "4,9"
            // becomes "4,9,0", and an empty list becomes "0".
            if (string.IsNullOrEmpty(shopIds))
            {
                shopIds = "0";
            }
            else
            {
                shopIds += ",0";
            }
            IList<EntityCustom> listDowloadTask = this.controllerService.GetDownloadTasksCanDownload(shopIds);
            // The first pass skips shops that already have a busy engine. The second pass retries
            // only those skipped tasks without the filter.
            ITask ret = this.GetDownloadTask(listDowloadTask, shopList, true, out listDowloadTask); //过滤
            if (ret != null)
            {
                return ret;
            }
            // Only tasks skipped for a busy shop are retried. Tasks skipped for their login state
            // or for having no waiting detail are not.
            if (listDowloadTask.Count > 0)
            {
                ret = this.GetDownloadTask(listDowloadTask, shopList, false, out listDowloadTask); //不过滤
                if (ret != null)
                {
                    return ret;
                }
            }

            if (this.lastSynchOperate == SynchOperateEnum.UPLOAD)
            {
                return this.GetUploadTaskFirst();
            }
            return this.GetTaskNeedDownloadOrUploadWhichNotLogin();
        }

        /// <summary>
        /// 获取一个下载任务
        /// </summary>
        /// <param name="taskCanDownloadList"></param>
        /// <param name="shopList"></param>
        /// <param name="needFilter">是否开启过滤功能</param>
        /// <param name="taskCanDownloadListLeft">剩余需要抓取的任务,不被返回的任务</param>
        /// <returns></returns>
        private ITask GetDownloadTask(IList<EntityCustom> taskCanDownloadList, IList<Entity> shopList,
            bool needFilter, out IList<EntityCustom> taskCanDownloadListLeft)
        {
            // The left-over list receives only tasks skipped by the busy-shop filter. With
            // needFilter false it always stays empty.
            taskCanDownloadListLeft = new List<EntityCustom>();
            int id = 0;
            int shopId = 0;
            Entity shopEnt = null;
            ShopLoginStateEnum shopLoginState;
            ShopLoginStateEnum sysLoginState;
            Entity ent = null;
            bool detailCreated = false;
            int downloadState = 0;
            for (int i = 0; i < taskCanDownloadList.Count; i++)
            {
                shopId = taskCanDownloadList[i].GetInt("shopid");
                // A shop counts as busy while any of its engines is in BusyEngineList, even an
                // idle engine that ClearEngine has not yet recycled.
                if (needFilter && CheckShopIsBuzy(shopId))
                {
                    taskCanDownloadListLeft.Add(taskCanDownloadList[i]);
                    continue;
                }

                // Shop id 0 means a platform-level task. It has no shop entity and is always
                // eligible.
                shopLoginState = ShopLoginStateEnum.UNLOGIN;
                sysLoginState = ShopLoginStateEnum.UNLOGIN;
                if (shopId > 0)
                {
                    shopEnt = this.GetShopById(shopList, shopId);
                    shopLoginState = SysLogin.GetShopLoginState(shopEnt);
                    SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(shopEnt.GetInt("sysId"));
                    sysLoginState = SysLogin.GetShopLoginState(sysInfo);
                }

                if (shopLoginState == ShopLoginStateEnum.LOGINED || shopLoginState == ShopLoginStateEnum.AUTO_LOGINING || shopId == 0 || sysLoginState == ShopLoginStateEnum.UNLOGIN)
                {
                    detailCreated = taskCanDownloadList[i].GetBoolean("detailCreated");
                    id = taskCanDownloadList[i].GetInt("id");
                    downloadState = taskCanDownloadList[i].GetInt("downloadState");
                    // Once details are created, the next waiting detail is returned. Before that,
                    // only a task still in WAIT_DOWNLOAD is initialised.
                    if (detailCreated)
                    {
                        // When a task has details but none of them is waiting, the loop moves on
                        // to the next task.
                        IDownloadTaskDetail taskDetail = GetOndeDownloadTaskDetail(id);
                        if (taskDetail != null)
                        {
                            return taskDetail;
                        }
                    }
                    else if (downloadState == (int)DownloadStateEnum.WAIT_DOWNLOAD)
                    {
                        ent = this.controllerService.GetDownloadTaskById(id);
                        if (ent != null)
                        {
                            return this.CreateDownloadTaskByEntity(ent);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The result depends only on the engine list and not on the busy task maps. A shop running
        /// work on the API path holds no engine, so it does not count as busy here.
        /// </summary>
        private bool CheckShopIsBuzy(int shopId)
        {
            foreach (BaseEngine busyEngine in this.BusyEngineList)
            {
                if (busyEngine.ShopId == shopId)
                {
                    return true;
                }
            }
            return false;
        }




        /// <summary>
        /// 获得任务队列中需要下载或上传的任务，这里获得的任务，和GetDownloadTaskFirst，GetUploadTaskFirst里面获得的任务，
        /// 在实体类上是一样的（因为是调用同一个tool获得的实体类），但是详细信息还有区别。即，未登录和已登录的网店对象属性不一样，但是任务id，内容类型，网店类一样
        /// </summary>
        /// <returns></returns>
        private ITask GetTaskNeedDownloadOrUploadWhichNotLogin()
        {
            // Collects the platform sysIds already used by busy work, and passes them to the
            // service queries below.
            IList<int> listSysIdLogined = new List<int>();
            int sysId = 0;
            foreach (KeyValuePair<int, IDownloadTaskDetail> kp in this.BusyDownloadTaskDetailDic)
            {
                // Details supply their sysId through SysInfo. Tasks and uploads read it from their
                // shop entity.
                sysId = (int)kp.Value.SysInfo;
                if (!listSysIdLogined.Contains(sysId))
                {
                    listSysIdLogined.Add(sysId);
                }
            }
            foreach (KeyValuePair<int, IDownloadTask> kp in this.BusyDownloadTaskDic)
            {
                sysId = kp.Value.Shop.GetInt("sysId");
                if (!listSysIdLogined.Contains(sysId))
                {
                    listSysIdLogined.Add(sysId);
                }
            }
            foreach (KeyValuePair<int, IUploadTask> kp in this.BusyUploadTaskDic)
            {
                sysId = kp.Value.Shop.GetInt("sysId");
                if (!listSysIdLogined.Contains(sysId))
                {
                    listSysIdLogined.Add(sysId);
                }
            }



            // The direction alternates: after a download an upload is tried first, and the reverse
            // after an upload.
            if (lastSynchOperate == SynchOperateEnum.DOWNLOAD)
            {
                return this.GetUploadTaskWhichNotLogin(listSysIdLogined);
            }
            else
            {
                return this.GetDownloadTaskWhichNotLogin(listSysIdLogined);
            }

        }

        private ITask GetUploadTaskWhichNotLogin(IList<int> listSysIdLogined)
        {
            // Only the first entity returned is used. It is built into a full upload task through
            // the same factory path as logged-in uploads.
            Entity ent = this.controllerService.GetFirstTopPriorityUploadTaskWhichNotLogin(listSysIdLogined);
            if (ent != null)
            {
                return this.CreateUploadTaskByEntity(ent);
            }

            // This falls through to downloads only after a DOWNLOAD, and
            // GetDownloadTaskWhichNotLogin comes back only after an UPLOAD, so at most one hop
            // happens.
            if (this.lastSynchOperate == SynchOperateEnum.DOWNLOAD)
            {
                return this.GetDownloadTaskWhichNotLogin(listSysIdLogined);
            }

            return null;
        }


        private ITask GetDownloadTaskWhichNotLogin(IList<int> listSysIdLogined)
        {
            // Same detail and WAIT_DOWNLOAD rules as GetDownloadTask, but with no login check and
            // no busy-shop filter.
            IList<EntityCustom> listDownlaodEntity = this.controllerService.GetDownloadDownloadTasksWhichNotLogin(listSysIdLogined);
            if (listDownlaodEntity.Count > 0)
            {
                int id = 0;
                Entity ent = null;
                bool detailCreated = false;
                int downloadState = 0;
                for (int i = 0; i < listDownlaodEntity.Count; i++)
                {
                    detailCreated = listDownlaodEntity[i].GetBoolean("detailCreated");
                    downloadState = listDownlaodEntity[i].GetInt("downloadState");
                    id = listDownlaodEntity[i].GetInt("id");
                    if (detailCreated)
                    {
                        IDownloadTaskDetail taskDetail = GetOndeDownloadTaskDetail(id);
                        if (taskDetail != null)
                        {
                            return taskDetail;
                        }
                    }
                    else if (downloadState == (int)DownloadStateEnum.WAIT_DOWNLOAD)
                    {
                        ent = this.controllerService.GetDownloadTaskById(id);
                        if (ent != null)
                        {
                            return this.CreateDownloadTaskByEntity(ent);
                        }
                    }
                }
            }

            if (this.lastSynchOperate == SynchOperateEnum.UPLOAD)
            {
                return this.GetUploadTaskWhichNotLogin(listSysIdLogined);
            }

            return null;
        }

        private ITask GetTaskNeedDownloadOrUpload()
        {
            // Each direction can search four times before giving up. Starting from UPLOAD, the
            // order is logged-in downloads, logged-in uploads, then not-logged-in downloads and
            // uploads, and then null. Starting from DOWNLOAD, the same four searches run with
            // uploads first.
            if (this.lastSynchOperate == SynchOperateEnum.DOWNLOAD)
            {
                return this.GetUploadTaskFirst();
            }
            else
            {
                return this.GetDownloadTaskFirst();
            }
        }

        private void ShowTaskMessage(IDownloadTask downloadTask)
        {
            // Built from the task's database row. contentType is read as a string, turned into the
            // enum and then into its display name. Nothing is shown when no monitor is running.
            string title = "甩手掌柜提示：任务初始化失败";
            string msg = "所属网店：" + downloadTask.DownloadTaskEntity.GetString("shopName") + Environment.NewLine;
            msg += "数据类型：" + ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(downloadTask.DownloadTaskEntity.GetString("contentType"))) + Environment.NewLine;
            msg += "任务名称：" + downloadTask.DownloadTaskEntity.GetString("taskName");
            this.ShowTaskMessage(title, msg, ToolTipIcon.Error);
        }

        /// <summary>
        /// The failure notice for a detail's parent task starts with the stored downloadFailMsg,
        /// followed by a blank line and then the shop, type and name lines.
        /// </summary>
        private void ShowTaskMessage(Entity entTask)
        {
            string title = "甩手掌柜提示：任务下载失败";
            string msg = "    " + entTask.GetString("downloadFailMsg") + Environment.NewLine;
            msg += Environment.NewLine;
            msg += "所属网店：" + entTask.GetString("shopName") + Environment.NewLine;
            msg += "数据类型：" + ContentTypeGetter.GetContentNameByEnum(ContentTypeGetter.GetContentType(entTask.GetString("contentType"))) + Environment.NewLine;
            msg += "名    称：" + entTask.GetString("taskName");
            this.ShowTaskMessage(title, msg, ToolTipIcon.Error);
        }

        /// <summary>
        /// The count goes into the text of the upload-failure summary, which also tells the user
        /// the tasks can be started again.
        /// </summary>
        private void ShowTaskMessage(int count)
        {
            string title = "甩手掌柜提示：任务上传失败";
            string msg = "    有" + count + "条任务上传失败，您可以" + Environment.NewLine + "再次“开始上传”指定任务";
            this.ShowTaskMessage(title, msg, ToolTipIcon.Error);
        }

        
        /// <summary>
        /// Task notices go out with isNetSpeedSlow false. Only ShowMessageOfNetSpeedSlow sets the
        /// flag.
        /// </summary>
        internal void ShowTaskMessage(string title, string message, ToolTipIcon icon)
        {
            this.ShowTaskMessage(title, message, icon, false);
        }

        private void ShowTaskMessage(string title, string message, ToolTipIcon icon, bool isNetSpeedSlow)
        {
            Process watchProcess = ProcessUtil.GetWatchProcess();
            if (watchProcess == null)
            {
                return;
            }
            // The parameter is sent as "title&message&Icon", for example "t&m&Error". An '&'
            // inside the title or message would shift the fields.
            string parmVal = title + "&" + message + "&";
            switch (icon)
            {
                case ToolTipIcon.Error:
                    parmVal += "Error";
                    break;
                case ToolTipIcon.Info:
                    parmVal += "Info";
                    break;
                case ToolTipIcon.None:
                    parmVal += "None";
                    break;
                case ToolTipIcon.Warning:
                    parmVal += "Warning";
                    break;
                // An icon value outside these four leaves the field after the second '&' empty.
                // For example, the parameter becomes "t&m&".
                default:
                    break;
            }
            ProcessSycnCmd cmd = new ProcessSycnCmd();
            cmd.CmdEnum = ProcessSycnCmdEnum.SHOW_FORM_MONITOR;
            cmd.CmdParms.Add("SHOW_TASK_MESSAGE", parmVal);
            if (isNetSpeedSlow)
            {
                // This flag marks the notice as a slow-network warning for the monitor.
                cmd.CmdParms.Add("NETSPEEDSLOW", "");
            }
            // As in SendEndExcTaskCmd, the result of the send is not checked.
            ProcessSycnCmdSender.SendCmdToProcess(watchProcess.Id, cmd);
        }

        private BaseGather GetGather(SysInfoEnum sysInfo, string localCategory)
        {
            // CustomParams receives the local category only when the factory returns a gatherer. A
            // null result is passed on, and GatherEngine is then built with it.
            BaseGather gather = GatherFactory.GetGather(sysInfo);
            if (gather != null)
            {
                gather.CustomParams = localCategory;
            }
            return gather;
        }

        private BaseGather GetGather(int shopId)
        {
            return GatherFactory.GetGatherByShopId(shopId);
        }

        private GatherEngine GetGatherEngine(int shopId)
        {
            // Reuses the first free GatherEngine of the same shop. The engine stays in
            // FreeEngineList until UseEngine moves it to the busy list.
            for (int i = 0; i < FreeEngineList.Count; i++)
            {
                if (FreeEngineList[i].ShopId == shopId && FreeEngineList[i] is GatherEngine)
                {
                    return (GatherEngine)FreeEngineList[i];
                }
            }
            // A free engine of the same shop is reused. Otherwise a new one is built from that
            // shop's gatherer.
            return new GatherEngine(GetGather(shopId));
        }

        private GatherEngine GetGatherEngine(SysInfoEnum sysInfo, string localCategory)
        {
            for (int i = 0; i < FreeEngineList.Count; i++)
            {
                // This overload matches by platform only, so a free engine of any shop on that
                // platform is returned.
                if (FreeEngineList[i].SysInfo == sysInfo && FreeEngineList[i] is GatherEngine)
                {
                    return (GatherEngine)FreeEngineList[i];
                }
            }
            return new GatherEngine(GetGather(sysInfo, localCategory));
        }

        private GatherEngine GetGatherEngine(IDownloadTask downloadTask)
        {
            return this.GetGatherEngine(downloadTask.ShopId);
        }

        private GatherEngine GetGatherEngine(IDownloadTaskDetail taskDetail)
        {
            // Category details always get a new engine, built from the platform and the category
            // held in Remark.
            if (taskDetail.ContentType == ContentTypeEnum.STK_CATEGORY)
            {
                return new GatherEngine(this.GetGather(taskDetail.SysInfo, taskDetail.Remark));
            }
            else
            {
                return this.GetGatherEngine(taskDetail.ShopId);
            }
        }

        private void BeginInitialDownloadTask(IDownloadTask downloadTask)
        {
            // The engine may be a pooled one or a new one. The task uses it through EngineCanUse,
            // and ClearEngine holds it back from recycling while the task executes.
            BaseEngine engine = this.GetGatherEngine(downloadTask);
            downloadTask.EngineCanUse = engine as GatherEngine;
            // The handler is detached again in the stop pass. It is how the engine's result
            // reaches DownloadTaskInitialSuc or DownloadTaskInitialFail.
            downloadTask.DownloadInitialFinish += new DownloadInitialFinishEventHandler(this.task_DownloadInitialFinish);

            if (this.BusyDownloadTaskDic.ContainsKey(downloadTask.TaskId) == false)
            {
                BusyDownloadTaskDic.Add(downloadTask.TaskId, downloadTask);
            }

            if (BusyDownloadTaskStartTimeDic.ContainsKey(downloadTask.TaskId) == false)
            {
                BusyDownloadTaskStartTimeDic.Add(downloadTask.TaskId, DateTime.Now);
            }

            // Moves the engine into BusyEngineList and attaches the progress handler before Begin,
            // so the first progress messages are saved.
            this.UseEngine(engine);

            this.controllerService.SetDownloadTaskState(downloadTask.TaskId, (int)DownloadStateEnum.INITIALING);
            // State is set to INITIALING before Begin, and listeners are told after it.
            downloadTask.Begin();
            if (this.DownloadTaskStateChanged != null)
            {
                this.DownloadTaskStateChanged(downloadTask.TaskId, DownloadStateEnum.INITIALING);
            }
        }

        private IDownloadTask CreateDownloadTaskByEntity(Entity downloadTaskEntity)
        {
            // The content type is stored as an int here, while the notice methods read the same
            // field as a string.
            ContentTypeEnum contentType = ContentTypeGetter.GetContentType(downloadTaskEntity.GetInt("contentType"));
            Entity entShop = null;
            // Tasks with shop id 0 default to TMALL and get a bare sys_shop entity that carries
            // only sysId.
            SysInfoEnum sysInfo = SysInfoEnum.TMALL;
            if (downloadTaskEntity.GetInt("shopId") > 0)
            {
                entShop = this.controllerService.GetShopById(downloadTaskEntity.GetInt("shopId"));
                // For a real shop the platform comes from the shop's sysId, which overrides the
                // TMALL default.
                sysInfo = SysInfoGetter.GetSysInfo(entShop.GetInt("sysId"));
            }
            if (entShop == null)
            {
                entShop = new Entity("sys_shop");
                entShop["sysId"] = (int)sysInfo;
            }

            // The factory picks the concrete task class from the content type and the platform,
            // and the fields below fill it from the row.
            IDownloadTask downloadTask = DownloadTaskFactory.GetDownloadTask(contentType, sysInfo);
            downloadTask.TaskId = downloadTaskEntity.GetInt("id");
            downloadTask.Priority = downloadTaskEntity.GetInt("priority");
            downloadTask.Shop = entShop;
            downloadTask.SysName = SysInfoGetter.GetSysNameByEnum(sysInfo) + "网店";
            downloadTask.ShopName = entShop.GetString("name");
            downloadTask.ElapsedTime = downloadTaskEntity.GetInt("elapsedTime");
            downloadTask.ContentType = contentType;
            downloadTask.ContentTypeName = ContentTypeGetter.GetContentNameByEnum(contentType);
            downloadTask.DetailCreated = downloadTaskEntity.GetBoolean("detailCreated");
            downloadTask.DownloadTaskEntity = downloadTaskEntity;
            downloadTask.DataName = downloadTaskEntity.GetString("taskName");
            downloadTask.EngineCanUse = null;
            downloadTask.ControllerService = this.controllerService;
            // A new task starts with no engine and not executing. The start methods and the API
            // path set both later.
            downloadTask.InExc = false;
            return downloadTask;
        }

        private IDownloadTaskDetail CreateDownloadTaskDetailByEntity(Entity downloadTaskDetailEntity)
        {
            ContentTypeEnum contentType = ContentTypeGetter.GetContentType(downloadTaskDetailEntity.GetInt("contentType"));
            Entity entShop = null;
            SysInfoEnum sysInfo = SysInfoEnum.TMALL;
            int shopId = downloadTaskDetailEntity.GetInt("shopId");
            // In this branch sysInfo is not assigned, so category and category-property details
            // reach the factory with the TMALL default, whatever their shop is.
            if (downloadTaskDetailEntity.GetInt("contentType") == (int)ContentTypeEnum.STK_CATEGORY ||
                downloadTaskDetailEntity.GetInt("contentType") == (int)ContentTypeEnum.STK_CAT_PROPERTY)
            {
                entShop = this.controllerService.GetShopById(downloadTaskDetailEntity.GetInt("shopId"));
                // For category and category-property details, remark keeps the shop's real sysId.
                // For categories only, sysId is overwritten with the detail's sysId.
                entShop["remark"] = entShop.GetInt("sysId");//用此字段记录当前网店的sysId
                if (downloadTaskDetailEntity.GetInt("contentType") == (int)ContentTypeEnum.STK_CATEGORY)
                {
                    entShop["sysId"] = downloadTaskDetailEntity.GetInt("sysId");//分类这里用此字段记录要下载的分类本地属性类型
                }
            }
            else if (shopId > 0)
            {
                entShop = this.controllerService.GetShopById(downloadTaskDetailEntity.GetInt("shopId"));
                sysInfo = SysInfoGetter.GetSysInfo(entShop.GetInt("sysId"));
            }

            IDownloadTaskDetail taskDetail = DownloadTaskDetailFactory.GetDownloadTaskDetail(contentType, sysInfo);
            taskDetail.TaskDetailId = downloadTaskDetailEntity.GetInt("id");
            taskDetail.TaskId = downloadTaskDetailEntity.GetInt("downloadTaskId");
            taskDetail.DetailUrl = downloadTaskDetailEntity.GetString("detailUrl");
            taskDetail.ContentType = contentType;
            taskDetail.ContentTypeName = ContentTypeGetter.GetContentNameByEnum(contentType);
            taskDetail.Shop = entShop;
            // The detail's own SysInfo comes from its row's sysId. It can differ from the sysInfo
            // used to choose the class above.
            taskDetail.SysInfo = SysInfoGetter.GetSysInfo(downloadTaskDetailEntity["sysId"]);
            // Shop id 0 gets the "平台" suffix after the platform name, and any other shop gets
            // "网店".
            if (shopId == 0)
            {
                taskDetail.SysName = SysInfoGetter.GetSysNameByEnum(sysInfo) + "平台";
            }
            else
            {
                taskDetail.SysName = SysInfoGetter.GetSysNameByEnum(sysInfo) + "网店";
            }
            taskDetail.ShopName = entShop.GetString("name");
            taskDetail.EngineCanUse = null;
            taskDetail.InExc = false;
            taskDetail.Remark = downloadTaskDetailEntity.GetString("remark");
            taskDetail.DownloadTaskDetailEntity = downloadTaskDetailEntity;
            taskDetail.DataName = downloadTaskDetailEntity.GetString("dataName");
            taskDetail.ControllerService = this.controllerService;
            return taskDetail;
        }

        /// <summary>
        /// Always returns true. Both the parent and the detail are registered as busy before the
        /// engine starts.
        /// </summary>
        private bool BeginDownloadData(IDownloadTask downloadTask, IDownloadTaskDetail taskDetail)
        {
            // The parent task holds no engine while a detail runs. The detail gets its own engine
            // below.
            downloadTask.EngineCanUse = null;

            if (this.BusyDownloadTaskDic.ContainsKey(downloadTask.TaskId) == false)
            {
                BusyDownloadTaskDic.Add(downloadTask.TaskId, downloadTask);
            }

            if (BusyDownloadTaskStartTimeDic.ContainsKey(downloadTask.TaskId) == false)
            {
                BusyDownloadTaskStartTimeDic.Add(downloadTask.TaskId, DateTime.Now);
            }

            // Each detail gets its own engine. Category details always get a new one, and other
            // details may reuse a free engine of their shop.
            GatherEngine engine = this.GetGatherEngine(taskDetail);
            taskDetail.EngineCanUse = engine;
            taskDetail.DownloadDataFinish += new DownloadDataFinishEventHandler(this.taskDetail_DownloadDataFinish);

            if (this.BusyDownloadTaskDetailDic.ContainsKey(taskDetail.TaskDetailId) == false)
            {
                BusyDownloadTaskDetailDic.Add(taskDetail.TaskDetailId, taskDetail);
            }

            this.UseEngine(engine);
            Entity downloadTaskEntity;
            // The detail is marked DOWNLOADING before Begin. The parent entity from the out
            // parameter is not used here.
            this.controllerService.SetDownloadTaskDetailState(taskDetail.TaskId, taskDetail.TaskDetailId, (int)DownloadStateEnum.DOWNLOADING, null, out downloadTaskEntity);
            this.lastSynchOperate = SynchOperateEnum.DOWNLOAD;
            taskDetail.Begin();
            if (this.DownloadTaskStateChanged != null)
            {
                this.DownloadTaskStateChanged(taskDetail.TaskId, DownloadStateEnum.DOWNLOADING);
            }

            return true;
        }

        /// <summary>
        /// Every finish, whether it succeeds, fails or throws, sends the end command to the
        /// monitor.
        /// </summary>
        private void task_DownloadInitialFinish(IDownloadTask downloadTask, DownloadInitialFinishEventArgs e)
        {
            try
            {
                // Success and failure both take the task out of the busy maps. Only the failure
                // path also shows the initialisation notice.
                if (e.IsSuc)
                {
                    DownloadTaskInitialSuc(downloadTask);
                }
                else
                {
                    DownloadTaskInitialFail(downloadTask, e.Ex);
                    this.ShowTaskMessage(downloadTask);
                }
            }
            catch (Exception ex)
            {
                // If either path throws, the stored state depends on how far that path got, but
                // listeners are still told DOWNLOAD_FAIL.
                ExceptionLog.WriteLog(ex, "初始化下载失败");
                if (this.DownloadTaskStateChanged != null)
                {
                    this.DownloadTaskStateChanged(downloadTask.TaskId, DownloadStateEnum.DOWNLOAD_FAIL);
                }
            }
            finally
            {
                this.SendEndExcTaskCmd(downloadTask);
            }
        }

        private void DownloadTaskInitialSuc(IDownloadTask downloadTask)
        {
            // When called from an API worker thread, the whole method runs again on the UI thread
            // and this call returns.
            if (InvokeOnUiThread(new Action<IDownloadTask>(DownloadTaskInitialSuc), downloadTask))
            {
                return;
            }
            // The returned state is the task's new state after its details were created, and
            // listeners get that value.
            int downloadState = this.controllerService.SetDownloadTaskDetailCreated(downloadTask.TaskId);
            // Dropping the engine reference lets ClearEngine recycle the engine on the next tick.
            downloadTask.EngineCanUse = null;
            if (this.BusyDownloadTaskDic.ContainsKey(downloadTask.TaskId))
            {
                this.BusyDownloadTaskDic.Remove(downloadTask.TaskId);
            }
            if (this.BusyDownloadTaskStartTimeDic.ContainsKey(downloadTask.TaskId))
            {
                // The remaining seconds are saved before the start time is removed, so the
                // initialisation time is kept in the database.
                this.ChangeElapsedTime(downloadTask, true);
                this.BusyDownloadTaskStartTimeDic.Remove(downloadTask.TaskId);
            }

            DownloadStateEnum state = DownloadStateGetter.GetDownloadState(downloadState);
            if (this.DownloadTaskStateChanged != null)
            {
                this.DownloadTaskStateChanged(downloadTask.TaskId, state);
            }
        }

        private void DownloadTaskInitialFail(IDownloadTask downloadTask, Exception ex)
        {
            if (InvokeOnUiThread(new Action<IDownloadTask, Exception>(DownloadTaskInitialFail), downloadTask, ex))
            {
                return;
            }
            string errMsg = null;

            if (ex != null)
            {
                // The failure text is adjusted the same way as in the API catch block before it is
                // stored with the task.
                errMsg = ex.Message.Replace("String 引用没有设置为 String 的实例", "AWS或者密钥填写不正确,");
            }

            this.controllerService.SetDownloadTaskState(downloadTask.TaskId, (int)DownloadStateEnum.DOWNLOAD_FAIL, errMsg);
            // The synch task is updated on every initialisation failure, whatever the content
            // type.
            this.controllerService.UpdateSynchTask(downloadTask.ShopId, downloadTask.TaskId, downloadTask.ContentType);
            downloadTask.EngineCanUse = null;
            if (this.BusyDownloadTaskDic.ContainsKey(downloadTask.TaskId))
            {
                this.BusyDownloadTaskDic.Remove(downloadTask.TaskId);
            }
            if (this.BusyDownloadTaskStartTimeDic.ContainsKey(downloadTask.TaskId))
            {
                this.ChangeElapsedTime(downloadTask, true);
                this.BusyDownloadTaskStartTimeDic.Remove(downloadTask.TaskId);
            }

            if (this.DownloadTaskStateChanged != null)
            {
                this.DownloadTaskStateChanged(downloadTask.TaskId, DownloadStateEnum.DOWNLOAD_FAIL);
            }

            //增加失败原因
            this.ShowMessageOfNetSpeedSlow(ex);
        }

        private void taskDetail_DownloadDataFinish(IDownloadTaskDetail downloadTaskDetail, DownloadDataFinishEventArgs e)
        {
            try
            {
                // Both the success and failure paths run on the UI thread through InvokeOnUiThread
                // when this handler is raised on another thread.
                if (e.IsSuc)
                {
                    DownloadDataSuc(downloadTaskDetail);
                }
                else
                {
                    DownloadDataFail(downloadTaskDetail, e.Ex);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "下载数据失败");
            }
            finally
            {
                this.SendEndExcTaskCmd(downloadTaskDetail);
            }
        }

        private void DownloadDataSuc(IDownloadTaskDetail downloadTaskDetail)
        {
            if (InvokeOnUiThread(new Action<IDownloadTaskDetail>(DownloadDataSuc), downloadTaskDetail))
            {
                return;
            }
            Entity downloadTaskEntity = null;
            // The int returned is converted below and passed to listeners as the parent task's
            // state, under the parent's TaskId.
            int downloadState = this.controllerService.SetDownloadTaskDetailState(downloadTaskDetail.TaskId, downloadTaskDetail.TaskDetailId, (int)DownloadStateEnum.DOWNLOADED, null, out downloadTaskEntity);
            downloadTaskDetail.EngineCanUse = null;
            if (this.BusyDownloadTaskDetailDic.ContainsKey(downloadTaskDetail.TaskDetailId))
            {
                this.BusyDownloadTaskDetailDic.Remove(downloadTaskDetail.TaskDetailId);
            }
            IDownloadTask theBusyTask = null;
            if (this.BusyDownloadTaskDic.ContainsKey(downloadTaskDetail.TaskId))
            {
                theBusyTask = this.BusyDownloadTaskDic[downloadTaskDetail.TaskId];
                // The parent's elapsed time is saved on every detail finish while the parent is
                // still busy.
                this.ChangeElapsedTime(theBusyTask, true);
            }

            // Only when no detail of the same task is still busy is the synch task updated and its
            // start time dropped. Until then the clock keeps running.
            if (!this.HasDetailInDownloading(downloadTaskDetail.TaskId))
            {
                this.controllerService.UpdateSynchTask(downloadTaskDetail.ShopId, downloadTaskDetail.TaskId, downloadTaskDetail.ContentType);
                if (this.BusyDownloadTaskStartTimeDic.ContainsKey(downloadTaskDetail.TaskId))
                {
                    this.BusyDownloadTaskStartTimeDic.Remove(downloadTaskDetail.TaskId);
                }
            }

            DownloadStateEnum state = DownloadStateGetter.GetDownloadState(downloadState);
            if (this.DownloadTaskStateChanged != null)
            {
                this.DownloadTaskStateChanged(downloadTaskDetail.TaskId, state);
            }
        }

        /// <summary>
        /// Checks only the busy map, not the database. The finish methods remove the finished
        /// detail first, so it does not count itself.
        /// </summary>
        private bool HasDetailInDownloading(int taskId)
        {
            bool hasDetailInDownloading = false;
            foreach (KeyValuePair<int, IDownloadTaskDetail> kp in this.BusyDownloadTaskDetailDic)
            {
                if (kp.Value.TaskId == taskId)
                {
                    hasDetailInDownloading = true;
                    break;
                }
            }
            return hasDetailInDownloading;
        }

        private void DownloadDataFail(IDownloadTaskDetail downloadTaskDetail, Exception ex)
        {
            if (InvokeOnUiThread(new Action<IDownloadTaskDetail, Exception>(DownloadDataFail), downloadTaskDetail, ex))
            {
                return;
            }
            string errMsg = null;

            if (ex != null)
            {
                // The raw message is stored here, without the text replacement used for task and
                // upload failures.
                errMsg = ex.Message;
            }

            Entity downloadTaskEntity = null;
            // The detail becomes DOWNLOAD_FAIL with the message. The returned parent state and
            // entity decide the notice further down.
            int downloadState = this.controllerService.SetDownloadTaskDetailState(downloadTaskDetail.TaskId, downloadTaskDetail.TaskDetailId, (int)DownloadStateEnum.DOWNLOAD_FAIL, errMsg, out downloadTaskEntity);
            downloadTaskDetail.EngineCanUse = null;
            if (this.BusyDownloadTaskDetailDic.ContainsKey(downloadTaskDetail.TaskDetailId))
            {
                this.BusyDownloadTaskDetailDic.Remove(downloadTaskDetail.TaskDetailId);
            }

            IDownloadTask theBusyTask = null;
            if (this.BusyDownloadTaskDic.ContainsKey(downloadTaskDetail.TaskId))
            {
                theBusyTask = this.BusyDownloadTaskDic[downloadTaskDetail.TaskId];
                this.ChangeElapsedTime(theBusyTask, true);
            }

            if (!this.HasDetailInDownloading(downloadTaskDetail.TaskId))
            {
                this.controllerService.UpdateSynchTask(downloadTaskDetail.ShopId, downloadTaskDetail.TaskId, downloadTaskDetail.ContentType);
                if (this.BusyDownloadTaskStartTimeDic.ContainsKey(downloadTaskDetail.TaskId))
                {
                    this.BusyDownloadTaskStartTimeDic.Remove(downloadTaskDetail.TaskId);
                }
            }

            DownloadStateEnum state = DownloadStateGetter.GetDownloadState(downloadState);
            if (this.DownloadTaskStateChanged != null)
            {
                this.DownloadTaskStateChanged(downloadTaskDetail.TaskId, state);
            }

            // The failure notice is shown only for login exceptions or download failures, and only
            // when the service returned the task entity.
            if (downloadTaskEntity != null && (state == DownloadStateEnum.LOGIN_EXCEPTION || state == DownloadStateEnum.DOWNLOAD_FAIL))
            {
                this.ShowTaskMessage(downloadTaskEntity);
            }

            //增加失败原因
            this.ShowMessageOfNetSpeedSlow(ex);

        }

        /// <summary>
        /// Called from every failure path, including those with a null exception, which show
        /// nothing.
        /// </summary>
        private void ShowMessageOfNetSpeedSlow(Exception ex)
        {
            if (ex != null && ex.Message != null)
            {
                // Any error text containing the retry hint shows the slow-network warning.
                if (ex.Message.IndexOf("请重试") >= 0)
                {
                    string title = "甩手掌柜提示：网速过慢";
                    string message = "您当前的网络速度过慢，会增加上传下载失败的概率。" + Environment.NewLine;
                    message += "请暂停下载软件、在线看电影等操作，确保网络通畅";
                    this.ShowTaskMessage(title, message, ToolTipIcon.Warning, true);
                }
            }
        }

        /// <summary>
        /// Returns the browser of the engine held by a busy download task. It returns null when the
        /// task is not busy or holds no engine, as a parent does while its detail runs or while a
        /// task is on the API path.
        /// </summary>
        public MyWebBrowser GetWebByDownloadTaskId(int taskId)
        {
            if (BusyDownloadTaskDic.ContainsKey(taskId))
            {
                if (BusyDownloadTaskDic[taskId].EngineCanUse == null)
                {
                    return null;
                }
                else
                {
                    return BusyDownloadTaskDic[taskId].EngineCanUse.WB;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup for a running detail, keyed by TaskDetailId.
        /// </summary>
        public MyWebBrowser GetWebByDownloadTaskDetailId(int taskDetailId)
        {
            if (BusyDownloadTaskDetailDic.ContainsKey(taskDetailId))
            {
                if (BusyDownloadTaskDetailDic[taskDetailId].EngineCanUse == null)
                {
                    return null;
                }
                return BusyDownloadTaskDetailDic[taskDetailId].EngineCanUse.WB;
            }
            return null;
        }

        /// <summary>
        /// Raised from the start, stop and finish paths with the parent task id and its new state.
        /// Handlers run on whichever thread raises it.
        /// </summary>
        public event DownloadTaskStateChangedEventHandler DownloadTaskStateChanged;

        #region ------------上传------------

        /// <summary>
        /// Returns whatever uploader the factory builds for the shop, and the engine below wraps
        /// it.
        /// </summary>
        private BaseUploader GetUploader(int shopId)
        {
            return UploaderFactory.GetUploaderByShopId(shopId);
        }

        private UploaderEngine GetUploaderEngine(int shopId)
        {
            // Reuses the first free UploaderEngine of the same shop, and otherwise builds a new
            // one from that shop's uploader.
            for (int i = 0; i < FreeEngineList.Count; i++)
            {
                if (FreeEngineList[i].ShopId == shopId && FreeEngineList[i] is UploaderEngine)
                {
                    return (UploaderEngine)FreeEngineList[i];
                }
            }
            return new UploaderEngine(GetUploader(shopId));
        }

        private UploaderEngine GetUploaderEngine(IUploadTask uploadTask)
        {
            return this.GetUploaderEngine(uploadTask.ShopId);
        }

        /// <summary>
        /// Unlike download tasks there is no shop id 0 case: the shop row is always loaded, and its
        /// sysId picks the platform.
        /// </summary>
        private IUploadTask CreateUploadTaskByEntity(Entity uploadTaskEntity)
        {
            ContentTypeEnum contentType = ContentTypeGetter.GetContentType(uploadTaskEntity.GetInt("contentType"));
            Entity entShop = this.controllerService.GetShopById(uploadTaskEntity.GetInt("shopId"));
            SysInfoEnum sysInfo = SysInfoGetter.GetSysInfo(entShop.GetInt("sysId"));

            IUploadTask uploadTask = UploadTaskFactory.GetUploadTask(contentType, sysInfo);
            uploadTask.TaskId = uploadTaskEntity.GetInt("id");
            uploadTask.Priority = uploadTaskEntity.GetInt("priority");
            uploadTask.Shop = entShop;
            uploadTask.SysName = SysInfoGetter.GetSysNameByEnum(sysInfo) + "网店";
            uploadTask.ShopName = entShop.GetString("name");
            uploadTask.ContentType = contentType;
            uploadTask.ContentTypeName = ContentTypeGetter.GetContentNameByEnum(contentType);
            uploadTask.EngineCanUse = null;
            uploadTask.InExc = false;

            uploadTask.DetailUrl = uploadTaskEntity.GetString("detailUrl");
            uploadTask.DataOperateCode = uploadTaskEntity.GetString("dataOperateCode");
            // The operation type is derived from the content type, the UPLOAD direction and the
            // stored dataOperateValue.
            uploadTask.DataOpeType = DataOpeTypeGetter.GetDataOpeType(contentType, OpeTypeEnum.UPLOAD, uploadTaskEntity.GetInt("dataOperateValue"));
            uploadTask.OperateId = uploadTaskEntity.GetInt("operateId");
            uploadTask.UploadEntityId = uploadTaskEntity.GetInt("uploadEntityId");
            uploadTask.UploadTaskEntity = uploadTaskEntity;
            uploadTask.DataName = uploadTaskEntity.GetString("dataName");
            uploadTask.ControllerService = this.controllerService;
            return uploadTask;
        }

        private bool BeginUploadData(IUploadTask uploadTask)
        {
            // This returns false without starting when the task already holds an engine, when it
            // conflicts with a busy upload of the same shop, or when it is already in the busy
            // map.
            if (uploadTask.EngineCanUse != null)
            {
                return false;
            }

            if (this.CanUpload(uploadTask) == false)
            {
                return false;
            }

            if (this.BusyUploadTaskDic.ContainsKey(uploadTask.TaskId) == false)
            {
                BusyUploadTaskDic.Add(uploadTask.TaskId, uploadTask);
            }
            else
            {
                return false;
            }

            // The engine is picked only after every check has passed, so a refused task never
            // takes an engine from the free list.
            UploaderEngine engine = this.GetUploaderEngine(uploadTask);

            uploadTask.EngineCanUse = engine;
            uploadTask.UploadTaskFinish += new UploadTaskFinishEventHandler(this.uploadTask_UploadTaskFinish);

            this.UseEngine(engine);
            // The task is marked UPLOADING before Begin. The result comes back through
            // uploadTask_UploadTaskFinish.
            this.controllerService.SetUploadTaskState(uploadTask.TaskId, (int)UploadStateEnum.UPLOADING);
            this.lastSynchOperate = SynchOperateEnum.UPLOAD;
            uploadTask.Begin();
            return true;
        }

        /// <summary>
        /// Within one shop, a product_delete may not start while a product_add or product_delete is
        /// busy, and a product_add may not start while a product_delete is busy.
        /// </summary>
        private bool CanUpload(IUploadTask uploadTask)
        {
            // For example, in shop 4 with a product_add busy, a product_delete is refused. A
            // product_add is then still allowed, and any other operation code is never blocked.
            foreach (IUploadTask iuploadTask in this.BusyUploadTaskDic.Values)
            {
                if (iuploadTask.ShopId == uploadTask.ShopId)
                {
                    if (uploadTask.DataOperateCode == "product_delete")
                    {
                        if (iuploadTask.DataOperateCode == "product_add" || iuploadTask.DataOperateCode == "product_delete")
                        {
                            return false;
                        }
                    }
                    else if (uploadTask.DataOperateCode == "product_add" && iuploadTask.DataOperateCode == "product_delete")
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void uploadTask_UploadTaskFinish(IUploadTask uploadTask, UploadTaskFinishEventArgs e)
        {
            try
            {
                // Success and failure paths each release the engine reference and remove the
                // upload from the busy map.
                if (e.IsSuc)
                {
                    UploadDataSuc(uploadTask);
                }
                else
                {
                    UploadDataFail(uploadTask, e.Ex);
                }

                // Same summary rule as the API upload path, so the notice appears once the waiting
                // queue is empty, whichever path finished last.
                if (this.existTasksFailed)
                {
                    int waitUploadCount = this.controllerService.GetUploadTasksCountByUploadState((int)UploadStateEnum.WAIT_UPLOAD);
                    if (waitUploadCount == 0)
                    {
                        int failCount = this.controllerService.GetUploadTasksCountByUploadState((int)UploadStateEnum.CONNECT_FAIL);
                        if (failCount > 0)
                        {
                            this.ShowTaskMessage(failCount);
                        }
                        this.existTasksFailed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.WriteLog(ex, "上传数据失败");
            }
            finally
            {
                // Sent in the finally block, so the monitor hears the end even when the handling
                // above throws.
                this.SendEndExcTaskCmd(uploadTask);
            }
        }

        private void UploadDataSuc(IUploadTask uploadTask)
        {
            if (InvokeOnUiThread(new Action<IUploadTask>(UploadDataSuc), uploadTask))
            {
                return;
            }
            // UPLOADED is written before the map entry goes, and ClearEngine recycles the engine
            // on the next tick.
            this.controllerService.SetUploadTaskState(uploadTask.TaskId, (int)UploadStateEnum.UPLOADED);
            uploadTask.EngineCanUse = null;
            if (this.BusyUploadTaskDic.ContainsKey(uploadTask.TaskId))
            {
                this.BusyUploadTaskDic.Remove(uploadTask.TaskId);
            }
        }

        private void UploadDataFail(IUploadTask uploadTask, Exception ex)
        {
            if (InvokeOnUiThread(new Action<IUploadTask, Exception>(UploadDataFail), uploadTask, ex))
            {
                return;
            }
            string errMsg = null;
            if (ex != null)
            {
                // The failure text is adjusted in the same way as for download initialisation
                // failures before it is stored.
                errMsg = ex.Message.Replace("String 引用没有设置为 String 的实例", "AWS或者密钥填写不正确,");
            }

            // Failed uploads become CONNECT_FAIL, which is the state the summary notice counts.
            this.controllerService.SetUploadTaskState(uploadTask.TaskId, (int)UploadStateEnum.CONNECT_FAIL, errMsg);
            uploadTask.EngineCanUse = null;
            if (this.BusyUploadTaskDic.ContainsKey(uploadTask.TaskId))
            {
                this.BusyUploadTaskDic.Remove(uploadTask.TaskId);
            }

            // The flag makes the summary notice appear once, after no uploads are left waiting.
            this.existTasksFailed = true;

            // Called after the flag is set, so an upload failure can show both the slow-network
            // warning now and the summary later.
            this.ShowMessageOfNetSpeedSlow(ex);


        }

        /// <summary>
        /// Returns the browser of the engine held by a busy upload. It returns null when the upload
        /// is not busy or holds no engine, as on the API path.
        /// </summary>
        public MyWebBrowser GetWebByUploadTaskId(int taskId)
        {
            if (BusyUploadTaskDic.ContainsKey(taskId))
            {
                if (BusyUploadTaskDic[taskId].EngineCanUse == null)
                {
                    return null;
                }
                else
                {
                    return BusyUploadTaskDic[taskId].EngineCanUse.WB;
                }
            }
            return null;
        }

        #endregion
    }
}
