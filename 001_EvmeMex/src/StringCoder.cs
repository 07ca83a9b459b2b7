/*
 * Converts text to and from a marked Base64 form: ToBase64 adds the =ARCPLUS= prefix and swaps '/'
 * for '_', and ToUFT8 reverses this. Unmarked, null or undecodable input, and input shorter than
 * nine characters, comes back unchanged, because every exception is swallowed.
 */
using System;
using System.Text;

namespace EvmeMex
{
    class StringCoder
    {
        public static string ToUFT8(string s)
        {
            if (s == String.Empty)
                return s;

            string str = s;    
            try
            {
                if (s.Substring(0, 9) == "=ARCPLUS=")               
                //' Es un texto codificado en base64
                    str = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(s.Substring(9).Replace('_', '/')));
            }
            catch  { }

            return str;
        }

        public static string ToBase64(string s)
        {
            if (s == String.Empty)
                return s;

            string str = s;
            try
            {
                str = String.Concat("=ARCPLUS=", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(s))).Replace('/', '_');
            }
            catch { }

            return str;
        }
    }
}
