/*
 * Reads products from a tab- or comma-separated file, or from an .sdf package, into dictionaries
 * keyed by the English field names of CsvFields, then saves each into every chosen shop. ImportCsv
 * runs on a BackgroundWorker: it first reads the product list for each distinct shop to get the
 * total, then calls SaveProduct for every product. SaveProduct writes sp_item, sp_itemContent and
 * category rows in one transaction and records a pending upload operation. ReadRecord does the
 * low-level splitting for ReadProducts, and GetValue and SetValue turn missing or empty fields
 * into empty strings or shop defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;

using DataUtil;
using NetShop.Client.DTO;
using NetShop.Client.Service;
using NetShop.Common;
using NetShop.OperateUtil;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 导入CSV解析Controller：读淘宝助理、淘宝助理5或拍拍助理的CSV（CsvWriteController 所写的字段），
    /// 把每个商品存为所选网店的新商品（待上传）。ImportCsv 由界面的后台任务调用，参数为
    /// [文件, 网店列表（Bean：Name 为网店Id，Value 为是否使用网店默认值）, 是否全部作为新商品]；
    /// 过程消息经 MessageSend 报告，最后一条带新商品的Id。ImportOrders（CsvParseController.Orders.cs）从CSV文件导入订单（ImportOrderSecondSetpUC），消息同样经 MessageSend
    /// </summary>
    public partial class CsvParseController : BaseController
    {
        public delegate void MessageEventHandler(object sender, CsvEventArgs e);

        /// <summary>
        /// 导入过程消息
        /// </summary>
        public event MessageEventHandler MessageSend;

        private ImportCsvService service;

        public CsvParseController()
        {
            this.service = new ImportCsvService();
        }

        /// <summary>
        /// 读取商品所属店铺
        /// </summary>
        public void OnGetShopId(int itemId)
        {
            service.GetShopId(itemId);
        }

        /// <summary>
        /// 读出CSV中的商品：每个商品为英文字段名到值的字典
        /// </summary>
        public IList<Dictionary<string, string>> ReadProducts(string filePath)
        {
            IList<Dictionary<string, string>> products = new List<Dictionary<string, string>>();
            using (StreamReader reader = new StreamReader(filePath, Encoding.Default, true))
            {
                string[] header = null;
                string[] record;
                // Records come from ReadRecord one at a time, so a quoted value spanning several
                // physical lines arrives as one record.
                while ((record = ReadRecord(reader)) != null)
                {
                    // Until the header is found every record is skipped; if no record ever holds a
                    // name that maps to title, the method returns an empty list.
                    if (header == null)
                    {
                        // 字段行是首个能认出“名称”字段的行（淘宝助理5的“version 1.00”行在其前）
                        foreach (string name in record)
                        {
                            if (CsvFields.GetKey(name.Trim()) == "title")
                            {
                                header = record;
                                break;
                            }
                        }
                        continue;
                    }
                    // 淘宝助理5在英文字段行后还有中文字段行
                    if (record.Length > 0 && CsvFields.GetKey(record[0].Trim()) == "title")
                    {
                        continue;
                    }
                    Dictionary<string, string> product = new Dictionary<string, string>();
                    // Cells are paired with header positions: a shorter record simply lacks the
                    // later keys, extra cells are ignored, columns whose names CsvFields does not
                    // know are dropped, and values are kept untrimmed.
                    for (int i = 0; i < header.Length && i < record.Length; i++)
                    {
                        string key = CsvFields.GetKey(header[i].Trim());
                        if (key != null)
                        {
                            product[key] = record[i];
                        }
                    }
                    // Rows without a non-empty title, such as blank lines, are not returned.
                    if (product.ContainsKey("title") && !string.IsNullOrEmpty(product["title"]))
                    {
                        products.Add(product);
                    }
                }
            }
            return products;
        }

        /// <summary>
        /// 读出甩手掌柜数据包（CsvWriteController 导出的 .sdf）中某平台的商品，字段同 ReadProducts
        /// </summary>
        public IList<Dictionary<string, string>> ReadPackageProducts(string sdfFile, int sysId)
        {
            IList<Dictionary<string, string>> products = new List<Dictionary<string, string>>();
            DataTable dt = new DataTable();
            // The adapter's Fill opens and closes the connection itself; the using block disposes
            // it, so all rows are in memory before any conversion starts.
            using (System.Data.SqlServerCe.SqlCeConnection connection = new System.Data.SqlServerCe.SqlCeConnection(string.Format(@"Data Source={0};Password={1}", sdfFile, string.Empty)))
            {
                System.Data.SqlServerCe.SqlCeCommand command = new System.Data.SqlServerCe.SqlCeCommand(
                    "select i.*, c.content from sp_item i left join sp_itemContent c on c.itemId = i.id where i.del = 0 and i.sysId = @sysId", connection);
                command.Parameters.AddWithValue("@sysId", sysId);
                new System.Data.SqlServerCe.SqlCeDataAdapter(command).Fill(dt);
            }
            // ExportCsvService is used here only to turn a category id into the category key
            // placed in cid, the same lookup the CSV export uses.
            ExportCsvService sorts = new ExportCsvService();
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, string> product = new Dictionary<string, string>();
                // Every key of the CsvFields.Taobao set is tried; cid has no column of its own and
                // comes from spSortId, and a key whose column is missing from the result is left
                // out of the dictionary.
                foreach (string key in CsvFields.Taobao.Keys)
                {
                    string column = CsvFields.GetColumn(key);
                    if (key == "cid")
                    {
                        string sortId = dt.Columns.Contains("spSortId") ? DataConvert.ToString(row["spSortId"]) : string.Empty;
                        if (!string.IsNullOrEmpty(sortId))
                        {
                            product[key] = sorts.GetSortKeyBySortId(sortId, sysId);
                        }
                    }
                    else if (column != null && dt.Columns.Contains(column))
                    {
                        object value = row[column];
                        // Floating and decimal values keep at most two decimals, for example 12.50
                        // becomes "12.5" and 3.456 becomes "3.46"; everything else goes through
                        // DataConvert.ToString.
                        product[key] = value is decimal || value is double || value is float ? DataConvert.ToDecimal(value).ToString("0.##") : DataConvert.ToString(value);
                    }
                }
                // Items without a name are dropped, as in ReadProducts.
                if (!string.IsNullOrEmpty(GetValue(product, "title")))
                {
                    products.Add(product);
                }
            }
            return products;
        }

        /// <summary>
        /// 读一条记录：字段以制表符（或逗号）分隔，引号中的值可含分隔符、换行与成对的引号
        /// </summary>
        private static string[] ReadRecord(TextReader reader)
        {
            string line = reader.ReadLine();
            if (line == null)
            {
                return null;
            }
            // The separator is chosen from the record's first line only: a tab anywhere, or no
            // comma at all, means tab, otherwise comma. For example a,"b,c" splits into a and b,c.
            char separator = line.IndexOf('\t') >= 0 || line.IndexOf(',') < 0 ? '\t' : ',';
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool inQuotes = false;
            int i = 0;
            while (true)
            {
                // At the end of a physical line inside an open quote, the next line is read and
                // joined with a CR LF pair, so a quoted description may span lines; if the file
                // ends first, the partial field is kept.
                if (i >= line.Length)
                {
                    if (inQuotes)
                    {
                        string next = reader.ReadLine();
                        if (next == null)
                        {
                            break;
                        }
                        field.Append("\r\n");
                        line = next;
                        i = 0;
                        continue;
                    }
                    break;
                }
                char c = line[i];
                if (inQuotes)
                {
                    if (c == '"')
                    {
                        // Inside quotes a doubled quote adds one quote character and skips the
                        // second, so "a""b" gives a"b; a single quote ends quoting and any later
                        // characters go into the same field.
                        if (i + 1 < line.Length && line[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                        {
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"' && field.Length == 0)
                {
                    inQuotes = true;
                }
                else if (c == separator)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                {
                    field.Append(c);
                }
                i++;
            }
            // The last field is always added, so an empty line yields one empty field rather than
            // none, and a trailing separator yields a final empty field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// 导入
        /// </summary>
        public void ImportCsv(object sender, DoWorkEventArgs e)
        {
            // The worker is null when the method is called without a BackgroundWorker;
            // cancellation checks and progress reports are then skipped.
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            string filePath = DataConvert.ToString(args[0]);
            IList<Bean> shops = args[1] as IList<Bean>;
            // When the third argument is absent every product is saved as new; otherwise it
            // decides whether products with a merchant code may overwrite existing items.
            bool checkAllNew = args.Length <= 2 || DataConvert.ToBoolean(args[2]);

            // 甩手掌柜数据包（解包后的 .sdf）按网店的平台取其中的商品，CSV 的商品存入每个所选网店
            bool isPackage = string.Equals(Path.GetExtension(filePath), ".sdf", StringComparison.OrdinalIgnoreCase);
            Dictionary<int, IList<Dictionary<string, string>>> shopProducts = new Dictionary<int, IList<Dictionary<string, string>>>();
            int total = 0;
            foreach (Bean shop in shops)
            {
                int shopId = DataConvert.ToInt(shop.Name);
                // Duplicate shop ids are skipped here, so each shop's list is read once; for a CSV
                // file the same file is parsed once per distinct shop.
                if (shopProducts.ContainsKey(shopId))
                {
                    continue;
                }
                // For a package the shop's platform id selects which items are read, so shops of
                // different platforms may receive different lists.
                IList<Dictionary<string, string>> list = isPackage
                    ? ReadPackageProducts(filePath, NetShopEngine.ShopGetter.GetShopById(shopId).GetInt("sysId"))
                    : ReadProducts(filePath);
                shopProducts[shopId] = list;
                total += list.Count;
            }
            // The sum of all per-shop lists is sent first as the progress maximum.
            OnMessageSend("正在导入商品...", 0, total, null);
            List<int> lstNewItemIds = new List<int>();
            int successCount = 0;
            List<int> doneShops = new List<int>();
            foreach (Bean shop in shops)
            {
                int shopId = DataConvert.ToInt(shop.Name);
                // doneShops repeats the duplicate check of the first loop so a shop listed twice
                // is saved into only once.
                if (doneShops.Contains(shopId))
                {
                    continue;
                }
                doneShops.Add(shopId);
                IList<Dictionary<string, string>> products = shopProducts[shopId];
                // A Bean whose Value is true loads the shop's default values, used only where a
                // file field is empty; otherwise defaultValue stays null and no defaults apply.
                ShopDefaultValueDTO defaultValue = DataConvert.ToBoolean(shop.Value) ? new ShopService().GetShopDefaultValue(shopId) : null;
                foreach (Dictionary<string, string> product in products)
                {
                    // On cancellation the method returns at once: products already saved stay
                    // saved, and no final message or Result is produced.
                    if (worker != null && worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // SaveProduct rethrows on failure, so one failing product ends the whole
                    // import with that exception after the earlier products were committed.
                    int itemId = SaveProduct(shopId, product, defaultValue, checkAllNew);
                    lstNewItemIds.Add(itemId);
                    successCount++;
                    if (worker != null && worker.WorkerReportsProgress)
                    {
                        worker.ReportProgress(successCount, "正在导入第 " + successCount + " 条商品...");
                    }
                }
            }
            // The last message carries the new item ids, the same list placed in e.Result.
            OnMessageSend("共导入" + successCount + "条商品", successCount, -1, lstNewItemIds);
            e.Result = lstNewItemIds;
        }

        /// <summary>
        /// 把一个商品存到网店：作为新商品（或按商家编码覆盖网店中已有的商品），记下待上传的操作。返回商品Id
        /// </summary>
        public int SaveProduct(int shopId, Dictionary<string, string> product, ShopDefaultValueDTO defaultValue, bool checkAllNew)
        {
            Entity shop = NetShopEngine.ShopGetter.GetShopById(shopId);
            int sysId = shop.GetInt("sysId");
            string code = GetValue(product, "outer_id");
            Entity existing = null;
            // An existing item is looked up only when not every product is new and this one has a
            // merchant code; the lookup runs before the transaction and matches a non-deleted item
            // of the same shop with that code.
            if (!checkAllNew && !string.IsNullOrEmpty(code))
            {
                existing = new Entity("sp_item").GetFirstByWhere("shopId={0} and code={1} and del=0", new object[] { shopId, code });
            }

            IDbHelper dbHelper = DbHelperFactory.GetDbHelper();
            try
            {
                dbHelper.BeginTransaction();
                // Reusing the found entity keeps its stored values for columns not set below; the
                // helper is reassigned so every write joins this transaction.
                Entity item = existing == null ? new Entity("sp_item", dbHelper) : existing;
                item.DbHelper = dbHelper;
                item["shopId"] = shopId;
                item["sysId"] = sysId;
                item["name"] = GetValue(product, "title");
                item["code"] = code;
                item["price"] = DataConvert.ToDecimal(GetValue(product, "price"));
                // nums, sellType and validDate take the raw text, while the numeric fields go
                // through DataConvert.
                item["nums"] = GetValue(product, "num");
                item["newOrOld"] = DataConvert.ToInt(GetValue(product, "stuff_status"));
                item["sellType"] = GetValue(product, "item_type");
                item["priceRise"] = DataConvert.ToDouble(GetValue(product, "auction_increment"));
                item["validDate"] = GetValue(product, "valid_thru");
                item["auctionPoint"] = DataConvert.ToDouble(GetValue(product, "auction_point"));
                SetValue(item, "provinceName", GetValue(product, "location_state"), defaultValue == null ? null : defaultValue.provinceName);
                SetValue(item, "cityName", GetValue(product, "location_city"), defaultValue == null ? null : defaultValue.cityName);
                // The address codes are looked up after SetValue, so a province or city filled
                // from the shop defaults also gets its code; the last argument tells province from
                // city.
                item["province"] = service.GetAddressCodeByAddressName(sysId, item.GetString("provinceName"), true);
                item["city"] = service.GetAddressCodeByAddressName(sysId, item.GetString("cityName"), false);
                SetValue(item, "shipWay", GetValue(product, "freight_payer"), defaultValue == null ? null : defaultValue.shipWay.ToString());
                SetValue(item, "shipSlow", GetValue(product, "post_fee"), defaultValue == null ? null : defaultValue.shipSlow.ToString());
                SetValue(item, "shipEMS", GetValue(product, "ems_fee"), defaultValue == null ? null : defaultValue.shipEMS.ToString());
                SetValue(item, "shipFast", GetValue(product, "express_fee"), defaultValue == null ? null : defaultValue.shipFast.ToString());

                int itemId;
                if (existing == null)
                {
                    // A new item gets its id from ProductDetailService.Insert and then one
                    // description row in sp_itemContent.
                    itemId = new ProductDetailService().Insert(dbHelper, false, item, null, null);
                    Entity content = new Entity("sp_itemContent", dbHelper);
                    content["itemId"] = itemId;
                    content["content"] = GetValue(product, "description");
                    content["modifyDate"] = DateTime.Now;
                    content.Insert();
                }
                else
                {
                    itemId = existing.GetInt("id");
                    item["modifyDate"] = DateTime.Now;
                    item.UpdateByKey();
                    // For an existing item the description row is updated only if one exists; none
                    // is created here.
                    Entity content = new Entity("sp_itemContent", dbHelper).GetFirstByWhere("itemId={0}", new object[] { itemId });
                    if (content != null)
                    {
                        content["content"] = GetValue(product, "description");
                        content["modifyDate"] = DateTime.Now;
                        content.UpdateByKey();
                    }
                    // The item's old platform categories are removed so that the cid value below
                    // replaces them rather than adding to them; with an empty cid the item is left
                    // with none.
                    new Entity("sp_sysSort", dbHelper).DeleteByWhere("itemId={0}", itemId);
                }
                string sortKeys = GetValue(product, "cid");
                if (!string.IsNullOrEmpty(sortKeys))
                {
                    // cid holds the category key text exactly as read, which AddNewSort handles
                    // for this platform, item and shop.
                    service.AddNewSort(dbHelper, sysId, itemId, shopId, sortKeys);
                }
                // The recorded operation is Add for a new item and Update for an overwritten one.
                new ProductBase().SaveItemOperation(dbHelper, itemId, existing == null ? ListOperationEnum.Add : ListOperationEnum.Update);
                dbHelper.Commit();
                return itemId;
            }
            catch (Exception ex)
            {
                // Any failure undoes every write made for this product, is logged, and is rethrown
                // to the caller.
                dbHelper.Rollback();
                WriteLog(ex, "导入商品失败");
                throw;
            }
        }

        private static string GetValue(Dictionary<string, string> product, string key)
        {
            string value;
            return product.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// CSV中为空时取网店的默认值
        /// </summary>
        private static void SetValue(Entity item, string column, string value, string defaultValue)
        {
            // For example an empty post_fee with a shop default of 10 stores "10"; with no
            // defaults the empty string is stored, and a non-empty value always wins.
            item[column] = string.IsNullOrEmpty(value) && defaultValue != null ? defaultValue : value;
        }

        private void OnMessageSend(string message, int successCount, int maxProgress, IList<int> lstNewItemIds)
        {
            // With no subscriber the message is dropped; successCount travels as text, and the
            // callers pass -1 as maxProgress for messages that do not set the maximum.
            if (MessageSend != null)
            {
                CsvEventArgs args = new CsvEventArgs();
                args.message = message;
                args.successCount = successCount.ToString();
                args.maxProgress = maxProgress;
                args.lstNewItemIds = lstNewItemIds;
                MessageSend(this, args);
            }
        }
    }
}
