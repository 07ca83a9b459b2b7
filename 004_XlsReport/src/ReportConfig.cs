/*
 * Holds the settings of one named report: the template index, the output file name, a list of
 * indices, and four caption texts that default to the English words Total, Description, Subtotal
 * and Quantity until set. ToString returns the name, so any text display of the object shows it.
 */
using System.Collections.Generic;

namespace XlsReport
{
    public class ReportConfig
    {
        private string _name;
        private int _templateIndex;
        /// <summary>
        /// The file name stays null until set; the constructor fills only the name.
        /// </summary>
        private string _fileName;
        private string _Total = "Total";
        private string _Description = "Description";
        private string _Subtotal = "Subtotal";
        private string _Quantity = "Quantity";

        public string Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string Subtotal
        {
            get { return _Subtotal; }
            set { _Subtotal = value; }
        }
        public string Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        /// <summary>
        /// Starts empty rather than null; the setter replaces the list object, so the instance
        /// shares whatever list it is given.
        /// </summary>
        private List<int> _reportIndxs = new List<int>();

        public ReportConfig(string name)
        {
            _name = name;   
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
            
        }
        public List<int> ReportIndxs
        {
            get
            {
                return _reportIndxs;
            }
            set
            {
                _reportIndxs = value;
            }
        }
        public int TemplateIndex
        {
            get
            {
                return _templateIndex;
            }
            set
            {
                _templateIndex = value;
            }
        }
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }
        public override string ToString()
        {
            return _name;
        }
    }
}
