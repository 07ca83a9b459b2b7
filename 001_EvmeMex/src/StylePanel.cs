/*
 * Builds one editable row per prefixed attribute name and keeps each control in a map keyed by the
 * bare name; loading and saving walk that map, so the field list decides both. Loading fills the
 * controls with events muted. After that, any user edit marks the name as custom, writes every
 * field back into the render session's root, reloads the style and asks for a refresh.
 * apply(index) takes a preset through the default XML and pushes it the same way. The subclasses
 * at the end only choose the element name and the field list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// A non-photorealistic style panel: the attributes of its element under
    /// style/nonphotorealistic (the names XMLRender reads for that style), edited as colours,
    /// numbers and switches; its presets are the element's entries in defaults.xml.
    /// </summary>
    public abstract class StylePanel : UserControl, ThumbnailPanelHost, IXmlControl
    {
        private readonly string m_element;
        /// <summary>
        /// Keyed by the name with its marker stripped; if a name were given twice, only the last
        /// control would be kept here and saved.
        /// </summary>
        private readonly Dictionary<string, Control> m_fields = new Dictionary<string, Control>();
        private TextBox txtName = new TextBox { ReadOnly = true, Width = 120 };
        /// <summary>
        /// Index of the preset last loaded or applied; it is saved back as "index" so a reload can
        /// reselect its thumbnail.
        /// </summary>
        private int m_index;
        /// <summary>
        /// True while controls are filled from XML, so their change events are not taken for user
        /// edits that would rename the preset and re-apply it.
        /// </summary>
        private bool ignoreEvents;

        /// <param name="fields">attribute names, each marked by its first character: '#' a colour, '?' a switch, otherwise a number</param>
        protected StylePanel(string element, params string[] fields)
        {
            m_element = element;
            Width = 260;
            FieldRows.Add(this, "Name", txtName);
            foreach (string field in fields)
            {
                // For example "#colour" becomes "colour" and "?colorobject" becomes "colorobject";
                // the marker test below still reads the first character of the untrimmed string.
                string name = field.TrimStart('#', '?');
                Control control;
                if (field[0] == '#')
                {
                    var colour = new xmlcolorpicker2 { Description = name, Width = 230 };
                    colour.ValueChanged += ValueChanged;
                    control = FieldRows.Add(this, null, colour);
                }
                else if (field[0] == '?')
                {
                    var check = new CheckBox { Text = name, AutoSize = true };
                    check.CheckedChanged += ValueChanged;
                    control = FieldRows.Add(this, null, check);
                }
                else
                {
                    // Every numeric attribute gets the same range, -1000 to 1000, with two
                    // decimals.
                    NumericUpDown number = FieldRows.Number(-1000, 1000, 2);
                    number.ValueChanged += ValueChanged;
                    control = FieldRows.Add(this, name, number);
                }
                m_fields[name] = control;
            }
        }

        public ThumbnailPanel TParent { get; set; }

        /// <summary>
        /// For Cartoon this is "stylenonphotorealisticcartoon".
        /// </summary>
        public string ThumbnailFolderName { get { return "stylenonphotorealistic" + m_element; } }

        /// <summary>
        /// For Cartoon this is \style\nonphotorealistic\cartoon.
        /// </summary>
        public string XmlID { get { return @"\style\nonphotorealistic\" + m_element; } }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);
            // Selects the loaded preset's thumbnail in the strip when the panel sits on one.
            if (TParent != null) TParent.SelectedIndex = m_index;
            foreach (var field in m_fields)
            {
                if (field.Value is NumericUpDown)
                {
                    var number = (NumericUpDown)field.Value;
                    // A missing attribute keeps the control's current value.
                    FieldRows.Show(number, data.GetDataAsDecimal2(field.Key, number.Value));
                }
                else
                {
                    LWXml.LoadControlFromAttribute(field.Value, field.Key, data);
                }
            }
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            foreach (var field in m_fields)
            {
                // Any control that is neither a number nor a switch is treated as a colour picker.
                if (field.Value is NumericUpDown) data.AddData(field.Key, ((NumericUpDown)field.Value).Value);
                else if (field.Value is CheckBox) data.AddData(field.Key, ((CheckBox)field.Value).Checked);
                else data.AddData(field.Key, ((xmlcolorpicker2)field.Value).getColour());
            }
            data.AddData("index", m_index);
            data.AddData("name", txtName.Text);
        }

        /// <summary>Loads default preset index of this style, saves it to the render settings and has the renderer take it.</summary>
        public void apply(int index)
        {
            m_index = index;
            ignoreEvents = true;
            // Events stay muted while the preset loads, so Apply runs once afterwards instead of
            // once for each field that changes.
            Globals.DefaultXML.LoadFromXML(this, index);
            Apply();
            ignoreEvents = false;
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            // After an edit the fields no longer match a named preset.
            txtName.Text = strings.CUSTOMSETTING;
            Apply();
        }

        private void Apply()
        {
            // Writes all fields of this panel into the root of the enclosing parent's render
            // session, then reloads the style and requests a refresh.
            XMLRender render = Globals.FindLSParent(this).Render;
            new XML(render.Root).SaveToXML(this);
            render.LoadStyle(true);
            Globals.RefreshRender(this, 0, true);
        }
    }

    public class Cartoon : StylePanel { public Cartoon() : base("cartoon", "#colour", "linewidth") { } }
    public class WaterColor : StylePanel { public WaterColor() : base("watercolor", "#colour", "width", "mottling", "wash") { } }
    public class Contour : StylePanel { public Contour() : base("contour", "#colour", "?colorobject", "linelength", "linedensity") { } }
    public class HandDrawn : StylePanel { public HandDrawn() : base("handdrawn", "#colour", "width", "wobbliness", "curliness", "tapering") { } }
    public class Hatch : StylePanel { public Hatch() : base("hatch", "#colour", "width", "wobbliness", "linelength", "linedensity", "?colourobject") { } }
    public class InkPaint : StylePanel { public InkPaint() : base("inkprint", "#colour", "gapwidth") { } }
    public class LinesAndFillColour : StylePanel
    {
        public LinesAndFillColour() : base("linesfillandcolour", "#surfacescolour", "width", "?solidlines", "erosianscale", "?postprocesslines",
            "density", "?objectcolour", "length", "variance", "angle", "variance2", "transparency", "?useintensity", "?contantcolour",
            "strokewidth", "lengthvariance") { }
    }
    public class LinesAndShadows : StylePanel { public LinesAndShadows() : base("linesandshadows", "#xcplinecolour", "#xcpshadows", "#xcpfill", "linewidth") { } }
    public class Mosaic : StylePanel { public Mosaic() : base("mosaic", "#colour", "gapwidth", "tilesize", "tileshape", "gaptransparency", "?tilebg") { } }
    public class OilPainting : StylePanel { public OilPainting() : base("oilpainting", "marksize", "markcount", "markblend") { } }
    public class RoughPencil : StylePanel { public RoughPencil() : base("roughpencil", "#colour", "linewidth", "linescount", "wobbliness", "curliness") { } }
    public class SoftPencil : StylePanel { public SoftPencil() : base("softpencil", "#colour", "linewidth", "bluriness", "coverage", "scale") { } }
    public class Stipple : StylePanel { public Stipple() : base("stipple", "#colour", "dotcount", "?colors") { } }
    public class HiddenLines : StylePanel { public HiddenLines() : base("hiddenlines", "#colour") { } }
}
