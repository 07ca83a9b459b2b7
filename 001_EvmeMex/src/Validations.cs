using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvmeMex
{
    static class Validations
    {
        public static bool isAlphanumeric(string StrIn)
        {
            // The pattern is not anchored at the end. Comparing the match length with the input
            // length makes it whole-string: a letter, then letters, digits, underscores or
            // whitespace. An empty string fails because the pattern requires one letter, so
            // nothing matches.
            Regex r = new Regex(@"^([a-z]|[A-Z]){1}([a-z]|[A-Z]|_|[0-9]|\s)*");
            Match m = r.Match(StrIn);
            return m.Success && m.Length == StrIn.Length;
        }

        public static bool validateMaterialName(string StrIn)
        {
            if (isAlphanumeric(StrIn) == false)
            {
                MessageBox.Show(strings.MATERIALALPHANUM);
                return false;
            }

            // The reserved names are matched case-insensitively through ToUpper, but trailing
            // spaces would pass.
            if (StrIn.ToUpper() == "DEFAULT" || StrIn.ToUpper() == "NO MATERIAL")
            {
                MessageBox.Show(strings.MATERIALBADNAME);
                return false;
            }

            return true;
        }
    }
}
