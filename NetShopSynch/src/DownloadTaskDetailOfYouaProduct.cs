namespace NetShop.Synch
{
    /// <summary>
    /// 有啊商品详情的下载：与拍拍相同，按商品详情地址采集（采集类型 TaskTypeEnum.Concrete），
    /// 详情页面的流程由网店的采集类（有啊）提供
    /// </summary>
    public class DownloadTaskDetailOfYouaProduct : DownloadTaskDetailOfRalsavelProduct
    {
    }
}
