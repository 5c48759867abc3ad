/*
 * Parses a numeric string into a double, accepting either a dot or a comma as the decimal mark.
 */
using System;

namespace DLL_RTXManager
{
    public partial class Structures
    {
        public static double ConvertiInDouble(string Value)
        {
            try
            {
                string Separator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                // Both marks become the current culture's separator, so "1.5" and "1,5" each parse
                // as 1.5.
                return Double.Parse(Value.Replace(".", Separator).Replace(",", Separator));
            }
            catch
            {
                // Any failure, including null or unparsable text, yields 0.
                return 0;
            }

        }
    }
}
