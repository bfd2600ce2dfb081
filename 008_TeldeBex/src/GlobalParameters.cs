using System.Collections.Generic;

namespace TeldeBex
{
    /// <summary>
    /// The settings of this installation: work type (SERVER reads Logo's firm and period tables,
    /// LOCAL the unprefixed copies), Logo firm and period (001/01 until set), and the Logo cloud
    /// values of the settings file's LogoErpCloud node.
    /// </summary>
    public class GlobalParameters
    {
        public Models.workType WorkType { get; set; }
        public int Firmnr { get; set; } = 1;
        public int PeriyodNr { get; set; } = 1;
        public Dictionary<string, string> LogoErpCloud { get; } = new Dictionary<string, string>();
        // scale barcodes (BarcodeInfo): ';'-separated prefixes of weight and of piece-count barcodes, decimals of the weight
        public string WeightedProductFlags { get; set; }
        public string ScaledPieceProductFlags { get; set; }
        public byte getnumberOfDigitsForScales { get; set; } = 3;
        // Colors/AllFormsBackColor, a Color.ToArgb value (Tools.myBackColor)
        public string AllFormsBackColor { get; set; }

        /// <summary>
        /// The value of LogoErpCloud/key, or "" when the node is absent.
        /// </summary>
        public string LogoCloudValues(string key)
        {
            string value;
            return LogoErpCloud.TryGetValue(key, out value) ? value : string.Empty;
        }
    }
}
