using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using TeldeBex;
using TeldeBex.ApiServices;
using TeldeBex.Integrator;
using TeldeBex.Restaurant;
using Xunit;

namespace EnterpriseApplications.Tests
{
    // TeldeBex's service clients against the web services stand-in on 127.0.0.1:18080 (run-tests.sh starts it), in a domain
    // with the program's App.config. The transfer server's address is BsConfiguration.xml's BarTransferIp.
    public class TeldeBexClientsTests
    {
        [Fact]
        public void AnEInvoiceSentThroughHizliComesWithItsDocumentAndIsListedAtTheReceiversAktifbank() =>
            Assert.Equal(new[] { "True", "%PDF", "daha önce gönderilmiş.", "NotFound", "1", "True", "%PDF" }, Domain.Value.EInvoice());

        [Fact]
        public void AGiftVoucherCreatedCheckedAndUsedCannotBeUsedAgain() =>
            Assert.Equal(new[] { "OK", "OK", "OK", "ERROR", "Hediye çeki daha önce kullanılmış.", "HTTP Hatası: 409 - Conflict" }, Domain.Value.GiftVoucher());

        [Fact]
        public void ADeskOpenedAndLockedReadsBackLockedUntilUnlocked() =>
            Assert.Equal(new[] { "True", "LockedSuccessfully", "True True", "1", "1", "True", "False" }, Domain.Value.Desk());

        [Fact]
        public void TheIxsazoAndPavoPaymentClientsCompleteASale() =>
            Assert.Equal(new[] { "OK", "COMPLETED", "1", "IDLE", "ERROR", "False", "False", "4", "E-Arşiv Fatura", "True" }, Domain.Value.Payments());

        [Fact]
        public void TheLicenceServerAndTheTransferServersBemCheckRefuse() =>
            Assert.Equal(new[] { "True", "", "Lisans bulunamadı." }, Domain.Value.Licence());

        [Fact]
        public void ErrorAnswersReachTheCallersInTheShapeTheyRead() =>
            Assert.Equal(new[] { "ERROR", "Kişi bulunamadı.", "HTTP Hatası: 404 - Not Found", "False", "0", "True" }, Domain.Value.Errors());

        static readonly Lazy<Worker> Domain = new Lazy<Worker>(() => TeldeBexDomain.Create<Worker>("clients"));

        public class Worker : MarshalByRefObject
        {
            static readonly Random random = new Random();
            static string Digits(int n) => string.Concat(Enumerable.Range(0, n).Select(i => random.Next(1, 10)));
            // The anonymous answers of PavoIntegration are internal to TeldeBex.
            static object P(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

            public string[] EInvoice()
            {
                string sender = Digits(10), receiver = Digits(10);
                // Hızlı takes its address from App.config (the settings screen saves no ServiceUrl), Aktifbank from its ServiceUrl.
                IntegratorParameters.SaveConfig(new IntegratorConfig
                {
                    ActiveIntegrator = IntegratorType.HizliBilisim,
                    Providers =
                    {
                        new ProviderSetting { Type = IntegratorType.HizliBilisim, ServiceUrl = "", Username = sender, Password = "hz", MeslekMensubuKey = "MM" },
                        new ProviderSetting { Type = IntegratorType.Pavo, ServiceUrl = "http://127.0.0.1:18080", Username = receiver, Password = "ak" },
                    }
                });
                try
                {
                    var client = new HizliApiClient();
                    string uuid = client.GetUUID();
                    var model = new InvoiceRequestModel
                    {
                        AppType = 1,
                        LocalId = 7,
                        InvoiceModel = new InvoiceModel
                        {
                            invoiceheader = new InvoiceHeader
                            {
                                UUID = uuid, Invoice_ID = client.GetInvoiceId(7, "TST"), ProfileID = "TEMELFATURA", InvoiceTypeCode = "SATIS",
                                IssueDate = DateTime.Now.ToString("yyyy-MM-dd"), DocumentCurrencyCode = "TRY", LineExtensionAmount = 100, TaxInclusiveAmount = 120, PayableAmount = 120,
                                Taxes = new List<TaxItem> { new TaxItem { Tax_Code = "0015", Tax_Name = "KDV", Tax_Base = 100, Tax_Perc = 20, Tax_Amnt = 20 } }
                            },
                            customer = new Customer { IdentificationID = receiver, PartyName = "ALICI A.Ş." },
                            invoiceLines = new List<InvoiceLine> { new InvoiceLine { ID = 1, Item_Name = "Çay", Quantity_Amount = 2, Quantity_Unit_User = "C62", Price_Amount = 50, Price_Total = 100 } }
                        }
                    };
                    var sent = client.SendInvoiceAsync(new List<InvoiceRequestModel> { model }).Result;
                    // FormIntegration's way to the document
                    JObject file = client.GetEndPoint("GetDocumentFile", new Dictionary<string, string> { { "AppType", "1" }, { "Uuid", uuid }, { "Tur", "PDF" }, { "IsDraft", "false" } }).Result;
                    var again = client.SendInvoiceAsync(new List<InvoiceRequestModel> { model }).Result;
                    var missing = Assert.Throws<AggregateException>(() => client.GetEndPoint("GetDocumentFile", new Dictionary<string, string> { { "AppType", "1" }, { "Uuid", Guid.NewGuid().ToString() } }).Result);

                    var aktifbank = PavoIntegration.pavointegration();
                    object login = aktifbank.Authenticate().Result;
                    string token = (string)((JObject)P(login, "Content"))["token"];
                    object list = aktifbank.ApiMethod(token, "GetIncomingInvoiceList", "").Result;
                    var incoming = (JArray)P(list, "data");
                    var pdf = aktifbank.GetPdfAsync(token, (string)incoming[0]["invoiceId"]).Result;
                    return new[] { sent[0].IsSucceeded.ToString(), Encoding.ASCII.GetString(Convert.FromBase64String((string)file["DocumentFile"])).Substring(0, 4),
                        again[0].IsSucceeded ? "" : again[0].Message.Substring(again[0].Message.IndexOf("daha")), missing.InnerException.Data["StatusCode"].ToString(),
                        incoming.Count.ToString(), ((string)incoming[0]["invoiceNo"] == model.InvoiceModel.invoiceheader.Invoice_ID).ToString(), Encoding.ASCII.GetString(pdf.PdfData, 0, 4) };
                }
                finally
                {
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integrator_settings.xml.enc"));
                }
            }

            public string[] GiftVoucher()
            {
                string guid = Guid.NewGuid().ToString().ToUpperInvariant();
                JObject created = GiftVoucherApi.CreateVoucher(new { GUID = guid, TOTAL = 50m, TELNR1 = "5551112233", MAX_USAGE = 1 }).Result;
                JObject check = GiftVoucherApi.GetVoucher(guid).Result;
                JObject use = GiftVoucherApi.SetVoucher(guid).Result;
                JObject again = GiftVoucherApi.SetVoucher(guid).Result;
                return new[] { (string)created["status"], (string)check["status"], (string)use["status"], (string)again["status"], (string)again["message"], (string)again["error"]["message"] };
            }

            public string[] Desk()
            {
                var service = new RestaurantService();
                JObject salons = service.GetSalonsAndDesksAsync(0).Result;
                Desk free = salons["data"][0]["desks"].ToObject<List<Desk>>().First(d => !d.isFull);
                JObject open = service.OpenAndLockDeskAsync(1, free.deskId, 3, 0, "S3").Result;
                Desk read = service.GetSalonsAndDesksAsync(0).Result["data"][0]["desks"].ToObject<List<Desk>>().Single(d => d.deskId == free.deskId);
                // FormRestaurantMenu's reading of the desks, and its unlock through Transfer.Update
                dynamic rows = Transfer.getResult("SELECT * FROM BS_EXPRESS_DESKS WITH (NOLOCK) WHERE SALONREF=1");
                dynamic row = ((JArray)rows.Data).Single(r => (int)r["LOGICALREF"] == free.deskId);
                dynamic unlock = Transfer.Update(free.deskId, new Dictionary<string, object> { { "LOCKED", 0 } }, "BS_EXPRESS_DESKS");
                bool done = unlock != null && unlock.Message == "Successful" && (int)unlock.Data != 0;
                Desk after = service.GetSalonsAndDesksAsync(0).Result["data"][0]["desks"].ToObject<List<Desk>>().Single(d => d.deskId == free.deskId);
                return new[] { ((bool)open["success"]).ToString(), (string)open["situation"], read.isFull + " " + read.isLocked, ((int)row.LOCKED).ToString(), ((int)row.ACTIVE).ToString(),
                    done.ToString(), after.isLocked.ToString() };
            }

            public string[] Payments()
            {
                FormMain.globalParameters.MacAddress = "0A1B2C3D4E5F";
                string pavoSerial = "PAV" + Digits(9);
                using (RegistryValues("IxsazoUrl", "http://127.0.0.1:18080/ixsazo", "IxsazoSerialNumber", "IX" + Digits(8),
                    "PavoRestUrl", "http://127.0.0.1:18080/pavo", "PavoSerialNumber", pavoSerial))
                {
                    JObject pairing = IxsazoPay.RunPairing().Result;
                    JObject doc = IxsazoPay.PostSaleDocumentAsync().Result;
                    string id = (string)doc["data"]["id"];
                    IxsazoPay.RunAsync($"documents/{id}/items", new { name = "Simit", quantity = 2, unitPrice = 7.5m, vatRate = 10 }).Wait();
                    JObject paid = IxsazoPay.RunAsync($"documents/{id}/payments", new { type = "CASH", amount = 20m }).Result;
                    JObject status = IxsazoPay.GetStatusDocumentAsync().Result;
                    JObject closed = IxsazoPay.RunAsync($"documents/{id}/payments", new { type = "CASH", amount = 1m }).Result;

                    // FormIntegrationSend's sale through Pavo: sequence, pairing, then CompleteSale with a new handle
                    PavoPay.SetSequence(1, 1);
                    dynamic paired = PavoPay.CallPairingAsync(1).Result;
                    var product = new { Name = "Çay", CodeType = false, Code = "ADET", Tax = "KDV20", Quantity = 2d, UnitPrice = 25f, GrossPriceAmount = 50f, TotalPriceAmount = 50f, Discount = (object)null };
                    var data = new
                    {
                        TransactionHandle = PavoPay.GetTransactionHandle(1),
                        Value = new { ModuleName = "Galnerel", ModuleVersion = "1.0.0", PayType = 1, TotalAmount = 50f, TotalPayableAmount = 50f, Products = new[] { product },
                            PayDefinition = new[] { new { PaymentType = 29, Amount = 50f } }, AllowanceCharge = (object)null,
                            Customer = new { OptionType = 1, First = "Ali", Last = "Veli", Company = "", Tax = "11111111111" } }
                    };
                    dynamic sale = PavoPay.RunAsync(payload: data, method: "CompleteSale").Result;
                    return new[] { (string)pairing["status"], (string)paid["data"]["state"], (string)paid["data"]["receiptNo"], (string)status["data"]["state"], (string)closed["status"],
                        ((bool)paired.HasError).ToString(), ((bool)sale.HasError).ToString(), ((int)sale.Data.StatusId).ToString(), (string)sale.Data.FinancialDocuments[0].Type.Name,
                        ((string)sale.Data.SaleNumber).StartsWith(pavoSerial).ToString() };
                }
            }

            public string[] Licence()
            {
                var console = new StringWriter();
                TextWriter was = Console.Out;
                Console.SetOut(console);
                JObject bem = bemQuery.getBem(FormMain.globalParameters.MacAddress, "", "", "TeldeBex").Result;
                Console.SetOut(was);
                JObject local = bemQuery.getLocalBem(Transfer.getTransferIp).Result;
                // no answer and nothing printed: the server was reached and refused
                return new[] { (bem == null).ToString(), console.ToString(), (string)local["Message"] };
            }

            public string[] Errors()
            {
                JObject person = SpecialApi.GetPerson(new { TCKN = Digits(11) }).Result;
                // FormRegisteredDocuments' document status update, on a table the transfer server does not hold
                dynamic update = Transfer.Update(1, new Dictionary<string, object> { { "STATUS", 1 } }, "NO_SUCH_TABLE");
                bool done = update != null && update.Message == "Successful" && (int)update.Data != 0;
                return new[] { (string)person["status"], (string)person["message"], (string)person["error"]["message"], done.ToString(), ((int)update.Data).ToString(),
                    ((string)update.message).Contains("NO_SUCH_TABLE").ToString() };
            }

            // Sets registry values of the program (name, value, ...) until disposed, then puts the old ones back.
            static IDisposable RegistryValues(params string[] values)
            {
                var r = TeldeBex.Models.Registy.GetInstance();
                var old = Enumerable.Range(0, values.Length / 2).Select(i => Tuple.Create(values[2 * i], r.ReadRegistry(values[2 * i]))).ToList();
                for (int i = 0; i < values.Length; i += 2) r.WriteRegistry(values[i], values[i + 1]);
                return new Restore(() =>
                {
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
