using DataUtil;
using NetShopEngine;

namespace NetShop.Synch.Amazon.Presenter.Upload
{
    /// <summary>
    /// 上传任务
    /// </summary>
    public class UploadTaskOfAmazon : IUploadTask
    {
        #region 属性
        /// <summary>
        /// 系统名称
        /// </summary>
        public string SysName { get; set; }
        /// <summary>
        /// 内容类型名称
        /// </summary>
        public string ContentTypeName { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName { get; set; }
        /// <summary>
        /// 数据名称
        /// </summary>
        public string DataName { get; set; }
        /// <summary>
        /// 控制器服务
        /// </summary>
        public DownloadAndUploadTaskControllerService ControllerService { get; set; }
        /// <summary>
        /// 上传任务实体
        /// </summary>
        public Entity UploadTaskEntity { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentTypeEnum ContentType { get; set; }
        /// <summary>
        /// 店铺实体
        /// </summary>
        public Entity Shop
        {
            get;
            set;
        }

        /// <summary>
        /// Returns 0 when no shop entity is set.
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
        /// <summary>
        /// 任务编号
        /// </summary>
        public int TaskId { get; set; }
        /// <summary>
        /// 详情的URL
        /// </summary>
        public string DetailUrl { get; set; }
        /// <summary>
        /// 数据操作编码
        /// </summary>
        public string DataOperateCode { get; set; }
        /// <summary>
        /// 上传实体编号
        /// </summary>
        public int UploadEntityId { get; set; }
        /// <summary>
        /// 操作编号
        /// </summary>
        public int OperateId { get; set; }
        /// <summary>
        /// 优先级
        /// </summary>
        public int Priority { get; set; }
        /// <summary>
        /// 可用的引擎
        /// </summary>
        public UploaderEngine EngineCanUse { get; set; }
        /// <summary>
        /// 判断是否执行Save
        /// </summary>
        public bool InExc { get; set; }
        /// <summary>
        /// 数据操作类型
        /// </summary>
        public DataOpeType DataOpeType { get; set; }
        #endregion

        #region 方法
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            EngineCanUse.Stop();
            // This assumes the upload engine is a BaseEngine. Otherwise the cast gives null and
            // Stop throws before InExc is cleared.
            InExc = false;
        }
        /// <summary>
        /// 上传任务完成时触发的事件
        /// </summary>
        public event UploadTaskFinishEventHandler UploadTaskFinish;

        /// <summary>
        /// Begin does nothing, so UploadTaskFinish is never raised and InExc is never set by this
        /// class.
        /// </summary>
        public void Begin()
		{
        }
        #endregion
    }
}
