using System.Globalization;

namespace CustomNames
{
    /// <summary>A culture whose date and time patterns the Date and Time editors offer, shown by its display name.</summary>
    public class LocationComboItem
    {
        private CultureInfo _ci;

        public LocationComboItem(CultureInfo ci)
        {
            _ci = ci;
        }

        public CultureInfo CI
        {
            get { return _ci; }
        }

        public override string ToString()
        {
            return _ci.DisplayName;
        }
    }
}
