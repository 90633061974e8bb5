/*
 * Downloads one historical product's detail page through a gather engine and records each state
 * change through the controller service. Begin refuses to start while InExc is set, subscribes to
 * the engine's completion event, marks the task DoingDownload, gathers from DetailUrl, then marks
 * it PauseDownload. The completion handler turns the engine result into DownloadFail,
 * CancelDownload or DownloadSuc, clears InExc and unsubscribes. It raises DownloadDataFinish on
 * failure and success, but not on cancellation.
 */
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DownloadTaskDetailOfHistroyProduct : IDownloadTaskDetail, ITask
    {
        /// <summary>
        /// Backing delegate for DownloadDataFinish; it is null until someone subscribes, so every
        /// invocation is null-checked first.
        /// </summary>
        private DownloadDataFinishEventHandler downloadDataFinishHandler;

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public DataUtil.Entity DownloadTaskDetailEntity { get; set; }

        public string Remark { get; set; }

        public DataUtil.Entity Shop { get; set; }

        /// <summary>
        /// Returns 0 when no Shop entity is assigned, otherwise the entity's "id" field.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }

                return 0;
            }
        }

        public SysInfoEnum SysInfo { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        public int TaskId { get; set; }

        public int TaskDetailId { get; set; }

        public string DetailUrl { get; set; }

        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// True from Begin until completion, an exception or Stop; a second Begin while it is true
        /// returns without doing anything.
        /// </summary>
        public bool InExc { get; set; }

        public void Begin()
        {
            if (InExc)
            {
                return;
            }

            try
            {
                this.InExc = true;
                DataOpeType dataOpeType = null;
                // The handler is attached before Gather is called, so it is in place before the
                // engine starts.
                this.EngineCanUse.ExcFinish += new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                dataOpeType = DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Download, 2);

                //开始下载时先把状态改为 DoingDownload
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.DoingDownload);

                this.EngineCanUse.Gather(this.Shop, this.ContentType, dataOpeType, this.DetailUrl, true);

                // This state is written after Gather returns; the completion handler writes its
                // own state separately.
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.PauseDownload);
            }
            catch (System.Exception ex)
            {
                // Clearing the flag and detaching the handler lets a later Begin subscribe again
                // without adding a duplicate handler.
                this.InExc = false;
                if (this.EngineCanUse != null)
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                ExceptionLog.WriteLog(ex, "开始下载历史商品详情时出现异常");
            }
        }

        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc)
                {
                    //如果失败
                    this.InExc = false;
                    // Removing with a new delegate works because C# delegates compare equal by
                    // target and method.
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                    if (null != downloadDataFinishHandler)
                    {
                        downloadDataFinishHandler(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, e.Ex));
                    }

                    ControllerService.SaveSynchInfo(this, SynchStateEnum.DownloadFail);

                    return;
                }
                else
                {
                    //是否是用户取消下载
                    if (e.IsSuc && e.ExcRs == "用户已取消操作")
                    {
                        this.InExc = false;
                        this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                        //如果是用户手动终止的流程
                        ControllerService.SaveSynchInfo(this, SynchStateEnum.CancelDownload);


                        return;
                    }
                }

                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                if (null != downloadDataFinishHandler)
                {
                    downloadDataFinishHandler(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, true, null));
                }

                ControllerService.SaveSynchInfo(this, SynchStateEnum.DownloadSuc);
            }
            catch (System.Exception ex)
            {
                // Any exception from the steps above, including one thrown by a subscriber or by
                // the save, is reported to subscribers as a failure carrying that exception and
                // saved as DownloadFail.
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                if (null != downloadDataFinishHandler)
                {
                    downloadDataFinishHandler(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, ex));
                }

                ControllerService.SaveSynchInfo(this, SynchStateEnum.DownloadFail);
            }
        }

        public void Stop()
        {
            // Stop leaves the handler subscribed, so its removal still depends on the completion
            // handler running.
            this.EngineCanUse.Stop();
            this.InExc = false;
        }

        /// <summary>
        /// Explicit add and remove accessors forward subscriptions to the private delegate field.
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish 
        {
            add { downloadDataFinishHandler += value; }
            remove { downloadDataFinishHandler -= value; }
        }
    }
}
