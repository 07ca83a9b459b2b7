/*
 * Lets the user pick a realtime display mode and writes the choice into the render settings held
 * by ParentSplitter. The radio buttons sit in three group boxes, so the form keeps them exclusive
 * itself: when one becomes checked, modeChange unchecks the rest, saves the form into the render
 * XML, reloads the realtime settings and refreshes the view. ParentSplitter must be set before the
 * form loads, because loading reads from its xmlrender. Controls are filled from XML before change
 * events are subscribed, so the initial state triggers no refresh.
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace EvmeMex
{
    public partial class RealTimeSettings : Form, IXmlControl
    {
        private int LWHANDLE;
        private bool ignoreEvents;

        public RealTimeSettings()
        {
            InitializeComponent();
            MaterialEditorEnabled = false;
        }

        /// <summary>
        /// Setting the handle also passes it to the embedded power control so both use the same
        /// handle.
        /// </summary>
        public int LW
        {
            get { return LWHANDLE; }
            set
            {
                LWHANDLE = value;
                rtpower1.LWHANDLE = value;
            }
        }


        #region CONTROL FUNCTIONS

        private void modeChange(object sender, EventArgs e)
        {
            if (ignoreEvents) return;

            // Unchecking a radio button also raises CheckedChanged, so only the newly checked one
            // is acted on; senders that are neither radio button nor CheckBox are ignored.
            if (sender is RadioButton)
            {
                RadioButton rb = (RadioButton) sender;
                if (!rb.Checked)
                    return;
                uncheckAll(rb);
            }
            else if (!(sender is CheckBox))
                return;

            // If the realtime settings fail to load from the saved XML, the view is not refreshed.
            XML xmlwriter = new XML(ParentSplitter.xmlrender.Root);
            xmlwriter.SaveToXML(this);
            var ok = ParentSplitter.xmlrender.LoadRenderSettingsRT();
            if (!ok) return;

            Cursor.Current = Cursors.WaitCursor;

            // The wait cursor stays until the refresh has finished rendering.
            LWHelper.SVRefresh(LW, 0);
            LWHelper.LWWaitForRender();

            Cursor.Current = Cursors.Default;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void uncheckAll(RadioButton sender)
        {
            uncheck(sender, rbGeometryDefault);
            uncheck(sender, rbHiddenGPU);
            uncheck(sender, rbTexturedCPU);
            uncheck(sender, rbTexturedCPU2);
            uncheck(sender, rbTexturedGPU);
        }

        private void uncheck(RadioButton sender, RadioButton uncheck)
        {
            if (sender != uncheck)
                safeSet(uncheck, false);
        }

        /// <summary>
        /// Raising ignoreEvents around the change stops the resulting CheckedChanged from
        /// re-entering modeChange.
        /// </summary>
        private void safeSet(RadioButton r, bool check)
        {
            ignoreEvents = true;
            r.Checked = check;
            ignoreEvents = false;
        }

        #endregion

        #region IXmlControl Members

        public bool MaterialEditorEnabled { get; set; }

        public SplitterWindow ParentSplitter { get; set; }

        public string XmlID
        {
            get { return @"\rendersettings"; }
        }

        public void LoadFromXML(XMLData data)
        {
            // Events stay suppressed while the six controls are set from their attributes; the
            // power control is then loaded from the same render root.
            ignoreEvents = true;

            LWXml.LoadControlFromAttribute(rbTexturedCPU, "texturedcpu", data);
            LWXml.LoadControlFromAttribute(rbTexturedCPU2, "texturedcpu2", data);
            LWXml.LoadControlFromAttribute(rbTexturedGPU, "texturedgpu", data);
            LWXml.LoadControlFromAttribute(cbRealtimeShaded, "realtimeshaded", data);
            LWXml.LoadControlFromAttribute(rbGeometryDefault, "default_geom", data);
            LWXml.LoadControlFromAttribute(rbHiddenGPU, "hiddengpu", data);

            XML xmlreader = new XML(ParentSplitter.xmlrender.Root);
            xmlreader.LoadFromXML(rtpower1, "");

            ignoreEvents = false;
        }

        public void SaveToXML(XMLData data)
        {
            data.AddData("texturedcpu", rbTexturedCPU.Checked);
            data.AddData("texturedcpu2", rbTexturedCPU2.Checked);
            data.AddData("texturedgpu", rbTexturedGPU.Checked);
            data.AddData("realtimeshaded", cbRealtimeShaded.Checked);
            data.AddData("default_geom", rbGeometryDefault.Checked);
            data.AddData("hiddengpu", rbHiddenGPU.Checked);
        }

        #endregion

        #region EVENTS

        private void RealTimeSettings_Load(object sender, EventArgs e)
        {
            Tag = ParentSplitter;

            rtpower1.Initialise(ParentSplitter.xmlrender);

            XML xmlreader = new XML(ParentSplitter.xmlrender.Root);
            xmlreader.LoadFromXML(this, "");

            // Handlers are attached only after the XML load, so restoring saved values does not
            // save and refresh again.
            cbRealtimeShaded.CheckedChanged += modeChange;
            rbTexturedCPU.CheckedChanged += modeChange;
            rbTexturedCPU2.CheckedChanged += modeChange;
            rbHiddenGPU.CheckedChanged += modeChange;
            rbGeometryDefault.CheckedChanged += modeChange;
            rbTexturedGPU.CheckedChanged += modeChange;
            btnOK.Click += btnOK_Click;
            // In material editor mode only the GPU textured option and the shaded checkbox stay
            // usable.
            if (MaterialEditorEnabled)
            {
                rbTexturedGPU.Enabled = true;
                cbRealtimeShaded.Enabled = true;
                rbTexturedCPU.Enabled = false;
                rbTexturedCPU2.Enabled = false;
                rbHiddenGPU.Enabled = false;
                rbGeometryDefault.Enabled = false;
            }
        }

        #endregion
    }
}
