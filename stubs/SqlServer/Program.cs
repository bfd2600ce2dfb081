// Stand-in for Microsoft SQL Server, which these machines cannot have (README: "Stand-ins").
// A console program listening on 127.0.0.1 that speaks enough TDS 7.4 for System.Data.SqlClient (Mono's managed
// one too) and EF6's SQL Server provider: PRELOGIN (no encryption), LOGIN7, SQL batches, RPC sp_executesql with
// typed parameters, transaction requests, result sets typed from the columns' declared types, and errors as
// SqlException. The data lives in one SQLite file (Microsoft.Data.Sqlite); Tsql.cs rewrites the T-SQL it receives.
// Usage: SqlServer [port] [file.db] [script.sql ...]   Scripts (T-SQL, batches split at GO lines) run when the file is new.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

static class Program
{
    public const string Version = "Microsoft SQL Server 2008 R2 (stand-in on SQLite) 10.50.1600";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
        string file = Path.GetFullPath(args.Length > 1 ? args[1] : "sqlserver.db");
        bool isNew = !File.Exists(file);
        var init = new Session(null, file);
        init.Exec("PRAGMA journal_mode=WAL");
        if (isNew)
            foreach (var script in args.Skip(2))
                foreach (var batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    if (!init.Execute(batch, null, new W(), false))
                    {
                        Console.Error.WriteLine($"{script}: {init.LastError}");
                        init.Dispose();
                        File.Delete(file);
                        return 1;
                    }
        init.Dispose();
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {file}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, file).Run()) { IsBackground = true }.Start();
        }
    }

    public static string Text(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    public static long ToLong(object v) => v is string s ? (bool.TryParse(s, out var b) ? (b ? 1 : 0) : long.Parse(s, Inv)) : Convert.ToInt64(v, Inv);
    public static DateTime ToDate(object v) => v is string s ? DateTime.Parse(s, Inv) : Convert.ToDateTime(v, Inv);
}

/// <summary>Token stream of a TDS message (little-endian, as TDS sends it).</summary>
sealed class W : MemoryStream
{
    public static readonly byte[] Collation = [0x1F, 0x04, 0xD0, 0x00, 0x00]; // Turkish_CI_AS, as Logo's databases use
    public void B(int v) => WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void U32(long v) { U16((int)v); U16((int)(v >> 16)); }
    public void U64(long v) { U32(v); U32(v >> 32); }
    public void BStr(string s) { B(s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    public void BBytes(byte[] b) { B(b.Length); Write(b); }
    public void Token(int token, Action<W> body)
    {
        var w = new W();
        body(w);
        B(token);
        U16((int)w.Length);
        w.WriteTo(this);
    }
    public void Env(int type, string nv, string ov) => Token(0xE3, w => { w.B(type); w.BStr(nv); w.BStr(ov); });
    public void Env(int type, byte[] nv, byte[] ov) => Token(0xE3, w => { w.B(type); w.BBytes(nv); w.BBytes(ov); });
    public void Done(int token, int status, int cmd, long rows) { B(token); U16(status); U16(cmd); U64(rows); }
    public void Error(int number, string message) => Token(0xAA, w =>
    {
        w.U32(number); w.B(1); w.B(16);
        w.U16(message.Length); w.Write(Encoding.Unicode.GetBytes(message));
        w.BStr("127.0.0.1"); w.BStr(""); w.U32(1);
    });
    public void Plp(byte[] b) { U64(b.Length); if (b.Length > 0) { U32(b.Length); Write(b); } U32(0); }
}

/// <summary>A result column: its TDS type, as SQL Server would send it.</summary>
sealed class Col
{
    public byte T; public int Len; public byte P, S; public bool Max; public string Name = "";

    /// <summary>
    /// char and varchar go out as nvarchar (0xE7), time as a string and money as decimal(19,4),
    /// unlike SQL Server, which sends varchar, time and money types of their own; SqlClient
    /// therefore reads a time column as a string here, not a TimeSpan.
    /// </summary>
    public static Col Of(string decl)
    {
        if (decl == null) return null;
        var a = decl.ToLowerInvariant().Split('_', '(', ')', ',', ' ');
        byte Arg(int i, byte d) => a.Length > i && byte.TryParse(a[i], out var v) ? v : d;
        return a[0] switch
        {
            "int" or "integer" => new Col { T = 0x26, Len = 4 },
            "bigint" => new Col { T = 0x26, Len = 8 },
            "smallint" => new Col { T = 0x26, Len = 2 },
            "tinyint" => new Col { T = 0x26, Len = 1 },
            "bit" => new Col { T = 0x68, Len = 1 },
            "float" or "real" or "double" => new Col { T = 0x6D, Len = 8 },
            "decimal" or "numeric" => new Col { T = 0x6A, Len = 17, P = Arg(1, 18), S = Arg(2, 0) },
            "money" or "smallmoney" => new Col { T = 0x6A, Len = 17, P = 19, S = 4 },
            "datetime" or "smalldatetime" => new Col { T = 0x6F, Len = 8 },
            "date" => new Col { T = 0x28 },
            "datetime2" or "datetimeoffset" => new Col { T = 0x2A, Len = 7 },
            "uniqueidentifier" => new Col { T = 0x24, Len = 16 },
            "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml" or "time" => new Col { T = 0xE7 },
            "binary" or "varbinary" or "image" or "timestamp" or "rowversion" => new Col { T = 0xA5 },
            _ => null,
        };
    }

    /// <summary>The type of an expression column (or an integer identity column), from the values it holds.</summary>
    public static Col Infer(List<object[]> rows, int i, string sqliteType)
    {
        var v = rows.Select(r => r[i]).Where(x => x is not DBNull).ToList();
        if (v.Count == 0) return Of(sqliteType) ?? new Col { T = 0xE7 };
        if (v.Any(x => x is string)) return new Col { T = 0xE7 };
        if (v.Any(x => x is byte[])) return new Col { T = 0xA5 };
        if (v.Any(x => x is double)) return new Col { T = 0x6D, Len = 8 };
        return new Col { T = 0x26, Len = v.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? 4 : 8 };
    }

    public void Meta(W o)
    {
        o.U32(0); o.U16(1); o.B(T);
        switch (T)
        {
            case 0x6A: o.B(Len); o.B(P); o.B(S); break;
            case 0x2A: o.B(Len); break;
            // String and binary columns are declared as 8000 or max, chosen by the longest value
            // actually returned, where SQL Server sends the column's declared length.
            case 0xE7: o.U16(Max ? 0xFFFF : 8000); o.Write(W.Collation); break;
            case 0xA5: o.U16(Max ? 0xFFFF : 8000); break;
            case 0x28: break;
            default: o.B(Len); break;
        }
        o.BStr(Name);
    }

    public void Value(W o, object v)
    {
        if (v is DBNull or null)
        {
            if (T is 0xE7 or 0xA5) { if (Max) o.U64(-1); else o.U16(0xFFFF); }
            else o.B(0);
            return;
        }
        switch (T)
        {
            case 0x26:
                long x = Program.ToLong(v);
                o.B(Len);
                for (int k = 0; k < Len; k++) o.B((int)(x >> (8 * k)));
                break;
            case 0x68: o.B(1); o.B(Program.ToLong(v) != 0 ? 1 : 0); break;
            case 0x6D: o.B(8); o.Write(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); break;
            case 0x6A:
                decimal m = Math.Round(Convert.ToDecimal(v, CultureInfo.InvariantCulture), S);
                var bits = decimal.GetBits(decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, S)));
                o.B(17); o.B(m >= 0 ? 1 : 0); o.U32(bits[0]); o.U32(bits[1]); o.U32(bits[2]); o.U32(0);
                break;
            case 0x6F:
                var d = Program.ToDate(v);
                long t300 = Math.Min((long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond), 300L * 86400 - 1);
                o.B(8); o.U32((d.Date - new DateTime(1900, 1, 1)).Days); o.U32(t300);
                break;
            case 0x28: o.B(3); Days(o, Program.ToDate(v)); break;
            case 0x2A:
                var d2 = Program.ToDate(v);
                o.B(8);
                for (int k = 0; k < 5; k++) o.B((int)(d2.TimeOfDay.Ticks >> (8 * k)));
                Days(o, d2);
                break;
            case 0x24: o.B(16); o.Write((v is byte[] g ? new Guid(g) : Guid.Parse(v.ToString())).ToByteArray()); break;
            default:
                var b = T == 0xE7 ? Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture))
                    : v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                if (Max) o.Plp(b);
                else { o.U16(b.Length); o.Write(b); }
                break;
        }
    }

    static void Days(W o, DateTime d) { int n = (d.Date - DateTime.MinValue).Days; o.B(n); o.B(n >> 8); o.B(n >> 16); }
}

/// <summary>One client connection, with its own SQLite connection (so its own transaction).</summary>
sealed class Session : IDisposable
{
    static readonly Encoding Ansi = Encoding.GetEncoding(1254);
    static readonly CompareInfo Turkish = CultureInfo.GetCultureInfo("tr-TR").CompareInfo;
    static readonly ConcurrentDictionary<(string, string), Regex> Likes = new();
    static long tranSeq;
    static int schema;
    int schemaSeen = -1;
    Dictionary<string, List<(string Table, string Type)>> colTypes;
    readonly TcpClient client;
    readonly NetworkStream s;
    readonly SqliteConnection db;
    int packet = 4096, depth;
    long tran;
    public string LastError = "";

    public Session(TcpClient client, string file)
    {
        this.client = client;
        s = client?.GetStream();
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
        var c = db;
        c.Open();
        // Turkish_CI_AS: case-insensitive, trailing blanks ignored; LIKE too, with T-SQL's [..] sets
        c.CreateCollation("tsql", (a, b) => Turkish.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CompareOptions.IgnoreCase));
        c.CreateFunction("like", (string p, string v) => Like(p, v, null));
        c.CreateFunction("like", (string p, string v, string e) => Like(p, v, e));
        c.CreateFunction("getdate", () => Program.Text(DateTime.Now), false);
        c.CreateFunction("getutcdate", () => Program.Text(DateTime.UtcNow), false);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("trancount", () => (long)depth, false);
        c.CreateFunction("len", (string x) => x == null ? null : (long?)x.TrimEnd(' ').Length);
        c.CreateFunction("charindex", (string a, string b) => a == null || b == null ? null : (long?)b.IndexOf(a, StringComparison.OrdinalIgnoreCase) + 1);
    }

    public void Dispose() { db.Dispose(); client?.Dispose(); }

    static long? Like(string pattern, string value, string esc)
    {
        if (pattern == null || value == null) return null;
        var rx = Likes.GetOrAdd((pattern, esc), k =>
        {
            var sb = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char ch = pattern[i];
                int e = ch == '[' ? pattern.IndexOf(']', i + 1) : -1;
                if (esc?.Length > 0 && ch == esc[0] && i + 1 < pattern.Length) sb.Append(Regex.Escape(pattern[++i].ToString()));
                else if (ch is '%' or '_') sb.Append(ch == '%' ? ".*" : ".");
                else if (e > i) { sb.Append('[').Append(pattern[(i + 1)..e].Replace("\\", "\\\\")).Append(']'); i = e; }
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
        });
        return rx.IsMatch(value) ? 1 : 0;
    }

    /// <summary>Declared type of a column of that name in a table the statement names, else in any table (types SUM/MAX.. of a column).</summary>
    string ColType(string name, string sql)
    {
        if (schemaSeen != schema)
        {
            schemaSeen = schema;
            colTypes = new(StringComparer.OrdinalIgnoreCase);
            using var cmd = db.CreateCommand();
            cmd.CommandText = "SELECT p.name, p.type, m.name FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table', 'view')";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                if (!colTypes.TryGetValue(r.GetString(0), out var tables)) colTypes[r.GetString(0)] = tables = new();
                tables.Add((r.GetString(2), r.GetString(1)));
            }
        }
        var found = colTypes.GetValueOrDefault(name);
        return found?.FirstOrDefault(x => Regex.IsMatch(sql, @"\b" + Regex.Escape(x.Table) + @"\b", RegexOptions.IgnoreCase)).Type ?? found?[0].Type;
    }

    public void Exec(string sql) { using var c = db.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    public void Run()
    {
        try
        {
            while (Read() is var (type, status, d))
            {
                // A reset only rolls back an open transaction; SQL Server's connection reset also
                // drops the session's temporary tables and restores its SET options.
                if ((status & 0x08) != 0 && depth > 0) { Exec("ROLLBACK"); depth = 0; } // pooled connection reset
                var o = new W();
                try
                {
                    switch (type)
                    {
                        case 18: Prelogin(o); break;
                        case 16: Login(d, o); continue;
                        case 1: Execute(Encoding.Unicode.GetString(d, BitConverter.ToInt32(d, 0), d.Length - BitConverter.ToInt32(d, 0)), null, o, false); break;
                        case 3: Rpc(d, o); break;
                        case 14: Transaction(d, o); break;
                        case 6: o.Done(0xFD, 0x20, 0, 0); break;
                        default: return;
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    o = new W();
                    Fail(o, e);
                    o.Done(0xFD, 2, 0, 0);
                }
                Send(o.ToArray());
            }
        }
        catch (IOException) { }
        finally { Dispose(); }
    }

    (int, int, byte[])? Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        int type = -1, status = 0;
        while (true)
        {
            if (!Fill(h)) return null;
            if (type < 0) (type, status) = (h[0], h[1]);
            var b = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(b)) return null;
            ms.Write(b);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k)
            if ((k = s.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Send(byte[] p)
    {
        int off = 0, id = 1;
        do
        {
            int n = Math.Min(packet - 8, p.Length - off);
            s.Write([4, (byte)(off + n >= p.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, (byte)id++, 0]);
            s.Write(p, off, n);
            off += n;
        } while (off < p.Length);
    }

    /// <summary>
    /// ENCRYPTION is answered with 2 (not supported), so a client that demands encryption fails at
    /// this handshake, whereas SQL Server can negotiate TLS.
    /// </summary>
    static void Prelogin(W o)
    {
        // options: VERSION 10.50.1600, ENCRYPTION = not supported, INSTOPT = ok, THREADID, MARS = off
        byte[][] data = [[10, 50, 0x06, 0x40, 0, 0], [2], [0], [0, 0, 0, 0], [0]];
        int off = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; off += data[i].Length, i++) { o.B(i); o.B(off >> 8); o.B(off); o.B(0); o.B(data[i].Length); }
        o.B(0xFF);
        foreach (var d in data) o.Write(d);
    }

    /// <summary>
    /// Only the database name and packet size are read: the login name and password are never
    /// checked, unlike SQL Server, which refuses a failed login with error 18456. Any database name
    /// is accepted, where SQL Server answers an unknown one with error 4060.
    /// </summary>
    void Login(byte[] d, W o)
    {
        int U16(int at) => d[at] | d[at + 1] << 8;
        string database = Encoding.Unicode.GetString(d, U16(68), U16(70) * 2);
        if (database.Length == 0) database = "master";
        int size = BitConverter.ToInt32(d, 8);
        if (size is >= 512 and <= 32767) packet = size;
        o.Env(1, database, "master");
        o.Env(7, W.Collation, []);
        o.Token(0xAD, w =>
        {
            w.B(1); w.Write([0x74, 0, 0, 4]);
            w.BStr("Microsoft SQL Server"); w.Write([10, 50, 0x06, 0x40]);
        });
        o.Env(4, packet.ToString(), "4096");
        if ((d[27] & 0x10) != 0) { o.B(0xAE); o.B(0xFF); } // no feature extension acknowledged
        o.Done(0xFD, 0, 0, 0);
        int keep = packet;
        packet = 4096;
        Send(o.ToArray());
        packet = keep;
    }

    void Transaction(byte[] d, W o)
    {
        int p = BitConverter.ToInt32(d, 0), type = d[p] | d[p + 1] << 8;
        p += type == 5 ? 3 : 2; // TM_BEGIN_XACT carries the isolation level first
        string name = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
        try
        {
            switch (type)
            {
                case 5:
                    // The isolation level sent with the request is skipped, not applied: each
                    // outermost BEGIN takes SQLite's IMMEDIATE write lock, whereas SQL Server
                    // honours the requested level.
                    if (depth++ == 0) Exec("BEGIN IMMEDIATE");
                    tran = Interlocked.Increment(ref tranSeq);
                    o.Env(8, BitConverter.GetBytes(tran), []);
                    break;
                case 9: Exec($"SAVEPOINT \"{name}\""); break;
                case 7 or 8 when depth == 0: throw new SqlError(3902, "The transaction request has no corresponding BEGIN TRANSACTION.");
                case 8 when name.Length > 0: Exec($"ROLLBACK TO \"{name}\""); break;
                case 7 or 8:
                    Exec(type == 7 ? "COMMIT" : "ROLLBACK");
                    depth = 0;
                    o.Env(type == 7 ? 9 : 10, [], BitConverter.GetBytes(tran));
                    break;
            }
            o.Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) { Fail(o, e); o.Done(0xFD, 2, 0, 0); }
    }

    void Rpc(byte[] d, W o)
    {
        int p = BitConverter.ToInt32(d, 0);
        while (p < d.Length)
        {
            int nl = d[p] | d[p + 1] << 8;
            p += 2;
            string name = nl == 0xFFFF ? "#" + (d[p] | d[p + 1] << 8) : Encoding.Unicode.GetString(d, p, nl * 2);
            p += (nl == 0xFFFF ? 2 : nl * 2) + 2;
            var vals = new List<(string, object)>();
            while (p < d.Length && d[p] is not (0xFF or 0x80 or 0xFE))
            {
                string pn = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
                p += 1 + d[p] * 2;
                vals.Add((pn.ToLowerInvariant(), Param(d, ref p)));
            }
            if (p < d.Length) p++;
            bool more = p < d.Length;
            // Only sp_executesql runs, by name or as procedure id 10; any other procedure gets
            // error 2812, which SQL Server raises only for a procedure that does not exist.
            if (name is "#10" || name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                Execute(Convert.ToString(vals[0].Item2), vals.Skip(2).ToList(), o, true, more);
            else
            {
                o.Error(2812, $"Could not find stored procedure '{name}'.");
                o.Done(0xFE, 2 | (more ? 1 : 0), 0, 0);
            }
        }
    }

    /// <summary>Runs a batch; each statement answers DONE (DONEINPROC inside sp_executesql). False on the first error.</summary>
    public bool Execute(string sql, List<(string, object)> pars, W o, bool inProc, bool more = false)
    {
        bool ok = true;
        try
        {
            foreach (var stmt in Tsql.Split(Tsql.Lex(sql))) Run(Tsql.Rewrite(stmt), pars, o, inProc ? 0xFF : 0xFD);
        }
        catch (Exception e) { Fail(o, e); ok = false; }
        if (inProc) { o.B(0x79); o.U32(ok ? 0 : -6); }
        o.Done(inProc ? 0xFE : 0xFD, (ok ? 0 : 2) | (more ? 1 : 0), 0, 0);
        return ok;
    }

    void Fail(W o, Exception e)
    {
        string m = Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.$", "$1", RegexOptions.Singleline);
        int n = e is SqlError se ? se.Number
            : m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("UNIQUE constraint") ? 2627
            : m.Contains("NOT NULL constraint") ? 515 : e is SqliteException ? 102 : 50000;
        LastError = m;
        o.Error(n, m);
    }

    void Run(Stmt st, List<(string, object)> pars, W o, int done)
    {
        switch (st.Kind)
        {
            case Kind.NoOp: return;
            case Kind.Begin: if (depth++ == 0) Exec("BEGIN IMMEDIATE"); return;
            case Kind.Commit or Kind.Rollback when depth == 0:
                throw new SqlError(3902, $"The {st.Kind.ToString().ToUpperInvariant()} TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            case Kind.Commit: if (--depth == 0) Exec("COMMIT"); return;
            case Kind.Rollback: depth = 0; Exec("ROLLBACK"); return;
        }
        using var cmd = db.CreateCommand();
        cmd.CommandText = st.Sql;
        foreach (var (n, v) in pars ?? [])
            if (st.Sql.Contains(n)) cmd.Parameters.AddWithValue(n, v);
        int cur = st.Kind switch { Kind.Query => 0xC1, Kind.Insert => 0xC3, Kind.Delete => 0xC4, Kind.Update => 0xC5, _ => 0 };
        int count = st.Kind is Kind.Other ? 0 : 0x10;
        using var r = cmd.ExecuteReader();
        if (st.Kind == Kind.Other) Interlocked.Increment(ref schema);
        if (r.FieldCount == 0)
        {
            while (r.Read()) { }
            o.Done(done, 1 | count, cur, Math.Max(r.RecordsAffected, 0));
            return;
        }
        var cols = new Col[r.FieldCount];
        var names = new string[r.FieldCount];
        for (int i = 0; i < cols.Length; i++)
        {
            try { names[i] = r.GetDataTypeName(i); } catch (InvalidOperationException) { }
            cols[i] = Col.Of(names[i] is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? null : names[i]);
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var row = new object[cols.Length];
            r.GetValues(row);
            rows.Add(row);
        }
        o.B(0x81);
        o.U16(cols.Length);
        for (int i = 0; i < cols.Length; i++)
        {
            string name = r.GetName(i);
            var c = cols[i] ??= (st.Casts.TryGetValue(name, out var ct) ? Col.Of(ct[0] == '@' ? ColType(ct[1..], st.Sql) : ct) : null) ?? Col.Infer(rows, i, names[i]);
            c.Name = name.Length > 0 && name.All(ch => char.IsLetterOrDigit(ch) || ch is '_' or ' ' or '#' or '$' or '@') && !char.IsDigit(name[0]) ? name : "";
            c.Max = rows.Any(x => x[i] is string v && v.Length > 4000 || x[i] is byte[] b && b.Length > 8000);
            c.Meta(o);
        }
        foreach (var row in rows)
        {
            o.B(0xD1);
            for (int i = 0; i < cols.Length; i++) cols[i].Value(o, row[i]);
        }
        o.Done(done, 0x11, cur, rows.Count);
    }

    /// <summary>Reads one RPC parameter (TYPE_INFO and value) as a value SQLite stores.</summary>
    object Param(byte[] d, ref int p)
    {
        p++; // status flags
        byte t = d[p++];
        int len = t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3A or 0x3B or 0x7A => 4, 0x3C or 0x3D or 0x3E or 0x7F => 8, _ => -1 };
        if (t == 0x1F) return DBNull.Value;
        if (len < 0)
            switch (t)
            {
                case 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24: p++; break;
                case 0x6A or 0x6C: p += 3; break;
                case 0x28: break;
                case 0x29 or 0x2A or 0x2B: p++; break;
                case 0xA7 or 0xAF or 0xE7 or 0xEF or 0xA5 or 0xAD:
                    bool plp = (d[p] | d[p + 1] << 8) == 0xFFFF;
                    p += t is 0xA5 or 0xAD ? 2 : 7;
                    byte[] raw;
                    if (plp)
                    {
                        long total = BitConverter.ToInt64(d, p);
                        p += 8;
                        if (total == -1) return DBNull.Value;
                        var ms = new MemoryStream();
                        for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += n) { p += 4; ms.Write(d, p, n); }
                        p += 4;
                        raw = ms.ToArray();
                    }
                    else
                    {
                        int n = d[p] | d[p + 1] << 8;
                        p += 2;
                        if (n == 0xFFFF) return DBNull.Value;
                        raw = d[p..(p + n)];
                        p += n;
                    }
                    return t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(raw) : t is 0xA7 or 0xAF ? Ansi.GetString(raw) : raw;
                case 0x63 or 0x23 or 0x22:
                    p += t == 0x22 ? 4 : 9;
                    int l = BitConverter.ToInt32(d, p);
                    p += 4;
                    if (l == -1) return DBNull.Value;
                    p += l;
                    return t == 0x22 ? d[(p - l)..p] : t == 0x63 ? Encoding.Unicode.GetString(d, p - l, l) : Ansi.GetString(d, p - l, l);
                default: throw new SqlError(8016, $"The SQL Server stand-in does not read parameters of TDS type 0x{t:X2}.");
            }
        if (len < 0)
        {
            len = d[p++];
            if (len == 0) return DBNull.Value;
        }
        int at = p;
        p += len;
        long I(int n) => n switch { 1 => d[at], 2 => BitConverter.ToInt16(d, at), 4 => BitConverter.ToInt32(d, at), _ => BitConverter.ToInt64(d, at) };
        DateTime Date(int o) => DateTime.MinValue.AddDays(d[o] | d[o + 1] << 8 | d[o + 2] << 16);
        switch (t)
        {
            case 0x30 or 0x32 or 0x34 or 0x38 or 0x7F or 0x26 or 0x68: return I(len);
            case 0x3B or 0x3E or 0x6D: return len == 4 ? BitConverter.ToSingle(d, at) : BitConverter.ToDouble(d, at);
            case 0x3C or 0x7A or 0x6E: return len == 4 ? I(4) / 10000.0 : ((long)BitConverter.ToInt32(d, at) << 32 | BitConverter.ToUInt32(d, at + 4)) / 10000.0;
            case 0x3A or 0x3D or 0x6F:
                return Program.Text(len == 4
                    ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, at)).AddMinutes(BitConverter.ToUInt16(d, at + 2))
                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, at)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, at + 4) * (TimeSpan.TicksPerSecond / 300.0))));
            case 0x24: return new Guid(d[at..p]).ToString().ToUpperInvariant();
            case 0x6A or 0x6C:
                decimal m = 0;
                for (int k = len - 1; k >= 1; k--) m = m * 256 + d[at + k];
                return (double)((d[at] == 1 ? m : -m) / (decimal)Math.Pow(10, d[at - 2]));
            case 0x28: return Program.Text(Date(at));
            default: // time, datetime2, datetimeoffset: time of day in 10^-scale seconds, then the date
                int tl = len - (t == 0x29 ? 0 : t == 0x2A ? 3 : 5);
                long ticks = 0;
                for (int k = tl - 1; k >= 0; k--) ticks = ticks * 256 + d[at + k];
                ticks *= (long)Math.Pow(10, 7 - d[at - 2]);
                return t == 0x29 ? new TimeSpan(ticks).ToString() : Program.Text(Date(at + tl).AddTicks(ticks));
        }
    }
}
