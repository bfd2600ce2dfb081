using System.Globalization;

namespace TeldeBex
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// True when the text is a number in the current culture (sign, digits, decimal separator).
        /// </summary>
        public static bool isNumeric(this string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }
    }
}
