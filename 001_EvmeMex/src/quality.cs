/*
 * Edits six quality attributes: two choice lists stored as their selected index and four numbers.
 * Loading clamps the indices, uses defaults for missing numbers and mutes change events. After
 * that, each user edit writes all six back into the render session's root. Nothing here asks for a
 * render refresh.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// The render quality of the photorealistic style, the quality element: bounce gathering,
    /// light, model size, ambient intensity, blurred materials and sky shadow samples.
    /// </summary>
    public class quality : UserControl, IXmlControl
    {
        /// <summary>
        /// Presented in drop-down list style with the first item selected, so SelectedIndex is not
        /// -1 before anything is loaded.
        /// </summary>
        private ComboBox cbQuality = Choices("Low", "Medium", "High");
        private NumericUpDown nudLight = FieldRows.Number(0, 10, 0);
        private NumericUpDown nudModelSize = FieldRows.Number(0, 10, 0);
        private NumericUpDown nudAmbient = FieldRows.Number(0, 100, 2);
        private ComboBox cbBlur = Choices("Fast", "Accurate");
        /// <summary>
        /// The minimum of 1 means at least one shadow sample is shown and saved.
        /// </summary>
        private NumericUpDown nudShadows = FieldRows.Number(1, 10000, 0);
        private bool ignoreEvents;

        public quality()
        {
            Width = 240;
            FieldRows.Add(this, "Quality", cbQuality);
            FieldRows.Add(this, "Light", nudLight);
            FieldRows.Add(this, "Model size", nudModelSize);
            FieldRows.Add(this, "Ambient", nudAmbient);
            FieldRows.Add(this, "Blurred materials", cbBlur);
            FieldRows.Add(this, "Shadow samples", nudShadows);
            cbQuality.SelectedIndexChanged += ValueChanged;
            cbBlur.SelectedIndexChanged += ValueChanged;
            foreach (NumericUpDown field in new[] { nudLight, nudModelSize, nudAmbient, nudShadows })
                field.ValueChanged += ValueChanged;
        }

        private static ComboBox Choices(params string[] items)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
            combo.Items.AddRange(items);
            combo.SelectedIndex = 0;
            return combo;
        }

        /// <summary>
        /// Settable, so the host decides where in the document this element goes.
        /// </summary>
        public string XmlID { get; set; }

        /// <summary>Loads the quality preset at xpath of defaults.xml.</summary>
        public bool LoadFromDefaults(string xpath)
        {
            return Globals.DefaultXML.LoadFromXML(this, xpath);
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            // A stored index out of range is clamped, so 5 shows as High (2) and -1 as Low (0).
            cbQuality.SelectedIndex = Math.Min(Math.Max(data.GetDataAsInt2("quality", 0), 0), cbQuality.Items.Count - 1);
            // Missing attributes fall back to 2, 3, 2 and 100 for light, model size, ambient and
            // shadows.
            FieldRows.Show(nudLight, data.GetDataAsDecimal2("qualitylight", 2));
            FieldRows.Show(nudModelSize, data.GetDataAsDecimal2("qualitymodelsize", 3));
            FieldRows.Show(nudAmbient, data.GetDataAsDecimal2("ambientintensity", 2));
            cbBlur.SelectedIndex = Math.Min(Math.Max(data.GetDataAsInt2("qualityblurmaterialtype", 0), 0), cbBlur.Items.Count - 1);
            FieldRows.Show(nudShadows, data.GetDataAsDecimal2("qualityshadows", 100));
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("quality", cbQuality.SelectedIndex);
            data.AddData("qualitylight", nudLight.Value);
            data.AddData("qualitymodelsize", nudModelSize.Value);
            data.AddData("ambientintensity", nudAmbient.Value);
            data.AddData("qualityblurmaterialtype", cbBlur.SelectedIndex);
            data.AddData("qualityshadows", nudShadows.Value);
        }

        /// <summary>Saves the element; the production render reads it when the style is loaded.</summary>
        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            new XML(Globals.FindLSParent(this).Render.Root).SaveToXML(this);
        }
    }
}
