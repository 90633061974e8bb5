/*
 * Runs the detail gather for one order page and reports how it ended. Begin subscribes
 * EngineCanUse_ExcFinish to the engine and saves DetailStart and then DetailInExc through
 * ControllerService. It then calls Gather with DetailUrl. When the engine finishes, the handler
 * removes itself and clears InExc. It then raises DownloadDataFinish on success or failure, and
 * saves DetailSuc, DetailExit or DetailCancelled. InExc is the flag that Begin, Stop and the
 * handler share to keep runs from overlapping.
 */
using System;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Runs the scraping engine on one order detail page and reports the result through
    /// DownloadDataFinish.
    /// </summary>
    public class DownloadTaskDetailOfYouaOrder : IDownloadTaskDetail
    {
        #region IDownloadTaskDetail 成员

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity DownloadTaskDetailEntity { get; set; }

        public string Remark { get; set; }

        public Entity Shop { get; set; }
        /// <summary>
        /// Returns 0 when no shop entity is set; otherwise returns the shop's "id" column.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop==null)
                {
                    return 0;
                }
                return Shop.GetInt("id"); 
            }
        }

        /// <summary>
        /// 任务详细记录所在的系统编码
        /// </summary>
        public SysInfoEnum SysInfo { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// 任务记录的ID
        /// </summary>
        public int TaskDetailId { get; set; }

        /// <summary>
        /// 任务采集页面url
        /// </summary>
        public string DetailUrl { get; set; }

        /// <summary>
        /// Must be set before Begin or Stop is called, because both use it without a null check.
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// True from just before Gather until the finish handler or Stop clears it.
        /// </summary>
        public bool InExc { get; set; }

        #region 开始任务
        public void Begin()
        {
            // Begin does nothing while a run is in progress, so the finish handler is not attached
            // twice.
            if (InExc)
            {
                return;
            }
            DataOpeType dot = null;
            // The handler is subscribed before Gather so a completion raised during the call is
            // still caught.
            EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
            // Looks up the gather operation type for this content type with argument 1. The list
            // task in DownloadTaskOfYouaOrder passes 2 instead.
            dot = DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Gather, 1);            
            ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailStart);
            InExc = true;
            try
            {
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailInExc);
                // This overload gathers from DetailUrl instead of a task id, unlike the list task.
                EngineCanUse.Gather(this.Shop, ContentType, dot, DetailUrl,true);
            }
            catch
            {
                // A synchronous failure undoes the flag and the subscription and rethrows to the
                // caller. DownloadDataFinish is not raised on this path.
                InExc = false;
                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match.
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                throw;
            }
        }
        #endregion

        #region 任务完成时触发的事件处理方法
        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // Each branch unsubscribes the handler and clears InExc before returning, so a
                // later Begin starts cleanly.
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadDataFinish != null)
                    {
                        // The failure report carries the engine's own exception, e.Ex.
                        DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, this.TaskDetailId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailExit);
                    return;
                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    // A cancelled run arrives with IsSuc true and this result text. It saves
                    // DetailCancelled and raises no DownloadDataFinish, so listeners receive no
                    // completion call.
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailCancelled);
                    return;
                }
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                {
                    DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, this.TaskDetailId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailSuc);
            }
            catch (Exception ex)
            {
                // Any exception inside the handler is reported as a failure carrying that
                // exception, and the detail is saved as DetailExit.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                {
                    DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, this.TaskDetailId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailExit);
            }
        }
        #endregion

        #region 结束任务
        /// <summary>
        /// Stop does not remove the ExcFinish subscription; only the handler removes it, when it
        /// runs.
        /// </summary>
        public void Stop()
        {
            EngineCanUse.Stop();
            InExc = false;
        }
        #endregion

        #endregion
        #region 任务完成时引发的事件

        /// <summary>
        /// Raised from the finish handler with TaskId, TaskDetailId, a success flag and an
        /// exception, which is null on success.
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish;
        #endregion
    }
}
