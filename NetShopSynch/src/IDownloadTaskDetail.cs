using DataUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 下载任务详情
    /// </summary>
    public interface IDownloadTaskDetail : ITask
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
        /// 下载任务详情实体
        /// </summary>
        Entity DownloadTaskDetailEntity { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        string Remark { get; set; }
        /// <summary>
        /// 店铺实体
        /// </summary>
        Entity Shop { get; set; }
        /// <summary>
        /// 店铺编号
        /// </summary>
        int ShopId { get; }
        /// <summary>
        /// 系统信息
        /// </summary>
        SysInfoEnum SysInfo { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        ContentTypeEnum ContentType { get; set; }
        /// <summary>
        /// 任务编号
        /// </summary>
        int TaskId { get; set; }
        /// <summary>
        /// 任务明细编号
        /// </summary>
        int TaskDetailId { get; set; }
        /// <summary>
        /// 详情的URL
        /// </summary>
        string DetailUrl { get; set; }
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
        /// 下载数据完成
        /// </summary>
        event DownloadDataFinishEventHandler DownloadDataFinish;
    }
}
