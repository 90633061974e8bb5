// Stand-in for SQL Server Compact's built-in functions (part of System.Data.SqlServerCe) that SQLite lacks or
// has with other meanings, registered as SQLite functions through Mono.Data.Sqlite: CHARINDEX, STR, DATEDIFF,
// and LIKE with SQL CE's rules (case-insensitive, '%', '_', [abc], [a-z], [^a], ESCAPE).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeFunctions
    {
        private static bool registered;
        private static readonly object sync = new object();

        /// <summary>Registers the functions once; Mono.Data.Sqlite binds them to every connection opened after.</summary>
        public static void Register()
        {
            lock (sync)
            {
                if (registered) return;
                SqliteFunction.RegisterFunction(typeof(CharIndexFunction));
                SqliteFunction.RegisterFunction(typeof(StrFunction));
                SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
                SqliteFunction.RegisterFunction(typeof(LikeFunction));
                SqliteFunction.RegisterFunction(typeof(LikeEscapeFunction));
                registered = true;
            }
        }

        internal static string Text(object o)
        {
            if (o == null || o is DBNull) return null;
            if (o is double) return ((double)o).ToString("R", CultureInfo.InvariantCulture);
            return System.Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        internal static bool TryDate(object o, out DateTime d)
        {
            d = DateTime.MinValue;
            if (o == null || o is DBNull) return false;
            if (o is DateTime) { d = (DateTime)o; return true; }
            return DateTime.TryParse(Text(o), CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(Text(o), out d);
        }
    }

    /// <summary>CHARINDEX(find, search[, start]): 1-based position of find in search, 0 when absent.</summary>
    [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class CharIndexFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Length < 2) return null;
            string find = SqlCeFunctions.Text(args[0]);
            string search = SqlCeFunctions.Text(args[1]);
            if (find == null || search == null) return null;
            int start = args.Length > 2 && args[2] != null && !(args[2] is DBNull) ? Math.Max(1, System.Convert.ToInt32(args[2], CultureInfo.InvariantCulture)) : 1;
            if (find.Length == 0 || start > search.Length) return 0L;
            return (long)(search.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
        }
    }

    /// <summary>STR(number[, length[, decimals]]): right-aligned text of length (10), '*'s when it does not fit.</summary>
    [SqliteFunction(Name = "STR", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class StrFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Length < 1 || args[0] == null || args[0] is DBNull) return null;
            double value;
            if (!double.TryParse(SqlCeFunctions.Text(args[0]), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return null;
            int length = args.Length > 1 ? System.Convert.ToInt32(args[1], CultureInfo.InvariantCulture) : 10;
            int decimals = args.Length > 2 ? Math.Min(16, System.Convert.ToInt32(args[2], CultureInfo.InvariantCulture)) : 0;
            string s = Math.Round(value, Math.Max(0, decimals), MidpointRounding.AwayFromZero).ToString("F" + Math.Max(0, decimals), CultureInfo.InvariantCulture);
            if (s.Length > length)
            {
                return new string('*', Math.Max(0, length));
            }
            return s.PadLeft(length);
        }
    }

    /// <summary>DATEDIFF(part, start, end): the number of part boundaries crossed from start to end.</summary>
    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class DateDiffFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime a, b;
            if (!SqlCeFunctions.TryDate(args[1], out a) || !SqlCeFunctions.TryDate(args[2], out b)) return null;
            switch ((SqlCeFunctions.Text(args[0]) ?? "").ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy":
                    return (long)(b.Year - a.Year);
                case "quarter": case "qq": case "q":
                    return (long)((b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3);
                case "month": case "mm": case "m":
                    return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y":
                    return (long)(b.Date - a.Date).TotalDays;
                case "week": case "wk": case "ww":
                    return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": case "hh":
                    return Ticks(a, b, TimeSpan.TicksPerHour);
                case "minute": case "mi": case "n":
                    return Ticks(a, b, TimeSpan.TicksPerMinute);
                case "second": case "ss": case "s":
                    return Ticks(a, b, TimeSpan.TicksPerSecond);
                case "millisecond": case "ms":
                    return Ticks(a, b, TimeSpan.TicksPerMillisecond);
                default:
                    throw new ArgumentException("DATEDIFF: unknown date part " + args[0]);
            }
        }

        private static long Ticks(DateTime a, DateTime b, long unit)
        {
            return b.Ticks / unit - a.Ticks / unit;
        }
    }

    /// <summary>X LIKE P, which SQLite hands over as like(P, X).</summary>
    [SqliteFunction(Name = "LIKE", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class LikeFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return LikePattern.Match(args[0], args[1], null);
        }
    }

    /// <summary>X LIKE P ESCAPE E, which SQLite hands over as like(P, X, E).</summary>
    [SqliteFunction(Name = "LIKE", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class LikeEscapeFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return LikePattern.Match(args[0], args[1], SqlCeFunctions.Text(args[2]));
        }
    }

    internal static class LikePattern
    {
        private static readonly Dictionary<string, Regex> cache = new Dictionary<string, Regex>();

        public static object Match(object pattern, object value, string escape)
        {
            string p = SqlCeFunctions.Text(pattern);
            string v = SqlCeFunctions.Text(value);
            if (p == null || v == null) return null;
            string key = (escape ?? "") + "\u0001" + p;
            Regex re;
            lock (cache)
            {
                if (!cache.TryGetValue(key, out re))
                {
                    if (cache.Count > 2000) cache.Clear();
                    // Only the first character of a longer ESCAPE string is used here, where SQL
                    // Server Compact rejects an escape that is not a single character.
                    re = new Regex(ToRegex(p, string.IsNullOrEmpty(escape) ? (char?)null : escape[0]),
                        RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    cache.Add(key, re);
                }
            }
            return re.IsMatch(v) ? 1L : 0L;
        }

        private static string ToRegex(string p, char? escape)
        {
            StringBuilder sb = new StringBuilder("^");
            for (int i = 0; i < p.Length; i++)
            {
                char c = p[i];
                if (escape.HasValue && c == escape.Value && i + 1 < p.Length)
                {
                    sb.Append(Regex.Escape(p[++i].ToString()));
                }
                else if (c == '%')
                {
                    sb.Append(".*");
                }
                else if (c == '_')
                {
                    sb.Append('.');
                }
                else if (c == '[' && p.IndexOf(']', i + 1) > i + 1)
                {
                    int end = p.IndexOf(']', i + 1);
                    string set = p.Substring(i + 1, end - i - 1);
                    sb.Append('[');
                    int k = 0;
                    if (set.StartsWith("^")) { sb.Append('^'); k = 1; }
                    for (; k < set.Length; k++)
                    {
                        char s = set[k];
                        sb.Append(s == '-' && k > 0 && k < set.Length - 1 ? "-" : Regex.Escape(s.ToString()).Replace("]", "\\]").Replace("-", "\\-"));
                    }
                    sb.Append(']');
                    i = end;
                }
                else
                {
                    sb.Append(Regex.Escape(c.ToString()));
                }
            }
            return sb.Append('$').ToString();
        }
    }
}
