/*
 * Holds the task, shop and engine settings of one Pinju download task detail through the same
 * interface as the other download details. Begin is empty, so no gather is started here. The
 * handlers collected by DownloadDataFinish are stored in m_event, but nothing in this class
 * invokes them. Stop halts the engine when one is set and clears InExc.
 */
using NetShopEngine;
using DataUtil;
using NetShop.OperateUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 拍聚网数据下载详情
    /// </summary>
    public class DownloadTaskDetailOfPinju : IDownloadTaskDetail
    {
        private DownloadDataFinishEventHandler m_event;
        public string SysName { get; set; }

        public string ContentTypeName { get; set; }

        public string ShopName { get; set; }

        public string DataName { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }

        /// <summary>
        /// 下载详情实体
        /// </summary>
        public DataUtil.Entity DownloadTaskDetailEntity { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// shop表对应的实体
        /// </summary>
        public DataUtil.Entity Shop { get; set; }

        /// <summary>
        /// 店铺的id
        /// </summary>
        public int ShopId
        {
            get
            {
                if (Shop != null)
                {
                    // Without a Shop entity the id is 0 instead of an exception.
                    return Shop.GetInt("id");
                }

                return 0;
            }
        }
        public NetShopEngine.SysInfoEnum SysInfo { get; set; }
        public NetShopEngine.ContentTypeEnum ContentType { get; set; }
        public int TaskId { get; set; }
        public int TaskDetailId { get; set; }
        public string DetailUrl { get; set; }
        public GatherEngine EngineCanUse { get; set; }
        public bool InExc { get; set; }

        /// <summary>
        /// 停止工作的方法
        /// </summary>
        public void Stop()
        {
            // Guarded so Stop also works before an engine is assigned; InExc is cleared either
            // way.
            if (EngineCanUse != null)
            {
                EngineCanUse.Stop();
            }

            InExc = false;
        }
        /// <summary>
        /// 下载数据完成事件
        /// </summary>
        public event DownloadDataFinishEventHandler DownloadDataFinish
        {
            add
            {
                // Subscribers are kept in the private delegate field; add and remove only combine
                // or detach delegates.
                m_event += value;
            }
            remove
            {
                m_event -= value;
            }
        }
        /// <summary>
        /// 开始工作
        /// </summary>
        public void Begin()
        { }
    }
}
