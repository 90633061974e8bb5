/*
 * Sends one complaint record for a shop through an UploaderEngine and reports the outcome. Begin
 * loads the bill_complain row by UploadEntityId, subscribes to ExcFinish and calls Upload with
 * DetailUrl, DataOpeType and OperateId. EngineCanUse_ExcFinish then turns the engine result into
 * an UploadTaskFinish event and a synch state. InExc blocks a second Begin until a result or an
 * exception clears it. Shop, ControllerService and EngineCanUse must be set before Begin.
 */
using System;
namespace NetShop.Synch
{
    using DataUtil;
    using NetShopEngine;
    using NetShop.OperateUtil;

    public class UploadTaskofComplainOpe : IUploadTask
    {
        public event UploadTaskFinishEventHandler UploadTaskFinish;

        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        public Entity UploadTaskEntity { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        public Entity Shop { get; set; }
        public int ShopId
        {
            get
            {
                if (Shop != null)
                {
                    // Returns the shop's id column, or 0 when no Shop is assigned.
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }

        public int TaskId { get; set; }

        public string DetailUrl { get; set; }
        public string DataOperateCode { get; set; }
        public int Priority { get; set; }

        public UploaderEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        /// <summary>
        /// Key of the bill_complain row that Begin loads.
        /// </summary>
        public int UploadEntityId { get; set; } // default 0

        /// <summary>
        /// Passed to Upload unchanged.
        /// </summary>
        public int OperateId { get; set; } // default 0

        public DataOpeType DataOpeType { get; set; }

        public void Stop()
        {
            // The null check lets Stop run on a task that never received an engine.
            if (EngineCanUse != null)
            {
                EngineCanUse.Stop();
            }
            InExc = false;
        }
        /// <summary>
        /// 功能:开始上传投诉任务
        /// </summary>
        public void Begin()
        {
            // A call made while an upload is pending does nothing.
            if (InExc)
            {
                //如果正在执行中，则返回
                return;
            }
            try
            {
                InExc = true;
                // The handler is attached before Upload, so a completion raised during the call is
                // not missed.
                EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                Entity uploadEntity = new Entity("bill_complain").FindByKey(UploadEntityId);
                // States are saved before and after the Upload call. The actual outcome arrives
                // later in EngineCanUse_ExcFinish.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.正在装修商品);
                EngineCanUse.Upload(Shop, ContentType, DataOpeType, uploadEntity, DetailUrl, OperateId);
                ControllerService.SaveSynchInfo(this, SynchStateEnum.发送装修商品请求完成);
            }
            catch (Exception ex)
            {
                //出现异常 设置为已经结束运行
                bool pending = InExc;
                // The flag is captured before being reset, and listeners hear of the failure only
                // when it was set. No failure state is saved on this path.
                InExc = false;
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                }
                ExceptionLog.WriteLog(ex, "开始上传投诉时出现异常");
                if (pending && UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, ex));
                }
            }
        }

        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                // An engine failure reports e.Ex to listeners and saves 装修商品失败.
                if (!e.IsSuc)
                {
                    //执行错误 设置任务完成状
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;

                    if (UploadTaskFinish != null)
                    {
                        UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.装修商品失败);
                    return;
                }
                // A cancellation saves 取消装修商品操作 but raises no UploadTaskFinish.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    //取消操作 设置任务完成状
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.取消装修商品操作);
                    return;
                }
                // On success the task resets and detaches before notifying listeners, then saves
                // 装修完成.
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                //继续线程
                if (UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, true, null));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.装修完成);
            }
            catch (Exception ex)
            {
                //发生异常 设置任务完成状
                InExc = false;
                // State is reset and failure is reported as in the other paths, with e.Ex from the
                // engine result passed to listeners.
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, e.Ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.装修商品失败);
                // The exception is rethrown to the code that raised ExcFinish, unlike in the
                // download task's handler.
                throw ex;
            }
        }
    }
}
