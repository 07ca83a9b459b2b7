/*
 * Lets the user pick a currency symbol, a number of decimal places and a negative-number style,
 * and renders the number from StrVal with the "C" format into the parent form's preview. The
 * setters only store values for CurrencyUC_Load, while the getters read the live controls.
 * Changing the symbol or the places rebuilds the four negative-style samples and restores the
 * earlier choice by position. Reselecting a style is what pushes the preview.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace CustomNames
{
    public partial class CurrencyUC : UserControl
    {

        double _number = 0;
        string _strVal = null;
        string _symbol = null;
        int _negativeIndex = 0;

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
        public int CurrencyIndex
        {
            get { return _comboSymbol.SelectedIndex; }
            set { _currencyIndex = value; }
        }

        public string CultureInfoName
        {
            get 
            {
                return (_comboSymbol.SelectedItem as SymbolComboItem).CultureInfoName;
            }
        }

        public int NegativeIndex
        {
            get { return _comboNegative.SelectedIndex; }
            set { _negativeIndex = value; }
        }

        int _decimalPlaces = 3;
        public int DecimalPlaces
        {
            get { return (int)_numericPlaces.Value; }
            set { _decimalPlaces = value; }
        }

        public CurrencyUC()
        {
            InitializeComponent();
        }

        private void CurrencyUC_Load(object sender, EventArgs e)
        {
            try
            {
                _number = Double.Parse(_strVal);
            }
            catch (System.Exception)
            {
                
            }

            // Order matters here. Selecting a symbol fires _comboSymbol_SelectedIndexChanged,
            // which fills the negative-style list, and the style index set below only works once
            // that list holds its entries.
            FillSymbolCombo();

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
            _comboNegative.SelectedIndex = _negativeIndex;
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

        /// <summary>
        /// Builds four samples from -1234.5678 with the chosen symbol and places. With "$" and 2
        /// places they read "-$1,234.57 black", "$1,234.57 red", "($1,234.57) black" and
        /// "($1,234.57) red". NegativeIndex reports the position, not the text. An exception leaves
        /// the list cleared or partly filled.
        /// </summary>
        private void FillNegativeCombo()
        {
            try
            {
                _comboNegative.Items.Clear();

                NumberFormatInfo info = (NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();

                string s = _comboSymbol.SelectedItem.ToString();
                if (s.Length > 2)
                {
                    char[] sep = { ' ' };
                    string[] a = s.Split(sep);
                    // _symbol is set only here, so Symbol reflects the most recent rebuild of the
                    // list.
                    _symbol = info.CurrencySymbol = a[0];
                }

                double box = -1234.5678;
                info.CurrencyDecimalDigits = (int)_numericPlaces.Value;
                info.CurrencyNegativePattern = 1; // -$n
                string item;

                item = box.ToString("C", info) + " black";
                _comboNegative.Items.Add(item);

                item = box.ToString("C", info);
                // Only the hyphen-minus is removed.
                item = item.Replace("-", "") + " red";
                _comboNegative.Items.Add(item);

                info.CurrencyNegativePattern = 0; // ($n)
                item = box.ToString("C", info) + " black";
                _comboNegative.Items.Add(item);

                item = box.ToString("C", info) + " red";
                _comboNegative.Items.Add(item);
            }
            catch (System.Exception)
            {
            }
        }

        private void _comboSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            int oldSelected = _comboNegative.SelectedIndex;

            FillNegativeCombo();

            // On the first fill nothing was selected yet, so there is no style to restore.
            if (oldSelected < 0) return;

            // The four samples are always added in the same order, so the same index names the
            // same style under the new symbol or places. Setting Text selects the matching rebuilt
            // entry, which refreshes the preview.
            _comboNegative.Text = _comboNegative.Items[oldSelected].ToString();
        }

        private void _numericPlaces_ValueChanged(object sender, EventArgs e)
        {
            int oldSelected = _comboNegative.SelectedIndex;

            FillNegativeCombo();

            if (oldSelected < 0) return;

            _comboNegative.Text = _comboNegative.Items[oldSelected].ToString();
        }

        private void _comboNegative_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            // Only the symbol and the digit count are overridden on the clone; sign placement and
            // grouping come from the current culture.
            NumberFormatInfo info = (NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();

            _comboSymbol.SelectedItem.ToString();
            info.CurrencySymbol = _symbol;

            info.CurrencyDecimalDigits = (int)_numericPlaces.Value;

            if (this.ParentForm is FormatStringForm)
            {
                (this.ParentForm as FormatStringForm).UpdatePreview(_number.ToString("C", info));
            }
            else if (this.ParentForm is FormNames)
            {
                (this.ParentForm as FormNames).UpdatePreview(_number.ToString("C", info));
            }
        }
    }
}
