/*
 * Re-encodes an image as a JPEG small enough for a byte limit. ChangeImage draws the image onto a
 * white bitmap at the current scale and tries several JPEG qualities through Encode. It shrinks
 * the scale until a result fits, and GetJpegCodec picks the encoder once per call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace NetShop.Common
{
    /// <summary>
    /// 图片压缩：按JPEG质量逐级降低，仍超出时按比例缩小尺寸，直到不超过指定字节数
    /// </summary>
    public class ImageCompress
    {
        /// <summary>
        /// 压缩图片
        /// </summary>
        /// <param name="sourcePath">原图路径</param>
        /// <param name="maxSize">最大字节数</param>
        /// <param name="destPath">目标路径(可与原图相同)</param>
        /// <param name="overwrite">目标已存在时是否覆盖</param>
        public static void ChangeImage(string sourcePath, long maxSize, string destPath, bool overwrite)
        {
            // An existing destination is refused unless overwrite is set or the destination is the
            // source file itself, with paths compared case-insensitively.
            if (File.Exists(destPath) && !overwrite && !string.Equals(sourcePath, destPath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("文件" + destPath + "已存在");
            }
            // Keeps the last encoding tried. It is written out even when the 1 by 1 limit is
            // reached without meeting maxSize.
            byte[] data = null;
            //先读入内存，目标与原图相同时可覆盖
            using (MemoryStream source = new MemoryStream(File.ReadAllBytes(sourcePath)))
            using (Image image = Image.FromStream(source))
            {
                ImageCodecInfo jpegCodec = GetJpegCodec();
                double scale = 1;
                while (true)
                {
                    int width = Math.Max(1, (int)(image.Width * scale));
                    int height = Math.Max(1, (int)(image.Height * scale));
                    using (Bitmap bmp = new Bitmap(width, height))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            // The white fill gives transparent areas a white background, since
                            // JPEG has no alpha channel.
                            g.Clear(Color.White);
                            g.DrawImage(image, 0, 0, width, height);
                        }
                        // Qualities 90, 70, 50 and 30 are tried in turn, stopping at the first
                        // that fits.
                        for (long quality = 90; quality >= 30; quality -= 20)
                        {
                            data = Encode(bmp, jpegCodec, quality);
                            if (data.Length <= maxSize)
                            {
                                break;
                            }
                        }
                    }
                    // Otherwise the size drops to 80 percent per pass. A 1000 by 800 image is
                    // retried at 800 by 640, then 640 by 512, and so on down to at least 1 by 1,
                    // where the loop ends regardless of size.
                    if (data.Length <= maxSize || (width == 1 && height == 1))
                    {
                        break;
                    }
                    scale = scale * 0.8;
                }
            }
            File.WriteAllBytes(destPath, data);
        }

        /// <summary>
        /// 读取图片文件的字节
        /// </summary>
        public static byte[] GetImageToByteArrayByFile(string path)
        {
            // Returns the raw file bytes, with no decoding or compression.
            return File.ReadAllBytes(path);
        }

        private static byte[] Encode(Image image, ImageCodecInfo codec, long quality)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                EncoderParameters parms = new EncoderParameters(1);
                parms.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                image.Save(ms, codec, parms);
                return ms.ToArray();
            }
        }

        private static ImageCodecInfo GetJpegCodec()
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
    }
}
