using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using TeldeBex;
using TeldeBex.ApiServices;
using TeldeBex.Integrator;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // TeldeBex's service clients against the web services stand-in on 127.0.0.1:18080 (run-tests.sh starts it), in a domain
    // with the program's App.config. The transfer server's address is BsConfiguration.xml's BarTransferIp.
    public class TeldeBexClientsTests
    {
        // FormIntegration asks Hızlı for an incoming invoice's document; a refusal reaches it with the HTTP status.
        [Fact]
        public void AHizliDocumentTheServiceDoesNotHoldFailsWithItsStatus() =>
            Assert.Equal("NotFound", Domain.Value.MissingDocument());

        /// <summary>
        /// The voucher allows one use, so the second SetVoucher is refused with ERROR, its message
        /// and a 409 in the nested error.
        /// </summary>
        [Fact]
        public void AGiftVoucherCreatedCheckedAndUsedCannotBeUsedAgain() =>
            Assert.Equal(new[] { "OK", "OK", "OK", "ERROR", "Hediye çeki daha önce kullanılmış.", "HTTP Hatası: 409 - Conflict" }, Domain.Value.GiftVoucher());

        /// <summary>
        /// The sale completes with receipt 1 and the document returns to IDLE; a further payment
        /// then gives ERROR.
        /// </summary>
        [Fact]
        public void TheIxsazoPaymentClientCompletesASale() =>
            Assert.Equal(new[] { "OK", "COMPLETED", "1", "IDLE", "ERROR" }, Domain.Value.Payments());

        /// <summary>
        /// For the person lookup, status, message and HTTP error are compared. For the transfer
        /// update: whether it counted as done, its Data and whether its message names the table.
        /// </summary>
        [Fact]
        public void ErrorAnswersReachTheCallersInTheShapeTheyRead() =>
            Assert.Equal(new[] { "ERROR", "Kişi bulunamadı.", "HTTP Hatası: 404 - Not Found", "False", "0", "True" }, Domain.Value.Errors());

        /// <summary>
        /// Lazy builds the domain once for all tests of the class; domains are never unloaded, so
        /// one is created and kept.
        /// </summary>
        static readonly Lazy<Worker> Domain = new Lazy<Worker>(() => TeldeBexDomain.Create<Worker>("clients"));

        /// <summary>
        /// Derives from MarshalByRefObject so its methods run inside the other domain; only string
        /// arrays cross back.
        /// </summary>
        public class Worker : MarshalByRefObject
        {
            static readonly Random random = new Random();
            /// <summary>
            /// Digits draws each digit from 1 to 9, so a result never holds a zero. For example,
            /// Digits(3) might give 418.
            /// </summary>
            static string Digits(int n) => string.Concat(Enumerable.Range(0, n).Select(i => random.Next(1, 10)));

            public string MissingDocument()
            {
                // Saves the integrator settings the client reads, with a random username for this
                // run.
                IntegratorParameters.SaveConfig(new IntegratorConfig
                {
                    ActiveIntegrator = IntegratorType.HizliBilisim,
                    Providers = { new ProviderSetting { Type = IntegratorType.HizliBilisim, ServiceUrl = "", Username = Digits(10), Password = "hz", MeslekMensubuKey = "MM" } }
                });
                try
                {
                    // Result wraps the client's failure in an AggregateException; the HTTP status
                    // sits in the inner exception's Data under StatusCode.
                    var missing = Assert.Throws<AggregateException>(() => new HizliApiClient().GetEndPoint("GetDocumentFile", new Dictionary<string, string> { { "AppType", "1" }, { "Uuid", Guid.NewGuid().ToString() } }).Result);
                    return missing.InnerException.Data["StatusCode"].ToString();
                }
                finally
                {
                    // Removes the saved settings file from the domain's base directory, whether
                    // the call threw or not.
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integrator_settings.xml.enc"));
                }
            }

            public string[] GiftVoucher()
            {
                // The same upper-cased GUID creates, checks and uses the voucher twice.
                string guid = Guid.NewGuid().ToString().ToUpperInvariant();
                JObject created = GiftVoucherApi.CreateVoucher(new { GUID = guid, TOTAL = 50m, TELNR1 = "5551112233", MAX_USAGE = 1 }).Result;
                JObject check = GiftVoucherApi.GetVoucher(guid).Result;
                JObject use = GiftVoucherApi.SetVoucher(guid).Result;
                JObject again = GiftVoucherApi.SetVoucher(guid).Result;
                return new[] { (string)created["status"], (string)check["status"], (string)use["status"], (string)again["status"], (string)again["message"], (string)again["error"]["message"] };
            }

            public string[] Payments()
            {
                // Sets the MAC address in the global parameters before the pairing runs.
                FormMain.globalParameters.MacAddress = "0A1B2C3D4E5F";
                // The URL and serial are written to the registry only for this block, then the old
                // values are put back.
                using (RegistryValues("IxsazoUrl", "http://127.0.0.1:18080/ixsazo", "IxsazoSerialNumber", "IX" + Digits(8)))
                {
                    JObject pairing = IxsazoPay.RunPairing().Result;
                    JObject doc = IxsazoPay.PostSaleDocumentAsync().Result;
                    string id = (string)doc["data"]["id"];
                    // The item is 2 × 7.50 = 15.00, so the cash payment of 20 covers it.
                    IxsazoPay.RunAsync($"documents/{id}/items", new { name = "Simit", quantity = 2, unitPrice = 7.5m, vatRate = 10 }).Wait();
                    JObject paid = IxsazoPay.RunAsync($"documents/{id}/payments", new { type = "CASH", amount = 20m }).Result;
                    JObject status = IxsazoPay.GetStatusDocumentAsync().Result;
                    // Another payment on the same document, made after the status check.
                    JObject closed = IxsazoPay.RunAsync($"documents/{id}/payments", new { type = "CASH", amount = 1m }).Result;
                    return new[] { (string)pairing["status"], (string)paid["data"]["state"], (string)paid["data"]["receiptNo"], (string)status["data"]["state"], (string)closed["status"] };
                }
            }

            public string[] Errors()
            {
                JObject person = SpecialApi.GetPerson(new { TCKN = Digits(11) }).Result;
                // FormRegisteredDocuments' document status update, on a table the transfer server does not hold
                dynamic update = Transfer.Update(1, new Dictionary<string, object> { { "STATUS", 1 } }, "NO_SUCH_TABLE");
                // Counts as done only when an answer came, its Message reads Successful and Data
                // is nonzero.
                bool done = update != null && update.Message == "Successful" && (int)update.Data != 0;
                return new[] { (string)person["status"], (string)person["message"], (string)person["error"]["message"], done.ToString(), ((int)update.Data).ToString(),
                    ((string)update.message).Contains("NO_SUCH_TABLE").ToString() };
            }

            // Sets registry values of the program (name, value, ...) until disposed, then puts the old ones back.
            static IDisposable RegistryValues(params string[] values)
            {
                var r = TeldeBex.Models.Registy.GetInstance();
                // For ("A", "x", "B", "y"), old holds A and B with their current values; values go
                // to A = x and B = y.
                var old = Enumerable.Range(0, values.Length / 2).Select(i => Tuple.Create(values[2 * i], r.ReadRegistry(values[2 * i]))).ToList();
                for (int i = 0; i < values.Length; i += 2) r.WriteRegistry(values[i], values[i + 1]);
                return new Restore(() =>
                {
                    // The restore writes straight to the program's key under CurrentUser rather
                    // than going through Registy.
                    using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Lanrilix\TeldeBex"))
                        foreach (var o in old)
                            if (o.Item2 == null) key.DeleteValue(o.Item1, false); else key.SetValue(o.Item1, o.Item2);
                });
            }

            class Restore : IDisposable
            {
                readonly Action action;
                public Restore(Action action) { this.action = action; }
                public void Dispose() { action(); }
            }
        }
    }
}
