using System;
using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    /// <summary>
    /// 一项长时间的工作，由 WaitExcFinishForm 在后台线程中执行并显示其进度
    /// </summary>
    public interface IWaitExcFinish
    {
        /// <summary>
        /// 是否正在执行
        /// </summary>
        bool InExc { get; }

        /// <summary>
        /// 执行结果
        /// </summary>
        ExcResult ExcResult { get; }

        /// <summary>
        /// 当前进度
        /// </summary>
        int CurProgress { get; set; }

        /// <summary>
        /// 当前操作信息
        /// </summary>
        string CurOpereateInfo { get; set; }

        /// <summary>
        /// 最大进度值
        /// </summary>
        int MaxProgress { get; set; }

        /// <summary>
        /// 是否自动改变进度
        /// </summary>
        bool AutoChangeProgerss { get; set; }

        /// <summary>
        /// 每次自动改变的间隔（毫秒）
        /// </summary>
        int TimerInterval { get; set; }

        /// <summary>
        /// 执行代码，用于标识执行方式
        /// </summary>
        string ExcCode { get; set; }

        /// <summary>
        /// 长操作名称
        /// </summary>
        string ExcName { get; set; }

        /// <summary>
        /// 正在执行的操作名称
        /// </summary>
        string ExcText { get; set; }

        /// <summary>
        /// 完成操作
        /// </summary>
        void EndExc(bool excSuc, Exception ex, IList<object> resultList);

        /// <summary>
        /// 开始执行
        /// </summary>
        void BeginExc(object args);
    }
}
