/*
 * Uploads picture bytes to an album through the APIYupoo client and finds or creates that album. A
 * caller gets an album id from GetYupooAblum and passes it to UploadPicture. Both methods share
 * the one client created in the constructor.
 */
using System.Windows.Forms;
using NetShopEngine;
using Open.Yp;
using Open.Yp.Request;
using Open.Yp.Response;

namespace NetShop.OperateUtil.Yupoo
{
    /// <summary>
    /// 有拍静态图片的上传操作
    /// </summary>
    public class YupooUploadPicture
    {
        private IAPIYupoo aPIYupoo;

        /// <summary>
        /// 构造
        /// </summary>
        public YupooUploadPicture()
        {
            // The client is constructed with a new Label, which is then kept only inside the
            // client.
            aPIYupoo = new APIYupoo(new Label());
        }

        /// <summary>
        /// 有拍上传图片过程方法
        /// </summary>
        public bool UploadPicture(string albumId, string pictureFullName, byte[] data, string sourceUrl, out string newUrl, out string errCode)
        {
            
            // The result is false for a null response, an error response or an empty photo list.
            // errCode is set, and the error is logged, only for an error response.
            bool isSuccess = false;
            newUrl = string.Empty;
            errCode = string.Empty;
                        
            YpUploadRequest param = new YpUploadRequest();
            param.FileName = pictureFullName;
            param.Photo = data;
            param.Album_id = albumId;
            YpUploadResponse result = aPIYupoo.YpUploadPhoto(param);

            if (result != null)
            {
                if (!result.IsError)
                {
                    if (result.PhotoList != null)
                    {
                        if (result.PhotoList.Count > 0)
                        {
                            PhotoAttri photAttri = result.PhotoList[0];
                            // The URL is the YupooPicUrl setting joined directly to
                            // bucket/key/secret.jpg, so the setting must supply its own trailing
                            // separator. For example, prefix P with bucket b, key k and secret s
                            // gives Pb/k/s.jpg.
                            newUrl = System.Configuration.ConfigurationManager.AppSettings["YupooPicUrl"] + photAttri.Bucket + "/" + photAttri.Key + "/" + photAttri.Secret + ".jpg";
                            isSuccess = true;
                        }
                    }
                }
                else
                {
                    errCode = result.Err.Code;
                    Renrafen.CommonUtil.Log.WriteLog(result.Err.Msg + "(" + result.Err.Code + ")");
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取有拍空间相册
        /// </summary>
        public string GetYupooAblum()
        {
            // Returns the first album's id. If there is none, it creates an album with a fixed
            // title and lists again. It returns an empty string if creation fails or the list is
            // still empty.
            string albumId = string.Empty;

            System.Collections.Generic.List<Album> albList = null;
            albList = aPIYupoo.YpAlbumsGetList();
            if (albList != null && albList.Count > 0)
            {
                albumId = albList[0].Id;
            }
            else
            {
                YpAlbumsCreateRequest param = new YpAlbumsCreateRequest();
                param.Title = "甩手掌柜图片搬家相册";
                YpAlbumsCreateResponse result = aPIYupoo.YpAlbumsCreate(param);
                if (!result.IsError)
                {
                    albList = aPIYupoo.YpAlbumsGetList();
                    if (albList != null && albList.Count > 0)
                    {
                        albumId = albList[0].Id;
                    }
                }
                else
                {
                    ExceptionLog.WriteLog("又拍相册为空，且创建相册失败！");
                }
            }
            return albumId;
        }
    }
}
