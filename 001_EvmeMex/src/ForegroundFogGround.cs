/*
 * A user control that edits foreground ground-fog settings. Each edit to a named control is pushed
 * to the renderer through LWHelper, then the preset name changes to the custom-setting text, all
 * values are saved through an XML object built on the render root, and the view is refreshed.
 * LoadFromXML and apply fill the controls while ignoreEvents is set, so those assignments don't
 * echo back to the renderer. apply loads a default preset by index, saves it, then reloads the
 * foreground.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

namespace EvmeMex
{
    public partial class ForegroundFogGround : UserControl, ThumbnailPanelHost, IXmlControl
    {
        public ForegroundFogGround()
        {
            InitializeComponent();
        }

        bool ignoreEvents = false;

        private void ValueChanged(object sender, EventArgs e)
        {
            // Set while LoadFromXML and apply assign control values, so those programmatic changes
            // don't push values to the renderer or overwrite the saved XML.
            if (ignoreEvents) return;

            // Dispatch uses the Name strings set in the designer. A control whose name matches no
            // case reaches default and returns without saving or refreshing.
            switch (((Control)sender).Name)
            {
                case "numFogHeight":
                    LWHelper.SVSetFGFogGroundHeight(Globals.FindLSParent(this).Render.LW, (float)this.numFogHeight.Value);
                    break;
                case "numFogGround":
                    LWHelper.SVSetFGFogGroundAbsoluteZ(Globals.FindLSParent(this).Render.LW, (float)this.numFogGround.Value);
                    break;
                case "csMaxDensity":
                    LWHelper.SVSetFGFogGroundMaxDensity(Globals.FindLSParent(this).Render.LW, (float)this.csMaxDensity.Value);
                    break;
                case "cpFogColour":
                    // Colour bytes 0–255 are scaled to 0..1; for example R 255 gives 1.0 and R 128
                    // gives about 0.502.
                    float r = (float)cpFogColour.getColour().R / 255;
                    float g = (float)cpFogColour.getColour().G / 255;
                    float b = (float)cpFogColour.getColour().B / 255;
                    LWHelper.SVSetFGFogGroundColor(Globals.FindLSParent(this).Render.LW, r, g, b);
                    break;
                case "cbIgnoreBackground":
                    LWHelper.SVSetFGFogGroundIgnoreBG(Globals.FindLSParent(this).Render.LW, this.cbIgnoreBackground.Checked);
                    break;
                default:
                    return;
            }
            // A hand-made change no longer matches a named preset, so the read-only name box shows
            // the custom-setting string.
            txtName.Text = strings.CUSTOMSETTING;
            XML XML = new XML(Globals.FindLSParent(this).Render.Root);  XML.SaveToXML(this);
            Globals.RefreshRender(this, 1, true);
        }

        public string XmlID { get; set; }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;

            // A missing name falls back to "Unknown" and a missing index to 0. TParent must
            // already be assigned, because the index is applied to it to highlight that preset's
            // thumbnail.
            this.txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);
            TParent.SelectedIndex = m_index;

            // Each setting is optional: a null from the getter leaves that control's current value
            // in place. The numeric boxes accept 0 to 999999.
            Color? cl = data.GetDataAsColor("fogcolour");
            if (cl != null) this.cpFogColour.setColour(cl.Value, false);
            int? val = data.GetDataAsInt("fogheight"); if (val != null) this.numFogHeight.Value = val.Value;
            val = data.GetDataAsInt("fogground"); if (val != null) this.numFogGround.Value = val.Value;
            decimal? dec = data.GetDataAsDecimal("maxdensity"); if (dec != null) this.csMaxDensity.setValue(dec.Value, true);
            bool? bol = data.GetDataAsBool("fogignorebackground"); if (bol != null) this.cbIgnoreBackground.Checked = bol.Value;

            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            // These keys must match the ones read in LoadFromXML. Index and name are saved too, so
            // a reload restores both the selection and the label.
            data.AddData("fogcolour", cpFogColour.getColour());
            data.AddData("fogheight", this.numFogHeight.Value);
            data.AddData("fogground", this.numFogGround.Value);
            data.AddData("maxdensity", this.csMaxDensity.Value);
            data.AddData("fogignorebackground", this.cbIgnoreBackground.Checked);
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }

        private int m_index;
        public void apply(int index)
        {
            // Stored before the save below, so the saved XML records the new index.
            m_index = index;
            ignoreEvents = true;

            Globals.DefaultXML.LoadFromXML(this, index);
            //set foreground properties BEFORE loading the foreground (otherwise forever will we be left with incorrect values, displayed correctly, meh!)
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);  xml.SaveToXML(this);
            // If the foreground fails to load, the method returns without refreshing the render.
            bool success = Globals.FindLSParent(this).Render.LoadFG();
            if (success == false) return;
            Globals.RefreshRender(this, 0, true);
            ignoreEvents = false;
        }

        public ThumbnailPanel TParent{get;set;}

        public string ThumbnailFolderName
        {
            get { return "foregroundfogground"; }
        }

    }
}
