/*
 * Immutable result of an operation: a success flag, the exception on failure and the result list
 * on success. The constructor sets all three once, because the setters are private.
 */
using System;
using System.Collections.Generic;

namespace NetShop.OperateUtil
{
    public class ExcResult
    {
        public ExcResult(bool excSuc, Exception ex, IList<object> resultList)
        {
            ExcSuc = excSuc;
            Ex = ex;
            ResultList = resultList;
        }
        /// <summary>
        /// 是否执行成功
        /// </summary>
        public bool ExcSuc { get; private set; }
        /// <summary>
        /// 如果失败，异常
        /// </summary>
        public Exception Ex { get; private set; }
        /// <summary>
        /// 如果成功，返回的结果
        /// </summary>
        public IList<object> ResultList { get; private set; }
    }
}
