// Stand-in for the HTTP services TeldeBex (008) calls (README: "Stand-ins"), one loopback program for all of them:
// the Hızlı e-invoice API, the Aktifbank (Pavo) e-invoice API, the Logo cloud relay, the transfer ("BarTransfer") server
// (tables, restaurant desks, gift vouchers, special/person, BemCheck), the Ixsazo payment terminal, the Pavo payment
// device and the licence server. State lives in memory while the process runs; every answer is computed from it and
// from the request. The licence server and BemCheck always refuse.
// Usage: WebServices [port] [SQL Server address]   (default 18080, 127.0.0.1,14330; listens on 127.0.0.1 only)
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.Data.SqlClient;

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
        if (args.Length > 1) SqlAddress = args[1];
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = Inv;
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, Port));
        var app = builder.Build();
        MapTransfer(app);
        MapInvoices(app);
        MapDevices(app);
        app.MapFallback((HttpContext c) => J(new { Message = $"Bulunamadı: {c.Request.Method} {c.Request.Path}", MessageDetail = "Bu adreste servis yok." }, 404));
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

    // Reading JSON by name, whatever the case of the name.
    static JsonNode F(JsonNode o, string name) =>
        o is JsonObject j ? j.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value : null;
    static string S(JsonNode o, string name) => F(o, name) is JsonValue v ? v.ToString() : null;
    static decimal? D(JsonNode v) => v is JsonValue x ? (x.TryGetValue(out decimal d) ? d
        : decimal.TryParse(x.ToString(), NumberStyles.Float, Inv, out d) ? d : null) : null;
    static decimal? D(JsonNode o, string name) => D(F(o, name));
    static int I(JsonNode o, string name) => (int)(D(o, name) ?? 0);
    static DateTime? T(JsonNode o, string name) => F(o, name) is JsonValue x ? (x.TryGetValue(out DateTime t) ? t
        : DateTime.TryParse(x.ToString(), Inv, DateTimeStyles.None, out t) ? t : null) : null;
    static decimal Sum(JsonNode arr, string name) => arr is JsonArray a ? a.Sum(e => D(e, name) ?? 0) : 0;
    static bool IsId(string s) => s is { Length: 10 or 11 } && s.All(char.IsAsciiDigit);
    static string Hash(string s, int len) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(s)))[..len];
    static string Token() => Hash(Guid.NewGuid().ToString(), 40);
    static string Money(decimal d) => d.ToString("0.00", Inv);
    static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

    // ================= Transfer ("BarTransfer") server =================
    // Tables the server holds, named as in the database; rows keyed by LOGICALREF (ID for gift vouchers and campaigns).
    static readonly Dictionary<string, List<JsonObject>> Tables = new(StringComparer.OrdinalIgnoreCase);
    static List<JsonObject> Desks => Tables["BS_EXPRESS_DESKS"];
    static List<JsonObject> Vouchers => Tables["BS_EXPRESS_GIFTVOUCHER"];
    static readonly string[] OrderCols = ["ACTIVE", "LOCKED", "ACCOUNTRECEIVED", "ADITIONPRINT", "CLIENTREF", "SALESMANREF", "FORHOWMANYPERSON", "TOTAL", "ORDERREF"];

    static void Clear(JsonObject d)
    {
        foreach (var c in OrderCols) d[c] = 0;
        d["BDATA"] = null; d["DATE_"] = null; d["GENEXP1"] = ""; d["SLSCODE"] = "";
    }

    static void MapTransfer(WebApplication app)
    {
        // The floor plan the server starts with (branch 0): salon 1 "Salon" with desks 1-8, salon 2 "Bahçe" with desks 9-12.
        Tables["BS_EXPRESS_SALONS"] = [new() { ["LOGICALREF"] = 1, ["NAME"] = "Salon", ["BRANCH"] = 0 }, new() { ["LOGICALREF"] = 2, ["NAME"] = "Bahçe", ["BRANCH"] = 0 }];
        Tables["BS_EXPRESS_DESKS"] = [.. Enumerable.Range(1, 12).Select(i =>
        {
            var d = new JsonObject { ["LOGICALREF"] = i, ["SALONREF"] = i <= 8 ? 1 : 2, ["NAME"] = i <= 8 ? "Masa " + i : "Bahçe " + (i - 8) };
            Clear(d);
            return d;
        })];
        Tables["BS_EXPRESS_GIFTVOUCHER"] = [];
        Tables["BS_EXPRESS_CAMPAIGN"] = [];

        // Licence: the licence server and the transfer server's BemCheck always refuse.
        foreach (var verb in new[] { "GET", "POST" })
            On(app, verb, "/mobile/getjsonresult", r => J(new { Message = "Lisans doğrulanamadı.", MessageDetail = $"'{r.Q("machine_id")}' için geçerli lisans yok." }, 403));
        On(app, "GET", "/api/Tools/BemCheck", r => J(new { Message = "Lisans bulunamadı.", MessageDetail = "Bu sunucuya tanımlı geçerli lisans yok." }, 404));

        On(app, "GET", "/api/Tools/Ping", r => Ok(DateTime.Now));
        // Update {Id, Table, Fields:{COLUMN: value}} -> {Message:"Successful", Data: rows changed}
        On(app, "POST", "/api/Tools/Update", r =>
        {
            string table = S(r.B, "Table");
            if (table == null || F(r.B, "Fields") is not JsonObject fields) return Fail("Table ve Fields gerekli.");
            if (!Tables.TryGetValue(table, out var rows))
                try { return Ok(DbUpdate(table, I(r.B, "Id"), fields)); }
                catch (Exception e) when (e is SqlException or ArgumentException) { return Fail(e.Message); }
            var hit = rows.Where(x => Key(x) == I(r.B, "Id")).ToList();
            foreach (var row in hit)
                foreach (var f in fields)
                {
                    var col = row.FirstOrDefault(p => Same(p.Key, f.Key)).Key;
                    if (col == null) return Fail($"Geçersiz kolon adı '{f.Key}'.");
                    row[col] = f.Value?.DeepClone();
                }
            return Ok(hit.Count);
        });
        // Query (getResult) {Sql} -> {message:"Successful", Data:[rows]}
        On(app, "POST", "/api/Tools/Query", r =>
        {
            try { return Ok(Select(S(r.B, "Sql") ?? "", Tables)); }
            catch (ArgumentException e) when (e.Message.StartsWith("Geçersiz nesne adı"))
            {
                try { return Ok(DbQuery(S(r.B, "Sql"))); }
                catch (SqlException x) { return Fail(x.Message); }
            }
            catch (ArgumentException e) { return Fail(e.Message); }
        });
        MapDesks(app);
        MapVouchers(app);
    }

    static int Key(JsonObject row) => (int)(D(row, "LOGICALREF") ?? D(row, "ID") ?? 0);
    // The callers read both Message and message.
    static IResult Ok(object data) => J(new JsonObject { ["Message"] = "Successful", ["message"] = "Successful", ["Data"] = JsonSerializer.SerializeToNode(data, Opt) });
    static IResult Fail(string msg) => J(new JsonObject { ["Message"] = msg, ["message"] = msg, ["Data"] = 0 }, 400);

    /// <summary>SELECT columns or * FROM one table [WITH (NOLOCK)] [WHERE comparisons or IS [NOT] NULL joined by AND].</summary>
    static List<JsonObject> Select(string sql, Dictionary<string, List<JsonObject>> tables)
    {
        // Only a single-table SELECT whose WHERE joins conditions with AND is understood. Any OR,
        // ORDER BY, GROUP BY or join is refused with an ArgumentException, where SQL Server would
        // run the query.
        var m = Regex.Match(sql, @"^\s*SELECT\s+(?<cols>.+?)\s+FROM\s+(?<t>[\w\.\[\]]+)(?:\s+(?:WITH\s*)?\(\s*NOLOCK\s*\))?(?:\s+WHERE\s+(?<w>.+?))?\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!m.Success) throw new ArgumentException("Sorgu anlaşılamadı: " + sql);
        string table = m.Groups["t"].Value.Replace("[", "").Replace("]", "").Split('.').Last();
        if (!tables.TryGetValue(table, out var rows)) throw new ArgumentException($"Geçersiz nesne adı '{table}'.");
        IEnumerable<JsonObject> q = rows;
        if (m.Groups["w"].Success)
            foreach (var cond in Regex.Split(m.Groups["w"].Value, @"\s+AND\s+", RegexOptions.IgnoreCase))
            {
                var c = Regex.Match(cond.Trim(), @"^\[?(\w+)\]?\s*(?:(=|<>|!=|>=|<=|>|<)\s*(?:N?'((?:[^']|'')*)'|(-?[\d\.]+))|IS\s+(NOT\s+)?NULL)$", RegexOptions.IgnoreCase);
                if (!c.Success) throw new ArgumentException("Koşul anlaşılamadı: " + cond);
                string col = c.Groups[1].Value, op = c.Groups[2].Value, lit = c.Groups[4].Success ? c.Groups[4].Value : c.Groups[3].Value.Replace("''", "'");
                if (!c.Groups[2].Success) { bool not = c.Groups[5].Success; q = q.Where(x => (F(x, col) == null) != not); continue; }
                q = q.Where(x =>
                {
                    var v = F(x, col);
                    int cmp = v == null ? 0 : D(v) is decimal a && decimal.TryParse(lit, NumberStyles.Float, Inv, out var b) ? a.CompareTo(b)
                        : string.Compare(v.ToString(), lit, CultureInfo.GetCultureInfo("tr-TR"), CompareOptions.IgnoreCase);
                    return v != null && op switch { "=" => cmp == 0, "<>" or "!=" => cmp != 0, ">" => cmp > 0, "<" => cmp < 0, ">=" => cmp >= 0, _ => cmp <= 0 };
                });
            }
        var cols = m.Groups["cols"].Value.Trim() == "*" ? null : m.Groups["cols"].Value.Split(',').Select(s => s.Trim(' ', '[', ']')).ToList();
        // Column names are checked only against the first row, so a query on an empty table never
        // reports an unknown column here, unlike SQL Server, which rejects it whether or not the
        // table has rows.
        if (rows.Count > 0 && cols?.FirstOrDefault(c => !rows[0].Any(p => Same(p.Key, c))) is string bad) throw new ArgumentException($"Geçersiz kolon adı '{bad}'.");
        return [.. q.Select(x => cols == null ? (JsonObject)x.DeepClone() : new JsonObject(cols.Select(c => KeyValuePair.Create(c, F(x, c)?.DeepClone()))))];
    }

    // ---- restaurant desks (RestaurantService): the same BS_EXPRESS_DESKS rows; answers {success, message, ...}, HTTP 200 ----
    static JsonObject Desk(Req r, string name = "deskId") => Desks.FirstOrDefault(d => Key(d) == I(r.B, name));
    static bool Is(JsonObject row, string col) => I(row, col) == 1;
    static IResult R(bool ok, string msg, object extra = null)
    {
        var o = extra == null ? new JsonObject() : JsonSerializer.SerializeToNode(extra, Opt).AsObject();
        o["success"] = ok; o["message"] = msg;
        return J(o);
    }

    static void MapDesks(WebApplication app)
    {
        const string b = "/api/restaurant/";
        // salons?branch= -> data:[{salonId, name, desks:[{deskId, deskName, isFull, isLocked, totalAmount}]}]
        On(app, "GET", b + "salons", r =>
        {
            int branch = int.TryParse(r.Q("branch"), out var n) ? n : 0;
            var salons = Tables["BS_EXPRESS_SALONS"].Where(s => I(s, "BRANCH") == branch).Select(s => new
            {
                salonId = Key(s), name = S(s, "NAME"),
                desks = Desks.Where(d => I(d, "SALONREF") == Key(s))
                    .Select(d => new { deskId = Key(d), deskName = S(d, "NAME"), isFull = Is(d, "ACTIVE"), isLocked = Is(d, "LOCKED"), totalAmount = D(d, "TOTAL") }),
            }).ToList();
            return salons.Count == 0 ? R(false, $"{branch} numaralı şubede salon yok.") : R(true, "", new { data = salons });
        });
        // fulldesks?salonId= -> list:[{OrderId, DeskId, Duration, Locked, ...}] of the occupied desks
        On(app, "GET", b + "fulldesks", r =>
        {
            int salon = int.TryParse(r.Q("salonId"), out var n) ? n : -1;
            if (!Tables["BS_EXPRESS_SALONS"].Any(x => Key(x) == salon)) return R(false, "Salon bulunamadı.");
            return R(true, "", new
            {
                list = Desks.Where(d => I(d, "SALONREF") == salon && Is(d, "ACTIVE")).Select(d => new
                {
                    OrderId = I(d, "ORDERREF"), DeskId = Key(d), Duration = $"{(int)(DateTime.Now - (T(d, "DATE_") ?? DateTime.Now)).TotalMinutes} dk.",
                    Locked = I(d, "LOCKED"), AditionPrint = I(d, "ADITIONPRINT"), ClientRef = I(d, "CLIENTREF"), SalesmanRef = I(d, "SALESMANREF"),
                    TotalAmount = D(d, "TOTAL"), PaymentReceived = I(d, "ACCOUNTRECEIVED"), GenExplain = S(d, "GENEXP1"),
                }),
            });
        });
        // openandlock {salonId, deskId, salesmanId, clientId, slsCode}: a new order on an empty desk, locked
        On(app, "POST", b + "openandlock", r =>
        {
            var d = Desk(r);
            if (d == null || I(d, "SALONREF") != I(r.B, "salonId")) return R(false, "Masa bu salonda yok.");
            if (Is(d, "ACTIVE")) return R(false, $"{S(d, "NAME")} dolu.");
            d["ACTIVE"] = 1; d["LOCKED"] = 1; d["DATE_"] = DateTime.Now; d["ORDERREF"] = Next();
            d["SALESMANREF"] = I(r.B, "salesmanId"); d["CLIENTREF"] = I(r.B, "clientId"); d["SLSCODE"] = S(r.B, "slsCode") ?? "";
            return R(true, $"{S(d, "NAME")} açıldı.", new { orderId = I(d, "ORDERREF"), situation = "LockedSuccessfully" });
        });
        // lock {deskId}: takes an open order; one already locked is reported, not taken
        On(app, "POST", b + "lock", r =>
        {
            var d = Desk(r);
            if (d == null) return R(false, "Masa yok.");
            if (!Is(d, "ACTIVE")) return R(false, $"{S(d, "NAME")} boş.");
            if (Is(d, "LOCKED")) return R(true, $"{S(d, "NAME")} başka terminalde açık.", new { situation = "AlreadyLocked" });
            d["LOCKED"] = 1;
            return R(true, $"{S(d, "NAME")} kilitlendi.", new { situation = "LockedSuccessfully" });
        });
        On(app, "POST", b + "unlock", r =>
        {
            var d = Desk(r);
            if (d == null) return R(false, "Masa yok.");
            string s = Is(d, "LOCKED") ? "UnlockedSuccessfully" : "NotLocked";
            d["LOCKED"] = 0;
            return R(true, $"{S(d, "NAME")} kilitli değil.", new { situation = s });
        });
        // merge {sourceDeskId, targetDeskId, salesmanId, salonId, clientId, slsCode}: the source's order moves onto the target
        On(app, "POST", b + "merge", r =>
        {
            JsonObject s = Desk(r, "sourceDeskId"), t = Desk(r, "targetDeskId");
            if (s == null || t == null || s == t) return R(false, "İki ayrı masa seçiniz.");
            if (!Is(s, "ACTIVE")) return R(false, $"{S(s, "NAME")} boş.");
            if (Is(t, "LOCKED")) return R(false, $"{S(t, "NAME")} kilitli.");
            if (!Is(t, "ACTIVE"))
                foreach (var c in new[] { "ACTIVE", "DATE_", "ORDERREF", "CLIENTREF", "BDATA", "GENEXP1", "FORHOWMANYPERSON" }) t[c] = s[c]?.DeepClone();
            t["TOTAL"] = (D(t, "TOTAL") ?? 0) + (D(s, "TOTAL") ?? 0);
            t["SALESMANREF"] = I(r.B, "salesmanId"); t["SLSCODE"] = S(r.B, "slsCode") ?? "";
            Clear(s);
            return R(true, "Masalar birleştirildi.", new { orderId = I(t, "ORDERREF"), totalAmount = D(t, "TOTAL") });
        });
        // genexplain {deskId, note}
        On(app, "POST", b + "genexplain", r =>
        {
            var d = Desk(r);
            if (d == null || !Is(d, "ACTIVE")) return R(false, "Açık adisyonlu masa yok.");
            if (string.IsNullOrWhiteSpace(S(r.B, "note"))) return R(false, "Açıklama boş.");
            d["GENEXP1"] = S(r.B, "note");
            return R(true, "Açıklama kaydedildi.");
        });
    }

    // ---- gift vouchers and campaigns (GiftVoucherApi), special/person (SpecialApi) ----
    static IResult Err(int code, string msg, string reference = "", object data = null) =>
        J(new { status = "ERROR", message = msg, data, error = new { response_code = code.ToString(), reference_no = reference, message = msg } }, code);

    /// <summary>Why a voucher cannot be used now, or null when it can.</summary>
    static string Refusal(JsonObject v) =>
        I(v, "ACTIVE") != 1 ? "Hediye çeki aktif değil." :
        DateTime.Today < T(v, "BEGIN_DATE")?.Date ? "Hediye çeki henüz geçerli değil." :
        DateTime.Today > T(v, "END_DATE")?.Date ? "Hediye çekinin süresi dolmuş." :
        I(v, "INUSE") == 1 || I(v, "USAGE_COUNT") >= I(v, "MAX_USAGE") ? "Hediye çeki daha önce kullanılmış." : null;

    static void MapVouchers(WebApplication app)
    {
        const string b = "/api/giftvoucher/";
        // voucher/create {GUID?, TOTAL, ACTIVE?, EXPLAIN?, TELNR1?, BEGIN_DATE?, END_DATE?, MAX_USAGE?} -> {status, message, data: row}
        On(app, "POST", b + "voucher/create", r =>
        {
            string guid = S(r.B, "GUID") is string g && g.Trim() != "" ? g.Trim() : Guid.NewGuid().ToString().ToUpperInvariant();
            DateTime begin = T(r.B, "BEGIN_DATE") ?? DateTime.Today, end = T(r.B, "END_DATE") ?? begin.AddYears(1);
            if ((D(r.B, "TOTAL") ?? 0) <= 0) return Err(400, "Çek tutarı sıfırdan büyük olmalı.", guid);
            if (end.Date < begin.Date) return Err(400, "Bitiş tarihi başlangıçtan önce.", guid);
            if (Vouchers.Any(v => Same(S(v, "GUID"), guid))) return Err(409, "Bu kupon kodu zaten var.", guid);
            var row = new JsonObject
            {
                ["ID"] = Next(), ["GUID"] = guid, ["TOTAL"] = D(r.B, "TOTAL"), ["ACTIVE"] = (int)(D(r.B, "ACTIVE") ?? 1), ["INUSE"] = 0,
                ["EXPLAIN"] = S(r.B, "EXPLAIN") ?? "", ["TELNR1"] = S(r.B, "TELNR1") ?? "", ["CREATED_DATE"] = DateTime.Now,
                ["BEGIN_DATE"] = begin, ["END_DATE"] = end, ["MAX_USAGE"] = Math.Max(1, I(r.B, "MAX_USAGE")), ["USAGE_COUNT"] = 0,
            };
            Vouchers.Add(row);
            return J(new { status = "OK", message = "Hediye çeki oluşturuldu.", data = row });
        });
        // voucher/check/{guid}, voucher/use/{guid}: refusals come as 4xx {status:"ERROR", message, data, error}
        foreach (bool use in new[] { false, true })
            On(app, use ? "POST" : "GET", b + (use ? "voucher/use/{guid}" : "voucher/check/{guid}"), r =>
            {
                var v = Vouchers.FirstOrDefault(x => Same(S(x, "GUID"), r.R("guid")));
                if (v == null) return Err(404, "Hediye çeki bulunamadı.", r.R("guid"));
                if (Refusal(v) is string why) return Err(409, why, r.R("guid"), v);
                if (!use) return J(new { status = "OK", message = "Hediye çeki kullanılabilir.", data = v, remaining = I(v, "MAX_USAGE") - I(v, "USAGE_COUNT") });
                v["USAGE_COUNT"] = I(v, "USAGE_COUNT") + 1;
                v["INUSE"] = I(v, "USAGE_COUNT") >= I(v, "MAX_USAGE") ? 1 : 0;
                return J(new { status = "OK", message = "Hediye çeki kullanıldı.", data = v });
            });
        // campaign/create {NAME, MIN_AMOUNT, DISCOUNT_RATE | DISCOUNT_AMOUNT}: the campaigns calculate chooses from
        On(app, "POST", b + "campaign/create", r =>
        {
            decimal rate = D(r.B, "DISCOUNT_RATE") ?? 0, amount = D(r.B, "DISCOUNT_AMOUNT") ?? 0;
            if (string.IsNullOrWhiteSpace(S(r.B, "NAME")) || rate <= 0 == amount <= 0 || rate > 100) return Err(400, "NAME ve DISCOUNT_RATE (1-100) ya da DISCOUNT_AMOUNT gerekli.");
            var row = new JsonObject { ["ID"] = Next(), ["NAME"] = S(r.B, "NAME"), ["MIN_AMOUNT"] = D(r.B, "MIN_AMOUNT") ?? 0, ["DISCOUNT_RATE"] = rate, ["DISCOUNT_AMOUNT"] = amount };
            Tables["BS_EXPRESS_CAMPAIGN"].Add(row);
            return J(new { status = "OK", message = "Kampanya oluşturuldu.", data = row });
        });
        // campaign/calculate/{amount} -> data:{amount, campaign, discount, payable}: the campaign giving the largest discount
        On(app, "GET", b + "campaign/calculate/{amount}", r =>
        {
            if (!decimal.TryParse(r.R("amount"), NumberStyles.Float, Inv, out var amount) || amount < 0) return Err(400, "Tutar geçersiz: " + r.R("amount"));
            var (camp, disc) = Tables["BS_EXPRESS_CAMPAIGN"]
                .Where(c => amount >= D(c, "MIN_AMOUNT"))
                .Select(c => (c, Math.Min(amount, Math.Round(amount * D(c, "DISCOUNT_RATE").Value / 100 + D(c, "DISCOUNT_AMOUNT").Value, 2))))
                .OrderByDescending(x => x.Item2).FirstOrDefault();
            return J(new { status = "OK", message = S(camp, "NAME") ?? "Uygulanabilir kampanya yok.", data = new { amount, campaign = camp, discount = disc, payable = amount - disc } });
        });

        // /api/special/person {identification number, phone or e-mail, under any name}: a person the services have seen
        On(app, "POST", "/api/special/person", r =>
        {
            var keys = (r.B as JsonObject)?.Select(p => (p.Value as JsonValue)?.ToString().Trim()).Where(s => !string.IsNullOrEmpty(s)).ToList() ?? [];
            var p = People().FirstOrDefault(x => new[] { x.Id, x.Phone, x.Mail }.Any(x => !string.IsNullOrEmpty(x) && keys.Contains(x, StringComparer.OrdinalIgnoreCase)));
            if (p == null)
            {
                string msg = keys.Count == 0 ? "Arama bilgisi yok." : "Kişi bulunamadı.";
                return J(new { status = "ERROR", message = msg, error = new { response_code = keys.Count == 0 ? "400" : "404", reference_no = keys.FirstOrDefault() ?? "", message = msg } }, keys.Count == 0 ? 400 : 404);
            }
            return J(new { status = "OK", message = "", data = new { IdentificationID = p.Id, p.Name, Telephone = p.Phone, ElectronicMail = p.Mail, p.Source } });
        });
    }

    record Person(string Id, string Name, string Phone, string Mail, string Source);

    /// <summary>Everyone the services have seen, latest first: e-invoice customers, Pavo sale customers, gift voucher holders.</summary>
    static IEnumerable<Person> People() =>
        Docs.Select(d => F(d.Model, "customer")).Select(c => new Person(S(c, "IdentificationID"), S(c, "PartyName"), S(c, "Telephone"), S(c, "ElectronicMail"), "e-fatura"))
            .Concat(PavoCustomers.Select(c => new Person(S(c, "Tax"), S(c, "Company") is string co && co != "" ? co : $"{S(c, "First")} {S(c, "Last")}", S(c, "Phone"), S(c, "Email"), "pavo")))
            .Concat(Vouchers.Select(v => new Person("", "", S(v, "TELNR1"), "", "hediye çeki")))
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
