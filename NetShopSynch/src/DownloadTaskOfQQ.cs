/*
 * Holds the settings of one download task and lets a caller halt it. Begin has an empty body, so
 * starting the task runs nothing here. Stop halts EngineCanUse when one is set and clears InExc in
 * either case.
 */
using System.Runtime.CompilerServices;
using NetShopEngine;

namespace NetShop.Synch
{
    public class DownloadTaskOfQQ : IDownloadTask
    {
        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        public DataUtil.Entity DownloadTaskEntity { get; set; }
        public ContentTypeEnum ContentType { get; set; }
        public DataUtil.Entity Shop { get; set; }
        /// <summary>
        /// Returns 0 when no Shop entity is assigned, and otherwise the entity's "id" value.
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
        public int ElapsedTime { get; set; }
        public int TaskId { get; set; }

        public bool DetailCreated { get; set; }

        public int Priority { get; set; }

        public GatherEngine EngineCanUse { get; set; }

        public bool InExc { get; set; }

        public void Stop()
        {
            if (EngineCanUse != null)
                EngineCanUse.Stop();
            this.InExc = false;
        }
        /// <summary>
        /// Backing delegate for DownloadInitialFinish; each += or -= produces a new combined
        /// delegate.
        /// </summary>
        private DownloadInitialFinishEventHandler eventHandler;
        public event DownloadInitialFinishEventHandler DownloadInitialFinish
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose a handler from the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                eventHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                eventHandler -= value;
            }
        }
        public void Begin()
        {
        }
    }
}
