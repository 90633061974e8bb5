/*
 * Holds the properties of a download task for one specific product without doing any download work
 * of its own. Begin only sets InExc and Stop only clears it. Neither touches EngineCanUse, and
 * nothing in the class raises DownloadInitialFinish.
 */
namespace NetShop.Synch
{
    using DataUtil;
    using NetShopEngine;
    using NetShop.OperateUtil;

    /// <summary>
    /// 下载特定商品任务
    /// </summary>
    public class DownloadTaskOfSpecificProduct : IDownloadTask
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

        /// <summary>
        /// 上传下载控制器对象
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        // 任务信息实体
        public Entity DownloadTaskEntity { get; set; }

        //要抓取的类型
        public ContentTypeEnum ContentType { get; set; }

        //店铺
        public Entity Shop { get; set; }

        /// <summary>
        /// 店铺的数据库Id
        /// </summary>
        public int ShopId
        {
            get
            {
                // Returns the shop's id column, or 0 when no Shop is assigned.
                if (Shop != null)
                {
                    return Shop.GetInt("id");
                }
                return 0;
            }
        }

        //任务Id
        public int TaskId { get; set; }

        //使用的采集器
        public GatherEngine EngineCanUse { get; set; }

        /// <summary>
        /// Changed only by Begin and Stop in this class.
        /// </summary>
        public bool InExc { get; set; }

        public int Priority { get; set; }

        public bool DetailCreated { get; set; }

        /// <summary>
        /// 记录完成之后的运行时间
        /// </summary>
        public int ElapsedTime { get; set; }

        /// <summary>
        /// 功能:结束该任务
        /// </summary>
        public void Stop()
        {
            // Only the flag is reset; no engine is stopped.
            InExc = false;
        }

        /// <summary>
        /// 功能:开始下载任务
        /// </summary>
        public void Begin()
        {
            // There is no re-entry check and no engine call here, so setting the flag is the whole
            // effect.
            InExc = true;
        }

        // 事件处理,用于通知总任务完成
        public event DownloadInitialFinishEventHandler DownloadInitialFinish;
    }
}
