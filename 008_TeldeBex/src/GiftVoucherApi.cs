/*
 * Wraps a remote gift voucher and campaign HTTP API behind static methods that each build a URL
 * under one base address and pass it to ResponseAsync. ResponseAsync chooses GET, PUT or POST from
 * its flags, sends any payload as JSON and parses the reply body into a JObject. Request and parse
 * failures come back as a JObject with status ERROR and an error message instead of as thrown
 * exceptions. All calls share one HttpClient.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace TeldeBex
{
    public class GiftVoucherApi
    {
        private static readonly HttpClient _httpClient;

        static GiftVoucherApi()
        {
            var handler = new HttpClientHandler();

            _httpClient = new HttpClient(handler)
            {
                Timeout = TimeSpan.FromMinutes(5)
            };
            // Static field initializers run before this body, so this assignment replaces the
            // empty string given to url in its declaration.
            url = "http://" + Transfer.getTransferIp + "/api/giftvoucher";
        }
        private static readonly string url = "";
        public static async Task<JObject> GetVoucher(string guid)
        {
            return await ResponseAsync($"{url}/voucher/check/{guid}", null, false, true);
        }

        /// <summary>
        /// Both flags default to false, so this sends a POST with an empty {} body.
        /// </summary>
        public static async Task<JObject> SetVoucher(string guid)
        {
            return await ResponseAsync($"{url}/voucher/use/{guid}", null);
        }
        public static async Task<JObject> CreateVoucher(dynamic data)
        {
            return await ResponseAsync($"{url}/voucher/create", data);
        }
        public static async Task<JObject> GetApplicableCampaign(decimal adisyonTutari)
        {
            // Invariant culture keeps a dot as the decimal separator whatever the machine culture
            // is, so 1234.5 becomes "1234.50" in the path.
            string amountString = adisyonTutari.ToString("F2", System.Globalization.CultureInfo.InvariantCulture);

            return await ResponseAsync($"{url}/campaign/calculate/{amountString}", null, false, true);
        }
        
        private static async Task<JObject> ResponseAsync(string requestUrl, dynamic payload, bool isUpdate = false, bool isGet = false)
        {
            // A null payload becomes "{}" so POST and PUT still send a JSON object; GET builds
            // this content but does not send it.
            string jsonData = payload == null ? "{}" : JsonConvert.SerializeObject(payload);
            using (var content = new StringContent(jsonData, Encoding.UTF8, "application/json"))
            {
                try
                {
                    HttpResponseMessage response;

                    // isGet is checked first, so it wins if both flags are true.
                    if (isGet)
                        response = await _httpClient.GetAsync(requestUrl);
                    else if (isUpdate)
                        response = await _httpClient.PutAsync(requestUrl, content);
                    else
                        response = await _httpClient.PostAsync(requestUrl, content);

                    // The body is parsed even for failure statuses so the server's fields are
                    // kept; a body that is not a JSON object throws JsonReaderException, handled
                    // below.
                    var result = JObject.Parse(await response.Content.ReadAsStringAsync());

                    // Eğer sunucu 200 dönmediyse (404, 500 vb.)
                    if (!response.IsSuccessStatusCode)
                    {
                        // Overwrites any status or error the server put in the body.
                        result["status"] = "ERROR";
                        result["error"] = JObject.FromObject(new
                        {
                            response_code = "",
                            reference_no = "",
                            message = $"HTTP Hatası: {(int)response.StatusCode} - {response.ReasonPhrase}"
                        });
                        return result;
                    }
                    return result;
                }
                catch (JsonReaderException ex)
                {
                    return CreateErrorResponse("Sunucudan geçersiz yanıt alındı: " + ex.Message);
                }
                catch (Exception ex)
                {
                    // Also catches network errors and the five-minute timeout, which HttpClient
                    // reports as a TaskCanceledException.
                    return CreateErrorResponse(ex.Message);
                }
            }
        }

        /// <summary>
        /// Uses the same shape as the HTTP failure case so callers can check status for "ERROR" in
        /// one way.
        /// </summary>
        private static JObject CreateErrorResponse(string message)
        {
            return new JObject
            {
                ["status"] = "ERROR",
                ["error"] = JObject.FromObject(new
                {
                    response_code = "",
                    reference_no = "",
                    message = message
                })
            };
        }
    }
}
