namespace NetShop.Synch
{
    /// <summary>
    /// Common entry point for all download and upload tasks.
    /// </summary>
    public interface ITask
    {
        /// <summary>
        /// 开始
        /// </summary>
        void Begin();
    }
}
