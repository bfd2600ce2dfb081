// Part of the SQL Server stand-in (stubs/SqlServer, see Program.cs): splits a T-SQL batch into statements and
// turns each into SQLite's SQL (hints, db..table, [dbo]., TOP, N'..', ISNULL, CONVERT/CAST, OUTPUT INSERTED,
// alias = expr, OFFSET/FETCH, IDENTITY(1,1) and SQL Server's column types in CREATE TABLE).
using System.Globalization;
using System.Text;

namespace SqlServer;

/// <summary>
/// Turns a T-SQL batch into SQLite statements: Lex makes tokens, Split cuts them into statements,
/// and Rewrite runs a fixed chain of token rewrites on each one before Emit joins the tokens back
/// into text. Several SQL Server features are kept only in form or are refused, as noted where that
/// happens.
/// </summary>
enum K { Word, Quoted, Str, Num, Param, Op }

readonly record struct Tok(K K, string T)
{
    public bool Is(string w) => K == K.Word && T.Equals(w, StringComparison.OrdinalIgnoreCase);
    public bool Is(char c) => K == K.Op && T.Length == 1 && T[0] == c;
    public bool IsName => K is K.Word or K.Quoted;
    public static Tok W(string s) => new(K.Word, s);
    public static Tok O(string s) => new(K.Op, s);
}

enum Kind { Query, Insert, Update, Delete, Other, Begin, Commit, Rollback, NoOp }

sealed class Stmt
{
    public Kind Kind;
    public string Sql = "";
    /// <summary>Output column alias -> T-SQL type of the CAST that yields it (types such a column).</summary>
    public readonly Dictionary<string, string> Casts = new(StringComparer.OrdinalIgnoreCase);
}

sealed class SqlError(int number, string message) : Exception(message)
{
    public readonly int Number = number;
}

static class Tsql
{
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
    { "NOLOCK", "READUNCOMMITTED", "UPDLOCK", "ROWLOCK", "PAGLOCK", "TABLOCK", "TABLOCKX", "HOLDLOCK", "XLOCK", "READPAST", "NOWAIT", "SERIALIZABLE", "READCOMMITTED", "REPEATABLEREAD" };
    static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT", "INSERT", "UPDATE", "DELETE", "BEGIN", "COMMIT", "ROLLBACK", "SET", "CREATE", "DROP", "ALTER", "TRUNCATE", "USE", "DECLARE", "EXEC", "EXECUTE", "PRINT", "SAVE", "IF", "GO" };
    static readonly HashSet<string> ClauseEnds = new(StringComparer.OrdinalIgnoreCase)
    { "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "LIMIT", "OFFSET", "RETURNING" };

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
            if (c == '\'' || (c is 'N' or 'n' && i + 1 < n && s[i + 1] == '\''))
            {
                i += c == '\'' ? 1 : 2;
                r.Add(new(K.Str, Quoted(s, ref i, '\'')));
                continue;
            }
            if (c is '[' or '"') { i++; r.Add(new(K.Quoted, Quoted(s, ref i, c == '[' ? ']' : '"'))); continue; }
            int b = i;
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || ((s[i] is '+' or '-') && s[i - 1] is 'e' or 'E'))) i++;
                r.Add(new(K.Num, s[b..i]));
            }
            else if (c == '@' || char.IsLetter(c) || c is '_' or '#')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '#' or '$' or '@')) i++;
                r.Add(new(c == '@' ? K.Param : K.Word, s[b..i]));
            }
            else
            {
                i += i + 1 < n && s.Substring(i, 2) is "<=" or ">=" or "<>" or "!=" or "!<" or "!>" or "||" ? 2 : 1;
                r.Add(Tok.O(s[b..i]));
            }
        }
        return r;
    }

    static string Quoted(string s, ref int i, char end)
    {
        var sb = new StringBuilder();
        while (i < s.Length)
        {
            if (s[i] == end)
            {
                if (i + 1 < s.Length && s[i + 1] == end) { sb.Append(end); i += 2; continue; }
                i++;
                return sb.ToString();
            }
            sb.Append(s[i++]);
        }
        throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
    }

    /// <summary>Splits a batch at ';' and where a new statement begins (T-SQL needs no separator).</summary>
    public static List<List<Tok>> Split(List<Tok> t)
    {
        var res = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var k in t)
        {
            if (k.Is(';')) { Flush(); continue; }
            if (k.Is('(')) depth++;
            else if (k.Is(')')) depth--;
            else if (depth == 0 && cur.Count > 0 && k.K == K.Word && Starters.Contains(k.T) && Starts(cur, k.T.ToUpperInvariant())) Flush();
            cur.Add(k);
        }
        Flush();
        return res;

        void Flush() { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); depth = 0; }
    }

    static bool Starts(List<Tok> cur, string w)
    {
        string first = cur[0].T.ToUpperInvariant(), second = cur.Count > 1 ? cur[1].T.ToUpperInvariant() : "";
        var prev = cur[^1];
        if (first == "CREATE" && second is "VIEW" or "PROC" or "PROCEDURE" or "TRIGGER" or "FUNCTION") return false;
        if (first == "ALTER" && w is "ALTER" or "DROP" or "SET") return false;
        if (first == "WITH" && prev.Is(')')) return false; // WITH name AS (...) SELECT
        if (prev.Is("ON") || prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("FOR")) return false;
        return w switch
        {
            "SELECT" => !(first == "INSERT" && !cur.Any(x => x.Is("VALUES") || x.Is("SELECT"))),
            "SET" => !(first == "UPDATE" && !cur.Any(x => x.Is("SET"))) && !prev.Is("DELETE") && !prev.Is("UPDATE"),
            _ => true,
        };
    }

    public static Stmt Rewrite(List<Tok> src)
    {
        var t = new List<Tok>(src);
        var st = new Stmt();
        string a = t[0].T.ToUpperInvariant(), b = t.Count > 1 ? t[1].T.ToUpperInvariant() : "";
        if (t[0].K != K.Word) throw new SqlError(102, $"Incorrect syntax near '{t[0].T}'.");
        switch (a)
        {
            case "BEGIN" when b is "TRAN" or "TRANSACTION": st.Kind = Kind.Begin; return st;
            case "COMMIT": st.Kind = Kind.Commit; return st;
            case "ROLLBACK": st.Kind = Kind.Rollback; return st;
            // SET, USE and PRINT have no effect here, so SET NOCOUNT, SET XACT_ABORT, isolation
            // levels and switching databases do nothing, unlike SQL Server, which applies them.
            // CREATE, ALTER or DROP DATABASE is likewise a no-op.
            case "SET" or "USE" or "PRINT" or "GO":
            case "CREATE" or "ALTER" or "DROP" when b == "DATABASE":
                st.Kind = Kind.NoOp; return st;
            // Every EXEC fails with 2812 here, including system procedures such as sp_executesql,
            // which SQL Server runs.
            case "EXEC" or "EXECUTE": throw new SqlError(2812, $"Could not find stored procedure '{(t.Count > 1 ? t[^1].T : "")}'.");
            // BEGIN ... END blocks, DECLARE, IF and SAVE TRANSACTION are rejected here, while SQL
            // Server runs them.
            case "BEGIN" or "DECLARE" or "IF" or "SAVE": throw new SqlError(102, $"The SQL Server stand-in does not run '{a}' statements.");
            case "TRUNCATE": t.RemoveRange(0, 2); t.InsertRange(0, [Tok.W("DELETE"), Tok.W("FROM")]); a = "DELETE"; break;
        }
        Names(t);
        NoHints(t);
        Tops(t);
        Offsets(t);
        Aliases(t);
        Funcs(t);
        Casts(t, st);
        Output(t);
        if (a == "INSERT" && !t[1].Is("INTO")) t.Insert(1, Tok.W("INTO"));
        if (a == "DELETE" && !t[1].Is("FROM")) t.Insert(1, Tok.W("FROM"));
        if (a == "CREATE") t = Ddl(t);
        st.Kind = a switch { "SELECT" or "WITH" => Kind.Query, "INSERT" => Kind.Insert, "UPDATE" => Kind.Update, "DELETE" => Kind.Delete, _ => Kind.Other };
        st.Sql = Emit(t);
        return st;
    }

    static string Emit(List<Tok> t)
    {
        var sb = new StringBuilder();
        foreach (var k in t)
        {
            if (sb.Length > 0) sb.Append(' ');
            sb.Append(k.K switch
            {
                K.Quoted => "\"" + k.T.Replace("\"", "\"\"") + "\"",
                K.Str => "'" + k.T.Replace("'", "''") + "'",
                _ => k.T,
            });
        }
        return sb.ToString();
    }

    static int Close(List<Tok> t, int open)
    {
        for (int i = open, d = 0; i < t.Count; i++)
            if (t[i].Is('(')) d++;
            else if (t[i].Is(')') && --d == 0) return i;
        throw new SqlError(102, "Incorrect syntax: a parenthesis is not closed.");
    }

    /// <summary>Index of the first token at this depth that is ',' or one of <paramref name="ends"/>, or of the ')' closing it.</summary>
    static int Until(List<Tok> t, int from, Func<Tok, bool> ends)
    {
        for (int k = from, d = 0; k < t.Count; k++)
        {
            if (t[k].Is('(')) d++;
            else if (t[k].Is(')')) { if (d-- == 0) return k; }
            else if (d == 0 && ends(t[k])) return k;
        }
        return t.Count;
    }

    static bool IsDbo(Tok k) => k.IsName && k.T.Equals("dbo", StringComparison.OrdinalIgnoreCase);

    // db..table, db.dbo.table, [dbo].[table] -> table (one SQLite file holds every database)
    static void Names(List<Tok> t)
    {
        for (int i = 0; i + 2 < t.Count; i++)
        {
            if (i > 0 && t[i - 1].Is('.')) continue;
            if (t[i].IsName && t[i + 1].Is('.') && t[i + 2].Is('.')) { t.RemoveRange(i, 3); i--; }
            else if (t[i].IsName && t[i + 1].Is('.') && IsDbo(t[i + 2]) && i + 3 < t.Count && t[i + 3].Is('.')) { t.RemoveRange(i, 2); i--; }
            else if (IsDbo(t[i]) && t[i + 1].Is('.') && t[i + 2].IsName) { t.RemoveRange(i, 2); i--; }
        }
    }

    // (NoLock), WITH (NOLOCK), (TABLOCKX) ... are dropped
    static void NoHints(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is('(')) continue;
            int j = i + 1;
            bool any = false;
            while (j < t.Count && (t[j].Is(',') || (t[j].K == K.Word && Hints.Contains(t[j].T)))) any |= t[j++].K == K.Word;
            if (!any || j >= t.Count || !t[j].Is(')')) continue;
            int s = i > 0 && t[i - 1].Is("WITH") ? i - 1 : i;
            t.RemoveRange(s, j - s + 1);
            i = s - 1;
        }
    }

    // SELECT [DISTINCT] TOP (n) ... -> SELECT [DISTINCT] ... LIMIT (n)
    static void Tops(List<Tok> t)
    {
        for (int i = t.Count - 1; i >= 0; i--)
        {
            if (!t[i].Is("SELECT")) continue;
            int j = i + 1;
            if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
            if (j + 1 >= t.Count || !t[j].Is("TOP")) continue;
            int e = t[j + 1].Is('(') ? Close(t, j + 1) : j + 1;
            var n = t[j + 1].Is('(') ? t.GetRange(j + 2, e - j - 2) : [t[j + 1]];
            bool percent = e + 1 < t.Count && t[e + 1].Is("PERCENT");
            if (percent) e++;
            if (e + 2 < t.Count && t[e + 1].Is("WITH") && t[e + 2].Is("TIES")) e += 2;
            t.RemoveRange(j, e - j + 1);
            // With PERCENT the TOP is removed and no LIMIT is added, so every row comes back,
            // unlike SQL Server, which returns that share of the rows. WITH TIES is also dropped,
            // so tied rows beyond n are left out, unlike SQL Server.
            if (percent) continue;
            int end = Until(t, j, k => k.Is("UNION") || k.Is("EXCEPT") || k.Is("INTERSECT") || k.Is("RETURNING"));
            t.InsertRange(end, [Tok.W("LIMIT"), Tok.O("("), .. n, Tok.O(")")]);
        }
    }

    // ORDER BY .. OFFSET n ROWS [FETCH NEXT m ROWS ONLY] -> ORDER BY .. LIMIT m OFFSET n
    static void Offsets(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("OFFSET")) continue;
            int k = t.FindIndex(i, x => x.Is("ROWS") || x.Is("ROW"));
            if (k < 0) continue;
            var off = t.GetRange(i + 1, k - i - 1);
            List<Tok> lim = [new(K.Num, "-1")];
            int e = k;
            if (k + 2 < t.Count && t[k + 1].Is("FETCH"))
            {
                int r = t.FindIndex(k + 3, x => x.Is("ROWS") || x.Is("ROW"));
                lim = t.GetRange(k + 3, r - k - 3);
                e = r + 1;
            }
            t.RemoveRange(i, e - i + 1);
            t.InsertRange(i, [Tok.W("LIMIT"), Tok.O("("), .. lim, Tok.O(")"), Tok.W("OFFSET"), Tok.O("("), .. off, Tok.O(")")]);
        }
    }

    // SELECT alias = expr -> SELECT expr AS alias
    static void Aliases(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Is("SELECT")) continue;
            int k = i + 1;
            if (k < t.Count && (t[k].Is("DISTINCT") || t[k].Is("ALL"))) k++;
            while (k < t.Count)
            {
                if (k + 1 < t.Count && t[k].IsName && t[k + 1].Is('='))
                {
                    var alias = t[k];
                    t.RemoveRange(k, 2);
                    k = Until(t, k, x => x.Is(',') || (x.K == K.Word && ClauseEnds.Contains(x.T)));
                    t.InsertRange(k, [Tok.W("AS"), alias]);
                    k += 2;
                }
                else k = Until(t, k, x => x.Is(',') || (x.K == K.Word && ClauseEnds.Contains(x.T)));
                if (k < t.Count && t[k].Is(',')) k++;
                else break;
            }
        }
    }

    // @@ROWCOUNT, @@IDENTITY, ISNULL, SCOPE_IDENTITY, CONVERT, ... (GETDATE, NEWID, LEN, CHARINDEX are SQLite functions of the stand-in)
    static void Funcs(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            if (k.K == K.Param)
                t[i] = k.T.ToUpperInvariant() switch
                {
                    "@@ROWCOUNT" => Tok.W("changes()"),
                    "@@IDENTITY" => Tok.W("last_insert_rowid()"),
                    "@@TRANCOUNT" => Tok.W("trancount()"),
                    "@@VERSION" => new(K.Str, Program.Version),
                    "@@SPID" => new(K.Num, "51"),
                    "@@ERROR" => new(K.Num, "0"),
                    var p when p.StartsWith("@@") => throw new SqlError(137, $"Must declare the scalar variable \"{k.T}\"."),
                    _ => k with { T = k.T.ToLowerInvariant() },
                };
            else if (k.Is("CURRENT_TIMESTAMP")) t[i] = Tok.W("getdate()");
            else if (k.K == K.Word && i + 1 < t.Count && t[i + 1].Is('('))
                switch (k.T.ToUpperInvariant())
                {
                    case "ISNULL": t[i] = Tok.W("ifnull"); break;
                    case "COUNT_BIG": // typed bigint through the CAST
                        int cb = Close(t, i + 1);
                        t.InsertRange(cb + 1, [Tok.W("AS"), Tok.W("bigint"), Tok.O(")")]);
                        t[i] = Tok.W("count");
                        t.InsertRange(i, [Tok.W("CAST"), Tok.O("(")]);
                        i += 2;
                        break;
                    case "SCOPE_IDENTITY": t[i] = Tok.W("last_insert_rowid"); break;
                    case "SYSDATETIME": t[i] = Tok.W("getdate"); break;
                    case "NEWSEQUENTIALID": t[i] = Tok.W("newid"); break;
                    // The optional third CONVERT argument (the style) is discarded, so date and
                    // number formats that SQL Server would apply for a style are not applied here.
                    case "CONVERT":
                        int c = Close(t, i + 1), comma = Until(t, i + 2, x => x.Is(','));
                        int e = Until(t, comma + 1, x => x.Is(','));
                        var type = t.GetRange(i + 2, comma - i - 2);
                        var expr = t.GetRange(comma + 1, e - comma - 1);
                        t.RemoveRange(i, c - i + 1);
                        t.InsertRange(i, [Tok.W("CAST"), Tok.O("("), .. expr, Tok.W("AS"), .. type, Tok.O(")")]);
                        break;
                }
        }
    }

    /// <summary>decimal ( 18 , 2 ) -> decimal_18_2: SQL Server's type with its size, as a SQLite type name keeps it.</summary>
    static string Norm(List<Tok> t) =>
        string.Join("_", t.Where(x => !x.Is('(') && !x.Is(')') && !x.Is(',')).Select(x => x.T.ToLowerInvariant()));

    static string BaseType(string norm) => norm.Split('_')[0];

    static bool IsText(string norm) => BaseType(norm) is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml";

    // CAST(x AS type): records which alias it types, and casts to SQLite's storage class (dates stay text)
    static void Casts(List<Tok> t, Stmt st)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!t[i].Is("CAST") || !t[i + 1].Is('(')) continue;
            int c = Close(t, i + 1), at = -1;
            for (int k = i + 2, d = 0; k < c; k++)
                if (t[k].Is('(')) d++;
                else if (t[k].Is(')')) d--;
                else if (d == 0 && t[k].Is("AS")) at = k;
            if (at < 0) continue;
            string type = Norm(t.GetRange(at + 1, c - at - 1));
            int q = c + 1;
            while (q < t.Count && t[q].Is("END")) q++;
            if (q + 1 < t.Count && t[q].Is("AS") && t[q + 1].IsName) st.Casts[t[q + 1].T] = type;
            string target = BaseType(type) switch
            {
                "int" or "bigint" or "smallint" or "tinyint" or "bit" or "integer" => "INTEGER",
                "float" or "real" or "decimal" or "numeric" or "money" or "smallmoney" => "REAL",
                "date" or "datetime" or "datetime2" or "smalldatetime" or "datetimeoffset" or "time" => null,
                "binary" or "varbinary" or "image" => "BLOB",
                _ => "TEXT",
            };
            if (target != null)
            {
                t.RemoveRange(at + 1, c - at - 1);
                t.Insert(at + 1, Tok.W(target));
                continue;
            }
            t.RemoveRange(at, c - at);
            t.RemoveAt(i);
            if (at - i == 3 && t[i + 1].K == K.Str && DateTime.TryParse(t[i + 1].T, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt))
                t[i + 1] = new(K.Str, Program.Text(dt));
        }
        // SUM/MIN/MAX/AVG of a column give the column's type ("@name": looked up in the schema), and so do aliases of such aliases
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!(t[i].Is("SUM") || t[i].Is("MIN") || t[i].Is("MAX") || t[i].Is("AVG")) || !t[i + 1].Is('(')) continue;
            int c = Close(t, i + 1);
            var name = c - i == 3 ? t[i + 2] : c - i == 5 && t[i + 3].Is('.') ? t[i + 4] : default;
            if (name.T != null && name.IsName && c + 2 < t.Count && t[c + 1].Is("AS") && t[c + 2].IsName) st.Casts.TryAdd(t[c + 2].T, "@" + name.T);
        }
        for (bool more = true; more;)
        {
            more = false;
            for (int i = 0; i + 2 < t.Count; i++)
                if (t[i].IsName && t[i + 1].Is("AS") && t[i + 2].IsName && st.Casts.TryGetValue(t[i].T, out var ty) && st.Casts.TryAdd(t[i + 2].T, ty)) more = true;
        }
    }

    // OUTPUT INSERTED.x, ... -> RETURNING x, ...
    static void Output(List<Tok> t)
    {
        int o = t.FindIndex(x => x.Is("OUTPUT"));
        if (o < 0) return;
        int e = Until(t, o + 1, x => x.Is("VALUES") || x.Is("SELECT") || x.Is("FROM") || x.Is("WHERE") || x.Is("DEFAULT"));
        var cols = t.GetRange(o + 1, e - o - 1);
        t.RemoveRange(o, e - o);
        for (int i = 0; i + 1 < cols.Count; i++)
            if ((cols[i].Is("INSERTED") || cols[i].Is("DELETED")) && cols[i + 1].Is('.')) cols.RemoveRange(i, 2);
        t.Add(Tok.W("RETURNING"));
        t.AddRange(cols);
    }

    // CREATE TABLE / CREATE INDEX in SQL Server's form
    static List<Tok> Ddl(List<Tok> t)
    {
        int p = t.FindIndex(x => x.Is('('));
        if (p < 0 || !(t[1].Is("TABLE") || t.Take(p).Any(x => x.Is("INDEX")))) return t;
        int q = Close(t, p);
        t.RemoveRange(q + 1, t.Count - q - 1); // ON [PRIMARY], TEXTIMAGE_ON, WITH (...)
        // CLUSTERED and NONCLUSTERED are discarded, as are ON filegroup and WITH (...) storage
        // options after the closing parenthesis, so they change nothing here.
        t.RemoveAll(x => x.Is("CLUSTERED") || x.Is("NONCLUSTERED"));
        if (!t[1].Is("TABLE")) return t;
        q = Close(t, p);
        var items = new List<List<Tok>>();
        for (int k = p + 1; k < q;)
        {
            int e = Until(t, k, x => x.Is(','));
            items.Add(t.GetRange(k, e - k));
            k = e + 1;
        }
        bool identity = items.Any(it => it.Any(x => x.Is("IDENTITY")));
        var res = t.GetRange(0, p + 1);
        foreach (var it in items)
        {
            it.RemoveAll(x => x.Is("ROWGUIDCOL") || x.Is("SPARSE"));
            for (int k = 0; k < it.Count; k++)
            {
                if (it[k].Is("WITH") && k + 1 < it.Count && it[k + 1].Is('(')) it.RemoveRange(k, Close(it, k + 1) - k + 1);
                else if (it[k].Is("ON") && k + 1 < it.Count && !it[k + 1].Is("DELETE") && !it[k + 1].Is("UPDATE")) it.RemoveRange(k, 2);
                else if (it[k].Is("COLLATE") && k + 1 < it.Count) it.RemoveRange(k, 2);
                else if (it[k].Is("NOT") && k + 2 < it.Count && it[k + 1].Is("FOR")) it.RemoveRange(k, 3);
                else continue;
                k--;
            }
            if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE") || it[0].Is("FOREIGN") || it[0].Is("CHECK"))
            {
                // When any column has IDENTITY, every table-level constraint that contains PRIMARY
                // is dropped. The identity column becomes the key instead, even if SQL Server's
                // key would be on other columns.
                if (identity && it.Any(x => x.Is("PRIMARY"))) continue;
            }
            else if (it.Count > 1 && it[1].IsName && !it[1].Is("AS"))
            {
                int te = it.Count > 2 && it[2].Is('(') ? Close(it, 2) + 1 : 2;
                string type = Norm(it.GetRange(1, te - 1));
                it.RemoveRange(1, te - 1);
                int idn = it.FindIndex(x => x.Is("IDENTITY"));
                if (idn >= 0)
                {
                    // The IDENTITY seed and increment are discarded, and the column becomes
                    // integer PRIMARY KEY AUTOINCREMENT whatever type it declared. SQL Server
                    // instead starts at the seed, steps by the increment and keeps the declared
                    // type.
                    it.RemoveRange(idn, (idn + 1 < it.Count && it[idn + 1].Is('(') ? Close(it, idn + 1) : idn) - idn + 1);
                    int pk = it.FindIndex(x => x.Is("PRIMARY"));
                    if (pk >= 0) it.RemoveRange(pk, 2);
                    it.InsertRange(1, [Tok.W("integer"), Tok.W("PRIMARY"), Tok.W("KEY"), Tok.W("AUTOINCREMENT")]);
                }
                else
                {
                    it.Insert(1, Tok.W(type));
                    if (IsText(type)) it.InsertRange(2, [Tok.W("COLLATE"), Tok.W("tsql")]);
                }
            }
            if (res.Count > p + 1) res.Add(Tok.O(","));
            res.AddRange(it);
        }
        res.Add(Tok.O(")"));
        return res;
    }
}
