/*
 * Previews a time value in five formats using the date and time settings of a chosen location.
 * NumberUC's pattern holds here too: setters store pending values for TimeUC_Load, and getters
 * read the combos. Load fills the locations, picks the stored one or the current culture, parses
 * StrVal, renders the type list and selects the stored format or the first one. Selecting a format
 * sends its text to the parent form. Changing the location re-renders the list and keeps the same
 * index.
 */
using System;
using System.Windows.Forms;

namespace CustomNames
{
	public partial class TimeUC : UserControl
	{
		String _strVal;
		System.DateTime _dtValue;
		int _formatIndex = -1;
		int _localIndex = -1;

		public string StrVal
		{
			// This returns the rendered text of the selected format, not the string that was set,
			// and it needs an item to be selected.
			get{return _comboType.SelectedItem.ToString();}
			set{_strVal = value;}
		}
		public int FormatIndex
		{
			get{return _comboType.SelectedIndex;}
			set{_formatIndex = value;}
		}
		public int LocalIndex
		{
			get{return _comboLocation.SelectedIndex;}
			set{_localIndex = value;}
		}

		public TimeUC()
		{
			InitializeComponent();
		}

		private void TimeUC_Load(object sender, EventArgs e)
		{
			DateUC.FillLocationCombo(_comboLocation);
			if(_localIndex < 0)
			{
				LocationComboItem item = new LocationComboItem(Application.CurrentCulture);
				// Selection here depends on the text matching a listed item; otherwise
				// SelectedItem stays null and the parse below falls into the catch.
				_comboLocation.Text = item.ToString();
			}
			else
			{
				_comboLocation.SelectedIndex = _localIndex;
			}
			try
			{
				_dtValue = System.DateTime.Parse(_strVal,((LocationComboItem)_comboLocation.SelectedItem).CI.DateTimeFormat);
			}
			catch(Exception)
			{
				// Any failure, including a null location or an unparsable string, falls back to
				// the current time.
				_dtValue = System.DateTime.Now;
			}
			FillTypeCombo();
			// With no stored format, the first one is chosen; assigning the index raises
			// SelectedIndexChanged, which updates the preview.
			_comboType.SelectedIndex = Math.Max(_formatIndex, 0);
		}

		private void FillTypeCombo()
		{
			// Without a location there is no format to render with, so the existing items are
			// kept.
			if(_comboLocation.SelectedItem == null)
				return;
			_comboType.Items.Clear();
			LocationComboItem item = (LocationComboItem)_comboLocation.SelectedItem;
			// For 14:05:09 in en-US these give "2:05 PM", "2:05:09 PM", "2:05:09 PM", "14:05:09"
			// and "14:05:09"; at 9:05 the last two differ as "9:05:09" and "09:05:09".
			foreach(string dateFormat in new string[]{"t", "T", "h:mm:ss tt", "H:mm:ss", "HH:mm:ss"})
			{
				string s = _dtValue.ToString(dateFormat, item.CI.DateTimeFormat);
				_comboType.Items.Add(s);
			}
		}

		private void _comboLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing the items resets the selection, so the index is saved; assigning it back
			// re-raises SelectedIndexChanged and refreshes the preview with the new text.
			int savedInx = _comboType.SelectedIndex;
			FillTypeCombo();
			if(savedInx < 0)
				return;
			_comboType.SelectedIndex = savedInx;
		}

		private void UpdatePreview()
		{
			// If the parent is neither form type, nothing is shown.
			if(ParentForm is FormatStringForm)
			{
				(ParentForm as FormatStringForm).UpdatePreview(_comboType.SelectedItem.ToString());
			}
			else if(ParentForm is FormNames)
			{
				(ParentForm as FormNames).UpdatePreview(_comboType.SelectedItem.ToString());
			}
		}

		private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdatePreview();
		}
	}

}
