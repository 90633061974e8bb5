// Stand-in of Yupoo's client library (Open.Yp): the responses and the service's albums and photos. A photo's
// public address is made by the caller from its Bucket, Key and Secret: <picture host>/<Bucket>/<Key>/<Secret>.jpg.
using System.Collections.Generic;

namespace Open.Yp.Response
{
    public class Err
    {
        public string Code { get; set; }
        public string Msg { get; set; }
    }

    public class YpResponse
    {
        public Err Err { get; set; }

        public bool IsError
        {
            get { return Err != null; }
        }
    }

    public class Album
    {
        public string Id { get; set; }
        public string Title { get; set; }
    }

    public class PhotoAttri
    {
        public string Id { get; set; }
        public string Album_id { get; set; }
        public string Title { get; set; }
        public string Bucket { get; set; }
        public string Key { get; set; }
        public string Secret { get; set; }
    }

    public class YpUploadResponse : YpResponse
    {
        public List<PhotoAttri> PhotoList { get; set; }
    }

    public class YpPhotosDeleteResponse : YpResponse
    {
    }

    public class YpPhotosSearchResponse : YpResponse
    {
        public List<PhotoAttri> PhotoList { get; set; }
    }

    public class YpAlbumsCreateResponse : YpResponse
    {
        public Album Album { get; set; }
    }

    public class YpAlbumsDeleteResponse : YpResponse
    {
    }
}
