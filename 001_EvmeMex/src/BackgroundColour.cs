/*
 * A settings panel for the render's plain background colour. apply loads a preset by index from
 * Globals.DefaultXML, writes it into the render's XML root and reloads the background. A picker
 * change sends the colour to the renderer and, once it is accepted, saves it under a custom name.
 * The ignoreEvents flag stops values set by code from reaching the picker handler.
 */
using LWColor = System.Drawing.Color;

namespace EvmeMex
{
    using System;

    public class BackgroundColour : System.Windows.Forms.UserControl, ThumbnailPanelHost, IXmlControl
    {
        public ThumbnailPanel TParent { get; set; }

        public string ThumbnailFolderName { get { return "backgroundcolour"; } }
        public string XmlID { get; set; }

        /// <summary>
        /// Preset index last applied or loaded; it is saved as "index", and LoadFromXML pushes it
        /// into TParent.SelectedIndex.
        /// </summary>
        private int m_index;
        /// <summary>
        /// While true, BackgroundColourPicker_ColourChanged returns at once, so values set by code
        /// are neither sent to the renderer nor saved.
        /// </summary>
        private bool ignoreEvents;

        private System.ComponentModel.IContainer components;
        private xmlcolorpicker2 BackgroundColorPicker;
        private System.Windows.Forms.TextBox txtName;

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents            = true;

            LWXml.LoadControlFromAttribute   (BackgroundColorPicker, "bgcolour", data);

            txtName.Text            = data.GetData2("name", "Unknown");
            // A missing index falls back to 0, and the thumbnail panel selection follows the
            // stored value.
            m_index                 = data.GetDataAsInt2("index", 0);
            TParent.SelectedIndex   = m_index;

            ignoreEvents            = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("bgcolour", BackgroundColorPicker.getColour());
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);

        }

        public BackgroundColour()
        {
            InitializeComponent();
        }
        private void BackgroundColourPicker_ColourChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) { return; }

            var colour = BackgroundColorPicker.getColour();
            // If the renderer rejects the colour, SetVal has saved nothing and the name is left as
            // it was.
            if (!SetColor(colour)) { return; }

            txtName.Text = strings.CUSTOMSETTING;
            // Saved again, so the stored name is the custom one too.
            new XML(Globals.FindLSParent(this).Render.Root).SaveToXML(this);
        }

        public void apply(int index)
        {
            m_index = index;

            ignoreEvents = true;
            // Loads preset number index into this control with the flag already set, so the picker
            // change this causes is ignored.
            Globals.DefaultXML.LoadFromXML(this, index);
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            // When the background cannot be reloaded, the render is not refreshed, but the preset
            // is already saved in the XML root.
            if (!Globals.FindLSParent(this).Render.LoadBG()) { ignoreEvents = false; return; }

            Globals.RefreshRender(this, 0, true);
            ignoreEvents = false;
        }

        private void BackgroundColour_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in InitializeComponent, so picker values set while the
            // control is built do not reach the handler.
            BackgroundColorPicker.ValueChanged += BackgroundColourPicker_ColourChanged;
        }

        /// <summary>
        /// Scales each 0 to 255 channel to 0 to 1 for the renderer, so R = 51 gives 0.2; alpha is
        /// dropped.
        /// </summary>
        private bool SetColor(LWColor col)
        {
            float R = col.R / 255.0f;
            float G = col.G / 255.0f;
            float B = col.B / 255.0f;

            return SetVal(R, G, B);
        }

        private bool SetVal(float R, float G, float B)
        {
            // The control is saved and the view refreshed only after the renderer accepts the
            // colour.
            bool success = LWHelper.SVSetBGColColor(Globals.FindLSParent(this).Render.LW, R, G, B);
            if (!success) { return false; }

            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);

            Globals.RefreshRender(this, 1);

            return true;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackgroundColour));
            this.BackgroundColorPicker = new xmlcolorpicker2();
            this.txtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BackgroundColorPicker
            // 
            resources.ApplyResources(this.BackgroundColorPicker, "BackgroundColorPicker");
            this.BackgroundColorPicker.Description = "Background";
            this.BackgroundColorPicker.Name = "BackgroundColorPicker";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            // 
            // BackgroundColour
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.BackgroundColorPicker);
            this.Name = "BackgroundColour";
            this.Load += new EventHandler(this.BackgroundColour_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
