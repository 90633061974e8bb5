/*
 * Declares the internal contract for a photo service client: upload, delete and search photos,
 * create and delete albums, and list albums. Each method takes a request object and returns the
 * matching response type.
 */
using System.Collections.Generic;
using Open.Yp.Request;
using Open.Yp.Response;

namespace NetShop.OperateUtil.Yupoo
{
    interface IAPIYupoo
    {
        ///图片上传，返回上传结果
        YpUploadResponse YpUploadPhoto(YpUploadRequest request);
        ///图片删除，返回删除结果
        YpPhotosDeleteResponse YpPhotosDelete(YpPhotosDeleteRequest request);
        ///图片搜索
        YpPhotosSearchResponse YpPhotosSearch(YpPhotosSearchRequest request);

        ///相册创建
        YpAlbumsCreateResponse YpAlbumsCreate(YpAlbumsCreateRequest request);
        ///相册删除
        YpAlbumsDeleteResponse YpAlbumsDelete(YpAlbumsDeleteRequest request);
        /// 图片空间获取
        List<Album> YpAlbumsGetList();

    }
}
