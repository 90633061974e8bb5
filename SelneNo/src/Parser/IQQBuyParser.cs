namespace SelneNo.Parser
{
    /// <summary>
    /// 响应解析器：把响应报文解析为响应对象
    /// </summary>
    /// <typeparam name="T">响应类型</typeparam>
    public interface IQQBuyParser<T> where T : ObdeVioResponse
    {
        T Parse(string body);
    }
}
