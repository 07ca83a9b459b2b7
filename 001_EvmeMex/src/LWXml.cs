/*
 * Wraps an XML object that holds a settings document, and moves values between that document and
 * Windows Forms controls. The instance methods all forward to the shared xml field. Two static
 * helpers work on their own: one copies a defaults node into another tree, replacing whatever sits
 * at a given location, and one sets a single control from a named attribute according to the
 * control's type.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace EvmeMex
{
    public class LWXml
    {
        /// <summary>
        /// Returns the result of InitialiseFromNode unchanged.
        /// </summary>
        public bool Initialize(XmlNode node)
        {
            bool retVal = xml.InitialiseFromNode(node);
            if (retVal == false) return false;
            return true;
        }

        /// <summary>
        /// ImportNode makes a deep copy owned by the destination document, since a node from
        /// another document cannot be inserted directly. The location XPath is evaluated relative
        /// to destroot, and ReplaceChild accepts only a direct child, so a match deeper down throws
        /// and, like any exception here, yields false.
        /// </summary>
        public static bool AddNodeFromDefaults(XmlNode defaults, XmlNode destroot, string location)
        {
            try
            {
                // Make the new node to be added TCACHE
                XmlNode newnode = destroot.OwnerDocument.ImportNode(defaults, true);
                // Replace any node in the TCACHE with the same location
                XmlNode delnode = destroot.SelectSingleNode(location);
                if (delnode == null)
                {
                    destroot.AppendChild(newnode);
                }
                else
                {
                    destroot.ReplaceChild(newnode, delnode);
                }
            }
            catch (Exception )
            {
                return false;
            }
            return true;
        }
        public bool LoadFromXML(IXmlControl control)
        {
            return xml.LoadFromXML(control, "");
        }
        public bool SaveToXML(IXmlControl control)
        {
            bool retval = xml.SaveToXML(control);

            return retval;
        }

        public XmlNode GetRoot()
        {
            return xml.GetRoot();
        }

        /// <summary>
        /// The first matching type branch wins. It returns true only when the attribute was read
        /// and applied; an unlisted control type or a null result from the data leaves the control
        /// unchanged and returns false.
        /// </summary>
        public static bool LoadControlFromAttribute(Control ctrl, string xmlAttribute, XMLData data)
        {

            if (ctrl is TextBox)
            {
                TextBox c = (TextBox)ctrl;
                string result = data.GetData(xmlAttribute);
                if (result != null)
                {
                    c.Text = result;
                    return true;
                }
            }
            else if (ctrl is CustomSliderControl)
            {
                CustomSliderControl c = (CustomSliderControl)ctrl;
                decimal? value = data.GetDataAsDecimal(xmlAttribute);
                if(value != null)
                {
                    c.setValue(value.Value,true);
                    return true;
                }
            }
            else if (ctrl is InfiniteSliderControl)
            {
                InfiniteSliderControl c = (InfiniteSliderControl)ctrl;
                decimal? value = data.GetDataAsDecimal(xmlAttribute);
                if (value != null)
                {
                    c.setValue(value.Value, true);
                    return true;
                }
            }
            else if (ctrl is NumericUpDown)
            {
                NumericUpDown c = (NumericUpDown)ctrl;
                decimal? result = data.GetDataAsDecimal(xmlAttribute);
                if (result != null)
                {
                    // NumericUpDown throws ArgumentOutOfRangeException if the stored value lies
                    // outside its Minimum and Maximum.
                    c.Value = result.Value;
                    return true;
                }
            }
            else if (ctrl is CheckBox)
            {
                CheckBox c = (CheckBox)ctrl;
                bool? result = data.GetDataAsBool(xmlAttribute);
                if (result != null)
                {
                    c.Checked = result.Value;
                    return true;
                }
            }
            else if (ctrl is RadioButton)
            {
                RadioButton c = (RadioButton)ctrl;
                bool? result = data.GetDataAsBool(xmlAttribute);
                if (result != null)
                {
                    c.Checked = result.Value;
                    return true;
                }
            }
            else if (ctrl is TabControl)
            {
                TabControl c = (TabControl)ctrl;
                int? result = data.GetDataAsInt(xmlAttribute);
                if (result != null)
                {
                    c.SelectedIndex = result.Value;
                    return true;
                }
            }
            else if (ctrl is ComboBox)
            {
                ComboBox c = (ComboBox)ctrl;
                int? result = data.GetDataAsInt(xmlAttribute);
                if (result != null)
                {
                    // The stored integer is an item index, not an item value; an index outside -1
                    // to Items.Count - 1 throws ArgumentOutOfRangeException.
                    c.SelectedIndex = result.Value;
                    return true;
                }
            }
            else if (ctrl is xmlcolorpicker2)
            {
                xmlcolorpicker2 c = (xmlcolorpicker2)ctrl;
                System.Drawing.Color? result = data.GetDataAsColor(xmlAttribute);
                if (result != null)
                {
                    c.setColour(result.Value, false);
                    return true;
                }
            }

            return false;

        }
        /// <summary>
        /// Shared state behind Initialize, GetRoot and the load and save calls.
        /// </summary>
        public XML xml = new XML();
    }
}
