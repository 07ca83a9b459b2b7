/*
 * Edits the sky light of a lighting preset. Every change saves the element, sends the HDRI switch,
 * shadows, twist and intensity to the renderer one by one, and then either makes the sky the
 * background or reloads the background from the settings. Only the HDRI box raises
 * Sky_CheckedChanged; the view is refreshed last. SetLWParameters should be called before the user
 * edits anything, so that the background link names the right light type and preset.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// The sky light of a lighting preset, the sky element: HDRI sky light on or off, its shadows,
    /// twist and intensity, and whether it is also the background.
    /// </summary>
    public class LightSky : UserControl, IXmlControl
    {
        private CheckBox chkHDRI = new CheckBox { Text = "HDRI sky light", AutoSize = true };
        private CheckBox chkShadow = new CheckBox { Text = "Shadows", AutoSize = true };
        private NumericUpDown nudTwist = FieldRows.Number(-360, 360, 1);
        private NumericUpDown nudIntensity = FieldRows.Number(0, 100, 2);
        private CheckBox chkBackground = new CheckBox { Text = "Use also for background", AutoSize = true };
        /// <summary>
        /// Light type and zero-based preset index for the background link; the type starts as 2,
        /// interiors, until SetLWParameters is called.
        /// </summary>
        private int m_type = 2;
        private int m_index;
        private bool ignoreEvents;

        public event EventHandler Sky_CheckedChanged;

        public LightSky()
        {
            Width = 240;
            FieldRows.Add(this, null, chkHDRI);
            FieldRows.Add(this, null, chkShadow);
            FieldRows.Add(this, "Twist", nudTwist);
            FieldRows.Add(this, "Intensity", nudIntensity);
            FieldRows.Add(this, null, chkBackground);
            chkHDRI.CheckedChanged += Value_Changed;
            chkShadow.CheckedChanged += Value_Changed;
            nudTwist.ValueChanged += Value_Changed;
            nudIntensity.ValueChanged += Value_Changed;
            chkBackground.CheckedChanged += Value_Changed;
        }

        public String XmlID { get; set; }

        public bool SkyLightChecked
        {
            get { return chkHDRI.Checked; }
        }

        /// <summary>The light type (1 exteriors, 2 interiors, 4 various) and preset index the sky belongs to.</summary>
        public void SetLWParameters(int type, int index)
        {
            m_type = type;
            m_index = index;
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            // A missing hdri or shadow value counts as on, and a missing intensity as 1.
            chkHDRI.Checked = data.GetDataAsBool("hdri") ?? true;
            chkShadow.Checked = data.GetDataAsBool("shadow") ?? true;
            nudTwist.Value = data.GetDataAsDecimal2("twist", 0);
            nudIntensity.Value = data.GetDataAsDecimal2("intensity", 1);
            chkBackground.Checked = data.GetDataAsBool("usealsoforbackground") ?? false;
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("hdri", chkHDRI.Checked);
            data.AddData("shadow", chkShadow.Checked);
            data.AddData("twist", nudTwist.Value);
            data.AddData("intensity", nudIntensity.Value);
            data.AddData("usealsoforbackground", chkBackground.Checked);
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            XMLRender render = Globals.FindLSParent(this).Render;
            new XML(render.Root).SaveToXML(this);

            LWHelper.SVSetLightSkyHDRI(render.LW, chkHDRI.Checked);
            LWHelper.SVSetLightSkyShadow(render.LW, chkShadow.Checked);
            LWHelper.SVSetLightSkyTwist(render.LW, (float)nudTwist.Value);
            LWHelper.SVSetLightSkyIntensity(render.LW, (float)nudIntensity.Value);
            // The sky serves as the background only when both the HDRI light and the background
            // box are on.
            if (chkHDRI.Checked && chkBackground.Checked)
            {
                // The preset index goes to the renderer one-based: preset 0 is sent as 1.
                LWHelper.SVSetLightUseAlsoForBackground(render.LW, m_type, m_index + 1);
                // The background HDRI gets the same twist as the sky light.
                LWHelper.SVSetBGHDRITwist(render.LW, (double)nudTwist.Value);
            }
            else
            {
                // Otherwise the background is rebuilt from the saved settings, so it follows them
                // rather than the sky.
                render.LoadBG();
            }

            // Listeners hear only about the HDRI box, not about the other fields.
            if (sender == chkHDRI && Sky_CheckedChanged != null) Sky_CheckedChanged(this, e);
            Globals.RefreshRender(this, 1, true);
        }
    }
}
