// Stand-in for Microsoft.Office.Interop.Excel, the COM interop assembly through which the report
// program drives Excel. Excel cannot run here: these types keep the members the program calls and
// hand the spreadsheet work to NPOI, which reads and writes the .xls/.xlt (and .xlsx) formats for real.
using System;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }
    public enum XlInsertShiftDirection { xlShiftDown = -4121, xlShiftToRight = -4161 }
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public interface Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    /// <summary>The spreadsheet application: it has no window here, so Visible and Quit only keep their state.</summary>
    public class ApplicationClass : Application
    {
        readonly Workbooks _workbooks = new Workbooks();
        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return _workbooks; } }
        public void Quit() { Visible = false; }
    }

    public class Workbooks
    {
        static IWorkbook Read(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                return WorkbookFactory.Create(stream);
        }

        /// <summary>A new, unsaved book holding a copy of the template's contents; the template stays as it is.</summary>
        public Workbook Add(object Template)
        {
            return new Workbook(Read((string)Template));
        }

        /// <summary>Opens the file itself; the other arguments only tune Excel's dialogs.</summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook(Read(Filename));
        }
    }

    public class Workbook
    {
        readonly IWorkbook _book;
        internal Workbook(IWorkbook book) { _book = book; }

        public Sheets Sheets { get { return new Sheets(_book); } }

        /// <summary>Writes the book to Filename (relative names from the current folder).</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            using (var stream = new FileStream((string)Filename, FileMode.Create, FileAccess.Write))
                _book.Write(stream);
        }
    }

    public class Sheets
    {
        readonly IWorkbook _book;
        internal Sheets(IWorkbook book) { _book = book; }

        /// <summary>The sheet at a 1-based index.</summary>
        public object this[object Index] { get { return new Worksheet(_book.GetSheetAt(Convert.ToInt32(Index) - 1)); } }
    }

    public class Worksheet
    {
        internal readonly ISheet Sheet;
        internal Worksheet(ISheet sheet) { Sheet = sheet; }

        /// <summary>Every cell of the sheet, from A1.</summary>
        public Range Cells { get { return new Range(Sheet, 0, 0, 65535, 255); } }

        /// <summary>The rectangle between two A1-style corners.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            Parse((string)Cell1, out r1, out c1);
            Parse((string)(Cell2 ?? Cell1), out r2, out c2);
            return new Range(Sheet, r1, c1, r2, c2);
        }

        static void Parse(string address, out int row, out int column)
        {
            int i = 0;
            column = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
                column = column * 26 + char.ToUpperInvariant(address[i]) - 'A' + 1;
            column--;
            row = int.Parse(address.Substring(i)) - 1;
        }
    }

    /// <summary>A rectangle of cells, rows and columns 0-based inside, 1-based to callers.</summary>
    public class Range
    {
        readonly ISheet _sheet;
        readonly int _row1, _col1, _row2, _col2;

        internal Range(ISheet sheet, int row1, int col1, int row2, int col2)
        {
            _sheet = sheet; _row1 = row1; _col1 = col1; _row2 = row2; _col2 = col2;
        }

        public Range Cells { get { return this; } }
        public Range Columns { get { return this; } }
        public Range EntireRow { get { return new Range(_sheet, _row1, 0, _row2, 255); } }

        /// <summary>The number of columns when read through Columns; callers use it for no other shape.</summary>
        public int Count { get { return _col2 - _col1 + 1; } }

        /// <summary>The cell at a 1-based position relative to the top-left corner.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = _row1 + Convert.ToInt32(RowIndex) - 1, c = _col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(_sheet, r, c, r, c);
            }
        }

        ICell Cell(int r, int c, bool create)
        {
            IRow row = _sheet.GetRow(r) ?? (create ? _sheet.CreateRow(r) : null);
            if (row == null) return null;
            return row.GetCell(c) ?? (create ? row.CreateCell(c) : null);
        }

        /// <summary>The top-left cell's value: null when empty, a double, a bool or a string.</summary>
        public object Value2
        {
            get
            {
                ICell cell = Cell(_row1, _col1, false);
                if (cell == null) return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.String: return cell.StringCellValue == "" ? null : cell.StringCellValue;
                    default: return null;
                }
            }
            set
            {
                double number;
                for (int r = _row1; r <= _row2; r++)
                    for (int c = _col1; c <= _col2; c++)
                    {
                        ICell cell = Cell(r, c, true);
                        if (value == null || value as string == "") cell.SetCellType(CellType.Blank);
                        // As in Excel, a string that reads as a number is stored as a number.
                        else if (value is string && IsNumber((string)value, out number)) cell.SetCellValue(number);
                        else if (value is string) cell.SetCellValue((string)value);
                        else if (value is bool) cell.SetCellValue((bool)value);
                        else cell.SetCellValue(Convert.ToDouble(value));
                    }
            }
        }

        /// <summary>A finite number, with any thousands separators between groups of three digits.</summary>
        static bool IsNumber(string text, out double number)
        {
            System.Globalization.NumberFormatInfo format = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string digits = @"^[-+]?(\d{1,3}(" + Regex.Escape(format.NumberGroupSeparator) + @"\d{3})+|\d+)?(" + Regex.Escape(format.NumberDecimalSeparator) + @"\d*)?([eE][-+]?\d+)?$";
            number = 0;
            return Regex.IsMatch(text.Trim(), digits)
                && double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, format, out number)
                && !double.IsInfinity(number);
        }

        /// <summary>Copies values and formats of these cells onto the same shape at Destination's top-left.</summary>
        public object Copy(object Destination)
        {
            var to = (Range)Destination;
            for (int r = _row1; r <= _row2; r++)
            {
                IRow source = _sheet.GetRow(r);
                IRow target = to._sheet.GetRow(to._row1 + r - _row1) ?? to._sheet.CreateRow(to._row1 + r - _row1);
                if (source != null) target.Height = source.Height;
                for (int c = _col1; c <= _col2; c++)
                {
                    ICell from = source == null ? null : source.GetCell(c);
                    int targetColumn = to._col1 + c - _col1;
                    if (from == null)
                    {
                        ICell old = target.GetCell(targetColumn);
                        if (old != null) target.RemoveCell(old);
                        continue;
                    }
                    ICell cell = target.GetCell(targetColumn) ?? target.CreateCell(targetColumn);
                    cell.CellStyle = from.CellStyle;
                    switch (from.CellType)
                    {
                        case CellType.Numeric: cell.SetCellValue(from.NumericCellValue); break;
                        case CellType.Boolean: cell.SetCellValue(from.BooleanCellValue); break;
                        case CellType.String: cell.SetCellValue(from.StringCellValue); break;
                        case CellType.Formula: cell.SetCellFormula(from.CellFormula); break;
                        default: cell.SetCellType(CellType.Blank); break;
                    }
                }
            }
            return true;
        }

        /// <summary>Inserts blank rows at these rows, moving the rows below down.</summary>
        public object Insert(object Shift, object CopyOrigin)
        {
            int count = _row2 - _row1 + 1;
            if (_row1 <= _sheet.LastRowNum)
                _sheet.ShiftRows(_row1, _sheet.LastRowNum, count);
            return true;
        }

        /// <summary>Removes these rows' cells and moves the rows below up.</summary>
        public object Delete(object Shift)
        {
            for (int r = _row1; r <= _row2; r++)
            {
                IRow row = _sheet.GetRow(r);
                if (row != null) _sheet.RemoveRow(row);
            }
            int count = _row2 - _row1 + 1;
            if (_row2 < _sheet.LastRowNum)
                _sheet.ShiftRows(_row2 + 1, _sheet.LastRowNum, -count);
            return true;
        }

        void Restyle(Action<ICellStyle> change)
        {
            IWorkbook book = _sheet.Workbook;
            for (int r = _row1; r <= _row2; r++)
                for (int c = _col1; c <= _col2; c++)
                {
                    ICell cell = Cell(r, c, true);
                    ICellStyle style = book.CreateCellStyle();
                    style.CloneStyleFrom(cell.CellStyle);
                    change(style);
                    cell.CellStyle = style;
                }
        }

        public object WrapText
        {
            set { Restyle(style => style.WrapText = Convert.ToBoolean(value)); }
        }

        /// <summary>An Excel number-format string such as "#,##0.00", "@" or "General".</summary>
        public object NumberFormat
        {
            set { Restyle(style => style.DataFormat = _sheet.Workbook.CreateDataFormat().GetFormat((string)value)); }
        }
    }
}
