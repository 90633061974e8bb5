/*
 * Downloads product on-sale states for one shop by running a gather engine once for each of three
 * state operations, in sequence. Begin subscribes to the engine's finish event, records the synch
 * state and starts the first operation. Each successful finish removes the completed operation and
 * starts the next one. Failure, cancellation or completion detaches the handler, clears InExc and
 * reports the outcome to the controller service. The DownloadInitialFinish subscribers are told of
 * failure or completion.
 */
using System;
using System.Collections.Generic;
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    class DownloadTaskOfProductState : IDownloadTask
    {
        public string SysName { get; set; }
        public string ContentTypeName { get; set; }
        public string ShopName { get; set; }
        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        
        /// <summary>
        /// Work queue of pending state operations, always taken from index 0; shrinks as operations
        /// finish and is refilled when it empties.
        /// </summary>
        private IList<DataOpeType> listDataOpeType;

        private DownloadProductService downloadProductService;
        
        public DownloadTaskOfProductState()
        {
            this.downloadProductService = new DownloadProductService();
            this.listDataOpeType = new List<DataOpeType>();
            // Add order fixes run order: in stock, then on sale, then deleted.
            this.listDataOpeType.Add(DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.DownLoadProductState, OpeTypeEnum.Download, (int)OnSaleStateEnum.InStock));
            this.listDataOpeType.Add(DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.DownLoadProductState, OpeTypeEnum.Download, (int)OnSaleStateEnum.OnSale));
            this.listDataOpeType.Add(DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.DownLoadProductState, OpeTypeEnum.Download, (int)OnSaleStateEnum.Delete));
        }

        #region IDownloadTask 成员

        public DataUtil.Entity DownloadTaskEntity { get; set; }

        public ContentTypeEnum ContentType { get; set; }

        public DataUtil.Entity Shop { get; set; }

        /// <summary>
        /// Yields 0 while no shop entity is set; otherwise the shop's "id" field.
        /// </summary>
        public int ShopId
        {
            get 
            {
                if (this.Shop != null)
                {
                    return this.Shop.GetInt("id");
                }
                return 0;
            }
        }

        /// <summary>
        /// Backing delegate behind the custom event accessors, so the finish handler can invoke it
        /// directly after a null check.
        /// </summary>
        private DownloadInitialFinishEventHandler downloadInitialFinishHandler;

        public event DownloadInitialFinishEventHandler DownloadInitialFinish
        {
            add { downloadInitialFinishHandler += value; }
            remove { downloadInitialFinishHandler -= value; }
        }

        #endregion

        #region ITask 成员

        public  int ElapsedTime { get; set; }
        public int TaskId { get; set; }
        public bool DetailCreated { get; set; }
        public int Priority { get; set; }
        public GatherEngine EngineCanUse { get; set; }
        public bool InExc {get;set;}

        /// <summary>
        /// Only halts the engine and clears InExc; the finish handler stays subscribed until an
        /// engine finish callback detaches it.
        /// </summary>
        public void Stop()
        {
            this.EngineCanUse.Stop();
            this.InExc = false;
        }

        public void Begin()
        {
            // Guard against a second subscription and overlapping gathers while a run is active.
            if (this.InExc)
            {
                return;
            }

            // Subscribed before Gather so the finish of the first operation is not missed.
            this.EngineCanUse.ExcFinish += new ExcFinishEventHandler(EngineCanUse_ExcFinish);
            this.ControllerService.SetSynchState(this.ShopId, this.TaskId, this.ContentType);

            if (this.listDataOpeType.Count > 0)
            {
                // Starts only the head operation; the rest are chained from
                // EngineCanUse_ExcFinish.
                this.EngineCanUse.Gather(this.Shop, this.ContentType, this.listDataOpeType[0], this.TaskId, true);
                this.InExc = true;
            }
        }

        /// <summary>
        /// Runs after every engine finish and picks one of three paths: failure, a success whose
        /// result text marks a cancellation, or a normal success that advances the queue.
        /// </summary>
        private void EngineCanUse_ExcFinish(BaseEngine engine, ExcFinishEventArgs e)
        {
            try
            {
                if (!e.IsSuc )
                {
                    this.InExc = false;
                    // A freshly built delegate for the same method and target compares equal, so
                    // this detaches the subscription made in Begin.
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                    if (this.downloadInitialFinishHandler != null)
                    {
                        this.downloadInitialFinishHandler(this, new DownloadInitialFinishEventArgs(this.TaskId, false, e.Ex));
                    }
                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.Error);
                    this.ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
                }
                else if(e.IsSuc && e.ExcRs=="用户已取消操作")
                {
                    // Cancellation ends the run in Stop state without notifying subscribers; the
                    // queue keeps the unfinished head, so a later Begin restarts that operation.
                    this.InExc = false;
                    this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

                    this.ControllerService.SaveSynchInfo(this, SynchStateEnum.Stop);
                }
                else
                {
                    GatherEngine tempEngine = engine as GatherEngine;
                    // Drops the operation just completed; after the in-stock run finishes, the
                    // queue becomes [on sale, deleted].
                    this.listDataOpeType.Remove(tempEngine.DataOpeType);

                    if (this.listDataOpeType.Count > 0)
                    {
                        this.EngineCanUse.Gather(this.Shop, this.ContentType, this.listDataOpeType[0], this.TaskId, true);
                        this.InExc = true;
                    }
                    else
                    {
                        // Refilled in the same order so a later Begin again runs all three
                        // operations.
                        this.listDataOpeType.Add(DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.DownLoadProductState, OpeTypeEnum.Download, (int)OnSaleStateEnum.InStock));
                        this.listDataOpeType.Add(DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.DownLoadProductState, OpeTypeEnum.Download, (int)OnSaleStateEnum.OnSale));
                        this.listDataOpeType.Add(DataOpeTypeGetter.GetDataOpeType(ContentTypeEnum.DownLoadProductState, OpeTypeEnum.Download, (int)OnSaleStateEnum.Delete));
                        this.InExc = false;
                        this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);

                        if (this.downloadInitialFinishHandler != null)
                        {
                            this.downloadInitialFinishHandler(this, new DownloadInitialFinishEventArgs(this.TaskId, true, null));
                        }
                        this.ControllerService.UpdateSynchTask(this.ShopId, this.TaskId, this.ContentType);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception anywhere in the handler ends the run as Error and notifies
                // subscribers with that exception.
                this.InExc = false;
                this.EngineCanUse.ExcFinish -= new ExcFinishEventHandler(EngineCanUse_ExcFinish);
                if (this.downloadInitialFinishHandler != null)
                {
                    this.downloadInitialFinishHandler(this, new DownloadInitialFinishEventArgs(this.TaskId, false, ex));
                }
                this.ControllerService.SaveSynchInfo(this, SynchStateEnum.Error);
            }
        }

        #endregion
    }
}
