using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TeldeBex.Variables;

namespace TeldeBex
{
    /// <summary>
    /// Client of the transfer ("BarTransfer") server at the settings file's BarTransferIp
    /// (host:port), which keeps the shared tables of the branch: desks, documents. The calls wait
    /// for the answer. Answers are {Message|message: "Successful" or the error, Data}, read
    /// whatever the HTTP status; null when the server cannot be reached or answers no JSON.
    /// </summary>
    public static class Transfer
    {
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// Read from the settings file on every use, so an address saved in FormSettings applies
        /// to the next call.
        /// </summary>
        public static string getTransferIp
        {
            get { return new XmlClass().loadXml().SelectSingleNode("/Settings/BarTransferIp")?.InnerText.Trim() ?? ""; }
        }

        /// <summary>
        /// Sets the fields of the row with this LOGICALREF in the table; Data is the number of rows
        /// changed.
        /// </summary>
        public static dynamic Update(int id, Dictionary<string, object> fields, string table)
        {
            return Send(HttpMethod.Post, "Update", new { Id = id, Table = table, Fields = fields });
        }

        /// <summary>
        /// Runs a SELECT on the server; Data is the array of rows.
        /// </summary>
        public static dynamic getResult(string sql)
        {
            return Send(HttpMethod.Post, "Query", new { Sql = sql });
        }

        public static bool serverIsRunning()
        {
            JObject result = Send(HttpMethod.Get, "Ping", null);
            return (string)result?["Message"] == "Successful";
        }

        private static JObject Send(HttpMethod method, string action, object payload)
        {
            try
            {
                using (var request = new HttpRequestMessage(method, "http://" + getTransferIp + "/api/Tools/" + action))
                {
                    if (payload != null)
                        request.Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
                    // Run off the caller's thread: the screens call this from the UI thread.
                    string body = Task.Run(async () =>
                    {
                        using (var response = await _httpClient.SendAsync(request))
                            return await response.Content.ReadAsStringAsync();
                    }).Result;
                    return JObject.Parse(body);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Transfer " + action + ": " + ex.Message);
                return null;
            }
        }
    }
}
