/*
 * Edits the image mask of the background image. Each change to any field saves the whole control
 * into the render settings, has the renderer reload the background from those settings, and then
 * raises Value_Changed. LoadFromXML fills the fields with ignoreEvents set, so loading neither
 * saves nor reloads. The offsets are held to the field range of -10000 to 10000 when they are
 * shown.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// The mask that lets a background image stand in front of the scene too, the imgmask element
    /// of the background image: mask file, inverted, alpha channel used, offsets. Value_Changed is
    /// raised with the mask control as sender after it has saved itself.
    /// </summary>
    public class ForegroundImageMask : UserControl, IXmlControl
    {
        private TextBox txtMaskPath = new TextBox { Width = 150 };
        private CheckBox chkInvert = new CheckBox { Text = "Invert mask", AutoSize = true };
        private CheckBox chkUseAlpha = new CheckBox { Text = "Use alpha", AutoSize = true };
        private NumericUpDown nudOffsetX = FieldRows.Number(-10000, 10000, 0);
        private NumericUpDown nudOffsetY = FieldRows.Number(-10000, 10000, 2);
        private bool ignoreEvents;

        public event EventHandler Value_Changed;

        public ForegroundImageMask()
        {
            Width = 280;
            FieldRows.Add(this, "Mask", txtMaskPath);
            FieldRows.Add(this, null, chkInvert);
            FieldRows.Add(this, null, chkUseAlpha);
            FieldRows.Add(this, "Offset X", nudOffsetX);
            FieldRows.Add(this, "Offset Y", nudOffsetY);
            // The mask path is taken when focus leaves the box, not on each keystroke.
            txtMaskPath.Leave += ValueChanged;
            chkInvert.CheckedChanged += ValueChanged;
            chkUseAlpha.CheckedChanged += ValueChanged;
            nudOffsetX.ValueChanged += ValueChanged;
            nudOffsetY.ValueChanged += ValueChanged;
        }

        public string XmlID { get; set; }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            txtMaskPath.Text = data.GetData2("maskpath", txtMaskPath.Text);
            // GetDataAsBool yields null for a missing value here, which leaves the box unchecked.
            chkInvert.Checked = data.GetDataAsBool("invertmask") ?? false;
            chkUseAlpha.Checked = data.GetDataAsBool("usealpha") ?? false;
            // Clamped: a stored offset of 20000 shows as 10000, and the next save writes 10000.
            FieldRows.Show(nudOffsetX, data.GetDataAsDecimal2("offsetx", 0));
            FieldRows.Show(nudOffsetY, data.GetDataAsDecimal2("offsety", 0));
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("maskpath", txtMaskPath.Text);
            data.AddData("invertmask", chkInvert.Checked);
            data.AddData("usealpha", chkUseAlpha.Checked);
            data.AddData("offsetx", nudOffsetX.Value);
            data.AddData("offsety", nudOffsetY.Value);
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            XMLRender render = Globals.FindLSParent(this).Render;
            // Must come before LoadBG, which builds the background from the saved settings,
            // including this mask.
            new XML(render.Root).SaveToXML(this);
            render.LoadBG();
            // Listeners get the mask control as sender, not the field that changed.
            if (Value_Changed != null) Value_Changed(this, e);
        }
    }
}
