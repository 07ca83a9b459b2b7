/*
 * Binds a labelled check box to a Bool value tied to an integer handle. LoadControl reads the
 * label and the lw child node, then takes the starting value either from that node or through
 * GetLW. The Load handler shows the value and writes it back with SetLW. Each mouse or key release
 * copies the box state into the value, writes it, and calls LWHelper.MERefresh.
 */
using System;
using System.Xml;
using System.Windows.Forms;



namespace EvmeMex
{
    public partial class xmlcheckbox : UserControl
    {
        private Bool m_data = new Bool();

        public xmlcheckbox()
        {
            InitializeComponent();
            this.Padding = new Padding(2);
        }

        private void mycheckbox_Load(object sender, EventArgs e)
        {
            cb1.Checked = m_data.B;
            m_data.SetLW(this.m_lwhandle, false);
        }

        private void cb1_MouseUp(object sender, MouseEventArgs e)
        {
            EndOp();
        }

        private void cb1_KeyUp(object sender, KeyEventArgs e)
        {
            EndOp();
        }

        private void EndOp()
        {
            m_data.B = cb1.Checked;
            m_data.SetLW(this.m_lwhandle, false);
            LWHelper.MERefresh(this.m_lwhandle, 2);
        }

        private int m_lwhandle;

        /// <summary>
        /// Must run before the control loads, because the Load handler uses m_lwhandle and m_data.
        /// With loadfromlw the result is whether GetLW succeeded.
        /// </summary>
        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lblName.Text = control.Attributes["label"].Value;
            XmlNode lwNode = control.SelectSingleNode("lw");
            if (lwNode == null)
            {
                return false;
            }

            m_lwhandle = handle;

            if (!m_data.FromXml(lwNode))
            {
                return false;
            }

            if (!loadfromlw)
            {
                m_data.B = (lwNode.Attributes["value"].Value == "true" ? true : false);
            }
            else
            {
                return m_data.GetLW(handle);
            }
            return true;
        }        
    }
}
