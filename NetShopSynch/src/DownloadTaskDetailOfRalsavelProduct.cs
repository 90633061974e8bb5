/*
 * Drives one detail download on a shared GatherEngine as a small state machine. Begin marks the
 * object busy, subscribes to the engine's ExcFinish event, records DownloadDetailing, starts
 * gathering DetailUrl and then records DownloadOverPsgSuc. The ExcFinish handler sorts the outcome
 * into failure, cancellation or success. Every branch clears InExc and unsubscribes, so the same
 * object can be begun again. Failure and success raise DownloadDataFinish and save a final state,
 * while cancellation only saves DownloadDetailCanceling.
 */
using NetShop.OperateUtil;
using System;
using DataUtil;
using NetShopEngine;
using System.Data;


namespace NetShop.Synch
{
    /// <summary>
    /// Downloads the details of one Ralsavel product. After success it also renames the task detail
    /// from the gathered product name.
    /// </summary>
    public class DownloadTaskDetailOfRalsavelProduct : IDownloadTaskDetail
    {
        /// <summary>
        /// Created anew in each successful ExcFinish callback; null before the first one.
        /// </summary>
        private DownloadProductService service;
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
            get;set;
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
        public Entity DownloadTaskDetailEntity
        {
            get;
            set;
        }
        public string Remark
        {
            get;set;
        }
        public Entity Shop
        {
            get;set;
        }
        /// <summary>
        /// Returns 0 while Shop is unset.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (this.Shop != null)
                    return this.Shop.GetInt("id");
                return 0;
            }
        }
        public SysInfoEnum SysInfo
        {
            get;set;
        }

        public ContentTypeEnum ContentType
        {
            get;set;
        }
    
        public int TaskId
        {
            get;
            set;
        }

        public int TaskDetailId
        {
            get;
            set;
        }

        public string DetailUrl
        {
            get;
            set;
        }

        public GatherEngine EngineCanUse
        {
            get;set;
        }
        public bool InExc
        {
            get;
            set;
        }
        public void Begin()
        {
            // InExc blocks a second Begin while a download is still running.
            if (this.InExc) return;
            try
            {
                this.InExc = true;
                // The handler is attached before Gather is called, so a finish raised from within
                // the call still reaches it.
                this.EngineCanUse.ExcFinish += new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);

                DataOpeType ci = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.Concrete);

                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailing);
                this.EngineCanUse.Gather(this.Shop, this.ContentType, ci, this.DetailUrl, true);
                // Written unconditionally once Gather returns.
                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadOverPsgSuc);
            }
            catch (Exception ex)
            {
                // A failure while starting is only logged: no DownloadDataFinish is raised, no
                // synch state is saved and the exception is not rethrown.
                this.InExc = false;
                if (this.EngineCanUse != null)
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                ExceptionLog.WriteLog(ex, "开始下载拍拍商品详情时出现异常");
            }
        }
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            // On engine failure, the engine's exception is forwarded to listeners before
            // DownloadDetailError is saved.
            if (!e.IsSuc)
            {
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);

                if (DownloadDataFinish != null)
                    this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, false, e.Ex));
                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailError);
                return;
            }
            // Cancellation is reported as a success whose result text equals the fixed cancel
            // message; it raises no DownloadDataFinish.
            if (e.IsSuc && e.ExcRs == "用户已取消操作")
            {
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailCanceling);
                return;
            }

            try
            {
                this.service = new DownloadProductService();
                service.UpdateProductStatusShowUrlByTaskDetailId(this.TaskDetailId);
                GatherEngine ge = engine as GatherEngine;
                // If the engine is not a GatherEngine, ge is null and the next line throws into
                // the catch below, which reports a failure.
                DataSet productSet = ge.GatherData;
                // The first table that has rows and a non-empty sp_spmc value in its first row
                // supplies the name. For example, a table with 0 rows, then one without an sp_spmc
                // column, then one whose first row holds "X", yields "X". SaveDataName runs only
                // when "X" differs from the entity's current dataName.
                foreach (DataTable table in productSet.Tables)
                {
                    if (table.Rows.Count > 0)
                    {
                        int index = table.Columns.IndexOf("sp_spmc");
                        if (index >= 0)
                        {
                            string commodityName = table.Rows[0][index].ToString();
                            if (!string.IsNullOrEmpty(commodityName))
                            {
                                if (this.DownloadTaskDetailEntity.GetString("dataName") != commodityName)
                                {
                                    service.SaveDataName(this.TaskDetailId, commodityName);
                                }
                                break;
                            }
                        }
                    }
                }

                // InExc is cleared and the handler removed before listeners hear of the finish, so
                // a listener may call Begin again.
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                    this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, true, null));
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.DownloadSuc);
            }
            catch (Exception ex)
            {
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                    this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, false, ex));
                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailError);
            }
        }
        /// <summary>
        /// Stop only clears InExc; the ExcFinish subscription stays until the engine raises that
        /// event.
        /// </summary>
        public void Stop()
        {
            this.EngineCanUse.Stop();
            this.InExc = false;
        }

        public event DownloadDataFinishEventHandler DownloadDataFinish;
    }
}
