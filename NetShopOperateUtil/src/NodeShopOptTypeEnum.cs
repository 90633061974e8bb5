namespace NetShop.OperateUtil
{
    /// <summary>
    /// 网店节点下的操作类型
    /// </summary>
    public enum NodeShopOptTypeEnum
    {
        /// <summary>
        /// 店铺（网店首页，getter 名为 查看店铺）
        /// </summary>
        店铺 = 0,
        ViewShop = 0,
        /// <summary>
        /// 商品模板
        /// </summary>
        ProductTemplet = 1,
        宝贝模版 = 1,
        PrdTmpSet = 1,
        ProductTpl = 1,
        TEMPLATE_MANAGER = 1,
        /// <summary>
        /// 商品
        /// </summary>
        Product = 2,
        宝贝 = 2,
        ProductAdd = 2,
        ProductList = 2,
        ProductStandState = 2,
        /// <summary>
        /// 交易
        /// </summary>
        Order = 3,
        订单 = 3,
        /// <summary>
        /// 下载
        /// </summary>
        Download = 4,
        下载 = 4,
        DOWNLOAD = 4,
        Down = 4,
        下载任务 = 4,
        ShowDownloadTaskMgr = 4,
        WaitDowndStatus = 4,
        Receive = 4,
        DownloadOfOriginalProduct = 4,
        /// <summary>
        /// 上传
        /// </summary>
        Upload = 5,
        上传 = 5,
        UploadTask = 5,
        TBOnLine = 5,
        /// <summary>
        /// 同步
        /// </summary>
        Synch = 6,
        数据同步 = 6,
        /// <summary>
        /// 我的平台（平台官网的管理后台；getter 名为 我的+平台名，MainUCL 以它作 平台官网 的标题）
        /// </summary>
        OnLineManage = 7,
        平台官网 = 7,
    }
}
