/*
 * Implements IAPIYupoo by forwarding each photo and album request to a newly created business
 * object from Open.Yp.Business, together with a token from YupooTokenGetter. The constructor must
 * run first, because it passes a label to YupooTokenGetter.Initial before any token is requested.
 * Every call fetches the token again and creates a fresh YpUpload, YpPhoto or YpAlbums instance,
 * so the class itself holds no state.
 */
using Open.Yp.Request;
using Open.Yp.Response;
using Open.Yp.Business;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NetShop.OperateUtil.Yupoo
{
    public class APIYupoo : IAPIYupoo
    {
        /// <summary>
        /// Construction initializes the static YupooTokenGetter with the given label, so creating
        /// another APIYupoo runs that initialization again.
        /// </summary>
        public APIYupoo(Label label)
        {
            YupooTokenGetter.Initial(label);
        }

        #region IAPIYupoo 成员
        /// <summary>
        /// 图片上传，返回上传结果
        /// </summary>
        /// <param name="request">上传请求类实例对象</param>
        /// <returns></returns>
        public YpUploadResponse YpUploadPhoto(YpUploadRequest request)
        {
            // The token is fetched before the business object is built, and the request and token
            // are then passed to the library call together.
            YpToken token = YupooTokenGetter.GetYpToken();
            YpUpload ypUpload = new YpUpload();
            return ypUpload.YpUploadPhoto(request, token);
        }

        /// <summary>
        /// 图片删除，返回删除结果
        /// </summary>
        /// <param name="request">图片删除请求类实例对象</param>
        /// <returns></returns>
        public YpPhotosDeleteResponse YpPhotosDelete(YpPhotosDeleteRequest request)
        {
            YpToken token = YupooTokenGetter.GetYpToken();
            YpPhoto ypPhoto = new YpPhoto();
            return ypPhoto.YpPhotosDelete(request, token);
        }
        /// <summary>
        /// 图片搜索
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public YpPhotosSearchResponse YpPhotosSearch(YpPhotosSearchRequest request)
        {
            YpToken token = YupooTokenGetter.GetYpToken();
            YpPhoto ypPhoto = new YpPhoto();
            return ypPhoto.YpPhotosSearch(request, token);
        }
        /// <summary>
        /// 相册创建
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public YpAlbumsCreateResponse YpAlbumsCreate(YpAlbumsCreateRequest request)
        {
            YpToken token = YupooTokenGetter.GetYpToken();
            YpAlbums ypAlbums = new YpAlbums();
            return ypAlbums.YpAlbumsCreate(request, token);
        }
        /// <summary>
        /// 相册删除
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public YpAlbumsDeleteResponse YpAlbumsDelete(YpAlbumsDeleteRequest request)
        {
            YpToken token = YupooTokenGetter.GetYpToken();
            YpAlbums ypAlbums = new YpAlbums();
            return ypAlbums.YpAlbumsDelete(request, token);
        }
        /// <summary>
        /// 相册获取
        /// </summary>
        /// <returns></returns>
        public List<Album> YpAlbumsGetList()
        {
            // Unlike the other methods, the result comes from YupooTokenGetter.AlbumList rather
            // than a library call; the token is still requested first.
            YpToken token = YupooTokenGetter.GetYpToken();
            return YupooTokenGetter.AlbumList;
        }
        #endregion
    }
}
