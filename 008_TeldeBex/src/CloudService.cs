/*
 * Sends every request as a JSON POST to a relay service, which forwards REST calls to the tenant's
 * server and hands out tokens. A single shared instance holds the current token and tenant
 * details. EnsureValidTokenAsync reuses a valid token, else tries a refresh, else logs in again by
 * getting a token and then the tenant list. Each public operation first ensures a token, then
 * wraps headers, HTTP method, target URL, body and device id in an envelope and passes it through
 * ApiMethodAsync. ApiMethodAsync and ExecuteServiceAsync throw on failure, while the other
 * operations turn errors into ServiceResult failures.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Cloudforlogo;

namespace TeldeBex
{
    public class CloudService
    {
        /// <summary>
        /// Lazy builds the one instance on the first read of Instance; its default mode is
        /// thread-safe, so concurrent first reads still get the same object.
        /// </summary>
        private static readonly Lazy<CloudService> _instance = new Lazy<CloudService>(() => new CloudService());
        public static CloudService Instance { get { return _instance.Value; } }

        /// <summary>
        /// One client is shared by every call. The five-minute timeout applies to each request, and
        /// a timeout surfaces as an exception that ApiMethodAsync wraps.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
        /// <summary>
        /// The relay's address: app.config's LogoCloudRelayUrl, else the vendor's.
        /// </summary>
        private static readonly string BaseUrl = System.Configuration.ConfigurationManager.AppSettings["LogoCloudRelayUrl"] ?? "https://cloud.pos-vendor.example";
        /// <summary>
        /// Shared token state, read by EnsureValidTokenAsync and RefreshTokenAsync. The send
        /// methods read its AccessToken directly, so they rely on EnsureValidTokenAsync having set
        /// it first.
        /// </summary>
        private TokenResponse _currentToken;
        /// <summary>
        /// Set only after both the token and the tenant lookup succeed. A refresh updates its token
        /// fields in place and does not fetch the tenant again.
        /// </summary>
        public TokenInfo TenantInfo { get; private set; }

        /// <summary>
        /// Sent together with desIv as DeviceKey and DeviceKeyIV in the token request.
        /// </summary>
        private string desKey = "YOUR_DES_KEY";
        private string desIv = "YOUR_DES_IV";

        private CloudService() { }

        /// <summary>
        /// Chooses which client development id GetTenantsAsync sends. It only takes effect on the
        /// next full login, because the tenant is looked up only during connect.
        /// </summary>
        public bool Live { get; private set; }
        public void SetLive(bool live) => Live = live;

        public async Task<T> ApiMethodAsync<T>(object payload, bool jArrayParse = false, string serviceName = "api/v1/clouds", string methodName = "All")
        {
            try
            {
                // A null payload is sent as an empty JSON object rather than an empty body.
                string jsonBody = payload != null ? JsonConvert.SerializeObject(payload) : "{}";

                string url = BaseUrl.TrimEnd('/') + "/" + serviceName + "/" + methodName;

                using (var content = new StringContent(jsonBody, Encoding.UTF8, "application/json"))
                using (var response = await _httpClient.PostAsync(url, content))
                {
                    // The body is read before the status check so the error text can go into the
                    // exception message.
                    string responseString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        throw new Exception($"HTTP Error {(int)response.StatusCode} ({response.StatusCode}): {responseString}");
                    }

                    if (typeof(T) == typeof(string))
                    {
                        // When T is string, the raw response text is returned and no JSON parsing
                        // happens.
                        return (T)(object)responseString;
                    }

                    // Every exception, including the HTTP error thrown above, is caught below and
                    // rethrown with the method name, with the original kept as the inner
                    // exception.
                    return JsonConvert.DeserializeObject<T>(responseString);
                }
            }
            catch (Exception ex)
            {
                // Hatanın hangi metotta olduğu da loglara düşsün
                throw new Exception($"API Çağrısı Başarısız ({methodName}): {ex.Message}", ex);
            }
        }

        /// <summary>
        /// Order matters: reuse a valid token, else refresh if a refresh token exists, else do a
        /// full login. A failed refresh falls through to the full login instead of returning its
        /// failure.
        /// </summary>
        public async Task<ServiceResult> EnsureValidTokenAsync()
        {
            if (_currentToken != null && _currentToken.IsValid)
            {
                return ServiceResult.Success();
            }

            if (_currentToken != null && !string.IsNullOrEmpty(_currentToken.RefreshToken))
            {
                var refreshResult = await RefreshTokenAsync(_currentToken.RefreshToken);
                if (refreshResult.IsSuccess)
                {
                    return ServiceResult.Success();
                }
            }

            return await LogoCloudConnectAsync();
        }

        /// <summary>
        /// Login runs in two steps, token then tenant. Shared state changes only when both succeed,
        /// so a failed step leaves the previous token and tenant untouched.
        /// </summary>
        public async Task<ServiceResult> LogoCloudConnectAsync()
        {
            try
            {
                var tokenResponse = await ConnectTokenAsync();

                // A missing or empty access token stops the login before the tenant lookup is
                // attempted.
                if (tokenResponse == null || string.IsNullOrEmpty(tokenResponse.AccessToken))
                    return ServiceResult.Failure("Token alınamadı.");

                var tenantInfo = await GetTenantsAsync(tokenResponse);

                // GetTenantsAsync reports problems through ErrorMessage instead of throwing, so
                // that field is the only failure signal here.
                if (!string.IsNullOrEmpty(tenantInfo.ErrorMessage))
                    return ServiceResult.Failure(tenantInfo.ErrorMessage);

                // The token is kept only with its tenant, so a failed lookup logs in again next time.
                _currentToken = tokenResponse;
                TenantInfo = tenantInfo;

                return ServiceResult.Success();
            }
            catch (Exception ex)
            {
                // Exceptions thrown by ConnectTokenAsync, which does not catch them itself, become
                // a failure result here.
                return ServiceResult.Failure(ex.Message);
            }
        }

        /// <summary>
        /// The device is identified by the MAC address from the global parameters, plus the key and
        /// IV fields.
        /// </summary>
        private async Task<TokenResponse> ConnectTokenAsync()
        {
            var body = new
            {
                DeviceId = MacAddress,
                DeviceKey = desKey,
                DeviceKeyIV = desIv,
            };

            return await ApiMethodAsync<TokenResponse>(body, false, "api/v1/clouds", "Token");
        }

        /// <summary>
        /// On success, the new tokens are also copied into TenantInfo, so the AccessToken
        /// property's fallback stays in step with _currentToken.
        /// </summary>
        private async Task<ServiceResult> RefreshTokenAsync(string refreshToken)
        {
            try
            {
                var body = new
                {
                    RefreshToken = refreshToken,
                };

                var response = await ApiMethodAsync<TokenResponse>(body, false, "api/v1/clouds", "RefreshToken");

                if (response != null && !string.IsNullOrEmpty(response.AccessToken))
                {
                    _currentToken = response;

                    if (TenantInfo != null)
                    {
                        TenantInfo.Token = response.AccessToken;
                        TenantInfo.Refresh_Token = response.RefreshToken;
                    }

                    return ServiceResult.Success();
                }

                // A response with no access token counts as failure, and the stored token is left
                // unchanged.
                return ServiceResult.Failure("Refresh token yanıtı boş döndü.");
            }
            catch (Exception ex)
            {
                return ServiceResult.Failure(ex.Message);
            }
        }

        /// <summary>
        /// Asks the relay's Instance method for the tenant list, sending the resource URL for the
        /// chosen development id along with the access token. The reply is parsed as a JSON array.
        /// </summary>
        private async Task<TokenInfo> GetTenantsAsync(TokenResponse tokenResponse)
        {
            string clientDevelopmentId = Live
                ? "YOUR_LIVE_CLIENT_DEVELOPMENT_ID"  // Live
                : "YOUR_TEST_CLIENT_DEVELOPMENT_ID"; // Test

            // Logo Cloud Tenant endpoint'i ApiMethodAsync ile
            var body = new
            {
                Resource = "https://cloudcontrol.logo.cloud/api/tenants/gettenantappintanceids/" + clientDevelopmentId,
                AccessToken = tokenResponse.AccessToken
            };

            try
            {
                // Tüm API metodları için tek bir dinamik çağrı kullanıyoruz
                var response = await ApiMethodAsync<JArray>(body, false, "api/v1/clouds", "Instance");

                if (response != null && response.Count > 0)
                {
                    // If several tenants come back, only the first is used. Missing fields cast to
                    // null rather than throwing.
                    var tenant = response[0];
                    return new TokenInfo
                    {
                        Token = tokenResponse.AccessToken,
                        Refresh_Token = tokenResponse.RefreshToken,
                        ApplicationServerTag = (string)tenant["ApplicationServerTag"],
                        TenantId = (string)tenant["TenantId"],
                        Url = (string)tenant["Url"]
                    };
                }

                return new TokenInfo { ErrorMessage = "Tenant dizisi boş döndü." };
            }
            catch (Exception ex)
            {
                return new TokenInfo { ErrorMessage = ex.Message };
            }
        }


        public static string FirmNr => FormMain.globalParameters.Firmnr.ToString();
        /// <summary>
        /// Falls back from the current token to the tenant's copy, then to an empty string. It
        /// never returns null.
        /// </summary>
        public string AccessToken => _currentToken?.AccessToken ?? TenantInfo?.Token ?? string.Empty;

        public static string MacAddress => FormMain.globalParameters.MacAddress;

        /// <summary>
        /// Unlike the ServiceResult methods, this throws when no session can be set up. The method
        /// defaults to GET, and a request body is built only when query text is given.
        /// </summary>
        public async Task<T> ExecuteServiceAsync<T>(string service = "restservices/rest/v2.0", string methodAndEndpoint = "", HttpMethod httpMethod = null, string querySqlText = null)
        {
            var tokenResult = await EnsureValidTokenAsync();

            if (!tokenResult.IsSuccess)
            {
                throw new Exception($"Logo Cloud Oturum Hatası: {tokenResult.ErrorMessage}");
            }

            object body = null;
            if (!string.IsNullOrEmpty(querySqlText))
            {
                body = new
                {
                    Query = querySqlText,
                    Parameters = "{\"firm\":" + FirmNr + "}",
                    Decode = 1,
                    Limit = -1
                };
            }

            var request = new
            {
                Headers = new Dictionary<string, string>
                {
                    { "accept", "application/json" },
                    { "access-token", AccessToken },
                    { "TenantId", TenantInfo?.TenantId }
                },
                Method = httpMethod == null ? HttpMethod.Get : httpMethod,
                URL = TenantInfo?.Url + "/logo/" + service + "/" + methodAndEndpoint,
                Body = body,
                DeviceId = MacAddress
            };

            // The relay's All method receives the envelope and forwards it to the URL inside it.
            return await ApiMethodAsync<T>(request, false, "api/v1/clouds", "All");
        }


        /// <summary>
        /// Seçilen fişleri Logo Cloud üzerine toplu olarak gönderir.
        /// </summary>
        public async Task<ServiceResult<T>> DocumentSendAsync<T>(object data,string endpoid)
        {
            // Checks run in order: token, then endpoint, then data, so even an invalid argument
            // can trigger a login.
            try
            {
                // 1. Token Kontrolü
                var tokenResult = await EnsureValidTokenAsync();
                if (!tokenResult.IsSuccess)
                    return ServiceResult<T>.Failure($"Logo Cloud Oturum Hatası: {tokenResult.ErrorMessage}");

                if (string.IsNullOrWhiteSpace(endpoid))
                    return ServiceResult<T>.Failure("Geçersiz endpoint parametresi.");

                if (data == null)
                    return ServiceResult<T>.Failure("Gönderilecek veri (data) null olamaz.");
                var headers = new Dictionary<string, string>
                {
                    { "accept", "application/json" },
                    { "access-token", _currentToken.AccessToken }
                };
                // 4. API Metodu Çağrısı
                var request = new
                {
                    Headers = headers,
                    Method = HttpMethod.Post,
                    URL = $"{TenantInfo?.Url?.TrimEnd('/')}/logo/restservices/rest/v2.0/{endpoid.TrimStart('/')}",
                    Body = data,
                    DeviceId = FormMain.globalParameters?.MacAddress ?? string.Empty
                };
                // The default arguments route this through the relay's All method.
                var response = await ApiMethodAsync<T>(request);

                if (response == null)
                    return ServiceResult<T>.Failure("API'den yanıt alınamadı (null döndü).");

                // 5. Yanıt Analizi: Başarılı/Başarısız Belirtilmiş mi?

                if (response is JObject jObj && jObj["successful"] != null && !(bool)jObj["successful"])
                {
                    // The check applies only when T is JObject and "successful" is present and
                    // false. Its errorMessage text is used if present, otherwise a fixed message;
                    // other result types skip the check.
                    string errorMsg = jObj["errorMessage"]?.ToString() ?? "Logo Cloud servisi başarısız yanıt döndürdü.";
                    return ServiceResult<T>.Failure(errorMsg);
                }

                // Başarılı işlem
                return ServiceResult<T>.Success(response);
            }
            catch (Exception ex)
            {
                // The endpoint is included in the message to show which send failed.
                return ServiceResult<T>.Failure($"Belge gönderilirken hata oluştu ({endpoid}): {ex.Message}");
            }
        }
        /// <summary>
        /// Sends a PUT with a null body. The endpoint is appended unchanged, without the slash
        /// trimming used in DocumentSendAsync.
        /// </summary>
        public async Task<ServiceResult<T>> SetStatus<T>(string endpoid)
        {
            try
            {
                // 1) Token kontrol
                var tokenResult = await EnsureValidTokenAsync();
                if (!tokenResult.IsSuccess)
                    return ServiceResult<T>.Failure($"Logo Cloud Oturum Hatası: {tokenResult.ErrorMessage}");


                object data = null;

                // Reads TenantInfo.TenantId without a null check. A NullReferenceException here is
                // caught below and returned as a failure.
                var headers = new Dictionary<string, string>
                {
                    { "accept", "application/json" },
                    { "access-token", _currentToken.AccessToken },
                    { "TenantId", TenantInfo.TenantId }
                };

                var request = new
                {
                    Headers = headers,
                    Method = HttpMethod.Put,
                    URL = $"{TenantInfo?.Url?.TrimEnd('/')}/logo/restservices/rest/v2.0/{endpoid}",
                    Body = data,
                    DeviceId = FormMain.globalParameters?.MacAddress ?? string.Empty
                };

                // 6) Çağır
                T response = await ApiMethodAsync<T>(request);

                if (response == null)
                    return ServiceResult<T>.Failure("API'den yanıt alınamadı (null döndü).");

                // 7) Başarısızlık kontrolü
                if (response is JObject jObj && jObj["successful"] != null && !(bool)jObj["successful"])
                {
                    string errorMsg = jObj["errorMessage"]?.ToString() ?? "Logo Cloud servisi başarısız yanıt döndürdü.";
                    return ServiceResult<T>.Failure(errorMsg);
                }

                return ServiceResult<T>.Success(response);
            }
            catch (Exception ex)
            {
                return ServiceResult<T>.Failure($"SetStatus hata oluştu: {ex.Message}");
            }
        }
        /// <summary>
        /// Yeni cari kart ekler veya günceller (ID bazlı).
        /// </summary>
        /// <param name="caricard">Gönderilecek cari bilgisi.</param>
        /// <returns>Başarılı/Başarısız sonucu ve API yanıtı.</returns>
        public async Task<ServiceResult<T>> AddClient<T>(object caricard)
        {
            try
            {
                // 1) Token kontrol
                var tokenResult = await EnsureValidTokenAsync();
                if (!tokenResult.IsSuccess)
                    return ServiceResult<T>.Failure($"Logo Cloud Oturum Hatası: {tokenResult.ErrorMessage}");

                // The null check comes after the token check, so a null argument can still cause a
                // login.
                if (caricard == null)
                    return ServiceResult<T>.Failure("Gönderilecek veri (data) null olamaz.");

                var headers = new Dictionary<string, string>
                {
                    { "accept", "application/json" },
                    { "access-token", _currentToken.AccessToken },
                    { "TenantId", TenantInfo.TenantId }
                };

                var request = new
                {
                    Headers = headers,
                    Method = HttpMethod.Post,
                    URL = $"{TenantInfo?.Url?.TrimEnd('/')}/logo/restservices/rest/v2.0/arps",
                    Body = caricard,
                    DeviceId = FormMain.globalParameters?.MacAddress ?? string.Empty
                };

                // 6) Çağır
                T response = await ApiMethodAsync<T>(request);

                if (response == null)
                    return ServiceResult<T>.Failure("API'den yanıt alınamadı (null döndü).");

                // 7) Başarısızlık kontrolü
                if (response is JObject jObj && jObj["successful"] != null && !(bool)jObj["successful"])
                {
                    string errorMsg = jObj["errorMessage"]?.ToString() ?? "Logo Cloud servisi başarısız yanıt döndürdü.";
                    return ServiceResult<T>.Failure(errorMsg);
                }

                return ServiceResult<T>.Success(response);
            }
            catch (Exception ex)
            {
                // All errors, including relay HTTP errors wrapped by ApiMethodAsync, end up here
                // as a failure result instead of being thrown.
                return ServiceResult<T>.Failure($"Cari kart eklenirken hata oluştu: {ex.Message}");
            }
        }
    }
}
