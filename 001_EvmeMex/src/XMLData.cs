/*
 * Keeps settings as text in a key-value store, converting typed values to strings on the way in
 * and parsing them back on the way out. Nullable getters return null for a missing key; the
 * 2-suffixed ones return the supplied default instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Globalization;

namespace EvmeMex
{
    /// <summary>
    /// Event payload whose constructor copies each argument into the field of the same name.
    /// </summary>
    internal class SkyEventArgs : EventArgs
    {
        public bool HDRISkyLight;
        public bool Shadows;
        public bool UseAlsoForBackground;
        public decimal Twist;
        public decimal Intensity;

        public SkyEventArgs(bool HDRISkyLight, bool Shadows, bool UseAlsoForBackground, decimal Twist, decimal Intensity)
        {
            this.HDRISkyLight = HDRISkyLight;
            this.Shadows = Shadows;
            this.UseAlsoForBackground = UseAlsoForBackground;
            this.Twist = Twist;
            this.Intensity = Intensity;
        }
    }
    
    public class XMLData
    {
        /// <summary>
        /// Every AddData overload uses Dictionary.Add, which throws ArgumentException on an
        /// existing key, so values cannot be overwritten through them.
        /// </summary>
        private Dictionary<string, string> data = new Dictionary<string, string>();

        // add to data
        public void AddData(string identifier, string value)
        {
            data.Add(identifier, value);
        }

        public void AddData(string identifier, bool value)
        {
            data.Add(identifier, value ? "true" : "false");
        }

        public void AddData(string identifier, Color value)
        {
            data.Add(identifier, ColorTranslator.ToHtml(value));
        }

        public void AddData(string identifier, decimal value)
        {
            // Invariant culture keeps '.' as the decimal point, e.g. 1.5 stays "1.5" on any
            // machine, matching the parse in GetDataAsDecimal.
            data.Add(identifier, value.ToString(CultureInfo.InvariantCulture));
        }

        // get from data; return null if invalid / empty

        public string GetData(string identifier)
        {
            if (data.ContainsKey(identifier)) { return data[identifier]; }
            else { return null; }
        }

        public string GetData2(string identifier, string def)
        {
            if (data.ContainsKey(identifier)) { return data[identifier]; }
            else { return def; }
        }

        public int? GetDataAsInt(string identifier)
        {
            String str = GetData(identifier);
            if (str != null)
            {
                int ret = 0;
                if (Int32.TryParse(str, out ret)) { return ret; }
            }
            return null;
        }
        public int GetDataAsInt2(string identifier, int def)
        {
            String str = GetData(identifier);
            if (str != null)
            {
                // TryParse sets ret to 0 on failure, so def is returned explicitly instead.
                int ret = def;
                if (Int32.TryParse(str, out ret)) { return ret; }
            }
            return def;
        }

        public decimal? GetDataAsDecimal(string identifier)
        {
            String str = GetData(identifier);
            if (str != null)
            {
                decimal rv = 0;
                // NumberStyles.Any also accepts thousands separators and exponents, e.g. "1,000.5"
                // gives 1000.5.
                if (Decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture,out rv)) { return rv; }
            }
            return null;
        }

        public decimal GetDataAsDecimal2(string identifier, decimal def)
        {
            String str = GetData(identifier);
            if (str != null)
            {
                decimal rv = def;
                if (Decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out rv)) { return rv; }
            }
            return def;
        }

        public bool? GetDataAsBool(string identifier)
        {
            String str = GetData(identifier);
            if (str != null)
            {
                bool b = false;
                // Accepts "true" or "false" in any case, so AddData(bool) values round-trip; "1"
                // gives null.
                if (Boolean.TryParse(str, out b)) { return b; }
            }
            return null;
        }

        public Color? GetDataAsColor(string identifier)
        {
            String str = GetData(identifier);
            if (str != null)
            {
                // Text that FromHtml rejects yields Color.Black, so null here means only that the
                // key is absent.
                try { return ColorTranslator.FromHtml(str); }
                catch (Exception) { return Color.Black; }
            }
            return null;
        }


        /// <summary>
        /// return the underlying dictionary
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ToDictionary()
        {
            // Returns the live dictionary, not a copy, so caller changes are seen by later GetData
            // calls.
            return data;
        }
    }
}
