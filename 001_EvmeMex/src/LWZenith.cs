/*
 * Stores one slider value under the "zenith" key. Whenever the value changes, it is sent to the
 * renderer as the sun altitude, the control is saved to the render XML, and the render is
 * refreshed.
 */
using System;
using System.Windows.Forms;


namespace EvmeMex
{
    public partial class LWZenith : UserControl, IXmlControl
    {
        public string XmlID { get; set; }

        public LWZenith()
        {
            InitializeComponent();
        }

        #region IXmlControl
        /// <summary>
        /// No flag guards this load, so any ValueChanged that the load raises runs the full
        /// handler, including the renderer call.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            LWXml.LoadControlFromAttribute(this.csZenith, "zenith", data);
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("zenith", this.csZenith.Value);
        }
        #endregion

        private void csSunNorth_ValueChanged(object sender, EventArgs e)
        {
            LWHelper.SVSetLightSunAltitude(Globals.FindLSParent(this).Render.LW, (float)this.csZenith.Value);

            //update Xml and refresh render
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            Globals.RefreshRender(this, 1, true);
        }
    }
}
