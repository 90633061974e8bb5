/*
 * Runs the initial download of shipping templates for one shop. Begin marks the task busy,
 * subscribes to the gather engine's completion event, records gather start and end states and asks
 * the engine to gather. The completion handler turns the gathered rows into download detail
 * records, saves them, reports the outcome through DownloadInitialFinish and the controller
 * service, and then detaches itself. InExc is the shared busy flag: Begin returns early while it
 * is set, and Stop, Begin's catch and each exit of the completion handler clear it.
 */
using System;
using System.Data;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;
using System.Collections.Generic;


namespace NetShop.Synch
{
    public class DownloadTaskOfShipTemplate : IDownloadTask
    {
        public string SysName { get; set; }
        public string ContentTypeName { get; set; }
        public string ShopName { get; set; }
        public string DataName { get; set; }
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        public Entity DownloadTaskEntity { get; set; }
        public ContentTypeEnum ContentType { get; set; }
        public Entity Shop { get; set; }
        /// <summary>
        /// Falls back to 0 when no shop entity is attached, so the controller service calls that
        /// pass ShopId get 0 rather than an exception.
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
        public int TaskId { get; set; }
        public int ElapsedTime { get; set; }
        public GatherEngine EngineCanUse { get; set; }
        public bool InExc { get; set; }
        public int Priority { get; set; }

        #region 标志‘初始化下载明细’是否已添加
        /// <summary>
        /// 标志‘初始化下载明细’是否已添加
        /// </summary>
        public bool DetailCreated { get; set; }
        #endregion

        #region Stop
        /// <summary>
        /// Stop
        /// </summary>
        public void Stop()
        {
            // EngineCanUse must be set before Stop is called. Only the busy flag is cleared here;
            // the ExcFinish subscription made in Begin is left in place.
            EngineCanUse.Stop();
            this.InExc = false;
        }
        #endregion

        #region Begin
        /// <summary>
        /// Begin
        /// </summary>
        public void Begin()
        {
            // A second Begin while a gather is running does nothing, so the completion handler is
            // never subscribed twice for one run.
            if (this.InExc)
            {
                return;
            }
            try
            {
                this.InExc = true;
                // The handler is subscribed before Gather is called so the completion is caught
                // whenever the engine raises it. Each exit of the handler removes it again.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                DataOpeType dot = null;
                // Selects the SELECT operation type for this content type, which is handed to the
                // engine's Gather call.
                dot = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.SELECT, 1);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.采集开始);

                // The gather-end state and SetSynchState are recorded once Gather returns,
                // separately from the states the completion handler saves.
                EngineCanUse.Gather(Shop, ContentType, dot, TaskId, true);

                ControllerService.SaveSynchInfo(this, SynchStateEnum.采集结束);
                ControllerService.SetSynchState(ShopId, TaskId, ContentType);
            }
            catch (Exception exx)
            {
                // The handler subscribed above is detached and the failure is reported.
                this.InExc = false;
                if (EngineCanUse != null)
                {
                    // Removing a newly created delegate works because delegate equality compares
                    // target and method, so this detaches the instance added in Begin.
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                }
                ExceptionLog.WriteLog(exx, "开始下载运费模版时出现异常");
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, exx));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.采集出现异常);
                // Unlike the handler's own catch, this path also calls UpdateSynchTask for the
                // task.
                ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
            }
        }

        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                IList<DownloadTaskDetailDTO> list = new List<DownloadTaskDetailDTO>();
                // If the engine is not a GatherEngine, ge is null and reading GatherData below
                // throws, which ends in the outer catch.
                GatherEngine ge = engine as GatherEngine;
                // On failure, listeners receive the engine's exception, the exception state is
                // saved and the task is updated.
                if (e.IsSuc == false)
                {
                    this.InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.采集出现异常);
                    ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
                    return;
                }
                else if (e.IsSuc == true && e.ExcRs == "用户已取消操作")
                {
                    this.InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.采集已取消);
                    return;
                }
                DataSet dst = ge.GatherData;
                // Details are built and saved only when the dataset has at least one table. If
                // there are tables but no qualifying rows, an empty list is still saved.
                if (dst.Tables.Count > 0)
                {
                    for (int i = 0; i < dst.Tables.Count; i++)
                    {
                        DataTable dt = dst.Tables[i];
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Rows with an empty yf_gjz value are skipped. If the column is
                                // absent, the indexer throws and the outer catch reports a failed
                                // download.
                                if (!string.IsNullOrEmpty(dr["yf_gjz"].ToString()))
                                {
                                    // A fresh DTO is created for each row, so every list entry
                                    // stays distinct even though the dto field is reused.
                                    dto = new DownloadTaskDetailDTO();
                                    dto.ShopId = this.ShopId;
                                    dto.ContentType = ContentType;
                                    dto.TaskId = TaskId;
                                    dto.Priority = Priority;
                                    dto.DataName = dr["yf_mc"].ToString();
                                    // DataName ends up holding the sys_shopShip:name column, since
                                    // that assignment comes after yf_mc.
                                    dto.DataName = dr["sys_shopShip:name"].ToString();
                                    // The try lets tables without a yf_url column still produce a
                                    // detail, with DetailUrl left null.
                                    try
                                    {
                                        dto.DetailUrl = dr["yf_url"].ToString();
                                    }
                                    catch
                                    {
                                        dto.DetailUrl = null;
                                    }
                                    list.Add(dto);
                                }
                            }
                        }
                    }
                    this.service = new DownloadTaskDetailService();
                    this.service.SaveDownloadTaskDetail(list, DownloadStateEnum.创建完成);
                }
                // The busy flag is cleared and the handler removed before listeners are told. A
                // listener can therefore call Begin again for this task.
                this.InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                // Two states are saved in turn: gather succeeded, then initial download complete.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.采集成功);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.初始化下载完成);
                ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
            }
            catch (Exception exx)
            {
                // Errors while processing the results are reported as a failed download. Unlike
                // the failure branch above, UpdateSynchTask is not called here.
                this.InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, exx));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.采集出现异常);
            }
        }
        #endregion

        #region DownloadInitialFinish
        /// <summary>
        /// Raised with TaskId, a success flag and the exception, if any. It is not raised for a
        /// cancelled gather.
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        #endregion

        private DownloadTaskDetailDTO dto;
        private DownloadTaskDetailService service;
    }
}
