/*
 * Edits a three-component parameter that the lw element's datatype makes a vector (xyzvector) or a
 * point (anything else). LoadControl picks the matching value object, fills it from the host or
 * from the template's X, Y and Z, then shows it in three spin boxes. Any later edit writes all
 * three components back through the held handle and refreshes the host. The m_loading flag stops
 * the boxes' own change events from writing back while LoadControl sets them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// A point or vector parameter of a material template: &lt;control type="xyz" label=".."&gt;&lt;lw
    /// parameter="n" datatype="xyzfloat|xyzvector" X="0" Y="0" Z="1"/&gt;&lt;/control&gt;.
    /// </summary>
    public class xmlxyz : UserControl
    {
        private XYZFloat m_point = new XYZFloat();
        private XYZFloatVector m_vector = new XYZFloatVector();
        private bool m_isvector;
        private int m_lwhandle;
        private bool m_loading;
        private Label lblName = new Label { AutoSize = true, Location = new Point(3, 6) };
        private NumericUpDown[] nuds = new NumericUpDown[3];

        public xmlxyz()
        {
            Size = new Size(260, 28);
            Controls.Add(lblName);
            for (int i = 0; i < 3; i++)
            {
                nuds[i] = new NumericUpDown { Location = new Point(90 + 56 * i, 3), Width = 52, DecimalPlaces = 2, Increment = 0.1m, Minimum = -100000, Maximum = 100000 };
                nuds[i].ValueChanged += nud_ValueChanged;
                Controls.Add(nuds[i]);
            }
        }

        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (m_loading) return;
            // All three boxes are stored together, so changing one writes the whole triple.
            Store((float)nuds[0].Value, (float)nuds[1].Value, (float)nuds[2].Value);
            LWHelper.MERefresh(m_lwhandle, 2);
        }

        private void Store(float x, float y, float z)
        {
            if (m_isvector)
            {
                m_vector.X = x; m_vector.Y = y; m_vector.Z = z;
                m_vector.SetLW(m_lwhandle, false);
            }
            else
            {
                m_point.X = x; m_point.Y = y; m_point.Z = z;
                m_point.SetLW(m_lwhandle, false);
            }
        }

        /// <summary>With loadfromlw the values come from the host, otherwise from X, Y and Z.</summary>
        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lblName.Text = control.Attributes["label"].Value;
            XmlNode lw = control.SelectSingleNode("lw");
            if (lw == null) return false;
            m_isvector = lw.Attributes["datatype"] != null && lw.Attributes["datatype"].Value == "xyzvector";
            // Point and vector share the arctype base, so FromXml and GetLW act on whichever one
            // the datatype chose.
            arctype data = m_isvector ? (arctype)m_vector : m_point;
            if (!data.FromXml(lw)) return false;
            m_lwhandle = handle;
            if (loadfromlw)
            {
                if (!data.GetLW(handle)) return false;
            }
            else
            {
                var value = new XMLAttributes(lw);
                // Missing X, Y or Z default to 0. The values go through Store, so the host
                // receives them before they are shown.
                Store((float)value.GetDecimal("X", 0), (float)value.GetDecimal("Y", 0), (float)value.GetDecimal("Z", 0));
            }
            m_loading = true;
            nuds[0].Value = (decimal)(m_isvector ? m_vector.X : m_point.X);
            nuds[1].Value = (decimal)(m_isvector ? m_vector.Y : m_point.Y);
            nuds[2].Value = (decimal)(m_isvector ? m_vector.Z : m_point.Z);
            m_loading = false;
            return true;
        }
    }
}
