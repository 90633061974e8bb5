// Stand-in for the vendor's client library Renrafen.ApiClient: Service.UserService, the vendor's user
// service (sign-in, the user's shop list, shop credit, operation records, service and pay checks).
// It answers on this machine: accounts come from the shipped VendorStandIn\accounts.xml, sign-ins
// and shops are kept in state files (see StandInStore). Billing answers unpaid: GetPayInfo says
// NeedPay "true" and GetUserService says the service is not ordered; only a test's own call
// (SetPaidForTest) may change the GetPayInfo answer, and only in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renrafen.ApiClient.Service
{
    public static class UserService
    {
        private static readonly Dictionary<string, string> paidForTest = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static string Domain { get; set; }

        /// <summary>
        /// Sign-in: checks the account against accounts.xml. On success the answer carries the
        /// account's user name and a new login sequence, which the other calls take; a wrong
        /// password or an unknown user gets IsError with the message the login dialog shows.
        /// </summary>
        public static UserLoginResponse UserLogin(string userName, string password)
        {
            UserLoginResponse response = new UserLoginResponse();
            XElement account = FindAccount(userName);
            if (account == null || (string)account.Attribute("password") != password)
            {
                return response.Fail<UserLoginResponse>("1002", "用户名或密码错误");
            }
            response.UserName = (string)account.Attribute("userName");
            response.Sequence = Guid.NewGuid().ToString("N");
            StandInStore.Update("sessions", root => root.Add(new XElement("session",
                new XAttribute("sequence", response.Sequence),
                new XAttribute("userName", response.UserName),
                new XAttribute("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))));
            return response;
        }

        public static GetUserShopListResponse GetUserShopList(string sequence)
        {
            GetUserShopListResponse response = new GetUserShopListResponse();
            string user = GetUser(sequence);
            if (user == null)
            {
                return response.Fail<GetUserShopListResponse>("1001", "登录已失效，请重新登录");
            }
            XElement account = FindAccount(user);
            response.AllowTaobao = account == null ? "false" : ((string)account.Attribute("allowTaobao") ?? "false");
            response.UserShopList = UserShops(StandInStore.Load("shops"), user).Select(s => new UserShop
            {
                SysId = (int)s.Attribute("sysId"),
                ShopCode = (string)s.Attribute("shopCode"),
                ShopName = (string)s.Attribute("shopName"),
                AppKey = (string)s.Attribute("appKey"),
                AppSecret = (string)s.Attribute("appSecret"),
                AwsSecret = (string)s.Attribute("awsSecret"),
                AuthCode = (string)s.Attribute("authCode")
            }).ToArray();
            return response;
        }

        public static InsertOrUpdateUserShopResponse AddOrUpdateUserShop(string sequence, int sysId, string shopCode, string shopName, string appKey, string appSecret, string awsSecret, string authCode, int state, string remark)
        {
            InsertOrUpdateUserShopResponse response = new InsertOrUpdateUserShopResponse();
            string user = GetUser(sequence);
            if (user == null)
            {
                return response.Fail<InsertOrUpdateUserShopResponse>("1001", "登录已失效，请重新登录");
            }
            StandInStore.Update("shops", root =>
            {
                XElement shop = FindShop(root, user, sysId, shopCode);
                if (shop == null)
                {
                    shop = new XElement("shop", new XAttribute("user", user), new XAttribute("sysId", sysId), new XAttribute("shopCode", shopCode ?? ""));
                    root.Add(shop);
                }
                shop.SetAttributeValue("shopName", shopName ?? "");
                shop.SetAttributeValue("appKey", appKey ?? "");
                shop.SetAttributeValue("appSecret", appSecret ?? "");
                shop.SetAttributeValue("awsSecret", awsSecret ?? "");
                shop.SetAttributeValue("authCode", authCode ?? "");
                shop.SetAttributeValue("state", state);
                shop.SetAttributeValue("remark", remark ?? "");
            });
            return response;
        }

        public static DeleteUserShopResponse DeleteUserShop(string sequence, int sysId, string shopCode)
        {
            DeleteUserShopResponse response = new DeleteUserShopResponse();
            string user = GetUser(sequence);
            if (user == null)
            {
                return response.Fail<DeleteUserShopResponse>("1001", "登录已失效，请重新登录");
            }
            bool found = false;
            StandInStore.Update("shops", root =>
            {
                XElement shop = FindShop(root, user, sysId, shopCode);
                if (shop != null)
                {
                    shop.Remove();
                    found = true;
                }
            });
            return found ? response : response.Fail<DeleteUserShopResponse>("1003", "店铺不存在");
        }

        /// <summary>
        /// Stores the shop's credit figures; the shop is found by platform and by its name or
        /// account, as the client sends either.
        /// </summary>
        public static UpdateShopCreditInfoResponse UpdateShopCreditInfo(string sequence, string shopName, int sysId, int score, int goodNum, int totalNum, int spItemCount)
        {
            UpdateShopCreditInfoResponse response = new UpdateShopCreditInfoResponse();
            string user = GetUser(sequence);
            if (user == null)
            {
                return response.Fail<UpdateShopCreditInfoResponse>("1001", "登录已失效，请重新登录");
            }
            bool found = false;
            StandInStore.Update("shops", root =>
            {
                XElement shop = UserShops(root, user).FirstOrDefault(s => (int)s.Attribute("sysId") == sysId
                    && ((string)s.Attribute("shopName") == shopName || (string)s.Attribute("shopCode") == shopName));
                if (shop != null)
                {
                    shop.SetAttributeValue("score", score);
                    shop.SetAttributeValue("goodNum", goodNum);
                    shop.SetAttributeValue("totalNum", totalNum);
                    shop.SetAttributeValue("spItemCount", spItemCount);
                    found = true;
                }
            });
            return found ? response : response.Fail<UpdateShopCreditInfoResponse>("1003", "店铺不存在");
        }

        public static UploadOperateRecordResponse UploadOperateRecord(string sequence, int softType, int shopType, string account, string shopName, string apiName, string operateName, int operateNums)
        {
            UploadOperateRecordResponse response = new UploadOperateRecordResponse();
            string user = GetUser(sequence);
            if (user == null)
            {
                return response.Fail<UploadOperateRecordResponse>("1001", "登录已失效，请重新登录");
            }
            StandInStore.Update("operateRecords", root => root.Add(new XElement("record",
                new XAttribute("user", user), new XAttribute("softType", softType), new XAttribute("shopType", shopType),
                new XAttribute("account", account ?? ""), new XAttribute("shopName", shopName ?? ""),
                new XAttribute("apiName", apiName ?? ""), new XAttribute("operateName", operateName ?? ""),
                new XAttribute("operateNums", operateNums), new XAttribute("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")))));
            return response;
        }

        /// <summary>
        /// A paid service's state: the stand-in answers that the service is not ordered (code 1006).
        /// </summary>
        public static GetUserServiceResponse GetUserService(string sequence, string serviceCode, string orderCode, bool noCheckTime)
        {
            GetUserServiceResponse response = new GetUserServiceResponse();
            response.ServiceCode = serviceCode;
            if (GetUser(sequence) == null)
            {
                return response.Fail<GetUserServiceResponse>("1001", "登录已失效，请重新登录");
            }
            return response.Fail<GetUserServiceResponse>("1006", "未订购服务[" + serviceCode + "]");
        }

        /// <summary>
        /// Billing check: answers NeedPay "true" (unpaid) for every account, unless a test has
        /// called SetPaidForTest for this user and service.
        /// </summary>
        public static GetPayInfoResponse GetPayInfo(string userName, string serviceCode, string orderCode)
        {
            GetPayInfoResponse response = new GetPayInfoResponse();
            if (FindAccount(userName) == null)
            {
                return response.Fail<GetPayInfoResponse>("1002", "用户不存在");
            }
            string versionNum;
            lock (paidForTest)
            {
                response.NeedPay = paidForTest.TryGetValue(userName + "|" + serviceCode, out versionNum) ? "false" : "true";
            }
            response.VersionNum = versionNum ?? string.Empty;
            response.ChargeInfo = string.Empty;
            // The answer is made here, not carried over a network, so it is trusted as is.
            response.VerifyCodeIsRight = true;
            return response;
        }

        /// <summary>For tests only: the given user has paid for the service, in this process.</summary>
        internal static void SetPaidForTest(string userName, string serviceCode, string versionNum)
        {
            lock (paidForTest)
            {
                if (versionNum == null)
                {
                    paidForTest.Remove(userName + "|" + serviceCode);
                }
                else
                {
                    paidForTest[userName + "|" + serviceCode] = versionNum;
                }
            }
        }

        private static XElement FindAccount(string userName)
        {
            if (string.IsNullOrEmpty(userName))
            {
                return null;
            }
            return StandInStore.LoadShipped("accounts.xml").Elements("account")
                .FirstOrDefault(a => string.Equals((string)a.Attribute("userName"), userName, StringComparison.OrdinalIgnoreCase));
        }

        private static string GetUser(string sequence)
        {
            if (string.IsNullOrEmpty(sequence))
            {
                return null;
            }
            XElement session = StandInStore.Load("sessions").Elements("session")
                .FirstOrDefault(s => (string)s.Attribute("sequence") == sequence);
            return session == null ? null : (string)session.Attribute("userName");
        }

        private static IEnumerable<XElement> UserShops(XElement root, string user)
        {
            return root.Elements("shop").Where(s => string.Equals((string)s.Attribute("user"), user, StringComparison.OrdinalIgnoreCase));
        }

        private static XElement FindShop(XElement root, string user, int sysId, string shopCode)
        {
            return UserShops(root, user).FirstOrDefault(s => (int)s.Attribute("sysId") == sysId && (string)s.Attribute("shopCode") == (shopCode ?? ""));
        }
    }
}
