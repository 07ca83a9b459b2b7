/*
 * Edits the north angle: any change saves the element, sends the angle to the renderer as a float
 * and refreshes the view. Loading holds off these calls.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>Where north lies in the model, the north element: an angle in degrees.</summary>
    public class LightsNorthControl : UserControl, IXmlControl
    {
        private NumericUpDown nudNorth = FieldRows.Number(0, 360, 1);
        private bool ignoreEvents;

        public LightsNorthControl()
        {
            Width = 200;
            FieldRows.Add(this, "North (degrees)", nudNorth);
            nudNorth.ValueChanged += nudNorth_ValueChanged;
        }

        public String XmlID { get; set; }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            // Clamped to 0..360, so a stored 400 shows, and is later saved, as 360.
            FieldRows.Show(nudNorth, data.GetDataAsDecimal2("north", 0));
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("north", nudNorth.Value);
        }

        private void nudNorth_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            XMLRender render = Globals.FindLSParent(this).Render;
            new XML(render.Root).SaveToXML(this);
            LWHelper.SVSetLightSunNorth(render.LW, (float)nudNorth.Value);
            Globals.RefreshRender(this, 1, true);
        }
    }
}
