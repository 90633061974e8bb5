namespace NetShop.OperateUtil
{
    /// <summary>
    /// 在进度条窗体中执行的工作：参数为 Start 时给的参数，返回值为工作的结果
    /// </summary>
    public delegate object ExcuteDelegate(object[] parms);

    /// <summary>
    /// 进度变化的处理
    /// </summary>
    public delegate void ProgressChanedEventHandler(object sender, ProgressChanedEventArgs e);
}
