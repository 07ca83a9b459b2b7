/*
 * Wraps an XML node and gives it a display text through ToString; the node can be swapped through
 * the property.
 */
using System;
using System.Xml;

namespace XlsReport
{
    public class MasterNode
    {
        private XmlNode _xmlNode;
        public XmlNode XmlNode
        {
            get
            {
                return _xmlNode;
            }
            set
            {
                _xmlNode = value;
            }

        }

        public MasterNode(XmlNode xmlNode)
        {
            _xmlNode = xmlNode;
        }

        public override string ToString()
        {
            // A non-empty Name attribute wins; otherwise the element name shows with underscores
            // as spaces, so <Steel_Beams> reads "Steel Beams".
            if (_xmlNode.Attributes["Name"] != null && _xmlNode.Attributes["Name"].Value.Length > 0)
                return _xmlNode.Attributes["Name"].Value;
            return _xmlNode.Name.Replace("_", " ");
        }
    }
}
