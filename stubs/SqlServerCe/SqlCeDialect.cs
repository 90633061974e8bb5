// Stand-in for SQL Server Compact's SQL engine (part of System.Data.SqlServerCe): turns the SQL CE dialect
// that the project's SQL uses into SQLite's, token by token, outside string literals and quoted names:
//   SELECT [DISTINCT] TOP (n) ...      -> SELECT ... LIMIT n (at the end of that SELECT)
//   WITH(NOLOCK)                       -> dropped
//   GETDATE()                          -> the local time as 'yyyy-MM-dd HH:mm:ss.fff'
//   DATEDIFF(day, a, b)                -> DATEDIFF('day', a, b) (a registered function, see SqlCeFunctions)
//   CONVERT(nvarchar(n), x)            -> CAST(x AS nvarchar(n));  ISNULL(a, b) -> IFNULL(a, b)
//   x + y where a side is text         -> x || y (SQLite's + only adds numbers)
//   N'...'                             -> '...';  DELETE table WHERE -> DELETE FROM table WHERE
//   ORDER BY name                      -> ORDER BY t.name when the select list has t.name (SQL CE takes the
//                                         select list's column; SQLite would find name ambiguous in a join)
//   INFORMATION_SCHEMA.X               -> the temp view information_schema_X (SqlCeSchemaViews)
//   CREATE TABLE / ALTER TABLE ADD     -> int IDENTITY(1,1) becomes INTEGER PRIMARY KEY AUTOINCREMENT, text
//                                         columns compare without case (COLLATE NOCASE) as in SQL CE,
//                                         nvarchar(max) -> nvarchar, CLUSTERED dropped, DEFAULT f() bracketed.
// CHARINDEX, STR, DATEDIFF and LIKE (with SQL CE's [..] classes, case-insensitive) are SQLite functions
// registered in SqlCeFunctions; LTRIM, RTRIM, CAST, CASE, [names] SQLite takes as they are.
using System;
using System.Collections.Generic;
using System.Text;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private enum K { Space, Str, QName, Word, Num, Param, Punct }

        private sealed class T
        {
            public K Kind;
            public string Text;
            public T(K kind, string text) { Kind = kind; Text = text; }
            public bool Is(string word) { return (Kind == K.Word || Kind == K.Punct) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        }

        private static readonly string[] TextTypes = { "nvarchar", "varchar", "nchar", "char", "ntext", "text" };
        private static readonly string[] TextFunctions = { "str", "ltrim", "rtrim", "substring", "left", "right", "upper", "lower", "replace", "nchar", "char", "ifnull" };
        internal const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";

        /// <summary>
        /// Rewrites one command text. paramValue gives the value bound to a parameter name (for '+').
        /// usesSchemaViews tells whether the text reads INFORMATION_SCHEMA.
        /// </summary>
        public static string Rewrite(string sql, Func<string, object> paramValue, out bool usesSchemaViews)
        {
            usesSchemaViews = false;
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            List<T> t = Tokenize(sql);
            Simple(t, ref usesSchemaViews);
            Convert(t);
            OrderBy(t);
            Top(t);
            Concat(t, paramValue);
            Ddl(t);
            StringBuilder sb = new StringBuilder(sql.Length + 16);
            foreach (T x in t)
            {
                sb.Append(x.Text);
            }
            return sb.ToString();
        }

        private static List<T> Tokenize(string s)
        {
            List<T> t = new List<T>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    t.Add(new T(K.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    t.Add(new T(K.Space, s.Substring(start, i - start)));
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    t.Add(new T(K.Space, s.Substring(start, i - start)));
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close)
                        {
                            if (close != ']' && i + 1 < s.Length && s[i + 1] == close) { i += 2; continue; }
                            i++;
                            break;
                        }
                        i++;
                    }
                    t.Add(new T(c == '\'' ? K.Str : K.QName, s.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    t.Add(new T(K.Word, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    // as SQL CE reads it, a number ends where a letter that cannot continue it begins
                    // ("id=1and x" is "id=1 and x"); hexadecimal 0x.. and exponents 1e5 continue it
                    if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                    {
                        for (i += 2; i < s.Length && Uri.IsHexDigit(s[i]); i++) { }
                    }
                    else
                    {
                        while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                        if (i + 1 < s.Length && (s[i] == 'e' || s[i] == 'E') && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < s.Length && char.IsDigit(s[i + 2]))))
                        {
                            for (i += 2; i < s.Length && char.IsDigit(s[i]); i++) { }
                        }
                    }
                    t.Add(new T(K.Num, s.Substring(start, i - start)));
                    if (i < s.Length && (char.IsLetter(s[i]) || s[i] == '_'))
                    {
                        t.Add(new T(K.Space, " "));
                    }
                }
                else if (c == '@' || c == ':' || c == '$')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@')) i++;
                    t.Add(new T(i - start > 1 ? K.Param : K.Punct, s.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    t.Add(new T(K.Punct, s.Substring(start, 1)));
                }
            }
            return t;
        }

        /// <summary>Index of the next token that is not space, or -1.</summary>
        private static int Next(List<T> t, int i)
        {
            for (i++; i < t.Count; i++)
            {
                if (t[i].Kind != K.Space) return i;
            }
            return -1;
        }

        private static int Prev(List<T> t, int i)
        {
            for (i--; i >= 0; i--)
            {
                if (t[i].Kind != K.Space) return i;
            }
            return -1;
        }

        /// <summary>Index of the ')' that closes the '(' at open, or -1.</summary>
        private static int Close(List<T> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth == 0) return i;
            }
            return -1;
        }

        private static int Open(List<T> t, int close)
        {
            int depth = 0;
            for (int i = close; i >= 0; i--)
            {
                if (t[i].Is(")")) depth++;
                else if (t[i].Is("(") && --depth == 0) return i;
            }
            return -1;
        }

        private static bool IsAny(T x, string[] words)
        {
            foreach (string w in words)
            {
                if (x.Is(w)) return true;
            }
            return false;
        }

        private static string Join(List<T> t, int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = from; i <= to; i++) sb.Append(t[i].Text);
            return sb.ToString();
        }

        private static void Simple(List<T> t, ref bool usesSchemaViews)
        {
            bool statementStart = true;
            for (int i = 0; i < t.Count; i++)
            {
                T x = t[i];
                if (x.Kind == K.Space) continue;
                int n = Next(t, i);
                if (x.Kind == K.Word && x.Text.Length == 1 && (x.Text == "N" || x.Text == "n") && i + 1 < t.Count && t[i + 1].Kind == K.Str)
                {
                    t.RemoveAt(i);
                    i--;
                    continue;
                }
                if (x.Is("with") && n > 0 && t[n].Is("("))
                {
                    int w = Next(t, n);
                    int c = w > 0 ? Next(t, w) : -1;
                    if (w > 0 && t[w].Is("nolock") && c > 0 && t[c].Is(")"))
                    {
                        t.RemoveRange(i, c - i + 1);
                        i--;
                        continue;
                    }
                }
                if (x.Is("getdate") && n > 0 && t[n].Is("("))
                {
                    int c = Next(t, n);
                    if (c > 0 && t[c].Is(")"))
                    {
                        t.RemoveRange(i, c - i + 1);
                        t.Insert(i, new T(K.Word, Now));
                    }
                }
                else if (x.Is("isnull") && n > 0 && t[n].Is("("))
                {
                    x.Text = "IFNULL";
                }
                else if (x.Is("datediff") && n > 0 && t[n].Is("("))
                {
                    int p = Next(t, n);
                    if (p > 0 && t[p].Kind == K.Word)
                    {
                        t[p] = new T(K.Str, "'" + t[p].Text + "'");
                    }
                }
                else if (x.Is("information_schema") && n > 0 && t[n].Is("."))
                {
                    int v = Next(t, n);
                    if (v > 0 && t[v].Kind == K.Word)
                    {
                        t[i] = new T(K.Word, "information_schema_" + t[v].Text.ToLowerInvariant());
                        t.RemoveRange(i + 1, v - i);
                        usesSchemaViews = true;
                    }
                }
                else if (statementStart && x.Is("delete") && n > 0 && !t[n].Is("from") && (t[n].Kind == K.Word || t[n].Kind == K.QName))
                {
                    t.Insert(n, new T(K.Word, "FROM "));
                }
                statementStart = x.Is(";");
            }
        }

        /// <summary>CONVERT(type, expr[, style]) -> CAST(expr AS type).</summary>
        private static void Convert(List<T> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                int open = Next(t, i);
                if (!t[i].Is("convert") || open < 0 || !t[open].Is("(")) continue;
                int close = Close(t, open);
                if (close < 0) continue;
                List<int> commas = new List<int>();
                int depth = 0;
                for (int j = open + 1; j < close; j++)
                {
                    if (t[j].Is("(")) depth++;
                    else if (t[j].Is(")")) depth--;
                    else if (depth == 0 && t[j].Is(",")) commas.Add(j);
                }
                if (commas.Count == 0) continue;
                int exprEnd = commas.Count > 1 ? commas[1] - 1 : close - 1;
                List<T> cast = new List<T>();
                cast.Add(new T(K.Word, "CAST"));
                cast.Add(t[open]);
                cast.AddRange(t.GetRange(commas[0] + 1, exprEnd - commas[0]));
                cast.Add(new T(K.Space, " "));
                cast.Add(new T(K.Word, "AS"));
                cast.Add(new T(K.Space, " "));
                cast.AddRange(t.GetRange(open + 1, commas[0] - open - 1));
                cast.Add(t[close]);
                t.RemoveRange(i, close - i + 1);
                t.InsertRange(i, cast);
            }
        }

        /// <summary>ORDER BY name -> ORDER BY t.name where that SELECT's list names the column as t.name.</summary>
        private static void OrderBy(List<T> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int by = Next(t, i);
                if (!t[i].Is("order") || by < 0 || !t[by].Is("by")) continue;
                int select = i, depth = 0;
                while (--select >= 0 && !(depth == 0 && t[select].Is("select")))
                {
                    if (t[select].Is(")")) depth++;
                    else if (t[select].Is("(")) depth--;
                }
                Dictionary<string, string> columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                depth = 0;
                for (int j = select + 1; select >= 0 && j < i && !(depth == 0 && t[j].Is("from")); j++)
                {
                    if (t[j].Is("(")) depth++;
                    else if (t[j].Is(")")) depth--;
                    int dot = Next(t, j), name = dot > 0 ? Next(t, dot) : -1, after = name > 0 ? Next(t, name) : -1;
                    if (depth == 0 && t[j].Kind == K.Word && dot > 0 && t[dot].Is(".") && name > 0 && t[name].Kind == K.Word
                        && (after < 0 || t[after].Is(",") || t[after].Is("from")) && (Prev(t, j) == select || t[Prev(t, j)].Is(",")))
                    {
                        columns[t[name].Text] = t[j].Text + "." + t[name].Text;
                    }
                }
                depth = 0;
                for (int j = Next(t, by); j > 0 && depth >= 0 && !(depth == 0 && t[j].Is(";")); j = Next(t, j))
                {
                    if (t[j].Is("(")) depth++;
                    else if (t[j].Is(")")) depth--;
                    int before = Prev(t, j), after = Next(t, j);
                    if (depth == 0 && t[j].Kind == K.Word && columns.ContainsKey(t[j].Text) && (t[before].Is(",") || before == by)
                        && (after < 0 || t[after].Is(",") || t[after].Is("asc") || t[after].Is("desc") || t[after].Is(")") || t[after].Is(";")))
                    {
                        t[j] = new T(K.Word, columns[t[j].Text]);
                    }
                }
            }
        }

        /// <summary>SELECT [DISTINCT|ALL] TOP (n) | TOP n ... -> SELECT ... LIMIT n at the end of that SELECT.</summary>
        private static void Top(List<T> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("select")) continue;
                int top = Next(t, i);
                if (top > 0 && (t[top].Is("distinct") || t[top].Is("all"))) top = Next(t, top);
                if (top < 0 || !t[top].Is("top")) continue;
                int arg = Next(t, top);
                if (arg < 0) continue;
                int argEnd = t[arg].Is("(") ? Close(t, arg) : arg;
                if (argEnd < 0) continue;
                string limit = t[arg].Is("(") ? Join(t, arg + 1, argEnd - 1).Trim() : t[arg].Text;
                t.RemoveRange(top, argEnd - top + 1);
                int depth = 0;
                int end = t.Count;
                for (int j = top; j < t.Count; j++)
                {
                    if (t[j].Is("(")) depth++;
                    else if (t[j].Is(")") && --depth < 0) { end = j; break; }
                    else if (depth == 0 && t[j].Is(";")) { end = j; break; }
                }
                t.Insert(end, new T(K.Word, " LIMIT " + limit + " "));
            }
        }

        /// <summary>'+' between text values joins text, as in SQL CE; SQLite's '+' would add numbers.</summary>
        private static void Concat(List<T> t, Func<string, object> paramValue)
        {
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int i = 0; i < t.Count; i++)
                {
                    if (t[i].Kind != K.Punct || t[i].Text != "+") continue;
                    int l = Prev(t, i);
                    int r = Next(t, i);
                    if (l < 0 || r < 0) continue;
                    int before = BeforeOperand(t, l);
                    int after = AfterOperand(t, r);
                    // a chain that joins text anywhere joins it all along: a + b + ',' is (a + b) + ','
                    // a text parameter joins only with text; beside a number column SQL CE converts it and adds
                    bool text = IsText(t, l, true) || IsText(t, r, false)
                        || (IsTextParam(t[l], paramValue) && IsTextParam(t[r], paramValue))
                        || (before >= 0 && t[before].Text == "||") || (after >= 0 && t[after].Text == "||");
                    if (!text) continue;
                    t[i] = new T(K.Punct, "||");
                    changed = true;
                }
            }
        }

        /// <summary>Whether the operand ending (left) or starting (right) at index x gives text.</summary>
        private static bool IsTextParam(T v, Func<string, object> paramValue)
        {
            return v.Kind == K.Param && paramValue != null && paramValue(v.Text) is string;
        }

        private static bool IsText(List<T> t, int x, bool left)
        {
            T v = t[x];
            if (v.Kind == K.Str) return true;
            if (left && v.Is(")"))
            {
                int open = Open(t, x);
                int f = open > 0 ? Prev(t, open) : -1;
                return f >= 0 && t[f].Kind == K.Word && IsTextCall(t, f, open, x);
            }
            int o = Next(t, x);
            if (!left && v.Kind == K.Word && o > 0 && t[o].Is("("))
            {
                int close = Close(t, o);
                return close > 0 && IsTextCall(t, x, o, close);
            }
            return false;
        }

        /// <summary>Index of the token after the operand that starts at r.</summary>
        private static int AfterOperand(List<T> t, int r)
        {
            int j = r;
            if (t[r].Is("("))
            {
                j = Close(t, r);
            }
            else if (t[r].Kind == K.Word || t[r].Kind == K.QName)
            {
                while (true)
                {
                    int n = Next(t, j);
                    if (n > 0 && t[n].Is("(")) { j = Close(t, n); break; }
                    if (n > 0 && t[n].Is(".") && Next(t, n) > 0) { j = Next(t, n); continue; }
                    break;
                }
            }
            return j < 0 ? -1 : Next(t, j);
        }

        /// <summary>Index of the token before the operand that ends at l.</summary>
        private static int BeforeOperand(List<T> t, int l)
        {
            int j = l;
            if (t[l].Is(")"))
            {
                j = Open(t, l);
                int f = j > 0 ? Prev(t, j) : -1;
                if (f >= 0 && t[f].Kind == K.Word) j = f;
            }
            else if (t[l].Kind == K.Word || t[l].Kind == K.QName)
            {
                while (true)
                {
                    int p = Prev(t, j);
                    if (p > 0 && t[p].Is(".") && Prev(t, p) >= 0) { j = Prev(t, p); continue; }
                    break;
                }
            }
            return j < 0 ? -1 : Prev(t, j);
        }

        private static bool IsTextCall(List<T> t, int name, int open, int close)
        {
            if (IsAny(t[name], TextFunctions)) return true;
            if (t[name].Is("cast"))
            {
                for (int j = close - 1; j > open; j--)
                {
                    if (t[j].Is("as"))
                    {
                        int type = Next(t, j);
                        return type > 0 && IsAny(t[type], TextTypes);
                    }
                }
            }
            return false;
        }

        /// <summary>CREATE TABLE and ALTER TABLE ... ADD in SQL CE's words, in SQLite's.</summary>
        private static void Ddl(List<T> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                int tb = Next(t, i);
                if (t[i].Is("create") && tb > 0 && (t[tb].Is("clustered") || t[tb].Is("nonclustered")))
                {
                    // CREATE [UNIQUE] NONCLUSTERED INDEX: SQLite has no such word
                    t.RemoveAt(tb);
                    tb = Next(t, i);
                }
                if (t[i].Is("create") && tb > 0 && t[tb].Is("unique"))
                {
                    int c = Next(t, tb);
                    if (c > 0 && (t[c].Is("clustered") || t[c].Is("nonclustered"))) t.RemoveAt(c);
                }
                if (t[i].Is("create") && tb > 0 && t[tb].Is("table"))
                {
                    int open = tb;
                    while (open >= 0 && open < t.Count && !t[open].Is("(")) open = Next(t, open);
                    int close = open > 0 ? Close(t, open) : -1;
                    if (close < 0) return;
                    string body = CreateBody(t, open + 1, close - 1);
                    t.RemoveRange(open + 1, close - open - 1);
                    t.Insert(open + 1, new T(K.Word, body));
                    i = open + 2;
                }
                else if (t[i].Is("alter") && tb > 0 && t[tb].Is("table"))
                {
                    int add = tb;
                    while (add > 0 && !t[add].Is("add") && !t[add].Is(";")) add = Next(t, add);
                    if (add < 0 || !t[add].Is("add")) continue;
                    int from = Next(t, add);
                    if (from < 0 || t[from].Is("constraint")) continue;
                    if (t[from].Is("column")) from = Next(t, from);
                    int end = from;
                    while (end + 1 < t.Count && !t[end + 1].Is(";")) end++;
                    string column = Column(t.GetRange(from, end - from + 1), false);
                    t.RemoveRange(from, end - from + 1);
                    t.Insert(from, new T(K.Word, column));
                    i = from;
                }
            }
        }

        private static string CreateBody(List<T> t, int from, int to)
        {
            // split the elements at the commas of this level
            List<List<T>> parts = new List<List<T>>();
            List<T> cur = new List<T>();
            int depth = 0;
            for (int j = from; j <= to; j++)
            {
                if (t[j].Is("(")) depth++;
                else if (t[j].Is(")")) depth--;
                if (depth == 0 && t[j].Is(","))
                {
                    parts.Add(cur);
                    cur = new List<T>();
                    continue;
                }
                cur.Add(t[j]);
            }
            parts.Add(cur);

            string identity = null;
            List<string> outParts = new List<string>();
            List<List<T>> constraints = new List<List<T>>();
            foreach (List<T> p in parts)
            {
                int first = Next(p, -1);
                if (first < 0) continue;
                if (p[first].Is("constraint") || p[first].Is("primary") || p[first].Is("foreign") || p[first].Is("unique") || p[first].Is("check"))
                {
                    constraints.Add(p);
                    continue;
                }
                bool isIdentity;
                outParts.Add(Column(p, true, out isIdentity));
                if (isIdentity)
                {
                    identity = p[first].Text.Trim('[', ']', '"').ToLowerInvariant();
                }
            }
            foreach (List<T> p in constraints)
            {
                RemoveWords(p, "clustered", "nonclustered");
                string text = Join(p, 0, p.Count - 1);
                int pk = -1;
                for (int j = 0; j < p.Count; j++)
                {
                    if (p[j].Is("primary")) { pk = j; break; }
                }
                if (pk >= 0 && identity != null)
                {
                    // the identity column already carries the key
                    int open = pk;
                    while (open < p.Count && !p[open].Is("(")) open++;
                    int close = open < p.Count ? Close(p, open) : -1;
                    if (close > 0 && Join(p, open + 1, close - 1).Trim().Trim('[', ']', '"').ToLowerInvariant() == identity)
                    {
                        continue;
                    }
                }
                outParts.Add(text);
            }
            return string.Join(",", outParts.ToArray());
        }

        private static string Column(List<T> p, bool inCreate)
        {
            bool isIdentity;
            return Column(p, inCreate, out isIdentity);
        }

        private static string Column(List<T> p, bool inCreate, out bool isIdentity)
        {
            isIdentity = false;
            RemoveWords(p, "clustered", "nonclustered", "rowguidcol");
            int name = Next(p, -1);
            int type = name >= 0 ? Next(p, name) : -1;
            if (type > 0 && p[type].Kind == K.QName)
            {
                p[type] = new T(K.Word, p[type].Text.Trim('[', ']', '"'));
            }
            if (type < 0 || p[type].Kind != K.Word)
            {
                return Join(p, 0, p.Count - 1);
            }
            int typeEnd = type;
            int size = Next(p, type);
            if (size > 0 && p[size].Is("("))
            {
                int close = Close(p, size);
                if (close > 0)
                {
                    typeEnd = close;
                    if (Join(p, size + 1, close - 1).Trim().Equals("max", StringComparison.OrdinalIgnoreCase))
                    {
                        p.RemoveRange(size, close - size + 1);
                        typeEnd = type;
                    }
                }
            }
            bool hasCollate = false;
            for (int j = typeEnd + 1; j < p.Count; j++)
            {
                if (p[j].Is("collate")) hasCollate = true;
                if (p[j].Is("foreign"))
                {
                    // a column's FOREIGN KEY REFERENCES t(c) is SQLite's REFERENCES t(c)
                    int k = Next(p, j);
                    if (k > 0 && p[k].Is("key")) { p.RemoveRange(j, k - j + 1); j--; continue; }
                }
                if (p[j].Is("default"))
                {
                    // SQLite takes a function call as a default only in brackets
                    int f = Next(p, j);
                    int fo = f > 0 ? Next(p, f) : -1;
                    if (f > 0 && p[f].Kind == K.Word && p[f].Text.IndexOf('(') > 0)
                    {
                        p[f] = new T(K.Word, "(" + p[f].Text + ")");
                    }
                    else if (f > 0 && p[f].Kind == K.Word && fo > 0 && p[fo].Is("("))
                    {
                        int fc = Close(p, fo);
                        if (fc > 0)
                        {
                            p.Insert(fc + 1, new T(K.Punct, ")"));
                            p.Insert(f, new T(K.Punct, "("));
                        }
                    }
                }
                if (p[j].Is("identity"))
                {
                    isIdentity = true;
                    int end = j;
                    int o = Next(p, j);
                    if (o > 0 && p[o].Is("(")) end = Close(p, o);
                    p.RemoveRange(j, end - j + 1);
                    j--;
                }
            }
            if (isIdentity)
            {
                // drop the column's own key words; SQLite's identity is INTEGER PRIMARY KEY AUTOINCREMENT
                for (int j = typeEnd + 1; j < p.Count; j++)
                {
                    if (p[j].Is("constraint"))
                    {
                        int cn = Next(p, j);
                        if (cn > 0) { p.RemoveRange(j, cn - j + 1); j--; continue; }
                    }
                    if (p[j].Is("primary"))
                    {
                        int k = Next(p, j);
                        if (k > 0 && p[k].Is("key")) { p.RemoveRange(j, k - j + 1); j--; }
                    }
                }
                p.RemoveRange(type, typeEnd - type + 1);
                p.Insert(type, new T(K.Word, "INTEGER"));
                p.Add(new T(K.Word, " PRIMARY KEY AUTOINCREMENT"));
                return Join(p, 0, p.Count - 1);
            }
            if (IsAny(p[type], TextTypes) && !hasCollate)
            {
                p.Insert(typeEnd + 1, new T(K.Word, " COLLATE NOCASE"));
            }
            return Join(p, 0, p.Count - 1);
        }

        private static void RemoveWords(List<T> p, params string[] words)
        {
            for (int j = p.Count - 1; j >= 0; j--)
            {
                if (IsAny(p[j], words)) p.RemoveAt(j);
            }
        }
    }
}
