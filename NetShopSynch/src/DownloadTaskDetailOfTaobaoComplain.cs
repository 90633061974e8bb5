/*
 * Runs one download of complaint detail data for a shop through a GatherEngine and reports how it
 * ended. Begin chooses a gather operation type from a role marker in DetailUrl, records acting and
 * acted states through ControllerService, then starts the engine. The engine's ExcFinish event
 * brings control back to EngineCanUse_ExcFinish, which detaches itself, clears InExc, raises
 * DownloadDataFinish on success or failure and saves the final synchronization state.
 * EngineCanUse, ControllerService and DetailUrl are dereferenced in Begin and must be set before
 * it is called.
 */
namespace NetShop.Synch
{
    #region

    using System;

    using NetShopEngine;

    #endregion

    public class DownloadTaskDetailOfTaobaoComplain : IDownloadTaskDetail
    {
        #region 事件定义和触发方法

        // 添加下载数据完成事件
        public event DownloadDataFinishEventHandler DownloadDataFinish;

        #endregion

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public DataUtil.Entity DownloadTaskDetailEntity { get; set; }

        #region IDownloadTaskDetail成员

        public string Remark { get; set; }

        public DataUtil.Entity Shop { get; set; }

        /// <summary>
        /// Returns 0 when no shop entity is attached, so callers reading ShopId get 0 rather than
        /// an exception.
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

        public bool InExc { get; set; }

        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;

                DataOpeType dataOpeType = null;
                // The handler is attached before Gather starts, so it is in place for any
                // completion the engine raises. Every exit path of the handler removes it again,
                // so repeated runs do not stack handlers.
                this.EngineCanUse.ExcFinish += this.EngineCanUse_ExcFinish;
                // The marker counts only when found after the first character. user_role=1 selects
                // the number 5 and user_role=2 the number 4. With neither marker, dataOpeType
                // stays null and is passed to Gather as null.
                if (this.DetailUrl.IndexOf("user_role=1") > 0)
                {
                    dataOpeType = DataOpeTypeGetter.GetDataOpeType(
                        ContentTypeEnum.Complain, OpeTypeEnum.GatherData, 5);
                }
                else if (this.DetailUrl.IndexOf("user_role=2") > 0)
                {
                    dataOpeType = DataOpeTypeGetter.GetDataOpeType(
                        ContentTypeEnum.Complain, OpeTypeEnum.GatherData, 4);
                }
                ControllerService.SaveSynchInfo(this, 
                   OperateUtil.SynchStateEnum.DownloadTaskDetailActing);
                this.EngineCanUse.Gather(
                       this.Shop, ContentTypeEnum.Complain, dataOpeType, this.DetailUrl, true);
                ControllerService.SaveSynchInfo(this,
                    OperateUtil.SynchStateEnum.DownloadTaskDetailActed);
            }
            catch (Exception ex)
            {
                // A failure while starting is only logged here. No DownloadDataFinish is raised
                // and no failed state is saved.
                InExc = false;
                if (this.EngineCanUse != null)
                    this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;
                ExceptionLog.WriteLog(ex, "下载投诉详情失败");
            }
        }

        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc)
                {
                    // For a failure reported by the engine, InExc is cleared and the handler
                    // detached before the event fires. This lets a listener restart the task
                    // without being stopped by the InExc guard.
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;

                    if (this.DownloadDataFinish != null)
                    {
                        this.DownloadDataFinish(
                            this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, false,e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this,
                        OperateUtil.SynchStateEnum.DownloadTaskDetailFailed);
                    return;
                }

                // 用户取消操作
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    // Reached when the engine reports success with this exact cancel text. The run
                    // ends without DownloadDataFinish, and only the canceled state is saved.
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;

                    #region 保存同步信息
                    ControllerService.SaveSynchInfo(this,
                        OperateUtil.SynchStateEnum.CurrentTaskDetailCanceledOfUser);
                    #endregion

                    return;
                }

                InExc = false;
                this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;

                if (this.DownloadDataFinish != null)
                {
                    this.DownloadDataFinish(
                        this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, true,null));
                }
                
                #region 保存同步信息
                ControllerService.SaveSynchInfo(this, 
                    OperateUtil.SynchStateEnum.GetAllDataSucceed);
                #endregion
            }
            catch (Exception ex)
            {
                // An exception in this handler is turned into a failure event and a failed state.
                // This includes an exception thrown by a listener on the success path, which then
                // gets a second, failing event.
                InExc = false;
                this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;
                if (this.DownloadDataFinish != null)
                {
                    this.DownloadDataFinish(
                        this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, false,ex));
                }
                
                #region 保存同步信息
                ControllerService.SaveSynchInfo(this,
                    OperateUtil.SynchStateEnum.DownloadTaskDetailFailed);
                #endregion
            }
        }

        public void Stop()
        {
            // Stop does not detach EngineCanUse_ExcFinish. It only halts the engine and clears
            // InExc.
            this.EngineCanUse.Stop();
            InExc = false;
        }

        #endregion
    }
}
