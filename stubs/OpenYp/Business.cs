// Stand-in of Yupoo's client library (Open.Yp): the business classes the caller goes through, the access token
// and the sign-in (YupooTokenGetter: the token of the one picture space the store holds, no password asked;
// AlbumList is read from the store each time). Every call is answered in this process by YpStore.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Open.Yp.Request;
using Open.Yp.Response;

namespace Open.Yp.Business
{
    public class YpToken
    {
        public string Token { get; set; }
    }

    public static class YupooTokenGetter
    {
        private static Label label;

        private static YpToken token;

        public static void Initial(Label statusLabel)
        {
            label = statusLabel;
        }

        public static YpToken GetYpToken()
        {
            if (token == null)
            {
                // Made here as a random value with no call to any service, whereas a real Yupoo
                // token is issued by the service itself.
                token = new YpToken { Token = Guid.NewGuid().ToString("N") };
                if (label != null)
                {
                    label.Text = "已取得又拍授权";
                }
            }
            return token;
        }

        public static List<Album> AlbumList
        {
            get { return YpStore.Albums(); }
        }
    }

    public class YpUpload
    {
        public YpUploadResponse YpUploadPhoto(YpUploadRequest request, YpToken token)
        {
            if (token == null)
            {
                return new YpUploadResponse { Err = new Err { Code = "98", Msg = "Login failed / Invalid auth token" } };
            }
            if (!YpStore.Albums().Any(a => a.Id == request.Album_id))
            {
                return new YpUploadResponse { Err = new Err { Code = "1", Msg = "Album not found" } };
            }
            return new YpUploadResponse { PhotoList = new List<PhotoAttri> { YpStore.AddPhoto(request.Album_id, request.FileName, request.Photo) } };
        }
    }

    public class YpPhoto
    {
        /// <summary>
        /// The token goes unchecked here and in YpAlbums, so a null one still gives a response
        /// without Err, while the real service refuses such calls without a valid token.
        /// </summary>
        public YpPhotosDeleteResponse YpPhotosDelete(YpPhotosDeleteRequest request, YpToken token)
        {
            YpStore.DeletePhoto(request.Photo_id);
            return new YpPhotosDeleteResponse();
        }

        public YpPhotosSearchResponse YpPhotosSearch(YpPhotosSearchRequest request, YpToken token)
        {
            return new YpPhotosSearchResponse { PhotoList = YpStore.Photos().Where(p => string.IsNullOrEmpty(request.Album_id) || p.Album_id == request.Album_id).ToList() };
        }
    }

    public class YpAlbums
    {
        public YpAlbumsCreateResponse YpAlbumsCreate(YpAlbumsCreateRequest request, YpToken token)
        {
            return new YpAlbumsCreateResponse { Album = YpStore.AddAlbum(request.Title) };
        }

        public YpAlbumsDeleteResponse YpAlbumsDelete(YpAlbumsDeleteRequest request, YpToken token)
        {
            YpStore.DeleteAlbum(request.Album_id);
            return new YpAlbumsDeleteResponse();
        }
    }
}
