// Stand-in for the Windows OLE DB providers (SQLOLEDB) and the SQL Server behind them, over SQLite
// (Mono.Data.Sqlite). OleDbTSql.Translate rewrites only the T-SQL that the suite sends and SQLite
// lacks; everything else (string literals, [brackets], comments, SQLite's own syntax) passes as is.
//   1. Several statements in one command with no ';' between them (a T-SQL batch):
//        "Insert Into Recycle (RecycleThis) VALUES (5) Insert Into Recycle ..."  (key recycling)
//        "... WHERE Serogate = 12UPDATE MetadataParts ..."  (UpdateMetadataProperties batch)
//        "INSERT INTO ObjectsCache(...) Values(...) INSERT INTO ObjectsCache ..."  (bulk loader)
//      A ';' goes before each INSERT, UPDATE or DELETE that starts a new statement.
//   2. SELECT TOP(n) / SELECT TOP n  ->  SELECT ... LIMIT n   (Recycle keys; OLE DB import preview)
//   3. UPDATE TOP(n) t SET ... WHERE c  ->  UPDATE t SET ... WHERE rowid IN
//        (SELECT rowid FROM t WHERE c LIMIT n)   (Recycle keys)
//   4. UPDATE alias SET alias.col = ... FROM t1 alias, t2 other WHERE ...  ->
//        UPDATE t1 AS alias SET col = ... FROM t2 other WHERE ...   (bulk loader)
//   5. getdate(), getdate()- n  ->  datetime('now','localtime'), datetime('now','localtime','-n days');
//      CAST(x AS datetime)  ->  datetime(x)   (Repository.AgeOff, which nothing calls yet; SQLite
//      compares the result as text, so only ISO-like date text compares right)
//   6. UPPER(x) = ? / UPPER(x) = 'text'  ->  ... COLLATE NOCASE   (Security.DataLayer login
//      checks: SQL Server's default collation compares case-insensitively, SQLite's '=' does not,
//      and an UPPER(...) expression takes no column collation)
//   7. OLE DB '?' markers become @__oledb_p1, @__oledb_p2, ... in order, so that OleDbCommand binds
//      them by position across all the statements.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    internal static class OleDbTSql
    {
        internal const string PositionalPrefix = "@__oledb_p";

        private enum Kind { Space, Comment, Word, Number, Text, Ident, Param, Punct }

        private sealed class Tok
        {
            public readonly Kind Kind;
            public readonly string Text;

            public Tok(Kind kind, string text)
            {
                Kind = kind;
                Text = text;
            }

            public bool Sig { get { return Kind != Kind.Space && Kind != Kind.Comment; } }

            public bool Is(string word)
            {
                return Kind == Kind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
            }

            public bool IsPunct(string p)
            {
                return Kind == Kind.Punct && Text == p;
            }

            public bool IsName { get { return Kind == Kind.Word || Kind == Kind.Ident; } }
        }

        /// <summary>
        /// Returns the SQLite text for a T-SQL command; positional is the number of '?' markers.
        /// </summary>
        internal static string Translate(string sql, out int positional)
        {
            positional = 0;
            if (string.IsNullOrEmpty(sql))
            {
                return sql ?? string.Empty;
            }
            List<Tok> tokens = Tokenize(sql, ref positional);
            List<string> statements = new List<string>();
            foreach (List<Tok> statement in Split(tokens))
            {
                if (!statement.Exists(t => t.Sig))
                {
                    continue;
                }
                List<Tok> s = UpperEquals(Dates(statement));
                s = UpdateTop(s) ?? s;
                s = SelectTop(s);
                s = UpdateFrom(s);
                statements.Add(Text(s, 0, s.Count));
            }
            return string.Join(";", statements.ToArray());
        }

        private static List<Tok> Tokenize(string s, ref int positional)
        {
            List<Tok> list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int start = i;
                Kind kind;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    kind = Kind.Space;
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    kind = Kind.Comment;
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    kind = Kind.Comment;
                }
                else if (c == '\'' || c == '"' || c == '[' || c == '`')
                {
                    char close = c == '[' ? ']' : c;
                    i++;
                    while (i < n)
                    {
                        if (s[i] == close)
                        {
                            if (i + 1 < n && s[i + 1] == close)
                            {
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        i++;
                    }
                    kind = c == '\'' ? Kind.Text : Kind.Ident;
                }
                else if (c == '?')
                {
                    i++;
                    positional++;
                    list.Add(new Tok(Kind.Param, PositionalPrefix + positional.ToString(CultureInfo.InvariantCulture)));
                    continue;
                }
                else if (char.IsDigit(c))
                {
                    // Digits only, so "12UPDATE" is the number 12 and then the word UPDATE.
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    kind = Kind.Number;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    kind = Kind.Word;
                }
                else
                {
                    i++;
                    if (i < n && ((c == '!' && s[i] == '=') || (c == '<' && (s[i] == '>' || s[i] == '=')) || (c == '>' && s[i] == '=') || (c == '|' && s[i] == '|')))
                    {
                        i++;
                    }
                    kind = Kind.Punct;
                }
                list.Add(new Tok(kind, s.Substring(start, i - start)));
            }
            return list;
        }

        /// <summary>
        /// Splits at ';' outside brackets, and before INSERT/UPDATE/DELETE that follow a SELECT,
        /// INSERT, UPDATE or DELETE statement (T-SQL batch). A CREATE TRIGGER body keeps its ';'.
        /// </summary>
        private static List<List<Tok>> Split(List<Tok> tokens)
        {
            List<List<Tok>> result = new List<List<Tok>>();
            List<Tok> current = new List<Tok>();
            int depth = 0, block = 0;
            Tok head = null, prev = null;
            bool trigger = false;
            foreach (Tok t in tokens)
            {
                if (t.Sig)
                {
                    bool boundary = false;
                    if (depth == 0 && block == 0 && t.IsPunct(";"))
                    {
                        result.Add(current);
                        current = new List<Tok>();
                        head = prev = null;
                        trigger = false;
                        continue;
                    }
                    if (depth == 0 && head != null && (t.Is("INSERT") || t.Is("UPDATE") || t.Is("DELETE"))
                        && (head.Is("SELECT") || head.Is("INSERT") || head.Is("UPDATE") || head.Is("DELETE"))
                        && !(prev != null && prev.Is("DO")))
                    {
                        boundary = true;
                    }
                    if (boundary)
                    {
                        result.Add(current);
                        current = new List<Tok>();
                        head = prev = null;
                    }
                    if (t.IsPunct("("))
                    {
                        depth++;
                    }
                    else if (t.IsPunct(")") && depth > 0)
                    {
                        depth--;
                    }
                    if (head != null && head.Is("CREATE") && t.Is("TRIGGER"))
                    {
                        trigger = true;
                    }
                    if (trigger && (t.Is("BEGIN") || t.Is("CASE")))
                    {
                        block++;
                    }
                    else if (trigger && t.Is("END") && block > 0)
                    {
                        block--;
                    }
                    if (head == null)
                    {
                        head = t;
                    }
                    prev = t;
                }
                current.Add(t);
            }
            result.Add(current);
            return result;
        }

        /// <summary>getdate() [+|- n] -> datetime('now','localtime'[,'-n days']); CAST(x AS datetime) -> datetime(x).</summary>
        private static List<Tok> Dates(List<Tok> st)
        {
            List<Tok> result = new List<Tok>();
            int ignored = 0;
            for (int i = 0; i < st.Count; i++)
            {
                int a = NextSig(st, i);
                if (st[i].Is("GETDATE") && a >= 0 && st[a].IsPunct("("))
                {
                    int b = NextSig(st, a);
                    if (b >= 0 && st[b].IsPunct(")"))
                    {
                        string days = string.Empty;
                        int op = NextSig(st, b);
                        int n = op >= 0 ? NextSig(st, op) : -1;
                        if (op >= 0 && (st[op].IsPunct("-") || st[op].IsPunct("+")) && n >= 0 && st[n].Kind == Kind.Number)
                        {
                            days = ",'" + st[op].Text + st[n].Text + " days'";
                            b = n;
                        }
                        result.AddRange(Tokenize("datetime('now','localtime'" + days + ")", ref ignored));
                        i = b;
                        continue;
                    }
                }
                if (st[i].Is("CAST") && a >= 0 && st[a].IsPunct("("))
                {
                    int depth = 0, close = -1, asWord = -1;
                    for (int k = a; k < st.Count && close < 0; k++)
                    {
                        if (st[k].IsPunct("(")) depth++;
                        else if (st[k].IsPunct(")") && --depth == 0) close = k;
                        else if (depth == 1 && st[k].Is("AS")) asWord = k;
                    }
                    int type = asWord >= 0 ? NextSig(st, asWord) : -1;
                    if (close > 0 && type >= 0 && st[type].Is("DATETIME") && NextSig(st, type) == close)
                    {
                        result.Add(new Tok(Kind.Word, "datetime"));
                        result.Add(new Tok(Kind.Punct, "("));
                        result.AddRange(st.GetRange(a + 1, asWord - a - 1));
                        result.Add(new Tok(Kind.Punct, ")"));
                        i = close;
                        continue;
                    }
                }
                result.Add(st[i]);
            }
            return result;
        }

        /// <summary>UPPER(x) = ? or UPPER(x) = 'text' -> the same followed by COLLATE NOCASE.</summary>
        private static List<Tok> UpperEquals(List<Tok> st)
        {
            for (int i = 0; i < st.Count; i++)
            {
                int open = NextSig(st, i);
                if (!st[i].Is("UPPER") || open < 0 || !st[open].IsPunct("("))
                {
                    continue;
                }
                int depth = 0, close = -1;
                for (int k = open; k < st.Count && close < 0; k++)
                {
                    if (st[k].IsPunct("(")) depth++;
                    else if (st[k].IsPunct(")") && --depth == 0) close = k;
                }
                int eq = close > 0 ? NextSig(st, close) : -1;
                int value = eq >= 0 ? NextSig(st, eq) : -1;
                if (eq >= 0 && st[eq].IsPunct("=") && value >= 0 && (st[value].Kind == Kind.Param || st[value].Kind == Kind.Text))
                {
                    st = new List<Tok>(st);
                    st.Insert(value + 1, new Tok(Kind.Word, "NOCASE"));
                    st.Insert(value + 1, new Tok(Kind.Space, " "));
                    st.Insert(value + 1, new Tok(Kind.Word, "COLLATE"));
                    st.Insert(value + 1, new Tok(Kind.Space, " "));
                    i = value + 4;
                }
            }
            return st;
        }

        /// <summary>UPDATE TOP(n) t SET ... [WHERE c] -> UPDATE t SET ... WHERE rowid IN (SELECT rowid FROM t [WHERE c] LIMIT n).</summary>
        private static List<Tok> UpdateTop(List<Tok> st)
        {
            int update = NextSig(st, -1);
            int top = NextSig(st, update);
            if (update < 0 || top < 0 || !st[update].Is("UPDATE") || !st[top].Is("TOP"))
            {
                return null;
            }
            int countEnd;
            string count = TopCount(st, top, out countEnd);
            if (count == null)
            {
                return null;
            }
            int[] depth = Depths(st);
            int set = Find(st, depth, countEnd + 1, "SET");
            if (set < 0)
            {
                return null;
            }
            int where = Find(st, depth, set + 1, "WHERE");
            if (Find(st, depth, set + 1, "FROM") >= 0)
            {
                return null;
            }
            string target = Text(st, countEnd + 1, set).Trim();
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE ").Append(target).Append(" SET ").Append(Text(st, set + 1, where < 0 ? st.Count : where).Trim());
            sb.Append(" WHERE rowid IN (SELECT rowid FROM ").Append(target);
            if (where >= 0)
            {
                sb.Append(" WHERE ").Append(Text(st, where + 1, st.Count).Trim());
            }
            sb.Append(" LIMIT ").Append(count).Append(")");
            int ignored = 0;
            return Tokenize(sb.ToString(), ref ignored);
        }

        /// <summary>SELECT [DISTINCT|ALL] TOP(n) / TOP n ... -> SELECT ... LIMIT n, at the end of that SELECT.</summary>
        private static List<Tok> SelectTop(List<Tok> st)
        {
            while (true)
            {
                int top = -1;
                for (int i = 0; i < st.Count && top < 0; i++)
                {
                    if (!st[i].Is("TOP"))
                    {
                        continue;
                    }
                    int p = PrevSig(st, i);
                    if (p >= 0 && (st[p].Is("DISTINCT") || st[p].Is("ALL")))
                    {
                        p = PrevSig(st, p);
                    }
                    if (p >= 0 && st[p].Is("SELECT"))
                    {
                        top = i;
                    }
                }
                if (top < 0)
                {
                    return st;
                }
                int countEnd;
                string count = TopCount(st, top, out countEnd);
                if (count == null)
                {
                    return st;
                }
                int[] depth = Depths(st);
                int end = st.Count;
                for (int i = countEnd + 1; i < st.Count; i++)
                {
                    // Depths gives a ')' the depth outside it: this one closes TOP's level.
                    if (depth[top] > 0 && st[i].IsPunct(")") && depth[i] == depth[top] - 1)
                    {
                        end = i;
                        break;
                    }
                }
                int last = PrevSig(st, end);
                List<Tok> result = new List<Tok>();
                result.AddRange(st.GetRange(0, top));
                result.AddRange(st.GetRange(countEnd + 1, last - countEnd));
                result.Add(new Tok(Kind.Space, " "));
                result.Add(new Tok(Kind.Word, "LIMIT"));
                result.Add(new Tok(Kind.Space, " "));
                result.Add(new Tok(Kind.Number, count));
                result.AddRange(st.GetRange(last + 1, st.Count - last - 1));
                st = result;
            }
        }

        /// <summary>
        /// UPDATE a SET a.x = ... FROM t a, u b WHERE ... -> UPDATE t AS a SET x = ... FROM u b WHERE ...
        /// The qualifier on the left of each SET assignment is dropped in any UPDATE (SQLite takes
        /// none there).
        /// </summary>
        private static List<Tok> UpdateFrom(List<Tok> st)
        {
            int update = NextSig(st, -1);
            if (update < 0 || !st[update].Is("UPDATE"))
            {
                return st;
            }
            int[] depth = Depths(st);
            int set = Find(st, depth, update + 1, "SET");
            if (set < 0)
            {
                return st;
            }
            int from = Find(st, depth, set + 1, "FROM");
            int where = Find(st, depth, (from < 0 ? set : from) + 1, "WHERE");
            int setEnd = from >= 0 ? from : (where >= 0 ? where : st.Count);

            // Drop "q." in "q.col =" at the start of each assignment.
            List<int> drop = new List<int>();
            int a = NextSig(st, set);
            while (a >= 0 && a < setEnd)
            {
                int dot = NextSig(st, a);
                int col = NextSig(st, dot);
                int eq = NextSig(st, col);
                if (st[a].IsName && dot >= 0 && st[dot].IsPunct(".") && col >= 0 && st[col].IsName && eq >= 0 && st[eq].IsPunct("="))
                {
                    for (int i = a; i < col; i++)
                    {
                        drop.Add(i);
                    }
                }
                int next = -1;
                for (int i = a; i < setEnd; i++)
                {
                    if (st[i].IsPunct(",") && depth[i] == 0)
                    {
                        next = NextSig(st, i);
                        break;
                    }
                }
                a = next;
            }
            string setText = TextWithout(st, set + 1, setEnd, drop).Trim();

            string target = Text(st, update + 1, set).Trim();
            string targetText = target;
            List<string> items = new List<string>();
            bool joinedTarget = false;
            if (from >= 0)
            {
                int fromEnd = where >= 0 ? where : st.Count;
                int itemStart = from + 1;
                for (int i = from + 1; i <= fromEnd; i++)
                {
                    if (i < fromEnd && !(st[i].IsPunct(",") && depth[i] == 0))
                    {
                        continue;
                    }
                    string name, alias;
                    if (!joinedTarget && FromItem(st, itemStart, i, out name, out alias)
                        && (Same(alias, target) || (alias == null && Same(name, target))))
                    {
                        targetText = alias == null ? name : name + " AS " + alias;
                        joinedTarget = true;
                    }
                    else
                    {
                        items.Add(Text(st, itemStart, i).Trim());
                    }
                    itemStart = i + 1;
                }
                if (!joinedTarget)
                {
                    // Not the T-SQL join form SQLite lacks; SQLite's own UPDATE ... FROM stays.
                    items.Clear();
                    items.Add(Text(st, from + 1, where >= 0 ? where : st.Count).Trim());
                }
            }
            if (drop.Count == 0 && !joinedTarget)
            {
                return st;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(Text(st, 0, update + 1)).Append(' ').Append(targetText).Append(" SET ").Append(setText);
            if (items.Count > 0)
            {
                sb.Append(" FROM ").Append(string.Join(", ", items.ToArray()));
            }
            if (where >= 0)
            {
                sb.Append(' ').Append(Text(st, where, st.Count).Trim());
            }
            int ignored = 0;
            return Tokenize(sb.ToString(), ref ignored);
        }

        /// <summary>A FROM item of the form "name", "name alias" or "name AS alias" (name may be dotted).</summary>
        private static bool FromItem(List<Tok> st, int start, int end, out string name, out string alias)
        {
            name = alias = null;
            List<Tok> sig = new List<Tok>();
            for (int i = start; i < end; i++)
            {
                if (st[i].Sig)
                {
                    sig.Add(st[i]);
                }
            }
            int k = 0;
            if (sig.Count == 0 || !sig[0].IsName)
            {
                return false;
            }
            name = sig[k++].Text;
            while (k + 1 < sig.Count && sig[k].IsPunct(".") && sig[k + 1].IsName)
            {
                name += "." + sig[k + 1].Text;
                k += 2;
            }
            if (k < sig.Count && sig[k].Is("AS"))
            {
                k++;
            }
            if (k < sig.Count && sig[k].IsName)
            {
                alias = sig[k++].Text;
            }
            return k == sig.Count;
        }

        private static bool Same(string a, string b)
        {
            return a != null && b != null && string.Equals(Unquote(a), Unquote(b), StringComparison.OrdinalIgnoreCase);
        }

        private static string Unquote(string name)
        {
            if (name.Length >= 2 && (name[0] == '[' || name[0] == '"' || name[0] == '`'))
            {
                return name.Substring(1, name.Length - 2);
            }
            return name;
        }

        /// <summary>Reads "(n)" or "n" after TOP; countEnd is the last token of it.</summary>
        private static string TopCount(List<Tok> st, int top, out int countEnd)
        {
            countEnd = -1;
            int a = NextSig(st, top);
            if (a < 0)
            {
                return null;
            }
            if (st[a].Kind == Kind.Number)
            {
                countEnd = a;
                return st[a].Text;
            }
            int b = NextSig(st, a);
            int c = NextSig(st, b);
            if (st[a].IsPunct("(") && b >= 0 && st[b].Kind == Kind.Number && c >= 0 && st[c].IsPunct(")"))
            {
                countEnd = c;
                return st[b].Text;
            }
            return null;
        }

        /// <summary>Bracket depth before each token.</summary>
        private static int[] Depths(List<Tok> st)
        {
            int[] depth = new int[st.Count];
            int d = 0;
            for (int i = 0; i < st.Count; i++)
            {
                if (st[i].IsPunct(")") && d > 0)
                {
                    d--;
                }
                depth[i] = d;
                if (st[i].IsPunct("("))
                {
                    d++;
                }
            }
            return depth;
        }

        private static int Find(List<Tok> st, int[] depth, int start, string word)
        {
            for (int i = Math.Max(start, 0); i < st.Count; i++)
            {
                if (depth[i] == 0 && st[i].Is(word))
                {
                    return i;
                }
            }
            return -1;
        }

        private static int NextSig(List<Tok> st, int i)
        {
            if (i < -1)
            {
                return -1;
            }
            for (int k = i + 1; k < st.Count; k++)
            {
                if (st[k].Sig)
                {
                    return k;
                }
            }
            return -1;
        }

        private static int PrevSig(List<Tok> st, int i)
        {
            for (int k = i - 1; k >= 0; k--)
            {
                if (st[k].Sig)
                {
                    return k;
                }
            }
            return -1;
        }

        private static string Text(List<Tok> st, int start, int end)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < end; i++)
            {
                sb.Append(st[i].Text);
            }
            return sb.ToString();
        }

        private static string TextWithout(List<Tok> st, int start, int end, List<int> drop)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = start; i < end; i++)
            {
                if (!drop.Contains(i))
                {
                    sb.Append(st[i].Text);
                }
            }
            return sb.ToString();
        }
    }
}
