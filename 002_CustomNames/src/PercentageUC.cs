/*
 * Previews a number as a percentage: the value times 100, with the chosen decimal places, no
 * grouping and a trailing "%". For example, 0.1234 with 2 places gives "12.34%" in en-US. The
 * DecimalPlaces setter is applied only at load, and the getter reads the spinner.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CustomNames
{
	public partial class PercentageUC : UserControl
	{
		double _number;
		int _decimalPlaces = 3;
		string _strVal;

		public string StrVal
		{
			set { _strVal = value; }
		}

		public int DecimalPlaces
		{
			get { return (int)_numericPlaces.Value; }
			set { _decimalPlaces = value; }
		}

		public PercentageUC()
		{
			InitializeComponent();
		}

		private void PercentageUC_Load(object sender, EventArgs e)
		{
			try
			{
				// Both steps share one try block, so if the places value is outside 0 to 30, the
				// parse is skipped and _number stays 0.
				_numericPlaces.Value = _decimalPlaces;
				_number = double.Parse(_strVal);
			}
			catch(Exception){}
			UpdatePreview();
		}
		private void UpdatePreview()
		{
			System.Globalization.NumberFormatInfo ni;
			ni = (System.Globalization.NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();
			ni.NumberDecimalDigits = (int)_numericPlaces.Value;
			// Grouping is always removed, so 12.5 at 1 place shows "1250.0%", not "1,250.0%".
			ni.NumberGroupSeparator = "";

			if (ParentForm is FormatStringForm)
			{
				string s = ((_number * 100).ToString("N", ni) + "%");
				(ParentForm as FormatStringForm).UpdatePreview(s);
			}
			else if (ParentForm is FormNames)
			{
				string s = (_number * 100).ToString("N", ni) + "%";
				(ParentForm as FormNames).UpdatePreview(s);
			}
		}

		private void _numericPlaces_ValueChanged(object sender, EventArgs e)
		{
			UpdatePreview();
		}
	}

}
