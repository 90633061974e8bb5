namespace NetShopEngine
{
    /// <summary>
    /// 平台操作类的工厂：采集类的工厂与上传类的工厂由程序启动时交给引擎（BaseEngine.Initial）
    /// </summary>
    public abstract class BaseOperaterFactory
    {
        /// <summary>
        /// 采集类的工厂
        /// </summary>
        public static BaseOperaterFactory GatherFactory { get; internal set; }

        /// <summary>
        /// 上传类的工厂
        /// </summary>
        public static BaseOperaterFactory UploaderFactory { get; internal set; }

        /// <summary>
        /// 某平台的操作类，没有时为 null
        /// </summary>
        public abstract BaseOperater GetBaseOperater(SysInfoEnum sysInfo);
    }
}
