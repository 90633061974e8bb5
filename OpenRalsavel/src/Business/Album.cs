/*
 * Gathers five album operations. Each is a one-line wrapper that passes three things to the
 * inherited client's generic Execute: the typed request, the URL that the inherited GetUrl returns
 * for a dotted method key such as "album.getAlbumNumByPath", and the caller's token. The typed
 * response is returned unchanged. Nothing is stored between calls, so the methods can be called in
 * any order.
 */
using Open.Ralsavel.Request;
using Open.Ralsavel.Response;

namespace Open.Ralsavel.Business
{
    public class Album : RalsaVelBusiness
    {
        /// <summary>
        /// 拍拍相册图片对象
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public GetRalsaVelAlbumListResponse GetRalsaVelAlbumList(GetRalsaVelAlbumListRequest request, RalsaVelToken token)
        {
            // The key string passed to GetUrl is all that picks the remote operation, so the key,
            // the request type and the response type must be changed together.
            return client.Execute<GetRalsaVelAlbumListResponse, GetRalsaVelAlbumListRequest>(request, GetUrl("album.getRalsaVelAlbumList"), token);
        }
        /// <summary>
        /// 生成商品详情图片url.此方法可由卖家用于上传商品详情图片，也可由ISV用于上传商品详情图片。
        /// http://op.ralsavel.com/API/Listing_album/UploadRalsaVelAlbumImage.xhtml
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public UploadRalsaVelAlbumImageResponse UploadRalsaVelAlbumImage(UploadRalsaVelAlbumImageRequest request, RalsaVelToken token)
        {
            // Works like the list call; only the method key and the request/response pair differ.
            return client.Execute<UploadRalsaVelAlbumImageResponse, UploadRalsaVelAlbumImageRequest>(request, GetUrl("album.uploadRalsaVelAlbumImage"), token);
        }

        /// <summary>
        /// 获取文件夹下文件总数.个数包括该目录及其所有子目录下的文件。此方法可由卖家和isv调用。
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public GetAlbumNumByPathResponse GetAlbumNumByPath(GetAlbumNumByPathRequest request, RalsaVelToken token)
        {
            // The request and response types are distinct classes, so a change on one side does
            // not affect the other album calls.
            return client.Execute<GetAlbumNumByPathResponse, GetAlbumNumByPathRequest>(request, GetUrl("album.getAlbumNumByPath"), token);
        }

        /// <summary>
        /// 获取图片详细信息.此方法可由卖家调用，也可由isv调用
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public GetRalsaVelALbumInfoResponse GetRalsaVelALbumInfo(GetRalsaVelALbumInfoRequest request, RalsaVelToken token)
        {
            // The key keeps the same capital L as the method name ("ALbum"), so renaming the C#
            // method must not change the string.
            return client.Execute<GetRalsaVelALbumInfoResponse, GetRalsaVelALbumInfoRequest>(request, GetUrl("album.getRalsaVelALbumInfo"), token);
        }
        /// <summary>
        /// 在拍拍相册的指定目录下创建文件夹。卖家可创建自己相册的文件夹，isv可创建指定卖家相册文件夹，此接口最常用的方式是作为isv创建图片地址，作为参数传给创建、修改商品的接口。
        /// </summary>
        /// <param name="request"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public CreateRalsaVelAlbumDirResponse CreateRalsaVelAlbumDir(CreateRalsaVelAlbumDirRequest request, RalsaVelToken token)
        {
            // Where the folder goes comes from the request's Path and NewDirName; the request
            // leaves out any of its values that are null or empty.
            return client.Execute<CreateRalsaVelAlbumDirResponse, CreateRalsaVelAlbumDirRequest>(request, GetUrl("album.createRalsaVelAlbumDir"), token);
        }
    }
}
