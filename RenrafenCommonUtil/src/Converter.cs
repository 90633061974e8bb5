/*
 * Maps a provider-neutral DbType to the OleDbType an OleDbParameter needs, so parameters for an
 * OLE DB source can be declared from DbType values.
 */
using System.Data;
using System.Data.OleDb;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 类型之间的对应
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// DbType对应的OleDbType(Access的日期用Date)
        /// </summary>
        public static OleDbType GetOleDbParameterType(DbType dbType)
        {
            // Each case returns at once; DbType values not listed, such as String, Xml, DateTime2
            // and DateTimeOffset, go to the default branch.
            switch (dbType)
            {
                case DbType.AnsiString: return OleDbType.VarChar;
                case DbType.AnsiStringFixedLength: return OleDbType.Char;
                case DbType.Binary: return OleDbType.VarBinary;
                case DbType.Boolean: return OleDbType.Boolean;
                case DbType.Byte: return OleDbType.UnsignedTinyInt;
                case DbType.Currency: return OleDbType.Currency;
                case DbType.Date: return OleDbType.DBDate;
                // DateTime goes to OleDbType.Date, an OLE Automation date that carries both date
                // and time, while DbType.Date above goes to DBDate, which holds a date only.
                case DbType.DateTime: return OleDbType.Date;
                case DbType.Decimal: return OleDbType.Decimal;
                case DbType.Double: return OleDbType.Double;
                case DbType.Guid: return OleDbType.Guid;
                case DbType.Int16: return OleDbType.SmallInt;
                case DbType.Int32: return OleDbType.Integer;
                case DbType.Int64: return OleDbType.BigInt;
                case DbType.Object: return OleDbType.Variant;
                case DbType.SByte: return OleDbType.TinyInt;
                case DbType.Single: return OleDbType.Single;
                case DbType.StringFixedLength: return OleDbType.WChar;
                case DbType.Time: return OleDbType.DBTime;
                case DbType.UInt16: return OleDbType.UnsignedSmallInt;
                case DbType.UInt32: return OleDbType.UnsignedInt;
                case DbType.UInt64: return OleDbType.UnsignedBigInt;
                case DbType.VarNumeric: return OleDbType.VarNumeric;
                // DbType.String also lands here as VarWChar (variable-length Unicode text), so any
                // unlisted type is sent as text instead of failing.
                default: return OleDbType.VarWChar;
            }
        }
    }
}
