namespace NetShop.Amazon
{
    /// <summary>
    /// Credentials and marketplace identity for one seller account. The clients build their service
    /// object from a token's keys and build it again when a token with other keys is given.
    /// </summary>
    public class AmazonToken
    {
        /// <summary>
        /// amazon卖家平台的ID
        /// </summary>
        public string MerchantId
        {
            get;set;
        }
        /// <summary>
        /// Amazon卖家所属国家的Marketplace ID
        /// </summary>
        public string MarketplaceId
        {
            get;set;
        }
        /// <summary>
        /// Amazon开发者账户的Access Key ID
        /// </summary>
        public string AccessKeyId
        {
            get;set;
        }
        /// <summary>
        /// Amazon开发者账户的Secret Access Key
        /// </summary>
        public string SecretAccessKey
        {
            get;set;
        }
        /// <summary>
        /// 应用名称
        /// </summary>
        public string ApplicationName
        {
            get;set;
        }
    }
}
