namespace NetShop.Synch
{
    /// <summary>
    /// 拍拍后台-投诉 下载任务：与淘宝的投诉下载相同，按投诉来源采集投诉列表，
    /// 列表页面的流程由网店的采集类（拍拍）提供
    /// </summary>
    public class DownloadTaskOfRalsavelComplain : DownloadTaskOfTaobaoComplain
    {
    }
}
