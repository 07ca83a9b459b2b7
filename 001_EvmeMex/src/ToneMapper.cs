/*
 * Five sliders edit the tone-mapping settings held as the exposure, contrast, saturation, shift
 * and brightness attributes of a tonemap node. Any slider change writes all five back into the
 * render XML of the enclosing parent found by Globals.FindLSParent, while loading from XML
 * suppresses those writes.
 */
namespace EvmeMex
{
    using System;
    using System.Windows.Forms;
    using System.Xml;

    public partial class ToneMapper : UserControl, IXmlControl
    {

        /// <summary>
        /// True while values are loaded from XML, so the slider change events this causes do not
        /// write back.
        /// </summary>
        public bool ignoreEvents;

        private string xmlid = "\\tonemap";

        public ToneMapper()
        {
            InitializeComponent();
        }
        #region IXmlControl Members

        public string XmlID
        {
            get
            {
                return xmlid;
            }
            set
            {
                xmlid = value;
            }
        }

        public void LoadFromXML(XMLData data)
        {
            ignoreEvents = true;

            LWXml.LoadControlFromAttribute(csExposure, "exposure", data);
            LWXml.LoadControlFromAttribute(csContrast, "contrast", data);
            LWXml.LoadControlFromAttribute(csSaturation, "saturation", data);
            LWXml.LoadControlFromAttribute(csShift, "shift", data);
            LWXml.LoadControlFromAttribute(csBrightness, "brightness", data);

            ignoreEvents = false;
        }

        public bool LoadFromDefaults()
        {
         
            XmlNode root = Globals.FindLSParent(this).Render.Root.SelectSingleNode("light");
            XMLAttributes attribs = new XMLAttributes();
           
            XMLAttributes attribs1 = new XMLAttributes(root.SelectSingleNode("interiors"));
            int index = (int)attribs1.GetDecimal("index", 0);
            string id = String.Format("light/interiors[@index=\"{0}\"]/tonemap", index);

            if (!Globals.DefaultXML.LoadFromXML(this, id))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Slider ranges set in the designer: exposure -8 to 8, contrast -2 to 2, saturation 0 to
        /// 2, shift -1 to 1, brightness 0 to 1, each in steps of 0.01.
        /// </summary>
        public void SaveToXML(XMLData data)
        {
            data.AddData("exposure", csExposure.Value);
            data.AddData("contrast", csContrast.Value);
            data.AddData("saturation", csSaturation.Value);
            data.AddData("shift", csShift.Value);
            data.AddData("brightness", csBrightness.Value);

        }

        #endregion



        private void ValueChanged(object sender, EventArgs e)
        {
            if (ignoreEvents)
                return;

            // XmlID is reset before saving so the write always targets the tonemap node, whatever
            // it was set to from outside.
            XmlID = "\\tonemap";
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
   
        }
        /// <summary>
        /// Same save as ValueChanged but regardless of ignoreEvents, for writing the current values
        /// on demand.
        /// </summary>
        public void ForceSaveToXML()
        {
            XmlID = "\\tonemap";
            XML xml = new XML(Globals.FindLSParent(this).Render.Root);
            xml.SaveToXML(this);
        }
     
    }
}
