/*
 * Carries the settings and runtime state of one Amazon download task detail: names, the owning
 * task and detail ids, the shop entity, the detail URL and the gather engine in use. The shop id
 * is read from the Shop entity rather than stored. Stop halts the attached engine and clears the
 * in-execution flag. Handlers for the finish event are added and removed under a lock on the
 * instance.
 */
using DataUtil;
using NetShopEngine;
using NetShop.Amazon;
using NetShop.OperateUtil;

namespace NetShop.Synch.Amazon.Presenter.Download
{
    public class DownloadTaskDetailOfAmazon : IDownloadTaskDetail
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
        /// <summary>
        /// Reads the "id" column of Shop on each access; with no Shop assigned it returns 0, so
        /// Shop must be set before this value means anything.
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
        /// <summary>
        /// The engine is stopped only when one is attached, but InExc is cleared in either case.
        /// </summary>
        public void Stop()
        {
            if (EngineCanUse != null)
                EngineCanUse.Stop();
            InExc = false;
        }
        /// <summary>
        /// 有一个处理数据下载结束事件
        /// </summary>
        private DownloadDataFinishEventHandler m_DownloadDataFinish;
        /// <summary>
        /// 定义此下载任务的项目下载完成之后的事件
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish
        {
            // Both accessors lock on this instance so that concurrent subscribe and unsubscribe
            // calls cannot lose handlers from the combined delegate.
            add { lock (this) m_DownloadDataFinish += value; }
            remove { lock (this) m_DownloadDataFinish -= value; }
        }
        public void Begin()
        {
        }

    }
}
