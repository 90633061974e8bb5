namespace NetShopEngine
{
    /// <summary>
    /// 进程间命令（表 sys_cmd 的 commandText 以其名称开头）
    /// </summary>
    public enum ProcessSycnCmdEnum
    {
        /// <summary>
        /// 带参数的一般命令（申请、允许、结束执行任务，显示任务信息，打开网页等，由参数区分）
        /// </summary>
        SimpleCmd = 1,
        SysCmd2String = 1,
        SHOW_FORM_MONITOR = 1,
        SZGBROWER_CMD = 1,
        WorkCommand = 1,
        ExecOp = 1,
        /// <summary>
        /// 同步进程的存活回执（心跳）
        /// </summary>
        FeedbackLifeVlaue = 2,
        CMD_TERMINAL_FEEDBACK = 2,
        FeedbackCmd = 2,
        /// <summary>
        /// 分配网店给同步进程（参数 SHOPID）
        /// </summary>
        DistributeShopCmd = 3,
        DistributeShop = 3,
        /// <summary>
        /// 查看网店登录过程
        /// </summary>
        ViewLoginFlow = 4,
        /// <summary>
        /// 查看上传下载过程
        /// </summary>
        ViewTradeFlow = 5,
        /// <summary>
        /// 停止
        /// </summary>
        Stop = 6,
        /// <summary>
        /// 窗体置顶
        /// </summary>
        ShowTopmost = 7,
    }

    /// <summary>
    /// 命令的执行状态（sys_cmd.excState）
    /// </summary>
    public enum ProcessSycnCmdExcuteState
    {
        /// <summary>
        /// 新建，等待接收进程执行
        /// </summary>
        新建 = 0,
        /// <summary>
        /// 已由接收进程执行，行留作记录
        /// </summary>
        已执行 = 1,
    }
}
