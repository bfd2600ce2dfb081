/*
 * Wraps a JSON REST API for electronic invoices in a token-authenticated client, together with the
 * plain models its requests and responses use. Login takes two steps. First the configured
 * credentials are posted to UtilEncrypt. Then the values it returns are posted to Login, and the
 * resulting token and supplier identity are cached on the instance. Public calls go through
 * ExecuteWithTokenRetryAsync, which logs in only when the cached token is missing or near expiry;
 * on a 401 it clears the token, logs in again and retries once. SendPostAsync and SendGetAsync
 * build the URL from baseUrl, attach the bearer token, and turn any non-success status into an
 * HttpRequestException that carries the status code and body.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex.Integrator;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static TeldeBex.ApiServices.HizliIntegratorModel;
namespace TeldeBex.ApiServices
{
    #region INVOICE MODELS
    /// <summary>
    /// Flat invoice header property bag. With default Newtonsoft settings each property name
    /// becomes its JSON key verbatim, including mixed-case names such as Invoice_ID and Kdv_Statu,
    /// so renaming a property changes the wire format. Amounts are decimal to avoid binary
    /// floating-point rounding.
    /// </summary>
    public class InvoiceHeader
    {
        public bool SignedByUser { get; set; }
        public string LocalReferenceId { get; set; }
        public int SubeKodu { get; set; }
        public string Prefix { get; set; }
        public string SourceUrn { get; set; }
        public string DestinationUrn { get; set; }
        public bool UpdateDocument { get; set; }
        public string UUID { get; set; }
        public string Invoice_ID { get; set; }
        public string ProfileID { get; set; }
        public string InvoiceTypeCode { get; set; }
        /// <summary>
        /// IssueDate and IssueTime are plain strings, so their format is whatever the caller puts
        /// in; nothing here parses or checks them.
        /// </summary>
        public string IssueDate { get; set; }
        public string IssueTime { get; set; }
        public string DocumentCurrencyCode { get; set; }
        public decimal CalculationRate { get; set; }
        public string XSLT_Adi { get; set; }
        public string XSLT_Doc { get; set; }
        public decimal LineExtensionAmount { get; set; }
        public decimal AllowanceTotalAmount { get; set; }
        public decimal TaxInclusiveAmount { get; set; }
        public decimal ChargeTotalAmount { get; set; }
        public decimal PayableRoundingAmount { get; set; }
        public decimal PayableAmount { get; set; }
        public string Note { get; set; }
        public List<NoteItem> Notes { get; set; }
        public string OrderReferenceId { get; set; }
        public string OrderReferenceDate { get; set; }
        public string EArchiveSendType { get; set; }
        public bool IsInternetSale { get; set; }
        public List<TaxItem> Taxes { get; set; } // 'Taxes' isimli sınıfın adı çakışmaması için tip adı değiştirildi, serileştirmede sorun olmaz.
        public bool Kdv_Statu { get; set; } // KDV durumu (true/false)
        public bool Manuel_Total { get; set; }
        public bool IsCashRegister { get; set; }
    }

    public class NoteItem { public string Note { get; set; } }

    /// <summary>
    /// Tax entry used both at header level through InvoiceHeader.Taxes and per line through
    /// InvoiceLine.lineTaxes.
    /// </summary>
    public class TaxItem
    {
        public string Tax_Code { get; set; }
        public string Tax_Name { get; set; }
        public decimal Tax_Base { get; set; }
        public decimal Tax_Perc { get; set; }
        public decimal Tax_Amnt { get; set; }
        public string Tax_Exem_Code { get; set; }
        public string Tax_Exem { get; set; }
        public int CalculationSequenceNumeric { get; set; }
    }

    public class OtherIdentification
    {
        public string SchemeID { get; set; }
        public string Value { get; set; } // Tam model bu tedarikçi kısmında artık "Value" kullanılıyormuş her alanda name kullanılmış
    }

    /// <summary>
    /// SendInvoiceAsync overwrites supplierParty with the supplier built from the last login
    /// response, so any value a caller sets here does not reach the request.
    /// </summary>
    public class Supplier { public Customer supplierParty { get; set; } }
    public class BuyerCustomer
    {
        public string IdentificationID { get; set; }
        public string PartyName { get; set; }
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string CityName { get; set; }
        public string CitySubdivisionName { get; set; }
        public string FirstName { get; set; }
        public string FamilyName { get; set; }
        public string NationalityID { get; set; }
        public string AccountID { get; set; }
        public string CurrencyCode { get; set; }
        public string PaymentNote { get; set; }
        public string BranchName { get; set; }
        public string BankName { get; set; }
        public string PasaportNo { get; set; }
        public string PasaportDate { get; set; }
    }
    public class TaxRepresentative
    {
        public string VKN { get; set; }
        public string Etiket { get; set; }
        public string CitySubdivisionName { get; set; }
        public string CityName { get; set; }
        public string CountryName { get; set; }
    }
    public class InvoicePeriods
    {
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
    }
    public class Despatch
    {
        public string DespatchDocumentID { get; set; }
        public string DespatchDocumentIssueDate { get; set; }
        public string ReferenceDespatchToInvoiceUUID { get; set; }
    }
    /// <summary>
    /// PaymentDueDate is a DateTime, unlike the string dates elsewhere, so Newtonsoft writes it in
    /// its default ISO 8601 form.
    /// </summary>
    public class PaymentMean
    {
        public string PaymentMeansCode { get; set; }
        public DateTime PaymentDueDate { get; set; }
        public string InstructionNote { get; set; }
        public string PaymentChannelCode { get; set; }
        public string PayeeFinancialAccount { get; set; }
        public string PayeeFinancialCurrencyCode { get; set; }
    }
    /// <summary>
    /// Each line holds its own lineTaxes and lineAllowanceCharges lists, separate from the
    /// header-level Taxes list.
    /// </summary>
    public class InvoiceLine
    {
        public int ID { get; set; }
        public string Item_Name { get; set; }
        public string Item_ID_Seller { get; set; }
        public string Item_ID_Buyer { get; set; }
        public string LineNote { get; set; }
        public string Item_Description { get; set; }
        public string Item_Classification { get; set; }
        public string Manufacturers_ItemIdentification { get; set; }
        public string Item_Brand { get; set; }
        public string Item_Model { get; set; }
        public decimal Quantity_Amount { get; set; }
        public string Quantity_Unit_User { get; set; }
        public decimal Price_Amount { get; set; }
        public decimal Price_Total { get; set; }
        public string LineCurrencyCode { get; set; }
        public List<TaxItem> lineTaxes { get; set; } // 'Taxes' isimli sınıfın adı çakışmaması için tip adı değiştirildi, serileştirmede sorun olmaz.
        public List<AllowanceCharge> lineAllowanceCharges { get; set; }
    }
    public class AdditionalDocumentReference
    {
        public string ID { get; set; }
        public string IssueDate { get; set; }
        public string DocumentType { get; set; }
        public string DocumentTypeCode { get; set; }
        public string DocumentDescription { get; set; }
    }
    public class BillingReference
    {
        public string ID { get; set; }
        public string IssueDate { get; set; }
        public string DocumentTypeCode { get; set; }
    }
    /// <summary>
    /// In UBL terms, ChargeIndicator true marks a charge and false marks an allowance.
    /// </summary>
    public class AllowanceCharge
    {
        public bool ChargeIndicator { get; set; }
        public string AllowanceChargeReason { get; set; }
        public decimal BaseAmount { get; set; }
        public decimal MultiplierFactorNumeric { get; set; }
        public decimal Amount { get; set; }
    }
    public class ContractDocumentReference
    {
        public string ID { get; set; }
        public string IssueDate { get; set; }
    }
    #endregion
    #region INTEGRATOR ENDPOINTS MODELS
    /// <summary>
    /// Result of the UtilEncrypt call; JsonProperty maps the lowercase "username" and "password"
    /// keys. LoginInternalAsync rejects the result when either value is blank.
    /// </summary>
    public class UtilEncryptResponse
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }
    }
    /// <summary>
    /// One element of the JSON array that Login returns. LoginInternalAsync uses only the first
    /// element and requires IsSucceeded plus a non-blank Token. It copies VknTckn, and Unvan (or
    /// MusteriAdi when Unvan is null), into the cached supplier.
    /// </summary>
    public class LoginResponse
    {
        public string Token { get; set; }
        public bool IsSucceeded { get; set; }
        public string Message { get; set; }
        public string VknTckn { get; set; }
        public string MusteriAdi { get; set; }
        public string Unvan { get; set; }
        public string ServiceUsername { get; set; }
        public string ServicePassword { get; set; }
        public bool AktifPasif { get; set; }
        public int FirmaId { get; set; }
        public int MerkezFirmaId { get; set; }
        public int CustomerId { get; set; }
        public int SubeKodu { get; set; }
        public int KullaniciId { get; set; }
        public int BayiParentId { get; set; }
    }
    #endregion

    /// <summary>
    /// One instance holds one token and one supplier identity, shared by all concurrent callers.
    /// Only login paths take the semaphore, so the HTTP calls themselves can run in parallel on the
    /// shared HttpClient. Dispose releases the semaphore.
    /// </summary>
    public class HizliApiClient : IDisposable
    {
        /// <summary>
        /// Fallback root, used when neither the settings nor app.config give a URL. Endpoint names
        /// are appended directly, so any root must end with a slash, as this one does.
        /// </summary>
        private const string BaseUrl = "https://econnect.hizliteknoloji.com.tr/HizliApi/RestApi/";
        /// <summary>
        /// The saved ServiceUrl of the HizliBilisim settings, else app.config's HizliApiUrl, else
        /// BaseUrl.
        /// </summary>
        private readonly string baseUrl;

        /// <summary>
        /// Sent as SecretKey in the second login step, the Login call.
        /// </summary>
        private readonly string _apiKey;
        /// <summary>
        /// Sent as SecretKey in the first login step, the UtilEncrypt call, together with the plain
        /// credentials.
        /// </summary>
        private readonly string _secretKey;
        private readonly HttpClient _client;
        /// <summary>
        /// Set only by a successful LoginInternalAsync and cleared by Logout; null until the first
        /// login.
        /// </summary>
        private string _token;
        /// <summary>
        /// UTC time of the last successful login. IsTokenValid compares it with DateTime.UtcNow, so
        /// it must stay UTC.
        /// </summary>
        private DateTime _tokenCreatedAt;
        /// <summary>
        /// Built from the login response and attached to every invoice by SendInvoiceAsync; null
        /// before the first login.
        /// </summary>
        private Customer _cachedSupplier;
        /// <summary>
        /// Read once in the constructor and possibly null, which is why Username, Password,
        /// ServiceUrl and MeslekMensubuKey are all read with null-conditional access.
        /// </summary>
        private ProviderSetting hizliSettings { get; set; }
        /// <summary>
        /// Exposes the current token, which is null before login and after Logout.
        /// </summary>
        public string Token { get { return _token; } }
        // 1. PERFORMANS: Tüm istekler senkronize edilir. 
        // Hiçbir servis Login'den kaçıp doğrudan Token'a veya Servise gidemez.
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        public HizliApiClient()
        {
            this._apiKey = "YOUR_API_KEY";
            this._secretKey = "YOUR_SECRET_KEY";

            // On timeout HttpClient throws a cancellation exception rather than
            // HttpRequestException, so ExecuteWithTokenRetryAsync does not retry it.
            this._client = new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(30)
            };

            // Resolution order is a non-blank ServiceUrl from settings (trimmed), then the
            // HizliApiUrl app setting, then BaseUrl. A blank app setting is used as it stands,
            // because only null falls through the ?? operator.
            hizliSettings = IntegratorParameters.GetProviderSettings(IntegratorType.HizliBilisim);
            baseUrl = !string.IsNullOrWhiteSpace(hizliSettings?.ServiceUrl) ? hizliSettings.ServiceUrl.Trim()
                : System.Configuration.ConfigurationManager.AppSettings["HizliApiUrl"] ?? BaseUrl;
        }
        /// <summary>
        /// Token geçerli mi kontrol eder.
        /// Access token 24 saat geçerlidir.
        /// Güvenlik payı olarak 10 dakika önce yenileme yapıyoruz.
        /// </summary>
        private bool IsTokenValid()
        {
            // A token counts as usable for 23 h 50 min after login: one obtained at 10:00 UTC is
            // renewed by the first call at or after 09:50 UTC the next day. After Logout the token
            // is null and the timestamp is DateTime.MinValue, so this returns false.
            return !string.IsNullOrWhiteSpace(this._token) && DateTime.UtcNow < this._tokenCreatedAt.AddHours(23).AddMinutes(50);
        }
        /// <summary>
        /// Gerektiğinde login olur.
        /// Eş zamanlı aynı Login'in tekrar tekrar atılmasını engeller.
        /// Double-check ile gereksiz login'leri tamamen kapatıyoruz.
        /// </summary>
        private async Task LoginIfNeededAsync()
        {
            // Fast path taken without the semaphore, so calls that hold a valid token never wait
            // on a login another caller has in progress.
            if (IsTokenValid())
            {
                return;
            }

            // Callers that arrive while another login runs queue here. Once released, they see the
            // new token on the re-check and return without logging in again.
            await _semaphore.WaitAsync();

            try
            {
                // Double-check: Bekleyen Task'lerin login'i tekrar tetiklemesini engeller
                if (IsTokenValid())
                {
                    return;
                }

                // If login throws, finally still releases the semaphore and the token stays as it
                // was, so the next call tries again.
                await LoginInternalAsync();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Uygulamanın üzerinde çalışacağı API sunucusunda şifreler Login işlemi için şifrelenir
        /// (\api\Util\Encrypt)
        /// </summary>
        /// <returns></returns>
        private async Task<UtilEncryptResponse> EncryptCredentialsAsync()
        {
            // First login step: posts the plain, trimmed username and password from settings with
            // _secretKey, without a token because none exists yet.
            var payload = new
            {
                SecretKey = _secretKey,
                Username = hizliSettings?.Username?.Trim(),
                Password = hizliSettings?.Password?.Trim()
            };

            return await SendPostAsync<UtilEncryptResponse>(
                endpoint: "UtilEncrypt",
                requestBody: payload,
                includeAuthToken: false);
        }
        /// <summary>
        /// Api'ye kullanıcı bilgileri ile erişim sağlanır
        /// (\api\Login)
        /// </summary>
        /// <returns></returns>
        public async Task<LoginResponse> LoginAsync()
        {
            // Unlike LoginIfNeededAsync, this always performs a fresh login even when the current
            // token is still valid, replacing the token, the timestamp and the cached supplier.
            await _semaphore.WaitAsync();

            try
            {
                return await LoginInternalAsync();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Must run while _semaphore is held, since it writes _token, _tokenCreatedAt and
        /// _cachedSupplier with no locking of its own. Both of its HTTP calls pass includeAuthToken
        /// false, so it does not depend on an existing token.
        /// </summary>
        private async Task<LoginResponse> LoginInternalAsync()
        {
            // 1. AŞAMA: Şifreleme (Encrypt)
            var encrypted = await EncryptCredentialsAsync();

            // If either encrypted value is blank, login stops before Login is called and the
            // failure surfaces as InvalidOperationException rather than an HTTP error.
            if (encrypted == null ||
                string.IsNullOrWhiteSpace(encrypted.Username) ||
                string.IsNullOrWhiteSpace(encrypted.Password))
            {
                throw new InvalidOperationException("Kullanıcı adı veya şifre şifrelenemedi.");
            }

            // 2. AŞAMA: Şifreli değerlerle Login
            var payload = new
            {
                SecretKey = _apiKey,
                Username = encrypted.Username,  // Şifrelenmiş Username
                Password = encrypted.Password   // Şifrelenmiş Password
            };

            // Login answers with a JSON array; a null or empty response both lead to the "no valid
            // answer" exception below.
            var response = await SendPostAsync<List<LoginResponse>>(
                endpoint: "Login",
                requestBody: payload,
                includeAuthToken: false);

            var result = response?.FirstOrDefault();

            if (result == null)
            {
                throw new InvalidOperationException("Login servisinden geçerli cevap alınamadı.");
            }

            if (!result.IsSucceeded)
            {
                throw new InvalidOperationException(result.Message ?? "Login başarısız.");
            }

            if (string.IsNullOrWhiteSpace(result.Token))
            {
                throw new InvalidOperationException("Login başarılı ancak token alınamadı.");
            }

            // Token, supplier and timestamp are assigned only after every check above has passed,
            // so a failed login leaves the previous state unchanged.
            this._token = result.Token;

            // Harika bir fırsat: Login sonucu dönen VKN ve Unvan bilgisi ile Customer modelini burada dolduruyoruz.
            this._cachedSupplier = new Customer
            {
                IdentificationID = result.VknTckn,
                PartyName = result.Unvan ?? result.MusteriAdi,
                CityName = "Ankara",
                CountryName = "Türkiye",
                ManuelCityAndSubdivision = true
            };
            // The timestamp is taken after both round trips, so the 23 h 50 min window in
            // IsTokenValid starts slightly after the server issued the token.
            this._tokenCreatedAt = DateTime.UtcNow;

            return result;
        }

        /// <summary>
        /// Mesleki Mensubu Bilgileri Sorgulama
        /// </summary>
        /// <param name="vknTckn"></param>
        /// <returns></returns>
        public async Task<JObject> MukellefBilgisiSorgulamaAsync(string vknTckn)
        {
            // Posts the taxpayer number with the trimmed MeslekMensubuKey from settings; null
            // settings send a null key. The raw JSON object is returned without any check of its
            // content.
            return await ExecuteWithTokenRetryAsync(() =>
                SendPostAsync<JObject>(
                    endpoint: "MukellefBilgisiSorgulama",
                    requestBody: new { MukellefTcVkn = vknTckn, MeslekMensubuKey = hizliSettings?.MeslekMensubuKey?.Trim() },
                    includeAuthToken: true));
        }

        /// <summary>
        /// GIB Kullanıcı Listesi Endpoint
        /// Type olarak GB, VD, PK seçilebilir
        /// Identifier olarak TCKN,VKN,PK alanı verilir
        /// </summary>
        /// <returns></returns>
        public async Task<JObject> GetGibUserListUserXmlAsync(string type, string Identifier)
        {
            // Sent as a query string: type "VD" and Identifier "123" give
            // GetGibUserListUserXml?Type=VD&Identifier=123, and a null value becomes an empty
            // parameter.
            var request = new Dictionary<string, string>
            {
                { "Type", type },
                { "Identifier", Identifier }
            };
            return await ExecuteWithTokenRetryAsync(() =>
                SendGetAsync<JObject>(
                    endpoint: "GetGibUserListUserXml",
                    includeAuthToken: true,
                    request));
        }

        /// <summary>
        /// Runs action after making sure a token exists, and retries it exactly once when it fails
        /// with HTTP 401. The 401 is detected through the StatusCode entry that SendPostAsync and
        /// SendGetAsync store in the exception's Data. Any other failure, or a second 401,
        /// propagates. action must read _token at call time, as the send methods do, so the retry
        /// picks up the new token; the request may therefore be sent twice.
        /// </summary>
        private async Task<T> ExecuteWithTokenRetryAsync<T>(Func<Task<T>> action)
        {
            await LoginIfNeededAsync();

            try
            {
                return await action();
            }
            catch (HttpRequestException ex) when (
                ex.Data.Contains("StatusCode") &&
                (HttpStatusCode)ex.Data["StatusCode"] == HttpStatusCode.Unauthorized)
            {
                // Clearing the token first forces LoginIfNeededAsync to log in even though the 23
                // h 50 min window has not elapsed.
                Logout();
                await LoginIfNeededAsync();
                return await action();
            }
        }

        // POST işlemi (Sabit tipte objeden dönen)
        private async Task<T> SendPostAsync<T>(string endpoint, object requestBody, bool includeAuthToken)
        {
            // Plain concatenation, so baseUrl needs a trailing slash and endpoint must not start
            // with one.
            string url = baseUrl + endpoint;
            // Default Newtonsoft settings turn anonymous-type and model property names into JSON
            // keys unchanged.
            string jsonBody = JsonConvert.SerializeObject(requestBody);

            using (var httpRequest = new HttpRequestMessage(HttpMethod.Post, url))
            {
                // İçerik Type'ı UTF-8 JSON olarak set edildi
                httpRequest.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");

                if (includeAuthToken)
                {
                    // Guards against a missing token; callers normally arrive through
                    // ExecuteWithTokenRetryAsync, which logs in first.
                    if (string.IsNullOrWhiteSpace(_token))
                        throw new InvalidOperationException("Bu servisi kullanmadan önce Login yapılmalıdır.");

                    httpRequest.Headers.Authorization = new AuthenticationHeaderValue(
                        scheme: "Bearer",
                        parameter: _token
                    );
                }

                // The body is read even on failure so that it can go into the exception message
                // and Data.
                using (var response = await _client.SendAsync(httpRequest))
                {
                    string responseStr = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        var httpException = new HttpRequestException(
                            $"API Hatası [{endpoint}]. HTTP {(int)response.StatusCode}: {responseStr}"
                        );

                        // Dışarıdan işleyebilmek için StatusCode bilgisini HttpRequestException içine ekliyoruz (401 tespiti için)
                        httpException.Data["StatusCode"] = response.StatusCode;
                        // ResponseBody lets callers inspect the server's error payload without
                        // parsing the message text.
                        httpException.Data["ResponseBody"] = responseStr;

                        throw httpException;
                    }

                    // A success body is deserialized to T; an empty body yields null for reference
                    // types.
                    return JsonConvert.DeserializeObject<T>(responseStr);
                }
            }
        }

        // GET İstekleri
        private async Task<T> SendGetAsync<T>(
            string endpoint,
            bool includeAuthToken,
            Dictionary<string, string> parameters = null)
        {
            // Same URL rule as SendPostAsync. GET sends no body, so all input goes into the query
            // string.
            string url = baseUrl + endpoint;

            // Keys and values are escaped with Uri.EscapeDataString, so the value "a b&c" goes out
            // as a%20b%26c and cannot break the query. A null or empty dictionary leaves the URL
            // without "?".
            if (parameters != null && parameters.Count > 0)
            {
                // Varsayılan olarak istek url sonuna ? eklenir, x?Param={value}&Param2={value} şeklinde biter
                var query = string.Join("&", parameters.Select(x =>
                    $"{Uri.EscapeDataString(x.Key)}={Uri.EscapeDataString(x.Value ?? "")}"));

                url += "?" + query;
            }

            using (var httpRequest = new HttpRequestMessage(HttpMethod.Get, url))
            {
                if (includeAuthToken)
                {
                    if (string.IsNullOrWhiteSpace(_token))
                        throw new InvalidOperationException("Bu servisi kullanmadan önce Login yapılmalıdır.");

                    httpRequest.Headers.Authorization = new AuthenticationHeaderValue(
                        scheme: "Bearer",
                        parameter: _token
                    );
                }

                using (var response = await _client.SendAsync(httpRequest))
                {
                    string responseStr = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        var httpException = new HttpRequestException(
                            $"API Hatası [{endpoint}]. " +
                            $"HTTP {(int)response.StatusCode}: {responseStr}"
                        );

                        // Mirrors SendPostAsync so that ExecuteWithTokenRetryAsync can detect a
                        // 401 on GET calls too.
                        httpException.Data["StatusCode"] = response.StatusCode;
                        httpException.Data["ResponseBody"] = responseStr;

                        throw httpException;
                    }

                    return JsonConvert.DeserializeObject<T>(responseStr);
                }
            }
        }
        /// <summary>
        /// İlgili kullanıcının erişim token'ını yok etmek içindir.
        /// </summary>
        public void Logout()
        {
            // Clears local state only; no request goes to the server. The next call through
            // ExecuteWithTokenRetryAsync or LoginIfNeededAsync logs in again.
            _token = null;
            _tokenCreatedAt = DateTime.MinValue;
        }

        public void Dispose()
        {
            // After this, any login attempt throws ObjectDisposedException from the semaphore.
            _semaphore?.Dispose();
        }

        public string GetUUID()
        {
            // Returns a new random GUID in the default 36-character hyphenated form.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// UUID gibi belli bir uzunluğa sahip olması gerekir.
        /// Bu sebep de Prefix BDD yıl ve 0 lar eklenerek belli bir uzunluğa sahip olması sağlanır.
        /// Örn: BDD2026000000023
        /// BDD Prefix
        /// 2026 yıl
        /// 0000000 gerekli yerlere eklenen 0 lar
        /// 23 faturaId
        /// </summary>
        /// <param name="localId">Fatura ID si opsiyonel olarak gelebilir.</param>
        /// <param name="prefix">Fatura Prefix i opsiyonel olarak gelebilir.</param>
        public string GetInvoiceId(long localId = 0, string prefix = "BDD")
        {
            // Builds prefix + current year + localId fitted to exactly 9 digits. For example, 23
            // with "BDD" in 2026 gives BDD2026000000023, while 1234567890 keeps only its last 9
            // digits and gives BDD2026234567890. With the default prefix the result has 16
            // characters.
            string innerValue = localId.ToString();
            int requiredLength = 9;

            // 1. DoldurmaCore.FillZeros
            if (innerValue.Length < requiredLength)
            {
                // C# standart PadLeft karşılığı (0 Dolgu Karakteri)
                innerValue = innerValue.PadLeft(requiredLength, '0');
            }
            // 2. KırpmaCore.TakeRightchars
            else if (innerValue.Length > requiredLength)
            {
                innerValue = innerValue.Substring(innerValue.Length - requiredLength);
            }

            // DateTime.Now gives the machine's local year, so ids created around New Year depend
            // on the local time zone, not on UTC.
            return (prefix + DateTime.Now.Year.ToString()) + innerValue;
        }
        #region KOMUTLAR

        public async Task<JObject> GetKontorAsync(string vknTckn)
        {
            // Posts VknTckn to GetCustomerCreditCount and returns the raw JSON.
            return await ExecuteWithTokenRetryAsync(() =>
                SendPostAsync<JObject>(
                    endpoint: "GetCustomerCreditCount",
                    requestBody: new { VknTckn = vknTckn },
                    includeAuthToken: true));
        }

        public async Task<List<InvoiceResponseModel>> SendInvoiceAsync(List<InvoiceRequestModel> requestModels)
        {
            // Logging in first ensures _cachedSupplier is filled before it is copied into each
            // invoice; the login check inside ExecuteWithTokenRetryAsync then returns at once.
            await LoginIfNeededAsync();
            // Replaces each model's supplier party with the cached one, which changes the caller's
            // own objects. An empty list is still posted, as an empty JSON array.
            foreach (var model in requestModels)
            {
                if (model.InvoiceModel.supplier == null) { model.InvoiceModel.supplier = new Supplier(); }
                model.InvoiceModel.supplier.supplierParty = _cachedSupplier;
            }
            // All invoices go in one POST, so a 401 resends the whole batch after a fresh login.
            return await ExecuteWithTokenRetryAsync(() => 
                SendPostAsync<List<InvoiceResponseModel>>(
                endpoint: "SendInvoiceModel",
                requestBody: requestModels,
                includeAuthToken: true));
        }

        /// <summary>
        /// Authenticated GET for any endpoint name relative to baseUrl, with Parameters, which may
        /// be null, as the query string.
        /// </summary>
        public async Task<JObject> GetEndPoint(string EndPoint, Dictionary<string, string> Parameters)
        {
            return await ExecuteWithTokenRetryAsync(() =>
                SendGetAsync<JObject>(
                    endpoint: EndPoint,
                    includeAuthToken: true, Parameters));
        }
        #endregion
    }
}
