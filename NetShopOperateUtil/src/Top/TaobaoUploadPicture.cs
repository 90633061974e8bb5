/*
 * Uploads an image to a shop's Taobao picture space, and checks whether that space still has more
 * than 1M free. Both public operations get a client for the shop from
 * DefaultTopClientExtendFactory and send one request through ExecuteWithRetry. Each turns the
 * response into a bool, with text results returned through out or ref parameters.
 * GetRemainingSpace(int) calls the ref overload and throws away the space string. The private shop
 * lookup reads sys_Shop filtered by the current logged-in user's name.
 */
using System;
using Renrafen.CommonUtil;
using Top.Api.Domain;
using Top.Api.Request;
using Top.Api.Response;
using DataUtil;
using Top.Api.Util;

namespace NetShop.OperateUtil.Top
{
    /// <summary>
    /// 淘宝上传图片到淘宝图片空间
    /// </summary>
    public class TaobaoUploadPicture
    {
        /// <summary>
        /// Returns true only when a non-null response without an error comes back, and picture_path
        /// stays empty if that response has no Picture. On an API error, errorMessage holds the
        /// sub-error code and message joined by a comma. On a null response it holds a
        /// network-connection message.
        /// </summary>
        public bool UploadPicture(int shopId,
           long categoryId, byte[] Image, string pictureFullname, string pictureTitle,
           out string picture_path, out string errorMessage)
        {
            bool successRtn = false;


            Entity sEntity = GetShopEntityByShopId(shopId);

            errorMessage = string.Empty;
            picture_path = string.Empty;
            string rStatus = string.Empty;
            string dPath = string.Empty;

            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId, false, false, true, true);

            PictureUploadRequest req = new PictureUploadRequest();
            req.PictureCategoryId = categoryId;
            req.ImageInputTitle = pictureFullname;
            // The same bytes are attached twice: as a FileItem named by pictureFullname and as
            // ContentByte.
            FileItem i = new FileItem(pictureFullname, Image);
            req.Img = i;

            // Title is left unset when pictureTitle is null or empty.
            if (!string.IsNullOrEmpty(pictureTitle))
            {
                req.Title = pictureTitle;
            }

            req.ContentByte = Image;

            PictureUploadResponse response = client.ExecuteWithRetry<PictureUploadResponse>(req);

            if (response != null)
            {
                if (!response.IsError)
                {
                    if (response.Picture != null)
                    {
                        picture_path = response.Picture.PicturePath;
                    }

                    successRtn = true;
                    errorMessage = "";
                }
                else
                {
                    errorMessage = response.SubErrCode + "," + response.SubErrMsg;
                    successRtn = false;
                }
            }
            else
            {
                errorMessage = "上传图片到淘宝图片空间失败，请检测网络连接是否正常";
                successRtn = false;
            }

            return successRtn;
        }

        /// <summary>
        /// 读取图片空间的剩余空量是否大于1M，不足的话，有的图片空间需要删除图片释放容量
        /// </summary>
        /// <returns></returns>
        public bool GetRemainingSpace(int shopId)
        {
            string rStatus = string.Empty;
            return GetRemainingSpace(shopId, ref rStatus);
        }

        /// <summary>
        /// 读取图片空间的剩余空量是否大于1M，不足的话，有的图片空间需要删除图片释放容量
        /// </summary>
        /// <returns></returns>
        public bool GetRemainingSpace(int shopId, ref string remainingSpaceValue)
        {


            string rStatus = string.Empty;

            // Unlike the upload, this uses the factory's default client options.
            DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
            PictureUserinfoGetRequest req = new PictureUserinfoGetRequest();

            try
            {


                PictureUserinfoGetResponse response = client.ExecuteWithRetry<PictureUserinfoGetResponse>(req);
                string remainingSpace = string.Empty;

                if (response != null)
                {
                    if (!response.IsError)
                    {
                        UserInfo normalInfo = response.UserInfo;
                        if (normalInfo != null)
                        {
                            remainingSpace = normalInfo.RemainingSpace;
                            remainingSpaceValue = normalInfo.RemainingSpace;
                            // The unit letter decides the result, checked in this order: any "G"
                            // gives true, "M" compares the number, any "K" gives false, and a
                            // string with none of these letters gives true.
                            if (remainingSpace.IndexOf("G") >= 0)
                            {
                                return true;
                            }
                            else if (remainingSpace.IndexOf("M") >= 0)
                            {
                                // Only the last character is dropped, so the unit must end the
                                // string. For example, "1.5M" parses to 1.5 and gives true, while
                                // "1M" gives false because 1 is not greater than 1.
                                if (DataConvert.ToDecimal(remainingSpace.Substring(0, remainingSpace.Length - 1)) > 1)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else if (remainingSpace.IndexOf("K") >= 0)
                            {
                                return false;
                            }
                            else
                            {
                                return true;
                            }

                        }
                    }
                }
            }
            catch (Exception e1)
            {
                // A failed lookup that throws is logged and then reported as having enough space.
                Log.WriteLog(e1.Message);
                return true;
            }

            // Reached when the response is null, reports an error, or has no UserInfo. In these
            // cases remainingSpaceValue keeps the value the caller passed in.
            return false;
        }


        private Entity GetShopEntityByShopId(int shopId)
        {
            // Only non-deleted shops owned by the current login user match. Single quotes in the
            // user name are doubled before it is put into the SQL text, and shopId is inserted as
            // an integer.
            string userName = LoginOnLine.CurLoginUser.UserName;
            Entity sEntity = new Entity("sys_Shop").GetFirstByWhere(
                String.Format("isDelete=0 and renrafenUserName = '{0}' and id = {1}"
                       , userName == null ? null : userName.Replace("'", "''"), shopId)
                );

            return sEntity;
        }
    }
}
