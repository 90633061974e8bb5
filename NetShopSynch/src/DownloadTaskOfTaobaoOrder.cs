/*
 * Downloads a shop's order list through a gather engine and stores one task-detail record for each
 * order returned. Begin subscribes to the engine's ExcFinish event, picks the data operation for
 * this content type and starts Gather, saving start and in-progress states through
 * ControllerService. The engine's finish event reaches EngineCanUse_ExcFinish, which separates
 * failure, user cancel and success, saves the gathered rows and raises DownloadInitialFinish.
 * Every exit path clears InExc and unsubscribes the handler, so the task can be started again with
 * a single subscription.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class DownloadTaskOfTaobaoOrder : IDownloadTask
    {
        #region IDownloadTask 成员
        /// <summary>
        /// Reassigned for each gathered row; after a finish it holds the DTO of the last row.
        /// </summary>
        private DownloadTaskDetailDTO dto;
        /// <summary>
        /// Replaced with a new instance each time the finish handler runs.
        /// </summary>
        private DownloadTaskDetailService service;
        public string SysName
        {
            get;
            set;
        }
        public string ContentTypeName
        {
            get;
            set;
        }
        public string ShopName
        {
            get;
            set;
        }
        public string DataName
        {
            get;
            set;
        }
        public DownloadAndUploadTaskControllerService ControllerService
        {
            get;
            set;
        }
        public Entity DownloadTaskEntity
        {
            get;
            set;
        }
        public NetShopEngine.ContentTypeEnum ContentType
        {
            get;
            set;
        }
        public Entity Shop
        {
            get;
            set;
        }
        /// <summary>
        /// The shop entity's id column, or 0 while Shop is null; it is copied into each saved
        /// detail.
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
        public int ElapsedTime
        {
            get;
            set;
        }
        public int TaskId
        {
            get;
            set;
        }

        public NetShopEngine.GatherEngine EngineCanUse
        {
            get;
            set;
        }
        public bool InExc
        {
            get;
            set;
        }
        public int Priority
        {
            get;
            set;
        }
        public bool DetailCreated
        {
            get;
            set;
        }
        public void Stop()
        {
            EngineCanUse.Stop();
            InExc = false;
        }
        /// <summary>
        /// Starts a gather unless one is already running; the InExc guard also keeps the finish
        /// handler from being added twice, which would make one finish run it twice.
        /// </summary>
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                // Subscribed before Gather so that a finish raised while Gather runs still reaches
                // the handler.
                EngineCanUse.ExcFinish += new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                NetShopEngine.DataOpeType dot = null;

                // Chosen for this task's ContentType together with the UpdateTaskDetail operation.
                dot = NetShopEngine.DataOpeTypeGetter.GetDataOpeType(ContentType, NetShopEngine.OpeTypeEnum.UpdateTaskDetail, 2);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.StartDownload);
                // DoingDownload is saved only if Gather returns without throwing; a throw leaves
                // StartDownload followed by ErrorDownload from the catch.
                EngineCanUse.Gather(Shop, ContentType, dot, TaskId, false);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DoingDownload);
            }
            catch (Exception ex)
            {
                // The finish handler is removed and the failure is reported as the handler
                // reports a failed gather.
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                NetShopEngine.ExceptionLog.WriteLog(ex, "开始下载淘宝订单时出现异常");
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorDownload);
            }
        }

        /// <summary>
        /// Runs on the engine's finish; each branch clears InExc and unsubscribes before reporting,
        /// so a new Begin can proceed.
        /// </summary>
        private void EngineCanUse_ExcFinish(NetShopEngine.BaseEngine engine, NetShopEngine.ExcFinishEventArgs e)
        {
            try
            {
                //保存任务详情
                IList<DownloadTaskDetailDTO> dtoList = new List<DownloadTaskDetailDTO>();
                service = new DownloadTaskDetailService();
                NetShopEngine.GatherEngine ge = engine as NetShopEngine.GatherEngine;
                //任务执行失败
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorDownload);
                    return;
                }
                // A successful finish whose result text equals the engine's cancel message saves
                // the Stop state and raises no DownloadInitialFinish, so listeners are not
                // notified of a cancelled run.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.Stop);
                    return;
                }
                //取数据
                System.Data.DataSet gatherData = ge.GatherData;
                // Only the first table is read, and with no tables nothing is saved but the run
                // still counts as a success. For example, a table of 3 rows gives 3 DTOs, 3
                // progress messages and one batch save.
                if (gatherData.Tables.Count > 0)
                {
                    System.Data.DataTable tb = gatherData.Tables[0];
                    foreach (System.Data.DataRow row in tb.Rows)
                    {
                        dto = new DownloadTaskDetailDTO();
                        dto.ShopId = ShopId;
                        dto.ContentType = ContentType;
                        dto.TaskId = TaskId;
                        dto.Priority = Priority;
                        // The dd_gjz column becomes the detail's display name and dd_url becomes
                        // its detail URL.
                        dto.DataName = row["dd_gjz"].ToString();
                        dto.DetailUrl = row["dd_url"].ToString();
                        dtoList.Add(dto);
                        ControllerService.SaveSynchInfo(this, "获取到订单-" + dto.DataName);
                    }
                    // Details are saved in one call after the loop, so a failure while building
                    // rows saves none of them and is reported through the catch below.
                    service.SaveDownloadTaskDetail(dtoList);
                }
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                
                // Listeners are notified before FinishInitialDownload is saved.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.FinishInitialDownload);
            }
            catch (Exception ex)
            {
                // Any exception in the handler, including one from the save, is treated as a
                // failed download.
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorDownload);
            }
        }

        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        #endregion
    }
}
