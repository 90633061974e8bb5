/*
 * Runs a download task that gathers a shop's home-page links through a GatherEngine and saves each
 * one as a task detail. Begin marks the task running, subscribes to the engine's ExcFinish event
 * and starts the gather. The handler then ends the task as a failure, a user cancellation, a
 * success or an error while saving. Each of these ends clears InExc and unsubscribes, and
 * ControllerService records the synch state at each step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NetShop.OperateUtil;
using NetShopEngine;
using DataUtil;
using NetShopControls;

namespace NetShop.Synch
{
    public class DownloadShopShowUrl : IDownloadTask
    {

        /// <summary>
        /// Reused for every row in the handler, so after a run it refers to the last detail added.
        /// </summary>
        DownloadTaskDetailDTO dto;
        DownloadTaskDetailService service;

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity DownloadTaskEntity { get; set; }
        public ContentTypeEnum ContentType { get; set; }

        Entity shop;
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;

        public Entity Shop { get { return shop; } set { shop = value; } }
        /// <summary>
        /// Zero when no shop entity is set, and that 0 is then copied into every detail DTO.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop != null)
                    return Shop.GetInt("id");
                return 0;
            }
        }
        public int ElapsedTime { get; set; }

        public int TaskId { get; set; }

        /// <summary>
        /// 采集使用的引擎
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }
        /// <summary>
        /// Set from Begin until the handler finishes; Begin returns at once while it is true, so
        /// the handler cannot be subscribed twice.
        /// </summary>
        public bool InExc { get; set; }
        public int Priority { get; set; } 
        public bool DetailCreated { get; set; }
        public void Stop()
        {
            EngineCanUse.Stop();
            this.InExc = false;
        }
        public void Begin()
        {                      
            if (this.InExc)
                return;
            try
            {
                this.InExc = true;
                // Subscribed before Gather, so a finish raised during that call is still handled.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                DataOpeType OpeType = null;
                OpeType = DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Catalog, (int)CatalogEnum.link);
                // The state is saved as downloading before Gather and as gathering once Gather
                // returns.
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.DataDownloading);
                EngineCanUse.Gather(Shop, ContentType, OpeType, this.TaskId,true);
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.DataGathering);
            }
            catch (Exception ex)
            {
                // Undoes the flag and the subscription so a later Begin starts fresh; the null
                // check is needed because a null engine makes the subscription line itself throw.
                this.InExc = false;
                if (EngineCanUse != null)
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                ExceptionLog.WriteLog(ex, "开始下载管理首页时出现异常");
            }
        }
        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                IList<DownloadTaskDetailDTO> dtoList = new List<DownloadTaskDetailDTO>();
                GatherEngine gEngine = engine as GatherEngine;
                // On failure, the task list gets the engine's exception, the state goes to
                // DownloadDefault and the controller updates the synch task for this shop, task
                // and content type.
                if (!e.IsSuc)
                {
                    this.InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    //任务列表刷新
                    if (DownloadInitialFinish != null)
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, e.Ex));
                    //状态栏
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.DownloadDefault);
                    ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
                    return;

                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    // A success whose result text equals the cancellation message resets the state
                    // to None, with no DownloadInitialFinish and no saved details.
                    this.InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.None);
                    return;
                }
                // Only the first column of the first table is read; with no tables or no rows
                // nothing is saved, yet the task still ends as a success.
                DataSet ds = gEngine.GatherData;
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
     
                    if (dt.Rows.Count > 0)
                    {

                        foreach (DataRow dr in dt.Rows)
                        {
                            // A DBNull cell converts to an empty string and is skipped, so three
                            // rows with one DBNull first cell yield two details.
                            if (!string.IsNullOrEmpty(dr[0].ToString()))
                            {
                                dto = new DownloadTaskDetailDTO();
                                dto.ShopId = ShopId;
                                dto.ContentType = this.ContentType;
                                dto.TaskId = this.TaskId;
                                dto.Priority = this.Priority;
                                // For ShopName "A" this becomes "A" followed by the fixed
                                // home-page label.
                                dto.DataName = this.ShopName +"网店首页地址";
                                try
                                {
                                    dto.DetailUrl = dr[0].ToString();
                                }
                                catch
                                {
                                    dto.DetailUrl=null;
                                }
                                dtoList.Add(dto);
 
                            }

                        }
                        // All details are saved in one call, already marked as downloaded.
                        service = new DownloadTaskDetailService();
                        service.SaveDownloadTaskDetail(dtoList, DownloadStateEnum.DataDownloaded);
                    }
                }

                this.InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                //任务列表刷新
                if (DownloadInitialFinish != null)
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, true, null));
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DataDownloaded);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchSuccess);
            }
            catch (Exception ex)
            {
                // Errors while reading or saving details are reported like an engine failure, but
                // UpdateSynchTask is not called here.
                this.InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                //任务列表刷新
                if (DownloadInitialFinish != null)
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, ex));
                //状态栏
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DownloadDefault);
                return;             
            }
        }
    }
}
