namespace NetShop.Synch
{
    /// <summary>
    /// 上传任务完成时触发的事件
    /// </summary>
    public delegate void UploadTaskFinishEventHandler(IUploadTask uploadTask, UploadTaskFinishEventArgs e);
}
