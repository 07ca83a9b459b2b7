/*
 * Binds one slider, 0 to 360 in whole steps, to the sun azimuth. An edit sets the azimuth on the
 * render's LW object, writes the slider back into the render's XML root and refreshes the render,
 * while loading from XML skips that chain.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class LWHorizontal : UserControl, IXmlControl
    {
        /// <summary>
        /// True only inside LoadFromXML, so the slider change it causes neither pushes the azimuth
        /// nor saves.
        /// </summary>
        private bool ignoreEvents;

        public LWHorizontal()
        {
            InitializeComponent();
        }

        public string XmlID
        {
            get;
            set;
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute(csHorizontal, "horizontal", data);
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("horizontal", csHorizontal.Value);
        }

        private void csSunNorth_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            LWHelper.SVSetLightSunAzimuth(Globals.FindLSParent(this).Render.LW, (float)(float)csHorizontal.Value);
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            Globals.RefreshRender(this, 1, true);
        }

        /// <summary>
        /// Same push and save as the change handler, without a render refresh.
        /// </summary>
        public void SaveToLightworks()
        {
            LWHelper.SVSetLightSunAzimuth(Globals.FindLSParent(this).Render.LW, (float)(float)csHorizontal.Value);
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
        }
    }
}
