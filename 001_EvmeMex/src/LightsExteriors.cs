using System;
using System.Windows.Forms;


namespace EvmeMex
{
    public partial class LightsExteriors : UserControl, ThumbnailPanelHost, IXmlControl
    {
        int m_index;
        
        bool ignoreEvents = false;

        public string XmlID
        {
            get { return "\\light\\exteriors"; }
        }

        public LightsExteriors()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies preset index: restores its defaults, copies its rtlight node into the render XML
        /// and, if the light loads as realtime, refreshes the preview. Handlers are muted while the
        /// controls are filled.
        /// </summary>
        public void apply(int index) 
        {
            m_index = index;
            ignoreEvents = true;

            //update the sky portal exteriors array index
            this.lightSky1.SetLWParameters(1, index);

            //load defaults into our list of default xml
            Globals.DefaultXML.LoadFromXML(this, index);
            //load the default values into our ctrls
            LoadFromDefaultsXml(index);

            //check if we have an rtlight, if so add the node to our list of render light
            String path = String.Format(@"light/exteriors[@index='{0}']/rtlight", index);
            System.Xml.XmlNode rtlight = Globals.DefaultXML.GetRoot().SelectSingleNode(path);
            // Presets without an rtlight node stop here, so nothing is copied or saved.
            if (rtlight == null)
            {
                ignoreEvents = false;
                return;
            }
            LWXml.AddNodeFromDefaults(rtlight, Globals.FindLSParent(this).Render.Root, "rtlight");

            //save the controls that apply to render light node, in case the user doesnt change any setting
            SaveAllXml();

            //load the render light to be realtime, if we return false the light is not realtime so ignore the rest
            Boolean v = Globals.FindLSParent(this).Render.LoadLight(true);
            if (!v)
            {
                ignoreEvents = false;
                return;
            }

            //refresh the render
            Globals.RefreshRender(this,0,true);

            ignoreEvents = false;
        }

        Boolean LoadFromDefaultsXml(int index)
        {
            // An index of -1 falls back to preset 0.
            if (index == -1)
                index = 0;

            //master prefix for our light selection
            String pre = String.Format(@"exteriors[@index='{0}']", index);

            //now load each ctrl in this dialog

            //sun
            String id = ctrlSun.XmlID.Replace("exteriors", pre);
            Boolean v = Globals.DefaultXML.LoadFromXML(ctrlSun, id);
            if (!v)
                return false;

            id = lightsSunShadow1.XmlID.Replace("exteriors", pre);
            v = Globals.DefaultXML.LoadFromXML(lightsSunShadow1, id);
            if (!v)
                return false;

            //north
            id = LightsNorthControl1.XmlID.Replace("exteriors", pre);
            v = Globals.DefaultXML.LoadFromXML(LightsNorthControl1, id);
            if (!v)
                return false;

            //time
            id = lightsTimeCtrl1.XmlID.Replace("exteriors", pre);
            v = Globals.DefaultXML.LoadFromXML(lightsTimeCtrl1, id);
            if (!v)
                return false;

            //sky
            id = lightSky1.XmlID.Replace("exteriors", pre);
            v = Globals.DefaultXML.LoadFromXML(lightSky1, id);
            if (!v)
                return false;

            return true;
        }

        /// <summary>
        /// Writes this panel and each child to the render XML; always returns true.
        /// </summary>
        Boolean SaveAllXml()
        {
            //get the xml for the render prod
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);

            //save this and the child ctrls
            xml.SaveToXML(this);
            xml.SaveToXML(ctrlSun);
            xml.SaveToXML(lightsSunShadow1);
            xml.SaveToXML(LightsNorthControl1);
            xml.SaveToXML(lightsTimeCtrl1);
            xml.SaveToXML(lightSky1);

            return true;
        }

        /// <summary>
        /// Pushes the sun and sky enabled states to the live light; the preview refreshes only if
        /// that succeeds.
        /// </summary>
        Boolean SetRealtimeLight()
        {
            Boolean v = LWHelper.SVSetRealtimeLight(Globals.FindLSParent(this).Render.LW, ctrlSun.IsEnabled, lightSky1.SkyLightChecked, false, false, 1);
            if (!v)
                return false;

            Globals.RefreshRender(this, 1, true);
            return true;
        }

        #region xml
        /// <summary>
        /// Restores name and index from saved XML and reselects that thumbnail. TParent must be set
        /// before this runs.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);
            TParent.SelectedIndex = m_index;

            this.lightSky1.SetLWParameters(1, m_index);

            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }
        #endregion

        #region ThumbnailPanel
        public ThumbnailPanel TParent { get; set; }
        public String ThumbnailFolderName
        {
            get { return "lightsexteriors"; }
        }
        #endregion

        /// <summary>
        /// Only ctrlSun's enabled change is wired to this; it is ignored while apply or LoadFromXML
        /// fill the controls.
        /// </summary>
        private void SunSkyEnabledChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            SetRealtimeLight();
        }
    }
}
