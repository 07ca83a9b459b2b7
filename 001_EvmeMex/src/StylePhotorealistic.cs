/*
 * Edits the photorealistic ray-tracing settings, with nested quality and tone-map controls on
 * their own tabs. Any edit marks the preset name as custom and writes this control into the
 * render's XML root. Changing the maximum ray bounces also resets the other bounce limits and
 * rescales the three minimum ray contributions. LoadFromXML fills the controls from stored data
 * with events muted, and apply loads a numbered preset the same way, then the quality defaults,
 * and writes all three controls back.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    public partial class StylePhotorealistic : UserControl, ThumbnailPanelHost, IXmlControl
    {
        /// <summary>
        /// Preset index, saved as "index" and pushed to TParent's selection on load.
        /// </summary>
        private int m_index;
        private bool ignoreEvents;
        /// <summary>
        /// These initial values are what SaveToXML writes if no loaded data ever carried their
        /// keys.
        /// </summary>
        private bool? analyticaa = false;
        private int? wrappedimagequality = 0;
        private bool? aaalpha = false;

        public StylePhotorealistic()
        {
            InitializeComponent();
        }


        public ToneMapper getToneMapper()
        {
            return toneMapper1;
        }

        /// <summary>
        /// Maps a value linearly between [x_min, x_max] and [y_min, y_max] in the chosen direction,
        /// and throws when the input lies outside its range. With x from 3 to 16 and y from 2 to
        /// 10, x = 9 gives 8/13 * 6 + 2, about 5.69.
        /// </summary>
        private decimal RescaleValue(decimal x_min, decimal x_max, decimal y_min, decimal y_max, decimal x, decimal y, bool from_x_to_y) //if false, from y to x
        {
            if (from_x_to_y)
            {
                if (x > x_max || x < x_min) throw new Exception("RescaleValue: x value out of range " + x.ToString());
                if (y_max - y_min == 0) throw new Exception("RescaleValue: y_max - y_min = 0");
                return (y_max - y_min) / (x_max - x_min) * (x - x_min) + y_min;
            }
            else
            {
                if (y > y_max || y < y_min) throw new Exception("RescaleValue: y value out of range " + y.ToString());
                if (x_max - x_min == 0) throw new Exception("RescaleValue: x_max - x_min = 0");
                return (x_max - x_min) / (y_max - y_min) * (y - y_min) + x_min;
            }
        }

        public string ThumbnailFolderName
        {
            get
            {
                return "stylephotorealistic";
            }
        }

        public ThumbnailPanel TParent { get; set; }

        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents) return;
            // Any user edit replaces the shown preset name with the custom marker.
            txtName.Text = strings.CUSTOMSETTING;
            // The maximum ray bounces set the other limits; an edit of any other field keeps them.
            if (sender == csMaxRayBounces)
            {
                csMaxReflection.setValue(csMaxRayBounces.Value, ignoreEvents);
                csMaxTransmissionBounces.setValue(csMaxRayBounces.Value, ignoreEvents);
                csMinRayContribution.setValue(RescaleValue(3, 16, 2, 10, csMaxRayBounces.Value, 0, true), ignoreEvents);
                csMinReflectionRayContribution.setValue(RescaleValue(3, 16, 2, 10, csMaxRayBounces.Value, 0, true), ignoreEvents);
                csMinTransmissionRayContribution.setValue(RescaleValue(3, 16, 2, 10, csMaxRayBounces.Value, 0, true), ignoreEvents);
            }
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
        }


        public string XmlID
        {
            get;
            set;
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;
            txtName.Text = data.GetData2("name", "Unknown");
            m_index = data.GetDataAsInt2("index", 0);
            // TParent must be set before loading; its selection follows the stored index, or 0
            // when that index is absent.
            TParent.SelectedIndex = m_index;
            int? tabidx = data.GetDataAsInt("tabindex");
            // Without a stored tab index, the current tab stays.
            if (tabidx != null)
            {
                tbStyles.SelectedIndex = (int)tabidx;
            }
            LWXml.LoadControlFromAttribute(cbAdvancedAA, "featurefollowingaa", data);
            LWXml.LoadControlFromAttribute(csMinTransmissionRayContribution, "mintransmissionraycontrib", data);
            LWXml.LoadControlFromAttribute(csMinReflectionRayContribution, "minreflectionraycontrib", data);
            LWXml.LoadControlFromAttribute(csMaxTransmissionBounces, "maxtransmissionbounces", data);
            LWXml.LoadControlFromAttribute(cbTransparency, "transparency", data);
            LWXml.LoadControlFromAttribute(cbReflection, "reflection", data);
            LWXml.LoadControlFromAttribute(csMinRayContribution, "minraycontrib", data);
            LWXml.LoadControlFromAttribute(csMaxReflection, "maxrefl", data);
            LWXml.LoadControlFromAttribute(csMaxRayBounces, "maxraybounces", data);
            // Oversampling is always reset to 1 on load; a saved "aaoversampling" is not read
            // back.
            csAAOversampling.setValue(1, ignoreEvents);
            // These three have no control; they are only carried from load to save. SaveToXML
            // reads .Value, so a missing one keeps the value it had.
            analyticaa = data.GetDataAsBool("analyticaa") ?? analyticaa;
            wrappedimagequality = data.GetDataAsInt("wrappedimagequality") ?? wrappedimagequality;
            aaalpha = data.GetDataAsBool("aaalpha") ?? aaalpha;
            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("tabindex", (decimal)tbStyles.SelectedIndex);
            data.AddData("featurefollowingaa", cbAdvancedAA.Checked);
            data.AddData("mintransmissionraycontrib", csMinTransmissionRayContribution.Value);
            data.AddData("minreflectionraycontrib", csMinReflectionRayContribution.Value);
            data.AddData("maxtransmissionbounces", csMaxTransmissionBounces.Value);
            data.AddData("transparency", cbTransparency.Checked);
            data.AddData("reflection", cbReflection.Checked);
            data.AddData("minraycontrib", csMinRayContribution.Value);
            data.AddData("maxrefl", csMaxReflection.Value);
            data.AddData("maxraybounces", csMaxRayBounces.Value);
            data.AddData("aaoversampling", csAAOversampling.Value);
            // The ?? loads keep these fields non-null, so .Value does not throw.
            data.AddData("analyticaa", analyticaa.Value);
            data.AddData("wrappedimagequality", (decimal)wrappedimagequality.Value);
            data.AddData("aaalpha", aaalpha.Value);
            data.AddData("index", (decimal)m_index);
            data.AddData("name", txtName.Text);
        }

        public void apply(int index)
        {
            // Muted so the preset's control updates do not each rewrite the XML or mark the name
            // custom.
            ignoreEvents = true;
            Globals.DefaultXML.LoadFromXML(this, index);
            // The preset is located by index; for example, 2 gives
            // style/photorealistic[@index='2']/quality.
            bool ret = quality1.LoadFromDefaults("style/photorealistic[@index='" + index.ToString() + "']/quality");
            // When the quality defaults fail to load, nothing is written to the render XML.
            if (!ret) return;
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
            // The nested controls are written separately, each under its own XmlID.
            xml.SaveToXML(toneMapper1);
            xml.SaveToXML(quality1);
            ignoreEvents = false;
        }
    }
}
