namespace CustomNames
{
    /// <summary>
    /// Builds the spreadsheet number-format strings saved as a name's numberFormat, which the
    /// report puts on the cell. "[$]" stands for the currency symbol: the report fills it from the
    /// name's CultureInfoName.
    /// </summary>
    public static class NumberFormatGenerator
    {
        private static string Digits(string integer, int decimals)
        {
            return decimals > 0 ? integer + "." + new string('0', decimals) : integer;
        }

        /// <summary>
        /// The negative styles in the editors' order: minus in black, no minus in red, parentheses
        /// in black, parentheses in red.
        /// </summary>
        private static string Negative(string format, int negIndex)
        {
            switch (negIndex)
            {
                case 1: return format + ";[Red]" + format;
                case 2: return format + ";(" + format + ")";
                case 3: return format + ";[Red](" + format + ")";
                default: return format;
            }
        }

        public static string Number(int decimals, bool sep1000, int negIndex)
        {
            return Negative(Digits(sep1000 ? "#,##0" : "0", decimals), negIndex);
        }

        public static string Currency(int decimals, string symbol, int negIndex)
        {
            return Negative("[$]" + Digits("#,##0", decimals), negIndex);
        }

        public static string Accounting(int decimals, string symbol)
        {
            string digits = Digits("#,##0", decimals);
            return "_-[$]* " + digits + "_-;-[$]* " + digits + "_-;_-[$]* \"-\"_-;_-@_-";
        }

        public static string Percentage(int decimals)
        {
            return Digits("0", decimals) + "%";
        }
    }
}
