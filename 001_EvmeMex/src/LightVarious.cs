/*
 * Edits one indexed "various" light preset: a sun controller and six other lighting sub-controls,
 * each bound to an XML path under light/various, plus a read-only name box. apply(index) is the
 * main path: it loads the preset from Globals.DefaultXML into this control and every sub-control,
 * copies the preset's rtlight node into the render tree, writes all controls back to that tree,
 * asks the renderer to load the light and then refreshes. The ignoreEvents flag is shared by
 * apply, LoadFromXML and LightEnabledChanged, so the sun controller's enable event cannot push a
 * realtime update while values are loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    public partial class LightVarious : UserControl, ThumbnailPanelHost, IXmlControl
    {
        private IContainer components;
        private GroupBox groupBox25;
        private LWZenith lwZenith1;
        private LWHorizontal lwHorizontal1;
        private LightsNorthControl LightsNorthControl1;
        private LightsSunShadow lightsSunShadow1;
        public LightSky lightSky1;
        private AdditionalLighting additionalLighting1;
        private LightController ctrlSun;
        private TextBox txtName;

        /// <summary>
        /// Preset index taken from loaded XML or from apply; it is saved back as "index" and drives
        /// the thumbnail selection and the sky parameters.
        /// </summary>
        private int m_index;
        /// <summary>
        /// While true, LightEnabledChanged returns without touching the realtime light.
        /// </summary>
        private bool ignoreEvents;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightVarious));
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.ctrlSun = new LightController();
            this.lwZenith1 = new LWZenith();
            this.lwHorizontal1 = new LWHorizontal();
            this.LightsNorthControl1 = new LightsNorthControl();
            this.lightsSunShadow1 = new LightsSunShadow();
            this.lightSky1 = new LightSky();
            this.additionalLighting1 = new AdditionalLighting();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox25.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.ctrlSun);
            this.groupBox25.Controls.Add(this.lwZenith1);
            this.groupBox25.Controls.Add(this.lwHorizontal1);
            this.groupBox25.Controls.Add(this.LightsNorthControl1);
            this.groupBox25.Controls.Add(this.lightsSunShadow1);
            resources.ApplyResources(this.groupBox25, "groupBox25");
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.TabStop = false;
            // 
            // ctrlSun
            // 
            resources.ApplyResources(this.ctrlSun, "ctrlSun");
            this.ctrlSun.Name = "ctrlSun";
            this.ctrlSun.XmlID = "light/various/sunsettings";
            this.ctrlSun.LightEnabledChanged += new System.EventHandler(this.LightEnabledChanged);
            // 
            // lwZenith1
            // 
            resources.ApplyResources(this.lwZenith1, "lwZenith1");
            this.lwZenith1.Name = "lwZenith1";
            this.lwZenith1.XmlID = "light/various/zenith";
            // 
            // lwHorizontal1
            // 
            resources.ApplyResources(this.lwHorizontal1, "lwHorizontal1");
            this.lwHorizontal1.Name = "lwHorizontal1";
            this.lwHorizontal1.XmlID = "light/various/horizontal";
            // 
            // LightsNorthControl1
            // 
            resources.ApplyResources(this.LightsNorthControl1, "LightsNorthControl1");
            this.LightsNorthControl1.Name = "LightsNorthControl1";
            this.LightsNorthControl1.XmlID = "light/various/north";
            // 
            // lightsSunShadow1
            // 
            resources.ApplyResources(this.lightsSunShadow1, "lightsSunShadow1");
            this.lightsSunShadow1.Name = "lightsSunShadow1";
            this.lightsSunShadow1.XmlID = "light/various/sunshadow";
            // 
            // lightSky1
            // 
            resources.ApplyResources(this.lightSky1, "lightSky1");
            this.lightSky1.Name = "lightSky1";
            this.lightSky1.XmlID = "light/various/sky";
            // 
            // additionalLighting1
            // 
            resources.ApplyResources(this.additionalLighting1, "additionalLighting1");
            this.additionalLighting1.Name = "additionalLighting1";
            this.additionalLighting1.XmlID = "light/various/additionallighting";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // LightVarious
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.additionalLighting1);
            this.Controls.Add(this.lightSky1);
            this.Controls.Add(this.groupBox25);
            this.Name = "LightVarious";
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //ThumbnailPanelHost implementation
        public ThumbnailPanel TParent { get; set; }
        public string ThumbnailFolderName
        {
            get { return "lightsvarious"; }
        }

        public string XmlID
        {
            get;
            set;
        }

        public void LoadFromXML(XMLData data)
        {
            // Raised while the fields and the shared thumbnail index are set, so a
            // LightEnabledChanged fired by a sub-control does not push a realtime light update
            // halfway through the load. An apply in progress keeps its flag set for the loads
            // that follow this one.
            bool wasIgnoring = ignoreEvents;
            ignoreEvents = true;

            txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);
            // TParent must be assigned before loading, because the stored index is pushed straight
            // into its selection.
            TParent.SelectedIndex = m_index;

            //sets the lightsky
            lightSky1.SetLWParameters(4, m_index);

            ignoreEvents = wasIgnoring;
        }

        public void SaveToXML(XMLData data)
        {
            // Only the index and name are written for this control; the sub-controls are saved
            // separately by SaveAllXml.
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }

        /// <summary>
        /// Order matters: defaults are loaded first, then the rtlight node is copied and every
        /// control is written into the render tree, so LoadLight sees the new values. Each exit
        /// clears ignoreEvents rather than restoring an earlier value.
        /// </summary>
        public void apply(int index)
        {
            m_index = index;
            ignoreEvents = true;

            lightSky1.SetLWParameters(4, m_index);

            Globals.DefaultXML.LoadFromXML(this, index);
            LoadFromDefaultsXml(index);
            string xpath = string.Format("light/various[@index='{0}']/rtlight", index);

            XmlNode xn = Globals.DefaultXML.GetRoot().SelectSingleNode(xpath);
            // With no rtlight node for this index, the controls keep the loaded defaults but the
            // render tree and renderer are left untouched.
            if (xn == null) { ignoreEvents = false; return; }
            LWXml.AddNodeFromDefaults(xn, Globals.FindLSParent(this).Render.Root, "rtlight");

            SaveAllXml();
            bool bret = Globals.FindLSParent(this).Render.LoadLight(true);
            if (!bret) { ignoreEvents = false; return; }
            Globals.RefreshRender(this, 1);
            ignoreEvents = false;
        }

        private bool SaveAllXml()
        {
            XML xm = new XML(Globals.FindLSParent(this).Render.Root);
            xm.SaveToXML(this);
            xm.SaveToXML(ctrlSun);
            xm.SaveToXML(lightsSunShadow1);
            xm.SaveToXML(LightsNorthControl1);
            xm.SaveToXML(lwHorizontal1);
            xm.SaveToXML(lwZenith1);
            xm.SaveToXML(lightSky1);
            xm.SaveToXML(additionalLighting1);
            return true;
        }

        public LightVarious()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An index of -1 falls back to preset 0.
        /// </summary>
        private bool LoadFromDefaultsXml(int index)
        {
            if (index == -1) index = 0;
            string sColString = "various[@index='" + index + "']";
            // Example: with index 2, "light/various/sunsettings" becomes
            // "light/various[@index='2']/sunsettings".
            string xpath = ctrlSun.XmlID.Replace("various", sColString);
            bool bRet = Globals.DefaultXML.LoadFromXML(ctrlSun, xpath);
            // Stops at the first sub-control that fails to load; the controls after it keep their
            // current values.
            if (!bRet) return false;

            xpath = lightsSunShadow1.XmlID.Replace("various", sColString);
            bRet = Globals.DefaultXML.LoadFromXML(lightsSunShadow1, xpath);
            if (!bRet) return false;

            xpath = LightsNorthControl1.XmlID.Replace("various", sColString);
            bRet = Globals.DefaultXML.LoadFromXML(LightsNorthControl1, xpath);
            if (!bRet) return false;

            xpath = lwHorizontal1.XmlID.Replace("various", sColString);
            bRet = Globals.DefaultXML.LoadFromXML(lwHorizontal1, xpath);
            if (!bRet) return false;

            xpath = lwZenith1.XmlID.Replace("various", sColString);
            bRet = Globals.DefaultXML.LoadFromXML(lwZenith1, xpath);
            if (!bRet) return false;

            xpath = lightSky1.XmlID.Replace("various", sColString);
            bRet = Globals.DefaultXML.LoadFromXML(lightSky1, xpath);
            if (!bRet) return false;

            xpath = additionalLighting1.XmlID.Replace("various", sColString);
            bRet = Globals.DefaultXML.LoadFromXML(additionalLighting1, xpath);
            if (!bRet) return false;
            return true;
        }

        //SETS THE ACTIVE LIGHT SET
        private bool SetRealtimeLight()
        {
            bool bEnabled = ctrlSun.IsEnabled;
            bool bIncandescence = lightSky1.SkyLightChecked;
            bool bCamEnv = additionalLighting1.CameraChecked;
            bool bAmbEnv = additionalLighting1.AmbientChecked;

            // Reads four flags from the sun, sky and additional lighting controls and hands them
            // to the renderer in one call; the refresh below runs whether or not that call
            // succeeded.
            bool ret = LWHelper.SVSetRealtimeLight(Globals.FindLSParent(this).Render.LW, bEnabled, bIncandescence, bCamEnv, bAmbEnv, 4);
            Globals.RefreshRender(this, 1); //updates internally

            return ret;
        }

        private void LightEnabledChanged(object sender, EventArgs e)
        {
            // Wired only to ctrlSun's LightEnabledChanged event.
            if (ignoreEvents) return;
            SetRealtimeLight();
        }
    }
}
