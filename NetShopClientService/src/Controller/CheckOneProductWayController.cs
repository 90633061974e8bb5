/*
 * Checks the pictures in one product's description. GetMatchPic finds the picture occurrences,
 * CheckItemContentPic.GetSourceUrlDic supplies each one's addresses, and
 * CheckProductWayController.GetPictureState rates them. CheckPicture removes any occurrence with a
 * bad address. DownloadPicture saves http pictures to disk and can point the description at the
 * local copy. MyProductCheck runs the full check on a BackgroundWorker, sends progress and a final
 * Type 5 message through MessageSend, and saves the results through the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.OperateUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 单个商品描述图片检测Controller：查找描述中的图片，检测、移除失效图片，下载图片到本地
    /// </summary>
    public class CheckOneProductWayController : BaseController
    {
        public delegate void MessageEventHandler(object sender, NewEventArgs e);

        public event MessageEventHandler MessageSend;

        private CheckOneProductService service;

        /// <summary>
        /// 检测后保存的商品图片检测记录
        /// </summary>
        public Entity shopProduct;

        public CheckOneProductWayController()
        {
            this.service = new CheckOneProductService();
        }

        /// <summary>
        /// 描述中的图片（img标签、图片地址、背景图片）
        /// </summary>
        public MatchCollection GetMatchPic(string content)
        {
            // A null description is treated as an empty one.
            return CheckItemContentPic.GetMatchPicPath(content ?? string.Empty);
        }

        /// <summary>
        /// 检测一处图片，图片失效时从描述中移除
        /// </summary>
        public string CheckPicture(string content, string oldPath, out bool isremove)
        {
            isremove = false;
            // A single address whose state is not 1 (valid) is enough to mark the whole occurrence
            // for removal.
            foreach (string url in CheckItemContentPic.GetSourceUrlDic(oldPath).Keys)
            {
                if (CheckProductWayController.GetPictureState(url) != 1)
                {
                    isremove = true;
                    break;
                }
            }
            if (isremove)
            {
                content = RemovePicture(content, oldPath);
            }
            return content;
        }

        /// <summary>
        /// 下载一处图片到 filePath\fileName，isReplacePicture 时用本地图片替换描述中的地址；超时时 overtime 为1
        /// </summary>
        public bool DownloadPicture(ref string content, string oldPath, string filePath, string fileName, bool isReplacePicture, ref int overtime)
        {
            bool success = false;
            foreach (string url in CheckItemContentPic.GetSourceUrlDic(oldPath).Keys)
            {
                // Only http and https addresses are downloaded. Local and file paths are skipped
                // and do not count as a success.
                if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                string extension = Path.GetExtension(new Uri(url).AbsolutePath);
                if (string.IsNullOrEmpty(extension))
                {
                    extension = ".jpg";
                }
                Directory.CreateDirectory(filePath);
                string localFile = Path.Combine(filePath, fileName + extension);
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Timeout = 30000;
                    using (WebResponse response = request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream file = File.Create(localFile))
                    {
                        stream.CopyTo(file);
                    }
                }
                catch (WebException ex)
                {
                    // Any web failure ends the whole method with false, even if an earlier address
                    // was already saved. Only a timeout sets overtime, and other exception types
                    // are not caught here.
                    if (ex.Status == WebExceptionStatus.Timeout)
                    {
                        overtime = 1;
                    }
                    return false;
                }
                if (isReplacePicture)
                {
                    // The local file is written into the description as a file: URI, which
                    // GetPictureState later checks with File.Exists.
                    content = content.Replace(url, new Uri(localFile).AbsoluteUri);
                }
                success = true;
            }
            return success;
        }

        /// <summary>
        /// 在后台线程中检测一个商品描述中的图片，完成后发出 Type 为5 的消息
        /// </summary>
        public void MyProductCheck(BackgroundWorker worker, string prdId)
        {
            worker.DoWork += delegate { CheckProduct(prdId); };
            worker.RunWorkerAsync();
        }

        private void CheckProduct(string prdId)
        {
            ProductCheckDTO dto = new ProductCheckDTO();
            try
            {
                Entity itemContent = null;
                Entity item = null;
                // Either entity may come back null, in which case the description and name fall
                // back to empty strings.
                service.GetItemContentByID(prdId, ref itemContent, ref item);
                string content = itemContent == null ? string.Empty : itemContent.GetString("content");
                string name = item == null ? string.Empty : item.GetString("name");

                IList<ProductCheckPicUrlDTO> lstPic = new List<ProductCheckPicUrlDTO>();
                MatchCollection matchs = GetMatchPic(content);
                dto.ProductMessage = name;
                // ProductCount is the number of picture occurrences. ProductPicCount is the
                // running number of addresses rated, sent once per occurrence as Type 2 progress.
                dto.ProductCount = matchs.Count;
                dto.Type = 2;
                for (int i = 0; i < matchs.Count; i++)
                {
                    foreach (string url in CheckItemContentPic.GetSourceUrlDic(matchs[i].Value).Keys)
                    {
                        lstPic.Add(new ProductCheckPicUrlDTO { ProductId = Renrafen.CommonUtil.DataConvert.ToInt(prdId), ProductName = name, PictureState = CheckProductWayController.GetPictureState(url) });
                    }
                    dto.ProductIndex = i + 1;
                    dto.ProductPicCount = lstPic.Count;
                    Send(dto);
                }
                IList<IList<ProductCheckPicUrlDTO>> listCount = new List<IList<ProductCheckPicUrlDTO>>();
                listCount.Add(lstPic);
                // All pictures go in as a single list because only this one product is checked.
                // shopProduct is passed by ref so the service can update it.
                service.SaveProductPicInfo(prdId, listCount, ref shopProduct);
            }
            catch (Exception ex)
            {
                WriteLog(ex, "商品图片检测失败");
                dto.Message = "商品图片检测失败，" + ex.Message;
            }
            // The final Type 5 message is sent even after a failure, and Message then holds the
            // error text.
            dto.Type = 5;
            dto.CkeckProductIsOver = true;
            Send(dto);
        }

        private void Send(ProductCheckDTO dto)
        {
            if (MessageSend != null)
            {
                MessageSend(this, new NewEventArgs(dto));
            }
        }

        /// <summary>
        /// 从描述中移除一处图片：img 标签整个移除，图片地址只移除地址
        /// </summary>
        private static string RemovePicture(string content, string oldPath)
        {
            // Only the first ordinal occurrence is removed, and content without oldPath comes back
            // unchanged.
            int index = content.IndexOf(oldPath, StringComparison.Ordinal);
            if (index < 0)
            {
                return content;
            }
            int length = oldPath.Length;
            // For a tag fragment, the removal extends to the next '>' after it. For example,
            // content "x<img src=p.jpg>y" with oldPath "<img src=p.jpg" removes 15 characters from
            // index 1, leaving "xy".
            if (oldPath.StartsWith("<"))
            {
                int end = content.IndexOf('>', index + length);
                if (end >= 0)
                {
                    length = end - index + 1;
                }
            }
            return content.Remove(index, length);
        }
    }
}
