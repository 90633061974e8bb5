// Stand-in of Yupoo's client library (Open.Yp): the requests.
namespace Open.Yp.Request
{
    public class YpUploadRequest
    {
        public string FileName { get; set; }
        public byte[] Photo { get; set; }
        public string Album_id { get; set; }
    }

    public class YpPhotosDeleteRequest
    {
        public string Photo_id { get; set; }
    }

    /// <summary>The photos of an album (of every album when Album_id is empty).</summary>
    public class YpPhotosSearchRequest
    {
        public string Album_id { get; set; }
    }

    public class YpAlbumsCreateRequest
    {
        public string Title { get; set; }
    }

    public class YpAlbumsDeleteRequest
    {
        public string Album_id { get; set; }
    }
}
