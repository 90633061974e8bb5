/*
 * Holds the state of one Amazon download task behind IDownloadTask: the shop and task entities,
 * content type, task id, priority, elapsed time, the detail-created flag and the gather engine
 * that runs it. ShopId is read from the shop entity, and Stop halts the engine and marks the task
 * as no longer running.
 */
using NetShopEngine;
using Renrafen.CommonUtil;
using NetShop.OperateUtil;
using System.Windows.Forms;
//using NetShopControls.Common;
using NetShop.Common;
using DataUtil;


namespace NetShop.Synch.Amazon.Presenter.Download
{
    /// <summary>
    /// 采集任务表(实例类)
    /// </summary>
    public class DownloadTaskOfAmazon:IDownloadTask
    {
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
        /// <summary>
        /// 获取系统名称
        /// </summary>
        public string SysName { get; set; }
        public string ContentTypeName { get; set; }
        public string ShopName { get; set; }
        public string DataName { get; set; }
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        /// <summary>
        /// 采集任务实体
        /// </summary>
        public Entity DownloadTaskEntity { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }
        /// <summary>
        /// 获取店铺实体
        /// </summary>
        public Entity Shop { get; set; }
        /// <summary>
        /// 获取店铺ID
        /// </summary>
        public int ShopId
        {
            get
            {
                // Returns 0 when no shop entity has been assigned, so callers get 0 instead of a
                // null reference error.
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }
        /// <summary>
        /// 已经运行的时间
        /// </summary>
        public int ElapsedTime { get; set; }
        /// <summary>
        /// 获取采集任务编号
        /// </summary>
        public int TaskId { get; set; }
        /// <summary>
        /// 获取是否已经生成了Task详情任务
        /// </summary>
        public bool DetailCreated { get; set; }
        /// <summary>
        /// 任务的优先级别
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// The engine that Stop halts; it may be null, for example before the task has been given
        /// an engine.
        /// </summary>
        public GatherEngine EngineCanUse { get; set; }
        /// <summary>
        /// 当前任务是否停止
        /// </summary>
        public bool InExc { get; set; }
        /// <summary>
        /// 停止任务
        /// </summary>
        public void Stop()
        {
            // The null check lets Stop run on a task that never got an engine; InExc is set to
            // false in either case.
            if (EngineCanUse != null)
            {
                EngineCanUse.Stop();
            }
            InExc = false;
        }

        public void Begin()
        {
            
        }
       
    }
}
