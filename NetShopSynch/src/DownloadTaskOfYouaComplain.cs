/*
 * Collects complaint list entries for one download task, running one data operation at a time on a
 * shared GatherEngine and saving a detail row for each complaint found. Begin loads the task's
 * complaint conditions, builds the operation queue, attaches the finish handler and starts
 * gathering the first operation. Each finish event turns the gathered rows into detail DTOs and
 * saves them. The handler then drops the finished operation and either starts the next one or
 * detaches itself, raises DownloadInitialFinish and records the final state. InExc stops a second
 * Begin while a run is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// Gathers complaint list pages one data operation at a time and saves a detail row for each
    /// complaint found.
    /// </summary>
    public class DownloadTaskOfYouaComplain : IDownloadTask
    {
        /// <summary>
        /// Reused for each matching row, so after a run it holds the last complaint added.
        /// </summary>
        DownloadTaskDetailDTO dto;
        DownloadTaskDetailService service;
        DownloadTaskService downloadTaskService;
        /// <summary>
        /// Set by Begin and read by the finish handler for the ComplainNo filter, so the handler
        /// depends on Begin having run first.
        /// </summary>
        DownLoadComplainDTO downloadComplainDto;
        /// <summary>
        /// Works as a queue. The head is the operation being gathered, and the handler removes each
        /// one after it finishes.
        /// </summary>
        IList<DataOpeType> listNeedToInitialize;

        #region IDownloadTask成员

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity DownloadTaskEntity { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        public Entity Shop { get; set; }

        /// <summary>
        /// 0 when no shop is set.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                else
                {
                    return 0;
                }
            }
        }

        public int TaskId { get; set; }

        public int ElapsedTime { get; set; }

        public GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        /// <summary>
        /// Throws if EngineCanUse is null.
        /// </summary>
        public void Stop()
        {

            // Only the engine and the flag change here. The finish handler stays attached until
            // one of its own exit paths removes it.
            EngineCanUse.Stop();
            InExc = false;
        }

        /// <summary>
        /// Ignored while a run is already in progress, so the finish handler cannot be subscribed
        /// twice.
        /// </summary>
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            // StartProcess is recorded before the conditions are read, so it is saved even if
            // loading them throws.
            ControllerService.SaveSynchInfo(this, SynchStateEnum.StartProcess);


            // The handler is attached before Gather starts so the finish event is not missed;
            // every exit from the handler detaches it again.
            EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
            downloadTaskService = new DownloadTaskService();
            // Conditions are looked up by task id under the Complain content type. Only ComplainNo
            // and Complain_ly are used later.
            downloadComplainDto = downloadTaskService.GetConditionByTaskId(TaskId, ContentTypeEnum.Complain).DownLoadComplainDTO;


            listNeedToInitialize = GetNeedToInitialize(downloadComplainDto);

            if (listNeedToInitialize.Count > 0)
            {
                ControllerService.SaveSynchInfo(this, SynchStateEnum.InExc);
                InExc = true;
                try
                {
                    // The progress text depends on the code of the operation about to run.
                    SaveSynchInfoByCode(listNeedToInitialize[0].Code);
                    //为获得投诉id，此处不能筛选
                    EngineCanUse.Gather(Shop, ContentType, listNeedToInitialize[0], TaskId, false);
                }
                catch
                {
                    // These steps reset the flag and detach the handler before rethrowing, so a
                    // later Begin can subscribe and start again.
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    throw;
                }
            }
            else
            {
                ControllerService.SaveSynchInfo(this, SynchStateEnum.SucFinish);
                InExc = true;
            }
        }

        private void SaveSynchInfoByCode(string dataOpeTypeCode)
        {
            // Any other operation code shows no progress message.
            switch (dataOpeTypeCode)
            {
                case "complain_mydownloadinitial":
                    ControllerService.SaveSynchInfo(this, "正在从我作出的投诉列表中筛选符合条件的投诉");
                    break;
                case "complain_orderdownloadinitial":
                    ControllerService.SaveSynchInfo(this, "正在从我收到的投诉列表中筛选符合条件的投诉");
                    break;
            }
        }

        void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                IList<DownloadTaskDetailDTO> listdto = new List<DownloadTaskDetailDTO>();
                service = new DownloadTaskDetailService();


                // If the engine is not a GatherEngine, Gather is null. Reading GatherData then
                // throws, and the outer catch reports the run as failed.
                GatherEngine Gather = engine as GatherEngine;
                if (!e.IsSuc)
                {
                    InExc = false;
                    // A newly created delegate still removes the one attached in Begin, because
                    // delegate equality compares the target and the method.
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadInitialFinish != null)
                    {
                        // The engine's own exception is passed on to subscribers.
                        DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.FailFinish);
                    return;

                }
                else
                {
                    // A cancel comes back as a success with this exact message text, so it must be
                    // checked before the data is read.
                    if (e.IsSuc && e.ExcRs == "用户已取消操作")
                    {
                        InExc = false;
                        EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                        ControllerService.SaveSynchInfo(this, SynchStateEnum.HandCancel);
                        return;
                    }

                    // Only the first table of the gathered data set is read.
                    DataSet Rs = Gather.GatherData;
                    if (Rs.Tables.Count > 0)
                    {
                        DataTable table = Rs.Tables[0];
                        if (table.Rows.Count > 0)
                        {
                            foreach (DataRow row in table.Rows)
                            {
                                // Rows without a detail URL are skipped because there is nothing
                                // to download for them.
                                if (!string.IsNullOrEmpty(row["ts_tsxqdz"].ToString()))
                                {
                                    // When a complaint number is set, only that complaint is kept;
                                    // otherwise every complaint on the list is taken.
                                    if (!string.IsNullOrEmpty(downloadComplainDto.ComplainNo))
                                    {
                                        // Only the cell value is trimmed. ComplainNo is compared
                                        // as stored, so "123" matches a cell of " 123 ", but "
                                        // 123" never matches.
                                        if (downloadComplainDto.ComplainNo == row["ts_tsbh"].ToString().Trim())
                                        {
                                            dto = new DownloadTaskDetailDTO();
                                            dto.ShopId = ShopId;
                                            dto.ContentType = ContentType;
                                            dto.TaskId = TaskId;
                                            dto.Priority = Priority;
                                            // DataName keeps the untrimmed cell text, even though
                                            // matching used the trimmed text.
                                            dto.DataName = row["ts_tsbh"].ToString();
                                            dto.DetailUrl = row["ts_tsxqdz"].ToString();
                                            listdto.Add(dto);
                                            ControllerService.SaveSynchInfo(this, "获取到投诉-" + dto.DataName);
                                        }
                                    }
                                    else
                                    {
                                        dto = new DownloadTaskDetailDTO();
                                        dto.ShopId = ShopId;
                                        dto.ContentType = ContentType;
                                        dto.TaskId = TaskId;
                                        dto.Priority = Priority;
                                        dto.DataName = row["ts_tsbh"].ToString();
                                        dto.DetailUrl = row["ts_tsxqdz"].ToString();
                                        listdto.Add(dto);
                                        ControllerService.SaveSynchInfo(this, "获取到投诉-" + dto.DataName);
                                    }
                                }
                            }
                            // The detail rows from this page are saved before the next operation
                            // starts, so each pass saves its own batch.
                            service = new DownloadTaskDetailService();
                            // An empty listdto still reaches here when no row matches, and then
                            // nothing is inserted.
                            service.SaveDownloadTaskDetail(listdto);
                        }
                    }
                    // Drops the operation that just finished and runs the next one, so "all
                    // complaints" makes two passes in the order 2 and then 3.
                    listNeedToInitialize.Remove(Gather.DataOpeType);
                    // InExc stays true and the handler stays attached, so this method runs again
                    // when the next operation finishes.
                    if (listNeedToInitialize.Count > 0)
                    {
                        InExc = true;
                        // Any exception thrown while starting the next gather is caught below and
                        // reported as a failure.
                        EngineCanUse.Gather(Shop, ContentType, listNeedToInitialize[0], TaskId, false);
                    }
                    else
                    {
                        InExc = false;
                        EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                        // Subscribers are told of success before SucFinish is recorded.
                        if (DownloadInitialFinish != null)
                        {
                            DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
                        }
                        ControllerService.SaveSynchInfo(this, SynchStateEnum.SucFinish);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches faults from reading rows, saving details or starting the next
                // gather. The task is left stopped and detached, with FailFinish recorded.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadInitialFinish != null)
                {
                    DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.FailFinish);
            }
        }

        /// <summary>
        /// Raised only by the finish handler, on failure or after the last operation succeeds. The
        /// cancel path and Begin never raise it.
        /// </summary>
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;

        #endregion


        /// <summary>
        /// Virtual, so a subclass can choose a different set or order of list operations. Begin
        /// only starts gathering when the returned list is non-empty.
        /// </summary>
        protected virtual IList<DataOpeType> GetNeedToInitialize(DownLoadComplainDTO downloadComplainDto)
        {
            IList<DataOpeType> ddl = new List<DataOpeType>();
            // Any value other than 1 or 2 is treated as all complaints.
            if (downloadComplainDto.Complain_ly == 1)   //1、我发起的投诉
            {
                // A value of 1 uses download operation 3 alone.
                ddl.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 3));
            }
            else if (downloadComplainDto.Complain_ly == 2)   //2、对我发起的投诉
            {
                // A value of 2 uses download operation 2 alone.
                ddl.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 2));
            }
            else  //0、全部投诉
            {
                // Operation 2 is queued first, so it runs first because Begin always gathers the
                // head of the list.
                ddl.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 2));
                ddl.Add(DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Download, 3));
            }
            return ddl;
        }

    }
}
