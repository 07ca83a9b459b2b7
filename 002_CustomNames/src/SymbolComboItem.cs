using System.Globalization;

namespace CustomNames
{
    /// <summary>
    /// A currency symbol with its culture, shown as "symbol culture-name"; the editors take the
    /// first word as the symbol and select the default item by that text, so it equals its text.
    /// </summary>
    public class SymbolComboItem
    {
        private string _text;
        private string _cultureInfoName;

        public SymbolComboItem(CultureInfo ci, RegionInfo ri)
        {
            _text = ri.CurrencySymbol + " " + ci.DisplayName;
            _cultureInfoName = ci.Name;
        }

        public string CultureInfoName
        {
            get { return _cultureInfoName; }
        }

        public override string ToString()
        {
            return _text;
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.ToString() == _text;
        }

        public override int GetHashCode()
        {
            return _text.GetHashCode();
        }
    }
}
