/*
 * The test runs the Yupoo picture service through YupooUploadPicture. It expects the album id to
 * be non-empty and to be the same on a second call. An upload into that album must return an
 * address that serves the same bytes back, and an upload into an unknown album must fail with the
 * error code "1".
 */
using System.Net;
using NetShop.OperateUtil.Yupoo;
using Xunit;

namespace NetShop.Tests
{
    /// <summary>The picture services through NetShopOperateUtil's classes.</summary>
    public partial class PlatformTests
    {
        [Fact]
        public void Yupoo_Upload_AnswersAnAddressGivingTheSameBytes()
        {
            YupooUploadPicture yupoo = new YupooUploadPicture();
            // The album id is read twice, and both calls must give the same value.
            string album = yupoo.GetYupooAblum();
            string url, errCode;

            Assert.NotEqual("", album);
            Assert.Equal(album, yupoo.GetYupooAblum());
            // The fourth argument is the picture's address elsewhere; the out url is the address
            // the service answers with.
            Assert.True(yupoo.UploadPicture(album, "a.jpg", Jpeg, "http://elsewhere/a.jpg", out url, out errCode));
            // Downloading from the returned address must give back exactly the bytes that were
            // uploaded.
            Assert.Equal(Jpeg, new WebClient().DownloadData(url));
            // An unknown album name makes the upload return false; here the source address is
            // null.
            Assert.False(yupoo.UploadPicture("no such album", "a.jpg", Jpeg, null, out url, out errCode));
            Assert.Equal("1", errCode);
        }
    }
}
