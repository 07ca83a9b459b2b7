/*
 * Edits one colour parameter of a material. LoadControl reads the template's lw element, fills the
 * RGB value either from the host or from the template's R, G and B, and paints the swatch.
 * Clicking the swatch opens the colour dialog, writes the choice through the handle LoadControl
 * stored and asks the host to refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// A colour parameter of a material template: &lt;control type="color" label=".."&gt;&lt;lw parameter="n"
    /// R="0.5" G="0.5" B="0.5"/&gt;&lt;/control&gt;, components from 0 to 1.
    /// </summary>
    public class xmlcolorpicker : UserControl
    {
        private RGB m_data = new RGB();
        private int m_lwhandle;
        private Label lblName = new Label { AutoSize = true, Location = new Point(3, 6) };
        private Button swatch = new Button { FlatStyle = FlatStyle.Flat, Size = new Size(40, 20), Location = new Point(150, 3) };

        public xmlcolorpicker()
        {
            Size = new Size(200, 26);
            Controls.Add(lblName);
            Controls.Add(swatch);
            swatch.Click += swatch_Click;
        }

        private void swatch_Click(object sender, EventArgs e)
        {
            using (var dialog = new ColorDialog { Color = swatch.BackColor, FullOpen = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                ShowColour(dialog.Color);
                // Dialog bytes 0 to 255 become components from 0 to 1; for example 128 becomes
                // about 0.502.
                m_data.R = dialog.Color.R / 255m;
                m_data.G = dialog.Color.G / 255m;
                m_data.B = dialog.Color.B / 255m;
                m_data.SetLW(m_lwhandle, false);
                LWHelper.MERefresh(m_lwhandle, 2);
            }
        }

        private void ShowColour(Color colour)
        {
            swatch.BackColor = colour;
        }

        /// <summary>With loadfromlw the colour comes from the host, otherwise from R, G and B.</summary>
        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lblName.Text = control.Attributes["label"].Value;
            XmlNode lw = control.SelectSingleNode("lw");
            // A missing lw element, or one FromXml rejects, returns false before the handle is
            // stored.
            if (lw == null || !m_data.FromXml(lw)) return false;
            m_lwhandle = handle;
            if (loadfromlw)
            {
                if (!m_data.GetLW(handle)) return false;
            }
            else
            {
                var value = new XMLAttributes(lw);
                m_data.R = value.GetDecimal("R", 0);
                m_data.G = value.GetDecimal("G", 0);
                m_data.B = value.GetDecimal("B", 0);
                m_data.SetLW(handle, false);
            }
            // Components are clamped to 0..1 before scaling, so FromArgb gets 0 to 255; R 1.2
            // shows as 255, and R 0.5 as 127 because the cast truncates 127.5.
            ShowColour(Color.FromArgb((int)(Math.Min(Math.Max(m_data.R, 0), 1) * 255), (int)(Math.Min(Math.Max(m_data.G, 0), 1) * 255), (int)(Math.Min(Math.Max(m_data.B, 0), 1) * 255)));
            return true;
        }
    }
}
