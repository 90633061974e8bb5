/*
 * Uploads one local order record to a shop through an uploader engine and reports the outcome to
 * listeners and to ControllerService. Begin loads the order from bill_order by UploadEntityId,
 * subscribes to the engine's finish event and starts Upload, saving start and in-progress states
 * around that call. The engine's finish reaches EngineCanUse_ExcFinish, which separates failure,
 * user cancel and success, clears InExc, unsubscribes, and raises UploadTaskFinish for failure and
 * success.
 */
using System;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    public class UploadTaskofOrderOpe : IUploadTask
    {
        #region IUploadTask 成员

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
            get;
            set;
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
        public Entity UploadTaskEntity
        {
            get;
            set;
        }
        public NetShopEngine.ContentTypeEnum ContentType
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
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }
        public int TaskId
        {
            get;
            set;
        }
        public string DetailUrl
        {
            get;
            set;
        }
        public string DataOperateCode
        {
            get;
            set;
        }
        public int Priority
        {
            get;
            set;
        }
        public NetShopEngine.UploaderEngine EngineCanUse
        {
            get;
            set;
        }
        public bool InExc
        {
            get;
            set;
        }
        public int UploadEntityId
        {
            get;
            set;
        }
        public int OperateId
        {
            get;
            set;
        }
        public NetShopEngine.DataOpeType DataOpeType
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike Begin, this tolerates a null engine and still clears InExc.
        /// </summary>
        public void Stop()
        {
            if (EngineCanUse != null)
            {
                EngineCanUse.Stop();
            }
            InExc = false;
        }

        /// <summary>
        /// Returns at once while a previous upload is running; the guard also prevents a second
        /// subscription of the finish handler.
        /// </summary>
        public void Begin()
        {
            if (InExc)
            {
                return;
            }
            try
            {
                InExc = true;
                // Subscribed before Upload so that a finish raised during that call is still
                // handled.
                EngineCanUse.ExcFinish += new NetShopEngine.ExcFinishEventHandler(EngineCanUse_ExcFinish);
                Entity orderInfo = new Entity("bill_order").FindByKey(UploadEntityId);
                
                ControllerService.SaveSynchInfo(this, SynchStateEnum.StartUpload);

                // DetailUrl and OperateId are passed through unchanged; orderInfo is the
                // bill_order row loaded by UploadEntityId just above.
                EngineCanUse.Upload(Shop, ContentType, DataOpeType, orderInfo, DetailUrl, OperateId);

                // Saved only when Upload returns without throwing; a throw jumps to the catch with
                // StartUpload as the last saved state.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.DoingUpload);
            }
            catch (Exception ex)
            {
                // The handler is removed and, unless it already ran, a failed finish is raised.
                bool pending = InExc;
                InExc = false;
                if (EngineCanUse != null)
                {
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                }
                NetShopEngine.ExceptionLog.WriteLog(ex, "开始上传订单时出现异常");
                if (pending && UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, ex));
                }
            }
        }
        /// <summary>
        /// Called by the engine for each upload; every branch clears InExc and removes this
        /// handler, so the next Begin subscribes exactly once.
        /// </summary>
        private void EngineCanUse_ExcFinish(NetShopEngine.BaseEngine engine, NetShopEngine.ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc)
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;

                    if (UploadTaskFinish != null)
                    {
                        UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, e.Ex));
                    }
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorUpload);
                    return;
                }
                // A successful finish carrying the engine's cancel text saves StartUploadByUser
                // and raises no UploadTaskFinish.
                if (e.IsSuc && e.ExcRs == "用户已取消操作")
                {
                    InExc = false;
                    EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                    ControllerService.SaveSynchInfo(this, SynchStateEnum.StartUploadByUser);
                    return;
                }
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, true, null));
                }
                // Listeners are notified before the FinishTaobaoProductUpload state is saved.
                ControllerService.SaveSynchInfo(this, SynchStateEnum.FinishTaobaoProductUpload);
            }
            catch (Exception ex)
            {
                // Any error in the branches above is reported as a failed finish with ErrorUpload
                // and is then rethrown to the code that raised ExcFinish.
                InExc = false;
                EngineCanUse.ExcFinish -= EngineCanUse_ExcFinish;
                if (UploadTaskFinish != null)
                {
                    UploadTaskFinish(this, new UploadTaskFinishEventArgs(TaskId, false, e.Ex));
                }
                ControllerService.SaveSynchInfo(this, SynchStateEnum.ErrorUpload);
                throw ex;
            }
        }

        public event UploadTaskFinishEventHandler UploadTaskFinish;
        #endregion
    }
}
