/*
 * Writes products to a tab-separated file in one of the two CsvFields layouts, or, for export type
 * 0, copies the chosen items and their related tables into an .sdf database that is zipped
 * together with a picture folder. ExportCsv runs on a BackgroundWorker, loads the rows through
 * ExportCsvService and turns each row into one line by looking up every field key with GetValue
 * and escaping it with Quote. CsvFields holds the field table shared with CsvParseController's
 * import, mapping English names, both sets of Chinese names and item columns onto each other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;

using DataUtil;
using NetShop.Client.Service;
using Renrafen.CommonUtil;

namespace NetShop.Client.Controller
{
    /// <summary>
    /// 导出CSV Controller：把商品写成淘宝助理（导出类型 1，isTaoBao5 为淘宝助理5）或拍拍助理（导出类型 2）的CSV。
    /// ExportCsv 由界面的后台任务调用，参数为 [isTaoBao5, 导出类型, 文件, 网店Id列表, 商品Id列表（null 为网店的全部商品）]；
    /// 过程消息经 MessageSend 报告，结果（导出的商品数）在 DoWorkEventArgs.Result
    /// </summary>
    public class CsvWriteController : BaseController
    {
        public delegate void MessageEventHandler(object sender, MessageEventArgs e);

        /// <summary>
        /// 导出过程消息
        /// </summary>
        public event MessageEventHandler MessageSend;

        private ExportCsvService service;

        public CsvWriteController()
        {
            this.service = new ExportCsvService();
        }

        /// <summary>
        /// 导出：淘宝助理5的文件首行为“version 1.00”，其后为英文字段行、中文字段行；淘宝助理与拍拍助理的文件首行即中文字段行。
        /// 字段以制表符分隔，含制表符、换行或引号的值加引号
        /// </summary>
        public void ExportCsv(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            object[] args = (object[])e.Argument;
            bool isTaoBao5 = DataConvert.ToBoolean(args[0]);
            int exportType = DataConvert.ToInt(args[1]);
            string filePath = DataConvert.ToString(args[2]);
            IList<string> shopIds = args[3] as IList<string>;
            // Product ids are optional; a missing fifth argument, or one that is not a string
            // array, means export by shop.
            string[] productIds = args.Length > 4 ? args[4] as string[] : null;
            // Export type 2 reads platform 2 and every other type reads platform 1; the platform
            // also selects category keys in GetValue.
            int sysId = exportType == 2 ? 2 : 1;
            // Type 0 skips the CSV path entirely, and its result is the count ExportData returns.
            if (exportType == 0)
            {
                e.Result = ExportData(filePath, shopIds, productIds);
                return;
            }

            DataTable dtProduct;
            // Chosen product ids take precedence over the shop list; they are joined with commas,
            // for example 3 and 7 become "3,7".
            if (productIds != null && productIds.Length > 0)
            {
                dtProduct = service.GetProductDtBySysAndPrdId(sysId, string.Join(",", productIds));
            }
            else
            {
                dtProduct = service.GetProductDtBySysAndShopId(sysId, shopIds == null ? null : string.Join(",", new List<string>(shopIds).ToArray()));
            }
            // A null table counts as zero rows, so only the header lines are written.
            int count = dtProduct == null ? 0 : dtProduct.Rows.Count;
            OnMessageSend("正在导出商品...", 0, count);

            CsvFields fields = exportType == 2 ? CsvFields.Ralsavel : CsvFields.Taobao;
            int exported = 0;
            // The file is overwritten and written as UTF-8 with a byte order mark.
            using (StreamWriter writer = new StreamWriter(filePath, false, new UTF8Encoding(true)))
            {
                if (isTaoBao5)
                {
                    writer.WriteLine("version 1.00");
                    // Keys and Names share one order, so the header lines and every value line
                    // line up column by column.
                    writer.WriteLine(string.Join("\t", fields.Keys));
                }
                writer.WriteLine(string.Join("\t", fields.Names));
                for (int i = 0; i < count; i++)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        e.Cancel = true;
                        // Cancelling stops after the rows already written; the file keeps them,
                        // and Result still receives that count.
                        break;
                    }
                    DataRow row = dtProduct.Rows[i];
                    string[] values = new string[fields.Keys.Length];
                    for (int j = 0; j < values.Length; j++)
                    {
                        // Every value is escaped, so each row has exactly one tab between fields
                        // whatever the content.
                        values[j] = Quote(GetValue(row, fields.Keys[j], sysId));
                    }
                    writer.WriteLine(string.Join("\t", values));
                    exported++;
                    if (worker != null && worker.WorkerReportsProgress)
                    {
                        worker.ReportProgress(exported);
                    }
                    OnMessageSend("正在导出第 " + exported + " 条商品...", exported, -1);
                }
            }
            OnMessageSend("共导出" + exported + "条商品", exported, -1);
            e.Result = exported;
        }

        /// <summary>
        /// 导出为甩手掌柜数据文件（导出类型 0）：所选商品及其网店的各表复制到“文件名.sdf”，与图片目录“文件名\”一起压缩为该文件
        /// （ImportCsvFirstStepUC 的解包与之对应）。返回导出的商品数
        /// </summary>
        private int ExportData(string filePath, IList<string> shopIds, string[] productIds)
        {
            List<string> ids = new List<string>();
            if (productIds != null && productIds.Length > 0)
            {
                ids.AddRange(productIds);
            }
            else if (shopIds != null && shopIds.Count > 0)
            {
                foreach (string shopId in shopIds)
                {
                    // Without product ids every non-deleted item of each listed shop is exported;
                    // with neither, ids stays empty.
                    foreach (DataRow row in DbUtil.FindDtBySql("select id from sp_item where del=0 and shopId={0}", DataConvert.ToInt(shopId)).Rows)
                    {
                        ids.Add(DataConvert.ToString(row["id"]));
                    }
                }
            }
            // The maximum of 8 counts copy steps, not products.
            OnMessageSend("正在导出商品...", 0, 8);
            string name = Path.GetFileNameWithoutExtension(filePath);
            // A fresh temporary folder holds the database and a folder named after the file; both
            // are zipped into filePath and the folder is then deleted.
            string packDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(packDir, name));
            // With no ids a single 0 is bound, so the IN list is never empty; ParamNames then
            // gives "@p0".
            object[] values = ids.Count > 0 ? ids.ConvertAll(id => (object)DataConvert.ToInt(id)).ToArray() : new object[] { 0 };
            string itemIds = ParamNames(values.Length);
            // The exporter owns the source and destination connections; the finally block closes
            // both even when a copy fails.
            ExportCsvService exporter = new ExportCsvService(ids.ToArray(), Path.Combine(packDir, name + ".sdf"), string.Empty);
            try
            {
                string[] itemTables = { "sp_itemContent", "sp_sysSort", "sp_shopSort", "sp_property", "sp_sellProperty", "sp_pictures" };
                // The shops owning the items are copied first, then the items, then the six tables
                // keyed by itemId, each query binding the same values to the same @p list.
                exporter.CopyTable("select * from sys_shop where id in (select shopId from sp_item where id in (" + itemIds + "))", "sys_shop", values);
                exporter.CopyTable("select * from sp_item where id in (" + itemIds + ")", "sp_item", values);
                for (int i = 0; i < itemTables.Length; i++)
                {
                    exporter.CopyTable("select * from " + itemTables[i] + " where itemId in (" + itemIds + ")", itemTables[i], values);
                    // Step numbers run from 2 to 7 for the six item tables.
                    OnMessageSend("正在执行第 " + (i + 2) + " 步...", ids.Count, -1);
                }
            }
            finally
            {
                exporter.srcConnection.Close();
                exporter.destConnection.Close();
            }
            string err;
            // An existing file at the target path is removed before packing.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            NetShop.Common.Zip.PackFiles(filePath, packDir, out err);
            Directory.Delete(packDir, true);
            // The temporary folder is already deleted when the error is checked; on a packing
            // error an error message is sent and 0 is returned.
            if (!string.IsNullOrEmpty(err))
            {
                OnMessageSend("导出时发生错误：" + err, 0, -1);
                return 0;
            }
            OnMessageSend("共导出" + ids.Count + "条商品", ids.Count, -1);
            return ids.Count;
        }

        /// <summary>
        /// 参数名 @p0,@p1,…（CopyTable 按序绑定其值）
        /// </summary>
        private static string ParamNames(int count)
        {
            // For count 3 this gives "@p0,@p1,@p2"; for 0 it gives an empty string.
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                names[i] = "@p" + i;
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// 商品一个字段在CSV中的值
        /// </summary>
        private string GetValue(DataRow row, string key, int sysId)
        {
            string column = CsvFields.GetColumn(key);
            // cid has no item column: its value comes from spSortId through the service, and an
            // item without one gets an empty category.
            if (key == "cid")
            {
                // 没有系统类目的商品类目为空
                string sortId = row.Table.Columns.Contains("spSortId") ? DataConvert.ToString(row["spSortId"]) : string.Empty;
                return string.IsNullOrEmpty(sortId) ? string.Empty : service.GetSortKeyBySortId(sortId, sysId);
            }
            // Unknown keys and columns absent from the row's table give an empty value.
            if (column == null || !row.Table.Columns.Contains(column))
            {
                return string.Empty;
            }
            object value = row[column];
            // Floating and decimal values keep at most two decimals, for example 20.00 becomes
            // "20".
            if (value is decimal || value is double || value is float)
            {
                return DataConvert.ToDecimal(value).ToString("0.##");
            }
            return DataConvert.ToString(value);
        }

        private static string Quote(string value)
        {
            // Only tab, CR, LF and quote force quoting; commas stay bare because ReadRecord picks
            // tab as the separator for any line containing a tab.
            if (value.IndexOfAny(new char[] { '\t', '\r', '\n', '"' }) == -1)
            {
                return value;
            }
            // Inner quotes are doubled, so a"b is written as "a""b", which ReadRecord reads back
            // as a"b.
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private void OnMessageSend(string message, int successCount, int maxProgress)
        {
            // With no subscriber the message is dropped.
            if (MessageSend != null)
            {
                MessageEventArgs args = new MessageEventArgs();
                args.message = message;
                args.successCount = successCount.ToString();
                args.maxProgress = maxProgress;
                MessageSend(this, args);
            }
        }
    }

    /// <summary>
    /// 淘宝助理与拍拍助理CSV的字段：英文字段名、中文字段名与商品（sp_item / sp_itemContent）的列
    /// </summary>
    public class CsvFields
    {
        // 英文字段名、淘宝助理中文名、拍拍助理中文名、商品的列
        private static readonly string[][] fields = new string[][]
        {
            new string[] { "title", "宝贝名称", "商品名称", "name" },
            new string[] { "cid", "宝贝类目", "商品类目", null },
            new string[] { "stuff_status", "新旧程度", "新旧程度", "newOrOld" },
            new string[] { "location_state", "省", "省份", "provinceName" },
            new string[] { "location_city", "城市", "城市", "cityName" },
            new string[] { "item_type", "出售方式", "出售方式", "sellType" },
            new string[] { "price", "宝贝价格", "商品价格", "price" },
            new string[] { "auction_increment", "加价幅度", "加价幅度", "priceRise" },
            new string[] { "num", "宝贝数量", "商品数量", "nums" },
            new string[] { "valid_thru", "有效期", "有效期", "validDate" },
            new string[] { "freight_payer", "运费承担", "运费承担", "shipWay" },
            new string[] { "post_fee", "平邮", "平邮", "shipSlow" },
            new string[] { "ems_fee", "EMS", "EMS", "shipEMS" },
            new string[] { "express_fee", "快递", "快递", "shipFast" },
            new string[] { "description", "宝贝描述", "商品描述", "content" },
            new string[] { "auction_point", "返点比例", "返点比例", "auctionPoint" },
            new string[] { "outer_id", "商家编码", "商家编码", "code" },
        };

        /// <summary>
        /// Taobao takes its Chinese names from the second entry of each table row and Ralsavel from
        /// the third; both have the same Keys in table order.
        /// </summary>
        public static readonly CsvFields Taobao = new CsvFields(1);
        public static readonly CsvFields Ralsavel = new CsvFields(2);

        public string[] Keys { get; private set; }
        public string[] Names { get; private set; }

        private CsvFields(int nameIndex)
        {
            Keys = new string[fields.Length];
            Names = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                Keys[i] = fields[i][0];
                Names[i] = fields[i][nameIndex];
            }
        }

        /// <summary>
        /// 由英文或中文字段名得英文字段名，不认识的为 null
        /// </summary>
        public static string GetKey(string name)
        {
            // Matching is exact against the English name or either Chinese name, so callers trim
            // first; the first matching row wins and an unknown name returns null.
            foreach (string[] field in fields)
            {
                if (field[0] == name || field[1] == name || field[2] == name)
                {
                    return field[0];
                }
            }
            return null;
        }

        /// <summary>
        /// 字段对应的商品列
        /// </summary>
        public static string GetColumn(string key)
        {
            // cid maps to a null column, the same result as an unknown key, so callers treat cid
            // separately.
            foreach (string[] field in fields)
            {
                if (field[0] == key)
                {
                    return field[3];
                }
            }
            return null;
        }
    }
}
