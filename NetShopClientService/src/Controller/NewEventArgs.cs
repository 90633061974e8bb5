using System;
using System.Collections.Generic;

using NetShop.Client.DTO;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 检测（商品检测、电脑性能检测）过程中发出的消息参数
    /// </summary>
    public class NewEventArgs : EventArgs
    {
        public NewEventArgs()
        {
        }

        /// <summary>
        /// 运行状态消息：runState 1 开始、2 结束；runType 检测类型
        /// </summary>
        public NewEventArgs(int runState, int runType)
        {
            this.RunState = runState;
            this.RunType = runType;
        }

        public NewEventArgs(int runState, int runType, int checkType)
            : this(runState, runType)
        {
            this.CheckType = checkType;
        }

        public NewEventArgs(ProductCheckDTO productCheckDTO)
        {
            this.productCheckDTO = productCheckDTO;
        }

        /// <summary>
        /// 运行状态：1 开始，2 结束
        /// </summary>
        public int RunState { get; set; }
        /// <summary>
        /// 检测类型
        /// </summary>
        public int RunType { get; set; }
        /// <summary>
        /// 0 立即检测，其它为保存的检测
        /// </summary>
        public int CheckType { get; set; }

        /// <summary>
        /// 商品检测进度
        /// </summary>
        public ProductCheckDTO productCheckDTO { get; set; }

        #region 电脑性能检测
        /// <summary>
        /// 当前检测项序号
        /// </summary>
        public int ComputerCheckIndex { get; set; }
        /// <summary>
        /// 需要优化的项数
        /// </summary>
        public int ComputerCheckError { get; set; }
        /// <summary>
        /// 当前检测项名称
        /// </summary>
        public string ComputerCheckName { get; set; }
        /// <summary>
        /// 进度（0～1）
        /// </summary>
        public double ComputerCheckProgressNum { get; set; }
        /// <summary>
        /// 是否检测结束
        /// </summary>
        public bool ComputerCheckOver { get; set; }
        /// <summary>
        /// 已检测项的序号
        /// </summary>
        public IList<int> ComputerCheckIndexs { get; set; }
        /// <summary>
        /// 已检测项的结果说明
        /// </summary>
        public IList<string> ComputerCheckStr { get; set; }
        /// <summary>
        /// 已检测项是否正常
        /// </summary>
        public IList<bool> ComputerCheckOk { get; set; }
        #endregion
    }
}
