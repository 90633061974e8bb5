/*
 * Runs the first, list-gathering stage of downloading after-sale service templates for one shop.
 * Begin attaches a finish handler to the gather engine, records the start state and calls Gather.
 * When the engine raises ExcFinish, EngineCanUse_ExcFinish turns each gathered row with a
 * non-empty yf_gjz value into a detail DTO, saves the whole list as undownloaded details and
 * raises DownloadInitialFinish. InExc guards against a second concurrent run. Every exit of the
 * handler, and a throw inside Begin, clears InExc and detaches the handler, so a later Begin does
 * not leave two handlers attached.
 */
using System;
using System.Collections.Generic;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;
//using NetShopEngine.Gather;
using System.Data;
//using Zalsafen.ExWB;

namespace NetShop.Synch
{
    /// <summary>
    /// Shop, ContentType, TaskId, Priority, EngineCanUse and ControllerService must be set before
    /// Begin, since Begin and the finish handler read them directly.
    /// </summary>
    public class DownloadTaskOfAfterSaleTemplate : IDownloadTask
    {
        /// <summary>
        /// 下载详细的信息类
        /// </summary>
        private DownloadTaskDetailDTO dto;

        /// <summary>
        /// 下载详细信息的服务类
        /// </summary>
        DownloadTaskDetailService service;

        #region IDownloadTask 成员
        /// <summary>
        /// 系统名称
        /// </summary>
        public string SysName { get; set; }
        /// <summary>
        /// 数据类型的名称
        /// </summary>
        public string ContentTypeName { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 数据名称
        /// </summary>
        public string DataName { get; set; }    

        /// <summary>
        ///  管理下载任务管理类
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }


        /// <summary>
        /// 下载任务实体数据
        /// </summary>
        public Entity DownloadTaskEntity { get; set; }

        /// <summary>
        /// 要下载的数据类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }

        /// <summary>
        /// 店铺数据
        /// </summary>
        public Entity Shop { get; set; }

        /// <summary>
        /// 店铺的标识
        /// </summary>
        public int ShopId
        {
            get
            {
                // With no shop the id is 0, and that 0 then goes into every DTO and into
                // UpdateSynchTask.
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }
        /// <summary>
        /// 下载任务的标识
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// 已下载的时间
        /// </summary>
        public int ElapsedTime { get; set; }

        /// <summary>
        /// 下载引擎
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// 是否正在下载
        /// </summary>
        public bool InExc { get; set; }

        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 详细信息是否已保存到数据库
        /// </summary>
        public bool DetailCreated { get; set; }

        /// <summary>
        /// 下载完成后的触发事件
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;

        /// <summary>
        /// 停止下载
        /// </summary>
        public void Stop()
        {
            // Clears InExc so a later Begin is not refused; the finish handler stays attached
            // until the engine raises ExcFinish.
            EngineCanUse.Stop();
            InExc = false;
        }


        /// <summary>
        /// 下载
        /// </summary>
        public void Begin()
        {
            // A call while a run is active returns at once, so one run never has the handler
            // attached twice.
            if (InExc) return;
            try
            {
                InExc = true;
                // The handler is attached before Gather is called, so it is in place however soon
                // the engine finishes; it is removed again either in the handler or in the catch
                // below.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
               
                DataOpeType ope = null;

                    // The operation type is built from ContentType with OpeTypeEnum.Dictionary and
                    // passed to Gather together with the shop and task id.
                    ope = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Dictionary, 1);
 
                ControllerService.SaveSynchInfo(this, SynchStateEnum.StartDownload);
                EngineCanUse.Gather(Shop, ContentType, ope, TaskId, true);
                // CompletedDownload is saved once Gather returns; the gathered rows themselves are
                // only processed in the ExcFinish handler.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.CompletedDownload);
            }
            catch (Exception err)
            {
                // On a throw the handler is detached and the failure is reported.
                InExc = false;
                // EngineCanUse can be null here if the attach step itself threw.
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                }
                ExceptionLog.WriteLog(err, "开始下载售后服务模版时出现异常");
                if (DownloadInitialFinish != null)
                {
                    // Listeners get success false and the caught exception, the same form the
                    // handler uses for engine failures.
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, err));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.FailedDownload);
                // UpdateSynchTask runs here and on engine failure in the handler, but not in the
                // handler's own catch block.
                ControllerService.UpdateSynchTask(ShopId, TaskId, ContentType);
            }
        }
        #endregion 结束IDownloadTask 成员

        /// <summary>
        /// 抓取完成的方法
        /// </summary>
        /// <param name="engine">引擎</param>
        /// <param name="e">信息</param>
        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // One DTO is collected per qualifying row; the list is saved even when it is
                // empty.
                IList<DownloadTaskDetailDTO> dt = new List<DownloadTaskDetailDTO>();
                GatherEngine ge = engine as GatherEngine;
                // Engine failure: the run is marked failed, the task record is updated and e.Ex is
                // passed on to listeners.
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }

                    ControllerService.SaveSynchInfo(this, SynchStateEnum.FailedDownload);
                    ControllerService.UpdateSynchTask(ShopId, TaskId, ContentType);
                    return;
                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.StopDownload);
                    return;
                }

                // Every table in the DataSet is scanned, not only the first.
                DataSet ds = ge.GatherData;
                if (ds.Tables.Count > 0)
                {
                    for (int i = 0; i < ds.Tables.Count; i++)
                    {
                        DataTable dtb = ds.Tables[i];
                        foreach (DataRow row in dtb.Rows)
                        {
                            // Rows with an empty yf_gjz are skipped. Reading a column a table
                            // lacks throws, which ends up in the outer catch and fails the whole
                            // run.
                            if (!String.IsNullOrEmpty(row["yf_gjz"].ToString()))
                            {
                                // dto is a field, so after the loop it still refers to the last
                                // row's DTO; each row still gets its own instance.
                                dto = new DownloadTaskDetailDTO();
                               dto.ShopId = this.ShopId;
                       dto.ContentType = ContentType;
                       dto.TaskId = TaskId;
                       dto.Priority = Priority;
                       dto.DataName = row["shfw_mc"].ToString();
                      
                        try
                        {
                            // Only the shfw_url read is guarded: if it throws, DetailUrl becomes
                            // null and the row is still kept.
                            dto.DetailUrl = row["shfw_url"].ToString();
                        }
                        catch
                        {
                            dto.DetailUrl = null;
                        }
                                dt.Add(dto);
                            }
                        }
                    }
                }
                service = new DownloadTaskDetailService();
                // All collected details are saved in one call with state UnDownload before
                // listeners are told of success.
                service.SaveDownloadTaskDetail(dt, DownloadStateEnum.UnDownload);
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

            
                if (DownloadInitialFinish != null)
                {
                    // Listeners are raised before CompletedInitialDownload and BeginDetailDownload
                    // are saved.
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.CompletedInitialDownload);
                // Two states are saved in a row: the list stage is complete and the detail stage
                // begins.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.BeginDetailDownload);
                
            }
            catch (Exception err)
            {
                // Any throw, including one from reading rows or saving details, marks the run as
                // failed.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, err));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.FailedDownload);
                return;
            }
        }
    }
}
