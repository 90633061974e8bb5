/*
 * Parses delimited text record by record from a caller-supplied TextReader, which Dispose also
 * closes. The first non-empty record is read lazily on first use to fix FieldCount. With headers
 * it becomes the header row; otherwise it is held back and returned by the first ReadNextRecord.
 * Every later record is checked against that count: too many fields always fail, and too few are
 * handled by MissingFieldAction. The indexer reads fields of the last record read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NetShop.Common
{
    /// <summary>
    /// CSV格式错误
    /// </summary>
    public class MalformedCsvException : Exception
    {
        public MalformedCsvException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 按行读取CSV(或Tab分隔)文本：字段可用双引号括起，括起的字段内可含分隔符和换行，""为一个引号；空行跳过
    /// </summary>
    public class CsvReader : IDisposable
    {
        private TextReader reader;
        private bool hasHeaders;
        private char delimiter;
        private string[] headers;
        private string[] record;
        /// <summary>
        /// Holds the first data record that Initialize read when there are no headers, until
        /// ReadNextRecord hands it out.
        /// </summary>
        private string[] firstRecord;
        private bool initialized;
        private int fieldCount;
        /// <summary>
        /// Line counter used only in error messages. It goes up once per record started and once
        /// per blank line; line breaks inside quoted fields are not counted.
        /// </summary>
        private long lineNo;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            this.reader = reader;
            this.hasHeaders = hasHeaders;
            this.delimiter = delimiter;
            this.MissingFieldAction = MissingFieldAction.ParseError;
        }

        /// <summary>
        /// 记录的字段少于FieldCount时的处理
        /// </summary>
        public MissingFieldAction MissingFieldAction { get; set; }

        /// <summary>
        /// 字段数：有标题时为标题的字段数，否则为第一条记录的字段数
        /// </summary>
        public int FieldCount
        {
            get
            {
                Initialize();
                return fieldCount;
            }
        }

        public string[] GetFieldHeaders()
        {
            Initialize();
            if (headers == null)
            {
                return new string[0];
            }
            // A copy is returned so callers cannot change the stored headers. With no headers the
            // result is an empty array.
            return (string[])headers.Clone();
        }

        public bool ReadNextRecord()
        {
            Initialize();
            string[] fields;
            if (firstRecord != null)
            {
                fields = firstRecord;
                firstRecord = null;
            }
            else
            {
                fields = ReadFields();
            }
            if (fields == null)
            {
                record = null;
                return false;
            }
            // Example with FieldCount 3: 'a,b,c,d' always throws. 'a,b' throws under ParseError,
            // becomes a, b and an empty string under ReplaceByEmpty, and becomes a, b and null
            // under any other action.
            if (fields.Length > fieldCount)
            {
                throw new MalformedCsvException("第" + lineNo + "行的字段数" + fields.Length + "多于" + fieldCount);
            }
            if (fields.Length < fieldCount)
            {
                if (MissingFieldAction == MissingFieldAction.ParseError)
                {
                    throw new MalformedCsvException("第" + lineNo + "行的字段数" + fields.Length + "少于" + fieldCount);
                }
                string[] full = new string[fieldCount];
                for (int i = 0; i < fieldCount; i++)
                {
                    if (i < fields.Length)
                    {
                        full[i] = fields[i];
                    }
                    else
                    {
                        full[i] = MissingFieldAction == MissingFieldAction.ReplaceByEmpty ? string.Empty : null;
                    }
                }
                fields = full;
            }
            record = fields;
            return true;
        }

        /// <summary>
        /// 当前记录的第index个字段
        /// </summary>
        public string this[int index]
        {
            // Throws before the first record is read and after ReadNextRecord has returned false.
            get
            {
                if (record == null)
                {
                    throw new InvalidOperationException("没有当前记录");
                }
                if (index < 0 || index >= record.Length)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return record[index];
            }
        }

        /// <summary>
        /// Also disposes the TextReader passed in, and later reads throw ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        private void Initialize()
        {
            if (initialized)
            {
                return;
            }
            // Set before reading so that an empty input is not read again. In that case fieldCount
            // stays 0 and ReadNextRecord returns false.
            initialized = true;
            string[] fields = ReadFields();
            if (fields == null)
            {
                return;
            }
            fieldCount = fields.Length;
            if (hasHeaders)
            {
                headers = fields;
            }
            else
            {
                firstRecord = fields;
            }
        }

        /// <summary>
        /// 读一条记录，到末尾时返回null
        /// </summary>
        private string[] ReadFields()
        {
            if (reader == null)
            {
                throw new ObjectDisposedException("CsvReader");
            }
            // Blank lines between records are skipped here. A record ends at CR, LF or CRLF
            // outside quotes, or at the end of input.
            int c = reader.Read();
            //跳过空行
            while (c == '\r' || c == '\n')
            {
                if (c == '\n')
                {
                    lineNo++;
                }
                c = reader.Read();
            }
            if (c < 0)
            {
                return null;
            }
            lineNo++;
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            bool fieldStart = true;
            while (true)
            {
                // Inside quotes, delimiters and line breaks are kept as text. A doubled quote adds
                // one quote, and a single quote ends quoting: "say ""hi""" reads as say "hi".
                if (quoted)
                {
                    if (c < 0)
                    {
                        throw new MalformedCsvException("第" + lineNo + "行的引号没有结束");
                    }
                    if (c == '"')
                    {
                        if (reader.Peek() == '"')
                        {
                            reader.Read();
                            sb.Append('"');
                        }
                        else
                        {
                            quoted = false;
                        }
                    }
                    else
                    {
                        sb.Append((char)c);
                    }
                }
                else if (c < 0 || c == '\r' || c == '\n')
                {
                    if (c == '\r' && reader.Peek() == '\n')
                    {
                        reader.Read();
                    }
                    fields.Add(sb.ToString());
                    return fields.ToArray();
                }
                else if (c == delimiter)
                {
                    // A trailing delimiter yields a final empty field, so 'a,b,' gives three
                    // fields.
                    fields.Add(sb.ToString());
                    sb.Length = 0;
                    fieldStart = true;
                    c = reader.Read();
                    continue;
                }
                else if (c == '"' && fieldStart)
                {
                    quoted = true;
                }
                else
                {
                    sb.Append((char)c);
                }
                fieldStart = false;
                c = reader.Read();
            }
        }
    }
}
