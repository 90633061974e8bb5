/*
 * Runs the shop-wide product checks for the three check types on a BackgroundWorker thread.
 * CheckProducts sends a Type 1 message, dispatches to CheckComplete, CheckPictures or
 * CheckSameName, and always finishes with a Type 4 or 5 message carrying the counters. The
 * completeness and picture checks read products page by page using the filters from
 * SetProductFiter; the completeness check can instead take only the ids in listDTO. The duplicate
 * check groups rows by name and by seller code. The volatile isStop flag lets Stop end every loop
 * early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 网店医生的商品检测Controller。检测类型：1 商品完整性，2 商品描述图片，3 重复商品（同名、同商家编码）。
    /// 检测在后台线程中进行，进度通过 MessageSend 发出（ProductCheckDTO.Type：1 准备，2 图片检测进度，3 商品检测进度，
    /// 4 已停止，5 已完成），结果写入检测结果表（checkType 为0时为立即检测的数据，否则为保存的检测数据）。
    /// </summary>
    public class CheckProductWayController : BaseController
    {
        public delegate void MessageEventHandler(object sender, NewEventArgs e);

        public event MessageEventHandler MessageSend;

        /// <summary>
        /// The number of products read per page in the paged reads.
        /// </summary>
        private const int PageSize = 100;

        private ProductCheckService service;
        /// <summary>
        /// Filters applied to the whole-shop reads. They are set through SetProductFiter before any
        /// check that is not given listDTO.
        /// </summary>
        private IList<ProductFiterDTO> listFiter;
        private volatile bool isStop;
        /// <summary>
        /// Problem counters that carry across pages and are reported in every message. A run does
        /// not reset them, so callers reset them through setNumCount.
        /// </summary>
        private int unableNum;
        private int sameCodeNum;

        public CheckProductWayController()
        {
            this.service = new ProductCheckService();
        }

        public void SetProductFiter(IList<ProductFiterDTO> listFiter)
        {
            this.listFiter = listFiter;
        }

        public void Stop()
        {
            this.isStop = true;
        }

        public void Stop(bool isStop)
        {
            this.isStop = isStop;
        }

        /// <summary>
        /// 重置问题商品计数
        /// </summary>
        public void setNumCount(int num, int type)
        {
            this.unableNum = num;
            this.sameCodeNum = num;
        }

        public void DelProductCheckData(int type, int checkType)
        {
            service.DelProductCheckData(type, checkType);
        }

        /// <summary>
        /// 在后台线程中检测商品；listDTO 不为空时只检测其中各店铺的指定商品
        /// </summary>
        public void MyProductCheck(BackgroundWorker worker, int type, int checkType, IList<CheckFiterDTO> listDTO)
        {
            // Each call adds another DoWork handler to the worker, so a given worker should start
            // only one check.
            worker.DoWork += delegate { CheckProducts(type, checkType, listDTO); };
            worker.RunWorkerAsync();
        }

        private void CheckProducts(int type, int checkType, IList<CheckFiterDTO> listDTO)
        {
            // One dto is created per run, then updated and re-sent for every message, so counters
            // such as ProductIndex keep growing across pages.
            ProductCheckDTO dto = new ProductCheckDTO();
            dto.CheckType = checkType;
            dto.Type = 1;
            dto.Message = "正在准备检测数据...";
            Send(dto);
            try
            {
                // A type other than 1, 2 or 3 runs no check and still ends with the completion
                // message.
                if (type == 1)
                {
                    CheckComplete(dto, checkType, listDTO);
                }
                else if (type == 2)
                {
                    CheckPictures(dto, listDTO);
                }
                else if (type == 3)
                {
                    CheckSameName(dto, checkType, listDTO);
                }
                // The stop flag is read after the check returns. A stopped run is therefore
                // reported as stopped, with Type 4, rather than as failed.
                dto.Message = isStop ? "检测已停止" : "检测完成";
            }
            catch (Exception ex)
            {
                WriteLog(ex, "商品检测失败");
                dto.Message = "检测失败，" + ex.Message;
            }
            dto.IsUnableNum = unableNum;
            dto.sameCodeNum = sameCodeNum;
            dto.CkeckProductIsOver = true;
            // isStop stays set after a stopped run, and Stop(false) clears it.
            dto.Type = isStop ? 4 : 5;
            Send(dto);
        }

        #region 完整性
        private void CheckComplete(ProductCheckDTO dto, int checkType, IList<CheckFiterDTO> listDTO)
        {
            IList<Entity> shopList = service.GetShopDataEntity();
            // With listDTO, only the ids listed in its filters are checked, and they are read in
            // one call without paging. Filters without ids add nothing, and if there are no ids at
            // all the check ends with ProductCount 0.
            if (listDTO != null && listDTO.Count > 0)
            {
                List<int> ids = new List<int>();
                foreach (CheckFiterDTO filter in listDTO)
                {
                    if (filter.ListIds != null)
                    {
                        ids.AddRange(filter.ListIds);
                    }
                }
                dto.ProductCount = ids.Count;
                if (ids.Count == 0)
                {
                    return;
                }
                IList<Entity> list = null, listContent = null, amazonItems = null, warranties = null, warnings = null, keyWords = null, shops = null;
                Dictionary<int, Dictionary<int, string>> dicPics = null;
                service.GetProductData(ids, ref list, ref listContent, ref dicPics, ref shops, ref amazonItems, ref warranties, ref warnings, ref keyWords);
                CheckCompletePage(dto, checkType, list, listContent, dicPics, amazonItems, warranties, warnings, keyWords);
                return;
            }

            dto.ProductCount = service.GetProductCompleteContentCount(listFiter);
            // Pages continue while their first row offset is below the count and isStop is false.
            // For example, 250 products give pages 1, 2 and 3 at offsets 0, 100 and 200, and a
            // count of 0 runs no page.
            for (int pageIndex = 1; !isStop && (pageIndex - 1) * PageSize < dto.ProductCount; pageIndex++)
            {
                IList<Entity> list = null, listContent = null, amazonItems = null, warranties = null, warnings = null, keyWords = null;
                Dictionary<int, Dictionary<int, string>> dicPics = null;
                service.NewGetProductData(pageIndex, PageSize, listFiter, ref list, ref listContent, ref amazonItems, ref warranties, ref warnings, ref keyWords, ref dicPics);
                CheckCompletePage(dto, checkType, list, listContent, dicPics, amazonItems, warranties, warnings, keyWords);
            }
        }

        private void CheckCompletePage(ProductCheckDTO dto, int checkType, IList<Entity> list, IList<Entity> listContent, Dictionary<int, Dictionary<int, string>> dicPics,
            IList<Entity> amazonItems, IList<Entity> warranties, IList<Entity> warnings, IList<Entity> keyWords)
        {
            // A fresh checker per page does the platform check. Its own counter is not used,
            // because unableNum is kept here.
            CheckOneCompleteWayController checker = new CheckOneCompleteWayController();
            IList<ProductCheckCompleteDTO> lstResult = new List<ProductCheckCompleteDTO>();
            foreach (Entity product in list)
            {
                if (isStop)
                {
                    break;
                }
                int productId = product.GetInt("id");
                // Products without pictures get an empty dictionary, so the checker never receives
                // null pictures.
                Dictionary<int, string> pics = dicPics != null && dicPics.ContainsKey(productId) ? dicPics[productId] : new Dictionary<int, string>();
                // shopList is passed as null. The Amazon entities are looked up by itemId and are
                // null when absent.
                string reason = checker.CheckPrdComplete(product, listContent, pics, null,
                    FindByItemId(amazonItems, productId), FindByItemId(warranties, productId), FindByItemId(warnings, productId), FindByItemId(keyWords, productId));
                if (!string.IsNullOrEmpty(reason))
                {
                    unableNum++;
                    lstResult.Add(new ProductCheckCompleteDTO { ProductId = productId, ProductName = product.GetString("name"), ShopId = product.GetInt("shopId"), Valid = 0, InvalidReason = reason });
                }
                // ProductIndex counts every product checked, not just incomplete ones, and is sent
                // as Type 3 progress after each product.
                dto.ProductIndex++;
                dto.ProductMessage = product.GetString("name");
                dto.IsUnableNum = unableNum;
                dto.Type = 3;
                Send(dto);
            }
            // Only incomplete products are saved. A page cut short by Stop still saves what it
            // found before stopping.
            service.SaveProductComplete(lstResult, checkType);
        }

        /// <summary>
        /// A linear search that returns the first row with that itemId, or null for a null list or
        /// no match.
        /// </summary>
        private static Entity FindByItemId(IList<Entity> list, int itemId)
        {
            if (list != null)
            {
                foreach (Entity entity in list)
                {
                    if (entity.GetInt("itemId") == itemId)
                    {
                        return entity;
                    }
                }
            }
            return null;
        }
        #endregion

        #region 描述图片
        private void CheckPictures(ProductCheckDTO dto, IList<CheckFiterDTO> listDTO)
        {
            dto.ProductCount = service.GetProductContentCount(listFiter);
            for (int pageIndex = 1; !isStop && (pageIndex - 1) * PageSize < dto.ProductCount; pageIndex++)
            {
                DataTable dt = service.GetProductContent(listFiter, pageIndex, PageSize);
                IList<IList<ProductCheckPicUrlDTO>> listCount = new List<IList<ProductCheckPicUrlDTO>>();
                foreach (DataRow row in dt.Rows)
                {
                    if (isStop)
                    {
                        break;
                    }
                    int productId = DataConvert.ToInt(row["id"]);
                    string name = DataConvert.ToString(row["name"]);
                    IList<ProductCheckPicUrlDTO> lstPic = new List<ProductCheckPicUrlDTO>();
                    // Every address in every picture occurrence is rated. A product with no
                    // pictures yields an empty list, which is still saved.
                    foreach (Match match in CheckItemContentPic.GetMatchPicPath(DataConvert.ToString(row["content"])))
                    {
                        foreach (string url in CheckItemContentPic.GetSourceUrlDic(match.Value).Keys)
                        {
                            lstPic.Add(new ProductCheckPicUrlDTO { ProductId = productId, ProductName = name, PictureState = GetPictureState(url) });
                        }
                    }
                    // A product counts once as a problem however many of its pictures are bad,
                    // because the loop breaks at the first non-valid state.
                    foreach (ProductCheckPicUrlDTO pic in lstPic)
                    {
                        if (pic.PictureState != 1)
                        {
                            unableNum++;
                            break;
                        }
                    }
                    listCount.Add(lstPic);
                    dto.ProductIndex++;
                    dto.ProductPicCount += lstPic.Count;
                    dto.ProductMessage = name;
                    dto.IsUnableNum = unableNum;
                    dto.Type = 2;
                    Send(dto);
                }
                // Each page's results are saved before the next page is read. A stop therefore
                // keeps the earlier pages plus the rows rated so far on the current one.
                service.SaveProductPicInfo(listCount);
            }
        }

        /// <summary>
        /// 图片状态：1 有效，2 图片不存在（网络图片无法访问），3 未设置（地址为空），4 不存在（本地图片文件不存在）
        /// </summary>
        internal static int GetPictureState(string url)
        {
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(url.Trim()))
            {
                return 3;
            }
            // file: URIs are converted to a local path before the existence check. Any other
            // non-http value is taken as a plain file path.
            if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                return File.Exists(new Uri(url).LocalPath) ? 1 : 4;
            }
            if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                return File.Exists(url) ? 1 : 4;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // A HEAD request with a 10-second timeout checks reachability without downloading
                // the picture body.
                request.Method = "HEAD";
                request.Timeout = 10000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // HttpWebRequest throws WebException for 4xx and 5xx replies, so those end in
                    // the catch below and also give 2.
                    return (int)response.StatusCode < 400 ? 1 : 2;
                }
            }
            catch (WebException)
            {
                return 2;
            }
            catch (UriFormatException)
            {
                return 2;
            }
        }
        #endregion

        #region 重复商品
        private void CheckSameName(ProductCheckDTO dto, int checkType, IList<CheckFiterDTO> listDTO)
        {
            int count = 0;
            // With listDTO, the service reads only the listed products. Otherwise the filters are
            // used, and count may be set through ref.
            IList<DataTable> tables = listDTO != null && listDTO.Count > 0 ? service.GetSameNameData(listDTO) : service.GetSameNameData(listFiter, ref count);
            IList<DataTable> groups = new List<DataTable>();
            foreach (DataTable dt in tables)
            {
                // ProductCount is the largest table row count seen so far, and ProductIndex is the
                // size of the current table.
                count = Math.Max(count, dt.Rows.Count);
                dto.ProductCount = count;
                // Each table is grouped twice, by name and by seller code. unableNum counts
                // duplicate-name groups and sameCodeNum counts duplicate-code groups, not
                // products.
                AddGroups(dt, "name", 0, groups, ref unableNum);
                AddGroups(dt, "code", 1, groups, ref sameCodeNum);
                dto.ProductIndex = dt.Rows.Count;
                dto.IsUnableNum = unableNum;
                dto.sameCodeNum = sameCodeNum;
                dto.Type = 3;
                Send(dto);
                // Stop is checked only between tables. Returning here skips InsertSameNameData, so
                // a stopped run saves no duplicate groups.
                if (isStop)
                {
                    return;
                }
            }
            service.InsertSameNameData(groups, checkType);
        }

        /// <summary>
        /// 按列分组，两条以上的组作为一组重复商品（IsSameNameOrSameCode：0 同名，1 同商家编码）
        /// </summary>
        private static void AddGroups(DataTable dt, string column, int sameNameOrSameCode, IList<DataTable> groups, ref int groupCount)
        {
            // Keys are trimmed and compared case-sensitively, and blank values are skipped. For
            // example, names "A", "A ", " B" and "" give a two-row group for A, which is kept, and
            // a one-row group for B, which is dropped.
            Dictionary<string, DataTable> dic = new Dictionary<string, DataTable>();
            foreach (DataRow row in dt.Rows)
            {
                string key = DataConvert.ToString(row[column]).Trim();
                if (key.Length == 0)
                {
                    continue;
                }
                DataTable group;
                if (!dic.TryGetValue(key, out group))
                {
                    // Each group copies the source schema and adds the IsSameNameOrSameCode
                    // column, so the same row can appear in both a name group and a code group.
                    group = dt.Clone();
                    group.Columns.Add("IsSameNameOrSameCode", typeof(int));
                    dic[key] = group;
                }
                DataRow newRow = group.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // Values are copied column by column because a DataRow that belongs to dt
                    // cannot be added to another table.
                    newRow[col.ColumnName] = row[col];
                }
                newRow["IsSameNameOrSameCode"] = sameNameOrSameCode;
                group.Rows.Add(newRow);
            }
            foreach (DataTable group in dic.Values)
            {
                if (group.Rows.Count > 1)
                {
                    groups.Add(group);
                    groupCount++;
                }
            }
        }
        #endregion

        private void Send(ProductCheckDTO dto)
        {
            if (MessageSend != null)
            {
                MessageSend(this, new NewEventArgs(dto));
            }
        }
    }
}
