/*
 * Sends JSON requests to a special endpoint on the transfer host and always returns a JObject.
 * HTTP failures, non-JSON bodies and thrown exceptions become an object with status "ERROR" and an
 * error entry. GetPerson posts its data to the person route through ResponseAsync, which picks the
 * HTTP verb from two flags. One static HttpClient, built once in the static constructor, is shared
 * by all calls.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace TeldeBex
{
    public class SpecialApi
    {
        /// <summary>
        /// Rebuilt on every access, so a changed transfer IP applies to the next request.
        /// </summary>
        private static string Url => $"http://{Transfer.getTransferIp}/api/special";
        private static readonly HttpClient _httpClient;

        static SpecialApi()
        {
            var handler = new HttpClientHandler();
            // When the five-minute timeout elapses the call throws, and the general catch below
            // turns that into an error object.
            _httpClient = new HttpClient(handler)
            {
                Timeout = TimeSpan.FromMinutes(5) // İstek zaman aşımını artırın
            };
        }

        public static async Task<JObject> GetPerson(object data)
        {
            return await ResponseAsync($"{Url}/person", data, false, false);
        }

        /// <summary>
        /// isGet takes precedence over isUpdate, and with both false the request is a POST. A null
        /// payload is sent as "{}". For GET no body is sent.
        /// </summary>
        private static async Task<JObject> ResponseAsync(string requestUrl, object payload, bool isUpdate = false, bool isGet = false)
        {
            string jsonPayload = payload != null ? JsonConvert.SerializeObject(payload) : "{}";
            using (var content = new StringContent(jsonPayload, Encoding.UTF8, "application/json"))
            {
                try
                {
                    HttpResponseMessage response;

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

                    string responseContent = await response.Content.ReadAsStringAsync();
                    // A body that is not a JSON object, such as an HTML error page, throws
                    // JsonReaderException here, so the HTTP status code is not reported in that
                    // case.
                    JObject responseObj = JObject.Parse(responseContent);

                    if (!response.IsSuccessStatusCode)
                    {
                        // A JSON error body keeps its own fields, but any status or error entries
                        // it already had are overwritten.
                        responseObj["status"] = "ERROR";
                        responseObj["error"] = JObject.FromObject(new erroMessages<string, string, string>("", "", $"HTTP Hatası: {(int)response.StatusCode} - {response.ReasonPhrase}"));
                        return responseObj;
                    }
                    return responseObj;
                }
                catch (JsonReaderException jsonEx)
                {
                    return CreateErrorResponse($"Sunucudan geçersiz yanıt alındı: {jsonEx.Message}");
                }
                catch (Exception ex)
                {
                    return CreateErrorResponse(ex.Message);
                }
            }
        }

        private static JObject CreateErrorResponse(string message)
        {
            return new JObject
            {
                ["status"] = "ERROR",
                ["error"] = JObject.FromObject(new erroMessages<string, string, string>("", "", message))
            };
        }
    }
}
