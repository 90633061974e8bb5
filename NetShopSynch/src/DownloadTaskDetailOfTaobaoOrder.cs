/*
 * Runs one Taobao order detail download on a shared GatherEngine, following the same lifecycle as
 * the Ralsavel product detail download. Begin marks the object busy, subscribes to ExcFinish and
 * starts gathering DetailUrl. The handler then ends the run as a failure, a cancellation or a
 * success. Success does no further processing of the gathered data; it only raises
 * DownloadDataFinish and saves DownloadSuc. The whole handler sits in one try block, so an
 * exception in any branch is reported as a failure.
 */
using NetShop.OperateUtil;
using System;
using DataUtil;
using NetShopEngine;
//using NetShop.OperateUtil.TopSdk;

namespace NetShop.Synch
{
    public class DownloadTaskDetailOfTaobaoOrder : IDownloadTaskDetail
    {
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
            get;
            set;
        }
        public Entity Shop
        {
            get;
            set;
        }
        public int ShopId
        {
            get
            {
                // Returns 0 while Shop is unset.
                if (this.Shop != null)
                    return this.Shop.GetInt("id");
                return 0;
            }
        }
        public SysInfoEnum SysInfo
        {
            get;
            set;
        }

        public ContentTypeEnum ContentType
        {
            get;
            set;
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
            get;
            set;
        }
        public bool InExc
        {
            get;
            set;
        }
        public void Begin()
        {
            // A second Begin while InExc is true returns at once.
            if (this.InExc) return;
            try
            {
                this.InExc = true;
                // Subscribed before Gather so a finish raised during the call is still handled.
                this.EngineCanUse.ExcFinish += new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);

                DataOpeType ci = DataOpeTypeGetter.GetDataOpeType(ContentType, OpeTypeEnum.Gather, (int)TaskTypeEnum.Concrete);

                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailing);
                this.EngineCanUse.Gather(this.Shop, this.ContentType,ci, this.DetailUrl, true);
                // InExc is already false here if the ExcFinish handler ran during Gather or Stop
                // was called. In that case the intermediate DownloadOverPsgSuc state is not
                // written over the final one.
                if (this.InExc)
                    this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadOverPsgSuc);
            }
            catch (Exception ex)
            {
                // A failure while starting is logged and the handler removed; no
                // DownloadDataFinish is raised and nothing is rethrown.
                this.InExc = false;
                ExceptionLog.WriteLog(ex, "开始下载淘宝订单详情时出现异常");
                if (this.EngineCanUse != null)
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
            }
        }
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc)
                {
                    this.InExc = false;
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);

                    if (DownloadDataFinish != null)
                        this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, false, e.Ex));
                    this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailError);
                    return;
                }
                // Cancellation arrives as a success whose result text is the fixed cancel message;
                // listeners are not notified.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    this.InExc = false;
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                    this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailCanceling);
                    return;
                }

                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                    this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, true, null));
                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadSuc);
            }
            catch (Exception ex)
            {
                // Exceptions from any branch above land here. If SaveSynchInfo throws after
                // DownloadDataFinish was already raised, listeners hear a second, failed finish
                // for the same detail.
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(this.EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                    this.DownloadDataFinish(this, new DownloadDataFinishEventArgs(this.TaskId, this.TaskDetailId, false, ex));
                this.ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.DownloadDetailError);
            }
        }
        /// <summary>
        /// Stop leaves the ExcFinish subscription in place until the engine raises the event.
        /// </summary>
        public void Stop()
        {
            this.EngineCanUse.Stop();
            this.InExc = false;
        }

        public event DownloadDataFinishEventHandler DownloadDataFinish;
    }
}
