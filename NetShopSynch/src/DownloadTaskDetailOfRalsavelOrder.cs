/*
 * Runs one download-detail item by handing a gather job to the assigned GatherEngine and reporting
 * how it ends. Begin blocks re-entry with InExc, subscribes to the engine's ExcFinish, looks up
 * the data operation type for the content type, saves a waiting state, starts the gather and saves
 * an executing state. When the engine finishes, EngineCanUse_ExcFinish detaches itself, clears
 * InExc, raises DownloadDataFinish (except on user cancel) and saves the final sync state.
 * ControllerService, EngineCanUse and Shop must be set before Begin is called.
 */
using DataUtil;
using NetShopEngine;
//using Pop.Api.Request.Item;
//using Pop.Api.Request.Order;
//using Pop.Api.Request.Trade;
using System;

namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍订单下载任务详情
    /// </summary>
    public class DownloadTaskDetailOfRalsavelOrder : IDownloadTaskDetail
    {
        #region 属性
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
        /// 数据名称
        /// </summary>
        public string DataName { get; set; }
        /// <summary>
        /// 控制器服务
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        /// <summary>
        /// 下载任务详情实体
        /// </summary>
        public Entity DownloadTaskDetailEntity { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 店铺实体
        /// </summary>
        public Entity Shop { get; set; }
        /// <summary>
        /// 店铺编号
        /// </summary>
        public int ShopId
        {
            get
            {
                // With no shop entity assigned the id reads as 0 instead of throwing, so callers
                // must treat 0 as "no shop".
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }
        /// <summary>
        /// 系统信息
        /// </summary>
        public SysInfoEnum SysInfo { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }
        /// <summary>
        /// 任务编号
        /// </summary>
        public int TaskId { get; set; }
        /// <summary>
        /// 任务明细编号
        /// </summary>
        public int TaskDetailId { get; set; }
        /// <summary>
        /// 详情的URL
        /// </summary>
        public string DetailUrl { get; set; }
        /// <summary>
        /// 可以使用的引擎
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }
        /// <summary>
        /// 判断是否已经执行
        /// </summary>
        public bool InExc { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// 开始
        /// </summary>
        public void Begin()
        {
            // A second Begin while the item is running returns here, before subscribing, so the
            // finish handler is never attached twice and cannot report one gather two times.
            if (InExc)
            {
                return;
            }
            try
            {
                // The flag is set first so any re-entrant Begin during the steps below is already
                // blocked.
                InExc = true;
                DataOpeType dataOpeType = null;
                // The handler is attached before Gather is called, so a finish raised during or
                // right after Gather is not missed.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                dataOpeType = DataOpeTypeGetter.GetDataOpeType(this.ContentType, OpeTypeEnum.Normal, DataDirectionEnum.Download);
                ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.ExecuteWaitBegin);
                EngineCanUse.Gather(Shop, ContentType, dataOpeType, DetailUrl, true);
                ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.Executing);
            }
            catch (Exception eBegin)
            {
                // InExc is reset and the finish handler detached here; no DownloadDataFinish is
                // raised for this failure.
                InExc = false;
                // The exception may come from EngineCanUse itself being null at the subscribe
                // step, so the detach is guarded.
                if (EngineCanUse != null)
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                // The exception is logged and swallowed; the caller of Begin sees no error.
                ExceptionLog.WriteLog(eBegin, "开始下载拍拍订单详情时出现异常");
            }
        }

        /// <summary>
        /// 引擎采集完成时触发的事件
        /// </summary>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // The engine result splits three ways: failure, success carrying the cancel text,
                // and plain success; failure reports false with the engine's exception and saves
                // ExecuteException.
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (DownloadDataFinish != null)
                    {
                        DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.ExecuteException);
                    return;
                }
                // Cancellation arrives as a success whose ExcRs equals the cancel text; this path
                // saves UserCancel and raises no DownloadDataFinish, so subscribers are not told
                // the item ended.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.UserCancel);
                    return;
                }
                // Every exit path clears InExc and detaches the handler before raising the event,
                // so a subscriber may call Begin again from inside its handler.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                {
                    DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, true, null));
                }
                ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.ExecuteSucceed);
            }
            catch (Exception eFinish)
            {
                // Any throw above, including one from a DownloadDataFinish subscriber or
                // SaveSynchInfo, lands here; a subscriber that throws on the success event
                // therefore receives a second event with false. Removing a handler that is no
                // longer attached does nothing.
                InExc = false;
                EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (DownloadDataFinish != null)
                {
                    DownloadDataFinish(this, new DownloadDataFinishEventArgs(TaskId, TaskDetailId, false, eFinish));
                }
                ControllerService.SaveSynchInfo(this, OperateUtil.SynchStateEnum.ExecuteException);
            }
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Stop leaves the ExcFinish subscription in place; it is only removed when the finish
            // handler runs or Begin fails.
            EngineCanUse.Stop();
            InExc = false;
        }
        /// <summary>
        /// 下载数据完成时触发的事件
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish;
        #endregion
    }
}
