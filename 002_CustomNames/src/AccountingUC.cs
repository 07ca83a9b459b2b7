/*
 * Lets the user pick a currency symbol and a number of decimal places, and sends a formatted
 * sample of the number given through StrVal to the parent form's preview. The setters only store
 * values, and AccountingUC_Load applies them, so StrVal, CurrencyIndex and DecimalPlaces must be
 * set before the control loads. After loading, the getters read the live controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace CustomNames
{
    public partial class AccountingUC : UserControl
    {
        double _number = 0;
        string _strVal = null;
        string _symbol = null;

        public string StrVal
        {
            set { _strVal = value; }
        }

        public string Symbol
        {
            get 
            {
                return _symbol;   
            }
        }

        int _currencyIndex = -1;
        /// <summary>
        /// The setter stores an index that is used only once, at load. The getter reports the
        /// current selection, which is -1 when nothing is selected, and indexes follow the sorted
        /// order of the combo.
        /// </summary>
        public int CurrencyIndex
        {
            get { return _comboSymbol.SelectedIndex;}
            set { _currencyIndex = value; }
        }

        public string CultureInfoName
        {
            get 
            {
                return (_comboSymbol.SelectedItem as SymbolComboItem).CultureInfoName;
            }
        }

        int _decimalPlaces = 3;
        public int DecimalPlaces
        {
            get { return (int)_numericPlaces.Value; }
            set { _decimalPlaces = value; }
        }

        public AccountingUC()
        {
            InitializeComponent();
        }

        private void AccountingUC_Load(object sender, EventArgs e)
        {
            try
            {
                // A null or unparsable string throws inside Double.Parse; the exception is
                // swallowed and _number stays 0.
                _number = Double.Parse(_strVal);
            }
            catch (System.Exception)
            {
                
            }

            FillSymbolCombo();

            // A negative index means no choice was stored, so the current culture's symbol and
            // display name are looked up as item text instead.
            if (_currencyIndex < 0)
            {
                CultureInfo ci = Application.CurrentCulture;
                RegionInfo ri = new RegionInfo(ci.Name);
                _comboSymbol.SelectedItem = ri.CurrencySymbol + " " + ci.DisplayName;
            }
            else
            {
                _comboSymbol.SelectedIndex = _currencyIndex;
            }

            _numericPlaces.Value = _decimalPlaces;
        }

        private void FillSymbolCombo()
        {
            foreach (CultureInfo ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                try
                {
                    RegionInfo ri = new RegionInfo(ci.Name);
                    SymbolComboItem sci = new SymbolComboItem(ci, ri);
                    _comboSymbol.Items.Add(sci);
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void _comboSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            string s = _comboSymbol.SelectedItem.ToString();
            // The first space-separated token is the symbol, so "$ English" gives "$". Text of two
            // characters or fewer is ignored and the previous symbol stays.
            if (s.Length > 2)
            {
                char[] sep = { ' ' };
                string[] a = s.Split(sep);
                _symbol = a[0];
                UpdatePreview();
            }
        }

        private void UpdatePreview()
        {
            // Uses a writable clone of the culture's number format. With symbol "$", the number
            // 1234.5 and 2 places under an en-US culture, the preview is "$  1,234.50". Parents of
            // any other type get no preview.
            NumberFormatInfo info = (NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();
            info.NumberDecimalDigits = (int)_numericPlaces.Value;
            if (this.ParentForm is FormatStringForm)
            {
                (this.ParentForm as FormatStringForm).UpdatePreview(_symbol + "  " + _number.ToString("N", info));
            }
            else if (this.ParentForm is FormNames)
            {
                (this.ParentForm as FormNames).UpdatePreview(_symbol + "  " + _number.ToString("N", info));
            }
        }

        private void _numericPlaces_ValueChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }
    }
}
