// Stand-in for the vendor's web service NetShopService (the proxy NetShop.OperateUtil.NetShopService.
// Service of NetShopOperateUtil's web reference): base data, category properties and default values, and error
// reports. It answers on this machine from the files shipped in VendorStandIn\BaseData\ under the
// output folder, one file a table, named <table>.txt: first line the field names, then one row a
// line, fields separated by '|', an empty field is null. The answer is the service's XML:
// <root><data tableName=".." fieldName="a|b">row;row</data>...<updateTime>..</updateTime></root>,
// rows separated by ';', fields by '|', a ';' inside a value written "mymemicolon". A table's data
// is sent when its file changed after the time the client asks from; updateTime is the file's time.
// Per-category tables send the rows whose sortId is the category's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace NetShop.OperateUtil.NetShopService
{
    public class Service
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly string[] SysSortTables = { "sys_sysProperty", "sys_sysPropertyValue" };

        private static readonly string[] PrdSortTables = { "sys_prdProperty", "sys_prdPropertyValue" };

        private static readonly string[] DefValueTables = { "sys_productDefaultValue" };

        public string Url { get; set; }

        public string UpdateBaseData(string sequence, string tableName, string lastUpdateTime)
        {
            return Reply(new[] { (tableName ?? "").Trim() }, null, ParseTime(lastUpdateTime), null);
        }

        public string DownloadPropertyInfoBySysSortId(string sequence, int sysSortId)
        {
            Table sorts = Table.Load("sys_sysSort");
            string[] sort = sorts == null ? null : sorts.Rows.FirstOrDefault(r => sorts.Value(r, "id") == sysSortId.ToString());
            if (sort == null)
            {
                return "error:平台类目[" + sysSortId + "]不存在";
            }
            // The category's log row, which tells the client it has its properties now.
            string path = sorts.Value(sort, "path");
            string name = string.IsNullOrEmpty(path) ? sorts.Value(sort, "name") : path + ">>" + sorts.Value(sort, "name");
            XElement log = Data("sp_sysSortLog", new[] { "sysId", "sortId", "name", "crtDate" },
                new[] { new[] { sorts.Value(sort, "sysId"), sysSortId.ToString(), name, DateTime.Now.ToString(TimeFormat) } });
            return Reply(SysSortTables, sysSortId, DateTime.MinValue, log);
        }

        public string DownloadPropertyInfoByPrdSortId(string sequence, int prdSortId)
        {
            return Reply(PrdSortTables, prdSortId, DateTime.MinValue, null);
        }

        public string DownloadPropertyDefValueBySysSortId(string sequence, int sysSortId)
        {
            return Reply(DefValueTables, sysSortId, DateTime.MinValue, null);
        }

        public string UpdatePropertyBySysSortId(string sequence, int sysSortId, string lastUpdateTime)
        {
            return Reply(SysSortTables, sysSortId, ParseTime(lastUpdateTime), null);
        }

        public string UpdatePropertyByPrdSortId(string sequence, int prdSortId, string lastUpdateTime)
        {
            return Reply(PrdSortTables, prdSortId, ParseTime(lastUpdateTime), null);
        }

        public string UpdatePropertyDefValueBySysSortId(string sequence, int sysSortId, string lastUpdateTime)
        {
            return Reply(DefValueTables, sysSortId, ParseTime(lastUpdateTime), null);
        }

        /// <summary>Keeps the client's error report in errInfo.log of the state folder.</summary>
        public void UpLoadErrInfo(string sequence, string errTime, string errInfo)
        {
            File.AppendAllText(Path.Combine(StandInFolders.State("ErrInfo"), "errInfo.log"),
                "[" + errTime + "] " + sequence + Environment.NewLine + errInfo + Environment.NewLine, System.Text.Encoding.UTF8);
        }

        private static string Reply(string[] tableNames, int? sortId, DateTime since, XElement extra)
        {
            XElement root = new XElement("root");
            DateTime updateTime = since;
            foreach (string tableName in tableNames)
            {
                Table table = Table.Load(tableName);
                if (table == null)
                {
                    continue;
                }
                if (table.UpdateTime > updateTime)
                {
                    updateTime = table.UpdateTime;
                }
                if (table.UpdateTime <= since)
                {
                    continue;
                }
                IEnumerable<string[]> rows = table.Rows;
                if (sortId.HasValue)
                {
                    rows = rows.Where(r => table.Value(r, "sortId") == sortId.Value.ToString());
                }
                XElement data = Data(tableName, table.Fields, rows);
                if (data != null)
                {
                    root.Add(data);
                }
            }
            if (extra != null)
            {
                root.Add(extra);
            }
            if (updateTime == DateTime.MinValue)
            {
                updateTime = DateTime.Now;
            }
            root.Add(new XElement("updateTime", updateTime.ToString(TimeFormat)));
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>A data node, or null when there are no rows (an empty node would read as one empty row).</summary>
        private static XElement Data(string tableName, string[] fields, IEnumerable<string[]> rows)
        {
            string text = string.Join(";", rows.Select(r => string.Join("|",
                fields.Select((f, i) => i < r.Length && r[i] != null ? r[i].Replace(";", "mymemicolon") : "").ToArray())).ToArray());
            if (text.Length == 0)
            {
                return null;
            }
            return new XElement("data", new XAttribute("tableName", tableName), new XAttribute("fieldName", string.Join("|", fields)), text);
        }

        private static DateTime ParseTime(string time)
        {
            DateTime result;
            return DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out result) ? result : DateTime.MinValue;
        }

        /// <summary>A shipped base-data file.</summary>
        private class Table
        {
            public string[] Fields;

            public List<string[]> Rows;

            public DateTime UpdateTime;

            public static Table Load(string tableName)
            {
                string path = Path.Combine(StandInFolders.BaseData, tableName + ".txt");
                if (tableName.Length == 0 || !File.Exists(path))
                {
                    return null;
                }
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.UTF8).Where(l => l.Trim().Length > 0).ToArray();
                if (lines.Length == 0)
                {
                    return null;
                }
                DateTime time = File.GetLastWriteTime(path);
                return new Table
                {
                    Fields = lines[0].Split('|').Select(f => f.Trim()).ToArray(),
                    Rows = lines.Skip(1).Select(l => l.Split('|')).ToList(),
                    UpdateTime = time.AddTicks(-(time.Ticks % TimeSpan.TicksPerSecond))
                };
            }

            public string Value(string[] row, string field)
            {
                int i = Array.FindIndex(Fields, f => f.Equals(field, StringComparison.OrdinalIgnoreCase));
                return i >= 0 && i < row.Length ? row[i].Trim() : null;
            }
        }
    }
}
