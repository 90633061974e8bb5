/*
 * Drives the initial phase of a product download task: it gathers one or more product lists,
 * merges and filters their rows, and saves each remaining row as a task detail record. Begin
 * builds a queue of data operation types, either a fixed three from the task's remark or the
 * subclass's GetInitializeProcessList, and runs only the head on the engine. Each successful
 * ExcFinish stores the gathered DataSet in the field for its operation code, removes that
 * operation and starts the next, with the same handler staying attached across the chain. When the
 * queue is empty, IntegrateSaveInitData takes the uds and nds arrays from the subclass, merges and
 * filters them, and saves them. SuccessInitial then detaches the handler and raises
 * DownloadInitialFinish.
 */
using System;
using System.Collections.Generic;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using System.Data;



namespace NetShop.Synch
{
    abstract class DownloadTaskOfProduct : IDownloadTask
    {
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
        /// Returns 0 while no Shop entity is assigned.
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

        /// <summary>
        /// Copied into every detail DTO built in SaveInitData.
        /// </summary>
        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        public bool InExc { get; set; }

        public NetShopEngine.GatherEngine EngineCanUse
        {
            get; set;
        }

        /// <summary>
        /// Stops the engine and clears InExc but leaves the ExcFinish handler attached.
        /// </summary>
        public void Stop()
        {
            this.EngineCanUse.Stop();
            InExc = false;
        }

        /// <summary>
        /// Returns at once while InExc is set. Unlike the detail task, Begin catches failures from
        /// Gather itself and reports them through DownloadInitialFinish instead of rethrowing.
        /// </summary>
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchBeginDownloadInitial);
            this.EngineCanUse.ExcFinish += new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
            DownloadTaskService service = new DownloadTaskService();
            // Kept in a field because the progress messages for the shop-category operation read
            // its ShopCategory.
            downloadProductDTO = service.GetConditionByTaskId(this.TaskId, ContentTypeEnum.Item_Product).DownloadProductDTO;
            string strSynProduct = DataUtil.DbUtil.GetStringBySql("select remark from sys_downloadTask where id = " + this.TaskId);
            // A non-empty remark on the task row replaces the subclass's list with three fixed
            // download operations, built with 3, 4 and 6 as the third argument, for the current
            // content type.
            if (!string.IsNullOrEmpty(strSynProduct))
            {
                IList<DataOpeType> tmpList = new List<DataOpeType>();
                tmpList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Download, 3));
                tmpList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Download, 4));
                tmpList.Add(DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Download, 6));
                this.listInitializeProcess = tmpList;
            }
            else
            {
                this.listInitializeProcess = GetInitializeProcessList(downloadProductDTO);
            }
            // An empty queue skips gathering entirely. SuccessInitial then reports success with no
            // detail rows saved.
            if (listInitializeProcess.Count > 0)
            {
                try
                {
                    // InExc is set before Gather, so if Gather throws it is cleared again. The
                    // handler is detached in that case.
                    InExc = true;
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchStararDownloadInitial);
                    // Only the head of the queue runs now. EngineCanUse_ExcFinish later removes
                    // the finished operation by matching the engine's DataOpeType against this
                    // list, then starts the new head.
                    this.EngineCanUse.Gather(this.Shop, this.ContentType, this.listInitializeProcess[0],this.TaskId, false);
                    this.SaveSynchInfoByCode(this.listInitializeProcess[0].Code);
                    this.ControllerService.SetSynchState(this.ShopId, this.TaskId, this.ContentType);
                }
                catch (Exception exc)
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    // The exception is logged and reported, not rethrown. Listeners of
                    // DownloadInitialFinish receive it as a failed result.
                    NetShopEngine.ExceptionLog.WriteLog(exc, "开始下载商品时出现异常");
                    if (this.DownloadInitialFinish != null)
                    {
                        this.DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, exc));
                    }
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadInitialFail);
                }
            }
            else
            {
                this.SuccessInitial();
            }
        }

        /// <summary>
        /// Writes a "now filtering" progress message for each of the five known initial-download
        /// codes. Any other code writes nothing.
        /// </summary>
        private void SaveSynchInfoByCode(string dataOpeTypeCode)
        {
            switch (dataOpeTypeCode)
            {
                case "product_downloadshopsortinitial":
                    this.ControllerService.SaveSynchInfo(this, "正在从自定义分类" + this.downloadProductDTO.ShopCategory + "下的商品列表中筛选符合条件的商品");
                    break;
                case "product_downloadonsaleinitial":
                    this.ControllerService.SaveSynchInfo(this, "正在从在售中的商品列表中筛选符合条件的商品");
                    break;
                case "product_downloadonstoreinitial":
                    this.ControllerService.SaveSynchInfo(this, "正在从仓库中的商品列表中筛选符合条件的商品");
                    break;
                case "product_downloadrecommendinitial":
                    this.ControllerService.SaveSynchInfo(this, "正在从橱窗推荐的商品列表中筛选符合条件的商品");
                    break;
                case "product_downloadquestioninitial":
                    this.ControllerService.SaveSynchInfo(this, "正在从待你处理的违规商品列表中筛选符合条件的商品");
                    break;
            }
        }

        
        /// <summary>
        /// A failure or a cancellation ends the whole chain, even if operations remain in the
        /// queue. Only the success branch continues with the next operation.
        /// </summary>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            if (!e.IsSuc)
            {
                InExc = false;
                this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (this.DownloadInitialFinish != null)
                {
                    this.DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, e.Ex));
                }
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadInitialFail);
            }
            else if (e.IsSuc && e.ExcRs == "用户已取消操作")
            {
                InExc = false;
                this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadInitialCanceled);
            }
            else
            {
                try
                {
                    // If the engine is not a GatherEngine, ge is null. The resulting exception is
                    // caught below and reported as a failed initial download.
                    GatherEngine ge = engine as GatherEngine;
                    string dataOpeTypeCode = ge.DataOpeType.Code;
                    switch(dataOpeTypeCode)
                    {
                        case "product_downloadshopsortinitial":
                            // Each result is kept in its own field. IntegrateInitData later checks
                            // whether dsInStore, dsOnSale or dsQuestion is non-null to choose its
                            // filtering branch, and the fields are protected, so subclasses can
                            // read them too.
                            this.dsCatagory = ge.GatherData;
                            this.ControllerService.SaveSynchInfo(this, "从自定义分类" + this.downloadProductDTO.ShopCategory + "下的商品列表中共筛选出" + GetTotalCounts(this.dsCatagory) + "条符合条件的商品");
                            break;
                        case "product_downloadonsaleinitial":
                            this.dsOnSale = ge.GatherData;
                            this.ControllerService.SaveSynchInfo(this, "从在售中的商品列表中共筛选出"+this.GetTotalCounts(this.dsOnSale)+"条符合条件的商品");
                            break;
                        case "product_downloadonstoreinitial":
                            this.dsInStore = ge.GatherData;
                            this.ControllerService.SaveSynchInfo(this, "从仓库中的商品列表中共筛选出" + this.GetTotalCounts(this.dsInStore) + "条符合条件的商品");
                            break;
                        case "product_downloadrecommendinitial":
                            this.dsRecommend = ge.GatherData;
                            this.ControllerService.SaveSynchInfo(this, "从橱窗推荐的商品列表中共筛选出" + this.GetTotalCounts(this.dsRecommend) + "条符合条件的商品");
                            break;
                        case "product_downloadquestioninitial":
                            this.dsQuestion = ge.GatherData;
                            this.ControllerService.SaveSynchInfo(this, "从待你处理的违规商品列表中共筛选出" + this.GetTotalCounts(this.dsQuestion) + "条符合条件的商品");
                            break;
                    }
                    listInitializeProcess.Remove(ge.DataOpeType);
                    if (listInitializeProcess.Count > 0)
                    {
                        // The handler is not detached on this path, so the next operation's
                        // completion comes back into this method.
                        this.EngineCanUse.Gather(this.Shop, this.ContentType, this.listInitializeProcess[0] ,this.TaskId, false);
                        this.SaveSynchInfoByCode(this.listInitializeProcess[0].Code);
                        InExc = true;
                    }
                    else
                    {

                        // If integrating or saving throws, the catch below reports failure and
                        // SuccessInitial is never reached.
                        this.ControllerService.SaveSynchInfo(this, "正在整合所有筛选结果");
                        //进行整合并保存获取到的数据
                        this.IntegrateSaveInitData();
                        this.SuccessInitial();
                    }
                }
                catch (Exception ex)
                {
                    InExc = false;
                    this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (this.DownloadInitialFinish != null)
                    {
                        this.DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, false, ex));
                    }
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadInitialFail);
                }


            }
        }


        /// <summary>
        /// Adds up the row counts of every table. For example, tables with 3 and 5 rows give 8.
        /// </summary>
        private int GetTotalCounts(System.Data.DataSet ds)
        {
            int totalCounts = 0;
            foreach (System.Data.DataTable dt in ds.Tables)
            {
                totalCounts += dt.Rows.Count;
            }
            return totalCounts;
        }

        #endregion


        //when download one way master data item download success,it will invoke this event
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;


        /// <summary>
        /// Supplies the operations to run in order. An empty list makes Begin finish successfully
        /// at once.
        /// </summary>
        protected abstract IList<DataOpeType> GetInitializeProcessList(DownloadProductDTO dto);

        /// <summary>
        /// Supplies the two DataSet arrays that IntegrateInitData reads. Null entries in either
        /// array are skipped.
        /// </summary>
        protected abstract void GetInitializeDataSet(out DataSet[] uds, out DataSet[] nds);

        /// <summary>
        /// The count in the message is taken after all filtering. A null result counts as 0 and is
        /// passed to SaveInitData, which then saves nothing.
        /// </summary>
        protected virtual void IntegrateSaveInitData()
        {
            DataSet[] uds;
            DataSet[] nds;
            GetInitializeDataSet(out uds, out nds);
            DataTable integrateData = IntegrateInitData(uds, nds);
            int initialDataCount = 0;
            if(integrateData != null)
            {
                initialDataCount = integrateData.Rows.Count;
            }
            this.ControllerService.SaveSynchInfo(this, "获取商品列表完毕，共获取到" + initialDataCount + "条商品");
            this.SaveInitData(integrateData);
        }

        /// <summary>
        /// First merges every non-empty table of every uds set into one table whose schema is
        /// cloned from the first non-empty table. DataTable.Merge appends rows, or updates rows
        /// whose primary keys match when the tables have keys.
        /// </summary>
        private DataTable IntegrateInitData(DataSet[] uds, DataSet[] nds)
        {
            DataTable integrateData = null;
            foreach (DataSet ds in uds)
            {
                if (ds == null)
                {
                    continue;
                }
                foreach (DataTable dt in ds.Tables)
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (integrateData == null)
                        {
                            integrateData = new DataTable();
                            integrateData = dt.Clone();
                        }
                        integrateData.Merge(dt);
                    }
                }
            }
            //如果是在售、仓库、待处理则只需要添加申报了的商品
            if (dsInStore != null || dsOnSale != null || dsQuestion != null)
            {
                if (integrateData != null)
                {
                    foreach (DataSet ds in nds)
                    {
                        if (ds == null)
                        {
                            continue;
                        }
                        else
                        {
                            //从第三开始申报的结果集，这些结果集是要进行过滤的
                            if (ds.Tables.Count > 0)
                            {
                                //如果包含已申报的结果集
                                if (ds.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["sp_gjz"].ToString()))
                                {
                                    // Rows are walked from last to first, so RemoveAt never shifts
                                    // a row that is still to be visited.
                                    for (int i = integrateData.Rows.Count - 1; i >= 0; i--)
                                    {
                                        //如果是亚马逊，则无法再已申报列表中拿到完整的产品信息，只能匹配id来判断是否已申报
                                        int sysId = DataUtil.DbUtil.GetIntBySql(string.Format("select sysId from sys_shop where id = {0}", this.ShopId));

                                        string url = integrateData.Rows[i]["sp_url"].ToString();
                                        // For a shop whose sysId is 3, only the part from "?iid="
                                        // up to "&pid" is compared, as a suffix match. For
                                        // example, "a/item?iid=123&pid=9" becomes "?iid=123", and
                                        // the row stays if some sp_url ends with it. A URL without
                                        // "?iid=" makes Substring throw, and the phase is reported
                                        // as failed.
                                        if (sysId == 3)
                                        {
                                            if (url.Contains("&pid"))
                                            {
                                                url = url.Substring(0, url.IndexOf("&pid"));
                                            }
                                            url = url.Substring(url.IndexOf("?iid="));
                                            // Single quotes are doubled so the URL can sit inside
                                            // a quoted DataTable.Select literal.
                                            if (ds.Tables[0].Select(string.Format("sp_url like '%{0}'", url.Replace("'", "''"))).Length == 0)
                                            {
                                                integrateData.Rows.RemoveAt(i);
                                            }
                                        }
                                        else if (ds.Tables[0].Select(string.Format("sp_url = '{0}'", url.Replace("'", "''"))).Length == 0)
                                        {
                                            integrateData.Rows.RemoveAt(i);
                                        }
                                    }
                                }
                                else
                                {
                                    integrateData = null;
                                    break;
                                }
                            }
                            else
                            {
                                integrateData = null;
                                break;
                            }
                        }
                    }
                }
            }
            //判断是否为未申报产品，是则只需要添加未申报的商品
            else
            {
                // When none of those three lists was gathered, the first usable nds table becomes
                // the result if nothing came from uds. Each further usable set keeps only the rows
                // whose URL it also contains, so the result is their intersection. The same
                // empty-set rules clear the result to null.
                foreach (DataSet ds in nds)
                {
                    if (ds == null)
                    {
                        continue;
                    }
                    else
                    {
                        //从第三开始申报的结果集，这些结果集是要进行过滤的
                        if (ds.Tables.Count > 0)
                        {
                            //如果包含已申报的结果集
                            if (ds.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(ds.Tables[0].Rows[0]["sp_gjz"].ToString()))
                            {
                                if (integrateData == null)
                                {
                                    // The nds table itself is taken, not a copy, so later removals
                                    // change that table too.
                                    integrateData = ds.Tables[0];
                                }
                                else
                                {
                                    for (int i = integrateData.Rows.Count - 1; i >= 0; i--)
                                    {
                                        //如果是亚马逊，则无法再已申报列表中拿到完整的产品信息，只能匹配id来判断是否已申报
                                        int sysId = DataUtil.DbUtil.GetIntBySql(string.Format("select sysId from sys_shop where id = {0}", this.ShopId));

                                        string url = integrateData.Rows[i]["sp_url"].ToString();
                                        if (sysId == 3)
                                        {
                                            if (url.Contains("&pid"))
                                            {
                                                url = url.Substring(0, url.IndexOf("&pid"));
                                            }
                                            url = url.Substring(url.IndexOf("?iid="));
                                            if (ds.Tables[0].Select(string.Format("sp_url like '%{0}'", url.Replace("'", "''"))).Length == 0)
                                            {
                                                integrateData.Rows.RemoveAt(i);
                                            }
                                        }
                                        else if (ds.Tables[0].Select(string.Format("sp_url = '{0}'", url.Replace("'", "''"))).Length == 0)
                                        {
                                            integrateData.Rows.RemoveAt(i);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                integrateData = null;
                                break;
                            }
                        }
                        else
                        {
                            integrateData = null;
                            break;
                        }
                    }
                }
            }
            {
                //根据下架时间过滤数据
                string beginTime = DataUtil.DbUtil.GetStringBySql("select conditionValue from sys_downloadTaskCondition where conditionCode = 'beginDelistTime' and downloadTaskId = " + this.TaskId);
                string endTime = DataUtil.DbUtil.GetStringBySql("select conditionValue from sys_downloadTaskCondition where conditionCode = 'endDelistTime' and downloadTaskId = " + this.TaskId);
                if (integrateData != null && integrateData.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(beginTime)||!string.IsNullOrEmpty(endTime))
                    {
                        for (int i = integrateData.Rows.Count - 1; i >= 0; i--)
                        {
                            // Without an sp_sjxjsj column every row is removed, and a row with an
                            // empty value there is removed as well.
                            if(integrateData.Columns.Contains("sp_sjxjsj"))
                            {
                                string sp_sjxjsj = integrateData.Rows[i]["sp_sjxjsj"].ToString();
                      
                                if(!string.IsNullOrEmpty(sp_sjxjsj))
                                    {
                                        DateTime convert = Renrafen.CommonUtil.DataConvert.ToDateTime(sp_sjxjsj);
                                        if(!string.IsNullOrEmpty(beginTime)&&string.IsNullOrEmpty(endTime))
                                        {
                                            if(convert < Convert.ToDateTime(beginTime))
                                            {
                                                integrateData.Rows.RemoveAt(i);
                                            }
                                        }
                                        else if(string.IsNullOrEmpty(beginTime)&&!string.IsNullOrEmpty(endTime))
                                        {
                                            if(convert > Convert.ToDateTime(endTime))
                                            {
                                                integrateData.Rows.RemoveAt(i);
                                            }
                                        }
                                        else
                                        {
                                            if(convert < Convert.ToDateTime(beginTime) || convert > Convert.ToDateTime(endTime))
                                            {
                                                integrateData.Rows.RemoveAt(i);
                                            }
                                        }
                                    }
                                    else
                                  {
                                  integrateData.Rows.RemoveAt(i);
                                   }
                                }
                                else
                                {
                                    integrateData.Rows.RemoveAt(i);
                                }
                        }
                    }
                }
  
                // Null when no uds table had rows or an nds set cleared the result.
                return integrateData;
            }
        }

        /// <summary>
        /// Builds one detail DTO per row and saves them all in a single call after the loop. Each
        /// row must have the sp_spmc, sp_url, sp_gjz, sp_spzt, sp_showUrl, sp_wgyy, sp_sjsjsj and
        /// sp_sjxjsj columns, because the DataRow indexer throws on an unknown column name.
        /// </summary>
        private void SaveInitData(DataTable integrateData)
        {
            if (integrateData != null)
            {
                if (integrateData.Rows.Count > 0)
                {
                    IList<DownloadTaskDetailDTO> dtoList = new List<DownloadTaskDetailDTO>();
                    service = new DownloadTaskDetailService();
                    foreach (DataRow dr in integrateData.Rows)
                    {
                        // The dto field is reused as a holder, but each iteration adds a new
                        // object to the list.
                        this.dto = new DownloadTaskDetailDTO();
                        this.dto.ShopId = this.ShopId;
                        this.dto.ContentType = this.ContentType;
                        this.dto.TaskId = this.TaskId;
                        this.dto.Priority = this.Priority;
                        this.dto.DataName = dr["sp_spmc"].ToString();
                        this.dto.DetailUrl = dr["sp_url"].ToString();
                        this.dto.ApiKey = dr["sp_gjz"].ToString();
                        // Six column values joined with "|", in the form
                        // "status|key|showUrl|reason|upTime|downTime".
                        this.dto.Remark = dr["sp_spzt"].ToString() + "|" + dr["sp_gjz"] + "|" + dr["sp_showUrl"] + "|" + dr["sp_wgyy"] + "|" + dr["sp_sjsjsj"] + "|" + dr["sp_sjxjsj"];
                        dtoList.Add(dto);
                        this.ControllerService.SaveSynchInfo(this, "获取到商品-" + dto.DataName);
                    }
                    service.SaveDownloadTaskDetail(dtoList);
                }
            }
        }


        //初始化任务成功后调用的方法
        private void SuccessInitial()
        {
            // The flag is cleared and the handler detached before the event, so a subscriber may
            // start the task again.
            InExc = false;
            this.EngineCanUse.ExcFinish -= new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
            if (this.DownloadInitialFinish != null)
            {
                this.DownloadInitialFinish(this, new DownloadInitialFinishEventArgs(TaskId, true, null));
            }
            this.ControllerService.SaveSynchInfo(this, SynchStateEnum.SynchDownloadInitialSuccess);
        }


        private DownloadTaskDetailDTO dto;
        private DownloadTaskDetailService service;
        protected System.Data.DataSet dsRecommend;
        protected System.Data.DataSet dsCatagory;
        protected System.Data.DataSet dsOnSale;
        protected System.Data.DataSet dsInStore;
        protected System.Data.DataSet dsQuestion;

        /// <summary>
        /// The shared queue of pending operations: Begin fills it, and EngineCanUse_ExcFinish
        /// removes its head after each successful run.
        /// </summary>
        private IList<DataOpeType> listInitializeProcess;
        private DownloadProductDTO downloadProductDTO;
    }
}
