/*
 * Reads typed values from the attributes of one XML node and falls back to a default the caller
 * supplies. Each public getter gets the raw string from a private lookup, which returns null when
 * no node is set or the attribute is absent, and then parses it. A missing or unparsable value
 * returns the default.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace EvmeMex
{
    class XMLAttributes
    {
        public XMLAttributes()
        {
            curnode = null;
        }

        public XMLAttributes(XmlNode node)
        {
            curnode = node;
        }

        public XmlNode curnode { get; set; }


        string GetAttribute(string attribname)
        {
            if (curnode == null)
                return null;

            XmlAttribute attrib = curnode.Attributes[attribname];
            if (attrib == null)
                return null;

            return attrib.Value;
        }

        // Get decimal. 
        public decimal GetDecimal(string attribname, decimal def)
        {
            string sval = GetAttribute(attribname);
            if (sval == null)
                return def;

            decimal val = 0;
            // NumberStyles.Any with the invariant culture allows group separators, exponents and
            // whitespace, so "1,234.5" parses as 1234.5 whatever the machine's locale.
            if(!decimal.TryParse(sval, NumberStyles.Any, CultureInfo.InvariantCulture, out val))
                return def;

            return val;
        }

        // Get string. 
        public string GetString(string attribname, string def)
        {
            string val = GetAttribute(attribname);
            if (val == null)
                return def;

            return val;
        }

        public bool GetBoolean(string attribname, bool def)
        {
            string val = GetAttribute(attribname);
            if (val == null)
                return def;

            bool ret = false;
            // Only "true" or "false", in any letter case, will parse. "1" or "yes" gives the
            // default.
            if (!bool.TryParse(val, out ret))
                return def;

            return ret;
        }

        public Color GetColor(string attribname, Color def)
        {
            string val = GetAttribute(attribname);
            if (val == null)
                return def;

            Color ret;
            try
            {
                // FromHtml accepts hex such as "#FF0000" as well as color names. When it throws on
                // a malformed value, the catch returns the default.
                ret = System.Drawing.ColorTranslator.FromHtml(val);
            }
            catch (Exception)
            {
                return def;
            }

            return ret;
        }
    }
}
