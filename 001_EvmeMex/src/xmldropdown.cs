/*
 * Edits one integer parameter as a choice from the template's item1, item2, and so on. LoadControl
 * fills the list, takes the index from the host or from the template's value, selects it and only
 * then subscribes to SelectedIndexChanged, so selecting during loading writes nothing back. After
 * that, each new selection stores its index through the held handle and refreshes the host.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// A choice among named options of a material template: &lt;control type="dropdown" label=".."
    /// item1="Matt" item2="Gloss"&gt;&lt;lw parameter="n" value="0"/&gt;&lt;/control&gt;; the parameter
    /// holds the 0-based index of the chosen item.
    /// </summary>
    public class xmldropdown : UserControl
    {
        private Int m_data = new Int();
        private int m_lwhandle;
        private Label lblName = new Label { AutoSize = true, Location = new Point(3, 6) };
        private ComboBox cbItems = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 3), Width = 110 };

        public xmldropdown()
        {
            Size = new Size(205, 28);
            Controls.Add(lblName);
            Controls.Add(cbItems);
        }

        private void cbItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_data.D = cbItems.SelectedIndex;
            m_data.SetLW(m_lwhandle, false);
            LWHelper.MERefresh(m_lwhandle, 2);
        }

        /// <summary>With loadfromlw the index comes from the host, otherwise from value.</summary>
        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lblName.Text = control.Attributes["label"].Value;
            // Items are read until the first missing number, so item1, item2 and item4 give two
            // items.
            for (int i = 1; control.Attributes["item" + i] != null; i++)
                cbItems.Items.Add(control.Attributes["item" + i].Value);
            XmlNode lw = control.SelectSingleNode("lw");
            if (lw == null || cbItems.Items.Count == 0 || !m_data.FromXml(lw)) return false;
            m_lwhandle = handle;
            if (loadfromlw)
            {
                if (!m_data.GetLW(handle)) return false;
            }
            else
            {
                int value;
                // A missing or unparsable value leaves index 0, since TryParse sets 0 when it
                // fails.
                int.TryParse(lw.Attributes["value"] == null ? "0" : lw.Attributes["value"].Value, out value);
                m_data.D = value;
                m_data.SetLW(handle, false);
            }
            // The index is clamped into the list; for example value 5 with two items selects index
            // 1.
            cbItems.SelectedIndex = Math.Min(Math.Max((int)m_data.D, 0), cbItems.Items.Count - 1);
            cbItems.SelectedIndexChanged += cbItems_SelectedIndexChanged;
            return true;
        }
    }
}
