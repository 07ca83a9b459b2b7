using System.IO;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Tests
{
    /// <summary>Spreadsheet files for the report tests, made and read with the spreadsheet package.</summary>
    static class Xls
    {
        /// <summary>Writes a one-sheet template: each row's cells from column A.</summary>
        public static void Write(string path, params string[][] rows)
        {
            var book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Report");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                // Empty strings create no cell, so Row reads them back as "".
                for (int c = 0; c < rows[r].Length; c++)
                    if (rows[r][c] != "")
                        row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (var stream = File.Create(path))
                book.Write(stream);
        }

        public static ISheet Read(string path)
        {
            using (var stream = File.OpenRead(path))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        /// <summary>A row's texts from column A to the last filled cell; "" for empty cells.</summary>
        public static string[] Row(ISheet sheet, int index)
        {
            IRow row = sheet.GetRow(index);
            // A row with no cells gives an empty array. LastCellNum is one past the last cell
            // index, so cells filled in A to D give 4.
            if (row == null || row.LastCellNum < 0) return new string[0];
            var cells = new string[row.LastCellNum];
            for (int c = 0; c < cells.Length; c++)
            {
                ICell cell = row.GetCell(c);
                cells[c] = cell == null || cell.CellType == CellType.Blank ? "" : cell.ToString();
            }
            return cells;
        }
    }

    static class Private
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            // The name must match a field, or GetValue is called on null. T must match the field's
            // type, or the cast throws.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            // The reflection wrapper is unwrapped so Assert.Throws sees the method's own exception
            // type.
            try { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }
    }
}
