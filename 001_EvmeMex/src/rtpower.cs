/*
 * Three sliders hold the sun, ambient and camera factors, which are read from and written to XML
 * attributes of the same names. On a user change, the handler saves this control's values into the
 * render's root XML, reloads the RT factor and light, then refreshes the view. Initialise must run
 * before any user edit, since the handler reads m_Render.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class rtpower : UserControl, IXmlControl
    {
        /// <summary>
        /// Set only while LoadFromXML fills the sliders, so those programmatic changes skip the
        /// save, reload and refresh.
        /// </summary>
        private bool           ignoreEvents = false;
        private XMLRender      m_Render = null;

        public rtpower()
        {
            this.InitializeComponent();
        }

        public string XmlID
        {
            get { return "\\rtfactor"; }
        }
        public int LWHANDLE { get; set; }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute (csSunpower       , "sunfactor"        , data);
            LWXml.LoadControlFromAttribute (csAmbientpower   , "ambientfactor"    , data);
            LWXml.LoadControlFromAttribute (csCamerapower    , "camerafactor"     , data);
            ignoreEvents = false;
        }

        public void Initialise(XMLRender render)
        {
            m_Render = render;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("sunfactor"        , csSunpower.Value);
            data.AddData("ambientfactor"    , csAmbientpower.Value);
            data.AddData("camerafactor"     , csCamerapower.Value);
        }

        private void ValueChanged(Object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            XML xml = new XML(m_Render.Root);
            xml.SaveToXML(this);

            switch (((Control)sender).Name)
            {
                case ("csAmbientpower"):
                case ("csSunpower"):
                case ("csCamerapower"):
                    // If either reload reports failure, the handler returns without refreshing;
                    // any sender not named here also skips it.
                    if (!m_Render.LoadRTFactor())
                        return;
                    if (!m_Render.LoadRTLight())
                        return;
                    break;
                default:
                    return;
            }

            LWHelper.SVRefresh(LWHANDLE, (int)SV_REFRESH_ENUM.REFRESH_RENDER);
        }

    }
}
