/*
 * Combines a numeric box with a spring-loaded track bar. Holding the bar off centre makes a
 * repeating timer add a step, proportional to the offset, to the box, whose bounds are the decimal
 * extremes. Changes in the box raise ValueChanged either at once or after the throttle timer,
 * depending on InstantChange. Leaving the box, pressing Enter or releasing the bar ends an
 * operation: the bar is recentred and both events fire if the value moved since the last
 * operation.
 */
using System;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>
    /// Sometimes the user just needs to make an awful lot of incremental changes.
    /// This control gives them a slider to hold down and be able to go on forever.
    /// </summary>
    public partial class InfiniteSliderControl : UserControl
    {        
        private EventHandler m_ValueChanged;

        private EventHandler m_InstantValueChanged;

        /// <summary>
        /// Set only through setValue, so values pushed in by the program don't raise ValueChanged.
        /// </summary>
        private bool ignoreEvents;
        /// <summary>
        /// Value at the end of the last finished operation; it starts at zero, so an operation that
        /// ends at zero fires nothing.
        /// </summary>
        private decimal lastValue;

        /// <summary>
        /// Fired when the value of the slider and numeric box changes.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { m_ValueChanged += value; }
            remove { m_ValueChanged -= value; }
        }

        /// <summary>
        /// Fired without throttling when the user finishes changing the value.
        /// </summary>
        public event EventHandler InstantValueChanged
        {
            add { m_InstantValueChanged += value; }
            remove { m_InstantValueChanged -= value; }
        }

        #region Properties
        /// <summary>
        /// Gets or sets weather or not to throttle value change events or not.
        /// </summary>
        public bool InstantChange
        {
            get;
            set;
        }
        public int UpdateInterval
        {
            get { return timValueChanged.Interval; }
            set { timValueChanged.Interval = value; }
        }
        public float IncreaseMultiplier
        {
            get;
            set;
        }
        public int decimalPlaces
        {
            get { return nudCustom.DecimalPlaces; }
            set { nudCustom.DecimalPlaces = value; }
        }
        public decimal Value
        {
            get { return nudCustom.Value; }
        }
        #endregion

        public void setValue(decimal newValue, bool ignoreEvent)
        {
            // The flag is cleared afterwards whatever it held before.
            this.ignoreEvents = ignoreEvent;
            nudCustom.Value = newValue;
            this.ignoreEvents = false;
        }

        public InfiniteSliderControl()
        {
            InitializeComponent();
            IncreaseMultiplier = 100;
            // Replaces the designer's 0 to 255 bounds, so the track bar can push the value
            // anywhere.
            nudCustom.Minimum = decimal.MinValue;
            nudCustom.Maximum = decimal.MaxValue;
        }

        private void nudCustom_ValueChanged(object sender, EventArgs e)
        {
            if (m_ValueChanged != null && !ignoreEvents)
            {
                if (InstantChange == true)
                    m_ValueChanged(sender, e);
                else
                {
                    // Throttled path: the event is raised later by timValueChanged_Tick, after
                    // UpdateInterval.
                    timValueChanged.Enabled = true;                    
                }
            }
        }
        private void EndOp()
        {
            // Comparing with lastValue keeps Leave followed by Enter, or a click on the bar
            // without dragging, from firing twice for one change.
            if (this.lastValue != this.Value)           
            {
                this.lastValue = this.Value;
                timValueChanged.Enabled = false;
                tbCustom.Value = 0;
                if (m_InstantValueChanged != null)
                    m_InstantValueChanged(this, null);
                fireEvent();                                                 
            }
        }        

        private void timValueChanged_Tick(object sender, EventArgs e)
        {
            timValueChanged.Enabled = false;            
            fireEvent();            
        }

        private void fireEvent()
        {
            if (m_ValueChanged != null && !ignoreEvents)
                m_ValueChanged(this, null);
        }

       
        private void nudCustom_Leave(object sender, System.EventArgs e)
        {
            EndOp();
        }

        private void nudCustom_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                EndOp();
        }

        private void tbCustom_MouseUp(object sender, MouseEventArgs e)
        {
            // Springs back on every release, even before a tick changed the value.
            tbCustom.Value = 0;
            EndOp();
        }

        private void timUpdateValues_Tick(object sender, EventArgs e)
        {
            updateValuesTick();
        }

        private void updateValuesTick()
        {
            if (tbCustom.Value != 0)
            {                
                // Half the bar's span, 100 for the designer's -100 to 100, computed in integers
                // before the float conversion.
                float range = (Math.Abs(tbCustom.Minimum) + tbCustom.Maximum) / 2;
                // With the bar at 50 and IncreaseMultiplier 100 this is 50 / 100 * 100 = 50 added
                // per tick; fractional results truncate toward zero.
                int increment = (int)(tbCustom.Value / range * IncreaseMultiplier);                

                nudCustom.Value = nudCustom.Value + increment;


            }
            else
                timUpdateValues.Enabled = false;
        }

        private void tbCustom_ValueChanged(object sender, EventArgs e)
        {
            // Any movement, including the reset to zero, starts the repeat timer; the tick itself
            // stops it once the bar is centred.
            timUpdateValues.Enabled = true;
        }
    }
}
