/*
 * Runs the order-list gather and turns each gathered row into a detail record for a later
 * per-order download. Begin subscribes the finish handler, looks up the gather operation type,
 * saves InitialStart and InitialInExc, and calls Gather with TaskId. A synchronous failure is
 * undone and rethrown. The finish handler reads the first table of the engine's DataSet and builds
 * one DTO per row from dd_gjz and dd_url. It logs each order through ControllerService, saves the
 * list in one call and raises DownloadInitialFinish. InExc is shared by Begin, Stop and the
 * handler.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using System.Collections;
using NetShop.OperateUtil;

namespace NetShop.Synch
{   
    /// <summary>
    /// Gathers the order list through the scraping engine and saves one detail record for each
    /// order found, to be fetched later.
    /// </summary>
    public class DownloadTaskOfYouaOrder: IDownloadTask
    {
        #region 成员变量
        /// <summary>
        /// A new instance is created each time the finish handler runs.
        /// </summary>
        private DownloadTaskDetailService downloadTaskDetailService;
        private DownloadTaskDetailDTO dto;
        private DownLoadOrderDTO downLoadOrderDTO;
        #endregion

        #region IDownloadTask 成员
        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity DownloadTaskEntity { get; set; }

        public ContentTypeEnum ContentType { get; set; }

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

        public int TaskId { get; set; }

        public int ElapsedTime { get; set; }

        public GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        /// <summary>
        /// Unlike the address task, this value is not copied onto the DTOs created here.
        /// </summary>
        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        #region 停止任务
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

        #region 开始任务
        public void Begin()
        {
            // Begin does nothing while a run is in progress, so the finish handler is not
            // subscribed twice.
            if (InExc)
            {
                return;
            }
            // The handler must be attached before Gather starts, so a quick completion is not
            // missed.
            EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
            DataOpeType dot = null;
            // Looks up the gather operation type for this content type with argument 2. The detail
            // task passes 1 instead.
            dot = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Gather, 2);            
            //保存状态
            ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialStart);
            // InExc is set only after the handler is attached and InitialStart is saved.
            InExc = true;
            try
            {
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialInExc);
                EngineCanUse.Gather(this.Shop, this.ContentType, dot,this.TaskId,true);
            }
            catch
            {
                // The failure is rethrown to the caller without raising DownloadInitialFinish. The
                // address task instead reports the failure through its event.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                throw;
            }
        }
        #endregion

        #region 任务完成时调用的事件处理方法
        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                IList<DownloadTaskDetailDTO> dtolist = new List<DownloadTaskDetailDTO>();
                downloadTaskDetailService = new DownloadTaskDetailService();
                downLoadOrderDTO = new DownLoadOrderDTO();
                // If the engine is not a GatherEngine, this is null and the GatherData read
                // throws. The outer catch then reports a failure.
                GatherEngine _EngineCanUse = engine as GatherEngine;
                // Every exit path unsubscribes and clears InExc, so the task can be started again.
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialExit);
                    return;
                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    // A cancelled run has IsSuc true and this result text. It saves
                    // InitialCancelled and raises no DownloadInitialFinish.
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialCancelled);
                    return;
                }
                System.Data.DataSet ds = _EngineCanUse.GatherData;
                // With no tables at all, nothing is saved, but success is still reported below.
                if (ds.Tables.Count > 0)
                {
                    System.Data.DataTable dataTable = ds.Tables[0];
                    // Every row becomes a detail record, including rows with an empty order
                    // number. The address task, by contrast, skips rows with an empty street
                    // address.
                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        dto = new DownloadTaskDetailDTO();
                        dto.ShopId = ShopId;
                        dto.ContentType = ContentType;
                        dto.TaskId = TaskId;
                        // dd_gjz holds the order number and becomes dataName, which the detail
                        // download later reads as the order id.
                        dto.DataName = row["dd_gjz"].ToString();
                        // dd_url is read without a guard, so a missing column throws and the whole
                        // run is reported as failed.
                        dto.DetailUrl =row["dd_url"].ToString();                                                       
                        dtolist.Add(dto);
                        // Saves a progress message for each order; for example, order 123 gives
                        // "获取到订单-123".
                        ControllerService.SaveSynchInfo(this, "获取到订单-" + dto.DataName);
                    }
                    // All rows are saved in one call after the loop, so an exception partway
                    // through saves none of them.
                    downloadTaskDetailService.SaveDownloadTaskDetail(dtolist);

                }
                // The success path clears the flag and subscription before raising the event, so a
                // listener may call Begin again.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                // Only the initial stage is marked successful; the detail stage is left to the
                // per-order records saved above.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialSuc);
            }
            catch (Exception ex)
            {
                // Any exception in the handler, including one from the save, is reported as a
                // failure with InitialExit.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialExit);
            }
        }
        #endregion

        #endregion
        #region 任务完成时引发的事件
        /// <summary>
        /// Raised with TaskId, a success flag and an exception, which is null on success. It is
        /// raised from every handler exit except cancellation.
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;

        #endregion
    }
}
