/*
 * Edits one numeric parameter described by an XML node, using a spring-loaded slider and a
 * NumericUpDown box, and writes the value to a native session. LoadControl reads the label, type,
 * range, step and value from the node into an Int or Float holder and pushes that value out. While
 * the slider is held off centre, a timer keeps shifting the box value by an amount that grows
 * steeply with distance from centre. Releasing the slider or committing a value in the box calls
 * EndOp, which copies the box value into the holder, sends it to the session and asks for a
 * refresh.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace EvmeMex
{
    public partial class xmlinfiniteslider : UserControl
    {

        public xmlinfiniteslider()
        {
            InitializeComponent();
            this.Padding = new Padding(2);
            tbar.Minimum = -1000;
            tbar.Maximum = trackerPrecision;
            tbar.Value = 0;
            tbar.TickFrequency = trackerPrecision;
            // The timer fires every 200 ms while the slider is off centre, and each tick moves the
            // value once.
            timer.Interval = timerUpdate;
        }

        private void xmlinfiniteslider_Load(object sender, EventArgs e)
        {
            // The Designer registered tbar_MouseUp_1 first, so on release EndOp writes the value
            // before tbar_MouseUp snaps the slider back to zero.
            tbar.ValueChanged += new System.EventHandler(this.tbar_ValueChanged);
            tbar.MouseUp += new MouseEventHandler(tbar_MouseUp);
            timer.Tick += new EventHandler(timer_Tick);
            // A value typed or stepped in the box goes to the host here, as the box's text and
            // arrows raise no KeyUp or MouseUp under Mono; a slider drag goes on its release.
            nud.ValueChanged += (s, args) => { if (!tbar.Capture) EndOp(); };
        }

        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            lbint1.Text = control.Attributes["label"].Value;
            XmlNode value = control.SelectSingleNode("lw");
            if (value == null) return false;
            m_lwhandle = handle;
            XmlAttribute vn = value.Attributes["value"];
            if (vn == null) return false;
            decimal newval = 0;
            // With loadfromlw set, the value attribute must exist but is not parsed; the value is
            // read from the session instead.
            if (!loadfromlw)
            {
                if (!decimal.TryParse(vn.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out newval)) return false;
            }
            // Any datatype other than "int" is treated as a float with 4 decimal places, unless a
            // decimals attribute overrides this.
            if (value.Attributes["datatype"].Value == "int")
            {
                Int nn = new Int();
                if (!nn.FromXml(value)) return false;
                if (!loadfromlw)
                    nn.D = newval;
                else
                    nn.GetLW(handle);
                m_data = nn;
                DecimalPlaces = 0;
            }
            else
            {
                Float nn = new Float();
                if (!nn.FromXml(value)) return false;
                if (!loadfromlw)
                    nn.D = newval;
                else
                    nn.GetLW(handle);
                m_data = nn;
                DecimalPlaces = 4;
            }

            XmlAttribute decimals = value.Attributes["decimals"];
            if (decimals != null)
                DecimalPlaces = Int32.Parse(decimals.Value, CultureInfo.InvariantCulture);
            // The range is set before the value below, so the box checks the loaded value against
            // it.
            Min = m_data.Min;
            Max = m_data.Max;
            Step = decimal.Parse(value.Attributes["step"].Value, CultureInfo.InvariantCulture);

            try
            {
                if (m_data is Float)
                {
                    Float n = (Float)m_data;
                    // A value outside the range throws here; the message box reports it, yet the
                    // method still returns true.
                    nud.Value = n.D;
                    n.SetLW(m_lwhandle, false);
                }
                else
                {
                    Int n = (Int)m_data;
                    nud.Value = n.D;
                    n.SetLW(m_lwhandle, false);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message, "inf Error loading control values");
            }

            return true;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Example with maxStep 1: at a slider value of 500, n1 is 0.5, the exponent is 10 -
            // 500/100 = 5, so the step is 0.03125; at 1000 the exponent is 0 and the full maxStep
            // is used; at 100 the step is 1e-9.
            decimal n1 = Math.Abs((decimal)tbar.Value / (decimal)trackerPrecision);
            // tbar.Value / exponentialRate is integer division, so the exponent changes only at
            // each multiple of 100.
            decimal n2 = (decimal)Math.Pow((double)n1, 10.0 - (double)Math.Abs(tbar.Value / exponentialRate));
            decimal n3 = n2 * maxStep;
            // Positive slider positions subtract from the value and negative ones add to it.
            if (tbar.Value > 0) n3 = n3 * (decimal)-1;
            decimal newvalue = nud.Value + n3;
            // A step past either limit clamps the box to that limit.
            if (newvalue > nud.Maximum)
            {
                nud.Value = nud.Maximum;
                return;
            }
            if (newvalue < nud.Minimum)
            {
                nud.Value = nud.Minimum;
                return;
            }
            nud.Value = newvalue;
        }

        private void tbar_ValueChanged(object sender, EventArgs e)
        {
            if (tbar.Value == 0)
            {
                timer.Enabled = true;
                timer.Stop();
                return;
            }
            timer.Enabled = true;
            timer.Start();
        }

        private void tbar_MouseUp(object sender, MouseEventArgs e)
        {
            // Snapping back to zero raises ValueChanged, which stops the timer.
            tbar.Value = 0;
        }

        public decimal Step { set { nud.Increment = value; } }
        public decimal Max { set { nud.Maximum = value; maxValue = value; determineMaxStep(); } }
        public decimal Min { set { nud.Minimum = value; minValue = value; determineMaxStep(); } }
        public int DecimalPlaces { set { nud.DecimalPlaces = value; } }

        public decimal Value
        {
            get { return nud.Value; }
        }

        private void EndOp()
        {
            if (m_data is Int)
            {
                ((Int)m_data).D = nud.Value;
                ((Int)m_data).SetLW(m_lwhandle, false);
            }
            else
            {
                ((Float)m_data).D = nud.Value;
                ((Float)m_data).SetLW(m_lwhandle, false);
            }
            LWHelper.MERefresh(m_lwhandle, 2);
        }

        private void tbar_MouseUp_1(object sender, MouseEventArgs e)
        {
            EndOp();
        }

        private void tbar_KeyUp(object sender, KeyEventArgs e)
        {
            EndOp();
        }

        private void nud_MouseUp(object sender, MouseEventArgs e)
        {
            EndOp();
        }

        private void nud_KeyUp(object sender, KeyEventArgs e)
        {
            // Only arrow, page, Return and Tab keys commit a value, so ordinary typing does not
            // send each keystroke.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown
                || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                EndOp();
                
        }

        private void determineMaxStep()
        {
            // Example: a range of 0 to 100 gives a maxStep of 10; an empty range keeps the
            // previous value, which starts at 5.
            decimal newmaxstep = (maxValue - minValue) / 10;
            if (newmaxstep != 0)
                maxStep = newmaxstep;
        }

    }
}
