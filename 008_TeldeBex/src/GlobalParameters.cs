using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace TeldeBex
{
    /// <summary>
    /// The settings of this installation, read from the settings file (BsConfiguration.xml, root
    /// Settings; XmlClass): work type (SERVER reads Logo's firm and period tables, LOCAL the
    /// unprefixed copies), Logo firm and period (001/01 until set), the Logo user and key code the
    /// program logs in with, and the values the screens read. Flags hold TRUE or FALSE, as
    /// FormSettings writes them.
    /// </summary>
    public class GlobalParameters
    {
        public Models.workType WorkType { get; set; }
        public int Firmnr { get; set; } = 1;
        public int PeriyodNr { get; set; } = 1;
        public string UserName { get; set; }
        public string UserPassword { get; set; }
        public int KeyCode { get; set; }
        public Dictionary<string, string> LogoErpCloud { get; } = new Dictionary<string, string>();
        public string MacAddress { get; set; }
        public short Priority { get; set; }
        public string WeightedProductFlags { get; set; }
        public string ScaledPieceProductFlags { get; set; }
        // Colors/AllFormsBackColor, a Color.ToArgb value (Tools.myBackColor)
        public string AllFormsBackColor { get; set; }
        public byte getnumberOfDigitsForScales { get; set; } = 3;
        public string getGeniusPath { get; set; }
        public string ViewName { get; set; } = "NAME";
        public bool ItemTwoNameView { get; set; }
        public string SenderLabelCode { get; set; }
        public bool PavoLogWrite { get; set; }
        public string ConfirmationCode { get; set; }
        public string BranchForSalons { get; set; } = "-1";
        private readonly Dictionary<int, int> geniusDepartments = new Dictionary<int, int>();

        public string DecimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        public GlobalParameters()
        {
        }

        public GlobalParameters(XmlDocument settings)
        {
            string Value(string path, string defaultValue)
            {
                XmlNode node = settings.SelectSingleNode("/Settings/" + path);
                return node != null && node.InnerText.Trim() != "" ? node.InnerText.Trim() : defaultValue;
            }
            WorkType = Value("workType", "").ToUpper().Contains("SERVER") ? Models.workType.SERVER : Models.workType.LOCAL;
            Firmnr = int.Parse(Value("Firmnr", "1"));
            PeriyodNr = int.Parse(Value("PeriyodNr", "1"));
            UserName = Value("UserName", "");
            UserPassword = Value("UserPassword", "");
            int keyCode;
            KeyCode = int.TryParse(Value("KeyCode", ""), out keyCode) ? keyCode : 0;
            XmlNode cloud = settings.SelectSingleNode("/Settings/LogoErpCloud");
            if (cloud != null)
                foreach (XmlNode child in cloud.ChildNodes)
                    LogoErpCloud[child.Name] = child.InnerText;
            short priority;
            Priority = short.TryParse(Value("Priority", ""), out priority) ? priority : (short)0;
            WeightedProductFlags = Value("WeightedProductFlags", "");
            ScaledPieceProductFlags = Value("ScaledPieceProductFlags", "");
            getnumberOfDigitsForScales = byte.Parse(Value("NumberOfDigitsForScales", "3"));
            getGeniusPath = Value("Genius/Path", "");
            // [{"id":1,"logoVat":"20","geniusDept":"1"}, ...] as FormSettings saves the VAT rows.
            foreach (JToken row in JArray.Parse(Value("Genius/VatRateDepartmentMatching", "[]")))
            {
                int vat, dept;
                if (int.TryParse((string)row["logoVat"], out vat) && int.TryParse((string)row["geniusDept"], out dept) && !geniusDepartments.ContainsKey(vat))
                    geniusDepartments.Add(vat, dept);
            }
            AllFormsBackColor = Value("Colors/AllFormsBackColor", "");
            ViewName = Value("ViewName", "NAME");
            ItemTwoNameView = Value("ItemTwoNameView", "").Contains("TRUE");
            SenderLabelCode = Value("SenderLabelCode", "");
            PavoLogWrite = Value("PavoLogWrite", "").Contains("TRUE");
            ConfirmationCode = Value("ConfirmationCode", "");
            BranchForSalons = Value("BranchForSalons", "-1");
            MacAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a != "") ?? "";
        }

        /// <summary>
        /// The value of LogoErpCloud/key, or "" when the node is absent.
        /// </summary>
        public string LogoCloudValues(string key)
        {
            string value;
            return LogoErpCloud.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// The Genius department of a VAT rate, or -1 when no row of Genius/VatRateDepartmentMatching names it.
        /// </summary>
        public int getGeniusDeptNr(int vat)
        {
            int dept;
            return geniusDepartments.TryGetValue(vat, out dept) ? dept : -1;
        }
    }
}
