/*
 * Shows one date in many format strings as a chosen culture renders them, and sends the selected
 * rendering to the parent form's preview. DateUC_Load applies the stored values in a fixed order:
 * it fills and selects the location list, parses the input string with that culture's date format,
 * and only then builds the type list. Changing the location rebuilds the type list for the new
 * culture and keeps the same format position.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CustomNames
{
    public partial class DateUC : UserControl
    {
        string _strVal = null;
        DateTime _dtValue;

        public string StrVal
        {
            // The getter returns the displayed rendering of the selected format, not the string
            // passed to the setter.
            get { return _comboType.SelectedItem.ToString(); }
            set { _strVal = value; }
        }

        int _formatIndex = -1;
        public int FormatIndex
        {
            get { return _comboType.SelectedIndex; }
            set { _formatIndex = value; }
        }

        int _localIndex = -1;
        public int LocalIndex
        {
            get { return _comboLocation.SelectedIndex; }
            set { _localIndex = value; }
        }

        public DateUC()
        {
            InitializeComponent();
        }

        private void DateUC_Load(object sender, EventArgs e)
        {
            _comboLocation.Items.Clear();
            FillLocationCombo(_comboLocation);

            // Setting Text selects only an item whose text matches. Otherwise the first location is
            // taken, so the type list is always filled.
            if (_localIndex < 0)
            {
                LocationComboItem info = new LocationComboItem(System.Windows.Forms.Application.CurrentCulture);
                _comboLocation.Text = info.ToString();
                if (_comboLocation.SelectedIndex < 0 && _comboLocation.Items.Count > 0) _comboLocation.SelectedIndex = 0;
            }
            else
            {
                _comboLocation.SelectedIndex = _localIndex;
            }

            try
            {
                // A null or unparsable input falls back to the current time.
                _dtValue = DateTime.Parse(_strVal, (_comboLocation.SelectedItem as LocationComboItem).CI.DateTimeFormat);
            }
            catch (System.Exception)
            {
                _dtValue = DateTime.Now;
            }

            // Selecting a location above already built the type list while _dtValue was still
            // unset, so it is rebuilt here with the parsed value.
            FillTypeCombo();

            // Math.Max turns an unset index of -1 into the first format.
            _comboType.SelectedIndex = Math.Max(_formatIndex, 0);
        }

        /// <summary>
        /// Public and static so that any combo can be filled. A culture is skipped if formatting
        /// the long date pattern with it throws.
        /// </summary>
        static public void FillLocationCombo(ComboBox combo)
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    DateTime dt = DateTime.Now;
                    dt.ToString("D", ci.DateTimeFormat);
                    LocationComboItem info = new LocationComboItem(ci);
                    combo.Items.Add(info);
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void _comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int oldSelected = _comboType.SelectedIndex;

            FillTypeCombo();

            if (oldSelected < 0)
                return;

            // Items are rebuilt in a fixed order, so the same index keeps the same format string
            // under the new culture. Selecting it refreshes the preview.
            _comboType.SelectedIndex = oldSelected;
        }

        private void FillTypeCombo()
        {
            if (_comboLocation.SelectedItem == null) return;

            _comboType.Items.Clear();
            LocationComboItem li = _comboLocation.SelectedItem as LocationComboItem;
            string[] formats = { "d", "D", "f", "F", "g", "G", "m", "r", "s", "u", "U", "y",
                "dddd, MMMM dd yyyy", "ddd, MMM d \"'\"yy", "dddd, MMMM dd", "M/yy", "dd-MM-yy" };

            for (int i = 0; i < formats.Length; i++)
            {
                string text = _dtValue.ToString(formats[i], li.CI.DateTimeFormat);
                _comboType.Items.Add(text);
            }

            // The last item is the day of the year: for the first of February, the span from 1
            // January is 31 days, giving 31 + 1 = 32.
            DateTime dtBeg = new DateTime(_dtValue.Year, 1, 1, 0, 0, 0);
            _comboType.Items.Add((1 + (_dtValue - dtBeg).Days).ToString());
        }

        private void _comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            if (this.ParentForm is FormatStringForm)
            {
                (this.ParentForm as FormatStringForm).UpdatePreview(_comboType.SelectedItem.ToString());
            }
            else if (this.ParentForm is FormNames)
            {
                (this.ParentForm as FormNames).UpdatePreview(_comboType.SelectedItem.ToString());
            }
        }
    }
}
