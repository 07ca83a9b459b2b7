/*
 * Wraps one cast-shadow check box whose state callers read through CastShadow. LoadControl turns
 * it on unless the node's value attribute is exactly "false", and shows the control only when
 * visible is exactly "true". A node with neither attribute therefore gives a checked but hidden
 * control.
 */
using System.Windows.Forms;
using System.Xml;

namespace EvmeMex
{
    public partial class XmlCastShadow : UserControl
    {

        private int m_Handle;

        public XmlCastShadow()
        {
            InitializeComponent();
        }

        public bool CastShadow
        {
            get { return cbCastShadow.Checked; }
        }

        public bool LoadControl(XmlNode control, int handle)
        {
            m_Handle = handle;

            bool bIsOn = true;
            if (control.Attributes["value"] != null
                && control.Attributes["value"].Value == "false")
            {
                bIsOn = false;
            }
            cbCastShadow.Checked = bIsOn;

            bool bPutInUi = false;
            if (control.Attributes["visible"] != null
                && control.Attributes["visible"].Value == "true")
            {
                bPutInUi = true;
            }
            this.Visible = bPutInUi;

            return true;
        }
    }
}
