/*
 * Parses scanned barcodes into product code and quantity using prefix lists from
 * FormMain.globalParameters, queries two JSON validity endpoints through one shared HttpClient,
 * and adds a radio button that carries an extra string. BarcodeInfo.getBarcode calls the two
 * prefix checks to decide whether a barcode has a weight or a piece count embedded in it. Both
 * bemQuery services return a parsed JObject or null. Neither service throws to the caller, because
 * every failure is written to the console.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;

namespace TeldeBex
{
    /// <summary>
    /// Holds a product code and quantity; Weigher marks whether both were taken from inside the
    /// barcode rather than passed in.
    /// </summary>
    class BarcodeInfo
    {
        public BarcodeInfo(string Barcode, double Amount)
        {
            this.Barcode = Barcode;
            this.Amount = Amount;
            this.Weigher = false;
        }

        public string Barcode { get; set; }
        public double Amount { get; set; }
        public bool Weigher { get; set; }
        /// <summary>
        /// Returns true when the barcode starts with any prefix in the semicolon-separated
        /// WeightedProductFlags setting. Empty entries are skipped, and a null or empty setting
        /// gives false.
        /// </summary>
        public static bool getScaleFlagCheck(string aBarcode)
        {
            string tmpFlag = (!String.IsNullOrEmpty(FormMain.globalParameters.WeightedProductFlags)) ? FormMain.globalParameters.WeightedProductFlags : null;
            if (tmpFlag != null)
            {
                foreach (string str in tmpFlag.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (aBarcode.StartsWith(str.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Same prefix test as getScaleFlagCheck, but against ScaledPieceProductFlags, for barcodes
        /// that embed a piece count instead of a weight.
        /// </summary>
        public static bool getScaleFlagCheckForAmount(string aBarcode)
        {
            string tmpFlag = (!String.IsNullOrEmpty(FormMain.globalParameters.ScaledPieceProductFlags)) ? FormMain.globalParameters.ScaledPieceProductFlags : null;
            if (tmpFlag != null)
            {
                foreach (string str in tmpFlag.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (aBarcode.StartsWith(str.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Barcodes that are null, shorter than 13 characters or match no prefix come back with the
        /// given barcode and amount unchanged and Weigher false.
        /// </summary>
        public static BarcodeInfo getBarcode(string tmpBarcode, double tmpAmount)
        {
            BarcodeInfo aBarcodeInfo = new BarcodeInfo(tmpBarcode, tmpAmount);
            if (tmpBarcode != null && tmpBarcode.Length >= 13)
            {
                bool isScaleFlag = false;
                bool isScaleFlagForAmount = false;
                // Weighted prefixes win: the piece-count list is consulted only when no weighted
                // prefix matches, so a barcode matching both is treated as weighted.
                if (getScaleFlagCheck(tmpBarcode)){isScaleFlag = true;}
                else
                {
                    if (getScaleFlagCheckForAmount(tmpBarcode)) { isScaleFlagForAmount = true; };
                }
                if (isScaleFlag || isScaleFlagForAmount)
                {
                    // Only the first seven characters identify the product, and characters 7 to 11
                    // hold the quantity. Anything after index 11 is ignored.
                    aBarcodeInfo.Barcode = tmpBarcode.Substring(0, 7);
                    if (isScaleFlag)
                    {
                        // The configured digit count picks the divisor, and any count outside 1 to
                        // 5 keeps 1000. Example with prefix "27" weighted and count 3:
                        // "2712345012345" gives Barcode "2712345" and Amount 1234 / 1000 = 1.234.
                        byte tmpDigitCount = FormMain.globalParameters.getnumberOfDigitsForScales;
                        int devider = 1000;

                        if (tmpDigitCount == 1)
                            devider = 10;
                        else
                            if (tmpDigitCount == 2)
                            devider = 100;
                        else
                                if (tmpDigitCount == 3)
                            devider = 1000;
                        else
                                    if (tmpDigitCount == 4)
                            devider = 10000;
                        else
                                        if (tmpDigitCount == 5)
                            devider = 100000;
                        // If the five quantity characters are not numeric, Double.Parse throws a
                        // FormatException that this method does not catch.
                        aBarcodeInfo.Amount = Double.Parse(tmpBarcode.Substring(7, 5)) / devider;
                    }
                    if (isScaleFlagForAmount)
                    {
                        // Piece-count barcodes use the five digits as a whole count, with no
                        // divisor.
                        aBarcodeInfo.Amount = Double.Parse(tmpBarcode.Substring(7, 5));
                    }
                }
                aBarcodeInfo.Weigher = (isScaleFlag || isScaleFlagForAmount) ? true : false;
            }
            return aBarcodeInfo;
        }
    }
    /// <summary>
    /// Both lookups share one HttpClient created in the static constructor, so the timeout and
    /// headers below apply to every call.
    /// </summary>
    public class bemQuery
    {
        private static readonly HttpClient _client;

        static bemQuery()
        {
            _client = new HttpClient();
            // A 25-second timeout surfaces as an exception, which each method catches and turns
            // into a null result.
            _client.Timeout = TimeSpan.FromSeconds(25);
            _client.DefaultRequestHeaders.Accept.Clear();
            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }
        /// <summary>
        /// Sends a POST with no body, where all data travels in the query string. The extra query
        /// joins akodu, application and bayi with '|' in that order, not in parameter order.
        /// </summary>
        public static async Task<JObject> getBem(string device_id = "", string akodu = "", string bayi = "", string application = "")
        {
            // The base URL comes from the LicenseServerUrl app setting when present, otherwise
            // from the literal shown.
            var url = (System.Configuration.ConfigurationManager.AppSettings["LicenseServerUrl"] ?? "http://license.vendor.example") + "/mobile/getjsonresult?mykey=YOUR_LICENSE_KEY&progrestype=VALIDITYDATEWITHGUID";

            string dateStr = DateTime.Now.ToString("MM/dd/yyyy");
            var dataUrl = "&machine_id=" + device_id + "&Date=" + dateStr + "&extraQuery=" +
                          akodu + "|" + application + "|" + bayi;

            var urlTam = url + dataUrl;

            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Post, urlTam))
                {
                    using (var response = await _client.SendAsync(request))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            // İçerik akışını al
                            using (var contentStream = await response.Content.ReadAsStreamAsync())
                            {
                                using (var streamReader = new StreamReader(contentStream))
                                {
                                    using (var jsonReader = new JsonTextReader(streamReader))
                                    {
                                        try
                                        {
                                            // JObject.LoadAsync throws JsonReaderException when
                                            // the body is not a JSON object, and that case falls
                                            // through to return null.
                                            return await JObject.LoadAsync(jsonReader);
                                        }
                                        catch (JsonReaderException)
                                        {
                                            Console.WriteLine("Geçersiz JSON formatı.");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("İstek sırasında hata oluştu: " + ex.Message);
            }
            // Null covers a non-success status, unparseable JSON and any exception, so callers
            // cannot tell these apart.
            return null;
        }

        public static async Task<JObject> getLocalBem(string barTransferIpAddress)
        {
            // Girdi doğrulama
            if (string.IsNullOrWhiteSpace(barTransferIpAddress))
            {
                return null;
            }

            var url = "http://" + barTransferIpAddress.Trim() + "/api/Tools/BemCheck";

            try
            {
                using (var response = await _client.GetAsync(url))
                {
                    // Body'yi her durumda oku (2xx / 4xx / 5xx)
                    var body = await response.Content.ReadAsStringAsync();

                    // The body is read before the status is checked, so error responses with a
                    // JSON body still reach the caller.
                    if (string.IsNullOrWhiteSpace(body))
                        return null;

                    try
                    {
                        // A parsed object is returned whatever the status code. Callers must look
                        // for Message or MessageDetail to tell an error reply from a valid one.
                        var result = JObject.Parse(body);

                        // Hata yapısını ayır: HTTP 404 + Message/MessageDetail varsa "hatalı" say
                        if (response.StatusCode == System.Net.HttpStatusCode.NotFound
                            || result["Message"] != null
                            || result["MessageDetail"] != null)
                        {
                            return result;
                        }

                        // 2xx ama hata da dönmediyse BEM olarak kabul et
                        if (response.IsSuccessStatusCode)
                            return result;

                        // Diğer durumlarda güvenli davran
                        return result;
                    }
                    catch (JsonReaderException)
                    {
                        Console.WriteLine("Geçersiz JSON formatı (Local).");
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                // Connection failures are logged separately from other exceptions such as the
                // timeout, but both end in null.
                Console.WriteLine("getLocalBem bağlantı hatası: " + ex.Message);
            }
            catch (Exception ex)
            {
                Console.WriteLine("getLocalBem hatası: " + ex.Message);
            }

            return null;
        }



        /// <summary>
        /// Calls the same endpoint as getLocalBem, but streams and parses the body only for 2xx
        /// responses. Error bodies are discarded and give null.
        /// </summary>
        public static async Task<JObject> getLocalBem_(string barTransferIpAddress)
        {
            if (string.IsNullOrWhiteSpace(barTransferIpAddress))
            {
                return null;
            }

            var url= "http://" + barTransferIpAddress.Trim() + "/api/Tools/BemCheck";

            try
            {
                using (var response = await _client.GetAsync(url))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        // İçerik akışını al
                        using (var contentStream = await response.Content.ReadAsStreamAsync())
                        {
                            using (var streamReader = new StreamReader(contentStream))
                            {
                                using (var jsonReader = new JsonTextReader(streamReader))
                                {
                                    try
                                    {
                                        return await JObject.LoadAsync(jsonReader);
                                    }
                                    catch (JsonReaderException)
                                    {
                                        Console.WriteLine("Geçersiz JSON formatı (Local).");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("getLocalBem hatası: " + ex.Message);
            }
            return null;
        }
    }

    /// <summary>
    /// A RadioButton with one free-form string property for callers to attach their own data.
    /// </summary>
    public class MyRadioButton : RadioButton
    {
        public string ExtraProperty { get; set; }
    }
}
