/*
 * Adds helpers to the Data class: rounding of doubles through their current-culture string,
 * packing of two-digit time strings into an integer and back, predicates that test integer columns
 * of an IFields record, and a private table that expands one numeric code into byte settings. The
 * predicates read each column through DBFieldByName and AsInteger. A DBNull column therefore
 * counts as 0, while a column missing from the record makes FindField return null and the property
 * access throw. None of these methods keep state between calls.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Globalization;
using EntiretyObjects.Core_Code;

namespace EntiretyObjects
{
    #region Data Class

    public partial class Data : IData
    {
        /// <summary>
        /// Only the first digit past the kept ones chooses the path. If it is 5, the result is the
        /// truncated value plus one unit in the last kept place, signed like the number, so halves
        /// go away from zero. Any other digit falls back to Math.Round. With '.' as separator,
        /// 2.345 and digits 2 give strNum "2.345", dotpos 1, the digit "5", truncated 2.34 and the
        /// result 2.35; -2.345 gives -2.35.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double RoundToNearest(double number, int digits)
        {
            #region Code

            CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            string strNum = Convert.ToString(number);
            string strAfterDigits;
            int dotpos = strNum.LastIndexOf(ci.NumberFormat.CurrencyDecimalSeparator);
            int afterDigits;

            double truncated, reOrginalForm;

            // Numbers with no separator, or with at most digits decimals, skip this block and are
            // returned unchanged.
            if ((strNum.Length - (dotpos + 1) > digits) && dotpos != -1)
            {
                strAfterDigits = strNum.Substring(dotpos + digits + 1, 1);
                afterDigits = Convert.ToInt32(strAfterDigits);
                // Cuts the string right after the kept digits and parses it back with the current
                // culture, so truncated carries no rounding yet.
                truncated = (double)(Convert.ToDecimal(strNum.Substring(0, dotpos + digits + 1)));

                if (afterDigits == 5)
                {
                    reOrginalForm = truncated + (Math.Sign(number) / Math.Pow(10, digits));
                }
                else
                {
                    // Reached when the first dropped digit is not 5; for example, 2.344 with
                    // digits 2 gives 2.34 and 2.346 gives 2.35.
                    reOrginalForm = Math.Round(number, digits);
                }

                return reOrginalForm;
            }

            return number;

            #endregion Code

        }

        /// <summary>
        /// Reads two-digit fields at offsets 0, 3 and 6, so input is expected in the shape
        /// "HH:MM:SS" with any single character between the parts. Hours go to bits 24 and up,
        /// minutes to bits 16 to 23 and seconds to bits 8 to 15, and the low byte stays 0. Example:
        /// "12:34:56" gives (12 &lt;&lt; 24) + (34 &lt;&lt; 16) + (56 &lt;&lt; 8) = 203569152.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int TimeCalc(string ftime)
        {
            try
            {
                return (Convert.ToInt32(ftime.Substring(0, 2)) << 24) + (Convert.ToInt32(ftime.Substring(3, 2)) << 16) + (Convert.ToInt32(ftime.Substring(6, 2)) << 8);
            }
            catch (Exception)
            {
                // A null, too short or non-numeric string ends here, so -1 tells callers the parse
                // failed.
                return -1;
            }
        }

        /// <summary>
        /// Reverses the packing above for hours and minutes only: 16777216 is 2^24 and 65536 is
        /// 2^16, and the seconds byte is dropped. Parts are not zero-padded, so (9 &lt;&lt; 24) +
        /// (5 &lt;&lt; 16) yields "9:5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string TimeCalc(int Ftime)
        {
            string strRetVal;

            try
            {
                strRetVal = Convert.ToString(Ftime / 16777216) + ":" + Convert.ToString(Ftime % 16777216 / 65536);
            }
            catch (Exception)
            {
                strRetVal = "";
            }

            return strRetVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool isCash(IFields Fields)
        {
            bool bRetval;

            // stmid is read only when belgetip is 2, because && stops at the first false test.
            bRetval = (Fields.DBFieldByName("belgetip").AsInteger == 2 && (Fields.DBFieldByName("stmid").AsInteger == 1));

            return bRetval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool BitmiscModeControl(IFields Fields)
        {
            bool bRetval;

            // The column is looked up again for each of the three comparisons.
            bRetval = ((Fields.DBFieldByName("bilgiid").AsInteger == 0)
                    || (Fields.DBFieldByName("bilgiid").AsInteger == 4)
                    || (Fields.DBFieldByName("bilgiid").AsInteger == 5));

            return bRetval;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool BitBordroNotChecked(IFields Fields)
        {
            bool bRetval;

            bRetval = (Fields.DBFieldByName("bordrotiid").AsInteger == 1);

            return bRetval;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool BitKasaIslemi(IFields Fields)
        {
            bool bRetval;

            // Same shape as isCash, but it tests kasacar instead of stmid.
            bRetval = (Fields.DBFieldByName("belgetip").AsInteger == 2 && (Fields.DBFieldByName("kasacar").AsInteger == 1));

            return bRetval;
        }

        #region FisBilgi

        /// <summary>
        /// Expands a code passed as bObjid into a set of byte settings. Every field starts at 0,
        /// and each if block matches a different code, so at most one block applies. An unknown
        /// code leaves all fields 0, and fields a block does not set also stay 0. For every listed
        /// code, bilgiid equals the code itself, while bobjid only takes 1, 2 or 3.
        /// </summary>
        private class FisBilgi
        {
            public byte bobjid;
            public byte bilgiid;
            public byte belgetipid;
            public byte fisacc;
            public byte masteref;
            public byte registryop;
            public byte grouping;


            [MethodImpl(MethodImplOptions.NoInlining)]
            public FisBilgi(int bObjid)
            {
                #region Code

                bobjid = 0;
                bilgiid = 0;
                belgetipid = 0;
                fisacc = 0;
                masteref = 0;
                registryop = 0;
                grouping = 0;

                if (bObjid == 8)
                { //Fis
                    bobjid = 2;
                    bilgiid = 8;
                    belgetipid = 3;
                    fisacc = 4;
                    masteref = 38;
                    registryop = 0;
                }

                if (bObjid == 3)
                { //Satis Siparis
                    bobjid = 2;
                    bilgiid = 3;
                    belgetipid = 1;
                    fisacc = 1;
                    masteref = 33;
                    registryop = 1;
                    // grouping becomes 1 only for codes 3, 2 and 6.
                    grouping = 1;
                }

                if (bObjid == 7)
                { //Iade
                    bobjid = 2;
                    bilgiid = 7;
                    belgetipid = 3;
                    fisacc = 4;
                    masteref = 37;
                    registryop = 0;
                }

                if (bObjid == 2)
                { //Satis
                    bobjid = 2;
                    bilgiid = 2;
                    belgetipid = 1;
                    fisacc = 1;
                    masteref = 32;
                    registryop = 1;
                    grouping = 1;
                }

                if (bObjid == 1)
                { //Alis Siparis
                    bobjid = 1;
                    bilgiid = 1;
                    belgetipid = 1;
                    fisacc = 1;
                    masteref = 31;
                    registryop = 1;
                }

                if (bObjid == 6)
                { //Alis
                    bobjid = 1;
                    bilgiid = 6;
                    belgetipid = 3;
                    fisacc = 4;
                    masteref = 36;
                    registryop = 0;
                    grouping = 1;
                }

                if (bObjid == 26)
                { //Stok Giris
                    bobjid = 1;
                    bilgiid = 26;
                    belgetipid = 1;
                    fisacc = 1;
                }

                // Code 25 sets only bobjid, bilgiid and belgetipid, so fisacc, masteref,
                // registryop and grouping stay 0.
                if (bObjid == 25)
                { //Stok Cikis
                    bobjid = 3;
                    bilgiid = 25;
                    belgetipid = 2;
                }

                if (bObjid == 50)
                {
                    bobjid = 3;
                    bilgiid = 50;
                    belgetipid = 1;
                    fisacc = 1;
                }

                if (bObjid == 51)
                {
                    bobjid = 3;
                    bilgiid = 51;
                    belgetipid = 3;
                    fisacc = 4;
                }

                if (bObjid == 11)
                {
                    bobjid = 3;
                    bilgiid = 11;
                    belgetipid = 3;
                    fisacc = 4;
                }

                if (bObjid == 12)
                {
                    bobjid = 3;
                    bilgiid = 12;
                    belgetipid = 3;
                    fisacc = 4;
                }

                if (bObjid == 13)
                {
                    bobjid = 3;
                    bilgiid = 13;
                    belgetipid = 1;
                    fisacc = 1;
                }

                if (bObjid == 14)
                {
                    bobjid = 3;
                    bilgiid = 14;
                    belgetipid = 1;
                    fisacc = 1;
                }

                #endregion
            }
        }

        #endregion
    }

    #endregion Data Class
}
