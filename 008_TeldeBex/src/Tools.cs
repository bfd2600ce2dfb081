using System;
using System.Drawing;

namespace TeldeBex
{
    /// <summary>
    /// Shared calculation helpers: money rounding, unit codes, next record codes, the screens' back colour.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// The back colour of the themed screens: the settings' AllFormsBackColor (a Color.ToArgb value),
        /// or the dark blue of the grid headers when it is not set.
        /// </summary>
        public static Color myBackColor()
        {
            int argb;
            if (int.TryParse(FormMain.globalParameters?.AllFormsBackColor, out argb))
                return Color.FromArgb(argb);
            return Color.FromArgb(35, 48, 68);
        }

        /// <summary>
        /// Rounds an amount to the given digits, halves away from zero (2,675 gives 2,68). The double is
        /// rounded as the decimal it shows, so binary fractions do not round it down.
        /// </summary>
        public static double yuvarlaTL(double value, int digits)
        {
            return (double)yuvarlaTL((decimal)value, digits);
        }

        public static decimal yuvarlaTL(decimal value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds to the nearest value of the given digits, halves away from zero.
        /// </summary>
        public static double RoundToNearest(double value, int digits)
        {
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The e-document unit of a sold quantity: a fractional quantity is a weighed item sold in grams
        /// ("GRM"; the caller multiplies the quantity by 1000), a whole one is pieces ("C62").
        /// </summary>
        public static string GetUnitCode(double amount)
        {
            return amount % 1 != 0 ? "GRM" : "C62";
        }

        /// <summary>
        /// The code after lastCode: its last digits counted up by one with carry, keeping their width
        /// ("V0009" gives "V0010", "A-99" gives "A-100"). A code without digits gets "1" added; no code
        /// at all starts at "1".
        /// </summary>
        public static string Numarator(string lastCode)
        {
            if (string.IsNullOrEmpty(lastCode))
                return "1";

            char[] code = lastCode.ToCharArray();
            int i = code.Length - 1;
            while (i >= 0 && code[i] == '9')
            {
                code[i] = '0';
                i--;
            }
            if (i >= 0 && char.IsDigit(code[i]))
            {
                code[i]++;
                return new string(code);
            }
            return new string(code, 0, i + 1) + "1" + new string(code, i + 1, code.Length - i - 1);
        }
    }
}
