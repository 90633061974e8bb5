// Stand-in for the vendor's picture-space web service (the proxy NetShop.OperateUtil.PhotoSpaceService.
// PhotoService of NetShopOperateUtil's web reference). It answers on this machine: an uploaded picture is kept
// under Photos\<storeSortId>\ in the state folder and its new address is that file's file:// URL.
using System;
using System.IO;
using System.Xml.Linq;

namespace NetShop.OperateUtil.PhotoSpaceService
{
    public class PhotoService
    {
        public string Url { get; set; }

        /// <summary>
        /// Stores the picture; the answer is &lt;root&gt;&lt;isSuccess/&gt;&lt;newPicUrl/&gt;&lt;error/&gt;&lt;/root&gt;.
        /// </summary>
        public string AddUserLocalPicture(string loginSequence, int storeSortId, byte[] picture, string fileName, string fileExt)
        {
            string newPicUrl = string.Empty;
            string error = string.Empty;
            if (picture == null || picture.Length == 0)
            {
                error = "图片内容为空";
            }
            else
            {
                string ext = string.IsNullOrEmpty(fileExt) ? ".jpg" : (fileExt.StartsWith(".") ? fileExt : "." + fileExt);
                string path = Path.Combine(StandInFolders.State(Path.Combine("Photos", storeSortId.ToString())), Guid.NewGuid().ToString("N") + ext);
                File.WriteAllBytes(path, picture);
                newPicUrl = new Uri(path).AbsoluteUri;
            }
            return new XElement("root",
                new XElement("isSuccess", error.Length == 0 ? "true" : "false"),
                new XElement("newPicUrl", newPicUrl),
                new XElement("error", error)).ToString(SaveOptions.DisableFormatting);
        }
    }
}
