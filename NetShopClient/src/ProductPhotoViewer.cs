/*
 * Adapts a PictureInfo list to AmazonProductPhotoViewer, which works with one '|'-joined string of
 * paths relative to the application directory. The constructor flattens the list and picks the
 * current picture's full path. On closing, a string left in Tag is split back into PictureInfo
 * objects that get fresh indexes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NetShop.Client.DTO;
using Renrafen.CommonUtil;

namespace NetShop.Client
{
    /// <summary>
    /// 商品图片查看（加水印、旋转、调整顺序）：即 AmazonProductPhotoViewer，图片以 PictureInfo 列表交换；
    /// 确定后 Tag 为新的图片列表
    /// </summary>
    public class ProductPhotoViewer : AmazonProductPhotoViewer
    {
        public ProductPhotoViewer(List<PictureInfo> lstPictureInfo, int picIndex, int itemId)
            : base(GetPaths(lstPictureInfo), GetCurrentPath(lstPictureInfo, picIndex), itemId)
        {
            this.FormClosing += new FormClosingEventHandler(ProductPhotoViewer_ToPictureInfo);
        }

        /// <summary>
        /// 图片相对于程序目录的路径，以“|”分隔
        /// </summary>
        private static string GetPaths(List<PictureInfo> lstPictureInfo)
        {
            List<string> paths = new List<string>();
            foreach (PictureInfo pictureInfo in lstPictureInfo)
            {
                // Replace removes the application directory wherever it appears in the path, not
                // only as a prefix.
                paths.Add(pictureInfo.FullPath.Replace(AppConfig.CurrentDomainDirectory, ""));
            }
            return string.Join("|", paths.ToArray());
        }

        private static string GetCurrentPath(List<PictureInfo> lstPictureInfo, int picIndex)
        {
            foreach (PictureInfo pictureInfo in lstPictureInfo)
            {
                if (pictureInfo.PicIndex == picIndex)
                {
                    return pictureInfo.FullPath;
                }
            }
            // If no picture has the given picIndex, the base viewer receives null as the current
            // path.
            return null;
        }

        private void ProductPhotoViewer_ToPictureInfo(object sender, FormClosingEventArgs e)
        {
            string paths = this.Tag as string;
            // If Tag does not hold a string, it is left as it is and the caller gets whatever it
            // held.
            if (paths == null)
            {
                return;
            }
            List<PictureInfo> lstPictureInfo = new List<PictureInfo>();
            foreach (string path in paths.Split('|'))
            {
                PictureInfo pictureInfo = new PictureInfo();
                // Indexes are renumbered from 0 in the new order. For example, "b|a" gives b index
                // 0 and a index 1, whatever their old indexes were.
                pictureInfo.PicIndex = lstPictureInfo.Count;
                pictureInfo.FullPath = AppConfig.CurrentDomainDirectory + path;
                lstPictureInfo.Add(pictureInfo);
            }
            this.Tag = lstPictureInfo;
        }
    }
}
