using System;
using System.Windows.Forms;


namespace EvmeMex
{
    public partial class ForegroundFogLight : UserControl, ThumbnailPanelHost, IXmlControl
    {
        public string XmlID { get; set; }

        private int m_index = 0;
        bool ignoreEvents = false;

        public ForegroundFogLight()
        {
            InitializeComponent();
        }

        #region XML
        /// <summary>
        /// A missing fogdensity loads as 0. TParent must be set before this runs, since the
        /// thumbnail selection is restored here.
        /// </summary>
        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;

            this.txtName.Text = data.GetData2("name", "Unknown");
            this.m_index = data.GetDataAsInt2("index", 0);
            this.TParent.SelectedIndex = this.m_index;

            //Values
            csDensity.setValue(data.GetDataAsDecimal2("fogdensity", 0), true);

            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("fogdensity", this.csDensity.Value);

            //extra stuff
            data.AddData("index", this.m_index);
            data.AddData("name", this.txtName.Text);
        }
        #endregion

        #region event handling
        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            // Only csDensity goes on; any other sender returns before the name or XML change.
            switch (((Control)sender).Name)
            {
                case "csDensity":
                    {
                        LWHelper.SVSetFGFogLightDensity(Globals.FindLSParent(this).Render.LW, (float)this.csDensity.Value);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

            //From here on we continue only with valid control values
            //we set the name text box to custom to reflect this
            this.txtName.Text = strings.CUSTOMSETTING;

            //update the XML data so the render knows about the change and the render so it displays the change
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            Globals.RefreshRender(this, 1, true);
        }
        #endregion

        #region ThumbnailPanel
        public ThumbnailPanel TParent { get; set; }
        public String ThumbnailFolderName
        {
            get { return "foregroundfoglight"; }
        }
        #endregion

        /// <summary>
        /// Order matters: defaults fill the controls, the controls are saved to the render XML, and
        /// only then does LoadFG bring the fog into the live render. The preview refreshes only if
        /// LoadFG succeeds.
        /// </summary>
        public void apply(int index)
        {
            m_index = index;
            ignoreEvents = true;

            //load defaults into local xml
            Globals.DefaultXML.LoadFromXML(this, index);

            //save entire dialogs settings into our xml
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            //load this into realtime
            Boolean v = Globals.FindLSParent(this).Render.LoadFG();
            if (!v)
                return;

            //update render view
            Globals.RefreshRender(this, 0, true);

            ignoreEvents = false;
        }
    }
}
