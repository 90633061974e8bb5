using Open.Ralsavel.Response;

namespace Open.Ralsavel.Parser
{
    /// <summary>
    /// 拍拍响应解析器
    /// </summary>
    /// <typeparam name="T">响应的类型</typeparam>
    public interface IRalsaVelParser<T> where T : RalsaVelResponse
    {
        /// <summary>
        /// 把响应内容解析为响应对象
        /// </summary>
        T Parse(string body);
    }
}
