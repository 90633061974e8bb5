/*
 * Gathers a shop's delivery addresses in one pass and stores them directly as finished detail
 * records. Begin sets InExc, subscribes EngineCanUse_ExcFinish, saves InitialStart, calls Gather
 * with TaskId, and then saves InitialInExc. A failure in Begin is logged, reported through
 * DownloadInitialFinish as false and saved as InitialExit; it is not rethrown. The finish handler
 * builds one DTO for each row that has a street address. It uses GetAddressDetail for the text,
 * saves all the DTOs in one batch, then marks both stages successful and calls UpdateSynchTask.
 * Every exit of the handler clears InExc and removes the subscription.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using System.Collections;
//using NetShop.Synch.Top;
using System.Data;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Gathers the seller's shipping addresses and saves each one as a detail record already marked
    /// as successful.
    /// </summary>
    public class DownloadTaskOfRalsaVelDeliveryAddress :IDownloadTask
    {
        /// <summary>
        /// Reassigned for each kept row in the finish handler, so after a run it holds only the
        /// last DTO built.
        /// </summary>
        private DownloadTaskDetailDTO dto;
        /// <summary>
        /// Replaced by a new DownloadTaskDetailService on every GetAddressDetail call and again
        /// before the batch save.
        /// </summary>
        private DownloadTaskDetailService service;

        #region IDownloadTask 成员

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public DataUtil.Entity DownloadTaskEntity { get; set; }

        public NetShopEngine.ContentTypeEnum ContentType { get; set; }

        public DataUtil.Entity Shop { get; set; }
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

        public int ElapsedTime { get; set; }
        public int TaskId { get; set; }

        public GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }
        /// <summary>
        /// Copied onto every detail DTO this task creates.
        /// </summary>
        public int Priority { get; set; }

        public bool DetailCreated { get; set; }            

        #region 结束任务
        public void Stop()
        {
            // Stop stops the engine and clears InExc, but leaves the ExcFinish handler subscribed
            // until the handler itself runs.
            EngineCanUse.Stop();
            this.InExc = false;
        }
        #endregion

        #region 开始任务
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            try
            {
                // InExc is set before starting here, so a second Begin during Gather returns at
                // once; a failure resets it.
                this.InExc = true;
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                DataOpeType dot = null;
                //获取要执行操作的行为
                dot = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Gather, 1);

                //保存状态
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialStart);
                // InitialInExc is saved only after Gather returns. DownloadTaskOfYouaOrder instead
                // saves it before calling Gather.
                EngineCanUse.Gather(this.Shop, ContentType, dot, TaskId, true);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialInExc);
            }
            catch (Exception ex)
            {
                this.InExc = false;
                // EngineCanUse can be null here when the exception came from the subscription line
                // itself, so the unsubscribe is guarded.
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                }
                // The exception is logged and not rethrown. Callers learn of the failure only from
                // DownloadInitialFinish and the InitialExit state.
                ExceptionLog.WriteLog(ex, "开始下载拍拍发货地址时出现异常");
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialExit);
            }
        }
        #endregion

        #region 任务完成时调用的事件处理方法 
        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // Collects all DTOs so they are saved in a single call after the loop.
                IList<DownloadTaskDetailDTO> dtolist = new List<DownloadTaskDetailDTO>();
                // If the engine is not a GatherEngine, this is null and reading GatherData throws.
                // The outer catch then reports the run as a failure.
                GatherEngine _EngineCanUse = engine as GatherEngine;

                if (!e.IsSuc)
                {
                    InExc = false; 
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadInitialFinish != null)
                    {
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(this.TaskId, false, e.Ex));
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
                DataSet ds = _EngineCanUse.GatherData;
                // At least two tables are needed: the first is a page table and the addresses are
                // read from the last one.
                if (ds.Tables.Count >= 2)
                {
                    DataTable pageTable = ds.Tables[0];
                    DataTable dataTable = ds.Tables[ds.Tables.Count-1];
                    // When the last table has no rows, nothing is saved, but the task still
                    // reports success below.
                    if (dataTable.Rows.Count >0)
                    {
                        foreach (System.Data.DataRow row in dataTable.Rows)
                        {
                            // Rows with an empty detailed address are skipped.
                            if (!string.IsNullOrEmpty(row["dzk_jddz"].ToString()))
                            {
                                #region 封装dto
                                // A new DTO is created for each row, so every list entry is a
                                // separate object even though the field is reused.
                                dto = new DownloadTaskDetailDTO();
                                dto.ShopId = this.ShopId;
                                dto.ContentType = this.ContentType;
                                dto.TaskId = this.TaskId;
                                dto.Priority = this.Priority;
                                // The combined contact-and-address text becomes DataName, which is
                                // the stored content of the detail record.
                                dto.DataName = GetAddressDetail(row);
                                try
                                {
                                    // If the row has no dzk_url column, the DataRow indexer throws
                                    // ArgumentException, and the URL is left null instead of
                                    // failing the batch.
                                    dto.DetailUrl = row["dzk_url"].ToString();
                                }
                                catch
                                {
                                    dto.DetailUrl = null;
                                }                                
                                dtolist.Add(dto);
                                #endregion
                            }
                        }


                        // This save also runs with an empty list when every row had an empty
                        // street address.
                        service = new DownloadTaskDetailService();
                        // Details are saved as InitialSuc because the address text is already
                        // complete and needs no further download.
                        service.SaveDownloadTaskDetail(dtolist, DownloadStateEnum.InitialSuc);
                    }
                   

                }
                // The success path is also reached when fewer than two tables came back, in which
                // case nothing was saved.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InitialSuc);
                // Both the initial and detail states are set to success here, because this task
                // has no separate detail stage.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DetailSuc);
                // Runs only after both success states are saved, and only on the success path.
                ControllerService.UpdateSynchTask(ShopId, TaskId, ContentType);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the loop, such as a non-numeric region code, happens
                // before the batch save, so no address from this run is stored.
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

        /// <summary>
        /// 组合发货地址
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private string GetAddressDetail(DataRow row)
        {
            // Builds contact name, mobile, phone, region, street and postcode into one string
            // separated by full-width commas.
            string address="";
            // Example: contact "A", mobile "138", empty phone, region text R, street "Road 1" and
            // postcode "100000" give "A，138，，" + R + "Road 1，100000".
            address += row["dzk_lxr"].ToString() + "，";
            address += row["dzk_sj"].ToString() + "，";
            address += row["dzk_dh"].ToString() + "，";
            // A new service object is created for every row that is kept.
            service = new DownloadTaskDetailService();
            // The region codes must be integers, or Convert.ToInt32 throws and the whole batch
            // fails.
            address += service.GetAddress(Convert.ToInt32(row["dzk_s"]), Convert.ToInt32(row["dzk_si"]), Convert.ToInt32(row["dzk_q"]));
            // The street text directly follows whatever GetAddress returns; no separator is added
            // between them here.
            address += row["dzk_jddz"].ToString() + "，";
            address += row["dzk_yb"].ToString();
            return address;
        }
        #endregion

        #region 任务完成时引发的事件

        /// <summary>
        /// Raised with TaskId, a success flag and an exception, which is null on success. It is
        /// raised from Begin's catch and from every handler exit except cancellation.
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        #endregion
    }
}
