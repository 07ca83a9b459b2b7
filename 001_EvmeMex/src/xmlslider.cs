/*
 * Edits one numeric value, read from the "lw" child of an XML node, through a TrackBar and a
 * NumericUpDown kept in step with each other, and pushes it to a host handle. LoadControl must run
 * before the Load event, because xmlslider_Load casts m_data to Int or Float and reads it. The
 * trackbar holds integers scaled by GlobalMultiplier, so a box value of 0.25 sits at position 250.
 * EndOp writes the box value into m_data, sends it with SetLW and then calls MERefresh. It runs on
 * key and mouse release, or straight from a box change made without the trackbar holding the
 * mouse.
 */
using System.Globalization;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace EvmeMex
{
    /// <summary>
    /// UserControl that combines TrackBar and NumericUpDown.
    /// </summary>
    public class xmlslider : UserControl
    {
        private IContainer components = null;
        private Label lbint1;
        private TrackBar tbar;
        private NumericUpDown nud;
        int m_lwhandle;
        arctype m_data;
        /// <summary>
        /// Scales decimal values to trackbar integers: 1.5 becomes 1500. The int casts below drop
        /// any digits past the thousandths.
        /// </summary>
        private static int GlobalMultiplier = 1000;
        private static int SmallChangePercentage = 5;
        private static int LargeChangePercentage = 20;
        public decimal Step
        {
            set
            {
                nud.Increment = value;
                // Tick spacing is in trackbar units, so a step of 0.1 gives ticks every 100.
                tbar.TickFrequency = (int)(value * GlobalMultiplier);
            }
        }
        public int DecimalPlaces
        {
            set
            {
                nud.DecimalPlaces = value;
            }
        }
        public decimal Max
        {
            set
            {
                nud.Maximum = value;
                tbar.Maximum = (int)(value * GlobalMultiplier);
                // Min and Max both call setSteps, since either one changes the range.
                setSteps();
            }
        }
        public decimal Min
        {
            set
            {
                nud.Minimum = value;
                tbar.Minimum = (int)(value * GlobalMultiplier);
                setSteps();
            }
        }
        /// <summary>
        /// With Min 0 and Max 10 the trackbar spans 0..10000, so SmallChange is 500 and LargeChange
        /// is 2000. When the range is zero or negative the earlier steps stay.
        /// </summary>
        private void setSteps()
        {
            if (tbar.Maximum > tbar.Minimum)
            {
                int range = tbar.Maximum - tbar.Minimum;

                decimal SmallChangeP = (decimal)SmallChangePercentage / 100;
                decimal LargeChangeP = (decimal)LargeChangePercentage / 100;

                // The int cast truncates: a range of 10 gives a SmallChange of 0.
                int SmallChange = (int) (((decimal)range) * SmallChangeP);
                int LargeChange = (int) (((decimal)range) * LargeChangeP);

                tbar.SmallChange = SmallChange;
                tbar.LargeChange = LargeChange;

            }
        }
        private bool ignoreevents = false;
        /// <summary>
        /// Reads a xmlnode lw info, readsthe correct data for the control and loads the values
        /// </summary>
        /// <param name="control">Node</param>
        /// <param name="handle">Handle to texture</param>
        /// <returns>False if passed Node is missing needed info</returns>
        public bool LoadControl(XmlNode control, int handle, bool loadfromlw)
        {
            // The node must carry a "label" attribute, because the indexer returns null when it is
            // absent.
            this.lbint1.Text = control.Attributes["label"].Value;
            XmlNode temp = control.SelectSingleNode("lw");
            if (temp == null) { return false; }
            this.m_lwhandle = handle;
            decimal defaultvalue = 0;
            if (!loadfromlw)
            {
                // The invariant culture makes "0.5" parse the same way under any locale. When
                // loadfromlw is set, the value comes from GetLW instead.
                defaultvalue = System.Decimal.Parse(temp.Attributes["value"].Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            // Any datatype other than "int", including a missing match, takes the Float branch.
            if (temp.Attributes["datatype"].Value == "int")
            {
                
                Int data = new Int();
                if (!data.FromXml(temp)) { return false; }
                if (!loadfromlw)
                {
                    data.D = defaultvalue;
                }
                else
                {
                    data.GetLW(handle);
                }
                this.m_data = data;
                
                // Int shows 0 decimals and Float shows 4, unless a "decimals" attribute overrides
                // this below.
                this.DecimalPlaces = 0;
            }
            else
            {
                
                Float data = new Float();
                if (!data.FromXml(temp)) { return false; }
                if (!loadfromlw)
                {
                    data.D = defaultvalue;
                }
                else
                {
                    data.GetLW(handle);
                }
                this.m_data = data;
                
                this.DecimalPlaces = 4;
            }
            XmlAttribute node = temp.Attributes["decimals"];
            if (node != null) {
                this.DecimalPlaces = Int32.Parse(node.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            // The bounds come from m_data after FromXml has run, so they are set before Step and
            // before the box value.
            this.Min = this.m_data.Min;
            this.Max = this.m_data.Max;
            this.Step = System.Decimal.Parse(temp.Attributes["step"].Value, System.Globalization.CultureInfo.InvariantCulture);
            return true;
        }
        private void xmlslider_Load(object sender, EventArgs e)
        {
            // The handlers are attached here, after LoadControl, so the Min, Max and Step setters
            // run without triggering them.
            tbar.Scroll += new EventHandler(this.tbar_Scroll);
            nud.ValueChanged += new EventHandler(this.nud_ValueChanged);
            try
            {
                //This should not be here, but WinForms seems to behave erratically if the handler is added before
                if (this.m_data is Float)
                {
                    Float old = (Float)this.m_data;
                    // This assignment raises nud_ValueChanged, which moves the trackbar and calls
                    // EndOp. A value outside the bounds, or an unset m_data, throws, and the catch
                    // shows a message box.
                    nud.Value = old.D;
                    old.SetLW(this.m_lwhandle,false);
                }
                else
                {
                    Int old = (Int)this.m_data;
                    nud.Value = old.D;
                    old.SetLW(this.m_lwhandle,false);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error: " + exc.Message, "Error loading control values");
            }
        }
        public xmlslider()
        {
            InitializeComponent();
            this.Padding = new Padding(2);
            this.BackColor = System.Drawing.SystemColors.Control;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbint1 = new Label();
            this.tbar = new TrackBar();
            this.nud = new NumericUpDown();
            ((ISupportInitialize)(this.tbar)).BeginInit();
            ((ISupportInitialize)(this.nud)).BeginInit();
            this.SuspendLayout();
            // 
            // lbint1
            // 
            this.lbint1.AutoSize = true;
            this.lbint1.Location = new Point(156, 3);
            this.lbint1.Margin = new Padding(0);
            this.lbint1.Name = "lbint1";
            this.lbint1.Size = new Size(33, 13);
            this.lbint1.TabIndex = 13;
            this.lbint1.Text = "Label";
            // 
            // tbar
            // 
            this.tbar.AutoSize = false;
            this.tbar.Location = new Point(0, 0);
            this.tbar.Margin = new Padding(0);
            this.tbar.Maximum = 100;
            this.tbar.Name = "tbar";
            this.tbar.Size = new Size(100, 21);
            this.tbar.TabIndex = 1;
            this.tbar.TabStop = false;
            this.tbar.TickStyle = TickStyle.None;
            this.tbar.KeyUp += new KeyEventHandler(this.tbar_KeyUp);
            this.tbar.MouseUp += new MouseEventHandler(this.tbar_MouseUp);
            // 
            // nud
            // 
            this.nud.Location = new Point(96, 1);
            this.nud.Margin = new Padding(0);
            this.nud.Name = "nud";
            this.nud.Size = new Size(60, 20);
            this.nud.TabIndex = 2;
            this.nud.KeyUp += new KeyEventHandler(this.nud_KeyUp);
            this.nud.MouseUp += new MouseEventHandler(this.nud_MouseUp);
            // 
            // xmlslider
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.nud);
            this.Controls.Add(this.lbint1);
            this.Controls.Add(this.tbar);
            this.Margin = new Padding(0);
            this.Name = "xmlslider";
            this.Size = new Size(189, 21);
            this.Load += new EventHandler(this.xmlslider_Load);
            ((ISupportInitialize)(this.tbar)).EndInit();
            ((ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Update with changes to the screen on mouseup
        /// </summary>
        private void EndOp()
        {
            // The box value is the one written, not the trackbar value, because the box keeps
            // every decimal place.
            if (this.m_data is Int)
            {
                Int temp = (Int)this.m_data;
                temp.D = nud.Value;
                temp.SetLW(this.m_lwhandle, false);
            }
            else
            {
                Float temp = (Float)this.m_data;
                temp.D = nud.Value;
                temp.SetLW(this.m_lwhandle, false);
            }
            LWHelper.MERefresh(this.m_lwhandle, 2);
        }

        private void tbar_Scroll(object sender, EventArgs e)
        {
            if (this.ignoreevents) { return; }
            // A position of 250 becomes 0.25. Setting the box value then raises nud_ValueChanged,
            // which writes the trackbar back, and during a drag Capture defers EndOp to the
            // release.
            nud.Value = ((decimal)this.tbar.Value) / GlobalMultiplier;
        }

        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (this.ignoreevents) { return; }
            // A value of 0.1234 becomes position 123, because the cast truncates.
            tbar.Value = (int)(nud.Value * GlobalMultiplier);
            // A value typed or stepped in the box goes to the host here, as the box's text and
            // arrows raise no KeyUp or MouseUp under Mono; a slider drag goes on its release.
            if (!tbar.Capture) EndOp();
        }

        private void tbar_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.ignoreevents) { return; }
            // Releasing a drag commits the value that the scroll events left in the box.
            EndOp();
        }

        private void tbar_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.ignoreevents) { return; }
            EndOp();
        }

        private void nud_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.ignoreevents) { return; }
            EndOp();
        }

        private void nud_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.ignoreevents) { return; }
            // Only arrow, page, Return and Tab keys commit the value here, so other keys released
            // in the box do not call EndOp.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                EndOp();
            }
        }
    }
}
