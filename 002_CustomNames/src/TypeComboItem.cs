namespace CustomNames
{
    /// <summary>
    /// One format type of the FormatType file: Name is the attribute name that formatType stores
    /// and the editors switch on, the value is the caption shown.
    /// </summary>
    public class TypeComboItem
    {
        private string _name;
        private string _value;

        public TypeComboItem(string name, string value)
        {
            _name = name;
            _value = value;
        }

        public string Name
        {
            get { return _name; }
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
