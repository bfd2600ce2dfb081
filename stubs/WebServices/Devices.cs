// Web services stand-in (see Program.cs): the Ixsazo payment terminal (IxsazoPay), the Pavo payment device (PavoPay)
// and the Logo cloud relay (CloudService) with the tenants' REST services behind it.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace WebServices;

static partial class Api
{
    // ---- Ixsazo terminal: /ixsazo/v1/...; answers {status:"OK", message, data} or 4xx {status:"ERROR", message, error:{errorCode, message, developerMessage}} ----
    sealed class Terminal { public string Serial, Hardware; public DateTime PairedAt; public List<JsonObject> Docs = []; public int Receipts; }
    /// <summary>
    /// Terminals, the payment devices, cloud tokens and tenant stores below all live only in these
    /// in-memory collections for as long as the process runs. A restart forgets every pairing,
    /// sequence number, document and record, whereas the real terminals and cloud keep their own
    /// state.
    /// </summary>
    static readonly Dictionary<string, Terminal> Terminals = [];

    static IResult IxErr(int code, string errorCode, string msg) => J(new { status = "ERROR", message = msg, error = new { errorCode, message = msg, developerMessage = msg } }, code);
    static IResult IxOk(object data, string msg = "") => J(new { status = "OK", message = msg, data });

    /// <summary>Each call names its terminal (X-SerialNo) and computer (X-HardwareId); /settings pairs the two, the rest need that pairing.</summary>
    static Func<Req, IResult> Ix(Func<Req, Terminal, IResult> f, bool pairing = false) => r =>
    {
        string serial = r.H("X-SerialNo"), hw = r.H("X-HardwareId");
        if (new[] { serial, hw, r.H("X-SoftwareId") }.Any(string.IsNullOrWhiteSpace)) return IxErr(400, "MISSING_HEADER", "X-SoftwareId, X-HardwareId ve X-SerialNo gerekli.");
        if (pairing && !Terminals.ContainsKey(serial)) Terminals[serial] = new Terminal { Serial = serial, Hardware = hw, PairedAt = DateTime.Now };
        if (!Terminals.TryGetValue(serial, out var t)) return IxErr(403, "NOT_PAIRED", $"{serial} eşleşmemiş; önce /settings.");
        return t.Hardware != hw ? IxErr(409, "PAIRED_ELSEWHERE", $"{serial} başka bir bilgisayara eşli.") : f(r, t);
    };
    static Func<Req, IResult> IxDoc(Func<Req, Terminal, JsonObject, IResult> f) => Ix((r, t) =>
        t.Docs.FirstOrDefault(x => S(x, "id") == r.R("id")) is not JsonObject d ? IxErr(404, "DOCUMENT_NOT_FOUND", $"{r.R("id")} numaralı belge yok.")
        : S(d, "state") != "OPEN" ? IxErr(409, "DOCUMENT_CLOSED", $"{r.R("id")} numaralı belge kapalı ({S(d, "state")}).") : f(r, t, d));

    // ---- Pavo device: /pavo/{method}; answers {HasError, ErrorCode, Message, Data} ----
    sealed class PavoDevice { public long LastSeq; public int Sales; }
    static readonly Dictionary<string, PavoDevice> PavoDevices = [];
    static readonly List<JsonNode> PavoCustomers = [];
    static int pavoDocs;

    static IResult Pv(string error, object data = null, int code = 0) => J(new { HasError = error != null, ErrorCode = code, Message = error ?? "İşlem başarılı.", Data = data });

    /// <summary>Why the device refuses a sale, or null: products, tax groups, line sums, the payable total and the payments.</summary>
    static string CheckSale(JsonNode v)
    {
        if (I(v, "PayType") is not (1 or 9)) return $"PayType {S(v, "PayType")} geçersiz (1 satış, 9 iade).";
        if (F(v, "Products") is not JsonArray { Count: > 0 } ps) return "Satışta ürün yok.";
        foreach (var p in ps)
        {
            decimal q = D(p, "Quantity") ?? 0, g = D(p, "GrossPriceAmount") ?? 0;
            if (q <= 0) return $"{S(p, "Name")}: miktar geçersiz.";
            if (!Regex.IsMatch(S(p, "Tax") ?? "", "^KDV(0|1|8|10|18|20)$")) return $"{S(p, "Name")}: '{S(p, "Tax")}' vergi grubu yok.";
            if (Math.Abs(q * (D(p, "UnitPrice") ?? 0) - g) > 0.01m + q * 0.005m) return $"{S(p, "Name")}: miktar x birim fiyat {Money(g)} değil.";
            if (Math.Abs(g - (D(F(p, "Discount"), "Amount") ?? 0) - (D(p, "TotalPriceAmount") ?? 0)) > 0.01m) return $"{S(p, "Name")}: indirimli tutar tutmuyor.";
        }
        decimal payable = Sum(ps, "TotalPriceAmount"), due = payable - (D(F(v, "AllowanceCharge"), "Amount") ?? 0), paid = Sum(F(v, "PayDefinition"), "Amount");
        if (Math.Abs(payable - (D(v, "TotalPayableAmount") ?? 0)) > 0.05m) return $"Ürünlerin toplamı {Money(payable)}, TotalPayableAmount {S(v, "TotalPayableAmount")}.";
        return Math.Abs(due - paid) > 0.05m ? $"Ödenecek {Money(due)}, ödemeler {Money(paid)}." : null;
    }

    // ---- Logo cloud relay: /api/v1/clouds/{method} ----
    static readonly Dictionary<string, (string Device, DateTime Until)> CloudTokens = [];
    static readonly Dictionary<string, string> CloudRefresh = [];
    static readonly Dictionary<string, Dictionary<string, List<JsonObject>>> Tenants = [];

    static IResult Issue(string device)
    {
        string access = Token(), refresh = Token();
        CloudTokens[access] = (device, DateTime.UtcNow.AddHours(1));
        CloudRefresh[refresh] = device;
        return J(new { AccessToken = access, RefreshToken = refresh, ExpiresIn = 3600, Expiration = CloudTokens[access].Until });
    }
    static string CloudDevice(string token) => token != null && CloudTokens.TryGetValue(token, out var t) && t.Until > DateTime.UtcNow ? t.Device : null;
    static IResult CloudErr(int code, string msg) => J(new { successful = false, errorMessage = msg }, code);

    /// <summary>A tenant's REST service: GET lists a resource or gives one record, POST adds (or updates by INTERNAL_REFERENCE), PUT updates
    /// (from the body, or .../{id}/{field}/{value} with none); a body with Query runs its SELECT over the resources.</summary>
    static object Logo(Dictionary<string, List<JsonObject>> store, string method, string[] seg, JsonNode body)
    {
        if (S(body, "Query") is string sql)
            try { return new { successful = true, items = Select(sql, store) }; }
            catch (ArgumentException e) { return new { successful = false, errorMessage = e.Message }; }
        if (seg.Length == 0) return new { successful = false, errorMessage = "Kaynak adı yok." };
        var list = store.TryGetValue(seg[0], out var l) ? l : store[seg[0]] = [];
        var rec = seg.Length > 1 ? list.FirstOrDefault(x => S(x, "INTERNAL_REFERENCE") == seg[1]) : null;
        if (method == "POST" && body is JsonObject b)
        {
            rec = list.FirstOrDefault(x => D(x, "INTERNAL_REFERENCE") == (D(b, "INTERNAL_REFERENCE") ?? -1));
            if (rec == null) list.Add(rec = new JsonObject { ["INTERNAL_REFERENCE"] = list.Count == 0 ? 1 : list.Max(x => I(x, "INTERNAL_REFERENCE")) + 1 });
        }
        else if (method == "GET" && seg.Length == 1) return new { successful = true, items = list };
        if (rec == null) return new { successful = false, errorMessage = $"{string.Join('/', seg)}: kayıt yok." };
        if (method == "PUT" && body == null && seg.Length >= 4) rec[seg[2].ToUpperInvariant()] = decimal.TryParse(seg[3], out var n) ? n : seg[3];
        else if (method is "PUT" or "POST")
            foreach (var p in (body as JsonObject ?? []).Where(p => p.Key != "INTERNAL_REFERENCE").ToList()) rec[p.Key] = p.Value?.DeepClone();
        return rec;
    }

    static void MapDevices(WebApplication app)
    {
        const string x = "/ixsazo/v1/";
        On(app, "GET", x + "settings", Ix((r, t) => IxOk(new { serialNo = t.Serial, hardwareId = t.Hardware, pairedAt = t.PairedAt, currency = "TRY" }, "Eşleşme tamam."), true));
        On(app, "GET", x + "status", Ix((r, t) =>
        {
            var open = t.Docs.FirstOrDefault(d => S(d, "state") == "OPEN");
            return IxOk(new { serialNo = t.Serial, state = open == null ? "IDLE" : "BUSY", document = open, lastDocument = t.Docs.LastOrDefault(d => d != open) });
        }));
        // documents {type: SALE|REFUND}: opens a document, one at a time
        On(app, "POST", x + "documents", Ix((r, t) =>
        {
            string type = S(r.B, "type")?.ToUpperInvariant();
            if (type is not ("SALE" or "REFUND")) return IxErr(400, "INVALID_TYPE", $"Belge tipi '{type}' geçersiz (SALE, REFUND).");
            if (t.Docs.Any(d => S(d, "state") == "OPEN")) return IxErr(409, "DOCUMENT_OPEN", "Cihazda açık belge var.");
            var doc = new JsonObject { ["id"] = Next(), ["type"] = type, ["state"] = "OPEN", ["items"] = new JsonArray(), ["payments"] = new JsonArray(), ["total"] = 0m, ["paid"] = 0m, ["change"] = 0m, ["receiptNo"] = null };
            t.Docs.Add(doc);
            return IxOk(doc, "Belge açıldı.");
        }));
        // documents/{id}/items {name, quantity, unitPrice, vatRate}
        On(app, "POST", x + "documents/{id}/items", IxDoc((r, t, d) =>
        {
            decimal q = D(r.B, "quantity") ?? 0, p = D(r.B, "unitPrice") ?? -1, vat = D(r.B, "vatRate") ?? 20;
            if (string.IsNullOrWhiteSpace(S(r.B, "name")) || q <= 0 || p < 0) return IxErr(400, "INVALID_ITEM", "Ürün adı, sıfırdan büyük miktar ve fiyat gerekli.");
            var items = d["items"].AsArray();
            items.Add(new JsonObject { ["lineNo"] = items.Count + 1, ["name"] = S(r.B, "name"), ["quantity"] = q, ["unitPrice"] = p, ["vatRate"] = vat, ["amount"] = Math.Round(q * p, 2) });
            d["total"] = Sum(items, "amount");
            return IxOk(d);
        }));
        // documents/{id}/payments {type: CASH|CARD, amount}: the document completes when the payments cover its total
        On(app, "POST", x + "documents/{id}/payments", IxDoc((r, t, d) =>
        {
            string type = S(r.B, "type")?.ToUpperInvariant();
            decimal amount = D(r.B, "amount") ?? 0, total = D(d, "total").Value, paid = D(d, "paid").Value;
            if (d["items"].AsArray().Count == 0) return IxErr(409, "NO_ITEMS", "Belgede ürün yok.");
            if (type is not ("CASH" or "CARD") || amount <= 0) return IxErr(400, "INVALID_PAYMENT", "Ödeme tipi CASH ya da CARD, tutarı sıfırdan büyük olmalı.");
            if (type == "CARD" && amount > total - paid) return IxErr(400, "OVERPAYMENT", $"Kartla en çok {Money(total - paid)} ödenebilir.");
            d["payments"].AsArray().Add(new JsonObject { ["type"] = type, ["amount"] = amount });
            d["paid"] = paid += amount;
            if (paid < total) return IxOk(d, $"Kalan {Money(total - paid)}.");
            d["state"] = "COMPLETED"; d["change"] = paid - total; d["receiptNo"] = ++t.Receipts; d["completedAt"] = DateTime.Now;
            return IxOk(d, "Satış tamamlandı.");
        }));
        // PUT documents/{id} {state: CANCELLED}
        On(app, "PUT", x + "documents/{id}", IxDoc((r, t, d) =>
        {
            if (!Same(S(r.B, "state"), "CANCELLED")) return IxErr(400, "INVALID_STATE", "Açık belge yalnız CANCELLED yapılabilir.");
            d["state"] = "CANCELLED";
            return IxOk(d, "Belge iptal edildi.");
        }));

        // Pavo {TransactionHandle:{SerialNumber, TransactionDate, TransactionSequence, Fingerprint}, Value:{...}}. Pairing starts the
        // device's sequence; every later request needs a greater TransactionSequence.
        On(app, "POST", "/pavo/{method}", r =>
        {
            var th = F(r.B, "TransactionHandle");
            string serial = S(th, "SerialNumber");
            long sq = (long)(D(th, "TransactionSequence") ?? 0);
            if (string.IsNullOrWhiteSpace(serial) || sq <= 0) return Pv("TransactionHandle (SerialNumber, TransactionSequence) eksik.", code: 1);
            PavoDevices.TryGetValue(serial, out var dev);
            if (Same(r.R("method"), "Pairing"))
            {
                PavoDevices[serial] = new PavoDevice { LastSeq = sq, Sales = dev?.Sales ?? 0 };
                return Pv(null, new { SerialNumber = serial, TransactionSequence = sq });
            }
            if (!Same(r.R("method"), "CompleteSale")) return Pv($"'{r.R("method")}' metodu yok (Pairing, CompleteSale).", code: 404);
            if (dev == null) return Pv($"{serial} ile eşleşme yapılmamış.", code: 2);
            if (sq <= dev.LastSeq) return Pv($"İşlem sıra numarası {sq} geçersiz; son numara {dev.LastSeq}.", code: 3);
            dev.LastSeq = sq;
            var v = F(r.B, "Value");
            if (CheckSale(v) is string why) return Pv(why, code: 4);
            var c = F(v, "Customer");
            if (!string.IsNullOrEmpty(S(c, "Tax"))) PavoCustomers.Add(c.DeepClone());
            // A company that is an e-invoice user (a Hızlı account) gets an e-invoice, anyone else an e-archive invoice.
            bool eInvoice = I(c, "OptionType") == 2 && Accounts.Values.Any(a => a.Vkn == S(c, "Tax"));
            return Pv(null, new
            {
                StatusId = I(v, "PayType") == 1 ? 4 : 9, SaleNumber = $"{serial}-{++dev.Sales:D6}", TotalAmount = D(v, "TotalAmount"), PaidAmount = Sum(F(v, "PayDefinition"), "Amount"),
                FinancialDocuments = new[] { new { InvoiceNo = (eInvoice ? "EFT" : "EAR") + DateTime.Now.Year + (++pavoDocs).ToString("D9"), DocumentNo = Guid.NewGuid().ToString(),
                    Type = new { Id = eInvoice ? 1 : 2, Name = eInvoice ? "E-Fatura" : "E-Arşiv Fatura" } } },
            });
        });

        // Token hands out tokens for any non-empty DeviceId, DeviceKey and DeviceKeyIV and never
        // checks them against a registered device, as a real token service would.
        const string c = "/api/v1/clouds/";
        // Token {DeviceId, DeviceKey, DeviceKeyIV} / RefreshToken {RefreshToken} -> {AccessToken, RefreshToken, ExpiresIn, Expiration}
        On(app, "POST", c + "Token", r => new[] { S(r.B, "DeviceId"), S(r.B, "DeviceKey"), S(r.B, "DeviceKeyIV") }.Any(string.IsNullOrWhiteSpace)
            ? CloudErr(401, "DeviceId, DeviceKey ve DeviceKeyIV gerekli.") : Issue(S(r.B, "DeviceId")));
        On(app, "POST", c + "RefreshToken", r => S(r.B, "RefreshToken") is string rf && CloudRefresh.Remove(rf, out var dev) ? Issue(dev) : CloudErr(401, "Refresh token geçersiz."));
        // Instance {Resource: .../gettenantappintanceids/<clientDevelopmentId>, AccessToken} -> [{ApplicationServerTag, TenantId, Url}]
        On(app, "POST", c + "Instance", r =>
        {
            var dev = CloudDevice(S(r.B, "AccessToken"));
            var m = Regex.Match(S(r.B, "Resource") ?? "", "/gettenantappintanceids/([^/?]+)$");
            if (dev == null || !m.Success) return CloudErr(dev == null ? 401 : 400, dev == null ? "AccessToken geçersiz." : "Resource geçersiz.");
            // Any device and development id pair gets a tenant. The tenant is created on the
            // pair's first Instance call, and its id is the MD5 of "device|developmentId" read as
            // a GUID, so the same pair always gets the same tenant. A real cloud lists only
            // tenants already set up for that application.
            string tid = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(dev + "|" + m.Groups[1].Value))).ToString();
            Tenants.TryAdd(tid, new(StringComparer.OrdinalIgnoreCase));
            return J(new[] { new { ApplicationServerTag = "APP-" + tid[..8], TenantId = tid, Url = $"http://127.0.0.1:{Port}/tenants/{tid}" } });
        });
        // All {Headers:{access-token, TenantId?}, Method, URL: <tenant Url>/logo/restservices/rest/v2.0/<resource>, Body, DeviceId}
        On(app, "POST", c + "All", r =>
        {
            var hd = F(r.B, "Headers");
            var m = Regex.Match(S(r.B, "URL") ?? "", $@"^http://127\.0\.0\.1:{Port}/tenants/([^/]+)/logo/(?:restservices/rest/v2\.0/)?([^?]*)");
            if (CloudDevice(S(hd, "access-token")) == null) return CloudErr(401, "access-token geçersiz.");
            if (!m.Success || !Tenants.TryGetValue(m.Groups[1].Value, out var store)) return CloudErr(404, "Tenant adresi tanınmadı: " + S(r.B, "URL"));
            if (S(hd, "TenantId") is string tid && tid != m.Groups[1].Value) return CloudErr(403, "TenantId adresteki tenant değil.");
            string method = (S(F(r.B, "Method"), "Method") ?? S(r.B, "Method") ?? "GET").ToUpperInvariant();
            return J(Logo(store, method, m.Groups[2].Value.Split('/', StringSplitOptions.RemoveEmptyEntries), F(r.B, "Body")));
        });
    }
}
