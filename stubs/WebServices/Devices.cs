// Web services stand-in (see Program.cs): the Ixsazo payment terminal (IxsazoPay), the Pavo payment device (PavoPay)
// and the Logo cloud relay (CloudService) with the tenants' REST services behind it.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace WebServices;

static partial class Api
{
    // ================= Ixsazo payment terminal: /ixsazo/v1/... =================
    sealed class Terminal { public string Serial, Hardware; public DateTime PairedAt; public List<JsonObject> Docs = []; public int Receipts; }
    static readonly Dictionary<string, Terminal> Terminals = [];

    static IResult IxErr(int code, string errorCode, string msg) =>
        J(new { status = "ERROR", message = msg, error = new { errorCode, message = msg, developerMessage = msg } }, code);
    static IResult IxOk(object data, string msg = "") => J(new { status = "OK", message = msg, data });

    /// <summary>Every call names its terminal (X-SerialNo) and computer (X-HardwareId); /settings pairs the two, the rest need that pairing.</summary>
    static Func<Req, IResult> Ix(Func<Req, Terminal, IResult> f, bool pairing = false) => r =>
    {
        string serial = r.H("X-SerialNo"), hw = r.H("X-HardwareId");
        if (string.IsNullOrWhiteSpace(serial) || string.IsNullOrWhiteSpace(hw) || string.IsNullOrWhiteSpace(r.H("X-SoftwareId")))
            return IxErr(400, "MISSING_HEADER", "X-SoftwareId, X-HardwareId ve X-SerialNo başlıkları gerekli.");
        Terminals.TryGetValue(serial, out var t);
        if (pairing && t == null) Terminals[serial] = t = new Terminal { Serial = serial, Hardware = hw, PairedAt = DateTime.Now };
        if (t == null) return IxErr(403, "NOT_PAIRED", $"{serial} cihazı eşleşmemiş; önce /settings ile eşleştiriniz.");
        if (t.Hardware != hw) return IxErr(409, "PAIRED_ELSEWHERE", $"{serial} cihazı başka bir bilgisayara eşli.");
        return f(r, t);
    };

    static Func<Req, IResult> IxDoc(Func<Req, Terminal, JsonObject, IResult> f) => Ix((r, t) =>
    {
        var d = t.Docs.FirstOrDefault(x => S(x, "id") == r.R("id"));
        if (d == null) return IxErr(404, "DOCUMENT_NOT_FOUND", $"{r.R("id")} numaralı belge yok.");
        if (S(d, "state") != "OPEN") return IxErr(409, "DOCUMENT_CLOSED", $"{r.R("id")} numaralı belge kapalı ({S(d, "state")}).");
        return f(r, t, d);
    });

    // ================= Pavo payment device: /pavo/{method} =================
    sealed class PavoDevice { public long LastSeq; public int Sales; }
    static readonly Dictionary<string, PavoDevice> PavoDevices = [];
    static readonly List<JsonNode> PavoCustomers = [];
    static int pavoDocs;

    static IResult Pv(bool err, string msg, object data = null, int code = 0) => J(new { HasError = err, ErrorCode = code, Message = msg, Data = data });

    /// <summary>Why the device refuses a sale, or null: products, tax groups, line sums, the payable total and the payments.</summary>
    static string CheckSale(JsonNode v)
    {
        if (I(v, "PayType") is not (1 or 9)) return $"PayType {S(v, "PayType")} geçersiz (1 satış, 9 iade).";
        if (F(v, "Products") is not JsonArray ps || ps.Count == 0) return "Satışta ürün yok.";
        foreach (var p in ps)
        {
            decimal q = D(p, "Quantity") ?? 0, u = D(p, "UnitPrice") ?? 0, g = D(p, "GrossPriceAmount") ?? 0, t = D(p, "TotalPriceAmount") ?? 0;
            if (q <= 0) return $"{S(p, "Name")}: miktar geçersiz.";
            if (!Regex.IsMatch(S(p, "Tax") ?? "", "^KDV(0|1|8|10|18|20)$")) return $"{S(p, "Name")}: '{S(p, "Tax")}' vergi grubu tanımlı değil.";
            if (Math.Abs(q * u - g) > 0.01m + q * 0.005m) return $"{S(p, "Name")}: {q} x {u} tutarı {Money(g)} değil.";
            if (Math.Abs(g - (D(F(p, "Discount"), "Amount") ?? 0) - t) > 0.01m) return $"{S(p, "Name")}: indirimli tutar {Money(t)} tutmuyor.";
        }
        decimal payable = Sum(ps, "TotalPriceAmount"), due = payable - (D(F(v, "AllowanceCharge"), "Amount") ?? 0), paid = Sum(F(v, "PayDefinition"), "Amount");
        if (Math.Abs(payable - (D(v, "TotalPayableAmount") ?? 0)) > 0.05m) return $"Ürünlerin toplamı {Money(payable)}, TotalPayableAmount {Money(D(v, "TotalPayableAmount") ?? 0)}.";
        if (Math.Abs(due - paid) > 0.05m) return $"Ödenecek {Money(due)}, ödemeler {Money(paid)}.";
        return null;
    }

    // ================= Logo cloud relay: /api/v1/clouds/{method} =================
    static readonly Dictionary<string, (string Device, DateTime Until)> CloudTokens = [];
    static readonly Dictionary<string, string> CloudRefresh = [];
    static readonly Dictionary<string, Dictionary<string, List<JsonObject>>> Tenants = [];

    static object Issue(string device)
    {
        string access = Hash(Guid.NewGuid().ToString(), 48), refresh = Hash(Guid.NewGuid().ToString(), 48);
        CloudTokens[access] = (device, DateTime.UtcNow.AddHours(1));
        CloudRefresh[refresh] = device;
        return new { AccessToken = access, RefreshToken = refresh, ExpiresIn = 3600, Expiration = CloudTokens[access].Until };
    }
    static string CloudDevice(string token) => token != null && CloudTokens.TryGetValue(token, out var t) && t.Until > DateTime.UtcNow ? t.Device : null;
    static IResult CloudErr(int code, string msg) => J(new { successful = false, errorMessage = msg }, code);

    /// <summary>What a tenant's REST service answers: GET a resource (list) or one record, POST adds (or updates by INTERNAL_REFERENCE),
    /// PUT updates (body, or .../{id}/{field}/{value} with no body), DELETE; a body with Query runs the SELECT over the resources.</summary>
    static object Logo(Dictionary<string, List<JsonObject>> store, string method, string[] seg, JsonNode body)
    {
        if (S(body, "Query") is string sql)
            try
            {
                var rows = Select(sql.Replace("{firm}", ""), store);
                return new { successful = true, count = rows.Count, items = I(body, "Limit") > 0 ? rows.Take(I(body, "Limit")).ToList() : rows };
            }
            catch (ArgumentException e) { return new { successful = false, errorMessage = e.Message }; }
        if (seg.Length == 0) return new { successful = false, errorMessage = "Kaynak adı yok." };
        store.TryGetValue(seg[0], out var list);
        var rec = seg.Length > 1 ? list?.FirstOrDefault(x => S(x, "INTERNAL_REFERENCE") == seg[1]) : null;
        var missing = new { successful = false, errorMessage = $"{string.Join('/', seg.Take(2))} kaydı bulunamadı." };
        void Merge(JsonObject to, JsonObject from) { foreach (var p in from.Where(p => p.Key != "INTERNAL_REFERENCE").ToList()) to[p.Key] = p.Value?.DeepClone(); }
        switch (method)
        {
            case "GET":
                return seg.Length == 1 ? new { successful = true, count = list?.Count ?? 0, items = list ?? [] } : rec ?? (object)missing;
            case "POST":
                if (body is not JsonObject b) return new { successful = false, errorMessage = "Gönderilecek kayıt yok." };
                list ??= store[seg[0]] = [];
                var same = D(b, "INTERNAL_REFERENCE") is decimal ir ? list.FirstOrDefault(x => D(x, "INTERNAL_REFERENCE") == ir) : null;
                if (same != null) { Merge(same, b); return same; }
                var n = (JsonObject)b.DeepClone();
                n["INTERNAL_REFERENCE"] = list.Count == 0 ? 1 : list.Max(x => I(x, "INTERNAL_REFERENCE")) + 1;
                list.Add(n);
                return n;
            case "PUT":
                if (rec == null) return missing;
                if (body is JsonObject pb) Merge(rec, pb);
                else if (seg.Length >= 4) rec[seg[2].ToUpperInvariant()] = decimal.TryParse(seg[3], out var num) ? num : seg[3];
                else return new { successful = false, errorMessage = "Güncellenecek alan yok." };
                return rec;
            case "DELETE":
                if (rec == null) return missing;
                list.Remove(rec);
                return new { successful = true };
        }
        return new { successful = false, errorMessage = $"{method} desteklenmiyor." };
    }

    static void MapDevices(WebApplication app)
    {
        const string x = "/ixsazo/v1";
        On(app, "GET", x + "/settings", Ix((r, t) => IxOk(new
        {
            serialNo = t.Serial, hardwareId = t.Hardware, softwareId = r.H("X-SoftwareId"), pairedAt = t.PairedAt, currency = "TRY",
            vatRates = new[] { 0, 1, 10, 20 }, paymentTypes = new[] { "CASH", "CARD" },
        }, "Eşleşme tamam."), pairing: true));
        On(app, "GET", x + "/status", Ix((r, t) =>
        {
            var open = t.Docs.FirstOrDefault(d => S(d, "state") == "OPEN");
            return IxOk(new { serialNo = t.Serial, state = open == null ? "IDLE" : "BUSY", document = open, lastDocument = t.Docs.LastOrDefault(d => d != open), receiptCount = t.Receipts });
        }));
        // POST documents {type: SALE|REFUND}: opens a document; one at a time
        On(app, "POST", x + "/documents", Ix((r, t) =>
        {
            string type = (S(r.B, "type") ?? "").ToUpperInvariant();
            if (type is not ("SALE" or "REFUND")) return IxErr(400, "INVALID_TYPE", $"Belge tipi '{S(r.B, "type")}' geçersiz (SALE, REFUND).");
            if (t.Docs.Any(d => S(d, "state") == "OPEN")) return IxErr(409, "DOCUMENT_OPEN", "Cihazda açık bir belge var.");
            var doc = new JsonObject
            {
                ["id"] = Next(), ["type"] = type, ["state"] = "OPEN", ["createdAt"] = DateTime.Now, ["items"] = new JsonArray(), ["payments"] = new JsonArray(),
                ["total"] = 0m, ["paid"] = 0m, ["change"] = 0m, ["receiptNo"] = null,
            };
            t.Docs.Add(doc);
            return IxOk(doc, "Belge açıldı.");
        }));
        // POST documents/{id}/items {name, quantity, unitPrice, vatRate}
        On(app, "POST", x + "/documents/{id}/items", IxDoc((r, t, d) =>
        {
            decimal q = D(r.B, "quantity") ?? 0, p = D(r.B, "unitPrice", "price") ?? -1, vat = D(r.B, "vatRate") ?? 20;
            if (string.IsNullOrWhiteSpace(S(r.B, "name"))) return IxErr(400, "INVALID_ITEM", "Ürün adı boş.");
            if (q <= 0 || p < 0) return IxErr(400, "INVALID_ITEM", "Miktar sıfırdan büyük, fiyat negatif olmamalı.");
            if (vat is not (0 or 1 or 10 or 20)) return IxErr(400, "INVALID_VAT", $"%{vat} KDV oranı tanımlı değil.");
            var items = d["items"].AsArray();
            items.Add(new JsonObject { ["lineNo"] = items.Count + 1, ["name"] = S(r.B, "name"), ["quantity"] = q, ["unitPrice"] = p, ["vatRate"] = vat, ["amount"] = Math.Round(q * p, 2) });
            d["total"] = Sum(items, "amount");
            return IxOk(d);
        }));
        // POST documents/{id}/payments {type: CASH|CARD, amount}: the document completes when the payments cover its total
        On(app, "POST", x + "/documents/{id}/payments", IxDoc((r, t, d) =>
        {
            string type = (S(r.B, "type") ?? "").ToUpperInvariant();
            decimal amount = D(r.B, "amount") ?? 0, total = D(d, "total") ?? 0, paid = D(d, "paid") ?? 0;
            if (d["items"].AsArray().Count == 0) return IxErr(409, "NO_ITEMS", "Belgede ürün yok.");
            if (type is not ("CASH" or "CARD")) return IxErr(400, "INVALID_PAYMENT", $"Ödeme tipi '{S(r.B, "type")}' geçersiz (CASH, CARD).");
            if (amount <= 0) return IxErr(400, "INVALID_AMOUNT", "Ödeme tutarı sıfırdan büyük olmalı.");
            if (type == "CARD" && amount > total - paid) return IxErr(400, "OVERPAYMENT", $"Kartla en çok {Money(total - paid)} ödenebilir.");
            d["payments"].AsArray().Add(new JsonObject { ["type"] = type, ["amount"] = amount, ["at"] = DateTime.Now });
            d["paid"] = paid += amount;
            if (paid >= total)
            {
                d["state"] = "COMPLETED"; d["change"] = paid - total; d["receiptNo"] = ++t.Receipts; d["completedAt"] = DateTime.Now;
            }
            return IxOk(d, paid >= total ? "Satış tamamlandı." : $"Kalan {Money(total - paid)}.");
        }));
        // PUT documents/{id} {state: CANCELLED}
        On(app, "PUT", x + "/documents/{id}", IxDoc((r, t, d) =>
        {
            if (!string.Equals(S(r.B, "state"), "CANCELLED", StringComparison.OrdinalIgnoreCase)) return IxErr(400, "INVALID_STATE", "Açık belge yalnız CANCELLED yapılabilir.");
            d["state"] = "CANCELLED";
            return IxOk(d, "Belge iptal edildi.");
        }));

        // Pavo: {TransactionHandle:{SerialNumber, TransactionDate, TransactionSequence, Fingerprint}, Value:{...}} -> {HasError, ErrorCode, Message, Data}
        On(app, "POST", "/pavo/{method}", r =>
        {
            var th = F(r.B, "TransactionHandle");
            string serial = S(th, "SerialNumber");
            long sq = (long)(D(th, "TransactionSequence") ?? 0);
            if (string.IsNullOrWhiteSpace(serial) || sq <= 0) return Pv(true, "TransactionHandle (SerialNumber, TransactionSequence) eksik.", code: 1);
            PavoDevices.TryGetValue(serial, out var dev);
            switch (r.R("method").ToLowerInvariant())
            {
                case "pairing":
                    PavoDevices[serial] = dev = new PavoDevice { LastSeq = sq, Sales = dev?.Sales ?? 0 };
                    return Pv(false, "Eşleşme başarılı.", new { SerialNumber = serial, TransactionSequence = sq, PairedAt = DateTime.Now });
                case "completesale":
                    if (dev == null) return Pv(true, $"{serial} cihazıyla eşleşme yapılmamış.", code: 2);
                    if (sq <= dev.LastSeq) return Pv(true, $"İşlem sıra numarası {sq} geçersiz; son numara {dev.LastSeq}.", code: 3);
                    dev.LastSeq = sq;
                    var v = F(r.B, "Value");
                    if (CheckSale(v) is string why) return Pv(true, why, code: 4);
                    var c = F(v, "Customer");
                    if (S(c, "Tax") is string tax && tax != "") PavoCustomers.Add(c.DeepClone());
                    bool eInvoice = I(c, "OptionType") == 2 && Accounts.Values.Any(a => a.Vkn == S(c, "Tax"));
                    dev.Sales++;
                    string no = (eInvoice ? "EFT" : "EAR") + DateTime.Now.Year + (++pavoDocs).ToString("D9");
                    return Pv(false, "İşlem tamamlandı.", new
                    {
                        StatusId = I(v, "PayType") == 1 ? 4 : 9, SaleNumber = $"{serial}-{dev.Sales:D6}", TotalAmount = D(v, "TotalAmount"), PaidAmount = Sum(F(v, "PayDefinition"), "Amount"),
                        FinancialDocuments = new[] { new { InvoiceNo = no, DocumentNo = Guid.NewGuid().ToString(), Type = new { Id = eInvoice ? 1 : 2, Name = eInvoice ? "E-Fatura" : "E-Arşiv Fatura" } } },
                    });
            }
            return Pv(true, $"'{r.R("method")}' metodu bilinmiyor (Pairing, CompleteSale).", code: 404);
        });

        // Cloud relay
        const string c = "/api/v1/clouds/";
        On(app, "POST", c + "Token", r =>
        {
            if (string.IsNullOrWhiteSpace(S(r.B, "DeviceId"))) return CloudErr(400, "DeviceId boş.");
            if (string.IsNullOrWhiteSpace(S(r.B, "DeviceKey")) || string.IsNullOrWhiteSpace(S(r.B, "DeviceKeyIV"))) return CloudErr(401, "DeviceKey ve DeviceKeyIV gerekli.");
            return J(Issue(S(r.B, "DeviceId")));
        });
        On(app, "POST", c + "RefreshToken", r =>
            S(r.B, "RefreshToken") is string rf && CloudRefresh.Remove(rf, out var dev) ? J(Issue(dev)) : CloudErr(401, "Refresh token geçersiz."));
        // Instance {Resource: .../gettenantappintanceids/<clientDevelopmentId>, AccessToken} -> [{ApplicationServerTag, TenantId, Url}]
        On(app, "POST", c + "Instance", r =>
        {
            var dev = CloudDevice(S(r.B, "AccessToken"));
            if (dev == null) return CloudErr(401, "AccessToken geçersiz ya da süresi dolmuş.");
            var m = Regex.Match(S(r.B, "Resource") ?? "", "/gettenantappintanceids/([^/?]+)$");
            if (!m.Success) return CloudErr(400, "Resource geçersiz: " + S(r.B, "Resource"));
            string tid = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(dev + "|" + m.Groups[1].Value))).ToString();
            Tenants.TryAdd(tid, new(StringComparer.OrdinalIgnoreCase));
            return J(new[] { new { ApplicationServerTag = "APP-" + tid[..8].ToUpperInvariant(), TenantId = tid, Url = $"http://127.0.0.1:{Port}/tenants/{tid}" } });
        });
        // All {Headers:{access-token, TenantId?}, Method, URL: <tenant Url>/logo/restservices/rest/v2.0/<resource>, Body, DeviceId}
        On(app, "POST", c + "All", r =>
        {
            var hd = F(r.B, "Headers");
            if (CloudDevice(S(hd, "access-token")) == null) return CloudErr(401, "access-token geçersiz ya da süresi dolmuş.");
            string url = S(r.B, "URL") ?? "";
            var m = Regex.Match(url, $@"^http://127\.0\.0\.1:{Port}/tenants/([^/]+)/logo/(?:restservices/rest/v2\.0/)?([^?]*)");
            if (!m.Success || !Tenants.TryGetValue(m.Groups[1].Value, out var store)) return CloudErr(404, "Tenant adresi tanınmadı: " + url);
            if (S(hd, "TenantId") is string tid && tid != m.Groups[1].Value) return CloudErr(403, "TenantId adresteki tenant ile uyuşmuyor.");
            string method = (F(r.B, "Method") is JsonObject mo ? S(mo, "Method") : S(r.B, "Method"))?.ToUpperInvariant() ?? "GET";
            return J(Logo(store, method, m.Groups[2].Value.Split('/', StringSplitOptions.RemoveEmptyEntries), F(r.B, "Body")));
        });
    }
}
