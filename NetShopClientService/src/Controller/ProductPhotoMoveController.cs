/*
 * Moves the pictures used in product descriptions into a chosen picture space and rewrites each
 * description to point at the new addresses. Init, MovePhoto and MoveCompleted are
 * BackgroundWorker handlers meant to run in that order; MovePhoto resets and fills the success and
 * fail counters that MoveCompleted reports. For each product, the description is read and its
 * distinct picture urls are pulled out. Each picture is then downloaded or read from disk and
 * uploaded through the uploader chosen by SpaceValue, and the rewritten description is saved in
 * its own transaction. The UI learns about progress and results only through the MessageSend,
 * PhotoMoveInited and MoveFinish events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

using DataUtil;
using NetShop.Client.Service;
using NetShop.OperateUtil;
using NetShop.OperateUtil.Ralsavel;
using NetShop.OperateUtil.Top;
using NetShop.OperateUtil.Yupoo;
using NetShop.OperateUtil.Zenlelia;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 商品描述图片搬家Controller：把商品描述中的图片上传到所选的图片空间（DirId 为存放的分类），并把描述中的地址换为新地址。
    /// Init、MovePhoto、MoveCompleted 由界面的后台任务调用
    /// </summary>
    public class ProductPhotoMoveController : BaseController
    {
        public delegate void MessageEventHandler(object sender, MessageEventArgs e);
        public delegate void MoveFinishEventHandler(object sender, FinishMoveArgs e);
        public delegate void PhotoMoveEventHandler(object sender, PhotoMoveEventArgs e);

        /// <summary>
        /// 准备搬家的商品的消息
        /// </summary>
        public const string _Loading = "loading";
        /// <summary>
        /// 正在搬家的商品的消息开头
        /// </summary>
        public const string _TotalNumStart = "共有";

        /// <summary>
        /// Carries per-product status and can fire several times for one product, with one final
        /// message using itemId 0 when the run ends.
        /// </summary>
        public event MessageEventHandler MessageSend;
        public event MoveFinishEventHandler MoveFinish;
        public event PhotoMoveEventHandler PhotoMoveInited;

        private ProductPhotoMoveService service;
        /// <summary>
        /// Used only by the default branch of UploadPicture, as the first argument to
        /// AddUserLocalPicture.
        /// </summary>
        private string loginSequence;
        /// <summary>
        /// The caller's list. MovePhoto copies it before looping over it.
        /// </summary>
        private List<int> lstPrdId;
        /// <summary>
        /// Both counters are reset at the start of MovePhoto and read by MoveCompleted for the
        /// summary text.
        /// </summary>
        private int successPrdCount;
        private int failPrdCount;

        public ProductPhotoMoveController(string loginSequence, List<int> lstPrdId)
        {
            this.service = new ProductPhotoMoveService();
            this.loginSequence = loginSequence;
            this.lstPrdId = lstPrdId;
        }

        /// <summary>
        /// Only the uploaders for SpaceValue "2" and "3" use this.
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 图片空间中存放图片的分类Id
        /// </summary>
        public string DirId { get; set; }
        /// <summary>
        /// 图片空间类型
        /// </summary>
        public string SpaceValue { get; set; }
        /// <summary>
        /// 是否从描述中清除搬家失败的图片
        /// </summary>
        public bool AutoClearFailPic { get; set; }

        /// <summary>
        /// 初始化：统计需要搬家的商品
        /// </summary>
        public void Init(object sender, DoWorkEventArgs e)
        {
            string moveInfo;
            try
            {
                // Only counts the ids. A null list ends up in the catch, and the error text is
                // sent through the same event.
                moveInfo = "共有" + lstPrdId.Count + "个商品的描述图片需要搬家";
            }
            catch (Exception ex)
            {
                WriteLog(ex, "读取图片空间信息失败");
                moveInfo = "读取图片空间信息错误：" + ex.Message;
            }
            // The event is raised in both cases, with either the count text or the error text as
            // moveInfo.
            if (PhotoMoveInited != null)
            {
                PhotoMoveInited(this, new PhotoMoveEventArgs { moveInfo = moveInfo });
            }
        }

        /// <summary>
        /// 搬家：逐个商品上传描述中的图片，替换地址后保存描述
        /// </summary>
        public void MovePhoto(object sender, DoWorkEventArgs e)
        {
            // If sender is not a BackgroundWorker, worker is null and both the cancellation check
            // and progress reporting are skipped.
            BackgroundWorker worker = sender as BackgroundWorker;
            successPrdCount = 0;
            failPrdCount = 0;
            NetShop.OperateUtil.PhotoSpaceService.PhotoService photoService = WebServiceFactory.PhotoService;
            // Looping over a copy means changes to the caller's list during the run do not affect
            // the loop.
            List<int> lstId = new List<int>(lstPrdId);
            for (int i = 0; i < lstId.Count; i++)
            {
                // Cancellation is only checked between products, so a product already being moved
                // finishes first.
                if (worker != null && worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                int itemId = lstId[i];
                Send(new MessageEventArgs { itemId = itemId, message = _Loading });
                if (worker != null && worker.WorkerReportsProgress)
                {
                    // Multiplies before the integer division. For product 2 of 3 this gives 200 /
                    // 3 = 66.
                    worker.ReportProgress((i + 1) * 100 / lstId.Count, "正在搬家第" + (i + 1) + "个商品，共" + lstId.Count + "个");
                }
                try
                {
                    MoveProductPhoto(photoService, itemId);
                }
                catch (Exception ex)
                {
                    WriteLog(ex, "图片搬家失败");
                    failPrdCount++;
                    Send(new MessageEventArgs { itemId = itemId, message = "搬家失败，" + ex.Message, moveReset = true });
                }
            }
        }

        private void MoveProductPhoto(NetShop.OperateUtil.PhotoSpaceService.PhotoService photoService, int itemId)
        {
            // If the product is missing, the description is empty, no urls are found, and an empty
            // description is saved for that item.
            EntityCustom product = service.GetMoveProductInfo(itemId);
            string content = product == null ? string.Empty : product.GetString("content");
            List<string> urls = new List<string>();
            // One match can give several source urls. A url found in more than one match is
            // uploaded only once.
            foreach (Match match in CheckItemContentPic.GetMatchPicPath(content))
            {
                foreach (string url in CheckItemContentPic.GetSourceUrlDic(match.Value).Keys)
                {
                    if (!urls.Contains(url))
                    {
                        urls.Add(url);
                    }
                }
            }
            int success = 0;
            int fail = 0;
            for (int i = 0; i < urls.Count; i++)
            {
                Send(new MessageEventArgs { itemId = itemId, message = _TotalNumStart + urls.Count + "张图片，正在搬家第" + (i + 1) + "张" });
                string newUrl = UploadPicture(photoService, urls[i]);
                // When an upload fails, AutoClearFailPic decides whether the old address is
                // removed from the text or left as it is.
                if (string.IsNullOrEmpty(newUrl))
                {
                    fail++;
                    if (AutoClearFailPic)
                    {
                        content = content.Replace(urls[i], string.Empty);
                    }
                    continue;
                }
                // Replace swaps plain substrings everywhere in the text, so every place the url
                // appears gets the new address.
                content = content.Replace(urls[i], newUrl);
                success++;
            }
            // The description is saved even when some pictures failed, so the replacements that
            // worked are kept.
            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                service.UpdateProductContent(dbHelper, itemId, content);
                dbHelper.Commit();
            }
            catch
            {
                // Rolls back and rethrows, so MovePhoto logs the product and counts it as failed.
                dbHelper.Rollback();
                throw;
            }
            // When AutoClearFailPic is on, the failed pictures were removed, so the product still
            // counts as a success. For example, 5 urls with 2 failures gives "搬家成功3张图片" when
            // clearing is on, or a failed product reporting 2 failures when it is off.
            if (fail > 0 && !AutoClearFailPic)
            {
                failPrdCount++;
                Send(new MessageEventArgs { itemId = itemId, message = "共有" + fail + "张图片搬家失败", moveReset = true });
            }
            else
            {
                successPrdCount++;
                Send(new MessageEventArgs { itemId = itemId, message = "搬家成功" + success + "张图片", successCount = success.ToString(), moveReset = true });
            }
        }

        /// <summary>
        /// 上传一张图片到所选的图片空间（SpaceValue：1 甩手掌柜，2 淘宝，3 拍拍，4 又拍，5 招财猫），返回新地址（失败为null）
        /// </summary>
        private string UploadPicture(NetShop.OperateUtil.PhotoSpaceService.PhotoService photoService, string url)
        {
            byte[] picture;
            try
            {
                // Urls starting with "http" in any case, including https, are downloaded. Anything
                // else is read as a file, with file: URIs first turned into a local path.
                if (url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    using (WebClient client = new WebClient())
                    {
                        picture = client.DownloadData(url);
                    }
                }
                else
                {
                    picture = File.ReadAllBytes(url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url);
                }
            }
            catch (Exception ex)
            {
                WriteLog(ex, "读取图片失败：" + url);
                return null;
            }
            // The name sent to the space is the part of the url after its last separator.
            string name = Path.GetFileName(url);
            string newUrl;
            string errorMessage;
            // Cases "2" to "5" fill newUrl through out parameters and then reach the empty check
            // at the end. Any other value, including null, goes to the PhotoService web service
            // instead.
            switch (SpaceValue)
            {
                case "2":
                    // This space gets DirId parsed as a long; "3" gets it as a string, and "5"
                    // gets it with "/" added to the end.
                    new TaobaoUploadPicture().UploadPicture(ShopId, DataConvert.ToLong(DirId), picture, name, null, out newUrl, out errorMessage);
                    break;
                case "3":
                    new RalsavelUploadPicture().UploadPicture(ShopId, DirId, picture, name, out newUrl, out errorMessage);
                    break;
                case "4":
                    YupooUploadPicture yupoo = new YupooUploadPicture();
                    yupoo.UploadPicture(yupoo.GetYupooAblum(), name, picture, url, out newUrl, out errorMessage);
                    break;
                case "5":
                    newUrl = ZenleliaUploadPicture.fileUPLoad(DirId + "/", name, picture, out errorMessage);
                    break;
                default:
                    XmlDocument document = new XmlDocument();
                    // The service answers in XML: isSuccess decides the result, newPicUrl holds
                    // the address, and the file extension is taken from the original url.
                    document.LoadXml(photoService.AddUserLocalPicture(loginSequence, DataConvert.ToInt(DirId), picture, null, Path.GetExtension(url)));
                    if (!DataConvert.ToBoolean(document.SelectSingleNode("//isSuccess").InnerText))
                    {
                        return null;
                    }
                    return document.SelectSingleNode("//newPicUrl").InnerText;
            }
            // An empty address is turned into null, so the caller only has to check for one
            // failure value.
            return string.IsNullOrEmpty(newUrl) ? null : newUrl;
        }

        /// <summary>
        /// 搬家结束
        /// </summary>
        public void MoveCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // itemId 0 marks the end-of-run message, which does not belong to any product.
            MessageEventArgs args = new MessageEventArgs { itemId = 0, moveReset = true };
            if (e.Error != null)
            {
                // An exception that escaped the worker is flagged as urgent and sent with its
                // message, and the summary text is still set.
                args.UrgentErrOccor = true;
                args.UrgentErrInfo = e.Error.Message;
            }
            // A cancelled run only reports that the move stopped, without the partial counts.
            args.message = e.Cancelled ? "图片搬家已停止" : "图片搬家完成，成功" + successPrdCount + "个商品，失败" + failPrdCount + "个商品";
            Send(args);
            if (MoveFinish != null)
            {
                MoveFinish(this, new FinishMoveArgs());
            }
        }

        /// <summary>
        /// Raises MessageSend only when something has subscribed; otherwise the message is dropped.
        /// </summary>
        private void Send(MessageEventArgs args)
        {
            if (MessageSend != null)
            {
                MessageSend(this, args);
            }
        }
    }
}
