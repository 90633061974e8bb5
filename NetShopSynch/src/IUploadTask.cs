using DataUtil;
using NetShopEngine;

namespace NetShop.Synch
{
    /// <summary>
    /// 上传任务
    /// </summary>
    public interface IUploadTask : ITask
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
        /// 上传任务实体
        /// </summary>
        Entity UploadTaskEntity { get; set; }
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
        /// 任务编号
        /// </summary>
        int TaskId { get; set; }
        /// <summary>
        /// 详情的URL
        /// </summary>
        string DetailUrl { get; set; }
        /// <summary>
        /// 数据操作编码
        /// </summary>
        string DataOperateCode { get; set; }
        /// <summary>
        /// 上传实体编号
        /// </summary>
        int UploadEntityId { get; set; }
        /// <summary>
        /// 操作编号
        /// </summary>
        int OperateId { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        int Priority { get; set; }
        /// <summary>
        /// 可用的引擎
        /// </summary>
        UploaderEngine EngineCanUse { get; set; }
        /// <summary>
        /// 判断是否执行Save
        /// </summary>
        bool InExc { get; set; }
        /// <summary>
        /// 数据操作类型
        /// </summary>
        DataOpeType DataOpeType { get; set; }
        /// <summary>
        /// 停止
        /// </summary>
        void Stop();
        /// <summary>
        /// 上传任务完成时触发的事件
        /// </summary>
        event UploadTaskFinishEventHandler UploadTaskFinish;
    }
}
