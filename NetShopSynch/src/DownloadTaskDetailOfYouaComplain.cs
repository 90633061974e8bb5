/*
 * Runs the detail download of one product-complaint item through a gather engine. Begin attaches
 * EngineCanUse_ExcFinish to the engine's ExcFinish event, records the begin and downloading states
 * through ControllerService, and starts Gather on DetailUrl. The handler sorts the result into
 * failure, user cancellation or success. In each case it clears InExc, detaches itself and saves
 * the final state, and it raises DownloadDataFinish except on cancellation. InExc makes a second
 * Begin a no-op until the run ends or Stop is called.
 */
using System;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DownloadTaskDetailOfYouaComplain : IDownloadTaskDetail
    {
        #region IDownloadTask 成员

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public DataUtil.Entity DownloadTaskDetailEntity { get; set; }

        public string Remark { get; set; }

        public DataUtil.Entity Shop { get; set; }

        /// <summary>
        /// Returns 0 while no Shop entity is assigned, otherwise the shop's "id" field.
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

        public NetShopEngine.SysInfoEnum SysInfo { get; set; }

        public NetShopEngine.ContentTypeEnum ContentType { get; set; }

        public int TaskId { get; set; }

        public int TaskDetailId { get; set; }

        public string DetailUrl { get; set; }

        public NetShopEngine.GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        /// <summary>
        /// Returns at once while a run is in progress. EngineCanUse, ControllerService, Shop and
        /// DetailUrl must be set before calling, because each is dereferenced below.
        /// </summary>
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            NetShopEngine.DataOpeType dataOpeType = null;

            // The handler is attached before Gather starts, so the completion reaches this object.
            // Every later exit path removes it again, so it does not pile up across runs.
            this.EngineCanUse.ExcFinish += new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
            // The operation type is fixed to the complaint content type and the download
            // operation, with 4 passed as the third argument, whatever ContentType this instance
            // holds.
            dataOpeType = NetShopEngine.DataOpeTypeGetter.GetDataOpeType(NetShopEngine.ContentTypeEnum.Item_ProductComplain, NetShopEngine.OpeTypeEnum.Download, 4);
            this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchBeginDownloadDetail);
            // InExc is set before Gather starts; if Gather or SaveSynchInfo throws, the
            // flag is cleared again and the handler is detached.
            InExc = true;
            try
            {
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadingDetail);
                this.EngineCanUse.Gather(this.Shop, NetShopEngine.ContentTypeEnum.Item_ProductComplain, dataOpeType, this.DetailUrl, true);
            }
            catch
            {
                InExc = false;
                this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                // The failure goes back to the caller. DownloadDataFinish is not raised on this
                // path.
                throw;
            }
        }

        /// <summary>
        /// On every branch InExc is cleared and the handler is detached before DownloadDataFinish
        /// is raised. A subscriber that reacts by calling Begin again is therefore not blocked by
        /// InExc and does not end up with a doubled handler.
        /// </summary>
        private void EngineCanUse_ExcFinish(NetShopEngine.BaseEngine engine, NetShopEngine.ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc)
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (this.DownloadDataFinish != null)
                    {
                        this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, e.Ex));
                    }
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadDetailFail);
                    return;
                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchUserHasCanceled);
                    return;
                }
                else
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (this.DownloadDataFinish != null)
                    {
                        this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, true, null));
                    }
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadDetailSuccess);
                }
            }
            catch (Exception ex)
            {
                // An exception thrown while reporting, such as from a DownloadDataFinish
                // subscriber or SaveSynchInfo, is turned into a failure report. Removing a handler
                // that is already removed has no effect.
                InExc = false;
                this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (this.DownloadDataFinish != null)
                {
                    this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, ex));
                }
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadDetailFail);
            }
        }

        /// <summary>
        /// The ExcFinish handler stays attached here, so any completion the engine raises after
        /// stopping still goes through EngineCanUse_ExcFinish.
        /// </summary>
        public void Stop()
        {
            this.EngineCanUse.Stop();
            InExc = false;
        }

        #endregion


        //when download one way master data item download success,it will invoke this event
        public event DownloadDataFinishEventHandler DownloadDataFinish;
    }
}
