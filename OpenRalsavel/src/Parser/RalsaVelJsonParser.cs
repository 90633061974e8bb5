/*
 * A JSON parser that satisfies IRalsaVelParser but parses nothing: every call to Parse throws
 * NotSupportedException, whatever the body holds.
 */
using System;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Parser
{
    /// <summary>
    /// 拍拍Json解析器
    /// </summary>
    public class RalsaVelJsonParser<T> : IRalsaVelParser<T> where T : RalsaVelResponse
    {
        #region IRalsaVelParser<T> 成员

        /// <summary>
        /// 解析
        /// </summary>
        public T Parse(string body)
        {
            throw new NotSupportedException("Json 解析暂不支持");
        }

        #endregion
    }
}
