/*
 * Holds one sun-shadow checkbox stored as the shadow attribute under an XmlID path that the owner
 * assigns. A user toggle writes the control into the render's XML root, sends the shadow state to
 * the renderer and refreshes the render, while LoadFromXML sets ignoreEvents so loading triggers
 * none of this.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// Lights Sun Shadow
    /// </summary>
    public partial class LightsSunShadow : UserControl , IXmlControl
    {		
        public String XmlID { get; set; }
		
        public bool ignoreEvents = false;

        public LightsSunShadow()
        {
            InitializeComponent();
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute(chkSunShadow, "shadow", data);		   
            ignoreEvents = false;
        }
		
        public void SaveToXML(XMLData data)
        {
            data.AddData("shadow", chkSunShadow.Checked);
        }

        void chkSunSun_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
        }

        void chkSunShadow_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;

            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            LWHelper.SVSetLightSunShadow(Globals.FindLSParent(this).Render.LW, chkSunShadow.Checked);

            Globals.RefreshRender(this, 1, true);
        }
    }
}
