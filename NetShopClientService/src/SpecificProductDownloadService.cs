/*
 * Records product-snatch download jobs and reports the user's snatch-service subscription status.
 * SaveSpecificProducts writes one sys_downloadTask header and one sys_downloadTaskDetail row per
 * requested item inside a single transaction, and leaves both in the not-started state.
 * GetPayMessage asks the remote user service for the SNATCH_PAY subscription and turns the answer
 * into message text, button labels and flags for display. It uses MaxSnatchCount as the daily
 * limit quoted to users without a subscription. Both methods read LoginOnLine.CurLoginUser, so a
 * user must be logged in first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DataUtil;
using NetShop.OperateUtil;
using NetShop.Client.DTO;
using NetShopEngine;
using Renrafen.CommonUtil;
using Renrafen.ApiClient;
using Renrafen.ApiClient.Service;

namespace NetShop.Client.Service
{
    /// <summary>
    /// 专门下载商品服务
    /// </summary>
    public class SpecificProductDownloadService
    {
        /// <summary>
        /// 没有权限时，最大抓取量
        /// </summary>
        public int MaxSnatchCount
        {
            get
            {
                // This class uses the value only to build message text, so changing it changes the
                // limit shown to the user, not any counting done here.
                return 50;
            }
        }
            
        /// <summary>
        /// 保存下载任务
        /// </summary>
        /// <param name="lstSpecificProductDto"></param>
        /// <param name="shopId"></param>
        /// <param name="SpecificsysId"></param>
        /// <param name="isProduct"></param>
        /// <returns></returns>
        public bool SaveSpecificProducts(List<DownloadTaskDetailDTO> lstSpecificProductDto, int shopId, int SpecificsysId, bool isProduct)
        {
            // Every insert below shares this helper, so the header and its details commit or roll
            // back together; the shop and sp_item lookups are built without it.
            IDbHelper helper = DbHelperFactory.GetDbHelper();
            try
            {
                helper.BeginTransaction();

                //店铺信息
                Entity entShop = new Entity("sys_shop").FindByKey(shopId);
                // If the shop lookup yields null, reading sysId throws, and the catch turns that
                // into a rollback and a false result.
                int sysId = entShop.GetInt("sysId");

                //创建任务
                Entity entDownTask = new Entity("sys_downloadTask", helper);
                entDownTask["shopId"] = shopId;
                // The header takes sysId from the shop record, while each detail row gets
                // SpecificsysId instead.
                entDownTask["sysId"] = sysId;
                entDownTask["shopName"] = entShop.GetString("name");

                //主类型强制为抓取
                entDownTask["contentType"] = ContentTypeEnum.SNATCH;

                // Here isProduct only changes the task name prefix; the header contentType stays
                // SNATCH either way.
                if (isProduct)
                {
                    entDownTask["taskName"] = "商品 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    entDownTask["taskName"] = "抓取商品 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                }
                
                //已创建任务明细
                entDownTask["detailCreated"] = (int)DetailCreated.YES;
                
                entDownTask["downloadState"] = (int)DonwloadStateType.NoBegin;
                //优先级：最高
                entDownTask["priority"] = 4;
                entDownTask["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                entDownTask["del"] = 0;
                entDownTask["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                entDownTask["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

               
                // The id generated by Insert links every detail row to this header.
                int downloadTaskId = entDownTask.Insert().GetInt("id");
                //保存商品详细信息下载内容
                foreach (DownloadTaskDetailDTO downloadDto in lstSpecificProductDto)
                {
                    // The key defaults to ItemCode; with SpItemId 0 it stays ItemCode, and with
                    // SpItemId 12 and a matching sp_item row it becomes that row's onlineKey.
                    string apiKey = downloadDto.ItemCode;

                    if (downloadDto.SpItemId > 0)
                    {
                        Entity entSpItem = new Entity("sp_item").FindByKey(downloadDto.SpItemId);
                        // A missing sp_item row keeps the ItemCode fallback rather than failing.
                        if (entSpItem != null)
                        {
                            apiKey = entSpItem.GetString("onlineKey");
                        }
                    }

                    //创建任务明细
                    Entity entDownloadTaskDetail = new Entity("sys_downloadTaskDetail", helper);
                    entDownloadTaskDetail["shopId"] = shopId;
                    
                    entDownloadTaskDetail["sysId"] =SpecificsysId;
                    
                  

                    // Unlike the header, the detail contentType follows isProduct: PRODUCT_ITEM
                    // for product downloads, SNATCH otherwise.
                    if (isProduct)
                        entDownloadTaskDetail["contentType"] = (int)ContentTypeEnum.PRODUCT_ITEM;
                    else
                        entDownloadTaskDetail["contentType"] = (int)ContentTypeEnum.SNATCH;

                    entDownloadTaskDetail["downloadTaskId"] = downloadTaskId;
                    entDownloadTaskDetail["dataName"] = downloadDto.DataName;
                    entDownloadTaskDetail["detailUrl"] = downloadDto.DetailUrl;
                    entDownloadTaskDetail["remark"] = downloadDto.Remark;
                    entDownloadTaskDetail["downloadState"] = (int)DonwloadStateType.NoBegin;
                    entDownloadTaskDetail["createTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    entDownloadTaskDetail["del"] = 0;
                    entDownloadTaskDetail["renrafenUserName"] = LoginOnLine.CurLoginUser.UserName.Trim();
                    entDownloadTaskDetail["apikey"] = apiKey;
                    entDownloadTaskDetail["modifyTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    entDownloadTaskDetail.Insert();
                }
                // An empty list still commits a header with no details, and the method returns
                // true.
                helper.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes the header and all details; the caller only sees false, and
                // the exception goes to the log.
                helper.Rollback();
                ExceptionLog.WriteLog(ex, "保存抓取商品任务失败");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取相关的提示信息
        /// </summary>
        /// <param name="serviceCode">服务的编码</param>
        /// <param name="lbMessageStr">提示信息内容</param>
        /// <param name="lbMessageShow">提示信息是否显示</param>
        /// <param name="lklbActionStr">跳转提示信息</param>
        /// <param name="lklbActionShow">跳转按钮是否显示</param>
        /// <param name="isNoLimit">是否有无限期权限</param>
        public void GetPayMessage(out string serviceCode, out string lbMessageStr, out bool lbMessageShow,
             out string lklbActionStr, out bool lklbActionShow, out bool isNoLimit, out int todayUseCount)
        {
            // Every out value gets a default first, so each return path leaves all of them
            // assigned.
            todayUseCount = 0;
            serviceCode = string.Empty;
            lbMessageStr = string.Empty;
            lklbActionStr = string.Empty;
            lbMessageShow = true;
            lklbActionShow = true;
            isNoLimit = false;

            string RenrafenUser = LoginOnLine.CurLoginUser.UserName.Trim();
            string platFormSimpleCode = LoginOnLine.CurLoginUser.Sequence.Trim();

            //此方法获取服务时，不用再验证时间到了没
            GetUserServiceResponse response = UserService.GetUserService(platFormSimpleCode, "SNATCH_PAY", "", true); 
            // A missing response grants unlimited use and hides both the message and the action
            // link.
            if (response == null) //网络问题
            {
                isNoLimit = true;
                lbMessageShow = false;
                lklbActionShow = false;
                return;
            }
            if (response.IsError)
            {
                // Code 1006 is not logged; any other error is logged and then handled the same way
                // as a missing subscription.
                if (!response.ErrorCode.Equals("1006")) //不是服务过期
                    Log.WriteLog("获取是否抓取商品服务信息时出现问题," + response.ErrorMessage);

                // Example: with 12 items snatched today, the text quotes a daily limit of 50 and
                // 12 used, and the link offers to order.
                lbMessageStr = "您未订购抓取商品服务或已过期。每天能抓取" + MaxSnatchCount + "条商品，今天已抓取" + response.TodayUseCount + "条。" + Environment.NewLine
                    + "订购服务后，抓取不受限，同时享受在线客服即时帮您解决问题的服务。";
                if (!String.IsNullOrEmpty(response.ServiceCode))
                {
                    serviceCode = response.ServiceCode;
                }
                // todayUseCount is filled only on this path; subscribed users keep 0.
                todayUseCount = response.TodayUseCount;
                lklbActionStr = "立即订购";
                isNoLimit = false;
            }
            else
            {
                // A subscribed user sees the service name, expiry date and days left, and the link
                // offers renewal.
                lbMessageStr = "您已订购【" + response.ServiceName + "】，到期时间：" + response.ExpiryDate + "(剩余" + response.ExpiryDay + "天)。"
                    + Environment.NewLine + "使用时遇到问题，请联系客服解决。";
                if (!String.IsNullOrEmpty(response.ServiceCode))
                {
                    serviceCode = response.ServiceCode;
                }
                lklbActionStr = "续订服务";
                // Only an active subscription or a failed lookup sets isNoLimit to true.
                isNoLimit = true;
            }

        }

    }
}
