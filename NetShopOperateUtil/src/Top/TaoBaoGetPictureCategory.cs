/*
 * Downloads the shop's picture-space categories through the TOP API and replaces the stored
 * sys_pictureCategory rows of type 2 for that shop in one transaction. It returns null on success.
 * It returns a readable error message when no API client is available, when the call fails or when
 * saving fails, and these failures are also logged.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using DataUtil;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;
using NetShopEngine;
using System;
using System.Web;

namespace NetShop.OperateUtil.Top
{
    public class TaoBaoGetPictureCategory
    {
        /// <summary>
        /// 下载淘宝图片空间分类
        /// </summary>
        /// <returns>错误代码</returns>
        public string DownLoadPictureCategory(int shopId)
        {
            //初始化TOP服务对象
            //构建请求实例对象
            DefaultTopClientExtend top = DefaultTopClientExtendFactory.GetTopClient(shopId);
            if (top == null)
            {
                ExceptionLog.WriteLog("无法获取API信息");
                return "无法获取API信息,请确保网店已接入API";
            }
            PictureCategoryGetRequest pictureCategoryGetRequest = new PictureCategoryGetRequest();
            //调用API
            PictureCategoryGetResponse pictureCategoryGetResponse =
                top.ExecuteWithRetry<PictureCategoryGetResponse>(pictureCategoryGetRequest);
            if (!pictureCategoryGetResponse.IsError)
            {
                //选取图片分类列表
                List<PictureCategory> picList = pictureCategoryGetResponse.PictureCategories;
                // An empty or missing list skips the database entirely, so previously stored
                // categories are kept and null is returned as success.
                if (picList != null && picList.Count > 0)
                {
                    //获取数据访问对象
                    IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
                    try
                    {
                        //启动事务
                        dbHelper.BeginTransaction();
                        //删除之前数据
                        new Entity("sys_pictureCategory", dbHelper).DeleteByWhere(
                            "shopId={0} and photoSpaceType={1}", shopId, 2);
                        foreach (var pictureCategory in picList)
                        {
                            var pc = new Entity("sys_pictureCategory", dbHelper);
                            // Each row keeps the API's category id and parent id, so the hierarchy
                            // is held through categoryParentId.
                            pc["categoryId"] = pictureCategory.PictureCategoryId;
                            pc["categoryName"] = pictureCategory.PictureCategoryName;
                            pc["categoryParentId"] = pictureCategory.ParentId;
                            pc["shopId"] = shopId;
                            pc["photoSpaceType"] = 2;
                            pc.Insert();
                        }
                        dbHelper.Commit();
                    }
                    catch (Exception ex)
                    {
                        dbHelper.Rollback();
                        Log.WriteLog("保存淘宝图片空间分类失败" + ex);
                        return "保存淘宝图片空间分类失败";
                    }
                }
            }
            else
            {
                // SubErrMsg goes only to the log; the caller gets a fixed message.
                Log.WriteLog("获取淘宝图片分类信息" + pictureCategoryGetResponse.SubErrMsg);
                return "获取淘宝图片分类信息失败";
            }
            return null;
        }
    }
}
