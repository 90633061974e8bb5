/*
 * Runs one detail download on a shared GatherEngine and reports its outcome when the engine raises
 * ExcFinish. Begin attaches the handler, picks the download operation type, saves the begin state
 * and calls Gather with DetailUrl. The handler then sorts the outcome into failure, user cancel or
 * success. In each case it clears InExc and detaches itself, raises DownloadDataFinish for failure
 * or success, and saves the matching synch state. On success, the first non-empty zd_spmc value in
 * the gathered data becomes the detail's data name.
 */
using System;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Downloads the details of one product from DetailUrl using operation code 1 for this
    /// ContentType, and stores the product name it finds on the detail record.
    /// </summary>
    public class DownloadTaskDetailOfSpecificProduct : IDownloadTaskDetail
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
        /// Returns 0 when no shop is set, otherwise the shop entity's "id" value.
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

        public void Begin()
        {
            // A call made while a gather is running does nothing, so the handler is never attached
            // twice.
            if (InExc)
            {
                return;
            }
            try
            {
                // InExc is set before anything can throw, and the catch clears it so Begin can be
                // retried. The handler is detached in that case too.
                InExc = true;
                NetShopEngine.DataOpeType dataOpeType = null;

                // The handler must be attached before Gather, because the finish is only seen
                // through this event.
                this.EngineCanUse.ExcFinish += new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                // The type is looked up from this instance's ContentType with operation code 1.
                dataOpeType = NetShopEngine.DataOpeTypeGetter.GetDataOpeType(this.ContentType, NetShopEngine.OpeTypeEnum.Download, 1);
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchBeginDownloadDetail);
                this.EngineCanUse.Gather(this.Shop, ContentType, dataOpeType, this.DetailUrl, true);
                // This is written after Gather returns; if the engine raises ExcFinish inside
                // Gather, it lands after the final state.
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadingDetail);
            }
            catch (Exception ex)
            {
                InExc = false;
                if (this.EngineCanUse != null)
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                // Failures here are only logged; neither DownloadDataFinish nor a fail state is
                // produced, and InExc reads false again.
                NetShopEngine.ExceptionLog.WriteLog(ex, "开始下载指定商品详情时出现异常");
            }
        }

        private void EngineCanUse_ExcFinish(NetShopEngine.BaseEngine engine, NetShopEngine.ExcFinishEventArgs e)
        {
            try
            {
                // If the engine is not a GatherEngine, ge is null; the success branch then throws
                // and is reported as a failure.
                GatherEngine ge = engine as GatherEngine;
                if (!e.IsSuc)
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    // With no subscribers the event is skipped, but the fail state is still saved.
                    if (this.DownloadDataFinish != null)
                    {
                        this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, e.Ex));
                    }
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadDetailFail);
                    return;
                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    // A cancellation comes as a success with this result text; it does not raise
                    // DownloadDataFinish.
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchUserHasCanceled);
                    return;
                }
                else
                {
                    System.Data.DataSet ds = ge.GatherData;
                    //将商品名称更新到当前下载明细任务中
                    foreach (System.Data.DataTable dt in ds.Tables)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // IndexOf gives -1 when the column is absent, so that table is
                            // skipped.
                            int index = dt.Columns.IndexOf("zd_spmc");
                            if (index >= 0 && !string.IsNullOrEmpty(dt.Rows[0][index].ToString()))
                            {
                                // If no table yields a name, nothing is saved and the download
                                // still counts as a success.
                                DownloadTaskDetailService tmpService = new DownloadTaskDetailService();
                                tmpService.SaveDataName(this.TaskDetailId, dt.Rows[0][index].ToString());
                                break;
                            }
                        }
                    }
                    // InExc is cleared only after the name is saved; if SaveDataName throws, the
                    // catch below reports failure instead.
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
                // Any exception in the branches above, including from a subscriber of
                // DownloadDataFinish, ends here and is reported as a failure carrying that
                // exception.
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
        /// Stop does not detach the handler; a later ExcFinish still runs this instance's
        /// reporting.
        /// </summary>
        public void Stop()
        {
            // The engine is stopped before InExc is cleared, so Begin can then be called again.
            this.EngineCanUse.Stop();
            InExc = false;
        }

        #endregion


        //when download one way master data item download success,it will invoke this event
        public event DownloadDataFinishEventHandler DownloadDataFinish;
    }
}
