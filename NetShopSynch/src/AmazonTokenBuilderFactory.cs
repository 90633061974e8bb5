/*
 * Builds an AmazonToken for a shop by decrypting its two stored secrets with a key and IV from the
 * LoginOnLine config section. The marketplace id also comes from that section, and the merchant id
 * comes from the shop's appkey field.
 */
using DataUtil;
using NetShop.Amazon;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Synch
{
    /// <summary>
    /// 亚马逊TOKEN工厂
    /// </summary>
    public static class AmazonTokenBuilderFactory
    {
        /// <summary>
        /// 亚马逊TOKEN工厂
        /// </summary>
        /// <param name="shopEntity"></param>
        /// <returns></returns>
        public static AmazonToken BuilderAmazonToken(Entity shopEntity)
        {
            AmazonToken amazonToken = new AmazonToken();
            // Key and IV are set on the static RijndaelCrypt before any DecryptTo call, because
            // decryption uses the values it holds at that moment.
            RijndaelCrypt.Key = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "Key");
            RijndaelCrypt.IV = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "IV");
            // An empty or missing secret leaves the matching token property unset.
            if (!string.IsNullOrEmpty(DataConvert.ToString(shopEntity["appSecret"])))
            {
                amazonToken.SecretAccessKey = RijndaelCrypt.DecryptTo(DataConvert.ToString(shopEntity["appSecret"]));
            }
            if (!string.IsNullOrEmpty(DataConvert.ToString(shopEntity["awsSecret"])))
            {
                amazonToken.AccessKeyId = RijndaelCrypt.DecryptTo(DataConvert.ToString(shopEntity["awsSecret"]));
            }      
            amazonToken.MarketplaceId = SysConfig.GetSysConfig("AppConfig", "LoginOnLine", "AmazonMarketplaceId");
            amazonToken.MerchantId = DataConvert.ToString(shopEntity["appkey"]);
            return amazonToken;
        }
    }
}
