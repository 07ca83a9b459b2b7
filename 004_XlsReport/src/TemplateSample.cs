/*
 * Holds a named template sample: the Excel cell it came from and its column number, set through
 * the constructor and exposed as a public field and two read-write properties.
 */
using System;

using Microsoft.Office.Interop.Excel;

namespace XlsReport
{
    public class TemplateSample
    {
        private string _name;
        private int _columnNumber;
        public Range SampleCell;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public int ColumnNumber
        {
            get { return _columnNumber; }
            set { _columnNumber = value; }
        }
       
        public TemplateSample(string name, Range cell, int columnNumber)
        {
            _name = name;
            SampleCell = cell;
            _columnNumber = columnNumber;
        }
    }
}
