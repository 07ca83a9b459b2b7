namespace EvmeMex
{
	using System;
	using System.Windows.Forms;
	
	public partial class CustomSliderControl : UserControl
	{
		public CustomSliderControl()
		{
			InitializeComponent();
			Step = 1;
		}

		/// <summary>
		/// Multiplier that maps numeric values to trackbar positions according to the decimal places.
		/// </summary>
		private decimal mult = 1;

		/// <summary>
		/// This event is raised whenever the value changes, unless events are suppressed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// This event is raised when editing ends (Enter key or trackbar release) with a changed value.
		/// </summary>
		public event EventHandler InstantValueChanged;

		public bool InstantChange { get; set; }

		/// <summary>
		/// Setting and reading interval for trigging ValueChanged event.
		/// </summary>
		public int UpdateInterval
		{
			get { return timValueChanged.Interval; }
			set { timValueChanged.Interval = value; }
		}

		/// <summary>
		/// Return minimum value.
		/// </summary>
		public decimal Min
		{
			get { return nudCustom.Minimum; }
			set
			{
				nudCustom.Minimum = value;
				tbCustom.Minimum = ((int)(nudCustom.Minimum * mult));
			}
		}

		/// <summary>
		/// Return maximum value.
		/// </summary>
		public decimal Max
		{
			get { return nudCustom.Maximum; }
			set
			{
				nudCustom.Maximum = value;
				tbCustom.Maximum = ((int)(nudCustom.Maximum * mult));
			}
		}

		public int decimalPlaces
		{
			get { return nudCustom.DecimalPlaces; }
			set
			{
				mult = (decimal) Math.Pow(10, value);
				nudCustom.DecimalPlaces = value;
				// Both trackbar limits are rescaled here, e.g. Maximum 255 with 1 place gives 2550.
				tbCustom.Maximum = ((int)(nudCustom.Maximum * mult));
				tbCustom.Minimum = ((int)(nudCustom.Minimum * mult));
			}
		}

		/// <summary>
		/// Return step of numericUpDown
		/// </summary>
		public decimal Step
		{
			get { return nudCustom.Increment; }
			set
			{
				nudCustom.Increment = value;
			}
		}

		/// <summary>
		/// Return current value of slider.
		/// </summary>
		public decimal Value
		{
			get { return nudCustom.Value; }
		}

		/// <summary>
		/// Set value of slider.
		/// </summary>
		/// <param name="newValue">New value of control.</param>
		/// <param name="ignoreEvent">True - ValueChanged event is not raised while changing control value.</param>
		public void setValue(decimal newValue, bool ignoreEvent)
		{
			// While set, ValueChanged raised synchronously by this assignment is not forwarded.
			ignoreEvents = ignoreEvent;
			try
			{
				// Values outside Min..Max throw here; they are swallowed and the value stays
				// unchanged.
				nudCustom.Value = newValue;
			}
			catch (Exception)
			{
				// ignored
			}
			ignoreEvents = false;
		}

		private void nudCustom_ValueChanged(object sender, EventArgs e)
		{
			// The two handlers feed each other: the trackbar holds the value times mult, e.g. 1.25
			// with 2 decimal places gives 125. The loop stops because neither control raises
			// ValueChanged when set to its current value.
			tbCustom.Value = (int)(nudCustom.Value*mult);

			// Fire event.
			if(ValueChanged != null && !ignoreEvents)
				ValueChanged(this, e);
		}

		private void tbCustom_ValueChanged(object sender, EventArgs e)
		{
			nudCustom.Value = tbCustom.Value/mult;
		}

		private bool ignoreEvents;

		private decimal lastValue;

		private void EndOp()
		{
			// Fires only when the committed value differs from the last one; lastValue starts at
			// 0, so ending an edit at 0 raises nothing.
			if (lastValue != Value)
			{
				lastValue = Value;
				// Stops any pending tick so the same change is not reported twice.
				timValueChanged.Enabled = false;
				if(InstantValueChanged != null)
					InstantValueChanged(this, null);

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
			if (ValueChanged != null && !ignoreEvents)
				ValueChanged(this, null);
		}

		private void nudCustom_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				EndOp();
			}
		}

		private void tbCustom_MouseUp(object sender, MouseEventArgs e)
		{
			EndOp();
		}
	}
}
