// Web services stand-in (see Program.cs): the Hızlı e-invoice API (HizliApiClient) and the Aktifbank e-invoice API
// (PavoIntegration). Both see one network of e-invoices: what is sent through Hızlı to a VKN/TCKN arrives as an
// incoming invoice of that VKN/TCKN at Aktifbank. Documents (PDF, UBL XML with its XSLT) are made from what was sent.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace WebServices;

static partial class Api
{
    sealed class Acct { public string User, Password, Vkn, Title; public int Credit = 100, Used; public DateTime Since = DateTime.Now; }
    sealed class Doc { public int No, AppType; public Acct Sender; public string Uuid, InvoiceId, Receiver, Status; public JsonNode Model; public DateTime Date; public decimal Payable; }
    record GibUser(string Identifier, string Title, string Alias, string Type, DateTime FirstCreationTime);

    static readonly Dictionary<string, string> Encrypted = [];                       // UtilEncrypt output -> the plain value
    static readonly Dictionary<string, Acct> Accounts = [];                          // Hızlı accounts by user name, made at first login
    static readonly Dictionary<string, (Acct A, DateTime Until)> HizliTokens = [];
    static readonly List<Doc> Docs = [];                                             // every e-invoice sent
    static readonly Dictionary<string, string> AkUsers = [];                         // Aktifbank user -> password, set at first login
    static readonly Dictionary<string, (string User, DateTime Until)> AkTokens = [];

    static Func<Req, IResult> Hz(Func<Req, Acct, IResult> f) => r =>
        r.Bearer is string t && HizliTokens.TryGetValue(t, out var s) && s.Until > DateTime.UtcNow ? f(r, s.A)
            : J(new { IsSucceeded = false, Message = "Yetkisiz erişim: token geçersiz ya da süresi dolmuş." }, 401);

    static Func<Req, IResult> Ak(Func<Req, string, IResult> f) => r =>
        r.Bearer is string t && AkTokens.TryGetValue(t, out var s) && s.Until > DateTime.Now ? f(r, r.Q("vknTckn") ?? s.User)
            : J(new { success = false, message = "Yetkisiz erişim: token geçersiz ya da süresi dolmuş." }, 401);

    static IEnumerable<GibUser> GibUsers(string type) => Accounts.Values.Select(a => new GibUser(a.Vkn, a.Title,
        type == "VD" ? "" : $"urn:mail:default{type.ToLowerInvariant()}@{a.Vkn}.efatura", type, a.Since));

    static void MapInvoices(WebApplication app)
    {
        const string h = "/HizliApi/RestApi/";
        // UtilEncrypt {SecretKey, Username, Password} -> {username, password} encrypted under the secret key
        On(app, "POST", h + "UtilEncrypt", r =>
        {
            string key = S(r.B, "SecretKey"), user = S(r.B, "Username"), pass = S(r.B, "Password");
            if (string.IsNullOrWhiteSpace(key)) return J(new { Message = "SecretKey boş." }, 400);
            if (string.IsNullOrWhiteSpace(user) || string.IsNullOrWhiteSpace(pass)) return J(new { Message = "Kullanıcı adı ve şifre boş olamaz." }, 400);
            string Enc(string v)
            {
                var e = Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(v)));
                Encrypted[e] = v;
                return e;
            }
            return J(new { username = Enc(user), password = Enc(pass) });
        });
        // Login {SecretKey, Username, Password (encrypted)} -> [{Token, IsSucceeded, Message, VknTckn, Unvan, MusteriAdi, ...}]
        On(app, "POST", h + "Login", r =>
        {
            IResult No(string m) => J(new[] { new { Token = (string)null, IsSucceeded = false, Message = m } });
            if (string.IsNullOrWhiteSpace(S(r.B, "SecretKey"))) return No("API anahtarı boş.");
            if (!Encrypted.TryGetValue(S(r.B, "Username") ?? "", out var user) || !Encrypted.TryGetValue(S(r.B, "Password") ?? "", out var pass))
                return No("Kullanıcı bilgileri UtilEncrypt ile şifrelenmemiş.");
            if (!Accounts.TryGetValue(user, out var a))
                Accounts[user] = a = new Acct { User = user, Password = pass, Vkn = IsId(user) ? user : "9" + Digits(user, 9), Title = user.ToUpperInvariant() + " TİC. LTD. ŞTİ." };
            if (a.Password != pass) return No("Kullanıcı adı veya şifre hatalı.");
            string token = Hash(Guid.NewGuid().ToString(), 40);
            HizliTokens[token] = (a, DateTime.UtcNow.AddHours(24));
            return J(new[] { new { Token = token, IsSucceeded = true, Message = "Giriş başarılı.", VknTckn = a.Vkn, MusteriAdi = a.User, Unvan = a.Title,
                ServiceUsername = a.User, AktifPasif = true, FirmaId = Accounts.Count, CustomerId = Accounts.Count, SubeKodu = 0 } });
        });
        On(app, "POST", h + "MukellefBilgisiSorgulama", Hz((r, a) =>
        {
            string id = S(r.B, "MukellefTcVkn");
            if (string.IsNullOrWhiteSpace(S(r.B, "MeslekMensubuKey"))) return J(new { IsSucceeded = false, Message = "Meslek mensubu anahtarı boş." });
            if (!IsId(id)) return J(new { IsSucceeded = false, Message = $"'{id}' geçerli bir VKN/TCKN değil." });
            var user = Accounts.Values.FirstOrDefault(x => x.Vkn == id);
            return J(new { IsSucceeded = true, Message = "", VknTckn = id, Tur = id.Length == 10 ? "VKN" : "TCKN", EFaturaMukellefi = user != null,
                Unvan = user?.Title ?? People().FirstOrDefault(p => p.Id == id)?.Name ?? "" });
        }));
        // GetGibUserListUserXml?Type=GB|VD|PK&Identifier= : the e-invoice users (the accounts), as a list and as XML
        On(app, "GET", h + "GetGibUserListUserXml", Hz((r, a) =>
        {
            string type = (r.Q("Type") ?? "").ToUpperInvariant(), id = r.Q("Identifier");
            if (type is not ("GB" or "VD" or "PK")) return J(new { IsSucceeded = false, Message = "Type GB, VD ya da PK olmalı." }, 400);
            var users = GibUsers(type).Where(u => string.IsNullOrEmpty(id) || u.Identifier == id).ToList();
            var xml = new XElement("UserList", users.Select(u => new XElement("User", new XElement("Identifier", u.Identifier), new XElement("Title", u.Title),
                new XElement("Type", type), new XElement("FirstCreationTime", u.FirstCreationTime.ToString("s")), new XElement("Alias", u.Alias))));
            return J(new { IsSucceeded = true, Message = users.Count == 0 ? "Kayıt bulunamadı." : "", Type = type, Identifier = id, Users = users,
                UserXml = xml.ToString(SaveOptions.DisableFormatting) });
        }));
        On(app, "POST", h + "GetCustomerCreditCount", Hz((r, a) => S(r.B, "VknTckn") != a.Vkn
            ? J(new { IsSucceeded = false, Message = $"{S(r.B, "VknTckn")} bu kullanıcıya ait değil." })
            : J(new { IsSucceeded = true, Message = "", VknTckn = a.Vkn, KalanKontor = a.Credit, KullanilanKontor = a.Used })));
        // SendInvoiceModel [InvoiceRequestModel] -> [{IsSucceeded, Message, UUID, DocumentNo}], one answer a model
        On(app, "POST", h + "SendInvoiceModel", Hz((r, a) =>
        {
            if (r.B is not JsonArray list) return J(new { IsSucceeded = false, Message = "Gövde bir InvoiceRequestModel listesi olmalı." }, 400);
            return J(list.Select(m =>
            {
                var hd = F(F(m, "InvoiceModel"), "invoiceheader");
                string uuid = S(hd, "UUID"), why = CheckInvoice(m, a);
                if (why != null) return new { IsSucceeded = false, Message = why, UUID = uuid, DocumentNo = 0 };
                var d = new Doc
                {
                    No = Next(), AppType = I(m, "AppType"), Sender = a, Uuid = uuid, InvoiceId = S(hd, "Invoice_ID"),
                    Date = DateTime.TryParse(S(hd, "IssueDate"), out var day) ? day : DateTime.Today,
                    Receiver = S(F(F(m, "InvoiceModel"), "customer"), "IdentificationID"), Model = F(m, "InvoiceModel").DeepClone(),
                    Payable = D(hd, "PayableAmount") ?? 0, Status = S(m, "IsDraft") == "true" ? "Taslak" : "Gönderildi",
                };
                Docs.Add(d);
                a.Credit--; a.Used++;
                return new { IsSucceeded = true, Message = $"{d.InvoiceId} numaralı belge alındı.", UUID = d.Uuid, DocumentNo = d.No };
            }).ToList());
        }));
        // GetDocumentFile?AppType=&Uuid=&Tur=PDF|XML&IsDraft= -> {IsSucceeded, DocumentFile: base64}
        On(app, "GET", h + "GetDocumentFile", Hz((r, a) =>
        {
            var d = Docs.FirstOrDefault(x => string.Equals(x.Uuid, r.Q("Uuid"), StringComparison.OrdinalIgnoreCase) && (x.Sender == a || x.Receiver == a.Vkn));
            if (d == null) return J(new { IsSucceeded = false, Message = $"{r.Q("Uuid")} UUID'li belge bulunamadı." }, 404);
            string tur = (r.Q("Tur") ?? "PDF").ToUpperInvariant();
            byte[] file = tur switch { "PDF" => Pdf(DocLines(d)), "XML" => Encoding.UTF8.GetBytes(Ubl(d)), _ => null };
            if (file == null) return J(new { IsSucceeded = false, Message = $"'{tur}' türü desteklenmiyor (PDF, XML)." }, 400);
            return J(new { IsSucceeded = true, Message = "", Uuid = d.Uuid, Tur = tur, DocumentFile = Convert.ToBase64String(file) });
        }));
        // GetDocumentList?AppType=&Direction=out|in -> {IsSucceeded, Documents:[...]}: what this account sent (or received)
        On(app, "GET", h + "GetDocumentList", Hz((r, a) =>
        {
            bool incoming = string.Equals(r.Q("Direction"), "in", StringComparison.OrdinalIgnoreCase);
            int.TryParse(r.Q("AppType"), out var at);
            return J(new { IsSucceeded = true, Message = "", Documents = Docs.Where(d => (incoming ? d.Receiver == a.Vkn : d.Sender == a) && (at == 0 || d.AppType == at))
                .Select(d => new { DocumentNo = d.No, UUID = d.Uuid, Invoice_ID = d.InvoiceId, d.AppType, ProfileID = S(F(d.Model, "invoiceheader"), "ProfileID"),
                    IssueDate = S(F(d.Model, "invoiceheader"), "IssueDate"), SenderIdentifier = d.Sender.Vkn, SenderName = d.Sender.Title,
                    IdentificationID = d.Receiver, PartyName = S(F(d.Model, "customer"), "PartyName"), PayableAmount = d.Payable, d.Status }).ToList() });
        }));

        // ---- Aktifbank ----
        On(app, "POST", "/api/Authenticate/Login", r =>
        {
            string u = S(r.B, "username"), p = S(r.B, "password");
            if (string.IsNullOrWhiteSpace(u) || string.IsNullOrWhiteSpace(p)) return J(new { success = false, message = "Kullanıcı adı ve şifre gerekli." }, 401);
            if (AkUsers.TryGetValue(u, out var known) && known != p) return J(new { success = false, message = "Kullanıcı adı veya şifre hatalı." }, 401);
            AkUsers[u] = p;
            string token = Hash(Guid.NewGuid().ToString(), 40);
            AkTokens[token] = (u, DateTime.Now.AddHours(1));
            return J(new { success = true, token, expiration = AkTokens[token].Until, username = u });
        });
        // GetIncomingInvoiceList?vknTckn=&startDate=&endDate= : invoices sent to the VKN/TCKN (default: the user name)
        On(app, "GET", "/api/EInvoiceIntegration/GetIncomingInvoiceList", Ak((r, vkn) =>
        {
            DateTime from = DateTime.TryParse(r.Q("startDate"), out var f) ? f.Date : DateTime.MinValue, to = DateTime.TryParse(r.Q("endDate"), out var t) ? t.Date : DateTime.MaxValue.Date;
            return J(Docs.Where(d => d.Receiver == vkn && d.Date >= from && d.Date <= to).Select(Incoming).ToList());
        }));
        // GetIncomingInvoice?invoiceId= : the invoice as JSON, or its UBL XML when XML is asked for (Accept)
        On(app, "GET", "/api/EInvoiceIntegration/GetIncomingInvoice", Ak((r, vkn) =>
        {
            var d = Docs.FirstOrDefault(x => x.No.ToString() == r.Q("invoiceId") && x.Receiver == vkn);
            if (d == null) return J(new { success = false, message = $"{r.Q("invoiceId")} numaralı gelen fatura bulunamadı." }, 404);
            return (r.H("Accept") ?? "").Contains("xml") ? Results.Text(Ubl(d), "application/xml", Encoding.UTF8) : J(new { invoice = Incoming(d), model = d.Model });
        }));
        On(app, "GET", "/api/EInvoiceIntegration/DownloadIncomingInvoice", Ak((r, vkn) =>
        {
            var d = Docs.FirstOrDefault(x => x.No.ToString() == r.Q("invoiceId") && x.Receiver == vkn);
            if (d == null) return J(new { success = false, message = $"{r.Q("invoiceId")} numaralı gelen fatura bulunamadı." }, 404);
            return (r.Q("format") ?? "PDF").ToUpperInvariant() switch
            {
                "PDF" => Results.Bytes(Pdf(DocLines(d)), "application/pdf"),
                "XML" => Results.Text(Ubl(d), "application/xml", Encoding.UTF8),
                _ => J(new { success = false, message = $"'{r.Q("format")}' biçimi desteklenmiyor (PDF, XML)." }, 400),
            };
        }));
    }

    static object Incoming(Doc d) => new
    {
        invoiceId = d.No, uuid = d.Uuid, invoiceNo = d.InvoiceId, invoiceDate = d.Date, partyName = d.Sender.Title, taxNo = d.Sender.Vkn,
        alias = $"urn:mail:defaultgb@{d.Sender.Vkn}.efatura", status = d.Status, grossTotal = d.Payable, profileId = S(F(d.Model, "invoiceheader"), "ProfileID"),
    };

    /// <summary>Why Hızlı refuses a model, or null: its header, parties, lines and the totals they add up to.</summary>
    static string CheckInvoice(JsonNode m, Acct a)
    {
        int app = I(m, "AppType");
        var inv = F(m, "InvoiceModel");
        var h = F(inv, "invoiceheader");
        if (app != 1 && app != 3) return "AppType 1 (e-Fatura) ya da 3 (e-Arşiv) olmalı.";
        if (h == null) return "Fatura başlığı (invoiceheader) yok.";
        string uuid = S(h, "UUID"), id = S(h, "Invoice_ID");
        if (!Guid.TryParse(uuid, out _)) return $"UUID geçersiz: '{uuid}'.";
        if (string.IsNullOrWhiteSpace(id)) return "Fatura numarası (Invoice_ID) boş.";
        if (Docs.Any(d => string.Equals(d.Uuid, uuid, StringComparison.OrdinalIgnoreCase))) return $"{uuid} UUID'li belge daha önce gönderilmiş.";
        if (Docs.Any(d => d.Sender == a && d.InvoiceId == id)) return $"{id} fatura numarası daha önce kullanılmış.";
        if (!IsId(S(F(inv, "customer"), "IdentificationID"))) return $"Alıcı VKN/TCKN geçersiz: '{S(F(inv, "customer"), "IdentificationID")}'.";
        if (F(inv, "invoiceLines") is not JsonArray lines || lines.Count == 0) return "Fatura satırı yok.";
        decimal net = 0;
        foreach (var l in lines)
        {
            if ((D(l, "Quantity_Amount") ?? 0) <= 0) return $"{S(l, "ID")}. satırın miktarı geçersiz.";
            net += (D(l, "Price_Total") ?? 0) - Sum(F(l, "lineAllowanceCharges"), "Amount");
        }
        decimal lea = D(h, "LineExtensionAmount") ?? 0;
        if (Math.Abs(net - lea) > 0.01m) return $"Satırların toplamı {Money(net)}, LineExtensionAmount {Money(lea)}.";
        foreach (var t in F(h, "Taxes") as JsonArray ?? [])
            if (Math.Abs((D(t, "Tax_Base") ?? 0) * (D(t, "Tax_Perc") ?? 0) / 100 - (D(t, "Tax_Amnt") ?? 0)) > 0.01m)
                return $"%{D(t, "Tax_Perc")} vergi tutarı matrahla uyuşmuyor.";
        decimal due = lea - Sum(F(inv, "allowanceCharges"), "Amount") + Sum(F(h, "Taxes"), "Tax_Amnt");
        if (Math.Abs(due - (D(h, "PayableAmount") ?? 0)) > 0.01m) return $"Ödenecek tutar {Money(D(h, "PayableAmount") ?? 0)}, hesaplanan {Money(due)}.";
        if (a.Credit <= 0) return "Kontör yetersiz.";
        return null;
    }

    static IEnumerable<string> DocLines(Doc d)
    {
        var h = F(d.Model, "invoiceheader");
        yield return $"{S(h, "ProfileID")} {S(h, "InvoiceTypeCode")}   No: {d.InvoiceId}";
        yield return $"ETTN: {d.Uuid}   Tarih: {S(h, "IssueDate")} {S(h, "IssueTime")}";
        yield return $"Satici: {d.Sender.Title}  VKN: {d.Sender.Vkn}";
        yield return $"Alici: {S(F(d.Model, "customer"), "PartyName")}  VKN/TCKN: {d.Receiver}";
        yield return "";
        foreach (var l in F(d.Model, "invoiceLines") as JsonArray ?? [])
            yield return $"{S(l, "ID")}. {S(l, "Item_Name")}  {D(l, "Quantity_Amount"):0.###} {S(l, "Quantity_Unit_User")} x {Money(D(l, "Price_Amount") ?? 0)} = {Money(D(l, "Price_Total") ?? 0)}";
        yield return "";
        yield return "Mal/Hizmet Toplami: " + Money(D(h, "LineExtensionAmount") ?? 0) + "   Iskonto: " + Money(D(h, "AllowanceTotalAmount") ?? 0);
        foreach (var t in F(h, "Taxes") as JsonArray ?? [])
            yield return $"{S(t, "Tax_Name")} %{D(t, "Tax_Perc"):0.##} matrah {Money(D(t, "Tax_Base") ?? 0)}: {Money(D(t, "Tax_Amnt") ?? 0)}";
        yield return $"Odenecek Tutar: {Money(d.Payable)} {S(h, "DocumentCurrencyCode") ?? "TRY"}";
    }

    /// <summary>A one-page PDF (Helvetica) holding the lines, written with its cross-reference table.</summary>
    static byte[] Pdf(IEnumerable<string> lines)
    {
        static string Ascii(string s) => new(s.Replace('ı', 'i').Replace('İ', 'I').Normalize(NormalizationForm.FormD)
            .Where(c => c < 128).Select(c => c is '(' or ')' or '\\' ? '/' : c).ToArray());
        string content = "BT /F1 10 Tf 40 800 Td 14 TL\n" + string.Concat(lines.Select(l => $"({Ascii(l)}) Tj T*\n")) + "ET";
        string[] objs = ["<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", $"<< /Length {content.Length} >>\nstream\n{content}\nendstream"];
        var o = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objs.Length; i++) { offsets.Add(o.Length); o.Append($"{i + 1} 0 obj\n{objs[i]}\nendobj\n"); }
        int xref = o.Length;
        o.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(x => $"{x:D10} 00000 n \n")));
        o.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(o.ToString());
    }

    static readonly XNamespace Inv2 = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2",
        Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2", Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

    const string Xslt = """
        <xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:i="urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"
          xmlns:cac="urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2" xmlns:cbc="urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2">
          <xsl:output method="html" encoding="UTF-8"/>
          <xsl:template match="/i:Invoice"><html><body>
            <h2><xsl:value-of select="cbc:ProfileID"/>&#160;<xsl:value-of select="cbc:ID"/></h2>
            <p>ETTN: <xsl:value-of select="cbc:UUID"/> Tarih: <xsl:value-of select="cbc:IssueDate"/></p>
            <p>Satıcı: <xsl:value-of select="cac:AccountingSupplierParty//cbc:Name"/> Alıcı: <xsl:value-of select="cac:AccountingCustomerParty//cbc:Name"/></p>
            <table border="1"><xsl:for-each select="cac:InvoiceLine"><tr><td><xsl:value-of select="cac:Item/cbc:Name"/></td><td><xsl:value-of select="cbc:InvoicedQuantity"/></td>
              <td><xsl:value-of select="cac:Price/cbc:PriceAmount"/></td><td><xsl:value-of select="cbc:LineExtensionAmount"/></td></tr></xsl:for-each></table>
            <p>Ödenecek: <xsl:value-of select="cac:LegalMonetaryTotal/cbc:PayableAmount"/></p></body></html></xsl:template>
        </xsl:stylesheet>
        """;

    /// <summary>The invoice as UBL-TR XML, with its XSLT embedded as an additional document reference.</summary>
    static string Ubl(Doc d)
    {
        var h = F(d.Model, "invoiceHeader");
        var lines = F(d.Model, "invoiceLines") as JsonArray ?? [];
        XElement E(string name, object v, string cur = null) => new(Cbc + name, cur == null ? null : new XAttribute("currencyID", cur), v);
        XElement Party(string tag, string id, string name) => new(Cac + tag, new XElement(Cac + "Party",
            new XElement(Cac + "PartyIdentification", new XElement(Cbc + "ID", new XAttribute("schemeID", id?.Length == 11 ? "TCKN" : "VKN"), id)),
            new XElement(Cac + "PartyName", E("Name", name))));
        string cur = S(h, "DocumentCurrencyCode") ?? "TRY";
        decimal lea = D(h, "LineExtensionAmount") ?? 0, taxes = Sum(F(h, "Taxes"), "Tax_Amnt");
        var x = new XElement(Inv2 + "Invoice", new XAttribute(XNamespace.Xmlns + "cac", Cac), new XAttribute(XNamespace.Xmlns + "cbc", Cbc),
            E("UBLVersionID", "2.1"), E("CustomizationID", "TR1.2"), E("ProfileID", S(h, "ProfileID")), E("ID", d.InvoiceId), E("UUID", d.Uuid),
            E("IssueDate", S(h, "IssueDate")), E("IssueTime", S(h, "IssueTime")), E("InvoiceTypeCode", S(h, "InvoiceTypeCode")),
            E("DocumentCurrencyCode", cur), E("LineCountNumeric", lines.Count),
            new XElement(Cac + "AdditionalDocumentReference", E("ID", d.Uuid), E("IssueDate", S(h, "IssueDate")), E("DocumentTypeCode", "XSLT"),
                new XElement(Cac + "Attachment", new XElement(Cbc + "EmbeddedDocumentBinaryObject", new XAttribute("mimeCode", "application/xml"),
                    new XAttribute("encodingCode", "Base64"), new XAttribute("filename", "general.xslt"), Convert.ToBase64String(Encoding.UTF8.GetBytes(Xslt))))),
            Party("AccountingSupplierParty", d.Sender.Vkn, d.Sender.Title), Party("AccountingCustomerParty", d.Receiver, S(F(d.Model, "customer"), "PartyName")),
            new XElement(Cac + "TaxTotal", E("TaxAmount", Money(taxes), cur), (F(h, "Taxes") as JsonArray ?? []).Select(t => new XElement(Cac + "TaxSubtotal",
                E("TaxableAmount", Money(D(t, "Tax_Base") ?? 0), cur), E("TaxAmount", Money(D(t, "Tax_Amnt") ?? 0), cur), E("Percent", D(t, "Tax_Perc")),
                new XElement(Cac + "TaxCategory", new XElement(Cac + "TaxScheme", E("Name", S(t, "Tax_Name")), E("TaxTypeCode", S(t, "Tax_Code"))))))),
            new XElement(Cac + "LegalMonetaryTotal", E("LineExtensionAmount", Money(lea), cur),
                E("TaxExclusiveAmount", Money(lea - Sum(F(d.Model, "allowanceCharges"), "Amount")), cur), E("TaxInclusiveAmount", Money(D(h, "TaxInclusiveAmount") ?? 0), cur),
                E("AllowanceTotalAmount", Money(D(h, "AllowanceTotalAmount") ?? 0), cur), E("PayableAmount", Money(d.Payable), cur)),
            lines.Select(l => new XElement(Cac + "InvoiceLine", E("ID", S(l, "ID")),
                new XElement(Cbc + "InvoicedQuantity", new XAttribute("unitCode", S(l, "Quantity_Unit_User") ?? "C62"), D(l, "Quantity_Amount")),
                E("LineExtensionAmount", Money((D(l, "Price_Total") ?? 0) - Sum(F(l, "lineAllowanceCharges"), "Amount")), cur),
                new XElement(Cac + "Item", E("Name", S(l, "Item_Name")), new XElement(Cac + "SellersItemIdentification", E("ID", S(l, "Item_ID_Seller")))),
                new XElement(Cac + "Price", E("PriceAmount", Money(D(l, "Price_Amount") ?? 0), cur)))));
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + x;
    }
}
