// Stand-in for the vendor's user-credit web service (the proxy NetShop.OperateUtil.UserCreditServices.
// UploadUserCreditServices of NetShopOperateUtil's web reference). The project only creates it and sets its
// address (WebServiceFactory.GetUserCreditServices); no call of it is made.
namespace NetShop.OperateUtil.UserCreditServices
{
    public class UploadUserCreditServices
    {
        public string Url { get; set; }
    }
}
