using DataUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务接口
    /// </summary>
    public interface IDownloadTask : ITask
    {
        /// <summary>
        /// 系统名称
        /// </summary>
        string SysName { get; set; }
        /// <summary>
        /// 内容类型名称
        /// </summary>
        string ContentTypeName { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        string ShopName { get; set; }
        /// <summary>
        /// 数据名称
        /// </summary>
        string DataName { get; set; }
        /// <summary>
        /// 控制器服务
        /// </summary>
        DownloadAndUploadTaskControllerService ControllerService { get; set; }
        /// <summary>
        /// 下载任务实体
        /// </summary>
        Entity DownloadTaskEntity { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        ContentTypeEnum ContentType { get; set; }
        /// <summary>
        /// 店铺实体
        /// </summary>
        Entity Shop { get; set; }
        /// <summary>
        /// 店铺编号
        /// </summary>
        int ShopId { get; }
        /// <summary>
        /// 经过的时间()
        /// </summary>
        int ElapsedTime { get; set; }
        /// <summary>
        /// 任务编号
        /// </summary>
        int TaskId { get; set; }
        /// <summary>
        /// 是否创建详情
        /// </summary>
        bool DetailCreated { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        int Priority { get; set; }
        /// <summary>
        /// 可以使用的引擎
        /// </summary>
        GatherEngine EngineCanUse { get; set; }
        /// <summary>
        /// 判断是否已经执行
        /// </summary>
        bool InExc { get; set; }
        /// <summary>
        /// 停止
        /// </summary>
        void Stop();
        /// <summary>
        /// 初始执行完毕 
        /// </summary>
        event DownloadInitialFinishEventHandler DownloadInitialFinish;
    }
}
