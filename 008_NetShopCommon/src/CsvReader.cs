using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NetShop.Common
{
    /// <summary>
    /// 分隔符文本（亚马逊的商品报告等）的读取器：第一行可作为表头；字段可用双引号括起，引号内可含分隔符、换行，
    /// 两个双引号表示一个双引号。记录的字段少于表头时按 MissingFieldAction 处理。
    /// </summary>
    public class CsvReader : IDisposable
    {
        private readonly TextReader reader;
        private readonly bool hasHeaders;
        private readonly char delimiter;
        private string[] headers;
        private List<string> record;
        private bool firstRecordPending;
        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            this.reader = reader;
            this.hasHeaders = hasHeaders;
            this.delimiter = delimiter;
            this.MissingFieldAction = MissingFieldAction.ParseError;
        }

        /// <summary>
        /// 记录缺少字段时的处理
        /// </summary>
        public MissingFieldAction MissingFieldAction { get; set; }

        /// <summary>
        /// 每条记录的字段数（表头或第一条记录的字段数）
        /// </summary>
        public int FieldCount
        {
            get
            {
                ReadHeaders();
                return headers.Length;
            }
        }

        /// <summary>
        /// 表头；没有表头时为空数组
        /// </summary>
        public string[] GetFieldHeaders()
        {
            ReadHeaders();
            return hasHeaders ? headers : new string[0];
        }

        /// <summary>
        /// 读下一条记录，没有了返回 false
        /// </summary>
        public bool ReadNextRecord()
        {
            ReadHeaders();
            if (firstRecordPending)
            {
                firstRecordPending = false;
                return true;
            }
            record = ReadFields();
            return record != null;
        }

        /// <summary>
        /// 当前记录的字段
        /// </summary>
        public string this[int field]
        {
            get
            {
                if (record == null)
                {
                    throw new InvalidOperationException("No current record.");
                }
                if (field < 0 || field >= FieldCount)
                {
                    throw new ArgumentOutOfRangeException("field");
                }
                if (field < record.Count)
                {
                    return record[field];
                }
                switch (MissingFieldAction)
                {
                    case MissingFieldAction.ReplaceByEmpty:
                        return string.Empty;
                    case MissingFieldAction.ReplaceByNull:
                        return null;
                    default:
                        throw new InvalidDataException("The record has " + record.Count + " fields, field " + field + " is missing.");
                }
            }
        }

        private void ReadHeaders()
        {
            if (headers != null)
            {
                return;
            }
            List<string> first = ReadFields();
            headers = first == null ? new string[0] : first.ToArray();
            if (!hasHeaders)
            {
                record = first;
                firstRecordPending = first != null;
            }
        }

        /// <summary>
        /// 读一条记录的字段，文本结束时返回 null；空行跳过
        /// </summary>
        private List<string> ReadFields()
        {
            int c = reader.Read();
            while (c == '\r' || c == '\n')
            {
                c = reader.Read();
            }
            if (c == -1)
            {
                return null;
            }
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            bool atFieldStart = true;
            while (true)
            {
                if (c == -1)
                {
                    fields.Add(field.ToString());
                    return fields;
                }
                if (quoted)
                {
                    if (c == '"')
                    {
                        if (reader.Peek() == '"')
                        {
                            field.Append('"');
                            reader.Read();
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        field.Append((char)c);
                    }
                }
                else if (c == '"' && atFieldStart)
                {
                    quoted = true;
                }
                else if (c == delimiter)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                    atFieldStart = true;
                    c = reader.Read();
                    continue;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && reader.Peek() == '\n')
                    {
                        reader.Read();
                    }
                    fields.Add(field.ToString());
                    return fields;
                }
                else
                {
                    field.Append((char)c);
                }
                atFieldStart = false;
                c = reader.Read();
            }
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
