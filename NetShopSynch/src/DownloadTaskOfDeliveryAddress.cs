/*
 * Downloads a shop's delivery address data through a GatherEngine and turns each gathered address
 * row into a download task detail record. Begin records acting and acted states, starts a gather
 * keyed by TaskId and asks ControllerService to set the synchronization state. Completion comes
 * back through EngineCanUse_ExcFinish. On success, that handler reads the first table of the
 * engine's GatherData and builds one DownloadTaskDetailDTO per row with a non-empty dzk_jddz. It
 * saves them all through DownloadTaskDetailService, then raises DownloadInitialFinish and records
 * success.
 */
namespace NetShop.Synch
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using DataUtil;

    using NetShopEngine;

    public class DownloadTaskOfDeliveryAddress : IDownloadTask
    {
        #region 事件定义和触发方法

        // 添加下载下载初始数据完成事件
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;

        #endregion

        /// <summary>
        /// A new object is created for each kept row, so every list entry is distinct. After a run
        /// this field still refers to the last DTO built.
        /// </summary>
        private DownloadTaskDetailDTO dto;

        /// <summary>
        /// Replaced with a new DownloadTaskDetailService each time an address is formatted, and
        /// again before saving.
        /// </summary>
        private DownloadTaskDetailService service;

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity DownloadTaskEntity { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        #region IDownloadTask成员

        public Entity Shop { get; set; }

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

        public int ElapsedTime { get; set; }

        public int TaskId { get; set; }

        public GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        public void Stop()
        {
            this.EngineCanUse.Stop();
            InExc = false;
        }

        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                this.EngineCanUse.ExcFinish += this.EngineCanUse_ExcFinish;

                DataOpeType dataOpeType = null;
                // Initial address data always uses the gather-data operation with the number 1 for
                // the task's ContentType.
                dataOpeType = DataOpeTypeGetter.GetDataOpeType(
                    this.ContentType, OpeTypeEnum.GatherData, 1);

                ControllerService.SaveSynchInfo(this,
                    OperateUtil.SynchStateEnum.DownloadInitialDataActing);
                this.EngineCanUse.Gather(this.Shop, this.ContentType, dataOpeType, this.TaskId, true);

                ControllerService.SaveSynchInfo(this, 
                    OperateUtil.SynchStateEnum.DownloadInitialDataActed);

                // Runs only when Gather returns without throwing. If Gather throws, the catch
                // below reports the failure instead.
                ControllerService.SetSynchState(this.ShopId, this.TaskId, this.ContentType);
            }
            catch (Exception ex)
            {
                // A failure while starting is both reported through DownloadInitialFinish and
                // saved as a failed initial download.
                InExc = false;
                if (this.EngineCanUse != null)
                {
                    this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;
                }
                ExceptionLog.WriteLog(ex, "开始下载地址库时出现异常");
                if (this.DownloadInitialFinish != null)
                {
                    this.DownloadInitialFinish(
                        this, new DownloadInitialFinishEventArgs(this.TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this,
                    OperateUtil.SynchStateEnum.DownloadInitialDataFailed);
            }
        }

        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
             try
            {
                IList<DownloadTaskDetailDTO> dtoList = new List<DownloadTaskDetailDTO>();
                // If the engine is not a GatherEngine, this is null and reading GatherData throws.
                // The outer catch then reports the run as failed.
                GatherEngine engineNow = engine as GatherEngine;
                if (!e.IsSuc)
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;
                    if (this.DownloadInitialFinish != null)
                    {
                        this.DownloadInitialFinish(
                            this, new DownloadInitialFinishEventArgs(this.TaskId, false,e.Ex));
                    }
                    #region 保存同步信息
                    ControllerService.SaveSynchInfo(this, 
                         OperateUtil.SynchStateEnum.DownloadInitialDataFailed);
                    // UpdateSynchTask runs on engine failure and on success. It does not run on
                    // cancel or when this handler throws.
                    ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
                    #endregion
                    return;
                }

                // 用户取消操作
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    // Reached when the engine reports success with the exact cancel text. The run
                    // ends without DownloadInitialFinish, and only the canceled state is saved.
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;

                    #region 保存同步信息
                    ControllerService.SaveSynchInfo(this,
                         OperateUtil.SynchStateEnum.CurrentTaskCanceledOfUser);
                    #endregion

                    return;
                }

                DataSet ds = engineNow.GatherData;
                // With no table, or an empty first table, nothing is saved, but the run still
                // counts as a success below.
                if (ds.Tables.Count > 0)
                {
                    DataTable dt = ds.Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // DBNull converts to an empty string, so rows whose dzk_jddz is null
                            // or empty are skipped and produce no record.
                            if (!string.IsNullOrEmpty(row["dzk_jddz"].ToString()))
                            {
                                dto = new DownloadTaskDetailDTO();
                                dto.ShopId = ShopId;
                                dto.ContentType = ContentType;
                                dto.TaskId = this.TaskId;
                                dto.Priority = this.Priority;
                                dto.DataName = this.GetAddressDetail(row);
                                // Indexing a DataRow by a column the table lacks throws. A result
                                // without dzk_url therefore still yields records, each with a null
                                // DetailUrl.
                                try
                                {
                                    dto.DetailUrl = row["dzk_url"].ToString();
                                }
                                catch
                                {
                                    dto.DetailUrl = null;
                                }

                                dtoList.Add(dto);
                            }
                        }

                        service = new DownloadTaskDetailService();
                        // The whole list is saved in one call after the loop. An exception from
                        // any row, for example in GetAddressDetail, leaves the loop before
                        // anything is saved.
                        service.SaveDownloadTaskDetail(dtoList,OperateUtil.DownloadStateEnum.SynchState);
                    }
                }

                InExc = false;
                this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;
                if (this.DownloadInitialFinish != null)
                { 
                    this.DownloadInitialFinish(
                        this, new DownloadInitialFinishEventArgs(this.TaskId, true, null));
                }
                #region 保存同步信息
                // A success saves two states: the initial download finished, and all data was
                // obtained.
                ControllerService.SaveSynchInfo(this, 
                    OperateUtil.SynchStateEnum.DownloadInitialDataSucceed);
                ControllerService.SaveSynchInfo(this,                   
                    OperateUtil.SynchStateEnum.GetAllDataSucceed);
                ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
                #endregion
          }
            catch (Exception ex)
            {
                InExc = false;
                this.EngineCanUse.ExcFinish -= this.EngineCanUse_ExcFinish;
                if (this.DownloadInitialFinish != null)
                {
                    this.DownloadInitialFinish(
                        this, new DownloadInitialFinishEventArgs(this.TaskId, false,ex));
                }
                #region 保存同步信息
                ControllerService.SaveSynchInfo(this, 
                    OperateUtil.SynchStateEnum.DownloadInitialDataFailed);
                #endregion
            }
        }

        /// <summary>
        /// Joins dzk_lxr, dzk_sj and dzk_dh, each followed by a full-width comma. Then come the
        /// service text for the three region ids, dzk_jddz with a comma, and dzk_yb. For example,
        /// A, 1, 2, R, S and 9 give "A，1，2，RS，9".
        /// </summary>
        private string GetAddressDetail(DataRow row)
        {
            string addressDetail = "";
            addressDetail += row["dzk_lxr"].ToString() + "，";
            addressDetail += row["dzk_sj"].ToString() + "，";
            addressDetail += row["dzk_dh"].ToString() + "，";
            this.service = new DownloadTaskDetailService();
            // Convert.ToInt32 throws on DBNull or non-numeric text in dzk_s, dzk_si or dzk_q. That
            // exception ends the whole handler as a failure.
            addressDetail += this.service.GetAddress(Convert.ToInt32(row["dzk_s"]),
                   Convert.ToInt32(row["dzk_si"]), Convert.ToInt32(row["dzk_q"]));
            addressDetail += row["dzk_jddz"].ToString() + "，";
            addressDetail += row["dzk_yb"].ToString();

            return addressDetail;
        }

        #endregion
    }
}
