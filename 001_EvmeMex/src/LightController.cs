/*
 * Edits one light's enabled flag, colour and power. They are loaded from an XMLData with change
 * events suppressed, and after any user change all three are written back through the render's XML
 * root. A colour change is first sent to the engine as the sun colour and, only if that call
 * succeeds, the render is refreshed. Toggling the checkbox enables or disables the other two
 * controls and raises LightEnabledChanged for the owner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvmeMex
{
    public class LightController : UserControl, IXmlControl
    {
        #region Variables and Properties

        private EventHandler m_LightEnabledChanged;

        /// <summary>
        /// Set during loading and while controls are enabled or disabled, so ValueChanged neither
        /// saves nor calls the engine for changes the code makes itself.
        /// </summary>
        private bool ignoreEvents;

        /// <summary>
        /// Fired when this light is enabled or disabled.
        /// </summary>
        public event EventHandler LightEnabledChanged
        {
            add { m_LightEnabledChanged += value; }
            remove { m_LightEnabledChanged -= value; }
        }

        public string XmlID { get; set; }

        #endregion

        #region Initialization

        /// <summary>
        /// Standard initialization.
        /// </summary>
        public LightController()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Main Control Events

        /// <summary>
        /// Load all of our controls with the info from an XMLData object.
        /// </summary>
        /// <param name="data">The XMLData to read the information from.</param>
        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            LWXml.LoadControlFromAttribute(chkEnabled, "enabled", data);
            LWXml.LoadControlFromAttribute(xpColor, "color", data);
            LWXml.LoadControlFromAttribute(cPower, "power", data);
            // Runs after the checkbox is loaded so the power and colour controls match the saved
            // enabled state.
            PrepareControls();
            ignoreEvents = false;
        }

        /// <summary>
        /// Save our control's data into an XMLData object.
        /// </summary>
        /// <param name="data">The XMLData object to write our information into.</param>
        public void SaveToXML(XMLData data)
        {            
            // Keys match those read in LoadFromXML, so a saved light loads back the same way.
            data.AddData("enabled", chkEnabled.Checked);
            data.AddData("color", xpColor.getColour());
            data.AddData("power", cPower.Value);
        }

        private void LightsEventCallback()
        {
            if (m_LightEnabledChanged != null)
                m_LightEnabledChanged(this, EventArgs.Empty);
        }
        public bool IsEnabled
        {
            get { return chkEnabled.Checked; }
        }
        #endregion

        #region Form Event Methods

        /// <summary>
        /// Enable and disable our controls based "Enabled" checkbox.
        /// </summary>
        private void PrepareControls()
        {
            ignoreEvents = true;
            bool enabled = chkEnabled.Checked;
            cPower.Enabled = enabled;
            xpColor.Enabled = enabled;
            ignoreEvents = false;
        }

        /// <summary>
        /// Whenever something changes, save the new data.
        /// </summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (this.ignoreEvents == true)
                return;    // events are to be ignored

            // Dispatches on the sender's Name, so a control whose name matches no case still
            // reaches the save below.
            switch (((Control)sender).Name)
            {
                case "chkEnabled":                    
                    PrepareControls();                    
                    LightsEventCallback();
                    break;
                case "cPower":                    
                    // Power needs no engine call here; the new value is only stored through the
                    // save below.
                    break;
                case "xpColor":
                    Color color = this.xpColor.getColour();                    
                    // Converts 0 to 255 channels to the engine's 0 to 1 range, e.g. 128 becomes
                    // about 0.502.
                    float r = color.R / 255f;
                    float g = color.G / 255f;
                    float b = color.B / 255f;
                    // On failure the method returns before the save, so neither the XML nor the
                    // render is touched.
                    if (LWHelper.SVSetLightSunColor(Globals.FindLSParent(this).Render.LW, r, g, b) == false)
                        return;
                    Globals.RefreshRender(this, 0, true);
                    break;                                
                
            }

            // save all the values to the xml for storage
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
        }

        #endregion

        #region Windows Generated Code\Designer Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The power slider's decimal constructor arguments give a minimum of 0.001 and a step of
        /// 0.01, with a maximum of 20 and three decimal places; all three input controls report
        /// changes through ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightController));
            this.lblCameraPower = new System.Windows.Forms.Label();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.cPower = new EvmeMex.CustomSliderControl();
            this.xpColor = new EvmeMex.xmlcolorpicker2();
            this.SuspendLayout();
            // 
            // lblCameraPower
            // 
            resources.ApplyResources(this.lblCameraPower, "lblCameraPower");
            this.lblCameraPower.Name = "lblCameraPower";
            // 
            // chkEnabled
            // 
            resources.ApplyResources(this.chkEnabled, "chkEnabled");
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.ValueChanged);
            // 
            // cPower
            // 
            resources.ApplyResources(this.cPower, "cPower");
            this.cPower.decimalPlaces = 3;
            this.cPower.InstantChange = false;
            this.cPower.Max = 20;
            this.cPower.Min = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.cPower.Name = "cPower";
            this.cPower.Step = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.cPower.UpdateInterval = 100;
            this.cPower.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // xpColor
            // 
            resources.ApplyResources(this.xpColor, "xpColor");
            this.xpColor.Description = "Color";
            this.xpColor.Name = "xpColor";
            this.xpColor.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // LightController
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.cPower);
            this.Controls.Add(this.lblCameraPower);
            this.Controls.Add(this.xpColor);
            this.Name = "LightController";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCameraPower;
        private System.Windows.Forms.CheckBox chkEnabled;
        private CustomSliderControl cPower;
        private xmlcolorpicker2 xpColor;

         #endregion
    }
}
