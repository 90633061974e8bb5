// Stand-in for the vendor's client library Renrafen.ApiClient: the answers of Service.UserService,
// with the members the client reads.
namespace Renrafen.ApiClient.Service
{
    public class UserLoginResponse : BaseResponse
    {
        public string UserName { get; set; }

        public string Sequence { get; set; }
    }

    public class GetUserShopListResponse : BaseResponse
    {
        public UserShop[] UserShopList { get; set; }

        public string AllowTaobao { get; set; }
    }

    public class UserShop
    {
        public int SysId { get; set; }

        public string ShopCode { get; set; }

        public string ShopName { get; set; }

        public string AppKey { get; set; }

        public string AppSecret { get; set; }

        public string AwsSecret { get; set; }

        public string AuthCode { get; set; }
    }

    public class InsertOrUpdateUserShopResponse : BaseResponse
    {
    }

    public class DeleteUserShopResponse : BaseResponse
    {
    }

    public class UpdateShopCreditInfoResponse : BaseResponse
    {
    }

    public class UploadOperateRecordResponse : BaseResponse
    {
    }

    public class GetUserServiceResponse : BaseResponse
    {
        public int TodayUseCount { get; set; }

        public string ServiceCode { get; set; }

        public string ServiceName { get; set; }

        public string ExpiryDate { get; set; }

        public int ExpiryDay { get; set; }
    }

    public class GetPayInfoResponse : BaseResponse
    {
        public string NeedPay { get; set; }

        public string ChargeInfo { get; set; }

        public string VersionNum { get; set; }

        public string VerifyCode { get; set; }

        public bool VerifyCodeIsRight { get; set; }
    }
}
