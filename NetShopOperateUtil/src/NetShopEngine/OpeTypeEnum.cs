namespace NetShopEngine
{
    /// <summary>
    /// 数据操作方向（采集、上传），亦用作 SysException 的操作类别
    /// </summary>
    public enum OpeTypeEnum
    {
        /// <summary>
        /// 未定义
        /// </summary>
        Undefined = 0,
        Error = 0,
        BaseOperate = 0,
        Normal = 0,
        /// <summary>
        /// 采集（下载）
        /// </summary>
        采集 = 1,
        Gather = 1,
        GATHER = 1,
        Download = 1,
        下载 = 1,
        Get = 1,
        GET = 1,
        GatherData = 1,
        GatherOpe = 1,
        download_01_Begin = 1,
        Catalog = 1,
        Dictionary = 1,
        SELECT = 1,
        Insert = 1,
        UpdateTaskDetail = 1,
        商品生命周期 = 1,
        /// <summary>
        /// 上传（前台操作）
        /// </summary>
        上传 = 2,
        Upload = 2,
        UPLOAD = 2,
        Update = 2,
        Add = 2,
        OPE = 2,
        前台操作 = 2,
        Product = 2,
        /// <summary>
        /// 下载列表采集（sp_listOperation 的 operationType，与上架、下架等 1-5 分开）
        /// </summary>
        DownloadListGathering = 6,
    }
}
