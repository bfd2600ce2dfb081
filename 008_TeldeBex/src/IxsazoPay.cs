/*
 * Calls a versioned JSON web API whose base address comes from the registry value "IxsazoUrl" with
 * "/v1" appended. The static constructor builds one shared HttpClient with a three-minute timeout
 * and default headers for software id, hardware id (the MAC address from
 * FormMain.globalParameters) and serial number, so every request carries them. Each public method
 * builds an address under that base and hands it to ResponseAsync. ResponseAsync picks GET, PUT or
 * POST and parses the reply into a JObject. When the request or the parsing fails, it returns a
 * JObject whose "status" is "ERROR" instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace TeldeBex
{
    public class IxsazoPay
    {
        private static readonly HttpClient _httpClient;
        private static readonly string version;
        private static readonly string url;

        static IxsazoPay()
        {
            version = "v1";
            url = "";
            url = ((string)Models.Registy.GetInstance().ReadRegistry("IxsazoUrl")).TrimEnd('/') + "/" + version;
            _httpClient = new HttpClient
            {
                Timeout = TimeSpan.FromMinutes(3)
            };
            string SerialNo = (string)Models.Registy.GetInstance().ReadRegistry("IxsazoSerialNumber");
            // These default headers are set once, here, and are sent with every later call on the
            // shared client.
            _httpClient.DefaultRequestHeaders.Add("X-SoftwareId", "YOUR_SOFTWARE_ID");
            _httpClient.DefaultRequestHeaders.Add("X-HardwareId", FormMain.globalParameters.MacAddress);
            _httpClient.DefaultRequestHeaders.Add("X-SerialNo", SerialNo);
        }


        public static async Task<dynamic> RunPairing()
        {
            // This is a GET, so ResponseAsync builds a body but never sends it.
            return await ResponseAsync(url + "/settings", null, false, true);
        }

        public static async Task<dynamic> RunAsync(string endpoint, dynamic payload, bool isUpdate = false)
        {
            // The endpoint is joined after a single "/" with no escaping; isUpdate picks PUT,
            // otherwise POST.
            return await ResponseAsync(url + "/" + endpoint, payload, isUpdate);
        }

        public static async Task<dynamic> GetStatusDocumentAsync()
        {
            return await ResponseAsync(url + "/status", null, false, true);
        }

        public static async Task<dynamic> PostSaleDocumentAsync()
        {
            // Serializes to {"type":"SALE"} and is POSTed to /documents.
            var payload = new { type = "SALE" };
            return await ResponseAsync(url + "/documents", payload);
        }

        private static async Task<JObject> ResponseAsync(string requestUrl, dynamic payload, bool isUpdate = false, bool isGet = false)
        {
            // A null payload still produces the JSON body "{}".
            string jsonPayload = payload == null ? "{}" : JsonConvert.SerializeObject(payload);
            using (var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json"))
            {
                try
                {
                    HttpResponseMessage response;
                    // isGet wins over isUpdate when both are true.
                    if (isGet)
                    {
                        response = await _httpClient.GetAsync(requestUrl);
                    }
                    else if (isUpdate)
                    {
                        response = await _httpClient.PutAsync(requestUrl, content);
                    }
                    else
                    {
                        response = await _httpClient.PostAsync(requestUrl, content);
                    }
                    var responseContent = await response.Content.ReadAsStringAsync();
                    // A body that is not a JSON object, such as an HTML error page, throws here
                    // and reaches the JsonReaderException handler.
                    var result = JObject.Parse(responseContent);
                    if (!response.IsSuccessStatusCode)
                    {
                        // The server's own JSON fields are kept, but "status" and "error" are
                        // overwritten; for example, a 404 Not Found gives developerMessage "HTTP
                        // Hatası: 404 - Not Found".
                        result["status"] = "ERROR";
                        result["error"] = JObject.FromObject(new { errorCode = "", message = "", developerMessage = $"HTTP Hatası: {(int)response.StatusCode} - {response.ReasonPhrase}" });
                        return result;
                    }
                    return result;
                }
                catch (JsonReaderException jsonEx)
                {
                    return CreateErrorResponse("Sunucudan geçersiz yanıt alındı: " + jsonEx.Message);
                }
                catch (Exception ex)
                {
                    return CreateErrorResponse(ex.Message);
                }
            }
        }
       
        /// <summary>
        /// Gives the same status/error shape as the non-success branch above, so callers check one
        /// structure for every kind of failure.
        /// </summary>
        private static JObject CreateErrorResponse(string message)
        {
            return new JObject
            {
                ["status"] = "ERROR",
                ["error"] = JObject.FromObject(new { errorCode = "", message = "", developerMessage = message })
            };
        }
    }
}
