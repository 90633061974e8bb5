/*
 * Decides whether a paid-tier feature may run: it returns true when the user must pay, and in that
 * case it shows a ChargeForm dialog. For free-tier Taobao shops it asks the TOP client for each
 * shop's service subscriptions and stores the best active version on the sys_shop row. A positive
 * result is cached in the static IsUseredNeedPay, so later calls read the stored VersionNo and
 * order dates instead of calling the API. When no subscription qualifies, a remote pay-info check
 * decides; the intermediate tier also consults a downloaded whitelist. Both entry points share the
 * static flags for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using DataUtil;
using NetShopEngine;
using Renrafen.CommonUtil;
using System.Web.Services.Protocols;
using Top.Api.Request;
using Top.Api.Response;
using Top.Api.Domain;
using NetShop.OperateUtil.Top;

namespace NetShop.OperateUtil
{
    public static class ChargeController
    {

        /// <summary>
        /// Set once a subscription check accepts a shop (a v2 record in either method). While true,
        /// both methods skip the API query and trust the stored VersionNo and order dates. It is
        /// reset to false when that cached check fails.
        /// </summary>
        public static bool IsUseredNeedPay = false;
        /// <summary>
        /// Set when a shop username is found in the downloaded whitelist. After that,
        /// NeedPayIntermediate skips the whitelist download and keeps whatever bNeedPay the earlier
        /// steps produced.
        /// </summary>
        public static bool IsWhiteListUser = false;
        /// <summary>
        /// 中级代码收费控制
        /// </summary>
        public static bool NeedPayIntermediate()
        {
            // Starts as 'must pay'. The subscription and whitelist steps can only clear it, while
            // CheckShuishouNeedPay replaces it with its own answer.
            bool bNeedPay = true;
            string sErrMsg = string.Empty;
            // msg and sTitle are filled by CheckShuishouNeedPay and feed the second dialog
            // variant; sErrMsg feeds the first.
            string msg = string.Empty;
            string sTitle = string.Empty;

            string sService_code = string.Empty;
            string sService_name = string.Empty;

            //订购文章编号
            string articleCode = "FW_GOODS-1842408";
            // ItemCode values each subscription record is compared against: the v2 code is the
            // only tier accepted here, and the -1 code is rejected with a message.
            string articleCodeV2 = "FW_GOODS-1842408-v2";
            string articleCodeV1 = "FW_GOODS-1842408-1";


            IList<Entity> listShop = GetListEntShop(1);
            // With no free-tier Taobao shop and no sys_user row there is nothing to check, so the
            // feature is allowed.
            if (listShop.Count == 0 && !isHasUser())
            {
                return false;
            }


            // First pass, or after a cached check failed: ask the API about each shop until one
            // has an active v2 subscription.
            if (!IsUseredNeedPay)
            {
                if (listShop != null && listShop.Count > 0)
                {
                    Entity entity;
                    string sUserName;
                    DefaultTopClientExtend topClient;
                    VasSubscribeGetRequest request;
                    VasSubscribeGetResponse result;
                    string versionNo;
                    bool flag;
                    DateTime timeE;
                    DateTime end;
                    int i;
                    for (int j = 0; j < listShop.Count; j++)
                    {
                        entity = listShop[j];
                        sUserName = entity.GetString("username");
                        // The client is looked up by the shop's id column. A shop without a client
                        // is skipped with an error recorded; if every shop is skipped, the flow
                        // falls through to the remote pay check.
                        topClient = DefaultTopClientExtendFactory.GetTopClient(entity.GetInt("id"));

                        if (topClient == null)
                        {
                            ExceptionLog.WriteLog("无法获取API信息");
                            sErrMsg = "无法获取API信息";
                            continue;
                        }

                        #region 查询用户订购服务情况
                        request = new VasSubscribeGetRequest();
                        request.ArticleCode = articleCode;
                        request.Nick = sUserName;

                        result = topClient.ExecuteWithRetry<VasSubscribeGetResponse>(request);
                        #endregion


                        // An error or an empty subscription list only records sErrMsg, and the
                        // loop moves on to the next shop.
                        if (result.IsError)
                        {
                            Log.WriteLog("用户" + sUserName + "订购免费版本的错误信息：" + result.Body);
                            sErrMsg = "用户" + sUserName + "订购免费版本的错误";
                        }
                        else if (result.ArticleUserSubscribes == null || result.ArticleUserSubscribes.Count <= 0)
                        {
                            Log.WriteLog("用户" + sUserName + "未订购服务：" + result.Body);
                            sErrMsg = "用户" + sUserName + "未订购服务";
                        }
                        else
                        {
                            versionNo = "00";
                            flag = false;
                            // timeE starts at the local current time, so only deadlines later than
                            // now count. It then holds the latest deadline seen so far.
                            timeE = DateTime.Now;
                            end = GetTaobaoTimeTs(topClient);// 以淘宝服务器时间为准
                            // Records are compared in order, and each must beat the latest
                            // deadline so far. Example: [v1 due in 30 days, v2 due in 10 days]
                            // makes v1 the best at i=0; v2 then fails end > timeE, so versionNo
                            // ends as 01 and payment stays required. A v2 record that is the
                            // latest so far breaks out at once.
                            for (i = 0; i < result.ArticleUserSubscribes.Count; i++)
                            {
                                end = DataConvert.ToDateTime(result.ArticleUserSubscribes[i].Deadline);
                                //选出排除订购记录中选出时间最长的一个订购记录
                                if (end > timeE)
                                {
                                    flag = true;
                                    timeE = end;

                                    if (result.ArticleUserSubscribes[i].ItemCode == articleCodeV2)
                                    {
                                        versionNo = "02";
                                        timeE = end;
                                        bNeedPay = false;
                                        // Caching the success lets later calls use the stored row
                                        // instead of the API.
                                        IsUseredNeedPay = true;
                                        break;
                                    }

                                    if (result.ArticleUserSubscribes[i].ItemCode == articleCodeV1)
                                    {
                                        versionNo = "01";
                                        sErrMsg = "用户当前使用基础版，需要订购标准版才可以使用，";
                                    }
                                    else
                                    {
                                        versionNo = "00";
                                        sErrMsg = "用户需要订购标准版才可以使用，";
                                    }
                                }
                            }

                            //更新版本信息   
                            if (flag)
                            {
                                entity["VersionNo"] = versionNo;
                                entity["OrderStartDate"] = GetTaobaoTimeTs(topClient);
                                entity["OrderEndDate"] = timeE;
                                entity.UpdateByKey();
                            }
                            else
                            {
                                Log.WriteLog("用户" + sUserName + "订购的服务已过期，需重新订购：" + result.Body);
                                sErrMsg = "用户" + sUserName + "订购的服务已过期，需重新订购";
                            }
                        }

                        // Stops at the first shop with v2; the remaining shops are neither queried
                        // nor updated.
                        if (!bNeedPay)
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                // Cached path: any free-tier shop stored as 02 with OrderEndDate after
                // OrderStartDate passes. Both dates come from the last API check, not from today's
                // date.
                if (listShop != null && listShop.Count > 0)
                {
                    foreach (Entity item in listShop)
                    {
                        if (item.GetString("VersionNo") == "02" && item.GetDate("OrderEndDate") > item.GetDate("OrderStartDate"))
                        {
                            bNeedPay = false;
                            break;
                        }
                    }
                }

                if (bNeedPay)
                {
                    // Clearing the cache forces the API query on the next call.
                    IsUseredNeedPay = false;
                    sErrMsg = "用户需要订购标准版";
                }
            }

            // Fallback when no shop qualified, or when there are no free-tier shops: the remote
            // pay-info service decides at intermediate level and fills msg and sTitle.
            if (bNeedPay)
            {
                sService_code = "RENRAFEN_RALSAVEL";
                sService_name = "甩手掌柜标准版服务";
                bNeedPay = CheckShuishouNeedPay(sService_code, sService_name, ref msg, ref sTitle, RevisionLevelEnum.Intermediate);
            }

            //检测白名单
            if (bNeedPay && !IsWhiteListUser)
            {
                // The whitelist is matched against all non-deleted shops of every platform, not
                // only the free-tier ones. With no shops at all the feature is allowed.
                IList<Entity> listAllShop = GetListEntShop();
                if (listAllShop == null || listAllShop.Count == 0)
                {
                    return false;
                }

                WebClient WC = new WebClient();
                string renrafenPassword = "YOUR_WHITELIST_PASSWORD";
                string url = AppConfig.GetConfig("AppConfig", "SvrUrl", "WhiteList");
                // The response is read as UTF-8 comma-separated entries. A failed download throws
                // a WebException out of this method.
                byte[] resultbt = WC.DownloadData(url + "/User/Hanlder/UpgradeUserList.ashx?renrafenPassword=" + renrafenPassword);
                string whiteList = Encoding.UTF8.GetString(resultbt);

                if (!string.IsNullOrEmpty(whiteList))
                {
                    string[] resultArr = whiteList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in resultArr)
                    {
                        foreach (Entity shop in listAllShop)
                        {
                            // Substring match: a shop passes if its username occurs anywhere
                            // inside an entry. The break leaves only the inner loop; the outer
                            // loop keeps scanning, but bNeedPay stays false.
                            if (item.Contains(shop.GetString("username")))
                            {
                                bNeedPay = false;
                                IsWhiteListUser = true;
                                break;
                            }
                        }
                    }
                }
            }

            if (bNeedPay)
            {
                // Which dialog appears depends on whether free-tier shops exist: the
                // subscription-message path if they do, otherwise the pay-info path. Neither
                // dialog is shown when its message is empty.
                if (listShop != null && listShop.Count > 0)
                {
                    if (!string.IsNullOrEmpty(sErrMsg))
                    {
                        ChargeForm form = new ChargeForm("服务提示：", "当前功能为标准版功能，需订购标准版后才能使用。", string.Empty, true);
                        form.ShowDialog();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        ChargeForm form = new ChargeForm(sTitle, "当前功能为标准版功能，需订购标准版后才能使用。", sService_code, false);
                        form.ShowDialog();
                    }
                }
            }

            return bNeedPay;
        }

        /// <summary>
        /// 初级代码收费控制,传入参数 sysId 1为淘宝，2为拍拍，5为亚马逊微商城
        /// </summary>
        public static bool NeedPayPrimary(int sysId)
        {
            bool needPay = true;
            string sErrMsg = string.Empty;
            string msg = string.Empty;
            string sTitle = string.Empty; ;
            string sService_code = string.Empty;
            string sService_name;
            // sysId 0 is allowed outright. Any id other than 0, 1, 2 or 5 keeps needPay true with
            // no message, so no dialog is shown and true is returned.
            if (sysId == 0)
                return false;
            if (sysId == 1)//标准版免费用户为 renrafenUserName=''
            {
                IList<Entity> listEnt = GetListEntShop(1);

                // Same subscription scan as NeedPayIntermediate, except that a -1 (basic) record
                // also passes.
                if (!IsUseredNeedPay)
                {
                    if (listEnt != null && listEnt.Count > 0)
                    {
                        //订购的文章编号
                        string articleCode = "FW_GOODS-1842408";
                        string articleCodeV2 = "FW_GOODS-1842408-v2";
                        string articleCodeV1 = "FW_GOODS-1842408-1";

                        foreach (Entity item in listEnt)
                        {
                            string sUserName = item.GetString("username");
                            DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(item.GetInt("id"));

                            if (topClient == null)
                            {
                                ExceptionLog.WriteLog("无法获取API信息");
                                sErrMsg = "无法获取API信息";
                                continue;
                            }

                            #region 查询用户订购服务情况
                            VasSubscribeGetRequest request = new VasSubscribeGetRequest();
                            request.ArticleCode = articleCode;
                            request.Nick = sUserName;

                            VasSubscribeGetResponse result = topClient.ExecuteWithRetry<VasSubscribeGetResponse>(request);
                            #endregion


                            if (result.IsError)
                            {
                                Log.WriteLog("用户" + sUserName + "订购免费版本的错误信息：" + result.Body);
                                sErrMsg = "用户" + sUserName + "订购免费版本的错误";
                            }
                            else if (result.ArticleUserSubscribes == null || result.ArticleUserSubscribes.Count <= 0)
                            {
                                Log.WriteLog("用户" + sUserName + "未订购服务：" + result.Body);
                                sErrMsg = "用户" + sUserName + "未订购服务";
                            }
                            else
                            {
                                string versionNo = "00";
                                bool flag = false;
                                // Only deadlines after the local current time count, and timeE
                                // tracks the latest one. Example: a basic record due in 5 days,
                                // followed by a v2 record already expired, ends the loop at i=0
                                // with versionNo 01.
                                DateTime timeE = DateTime.Now;
                                DateTime end = GetTaobaoTimeTs(topClient);
                                for (int i = 0; i < result.ArticleUserSubscribes.Count; i++)
                                {
                                    end = DataConvert.ToDateTime(result.ArticleUserSubscribes[i].Deadline);

                                    //选出排除订购记录中选出时间最长的一个订购记录
                                    if (end > timeE)
                                    {
                                        flag = true;
                                        timeE = end;

                                        if (result.ArticleUserSubscribes[i].ItemCode == articleCodeV2)
                                        {
                                            versionNo = "02";
                                            timeE = end;
                                            needPay = false;
                                            IsUseredNeedPay = true;
                                            break;
                                        }

                                        // A basic record passes here but, unlike v2, does not set
                                        // IsUseredNeedPay, so the next call queries the API again.
                                        if (result.ArticleUserSubscribes[i].ItemCode == articleCodeV1)
                                        {
                                            versionNo = "01";
                                            timeE = end;
                                            needPay = false;
                                            break;
                                        }
                                        else
                                        {
                                            versionNo = "00";
                                            sErrMsg = "用户需要订购标准版或者基础版才可以使用，";
                                        }
                                    }
                                }

                                //更新版本信息   
                                if (flag)
                                {
                                    // versionNo stays 00 when the latest active record is neither
                                    // tier. It is still saved, and the cached branch of either
                                    // method rejects it.
                                    item["VersionNo"] = versionNo;
                                    item["OrderStartDate"] = GetTaobaoTimeTs(topClient);
                                    item["OrderEndDate"] = timeE;
                                    item.UpdateByKey();
                                }
                                else
                                {
                                    Log.WriteLog("用户" + sUserName + "订购的服务已过期，需重新订购：" + result.Body);
                                    sErrMsg = "用户" + sUserName + "订购的服务已过期，需重新订购";
                                }
                            }

                            if (!needPay)
                            {
                                break;
                            }

                        }
                    }
                }
                else
                {
                    // Cached path: a stored 01 or 02 row with OrderEndDate after OrderStartDate
                    // passes. The flag may also have been set by NeedPayIntermediate.
                    if (listEnt != null && listEnt.Count > 0)
                    {
                        foreach (Entity item in listEnt)
                        {
                            if (item.GetString("VersionNo") == "02" || item.GetString("VersionNo") == "01")
                            {
                                if (item.GetDate("OrderEndDate") > item.GetDate("OrderStartDate"))
                                {
                                    needPay = false;
                                    break;
                                }
                            }
                        }
                    }

                    if (needPay)
                    {
                        IsUseredNeedPay = false;
                        sErrMsg = "用户需要订购标准版";
                    }
                }
            }
            else if (sysId == 2)//暂时维持原来逻辑
            {
                // Any non-deleted shop of platform 2 allows the feature; no subscription or pay
                // check applies.
                IList<Entity> listEnt = GetListEntShop(2);
                if (listEnt.Count > 0)
                {
                    needPay = false;
                }
            }
            else if (sysId == 5)//亚马逊微商城
            {
                // Platform 5: the remote pay-info service decides at primary level. The
                // comma-separated WhiteListName setting can still allow the first sys_user row's
                // username by substring match.
                sService_code = "RENRAFEN_RALSAVEL";
                sService_name = "甩手掌柜基础版服务";
                needPay = CheckShuishouNeedPay(sService_code, sService_name, ref msg, ref sTitle, RevisionLevelEnum.Primary);

                if (needPay)
                {
                    string whiteListNameArr = SysConfig.GetSysConfig("AppConfig", "Amazon", "WhiteListName");
                    string userName = GetUserName();
                    if (!string.IsNullOrEmpty(whiteListNameArr))
                    {
                        string[] arrName = whiteListNameArr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in arrName)
                        {
                            if (item.Contains(userName))
                            {
                                needPay = false;
                                break;
                            }
                        }
                    }
                }

            }

            if (needPay)
            {
                // For sysId 1 the dialog carries sErrMsg and no service code. For other ids it
                // carries the pay-info title, message and service code.
                if (sysId == 1)
                {
                    if (!string.IsNullOrEmpty(sErrMsg))
                    {
                        ChargeForm form = new ChargeForm("服务提示：", "基础版：对于淘宝店，试用7天，以后10元/月，每个淘宝店都需订购。对于亚马逊店，基础版10元/月。对于拍拍店，基础版免费。当前功能需要订购基础版或者标准版,错误提示：" + sErrMsg, string.Empty, true);
                        form.ShowDialog();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        ChargeForm form = new ChargeForm(sTitle, "基础版：对于淘宝店，试用7天，以后10元/月，每个淘宝店都需订购。对于亚马逊店，基础版10元/月。对于拍拍店，基础版免费。当前功能需要订购基础版或者标准版，错误提示：" + msg, sService_code, false);
                        form.ShowDialog();
                    }
                }
            }

            return needPay;
        }

        /// <summary>
        /// 检查是否不收费，如需要收费返回true
        /// </summary>
        private static bool CheckShuishouNeedPay(string serviceCode, string serviceName, ref string msg, ref string title, RevisionLevelEnum revisionLevel)
        {
            // Defaults to needing payment; only a verified response can clear it.
            bool needPay = true;
            string loginOnLineUserName = LoginOnLine.GetLoginUserAndLogin();
            // With no logged-in online user, payment is required and msg and title are left
            // untouched, so callers show no dialog.
            if (string.IsNullOrEmpty(loginOnLineUserName))
            {
                return true;
            }
            Renrafen.ApiClient.Service.GetPayInfoResponse result = Renrafen.ApiClient.Service.UserService.GetPayInfo(loginOnLineUserName, serviceCode, "");
            if (result == null)
            {
                title = "获取服务[" + serviceName + "]收费信息时出现错误";
                msg = "请检查您的网络连接情况或联系客服解决问题";
                Log.WriteLog(title + "," + msg);
            }
            else
            {
                if (result.IsError)
                {
                    title = "获取服务[" + serviceName + "]收费信息时出现错误";
                    msg = "错误原因:" + result.ErrorCode + ":" + result.ErrorMessage;
                    Log.WriteLog(title + "," + msg);
                }
                else
                {
                    // Check value is MD5Crypt.Encrypt over the username, service code, NeedPay and
                    // ChargeInfo concatenated. It must equal VerifyCode unless the response itself
                    // reports VerifyCodeIsRight.
                    string verifyCodeRight = MD5Crypt.Encrypt((loginOnLineUserName + serviceCode + result.NeedPay + result.ChargeInfo));
                    #region 验证校验码
                    if (result.VerifyCodeIsRight || verifyCodeRight == result.VerifyCode)
                    {
                        //检查是否要收费
                        needPay = DataConvert.ToBoolean(result.NeedPay);
                        // At intermediate level a free answer counts only when VersionNum is "2";
                        // otherwise payment is required. At primary level NeedPay is taken as is.
                        if ((needPay == false) && (revisionLevel == RevisionLevelEnum.Intermediate))
                        {
                            if (result.VersionNum == "2")
                            {
                                needPay = false;
                            }
                            else
                            {
                                needPay = true;
                            }
                        }

                        if (needPay)
                        {
                            title = "【" + serviceName + "】需要订购后才能使用";
                        }
                        else
                        {
                            //处于试用期（未到期）
                            if (!string.IsNullOrEmpty(result.ChargeInfo))
                            {
                                title = "您正在试用【" + serviceName + "】";
                            }
                            else
                            {
                                title = "服务【" + serviceName + "】订购提示";
                            }
                        }
                        // msg becomes ChargeInfo even when it is empty, and in that case callers
                        // show no dialog.
                        msg = result.ChargeInfo;
                    }
                    else
                    {
                        // A failed verification keeps needPay true and records an error title and
                        // message for the dialog.
                        title = "获取服务[" + serviceName + "]收费信息时出现错误";
                        msg = "错误原因：收费结果可能被篡改，请联系客服解决问题";
                        Log.WriteLog(title + "," + msg);
                    }
                    #endregion
                }
            }
            return needPay;
        }

        /// <summary>
        /// 根据sys 绑定标示获取店铺(淘宝：1，拍拍：2，亚马逊微商城：5)
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        private static IList<Entity> GetListEntShop(int sysId)
        {
            // sysId fills the {0} placeholder, and deleted shops are always excluded.
            string sWhere = "sysId = {0} and isDelete=0";
            if (sysId == 1)
            {
                sWhere += " and renrafenUserName=''";//标准版免费用户
            }
            IList<Entity> listEnt = new Entity("sys_shop").FindByWhere(sWhere, sysId);
            return listEnt;
        }

        /// <summary>
        /// 获取所有未删除的店铺
        /// </summary>
        /// <returns></returns>
        private static IList<Entity> GetListEntShop()
        {
            // Covers shops of every platform; used for whitelist matching.
            string sWhere = "isDelete=0";
            IList<Entity> listEnt = new Entity("sys_shop").FindByWhere(sWhere);
            return listEnt;
        }

        /// <summary>
        /// 检查是否有总管理员账号
        /// </summary>
        /// <returns></returns>
        private static bool isHasUser()
        {
            // True when the sys_user table has any row at all.
            Entity ent = new Entity("sys_user").GetFirstByWhere("1=1");
            if (ent == null)
            {
                return false;
            }
            return true;
        }

        private static string GetUserName()
        {
            // Returns the username of the first sys_user row, or an empty string when the table is
            // empty.
            Entity ent = new Entity("sys_user").GetFirstByWhere("1=1");
            if (ent != null)
            {
                return ent.GetString("username");
            }
            return string.Empty;
        }

        private static DateTime GetTaobaoTimeTs(DefaultTopClientExtend topClient)
        {
            TimeGetRequest reqTime = new TimeGetRequest();
            TimeGetResponse rspTime = topClient.ExecuteWithRetry<TimeGetResponse>(reqTime);
            // Falls back to local time when the server-time request errors, so callers always get
            // a value.
            if (!rspTime.IsError)
            {
                return DataConvert.ToDateTime(rspTime.Time);
            }
            return DateTime.Now;
        }

    }
}
