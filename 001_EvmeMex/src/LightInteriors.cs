/*
 * Loads a numbered interior lighting preset from the defaults XML into this panel and its six
 * child lighting controls, copies any rtlight entry into the render's XML root, saves everything
 * there, reloads the light and refreshes the render. The ignoreEvents flag stays true while apply
 * and LoadFromXML run. That way LightEnabledChanged, wired to the sun, sky and additional-lighting
 * controls, pushes real-time light state to the renderer only for user changes.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    public partial class LightInteriors : UserControl, ThumbnailPanelHost, IXmlControl
    {
        #region Private Fields
        /// <summary>
        /// Preset index last applied or loaded; SaveToXML writes it back and
        /// lightSky1.SetLWParameters receives it.
        /// </summary>
        private int m_index;
        /// <summary>
        /// True while presets load, so change events raised by the loads do not each push a
        /// real-time light update.
        /// </summary>
        private bool ignoreEvents;
        #endregion

        #region Public Accessors
        public ThumbnailPanel TParent { get; set; }

        public String ThumbnailFolderName { get { return "lightsinteriors"; } }
        #endregion

        #region Public Methods
        public LightInteriors()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The sky control gets its parameters first, then this panel and the children load from
        /// defaults. Only if the defaults hold an rtlight node for the index is it copied,
        /// everything saved and the light reloaded. Every exit path clears ignoreEvents, since
        /// leaving it set would silence later user toggles.
        /// </summary>
        public void apply(int index)
        {
            m_index = index;
            ignoreEvents = true;

            lightSky1.SetLWParameters(2, m_index);

            Globals.DefaultXML.LoadFromXML(this, index); // interiors
            LoadFromDefaultsXml(index); // child controls

            // Search for a RTLight entry into the defaults file in order to erase
            // the current RTLight data (if any). 
            String query = String.Format("light/interiors[@index='{0}']/rtlight", index);
            XmlNode rtlightnode = Globals.DefaultXML.GetRoot().SelectSingleNode(query);
            if (rtlightnode == null) { ignoreEvents = false; return; }

            // Copy the entry in the defaults file into the current xml file
            // This way, the 'rtlight' node will be loaded when
            // the file is reloaded
            LWXml.AddNodeFromDefaults(rtlightnode, Globals.FindLSParent(this).Render.Root, "rtlight");
            
            SaveAllXml();
            bool done = Globals.FindLSParent(this).Render.LoadLight(true); // Reload the light file
            if (!done) { ignoreEvents = false; return; }

            Globals.RefreshRender(this, 0, true); // Refresh the materials' sphere
            ignoreEvents = false;
        }

        /// <summary>
        /// Writes this panel, then each child, into the render root, and stops at the first failed
        /// save with false, leaving later controls unwritten.
        /// </summary>
        private bool SaveAllXml()
        {
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            
            if (!xml.SaveToXML(this)) return false;
            if (!xml.SaveToXML(lightsTimeCtrl1)) return false;
            if (!xml.SaveToXML(lightsSunShadow1)) return false;
            if (!xml.SaveToXML(LightsNorthControl1)) return false;
            if (!xml.SaveToXML(lightSky1)) return false;
            if (!xml.SaveToXML(additionalLighting1)) return false;
            if (!xml.SaveToXML(ctrlSun)) return false;
            return true;
        }
        #endregion

        #region IXmlControl Members

        public String XmlID { get { return @"\light\interiors"; } }

        /// <summary>
        /// TParent must be set before this runs, because the loaded index is pushed to
        /// TParent.SelectedIndex; a missing index becomes 0 and a missing name shows as Unknown.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            // An apply in progress keeps its flag set for the loads that follow this one.
            bool wasIgnoring = ignoreEvents;
            ignoreEvents = true;
            txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);

            TParent.SelectedIndex = m_index;

            lightSky1.SetLWParameters(2, m_index);
            ignoreEvents = wasIgnoring;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }

        #endregion

        #region Private Methods

        private bool LoadFromDefaultsXml(int index)
        {
            if (index == -1) index = 0;

            String idx_arg = String.Format("interiors[@index='{0}']", index);
            String xmltag = ctrlSun.XmlID.Replace("interiors", idx_arg);
            bool res = Globals.DefaultXML.LoadFromXML(ctrlSun, xmltag);
            if (!res) return false;

            xmltag = lightsSunShadow1.XmlID.Replace("interiors", idx_arg);
            res = Globals.DefaultXML.LoadFromXML(lightsSunShadow1, xmltag);
            if (!res) return false;
           
            xmltag = LightsNorthControl1.XmlID.Replace("interiors", idx_arg);
            res = Globals.DefaultXML.LoadFromXML(LightsNorthControl1, xmltag);
            if (!res) return false;

            xmltag = lightsTimeCtrl1.XmlID.Replace("interiors", idx_arg);
            res = Globals.DefaultXML.LoadFromXML(lightsTimeCtrl1, xmltag);
            if (!res) return false;

            xmltag = lightSky1.XmlID.Replace("interiors", idx_arg);
            res = Globals.DefaultXML.LoadFromXML(lightSky1, xmltag);
            if (!res) return false;

            xmltag = additionalLighting1.XmlID.Replace("interiors", idx_arg);
            res = Globals.DefaultXML.LoadFromXML(additionalLighting1, xmltag);
            if (!res) return false;

            ToneMapper tonemap = Globals.FindLSParent(this).styleCtrl1.stylePhotorealistic1.getToneMapper();
            res = Globals.DefaultXML.LoadFromXML(tonemap, "light/" + idx_arg + "/tonemap");
            tonemap.ForceSaveToXML();
            if (!res) return false;

            return true;
        }

        /// <summary>
        /// Sends the sun, sky-light, camera and ambient toggles to the renderer in one call; the
        /// render refresh runs only when that call succeeds.
        /// </summary>
        private bool SetRealtimeLight()
        {
            bool sunsun = ctrlSun.IsEnabled;
            bool skylight = lightSky1.SkyLightChecked;
            bool camlight = additionalLighting1.CameraChecked;
            bool ambient = additionalLighting1.AmbientChecked;

            bool ok = LWHelper.SVSetRealtimeLight_v2(Globals.FindLSParent(this).Render.LW, sunsun, skylight, camlight, ambient);
            if (!ok) return false;

            Globals.RefreshRender(this, 1, true);

            return ok;
        }
        #endregion

        #region Event Methods

        private void LightEnabledChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            SetRealtimeLight();
        }
        #endregion

    }

}
