namespace Open.Ralsavel.Business
{
    /// <summary>
    /// 业务地址：由 "业务名.操作名" 得到接口路径，如 "deal.sellerSearchDealList" 得 "/deal/sellerSearchDealList.xhtml"；
    /// 主机由客户端决定
    /// </summary>
    public class BusinessAddressFactory
    {
        public string GetBusinessAddress(string businessKey)
        {
            string[] parts = businessKey.Split('.');
            return "/" + parts[0] + "/" + parts[parts.Length - 1] + ".xhtml";
        }
    }
}
