/*
 * Uploads image bytes into a Ralsavel album folder and creates a fixed-name album folder. Both use
 * a token built from the shop row that belongs to the logged-in user. A category id is turned into
 * a slash path by walking categoryParentId links in sys_pictureCategory, with the rows cached per
 * instance in _dicCate. After a folder is created, the category list is downloaded again and the
 * new PathId is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NetShopEngine;
using Renrafen.CommonUtil;
using Open.Ralsavel.Business;
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace NetShop.OperateUtil.Ralsavel
{
    /// <summary>
    /// 用户图片
    /// </summary>
    public class RalsavelUploadPicture
    {
        /// <summary>
        /// Caches category rows by categoryId for the life of this instance. Misses are not cached,
        /// so an unknown id is queried every time.
        /// </summary>
        private Dictionary<string, DataUtil.Entity> _dicCate = new Dictionary<string, DataUtil.Entity>();
        private string GetPath(string categoryId)
        {
            string result = "";
            // Root markers, unknown categories and categories whose parent is 0 all map to /. A
            // deeper id gets its parent's path plus itself: if c's parent p has parent 0,
            // GetPath(p) is /, trimmed to empty, so c becomes /c, and a child d of c becomes /c/d.
            if (categoryId == "根目录" || categoryId == "0" || string.IsNullOrEmpty(categoryId))
            {
                result = "/";
            }
            else
            {
                DataUtil.Entity et = null;
                if (_dicCate.ContainsKey(categoryId))
                {
                    et = _dicCate[categoryId];
                }
                else
                {
                    et = new DataUtil.Entity("sys_pictureCategory").GetFirstByWhere("categoryId={0}", new object[] { categoryId });
                    if (et != null)
                    {
                        _dicCate[categoryId] = et;
                    }
                }
                if (et != null)
                {
                    if (et.GetString("categoryParentId") != "0")
                    {
                        string parentCatePath = GetPath(et.GetString("categoryParentId"));
                        if (parentCatePath != null)
                        {
                            parentCatePath = parentCatePath.TrimEnd(new char[] { '/' });

                        }
                        result = parentCatePath + "/" + categoryId;
                    }
                    else
                    {
                        result = "/";
                    }
                }
                else
                {
                    result = "/";
                }
            }
            return result;
        }
        public bool UploadPicture(int shopId, string categoryId, byte[] image, string pictureFullname, out string picture_path, out string errorMessage)
        {
            string strErrCode = string.Empty;
            return UploadPicture(shopId, categoryId, image, pictureFullname, out picture_path, out errorMessage, out strErrCode);
        }

        public bool UploadPicture(int shopId, string categoryId, byte[] image, string pictureFullname, out string picture_path, out string errorMessage, out string errCode)
        {
            //参数说明
            //categoryId ： 分类Id 指到底哪个目录之下 根目录是/  就是到id对应的路径下
            //image ：将图片转换为 byte数据回来，从PUB / MyControls / win / ctl / WinCtlPictureCenter的ctxImg中获取
            //pictureFullname   图片的文件名和拓品名信息
            //picture_path   上传返回的图片的路径
            //errorMessage  错误信息 

            bool succ = false;

            DataUtil.Entity shopEt = GetShopEntityByShopId(shopId);//获取账号参数
            errorMessage = string.Empty;
            picture_path = string.Empty;
            errCode = string.Empty;
            // The path gets a trailing slash before upload, so /c becomes /c/.
            string long_categoryid = GetPath(categoryId);
            if (!long_categoryid.EndsWith("/"))
            {
                long_categoryid += "/";
            }
            UploadRalsaVelAlbumImageRequest req = new UploadRalsaVelAlbumImageRequest(long_categoryid, pictureFullname, image);
            Album service = new Album();
            UploadRalsaVelAlbumImageResponse response = service.UploadRalsaVelAlbumImage(req, RalsaVelTokenFactory.GetRalsaVelToken(shopEt));
            if (response != null)
            {
                if (!response.IsError)
                {
                    // Success needs a non-error response with at least one picture, and only the
                    // first picture's URL is returned. A non-error response without pictures
                    // returns false with an empty message.
                    if (response.Pictures != null && response.Pictures.Count > 0)
                    {
                        Picture pic = response.Pictures[0];

                        picture_path = pic.URL;
                        succ = true;
                        errorMessage = "";
                    }
                }
                else
                {
                    // errorMessage combines the text and the code as msg(code) and is also written
                    // to the log.
                    errCode = response.ErrCode;
                    errorMessage = response.ErrMsg + "(" + response.ErrCode + ")";
                    Log.WriteLog(errorMessage);
                    succ = false;
                }
            }
            else
            {
                // A null response gets a fixed message asking the user to check the network
                // connection.
                errorMessage = "上传图片到拍拍相册失败，请检测网络连接是否正常";
                succ = false;
            }

            return succ;
        }

        private DataUtil.Entity GetShopEntityByShopId(int shopId)
        {
            // Single quotes are doubled so the user name stays a single SQL string literal. The
            // row must belong to the logged-in user, not be deleted and have the given id.
            string userName = (LoginOnLine.CurLoginUser.UserName ?? string.Empty).Replace("'", "''");
            return new DataUtil.Entity("sys_Shop").GetFirstByWhere(
                string.Format("isDelete=0 and renrafenUserName = '{0}' and id = {1}", userName, shopId));
        }

        /// <summary>
        /// 拍拍图片空间
        /// </summary>
        /// <returns></returns>
        public string CreateNewAlbumDir(int shopId)
        {
            int currentPage = 0;
            string strErrCode = string.Empty;
            CreateRalsaVelAlbumDirResponse response = CreateRalsavelAlbum(shopId, currentPage);
            if (response != null && !response.IsError && !string.IsNullOrEmpty(response.PathId))
            {
                RalsavelGetPictureCategory downLoader = new RalsavelGetPictureCategory();
                // Reloads the category list so the new folder is known locally; PathId is returned
                // as the category id.
                downLoader.DownLoadPictureCategory(shopId);

                return response.PathId;//categoryId
            }
            return string.Empty;
        }

        private CreateRalsaVelAlbumDirResponse CreateRalsavelAlbum(int shopId, int index)
        {
            CreateRalsaVelAlbumDirRequest req = new CreateRalsaVelAlbumDirRequest();
            Album aa = new Album();
            req.Path = "/";
            req.NewDirName = "甩手掌柜拍拍相册";

            DataUtil.Entity shopEt = GetShopEntityByShopId(shopId);
            CreateRalsaVelAlbumDirResponse response = aa.CreateRalsaVelAlbumDir(req, RalsaVelTokenFactory.GetRalsaVelToken(shopEt));
            // Each failed call recurses with index + 1, and the loop goes on until a success or
            // until index reaches 3. Starting from index 0, the recursion and the loop together
            // make up to 8 requests (1 + 4 + 2 + 1) when every attempt fails.
            while ((response == null || response.IsError) && index < 3)
            {
                response = CreateRalsavelAlbum(shopId, index + 1);
                index++;
            }
            return response;
        }
    }
}
