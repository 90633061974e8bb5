/*
 * Exercises two picture paths through the operate-util classes. The first uploads to an album
 * through YupooUploadPicture, and the address it answers must serve back the exact bytes sent. The
 * second stores a chosen picture under its item's folder through ImageOperator, then makes a
 * thumbnail, which must leave the stored picture in place.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil.Yupoo;
using Renrafen.CommonUtil;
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
            string album = yupoo.GetYupooAblum();
            string url, errCode;

            Assert.NotEqual("", album);
            // The album lookup must answer the same non-empty name on a second call.
            Assert.Equal(album, yupoo.GetYupooAblum());
            Assert.True(yupoo.UploadPicture(album, "a.jpg", Jpeg, "http://elsewhere/a.jpg", out url, out errCode));
            Assert.Equal(Jpeg, new WebClient().DownloadData(url));
            // An unknown album name is refused, with error code "1".
            Assert.False(yupoo.UploadPicture("no such album", "a.jpg", Jpeg, null, out url, out errCode));
            Assert.Equal("1", errCode);
        }

        [Fact]
        public void ImageOperator_ThumbnailOfAStockPictureStoredInItsItemFolder_KeepsThePicture()
        {
            string picked = Path.Combine(Path.GetTempPath(), "stock-" + Guid.NewGuid().ToString("N") + ".jpg");
            new Bitmap(200, 100).Save(picked, ImageFormat.Jpeg);
            ImageOperator io = new ImageOperator();
            string stored = Path.GetFullPath(AppConfig.CurrentDomainDirectory + io.TransPicture(picked, 0, 86055, ImageType.StockItemPic));
            try
            {
                // The thumbnail path is relative to the application directory, in the same item
                // folder, with small_ before the file name.
                Assert.Equal("pic\\StockItemPic\\86055\\small_" + Path.GetFileName(stored), io.ystp(stored, 86055));
                Assert.True(File.Exists(stored));
            }
            finally
            {
                File.Delete(picked);
                // Deleting the item folder recursively removes both the stored picture and its
                // thumbnail.
                Directory.Delete(AppConfig.CurrentDomainDirectory + "pic\\StockItemPic\\86055", true);
            }
        }
    }
}
