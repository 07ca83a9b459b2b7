/*
 * Previews a number with a chosen count of decimal places, optional digit grouping and a choice of
 * negative-number style. The property setters only store pending values in fields, and
 * NumberUC_Load pushes them into the controls after parsing StrVal; the getters read the live
 * controls back. Changing the places or the separator rebuilds the negative-style items, restores
 * the earlier choice by index, then sends the formatted number to the parent form's UpdatePreview.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CustomNames
{
	public partial class NumberUC : UserControl
	{
		double _number;
		string _strVal;
		int _decimalPlaces = 3;
		int _negativeIndex;
		bool _use1000Separator;

		/// <summary>
		/// Write-only; it is parsed only in NumberUC_Load, so it must be set before the control
		/// loads.
		/// </summary>
		public string StrVal
		{
			set { _strVal = value; }
		}

		/// <summary>
		/// The getter reads the combo, while the setter only takes effect at load, where it must be
		/// -1 to 3 for SelectedIndex to accept it.
		/// </summary>
		public int NegativeIndex
		{
			get { return _comboNegative.SelectedIndex; }
			set { _negativeIndex = value; }
		}

		/// <summary>
		/// The pending value must lie within the spinner's 0 to 30 range, or assigning it in
		/// NumberUC_Load throws.
		/// </summary>
		public int DecimalPlaces
		{
			get { return (int)_numericPlaces.Value; }
			set { _decimalPlaces = value; }
		}

		public bool Use1000Separator
		{
			get { return _checkSeparartor.Checked; }
			set { _use1000Separator = value; }
		}

		public NumberUC()
		{
			InitializeComponent();
		}

		private void _numericPlaces_ValueChanged(object sender, EventArgs e)
		{
			// Clearing the items resets the selection, so the index is saved first.
			int savedInx = _comboNegative.SelectedIndex;
			FillNegativeCombo();
			if (savedInx < 0)
				return;

			// The rebuilt list keeps the same four styles in the same order, so the saved index
			// still names the same style.
			_comboNegative.Text = _comboNegative.Items[savedInx].ToString();
			UpdatePreview();
		}

		private void UpdatePreview()
		{
			System.Globalization.NumberFormatInfo ni;
			// The format is cloned so these changes stay local and never alter the application's
			// culture.
			ni = (System.Globalization.NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();
			ni.NumberDecimalDigits = (int)_numericPlaces.Value;
			if (!_checkSeparartor.Checked)
				ni.NumberGroupSeparator = "";

			if (ParentForm is FormatStringForm)
			{
				(ParentForm as FormatStringForm).UpdatePreview(_number.ToString("N", ni));
			}
			else if (ParentForm is FormNames)
			{
				(ParentForm as FormNames).UpdatePreview(_number.ToString("N", ni));
			}
		}

		private void FillNegativeCombo()
		{
			_comboNegative.Items.Clear();
			NumberFormatInfo ni;
			ni = (System.Globalization.NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();
			// The sample is large enough for a group separator to show, for example "-1,234.000"
			// with grouping on in en-US.
			int dbl = -1234;
			ni.NumberDecimalDigits = (int)_numericPlaces.Value;
			if (!_checkSeparartor.Checked)
				ni.NumberGroupSeparator = "";

			// Item order 0..3 is what NegativeIndex stores. In en-US with 3 places and no
			// separator, item 0 is "-1234.000 black" and item 2 "(1234.000) black".
			ni.NumberNegativePattern = 1; // -n
			string s1 = dbl.ToString("N", ni) + " black";
			_comboNegative.Items.Add(s1);

			string s2 = dbl.ToString("N", ni);
			// The red styles drop the minus sign, giving "1234.000 red".
			s2 = s2.Replace("-", "") + " red";
			_comboNegative.Items.Add(s2);

			ni.NumberNegativePattern = 0; // (n)
			_comboNegative.Items.Add(dbl.ToString("N", ni) + " black");

			string s3 = dbl.ToString("N", ni) + " red";
			_comboNegative.Items.Add(s3);
		}

		private void NumberUC_Load(object sender, EventArgs e)
		{
			try
			{
				// On a null or unparsable string, the exception is swallowed and _number keeps its
				// previous value, 0 at first.
				_number = double.Parse(_strVal);
			}
			catch (Exception){}

			// The items are filled before SelectedIndex is assigned below, so that the index
			// exists.
			FillNegativeCombo();
			_checkSeparartor.Checked = _use1000Separator;

			_numericPlaces.Value = _decimalPlaces ;
			_comboNegative.SelectedIndex = _negativeIndex;

			UpdatePreview();

		}

		private void _checkSeparartor_Click(object sender, EventArgs e)
		{
			int savedInx = _comboNegative.SelectedIndex;
			FillNegativeCombo();
			if (savedInx < 0)
				return;

			_comboNegative.Text = _comboNegative.Items[savedInx].ToString();
			UpdatePreview();
		}
	}

}
