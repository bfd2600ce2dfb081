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
    /// <summary>
    /// Every account starts with a fixed 100 credits and is dated from its creation in this
    /// process. A real provider's credit balance is what the customer has bought.
    /// </summary>
    sealed class Acct { public string User, Password, Vkn, Title; public int Credit = 100, Used; public DateTime Since = DateTime.Now; }
    sealed class Doc { public int No, AppType; public Acct Sender; public string Uuid, InvoiceId, Receiver, Status; public JsonNode Model, Header; public DateTime Date; public decimal Payable; }

    static readonly Dictionary<string, string> Encrypted = [];             // UtilEncrypt output -> the plain value
    static readonly Dictionary<string, Acct> Accounts = [];                // Hızlı accounts by user name
    static readonly Dictionary<string, (Acct A, DateTime Until)> HizliTokens = [];
    static readonly List<Doc> Docs = [];                                   // every e-invoice sent
    static readonly Dictionary<string, string> AkUsers = [];               // Aktifbank user -> password, set at first login
    static readonly Dictionary<string, (string User, DateTime Until)> AkTokens = [];

    static Func<Req, IResult> Hz(Func<Req, Acct, IResult> f) => r =>
        r.Bearer is string t && HizliTokens.TryGetValue(t, out var s) && s.Until > DateTime.Now ? f(r, s.A) : J(new { IsSucceeded = false, Message = "Yetkisiz: token geçersiz." }, 401);
    // Aktifbank calls act for the VKN/TCKN in ?vknTckn=, else for the user name.
    static Func<Req, IResult> Ak(Func<Req, string, IResult> f) => r =>
        r.Bearer is string t && AkTokens.TryGetValue(t, out var s) && s.Until > DateTime.Now ? f(r, r.Q("vknTckn") ?? s.User) : J(new { success = false, message = "Yetkisiz: token geçersiz." }, 401);
    static Doc Incoming(Req r, string vkn) => Docs.FirstOrDefault(x => x.No.ToString() == r.Q("invoiceId") && x.Receiver == vkn);
    static IResult NoInvoice(Req r) => J(new { success = false, message = $"{r.Q("invoiceId")} numaralı gelen fatura yok." }, 404);

    static void MapInvoices(WebApplication app)
    {
        const string h = "/HizliApi/RestApi/";
        // UtilEncrypt {SecretKey, Username, Password} -> {username, password} encrypted under the secret key
        On(app, "POST", h + "UtilEncrypt", r =>
        {
            string key = S(r.B, "SecretKey");
            if (new[] { key, S(r.B, "Username"), S(r.B, "Password") }.Any(string.IsNullOrWhiteSpace)) return J(new { Message = "SecretKey, Username ve Password gerekli." }, 400);
            string Enc(string v)
            {
                var e = Convert.ToBase64String(HMACSHA256.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(v)));
                Encrypted[e] = v;
                return e;
            }
            return J(new { username = Enc(S(r.B, "Username")), password = Enc(S(r.B, "Password")) });
        });
        // Login {SecretKey, Username, Password (encrypted)} -> [{Token, IsSucceeded, Message, VknTckn, Unvan, MusteriAdi, ...}]; the first login makes the account
        On(app, "POST", h + "Login", r =>
        {
            IResult No(string m) => J(new[] { new { Token = (string)null, IsSucceeded = false, Message = m } });
            if (string.IsNullOrWhiteSpace(S(r.B, "SecretKey"))) return No("API anahtarı boş.");
            if (!Encrypted.TryGetValue(S(r.B, "Username") ?? "", out var user) || !Encrypted.TryGetValue(S(r.B, "Password") ?? "", out var pass))
                return No("Kullanıcı bilgileri UtilEncrypt ile şifrelenmemiş.");
            // The first login under a user name creates the account with whatever password was
            // sent. If the user name is itself a valid VKN/TCKN it becomes the account's number;
            // otherwise a "9" followed by nine digits taken from a hash of the name is used. A
            // real provider logs in only accounts it has already registered.
            if (!Accounts.TryGetValue(user, out var a))
                Accounts[user] = a = new Acct { User = user, Password = pass, Vkn = IsId(user) ? user : "9" + new string(Hash(user, 9).Select(c => (char)('0' + c % 10)).ToArray()),
                    Title = user.ToUpperInvariant() + " TİC. LTD. ŞTİ." };
            if (a.Password != pass) return No("Kullanıcı adı veya şifre hatalı.");
            string token = Token();
            HizliTokens[token] = (a, DateTime.Now.AddHours(24));
            return J(new[] { new { Token = token, IsSucceeded = true, Message = "Giriş başarılı.", VknTckn = a.Vkn, MusteriAdi = a.User, Unvan = a.Title, AktifPasif = true, SubeKodu = 0 } });
        });
        On(app, "POST", h + "MukellefBilgisiSorgulama", Hz((r, a) =>
        {
            string id = S(r.B, "MukellefTcVkn");
            if (string.IsNullOrWhiteSpace(S(r.B, "MeslekMensubuKey"))) return J(new { IsSucceeded = false, Message = "Meslek mensubu anahtarı boş." });
            if (!IsId(id)) return J(new { IsSucceeded = false, Message = $"'{id}' geçerli bir VKN/TCKN değil." });
            var user = Accounts.Values.FirstOrDefault(x => x.Vkn == id);
            // Only accounts that have logged in here count as e-invoice users, so the answer
            // reflects this process alone and not the tax authority's registry of e-invoice
            // taxpayers that a real query consults.
            return J(new { IsSucceeded = true, Message = "", VknTckn = id, EFaturaMukellefi = user != null, Unvan = user?.Title ?? People().FirstOrDefault(p => p.Id == id)?.Name ?? "" });
        }));
        // GetGibUserListUserXml?Type=GB|PK&Identifier= : the e-invoice users (the accounts) with their aliases
        On(app, "GET", h + "GetGibUserListUserXml", Hz((r, a) =>
        {
            string type = (r.Q("Type") ?? "").ToUpperInvariant(), id = r.Q("Identifier");
            if (type is not ("GB" or "VD" or "PK")) return J(new { IsSucceeded = false, Message = "Type GB, VD ya da PK olmalı." }, 400);
            // The list holds only this process's accounts, each with an alias made up from the
            // requested type and its VKN. It is not the tax authority's registered-user list that
            // the real endpoint returns.
            var users = Accounts.Values.Where(u => string.IsNullOrEmpty(id) || u.Vkn == id).Select(u => new XElement("User", new XElement("Identifier", u.Vkn),
                new XElement("Title", u.Title), new XElement("Alias", $"urn:mail:default{type.ToLowerInvariant()}@{u.Vkn}.efatura"), new XElement("FirstCreationTime", u.Since.ToString("s")))).ToList();
            return J(new { IsSucceeded = true, Message = users.Count == 0 ? "Kayıt yok." : "", Count = users.Count, UserXml = new XElement("UserList", users).ToString(SaveOptions.DisableFormatting) });
        }));
        On(app, "POST", h + "GetCustomerCreditCount", Hz((r, a) => S(r.B, "VknTckn") != a.Vkn
            ? J(new { IsSucceeded = false, Message = $"{S(r.B, "VknTckn")} bu kullanıcının değil." })
            : J(new { IsSucceeded = true, Message = "", VknTckn = a.Vkn, KalanKontor = a.Credit, KullanilanKontor = a.Used })));
        // SendInvoiceModel [InvoiceRequestModel] -> [{IsSucceeded, Message, UUID, DocumentNo}], one answer a model
        On(app, "POST", h + "SendInvoiceModel", Hz((r, a) =>
        {
            if (r.B is not JsonArray list) return J(new { IsSucceeded = false, Message = "Gövde bir InvoiceRequestModel listesi olmalı." }, 400);
            return J(list.Select(m =>
            {
                var inv = F(m, "InvoiceModel");
                var hd = F(inv, "invoiceheader");
                string why = CheckInvoice(m, a);
                if (why != null) return new { IsSucceeded = false, Message = why, UUID = S(hd, "UUID"), DocumentNo = 0 };
                var d = new Doc
                {
                    No = Next(), AppType = I(m, "AppType"), Sender = a, Uuid = S(hd, "UUID"), InvoiceId = S(hd, "Invoice_ID"), Receiver = S(F(inv, "customer"), "IdentificationID"),
                    Model = inv.DeepClone(), Date = T(hd, "IssueDate") ?? DateTime.Today, Payable = D(hd, "PayableAmount") ?? 0, Status = S(m, "IsDraft") == "true" ? "Taslak" : "Gönderildi",
                };
                d.Header = F(d.Model, "invoiceheader");
                // The invoice is neither signed nor delivered anywhere. It is kept in Docs, where
                // the receiver's VKN/TCKN finds it through the incoming-invoice endpoints below,
                // and one credit is moved from Credit to Used. A real provider forwards it through
                // the tax authority's system.
                Docs.Add(d);
                a.Credit--; a.Used++;
                return new { IsSucceeded = true, Message = $"{d.InvoiceId} alındı.", UUID = d.Uuid, DocumentNo = d.No };
            }).ToList());
        }));
        // GetDocumentFile?AppType=&Uuid=&Tur=PDF|XML&IsDraft= -> {IsSucceeded, DocumentFile: base64}, for its sender or receiver
        On(app, "GET", h + "GetDocumentFile", Hz((r, a) =>
        {
            var d = Docs.FirstOrDefault(x => Same(x.Uuid, r.Q("Uuid")) && (x.Sender == a || x.Receiver == a.Vkn));
            if (d == null) return J(new { IsSucceeded = false, Message = $"{r.Q("Uuid")} UUID'li belge yok." }, 404);
            string tur = (r.Q("Tur") ?? "PDF").ToUpperInvariant();
            byte[] file = tur switch { "PDF" => Pdf(d), "XML" => Encoding.UTF8.GetBytes(Ubl(d)), _ => null };
            return file == null ? J(new { IsSucceeded = false, Message = $"'{tur}' türü yok (PDF, XML)." }, 400)
                : J(new { IsSucceeded = true, Message = "", Uuid = d.Uuid, Tur = tur, DocumentFile = Convert.ToBase64String(file) });
        }));
        // GetDocumentList?AppType=&Direction=out|in -> {IsSucceeded, Documents:[...]}: what this account sent (or received)
        On(app, "GET", h + "GetDocumentList", Hz((r, a) =>
        {
            bool incoming = Same(r.Q("Direction"), "in");
            int.TryParse(r.Q("AppType"), out var at);
            return J(new { IsSucceeded = true, Message = "", Documents = Docs.Where(d => (incoming ? d.Receiver == a.Vkn : d.Sender == a) && (at == 0 || d.AppType == at))
                .Select(d => new { DocumentNo = d.No, UUID = d.Uuid, Invoice_ID = d.InvoiceId, d.AppType, ProfileID = S(d.Header, "ProfileID"), IssueDate = d.Date,
                    SenderIdentifier = d.Sender.Vkn, IdentificationID = d.Receiver, PartyName = S(F(d.Model, "customer"), "PartyName"), PayableAmount = d.Payable, d.Status }) });
        }));

        // ---- Aktifbank ---- Login {username, password} -> {success, token, expiration}; the first login sets the password
        On(app, "POST", "/api/Authenticate/Login", r =>
        {
            string u = S(r.B, "username"), p = S(r.B, "password");
            if (string.IsNullOrWhiteSpace(u) || string.IsNullOrWhiteSpace(p) || AkUsers.TryGetValue(u, out var known) && known != p)
                return J(new { success = false, message = "Kullanıcı adı veya şifre hatalı." }, 401);
            // An unknown user name is accepted, and the password it comes with becomes that user's
            // password from then on. A real bank login rejects users it does not already hold.
            AkUsers[u] = p;
            string token = Token();
            AkTokens[token] = (u, DateTime.Now.AddHours(1));
            return J(new { success = true, token, expiration = AkTokens[token].Until });
        });
        // GetIncomingInvoiceList?startDate=&endDate= -> [{invoiceId, uuid, invoiceNo, invoiceDate, partyName, taxNo, alias, status, grossTotal}]
        On(app, "GET", "/api/EInvoiceIntegration/GetIncomingInvoiceList", Ak((r, vkn) =>
        {
            DateTime from = DateTime.TryParse(r.Q("startDate"), out var f) ? f : DateTime.MinValue, to = DateTime.TryParse(r.Q("endDate"), out var t) ? t : DateTime.MaxValue;
            return J(Docs.Where(d => d.Receiver == vkn && d.Date >= from.Date && d.Date <= to.Date).Select(d => new
            {
                invoiceId = d.No, uuid = d.Uuid, invoiceNo = d.InvoiceId, invoiceDate = d.Date, partyName = d.Sender.Title, taxNo = d.Sender.Vkn,
                alias = $"urn:mail:defaultgb@{d.Sender.Vkn}.efatura", status = d.Status, grossTotal = d.Payable, profileId = S(d.Header, "ProfileID"),
            }));
        }));
        // GetIncomingInvoice?invoiceId= : its UBL XML (ApiMethodWithXml), or the model sent as JSON
        On(app, "GET", "/api/EInvoiceIntegration/GetIncomingInvoice", Ak((r, vkn) => Incoming(r, vkn) is not Doc d ? NoInvoice(r)
            : (r.H("Accept") ?? "").Contains("xml") ? Results.Text(Ubl(d), "application/xml", Encoding.UTF8) : J(d.Model)));
        On(app, "GET", "/api/EInvoiceIntegration/DownloadIncomingInvoice", Ak((r, vkn) => Incoming(r, vkn) is not Doc d ? NoInvoice(r)
            : Same(r.Q("format"), "XML") ? Results.Text(Ubl(d), "application/xml", Encoding.UTF8)
            : Same(r.Q("format") ?? "PDF", "PDF") ? Results.Bytes(Pdf(d), "application/pdf") : J(new { success = false, message = "format PDF ya da XML olmalı." }, 400)));
    }

    /// <summary>Why Hızlı refuses a model, or null: its header, parties, lines and the totals they add up to.</summary>
    static string CheckInvoice(JsonNode m, Acct a)
    {
        var inv = F(m, "InvoiceModel");
        var h = F(inv, "invoiceheader");
        string uuid = S(h, "UUID"), id = S(h, "Invoice_ID"), cust = S(F(inv, "customer"), "IdentificationID");
        if (I(m, "AppType") is not (1 or 3)) return "AppType 1 (e-Fatura) ya da 3 (e-Arşiv) olmalı.";
        if (!Guid.TryParse(uuid, out _)) return $"UUID geçersiz: '{uuid}'.";
        if (string.IsNullOrWhiteSpace(id)) return "Invoice_ID boş.";
        if (Docs.Any(d => Same(d.Uuid, uuid))) return $"{uuid} UUID'li belge daha önce gönderilmiş.";
        if (Docs.Any(d => d.Sender == a && d.InvoiceId == id)) return $"{id} fatura numarası daha önce kullanılmış.";
        if (!IsId(cust)) return $"Alıcı VKN/TCKN geçersiz: '{cust}'.";
        if (F(inv, "invoiceLines") is not JsonArray { Count: > 0 } lines) return "Fatura satırı yok.";
        if (lines.FirstOrDefault(l => (D(l, "Quantity_Amount") ?? 0) <= 0) is JsonNode bad) return $"{S(bad, "ID")}. satırın miktarı geçersiz.";
        decimal net = lines.Sum(l => (D(l, "Price_Total") ?? 0) - Sum(F(l, "lineAllowanceCharges"), "Amount")), lea = D(h, "LineExtensionAmount") ?? 0;
        if (Math.Abs(net - lea) > 0.01m) return $"Satırların toplamı {Money(net)}, LineExtensionAmount {Money(lea)}.";
        if ((F(h, "Taxes") as JsonArray ?? []).FirstOrDefault(t => Math.Abs((D(t, "Tax_Base") ?? 0) * (D(t, "Tax_Perc") ?? 0) / 100 - (D(t, "Tax_Amnt") ?? 0)) > 0.01m) is JsonNode tax)
            return $"%{S(tax, "Tax_Perc")} vergi tutarı matrahla uyuşmuyor.";
        decimal due = lea - Sum(F(inv, "allowanceCharges"), "Amount") + Sum(F(h, "Taxes"), "Tax_Amnt");
        if (Math.Abs(due - (D(h, "PayableAmount") ?? 0)) > 0.01m) return $"Ödenecek tutar {Money(D(h, "PayableAmount") ?? 0)}, hesaplanan {Money(due)}.";
        return a.Credit <= 0 ? "Kontör yetersiz." : null;
    }

    /// <summary>The invoice on one PDF page (Helvetica, ASCII letters), with its cross-reference table.</summary>
    static byte[] Pdf(Doc d)
    {
        var lines = new List<string> { $"{S(d.Header, "ProfileID")} {S(d.Header, "InvoiceTypeCode")}  No: {d.InvoiceId}  ETTN: {d.Uuid}  Tarih: {d.Date:yyyy-MM-dd}",
            $"Satici: {d.Sender.Title}  VKN: {d.Sender.Vkn}", $"Alici: {S(F(d.Model, "customer"), "PartyName")}  VKN/TCKN: {d.Receiver}", "" };
        lines.AddRange((F(d.Model, "invoiceLines") as JsonArray ?? []).Select(l =>
            $"{S(l, "ID")}. {S(l, "Item_Name")}  {D(l, "Quantity_Amount"):0.###} {S(l, "Quantity_Unit_User")} x {Money(D(l, "Price_Amount") ?? 0)} = {Money(D(l, "Price_Total") ?? 0)}"));
        lines.Add($"Toplam: {Money(D(d.Header, "LineExtensionAmount") ?? 0)}  Iskonto: {Money(D(d.Header, "AllowanceTotalAmount") ?? 0)}");
        lines.AddRange((F(d.Header, "Taxes") as JsonArray ?? []).Select(t => $"{S(t, "Tax_Name")} %{S(t, "Tax_Perc")} matrah {Money(D(t, "Tax_Base") ?? 0)}: {Money(D(t, "Tax_Amnt") ?? 0)}"));
        lines.Add($"Odenecek Tutar: {Money(d.Payable)} {S(d.Header, "DocumentCurrencyCode") ?? "TRY"}");
        static string Ascii(string s) => new(s.Replace('ı', 'i').Replace('İ', 'I').Normalize(NormalizationForm.FormD).Where(c => c < 128).Select(c => c is '(' or ')' or '\\' ? '/' : c).ToArray());
        string content = "BT /F1 10 Tf 40 800 Td 14 TL\n" + string.Concat(lines.Select(l => $"({Ascii(l)}) Tj T*\n")) + "ET";
        string[] objs = ["<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>", $"<< /Length {content.Length} >>\nstream\n{content}\nendstream"];
        var o = new StringBuilder("%PDF-1.4\n");
        var offsets = objs.Select((x, i) => { int at = o.Length; o.Append($"{i + 1} 0 obj\n{x}\nendobj\n"); return at; }).ToList();
        int xref = o.Length;
        o.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n").Append(string.Concat(offsets.Select(x => $"{x:D10} 00000 n \n")));
        o.Append($"trailer\n<< /Size {objs.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(o.ToString());
    }

    const string Ns = "urn:oasis:names:specification:ubl:schema:xsd:";
    static readonly XNamespace Cac = Ns + "CommonAggregateComponents-2", Cbc = Ns + "CommonBasicComponents-2";
    const string Xslt = $"""
        <xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:i="{Ns}Invoice-2" xmlns:cac="{Ns}CommonAggregateComponents-2" xmlns:cbc="{Ns}CommonBasicComponents-2">
        <xsl:template match="/i:Invoice"><html><body><h3><xsl:value-of select="cbc:ProfileID"/>&#160;<xsl:value-of select="cbc:ID"/>&#160;<xsl:value-of select="cbc:IssueDate"/></h3>
        <p><xsl:value-of select="cac:AccountingSupplierParty//cbc:Name"/> → <xsl:value-of select="cac:AccountingCustomerParty//cbc:Name"/></p>
        <table><xsl:for-each select="cac:InvoiceLine"><tr><td><xsl:value-of select="cac:Item/cbc:Name"/></td><td><xsl:value-of select="cbc:InvoicedQuantity"/></td><td><xsl:value-of select="cbc:LineExtensionAmount"/></td></tr></xsl:for-each></table>
        <p><xsl:value-of select="cac:LegalMonetaryTotal/cbc:PayableAmount"/></p></body></html></xsl:template></xsl:stylesheet>
        """;

    /// <summary>The invoice as UBL-TR XML, its XSLT embedded as an additional document reference.</summary>
    static string Ubl(Doc d)
    {
        var h = d.Header;
        string cur = S(h, "DocumentCurrencyCode") ?? "TRY";
        XElement E(string name, object v, bool money = false) => new(Cbc + name, money ? new XAttribute("currencyID", cur) : null, money ? Money((decimal)(v ?? 0m)) : v);
        XElement Party(string tag, string id, string name) => new(Cac + tag, new XElement(Cac + "Party",
            new XElement(Cac + "PartyIdentification", new XElement(Cbc + "ID", new XAttribute("schemeID", id?.Length == 11 ? "TCKN" : "VKN"), id)), new XElement(Cac + "PartyName", E("Name", name))));
        var lines = F(d.Model, "invoiceLines") as JsonArray ?? [];
        var x = new XElement(XNamespace.Get(Ns + "Invoice-2") + "Invoice", new XAttribute(XNamespace.Xmlns + "cac", Cac), new XAttribute(XNamespace.Xmlns + "cbc", Cbc),
            E("UBLVersionID", "2.1"), E("CustomizationID", "TR1.2"), E("ProfileID", S(h, "ProfileID")), E("ID", d.InvoiceId), E("UUID", d.Uuid), E("IssueDate", d.Date.ToString("yyyy-MM-dd")),
            E("InvoiceTypeCode", S(h, "InvoiceTypeCode")), E("DocumentCurrencyCode", cur), E("LineCountNumeric", lines.Count),
            new XElement(Cac + "AdditionalDocumentReference", E("ID", d.Uuid), E("DocumentTypeCode", "XSLT"), new XElement(Cac + "Attachment",
                new XElement(Cbc + "EmbeddedDocumentBinaryObject", new XAttribute("mimeCode", "application/xml"), new XAttribute("filename", "general.xslt"), Convert.ToBase64String(Encoding.UTF8.GetBytes(Xslt))))),
            Party("AccountingSupplierParty", d.Sender.Vkn, d.Sender.Title), Party("AccountingCustomerParty", d.Receiver, S(F(d.Model, "customer"), "PartyName")),
            new XElement(Cac + "TaxTotal", E("TaxAmount", Sum(F(h, "Taxes"), "Tax_Amnt"), true)),
            new XElement(Cac + "LegalMonetaryTotal", E("LineExtensionAmount", D(h, "LineExtensionAmount"), true), E("TaxInclusiveAmount", D(h, "TaxInclusiveAmount"), true),
                E("AllowanceTotalAmount", D(h, "AllowanceTotalAmount"), true), E("PayableAmount", d.Payable, true)),
            lines.Select(l => new XElement(Cac + "InvoiceLine", E("ID", S(l, "ID")), new XElement(Cbc + "InvoicedQuantity", new XAttribute("unitCode", S(l, "Quantity_Unit_User") ?? "C62"), D(l, "Quantity_Amount")),
                E("LineExtensionAmount", (D(l, "Price_Total") ?? 0) - Sum(F(l, "lineAllowanceCharges"), "Amount"), true),
                F(l, "lineTaxes") is JsonArray { Count: > 0 } lt ? new XElement(Cac + "TaxTotal", E("TaxAmount", D(lt[0], "Tax_Amnt"), true), new XElement(Cac + "TaxSubtotal", E("Percent", D(lt[0], "Tax_Perc")))) : null,
                new XElement(Cac + "Item", E("Name", S(l, "Item_Name")), new XElement(Cac + "SellersItemIdentification", E("ID", S(l, "Item_ID_Seller")))), new XElement(Cac + "Price", E("PriceAmount", D(l, "Price_Amount"), true)))));
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + x;
    }
}
