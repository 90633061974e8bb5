/*
 * Runs a custom shop-category download through a gather engine and turns what it gathered into
 * download task details. Begin marks the task running, subscribes to the engine's ExcFinish event,
 * records the Start state and calls Gather; the rest happens in EngineCanUse_ExcFinish when the
 * engine reports back. That handler maps the gathered DataSet rows to details saved as Collected,
 * updates the controller's sync state and raises DownloadInitialFinish. InExc is the shared
 * running flag: Begin returns while it is set, and every exit from the handler clears it and
 * detaches the handler.
 */
using System;
using System.Collections.Generic;
using NetShopEngine;
using System.Data;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 自定义分类(淘宝)下载任务
    /// </summary>
    public class DownloadTaskOfShopSort : IDownloadTask
    {
        /// <summary>
        /// Reused for each row: every row gets a fresh instance assigned here before it is added to
        /// the list.
        /// </summary>
        private DownloadTaskDetailDTO dto;
        private DownloadTaskDetailService service;

        /// <summary>
        /// 系统名称
        /// </summary>
        public string SysName { get; set; }

        /// <summary>
        /// 内容类型名称
        /// </summary>
        public string ContentTypeName { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 数据标识
        /// </summary>
        public string DataName { get; set; }
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        /// <summary>
        /// 下载任务实体
        /// </summary>
        public Entity DownloadTaskEntity { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }

        /// <summary>
        /// 店铺实体
        /// </summary>
        public Entity Shop { get; set; }

        /// <summary>
        /// 0 when no shop is attached; otherwise the value of the shop entity's id column.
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

        /// <summary>
        /// 耗时 毫秒
        /// </summary>
        public int ElapsedTime { get; set; }

        /// <summary>
        /// 任务编码
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// 拥有对此店铺对应的采集引擎
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// 是否在执行
        /// </summary>
        public bool InExc { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 是否创建明细
        /// </summary>
        public bool DetailCreated { get; set; }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Stopping the engine and then clearing InExc lets Begin run again afterwards;
            // EngineCanUse is used here without a null check, so it must be set.
            this.EngineCanUse.Stop();
            InExc = false;
        }

        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            // A second Begin during a run returns at once, so this path never attaches the handler
            // twice.
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                // The handler is attached before Gather so that it is in place whenever the engine
                // raises ExcFinish.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                DataOpeType DataOpeCmd = null;
                DataOpeCmd = DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Insert, 1);
                // States are saved in the order Start, then Collecting once Gather returns;
                // SetSynchState follows with the shop, task and content type.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Start);
                this.EngineCanUse.Gather(this.Shop, this.ContentType, DataOpeCmd, TaskId, true);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Collecting);
                ControllerService.SetSynchState(ShopId, TaskId, ContentType);
            }
            catch (Exception ex)
            {
                // A start failure is logged and not rethrown; the handler is detached and the
                // failure is reported.
                InExc = false;
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                }
                ExceptionLog.WriteLog(ex, "开始下载自定义分类时出现异常");
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Error);
                ControllerService.UpdateSynchTask(ShopId, TaskId, ContentType);
            }
        }

        /// <summary>
        /// 数据采集完成
        /// </summary>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                IList<DownloadTaskDetailDTO> listDownloadTaskDetailDTO = new List<DownloadTaskDetailDTO>();
                GatherEngine engines = (engine as GatherEngine);
                // A failed gather reports Error, raises DownloadInitialFinish with the engine's
                // exception and updates the sync task, saving no details.
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.Error);//采集异常操作
                    ControllerService.UpdateSynchTask(ShopId, TaskId, ContentType);
                    return;
                }
                // A successful result whose ExcRs equals the cancellation text counts as a user
                // stop: only the Stop state is saved, with no finish event and no task update.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.Stop);//采集停止操作
                    return;
                }
                // The data is read from the engine that raised the event, cast to GatherEngine,
                // rather than from EngineCanUse.
                DataSet ds = engines.GatherData;
                // Details are built and saved only when the first table exists and has rows;
                // otherwise nothing is saved, but the run still ends with the Finish state.
                if (ds.Tables.Count>0)
                {
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow item in dt.Rows)
                        {
                            //此处判断是为了防止店铺没有自定义分类时采集出现问题
                            if (!string.IsNullOrEmpty(item["wd_wdflmc"].ToString()))
                            {
                                dto = new DownloadTaskDetailDTO();
                                dto.ShopId = ShopId;
                                dto.ContentType = ContentType;
                                dto.TaskId = TaskId;
                                dto.Priority = Priority;
                                dto.DataName = item["wd_wdflmc"].ToString();
                                try
                                {
                                    // Indexing a column the table lacks throws, and the catch
                                    // turns that into a null DetailUrl, so a table without
                                    // wd_wdflurl still yields details.
                                    dto.DetailUrl = item["wd_wdflurl"].ToString();
                                }
                                catch
                                {
                                    dto.DetailUrl = null;
                                }
                                listDownloadTaskDetailDTO.Add(dto);
                            }
                        }
                        // Rows of the second table are added without the empty-name check used for
                        // the first table, and only when the first table had rows.
                        if (ds.Tables.Count > 1)
                        {
                            DataTable dtChild = (ds.Tables[1]);
                            foreach (DataRow item in dtChild.Rows)
                            {
                                dto = new DownloadTaskDetailDTO();
                                dto.ShopId = ShopId;
                                dto.ContentType = ContentType;
                                dto.TaskId = TaskId;
                                dto.Priority = Priority;
                                dto.DataName = item["wd_wdflmc"].ToString();
                                try
                                {
                                    dto.DetailUrl = item["wd_wdflurl"].ToString();
                                }
                                catch
                                {
                                    dto.DetailUrl = null;
                                }
                                listDownloadTaskDetailDTO.Add(dto);
                            }
                        }
                        service = new DownloadTaskDetailService();
                        // Rows from both tables are saved in one call, already in the Collected
                        // state.
                        service.SaveDownloadTaskDetail(listDownloadTaskDetailDTO, DownloadStateEnum.Collected);
                    }
                }
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                // Finish is saved before WaitTaskExecution, and the task is updated after both;
                // DownloadInitialFinish has already been raised with success.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Finish);//采集完成操作
                ControllerService.SaveSynchInfo(this, SynchStateEnum.WaitTaskExecution);//下载明细创建操作
                ControllerService.UpdateSynchTask(ShopId, TaskId, ContentType);
            }
            catch (Exception ex)
            {
                // Any exception inside the handler ends the run with the Error state saved and a
                // failure event raised.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Error);//采集异常操作
            }
            
        }

        /// <summary>
        /// 下载初始化完成事件(开始采集过程完毕之后触发)
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
    }
}
