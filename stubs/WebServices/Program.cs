// Stand-in for the HTTP services TeldeBex (008) calls (README: "Stand-ins"), one loopback program for all of them:
// the Hızlı e-invoice API, the Aktifbank (Pavo) e-invoice API, the Logo cloud relay, the transfer ("BarTransfer") server
// (tables and desks, restaurant desks, gift vouchers, special/person, BemCheck), the Ixsazo payment terminal, the Pavo
// payment device and the licence server. State lives in memory for as long as the process runs; every answer is
// computed from it and from the request. The licence server and BemCheck always refuse.
// Usage: WebServices [port]   (default 18080; listens on 127.0.0.1 only)
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace WebServices;

static partial class Api
{
    public static int Port;
    static readonly object Gate = new();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly JsonSerializerOptions Opt = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static int seq;
    static int Next() => ++seq;

    static void Main(string[] args)
    {
        Port = args.Length > 0 ? int.Parse(args[0]) : 18080;
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = Inv;
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, Port));
        var app = builder.Build();
        MapTransfer(app);
        MapInvoices(app);
        MapDevices(app);
        app.MapFallback((HttpContext c) => J(new { Message = "Bulunamadı: " + c.Request.Method + " " + c.Request.Path, MessageDetail = "Bu adreste bir servis yok." }, 404));
        Console.WriteLine($"Web services stand-in listening on http://127.0.0.1:{Port}");
        app.Run();
    }

    /// <summary>Maps one route; the body is read as JSON (null when empty or not JSON) and the handler runs under one lock.</summary>
    static void On(WebApplication app, string verb, string pattern, Func<Req, IResult> handler) =>
        app.MapMethods(pattern, [verb], async (HttpContext c) =>
        {
            JsonNode body = null;
            try { body = await JsonNode.ParseAsync(c.Request.Body); } catch (JsonException) { }
            lock (Gate) return handler(new Req(c, body));
        });

    public static IResult J(object o, int code = 200) =>
        Results.Text(JsonSerializer.Serialize(o, Opt), "application/json; charset=utf-8", Encoding.UTF8, code);

    // ---- reading JSON by name, whatever the case of the name ----
    static JsonNode F(JsonNode o, string name) =>
        o is JsonObject j ? j.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value : null;
    static JsonNode F(JsonNode o, params string[] names) => names.Select(n => F(o, n)).FirstOrDefault(v => v != null);
    static string S(JsonNode o, params string[] names) => F(o, names) is JsonValue v ? v.ToString() : null;
    static decimal? D(JsonNode v) => v is JsonValue x ? (x.TryGetValue(out decimal d) ? d
        : decimal.TryParse(x.ToString(), NumberStyles.Float, Inv, out d) ? d : null) : null;
    static decimal? D(JsonNode o, params string[] names) => D(F(o, names));
    static int I(JsonNode o, params string[] names) => (int)(D(o, names) ?? 0);
    static DateTime? T(JsonNode v) => v is JsonValue x ? (x.TryGetValue(out DateTime t) ? t
        : DateTime.TryParse(x.ToString(), Inv, DateTimeStyles.None, out t) ? t : null) : null;
    static decimal Sum(JsonNode arr, string name) => arr is JsonArray a ? a.Sum(e => D(e, name) ?? 0) : 0;
    static bool IsId(string s) => s != null && (s.Length == 10 || s.Length == 11) && s.All(char.IsAsciiDigit);
    static string Hash(string s, int len) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(s)))[..len];
    static string Digits(string s, int len) => string.Concat(SHA256.HashData(Encoding.UTF8.GetBytes(s)).Take(len).Select(b => (char)('0' + b % 10)));
    static string Money(decimal d) => d.ToString("0.00", Inv);

    // ================= Transfer ("BarTransfer") server: tables, desks, licence check =================
    // Tables the server holds, named as in the database; rows keyed by LOGICALREF (ID for gift vouchers).
    static readonly Dictionary<string, List<JsonObject>> Tables = new(StringComparer.OrdinalIgnoreCase);

    static JsonObject DeskRow(int id, int salon, string name) => new()
    {
        ["LOGICALREF"] = id, ["SALONREF"] = salon, ["NAME"] = name, ["ACTIVE"] = 0, ["LOCKED"] = 0, ["ACCOUNTRECEIVED"] = 0,
        ["ADITIONPRINT"] = 0, ["BDATA"] = null, ["GENEXP1"] = "", ["CLIENTREF"] = 0, ["SALESMANREF"] = 0, ["SLSCODE"] = "",
        ["DATE_"] = null, ["FORHOWMANYPERSON"] = 0, ["TOTAL"] = 0, ["ORDERREF"] = 0,
    };

    static void MapTransfer(WebApplication app)
    {
        // The floor plan the server starts with (branch 0): salon 1 with desks 1-8, salon 2 with desks 9-12.
        Tables["BS_EXPRESS_SALONS"] = [new() { ["LOGICALREF"] = 1, ["NAME"] = "Salon", ["BRANCH"] = 0 },
                                       new() { ["LOGICALREF"] = 2, ["NAME"] = "Bahçe", ["BRANCH"] = 0 }];
        Tables["BS_EXPRESS_DESKS"] = [.. Enumerable.Range(1, 12).Select(i => DeskRow(i, i <= 8 ? 1 : 2, i <= 8 ? "Masa " + i : "Bahçe " + (i - 8)))];
        Tables["BS_EXPRESS_GIFTVOUCHER"] = [];
        Tables["BS_EXPRESS_CAMPAIGN"] = [];

        // Licence: the licence server and the transfer server's BemCheck always refuse.
        foreach (var verb in new[] { "GET", "POST" })
            On(app, verb, "/mobile/getjsonresult", r => J(new
            {
                Message = "Lisans doğrulanamadı.",
                MessageDetail = $"'{r.Q("machine_id")}' makinesi için geçerli bir lisans yok.",
                machine_id = r.Q("machine_id"),
            }, 403));
        On(app, "GET", "/api/Tools/BemCheck", r => J(new { Message = "Lisans bulunamadı.", MessageDetail = "Bu sunucuya tanımlı geçerli bir lisans yok." }, 404));

        On(app, "GET", "/api/Tools/Ping", r => Ok(DateTime.Now));
        // Update: {Id, Table, Fields:{COLUMN: value}} -> {Message:"Successful", Data: rows changed}
        On(app, "POST", "/api/Tools/Update", r =>
        {
            string table = S(r.B, "Table");
            var fields = F(r.B, "Fields") as JsonObject;
            if (table == null || fields == null) return Fail("Table ve Fields gerekli.");
            if (!Tables.TryGetValue(table, out var rows)) return Fail($"Geçersiz nesne adı '{table}'.");
            int id = I(r.B, "Id"), n = 0;
            foreach (var row in rows.Where(x => Key(x) == id))
            {
                foreach (var f in fields)
                {
                    var col = row.FirstOrDefault(p => string.Equals(p.Key, f.Key, StringComparison.OrdinalIgnoreCase)).Key;
                    if (col == null) return Fail($"Geçersiz kolon adı '{f.Key}'.");
                    row[col] = f.Value?.DeepClone();
                }
                n++;
            }
            return Ok(n);
        });
        // Query (getResult): {Sql:"SELECT ... FROM table [WITH (NOLOCK)] [WHERE ...] [ORDER BY ...]"} -> {message:"Successful", Data:[rows]}
        On(app, "POST", "/api/Tools/Query", r =>
        {
            try { return Ok(Select(S(r.B, "Sql") ?? "", Tables)); }
            catch (ArgumentException e) { return Fail(e.Message); }
        });

        MapDesks(app);
        MapVouchers(app);
    }

    static int Key(JsonObject row) => (int)(D(row, "LOGICALREF") ?? D(row, "ID") ?? 0);
    // The callers read both Message and message.
    static IResult Ok(object data) => J(new JsonObject { ["Message"] = "Successful", ["message"] = "Successful", ["Data"] = JsonSerializer.SerializeToNode(data, Opt) });
    static IResult Fail(string msg, int code = 400) => J(new JsonObject { ["Message"] = msg, ["message"] = msg, ["Data"] = 0 }, code);

    /// <summary>The SELECTs the transfer server answers: columns or *, one table, WHERE with AND of comparisons and IS [NOT] NULL, ORDER BY.</summary>
    static List<JsonObject> Select(string sql, Dictionary<string, List<JsonObject>> tables)
    {
        var m = Regex.Match(sql, @"^\s*SELECT\s+(?:TOP\s+(?<top>\d+)\s+)?(?<cols>.+?)\s+FROM\s+(?<t>[\w\.\[\]]+)(?:\s+(?:WITH\s*)?\(\s*NOLOCK\s*\))?" +
            @"(?:\s+WHERE\s+(?<w>.+?))?(?:\s+ORDER\s+BY\s+(?<o>\w+)(?:\s+(?<d>ASC|DESC))?)?\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!m.Success) throw new ArgumentException("Sorgu anlaşılamadı: " + sql);
        string table = m.Groups["t"].Value.Replace("[", "").Replace("]", "").Split('.').Last();
        if (!tables.TryGetValue(table, out var rows)) throw new ArgumentException($"Geçersiz nesne adı '{table}'.");
        IEnumerable<JsonObject> q = rows;
        if (m.Groups["w"].Success)
            foreach (var cond in Regex.Split(m.Groups["w"].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                var c = Regex.Match(cond.Trim(), @"^\[?(\w+)\]?\s*(?:(=|<>|!=|>=|<=|>|<)\s*(N?'(?:[^']|'')*'|-?[\d\.]+)|IS\s+(NOT\s+)?NULL)$", RegexOptions.IgnoreCase);
                if (!c.Success) throw new ArgumentException("Koşul anlaşılamadı: " + cond);
                string col = c.Groups[1].Value, op = c.Groups[2].Value, lit = c.Groups[3].Value;
                if (!c.Groups[2].Success) { bool not = c.Groups[4].Success; q = q.Where(x => (F(x, col) == null) != not); continue; }
                lit = lit.StartsWith('\'') || lit.StartsWith("N'") ? lit[(lit.IndexOf('\'') + 1)..^1].Replace("''", "'") : lit;
                q = q.Where(x =>
                {
                    var v = F(x, col);
                    if (v == null) return false;
                    int cmp = D(v) is decimal a && decimal.TryParse(lit, NumberStyles.Float, Inv, out var b) ? a.CompareTo(b)
                        : string.Compare(v.ToString(), lit, CultureInfo.GetCultureInfo("tr-TR"), CompareOptions.IgnoreCase);
                    return op switch { "=" => cmp == 0, "<>" or "!=" => cmp != 0, ">" => cmp > 0, "<" => cmp < 0, ">=" => cmp >= 0, _ => cmp <= 0 };
                });
            }
        if (m.Groups["o"].Success)
        {
            string o = m.Groups["o"].Value;
            q = m.Groups["d"].Value.Equals("DESC", StringComparison.OrdinalIgnoreCase)
                ? q.OrderByDescending(x => D(x, o) ?? 0).ThenByDescending(x => S(x, o)) : q.OrderBy(x => D(x, o) ?? 0).ThenBy(x => S(x, o));
        }
        if (m.Groups["top"].Success) q = q.Take(int.Parse(m.Groups["top"].Value));
        var cols = m.Groups["cols"].Value.Trim() == "*" ? null : m.Groups["cols"].Value.Split(',').Select(s => s.Trim(' ', '[', ']')).ToList();
        if (cols != null && cols.FirstOrDefault(c => q.Any() && !rows[0].Any(p => p.Key.Equals(c, StringComparison.OrdinalIgnoreCase))) is string bad)
            throw new ArgumentException($"Geçersiz kolon adı '{bad}'.");
        return [.. q.Select(x => cols == null ? (JsonObject)x.DeepClone() : new JsonObject(cols.Select(c => KeyValuePair.Create(c, F(x, c)?.DeepClone()))))];
    }

    // ---- restaurant desks (RestaurantService): the same BS_EXPRESS_DESKS rows ----
    static List<JsonObject> Desks => Tables["BS_EXPRESS_DESKS"];
    static JsonObject Desk(int id) => Desks.FirstOrDefault(d => Key(d) == id);
    static bool Is(JsonObject row, string col) => I(row, col) == 1;
    /// <summary>Answer of the restaurant service: {success, message, ...}, always with HTTP 200.</summary>
    static IResult R(bool ok, string msg, object extra = null)
    {
        var o = new JsonObject { ["success"] = ok, ["message"] = msg };
        if (extra != null) foreach (var p in JsonSerializer.SerializeToNode(extra, Opt).AsObject().ToList()) o[p.Key] = p.Value?.DeepClone();
        return J(o);
    }
    static void Clear(JsonObject d)
    {
        foreach (var c in new[] { "ACTIVE", "LOCKED", "ACCOUNTRECEIVED", "ADITIONPRINT", "CLIENTREF", "SALESMANREF", "FORHOWMANYPERSON", "TOTAL", "ORDERREF" }) d[c] = 0;
        d["BDATA"] = null; d["DATE_"] = null; d["GENEXP1"] = ""; d["SLSCODE"] = "";
    }

    static void MapDesks(WebApplication app)
    {
        // GET salons?branch= -> {success, data:[{salonId, name, desks:[{deskId, deskName, isFull, isLocked, totalAmount}]}]}
        On(app, "GET", "/api/restaurant/salons", r =>
        {
            int branch = int.TryParse(r.Q("branch"), out var b) ? b : 0;
            var salons = Tables["BS_EXPRESS_SALONS"].Where(s => I(s, "BRANCH") == branch).Select(s => new
            {
                salonId = Key(s), name = S(s, "NAME"),
                desks = Desks.Where(d => I(d, "SALONREF") == Key(s)).Select(d => new
                { deskId = Key(d), deskName = S(d, "NAME"), isFull = Is(d, "ACTIVE"), isLocked = Is(d, "LOCKED"), totalAmount = D(d, "TOTAL") ?? 0 }),
            }).ToList();
            return salons.Count == 0 ? R(false, $"{branch} numaralı şubede salon tanımlı değil.") : R(true, "", new { data = salons });
        });
        // GET fulldesks?salonId= -> {success, list:[occupied desks]}
        On(app, "GET", "/api/restaurant/fulldesks", r =>
        {
            int salon = int.TryParse(r.Q("salonId"), out var s) ? s : -1;
            if (!Tables["BS_EXPRESS_SALONS"].Any(x => Key(x) == salon)) return R(false, "Salon bulunamadı.");
            return R(true, "", new
            {
                list = Desks.Where(d => I(d, "SALONREF") == salon && Is(d, "ACTIVE")).Select(d => new
                {
                    OrderId = I(d, "ORDERREF"), DeskId = Key(d),
                    Duration = $"{(int)(DateTime.Now - (T(F(d, "DATE_")) ?? DateTime.Now)).TotalMinutes} dk.",
                    Locked = I(d, "LOCKED"), AditionPrint = I(d, "ADITIONPRINT"), ClientRef = I(d, "CLIENTREF"), SalesmanRef = I(d, "SALESMANREF"),
                    TotalAmount = D(d, "TOTAL") ?? 0, PaymentReceived = I(d, "ACCOUNTRECEIVED"), GenExplain = S(d, "GENEXP1") ?? "",
                }),
            });
        });
        // POST openandlock {salonId, deskId, salesmanId, clientId, slsCode}: a new order on an empty desk, locked for this terminal
        On(app, "POST", "/api/restaurant/openandlock", r =>
        {
            var d = Desk(I(r.B, "deskId"));
            if (d == null || I(d, "SALONREF") != I(r.B, "salonId")) return R(false, "Masa bu salonda bulunamadı.");
            if (Is(d, "ACTIVE")) return R(false, $"{S(d, "NAME")} dolu, başka bir masa seçiniz.");
            Clear(d);
            d["ACTIVE"] = 1; d["LOCKED"] = 1; d["DATE_"] = DateTime.Now; d["ORDERREF"] = Next();
            d["SALESMANREF"] = I(r.B, "salesmanId"); d["CLIENTREF"] = I(r.B, "clientId"); d["SLSCODE"] = S(r.B, "slsCode") ?? "";
            return R(true, $"{S(d, "NAME")} açıldı.", new { orderId = I(d, "ORDERREF"), situation = "LockedSuccessfully" });
        });
        // POST lock {deskId}: takes an open order; a desk already locked is reported, not taken
        On(app, "POST", "/api/restaurant/lock", r =>
        {
            var d = Desk(I(r.B, "deskId"));
            if (d == null) return R(false, "Masa bulunamadı.");
            if (!Is(d, "ACTIVE")) return R(false, $"{S(d, "NAME")} boş, önce adisyon açınız.");
            if (Is(d, "LOCKED")) return R(true, $"{S(d, "NAME")} başka bir terminalde açık.", new { situation = "AlreadyLocked" });
            d["LOCKED"] = 1;
            return R(true, $"{S(d, "NAME")} kilitlendi.", new { situation = "LockedSuccessfully" });
        });
        On(app, "POST", "/api/restaurant/unlock", r =>
        {
            var d = Desk(I(r.B, "deskId"));
            if (d == null) return R(false, "Masa bulunamadı.");
            bool was = Is(d, "LOCKED");
            d["LOCKED"] = 0;
            return R(true, was ? $"{S(d, "NAME")} kilidi açıldı." : $"{S(d, "NAME")} zaten kilitli değil.", new { situation = was ? "UnlockedSuccessfully" : "NotLocked" });
        });
        // POST merge {sourceDeskId, targetDeskId, salesmanId, salonId, clientId, slsCode}: the source's order moves onto the target
        On(app, "POST", "/api/restaurant/merge", r =>
        {
            JsonObject s = Desk(I(r.B, "sourceDeskId")), t = Desk(I(r.B, "targetDeskId"));
            if (s == null || t == null) return R(false, "Masa bulunamadı.");
            if (s == t) return R(false, "Birleştirilecek masa ile hedef masa farklı olmalı.");
            if (!Is(s, "ACTIVE")) return R(false, $"{S(s, "NAME")} boş, birleştirilecek adisyon yok.");
            if (Is(t, "LOCKED")) return R(false, $"{S(t, "NAME")} kilitli.");
            if (!Is(t, "ACTIVE"))
            {
                foreach (var c in new[] { "ACTIVE", "DATE_", "ORDERREF", "CLIENTREF", "BDATA", "GENEXP1", "FORHOWMANYPERSON" }) t[c] = s[c]?.DeepClone();
                t["TOTAL"] = 0;
            }
            t["TOTAL"] = (D(t, "TOTAL") ?? 0) + (D(s, "TOTAL") ?? 0);
            t["SALESMANREF"] = I(r.B, "salesmanId"); t["SLSCODE"] = S(r.B, "slsCode") ?? "";
            Clear(s);
            return R(true, "Masalar birleştirildi.", new { orderId = I(t, "ORDERREF"), totalAmount = D(t, "TOTAL") });
        });
        // POST genexplain {deskId, note}: a note on an open order
        On(app, "POST", "/api/restaurant/genexplain", r =>
        {
            var d = Desk(I(r.B, "deskId"));
            if (d == null) return R(false, "Masa bulunamadı.");
            if (!Is(d, "ACTIVE")) return R(false, $"{S(d, "NAME")} boş, açıklama girilemez.");
            if (string.IsNullOrWhiteSpace(S(r.B, "note"))) return R(false, "Açıklama boş.");
            d["GENEXP1"] = S(r.B, "note");
            return R(true, "Açıklama kaydedildi.");
        });
    }

    // ---- gift vouchers and campaigns (GiftVoucherApi), special/person (SpecialApi) ----
    static List<JsonObject> Vouchers => Tables["BS_EXPRESS_GIFTVOUCHER"];

    static IResult Err(int code, string msg, string reference = "", object data = null) =>
        J(new { status = "ERROR", message = msg, data, error = new { response_code = code.ToString(), reference_no = reference, message = msg } }, code);

    /// <summary>Why a voucher cannot be used now, or null when it can.</summary>
    static string Refusal(JsonObject v)
    {
        if (I(v, "ACTIVE") != 1) return "Hediye çeki aktif değil.";
        if (DateTime.Today < (T(F(v, "BEGIN_DATE")) ?? DateTime.MinValue).Date) return "Hediye çeki henüz geçerli değil.";
        if (DateTime.Today > (T(F(v, "END_DATE")) ?? DateTime.MaxValue).Date) return "Hediye çekinin süresi dolmuş.";
        if (I(v, "INUSE") == 1 || I(v, "USAGE_COUNT") >= Math.Max(1, I(v, "MAX_USAGE"))) return "Hediye çeki daha önce kullanılmış.";
        return null;
    }

    static void MapVouchers(WebApplication app)
    {
        const string b = "/api/giftvoucher";
        // POST voucher/create {GUID?, TOTAL, ACTIVE?, EXPLAIN?, TELNR1?, BEGIN_DATE?, END_DATE?, MAX_USAGE?}
        On(app, "POST", b + "/voucher/create", r =>
        {
            string guid = S(r.B, "GUID") is string g && g.Trim() != "" ? g.Trim() : Guid.NewGuid().ToString().ToUpperInvariant();
            decimal total = D(r.B, "TOTAL") ?? 0;
            DateTime begin = T(F(r.B, "BEGIN_DATE")) ?? DateTime.Today, end = T(F(r.B, "END_DATE")) ?? DateTime.Today.AddYears(1);
            if (total <= 0) return Err(400, "Çek tutarı sıfırdan büyük olmalı.", guid);
            if (end.Date < begin.Date) return Err(400, "Bitiş tarihi başlangıç tarihinden önce olamaz.", guid);
            if (Vouchers.Any(v => string.Equals(S(v, "GUID"), guid, StringComparison.OrdinalIgnoreCase))) return Err(409, "Bu kupon kodu zaten var.", guid);
            var row = new JsonObject
            {
                ["ID"] = Next(), ["GUID"] = guid, ["TOTAL"] = total, ["ACTIVE"] = (int)(D(r.B, "ACTIVE") ?? 1), ["INUSE"] = 0,
                ["EXPLAIN"] = S(r.B, "EXPLAIN") ?? "", ["TELNR1"] = S(r.B, "TELNR1") ?? "", ["CREATED_DATE"] = DateTime.Now,
                ["BEGIN_DATE"] = begin, ["END_DATE"] = end, ["MAX_USAGE"] = Math.Max(1, I(r.B, "MAX_USAGE")), ["USAGE_COUNT"] = 0,
            };
            Vouchers.Add(row);
            return J(new { status = "OK", message = "Hediye çeki oluşturuldu.", data = row });
        });
        On(app, "GET", b + "/voucher/check/{guid}", r =>
        {
            var v = Vouchers.FirstOrDefault(x => string.Equals(S(x, "GUID"), r.R("guid"), StringComparison.OrdinalIgnoreCase));
            if (v == null) return Err(404, "Hediye çeki bulunamadı.", r.R("guid"));
            return Refusal(v) is string why ? Err(409, why, r.R("guid"), v)
                : J(new { status = "OK", message = "Hediye çeki kullanılabilir.", data = v, remaining = Math.Max(1, I(v, "MAX_USAGE")) - I(v, "USAGE_COUNT") });
        });
        On(app, "POST", b + "/voucher/use/{guid}", r =>
        {
            var v = Vouchers.FirstOrDefault(x => string.Equals(S(x, "GUID"), r.R("guid"), StringComparison.OrdinalIgnoreCase));
            if (v == null) return Err(404, "Hediye çeki bulunamadı.", r.R("guid"));
            if (Refusal(v) is string why) return Err(409, why, r.R("guid"), v);
            v["USAGE_COUNT"] = I(v, "USAGE_COUNT") + 1;
            v["INUSE"] = I(v, "USAGE_COUNT") >= Math.Max(1, I(v, "MAX_USAGE")) ? 1 : 0;
            return J(new { status = "OK", message = "Hediye çeki kullanıldı.", data = v });
        });
        // POST campaign/create {NAME, MIN_AMOUNT, DISCOUNT_RATE | DISCOUNT_AMOUNT, BEGIN_DATE?, END_DATE?}: the campaigns calculate chooses from
        On(app, "POST", b + "/campaign/create", r =>
        {
            decimal rate = D(r.B, "DISCOUNT_RATE") ?? 0, amount = D(r.B, "DISCOUNT_AMOUNT") ?? 0;
            if (string.IsNullOrWhiteSpace(S(r.B, "NAME"))) return Err(400, "Kampanya adı boş.");
            if (rate <= 0 == amount <= 0 || rate > 100) return Err(400, "İndirim oranı (1-100) ya da indirim tutarından biri verilmeli.");
            var row = new JsonObject
            {
                ["ID"] = Next(), ["NAME"] = S(r.B, "NAME"), ["MIN_AMOUNT"] = D(r.B, "MIN_AMOUNT") ?? 0, ["DISCOUNT_RATE"] = rate, ["DISCOUNT_AMOUNT"] = amount,
                ["BEGIN_DATE"] = T(F(r.B, "BEGIN_DATE")) ?? DateTime.Today, ["END_DATE"] = T(F(r.B, "END_DATE")) ?? DateTime.Today.AddYears(1),
            };
            Tables["BS_EXPRESS_CAMPAIGN"].Add(row);
            return J(new { status = "OK", message = "Kampanya oluşturuldu.", data = row });
        });
        // GET campaign/calculate/{amount}: the campaign giving the largest discount on that bill
        On(app, "GET", b + "/campaign/calculate/{amount}", r =>
        {
            if (!decimal.TryParse(r.R("amount"), NumberStyles.Float, Inv, out var amount) || amount < 0) return Err(400, "Tutar geçersiz: " + r.R("amount"));
            var best = Tables["BS_EXPRESS_CAMPAIGN"]
                .Where(c => amount >= (D(c, "MIN_AMOUNT") ?? 0) && DateTime.Today >= T(F(c, "BEGIN_DATE"))?.Date && DateTime.Today <= T(F(c, "END_DATE"))?.Date)
                .Select(c => (c, disc: Math.Min(amount, Math.Round(amount * (D(c, "DISCOUNT_RATE") ?? 0) / 100 + (D(c, "DISCOUNT_AMOUNT") ?? 0), 2))))
                .OrderByDescending(x => x.disc).FirstOrDefault();
            return J(new
            {
                status = "OK", message = best.c == null ? "Uygulanabilir kampanya yok." : best.c["NAME"]?.ToString(),
                data = new { amount, campaign = best.c, discount = best.disc, payable = amount - best.disc },
            });
        });

        // POST /api/special/person {any of: identification number, phone, e-mail}: a person the services have seen
        On(app, "POST", "/api/special/person", r =>
        {
            var keys = (r.B as JsonObject)?.Select(p => p.Value is JsonValue v ? v.ToString().Trim() : "").Where(s => s != "").ToList() ?? [];
            if (keys.Count == 0) return J(new { status = "ERROR", message = "Arama bilgisi yok.", error = Messages("400", "", "Arama bilgisi yok.") }, 400);
            var found = People().Where(p => new[] { p.Id, p.Phone, p.Mail }.Any(x => !string.IsNullOrEmpty(x) && keys.Contains(x, StringComparer.OrdinalIgnoreCase))).ToList();
            if (found.Count == 0) return J(new { status = "ERROR", message = "Kişi bulunamadı.", error = Messages("404", keys[0], "Kişi bulunamadı.") }, 404);
            var p0 = found[0];
            return J(new
            {
                status = "OK", message = "",
                data = new { IdentificationID = p0.Id, p0.Name, FirstName = p0.First, FamilyName = p0.Family, Telephone = p0.Phone, ElectronicMail = p0.Mail, p0.City, p0.Source },
                count = found.Count,
            });
        });
    }

    static object Messages(string code, string reference, string message) => new { response_code = code, reference_no = reference, message };

    record Person(string Id, string Name, string First, string Family, string Phone, string Mail, string City, string Source);

    /// <summary>Everyone the services have seen: e-invoice customers, Pavo sale customers, gift voucher holders.</summary>
    static IEnumerable<Person> People() =>
        Docs.Select(d => F(d.Model, "customer")).Where(c => c != null).Select(c => new Person(S(c, "IdentificationID"), S(c, "PartyName"),
                S(c, "Person_FirstName"), S(c, "Person_FamilyName"), S(c, "Telephone"), S(c, "ElectronicMail"), S(c, "CityName"), "e-fatura"))
            .Concat(PavoCustomers.Select(c => new Person(S(c, "Tax"), S(c, "Company") is string co && co != "" ? co : $"{S(c, "First")} {S(c, "Last")}",
                S(c, "First"), S(c, "Last"), S(c, "Phone"), S(c, "Email"), S(c, "Province"), "pavo")))
            .Concat(Vouchers.Where(v => S(v, "TELNR1") != "").Select(v => new Person("", "", "", "", S(v, "TELNR1"), "", "", "hediye çeki")))
            .Reverse();
}

sealed class Req(HttpContext c, JsonNode body)
{
    public readonly HttpContext C = c;
    public readonly JsonNode B = body;
    public string Q(string n) => C.Request.Query.TryGetValue(n, out var v) ? v.ToString() : null;
    public string R(string n) => C.Request.RouteValues[n]?.ToString();
    public string H(string n) => C.Request.Headers.TryGetValue(n, out var v) ? v.ToString() : null;
    public string Bearer => H("Authorization") is string a && a.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? a[7..].Trim() : null;
}
