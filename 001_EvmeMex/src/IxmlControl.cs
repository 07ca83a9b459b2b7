/*
 * Contract for controls that save and restore state through XMLData, keyed by a read-only XmlID.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace EvmeMex
{
	public interface IXmlControl
	{
		string XmlID
		{
			get;
		}

		void SaveToXML( XMLData data );

		void LoadFromXML( XMLData data );
	}
}
