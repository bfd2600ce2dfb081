using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TeldeBex
{
    /// <summary>
    /// Client of the Pavo payment device's REST service. Device 1 is at the registry's PavoRestUrl
    /// with serial PavoSerialNumber, device 2 at PavoRestUrl2 / PavoSerialNumber2 (FormSettings).
    /// Each request carries a TransactionHandle whose sequence number grows by one per request
    /// after SetSequence; pairing makes the device take the sequence from there. Answers are
    /// {HasError, Message, Data}; a failed call comes back the same way, with HasError set.
    /// </summary>
    public static class PavoPay
    {
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromMinutes(3) };
        private static readonly Dictionary<int, int> sequences = new Dictionary<int, int>();

        private static string Url(int device)
        {
            string url = (string)Models.Registy.GetInstance().ReadRegistry(device == 2 ? "PavoRestUrl2" : "PavoRestUrl");
            return (string.IsNullOrEmpty(url) && device != 2 ? "https://192.168.1.120:4567" : url ?? "").TrimEnd('/');
        }

        private static string SerialNumber(int device)
        {
            string serial = (string)Models.Registy.GetInstance().ReadRegistry(device == 2 ? "PavoSerialNumber2" : "PavoSerialNumber");
            return string.IsNullOrEmpty(serial) && device != 2 ? "PAV860024942" : serial ?? "";
        }

        public static void SetSequence(int device, int seq)
        {
            lock (sequences)
                sequences[device] = seq;
        }

        /// <summary>
        /// The handle of the next request to the device, with the next sequence number.
        /// </summary>
        public static object GetTransactionHandle(int device)
        {
            int seq;
            lock (sequences)
            {
                sequences.TryGetValue(device, out seq);
                sequences[device] = ++seq;
            }
            return new
            {
                SerialNumber = SerialNumber(device),
                TransactionDate = DateTime.Now,
                TransactionSequence = seq,
                Fingerprint = FormMain.globalParameters?.MacAddress ?? ""
            };
        }

        public static async Task<dynamic> CallPairingAsync(int device)
        {
            return await RunAsync(new { TransactionHandle = GetTransactionHandle(device) }, "Pairing", device);
        }

        /// <summary>
        /// Posts the payload to the device's method (e.g. CompleteSale).
        /// </summary>
        public static async Task<dynamic> RunAsync(object payload, string method, int device = 1)
        {
            try
            {
                using (var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json"))
                using (var response = await _httpClient.PostAsync(Url(device) + "/" + method, content))
                {
                    string body = await response.Content.ReadAsStringAsync();
                    try
                    {
                        return JsonConvert.DeserializeObject<ExpandoObject>(body, new ExpandoObjectConverter());
                    }
                    catch (JsonException)
                    {
                        return Error($"HTTP {(int)response.StatusCode}: {body}");
                    }
                }
            }
            catch (Exception ex)
            {
                return Error(ex.Message);
            }
        }

        private static dynamic Error(string message)
        {
            dynamic error = new ExpandoObject();
            error.HasError = true;
            error.Message = message;
            error.Data = null;
            return error;
        }
    }
}
