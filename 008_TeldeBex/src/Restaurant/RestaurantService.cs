using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TeldeBex.Restaurant
{
    /// <summary>
    /// Client of the transfer server's restaurant service (http://{BarTransferIp}/api/restaurant):
    /// salons and their desks, occupied desks, opening, locking, merging desks and their notes.
    /// Every answer carries success and message; null when the server cannot be reached.
    /// </summary>
    public class RestaurantService
    {
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private static string Url => $"http://{Transfer.getTransferIp}/api/restaurant/";

        /// <summary>
        /// data: [{salonId, name, desks: [Desk]}] of the branch.
        /// </summary>
        public Task<JObject> GetSalonsAndDesksAsync(short branch)
        {
            return SendAsync(HttpMethod.Get, "salons?branch=" + branch, null);
        }

        /// <summary>
        /// list: the occupied desks of the salon with their orders.
        /// </summary>
        public Task<JObject> GetFullDesksAsync(int salonId)
        {
            return SendAsync(HttpMethod.Get, "fulldesks?salonId=" + salonId, null);
        }

        /// <summary>
        /// situation is "LockedSuccessfully" when this terminal took the desk.
        /// </summary>
        public Task<JObject> LockDeskAsync(int deskId)
        {
            return SendAsync(HttpMethod.Post, "lock", new { deskId });
        }

        public Task<JObject> UnlockDeskAsync(int deskId)
        {
            return SendAsync(HttpMethod.Post, "unlock", new { deskId });
        }

        /// <summary>
        /// Opens a new order on an empty desk and locks it for this terminal.
        /// </summary>
        public Task<JObject> OpenAndLockDeskAsync(int salonId, int deskId, int salesmanId, int clientId, string slsCode)
        {
            return SendAsync(HttpMethod.Post, "openandlock", new { salonId, deskId, salesmanId, clientId, slsCode });
        }

        /// <summary>
        /// Moves the source desk's order onto the target desk.
        /// </summary>
        public Task<JObject> MergeDesksAsync(int sourceDeskId, int targetDeskId, int salesmanId, int salonId, int clientId, string slsCode)
        {
            return SendAsync(HttpMethod.Post, "merge", new { sourceDeskId, targetDeskId, salesmanId, salonId, clientId, slsCode });
        }

        /// <summary>
        /// Writes the note of the desk's open order.
        /// </summary>
        public Task<JObject> GenExplain(int deskId, string note)
        {
            return SendAsync(HttpMethod.Post, "genexplain", new { deskId, note });
        }

        private static async Task<JObject> SendAsync(HttpMethod method, string action, object payload)
        {
            try
            {
                using (var request = new HttpRequestMessage(method, Url + action))
                {
                    if (payload != null)
                        request.Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
                    using (var response = await _httpClient.SendAsync(request))
                        return JObject.Parse(await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("RestaurantService " + action + ": " + ex.Message);
                return null;
            }
        }
    }

    /// <summary>
    /// A desk of a salon as the restaurant service lists it.
    /// </summary>
    public class Desk
    {
        public int deskId { get; set; }
        public string deskName { get; set; }
        public bool isFull { get; set; }
        public bool isLocked { get; set; }
    }
}
