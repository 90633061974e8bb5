/*
 * Runs one download step for complaint data. Begin picks a data operation type from a flag in
 * DetailUrl, records the start state through ControllerService and hands the shop and URL to
 * EngineCanUse. The engine reports back through its ExcFinish event, and the handler sorts the
 * outcome into failure, user cancel or success. On failure or success it raises
 * DownloadDataFinish, and on every outcome it saves the matching synch state. InExc is the busy
 * flag shared by Begin, the handler, the catch blocks and Stop.
 */
using System;
using DataUtil;
using NetShopEngine;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍投诉的下载任务细节
    /// </summary>
    public class DownloadTaskDetailOfRalsavelComplain : IDownloadTaskDetail, ITask
    {
        public string SysName { get; set; }
        public string ContentTypeName { get; set; }
        public string ShopName { get; set; }
        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        public Entity DownloadTaskDetailEntity { get; set; }

        public string Remark { get; set; }

        public Entity Shop { get; set; }
        /// <summary>
        /// Returns the shop's "id" value, or 0 when Shop is null, so 0 means no shop is assigned.
        /// </summary>
        public int ShopId
        {
            get
            {
                if (null != Shop)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }


        public SysInfoEnum SysInfo { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        public int TaskId { get; set; }

        public int TaskDetailId { get; set; }

        public string DetailUrl { get; set; }

        /// <summary>
        /// Begin uses this and DetailUrl inside its try without a null check. A null there ends in
        /// the catch block, which logs the error and clears InExc.
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        /// <summary>
        /// InExc stops a second start while one is running; every path that ends the run must clear
        /// it.
        /// </summary>
        public void Begin()
        {
            // A call made while busy returns at once. It logs nothing and raises no event.
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                DataOpeType dataOpeType = null;
                // Subscribed before Gather so a synchronous finish is not missed, and unsubscribed
                // on every outcome so a reused engine does not call this twice.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                // IndexOf > 0 requires the flag after the start of the URL. With neither flag,
                // dataOpeType stays null.
                if (DetailUrl.IndexOf("flag=1") > 0)
                {
                    dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.Com_PinPai_TouSu, OpeTypeEnum.Get, (int)Com_PinPai_TouSu_OpeTypeEnum.GetComplainInfoByFlag_Finished);
                }
                else if (DetailUrl.IndexOf("flag=0") > 0)
                {
                    dataOpeType = DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.Com_PinPai_TouSu, OpeTypeEnum.Get, (int)Com_PinPai_TouSu_OpeTypeEnum.GetComplainInfoByFlag_Unfinished);
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Begin_Download_Data);
                EngineCanUse.Gather(Shop, ContentTypeEnum.Com_PinPai_TouSu, dataOpeType, DetailUrl, true);
                // This state is saved only if Gather returned without throwing.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Downloading_Data);
            }
            catch (Exception ex)
            {
                // The handler is detached if the start throws.
                InExc = false;
                if (EngineCanUse != null)
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                ExceptionLog.WriteLog(ex, "开始下载投诉详情时出现异常");
            }
        }

        /// <summary>
        /// The three outcomes are checked in order: failure, then a success that carries the cancel
        /// text, then plain success. Each one clears InExc and detaches the handler before it
        /// notifies anyone or saves a state.
        /// </summary>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // The engine's own exception, e.Ex, is handed to listeners as the failure cause.
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (null != DownloadDataFinish)
                    {
                        DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.Downloaded_Data_Failed);
                    return;
                }
                else if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.Stopping_Task);
                    return;
                }
                //一定要设置InExc为False，不然listView线程会卡死
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (null != DownloadDataFinish)
                {
                    // Success is reported with a null exception.
                    DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Downloaded_Data_Success);
            }
            catch (Exception ex)
            {
                // If a DownloadDataFinish listener or SaveSynchInfo throws, the run is reported as
                // failed with that exception and saved as Downloaded_Data_Failed.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (null != DownloadDataFinish)
                {
                    DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.Downloaded_Data_Failed);
            }
        }


        /// <summary>
        /// InExc is cleared here directly, whether or not the engine raises its finish event.
        /// </summary>
        public void Stop()
        {
            // Stop does not detach the handler. It is removed only when the engine's finish event
            // reaches EngineCanUse_ExcFinish.
            EngineCanUse.Stop();
            InExc = false;
        }

        #region ITask 成员

        /// <summary>
        /// 下载数据完成事件
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish;

        #endregion
    }
}
