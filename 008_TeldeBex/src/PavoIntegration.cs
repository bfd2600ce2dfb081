/*
 * Client for an e-invoice integration service. Every request uses one static HttpClient with a
 * five-minute timeout and an address rebuilt from the Pavo provider settings on each call.
 * Authenticate posts the stored username and password to the login endpoint and returns the parsed
 * reply. The other methods take a bearer token as a parameter and attach it only when it is
 * non-empty. ApiMethod and ApiMethodWithXml issue generic GETs under /api/EInvoiceIntegration/,
 * and GetPdfAsync and DownloadIncomingInvoiceAsync fetch invoice bytes. Instances come from the
 * lazy singleton pavointegration(). Most methods turn failures into return values rather than
 * exceptions, but each uses its own result shape and member-name casing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex.Integrator;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace TeldeBex
{
    public class PavoIntegration
    {
        /// <summary>
        /// The saved ServiceUrl of the Pavo settings, else app.config's AktifbankUrl, else the
        /// provider's address; read on every call, as Authenticate reads the settings.
        /// </summary>
        private string baseUrl
        {
            get
            {
                string url = IntegratorParameters.GetProviderSettings(IntegratorType.Pavo)?.ServiceUrl;
                return (!string.IsNullOrWhiteSpace(url) ? url.Trim()
                    : System.Configuration.ConfigurationManager.AppSettings["AktifbankUrl"] ?? "https://edonusumws.aktifbank.com.tr").TrimEnd('/');
            }
        }
        private const string cloudDateFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly HttpClient _httpClient;
        static PavoIntegration()
        {
            var handler = new HttpClientHandler();
            // Only this one client exists for the whole process, so the five-minute timeout
            // applies to every call in the class.
            _httpClient = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(5) };
        }
        private static PavoIntegration pavoIntegration;
        private PavoIntegration()
        {
        }

        /// <summary>
        /// PavoIntegration sınıfının bir örneğini oluşturur ve döndürür.
        /// Eğer daha önce bir örnek oluşturulmamışsa, yeni bir örnek oluşturur.
        /// </summary>
        /// <returns>PavoIntegration sınıfının bir örneği.</returns>
        public static PavoIntegration pavointegration()
        {
            if (pavoIntegration == null)
            {
                pavoIntegration = new PavoIntegration();
            }
            return pavoIntegration;
        }

        /// <summary>
        /// Returns an anonymous object with lowercase success, data and message; on failure data is
        /// "" and message holds the error text.
        /// </summary>
        public async Task<dynamic> ApiMethod(string token = "", string service = "", string parameters = "")
        {
            try
            {
                // parameters is placed raw after "?", so it must already be an encoded query such
                // as "a=1&b=2"; if it is empty the address ends in a bare "?".
                string requestUrl = $"{baseUrl}/api/EInvoiceIntegration/{service}?{parameters}";
                using (var request = new HttpRequestMessage(HttpMethod.Get, requestUrl))
                {
                    if (!string.IsNullOrEmpty(token))
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    }
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    var response = await _httpClient.SendAsync(request);

                    if (!response.IsSuccessStatusCode)
                    {
                        // On a non-2xx status, the response body text becomes message, so server
                        // error details reach the caller unparsed.
                        var result = await response.Content.ReadAsStringAsync();
                        return new
                        {
                            success = false,
                            data = "",
                            message = result
                        };
                    }
                    // Deserializing without a target type yields a Newtonsoft JSON token, which
                    // callers read through dynamic.
                    var data = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                    return new
                    {
                        success = true,
                        data = data,
                        message = ""
                    };

                }
            }
            catch (Exception ex)
            {
                return new
                {
                    success = false,
                    data = "",
                    message = ex.Message
                };
            }
        }

        /// <summary>
        /// On success this returns the raw XML string itself, and on failure an object with Success
        /// and Content, so callers must check which of the two they received.
        /// </summary>
        public async Task<dynamic> ApiMethodWithXml(string token = "", string service = "", string parameters = "")
        {
            try
            {
                string requestUrl = $"{baseUrl}/api/EInvoiceIntegration/{service}?{parameters}";
                using (var request = new HttpRequestMessage(HttpMethod.Get, requestUrl))
                {
                    if (!string.IsNullOrEmpty(token))
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    }
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

                    var response = await _httpClient.SendAsync(request);

                    if (!response.IsSuccessStatusCode)
                    {
                        var result = await response.Content.ReadAsStringAsync();
                        return new { Success = false, Content = result };
                    }

                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                return new { Success = false, Content = ex.Message };
            }
        }

        public async Task<dynamic> Authenticate()
        {
            var integratorParameters = IntegratorParameters.GetProviderSettings(IntegratorType.Pavo);
            try
            {
                // If no Pavo settings exist, empty strings are sent as the username and password.
                var content = new StringContent(
                    JsonConvert.SerializeObject(new { username = integratorParameters?.Username ?? "", password = integratorParameters?.Password ?? "" }),
                    Encoding.UTF8,
                    "application/json"
                );
                var response = await _httpClient.PostAsync($"{baseUrl}/api/Authenticate/Login", content);
                // A non-2xx status throws here and is caught below, so Message carries the
                // exception text rather than the server's body.
                response.EnsureSuccessStatusCode();

                var result = await response.Content.ReadAsStringAsync();
                // MediaType leaves out parameters, so "application/json; charset=utf-8" passes,
                // while any other media type is reported as failure even after a 2xx response.
                if (response.Content.Headers.ContentType?.MediaType != "application/json")
                {
                    return new { Success = false, Content = "", Message = "Beklenmeyen içerik türü" };
                }
                var data = JsonConvert.DeserializeObject(result);
                return new { Success = true, Content = data, Message = "" };
            }
            catch (Exception ex)
            {
                return new { Success = false, Content = "", Message = ex.Message };
            }
        }

        private bool IsPdf(byte[] data)
        {
            // Compares the first four bytes with the fixed PDF header signature; a body of four
            // bytes or fewer is never taken as a PDF.
            return data.Length > 4 &&
                   data[0] == 0x25 &&
                   data[1] == 0x50 &&
                   data[2] == 0x44 &&
                   data[3] == 0x46;
        }

        /// <summary>
        /// Exactly one member of the returned tuple is non-null: the PDF bytes, or an error text.
        /// </summary>
        public async Task<(byte[] PdfData, string Error)> GetPdfAsync(string token, string invoiceId)
        {
            try
            {
                // invoiceId is inserted without escaping, so it must already be safe to place in a
                // query string.
                string requestUrl = $"{baseUrl}/api/EInvoiceIntegration/DownloadIncomingInvoice?invoiceId={invoiceId}&format=PDF";
                using (var request = new HttpRequestMessage(HttpMethod.Get, requestUrl))
                {
                    if (!string.IsNullOrEmpty(token))
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    }
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/pdf"));
                    var response = await _httpClient.SendAsync(request);
                    // The bytes are read before the status check, so an error body can be decoded
                    // as UTF-8 text below.
                    var result = await response.Content.ReadAsByteArrayAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        return (null, Encoding.UTF8.GetString(result));
                    }
                    if (IsPdf(result))
                    {
                        return (result, null);
                    }
                    else
                    {
                        // A successful status whose body does not start like a PDF, for example a
                        // JSON error message, is still treated as an error and returned as text.
                        return (null, Encoding.UTF8.GetString(result));
                    }
                }
            }
            catch (Exception ex)
            {
                return (null, ex.Message);
            }
        }

        public async Task<byte[]> DownloadIncomingInvoiceAsync(string token, string invoiceId, string format = "PDF")
        {
            try
            {
                // format goes into the query string, but the Accept header below asks for
                // application/pdf whatever its value.
                string requestUrl = $"{baseUrl}/api/EInvoiceIntegration/DownloadIncomingInvoice?invoiceId={invoiceId}&format={format}";
                using (var request = new HttpRequestMessage(HttpMethod.Get, requestUrl))
                {
                    if (!string.IsNullOrEmpty(token))
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    }
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/pdf"));
                    var response = await _httpClient.SendAsync(request);
                    // Any non-2xx status, like a network failure, ends in the catch and a null
                    // result; the reason is not kept, unlike in GetPdfAsync.
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsByteArrayAsync();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

    }
}
