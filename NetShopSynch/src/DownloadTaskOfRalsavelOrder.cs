/*
 * Gathers order entries for one shop through a GatherEngine and stores them as download task
 * detail records. Begin subscribes to the engine's ExcFinish event, records the synch state and
 * asks the engine to gather. EngineCanUse_ExcFinish then reads the first table of GatherData,
 * saves one DownloadTaskDetailDTO per row and raises DownloadInitialFinish. InExc blocks re-entry.
 * The handler's result paths and Begin's failure path all clear InExc and detach the handler, so a
 * later Begin does not add a second subscription. EngineCanUse, ControllerService and Shop must be
 * set before Begin.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace NetShop.Synch
{
    using DataUtil;
    using NetShopEngine;
    using NetShop.OperateUtil;
    using System.Data.SqlClient;

    public class DownloadTaskOfRalsavelOrder : IDownloadTask
    {
        /// <summary>
        /// Each row gets a new instance, so every list entry is distinct. After a gather this field
        /// holds only the last row's DTO.
        /// </summary>
        private DownloadTaskDetailDTO dto;

        /// <summary>
        /// Created again each time the completion handler runs.
        /// </summary>
        private DownloadTaskDetailService service;
        // 事件处理,用于通知总任务完成
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;

        //对应shopRelationEngine上的属性
        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        /// <summary>
        /// 上传下载控制器对象
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        // 任务信息实体
        public Entity DownloadTaskEntity { get; set; }

        //要抓取的类型
        public ContentTypeEnum ContentType { get; set; }

        //店铺
        public Entity Shop { get; set; }

        /// <summary>
        /// 店铺的数据库Id
        /// </summary>
        public int ShopId
        {
            get
            {
                // Without a shop this returns 0, so DTOs built then carry ShopId 0.
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }

        //任务Id
        public int TaskId { get; set; }

        //记录完成之后的运行时间
        public int ElapsedTime { get; set; }

        //使用的采集器
        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// True from Begin until a result, an exception or Stop clears it. Begin returns at once
        /// while it is set.
        /// </summary>
        public bool InExc { get; set; }

        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        /// <summary>
        /// 功能:结束该任务
        /// </summary>
        public void Stop()
        {
            // 终止相应的采集器
            EngineCanUse.Stop();
            // Clearing the flag lets Begin run again after the engine is stopped.
            InExc = false;
        }

        /// <summary>
        /// 功能:开始下载初始化信息
        /// </summary>
        public void Begin()
        {
            // A second call while a gather is pending does nothing, so one task never submits two
            // gathers.
            if (InExc)
            {
                //如果正在执行中,则直接返回
                return;
            }
            try
            {
                InExc = true;
                // The handler is attached before Gather, so a completion raised during or after
                // the call still reaches it.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);

                // 操作类型，固定为下载
                OpeTypeEnum opeType = OpeTypeEnum.下载;
                DataOpeType dop = null;
                    // Resolves the download operation descriptor for this content type, which is
                    // handed to Gather.
                    dop = DataOpeTypeGetter.GetDataOpeType(ContentType, opeType, 2);

                // The state is 正在采集 before the request and 发送采集请求完成 after Gather returns. The
                // gathered data is processed in EngineCanUse_ExcFinish, not here.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.正在采集);
                EngineCanUse.Gather(Shop, ContentType, dop, TaskId, true);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.发送采集请求完成);
            }
            catch (Exception ex)
            {
                // A failure here resets the task, detaches the handler and tells listeners the
                // download failed. The engine is null-checked because a missing engine can itself
                // be the cause.
                InExc = false;
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                }
                ExceptionLog.WriteLog(ex, "开始下载拍拍订单时出现异常");
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                // 下载失败 is saved after listeners have been notified.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.下载失败);
            }
        }

        /// <summary>
        /// 功能:执行完成之后的触发事件
        /// </summary>
        /// <param name="engine">采集器</param>
        /// <param name="e">采集结果事件参数</param>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // All rows are collected first so they are stored with a single
                // SaveDownloadTaskDetail call.
                IList<DownloadTaskDetailDTO> detailDTOs = new List<DownloadTaskDetailDTO>();
                service = new DownloadTaskDetailService(); ;
                GatherEngine gEngine = engine as GatherEngine;
                // A failed engine result passes e.Ex to listeners and ends the task without
                // reading GatherData.
                if (!e.IsSuc)
                {
                    //执行错误 设置任务完成状
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;

                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.下载失败);
                    return;
                }

                // A successful result whose ExcRs is the cancellation text counts as a cancel.
                // Only the 取消操作 state is saved and DownloadInitialFinish is not raised.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    //取消操作 设置任务完成状
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.取消操作);
                    return;
                }                

                DataSet dts = gEngine.GatherData;
                // Only the first table is read, and each row must have dd_gjz (which becomes
                // DataName) and dd_url (which becomes DetailUrl). For example, 3 rows give 3 DTOs,
                // 3 progress messages and one save. With no tables nothing is saved, but the task
                // still reports success below.
                if (dts.Tables.Count > 0)
                {
                    DataTable dt = dts.Tables[0];
                    foreach (DataRow dr in dt.Rows)
                    {
                        dto = new DownloadTaskDetailDTO();
                        dto.ShopId = ShopId;
                        dto.ContentType = ContentType;
                        dto.TaskId = TaskId;
                        dto.Priority = Priority;
                        dto.DataName = dr["dd_gjz"].ToString();
                        dto.DetailUrl = dr["dd_url"].ToString();
                        detailDTOs.Add(dto);
                        ControllerService.SaveSynchInfo(this, "获取到订单-" + dto.DataName);
                    }
                    service.SaveDownloadTaskDetail(detailDTOs);
                }


                //执行完成 设置任务完成状
                InExc = false;
                // Detaching after the save means later completions from this engine no longer
                // enter this task.
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
         
                //继续线程
                if (DownloadInitialFinish != null)
                {
                    // Success is signalled with no exception.
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.下载成功);
            }
            catch (Exception ex)
            {
                // 发生异常 设置任务完成状
                InExc = false;
                // An exception while reading rows or saving ends the task as failed, and listeners
                // receive that exception.
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.下载失败);
            }
        }



    }
}
