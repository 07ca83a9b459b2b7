/*
 * Drives one Excel instance through COM for callers. OpenExcel starts a hidden instance and keeps
 * it in a field that every other method reads, so it must run first; until then, and after a
 * release, the workbook methods return null. Workbook errors are shown in a message box and turn
 * into a null result, while a failed save is thrown to the caller. ReleaseExcel drops the
 * reference without quitting Excel, and CloseExcel quits it first.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Report.ExcelManager
{
    public class ExcelManager
    {
        /// <summary>
        /// Null before OpenExcel and again after a successful release.
        /// </summary>
        Excel.Application xlApp;
        
        public ExcelManager()
        {
        }

        ///<summary>
        ///Открывает объект CExcel
        ///</summary>
        public Excel.Application OpenExcel()
        {
            xlApp = new Excel.ApplicationClass();
            xlApp.Visible = false;
            
            return xlApp;
        }
    
        ///<summary>
        ///Закрывает Excel без сохранения
        ///</summary>
        public void CloseExcel()
        {
            if (xlApp != null)
            {
                xlApp.Quit();
                // Quit runs before the release because it needs the live reference.
                ReleaseExcel();
            }
        }

        ///<summary>
        ///Освобождает объект CExcel
        ///</summary>
        public void ReleaseExcel()
        {
            if (xlApp != null)
            {
                try
                {
                    if (Marshal.IsComObject(xlApp))
                    {
                        // The field is cleared only for a COM object whose release did not throw;
                        // any exception is swallowed and leaves the field set.
                        Marshal.ReleaseComObject(xlApp);
                        xlApp = null;
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        ///<summary>
        ///Открывает в Excel новую книгу
        ///</summary>
        public Excel.Workbook CreateWorkBook(string templateFileName)
        {
            if (xlApp == null)
                return null;

            Excel.Workbook xlWorkBook = null;

            try
            {
                Excel.Workbooks xlWorkBooks = xlApp.Workbooks;
                // Add makes a new unsaved workbook based on the named file as its template.
                xlWorkBook = xlWorkBooks.Add(templateFileName);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning");
                xlWorkBook = null;
            }
            return xlWorkBook;
        }

        ///<summary>
        ///Загрузка шаблона в Excel
        ///</summary>
        public Excel.Workbook OpenTemplate(string templateFileName)
        {
            if (xlApp == null)
                return null;

            Excel.Workbook xlWorkBook = null;

            try
            {
                
                Excel.Workbooks xlWorkBooks = xlApp.Workbooks;
                // The positional arguments open the file editable rather than read-only, without
                // updating links, and add it to the recently used list.
                xlWorkBook = xlWorkBooks.Open(templateFileName, 0, false, 5, "", "", true, Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning");
                xlWorkBook = null;
            }
            return xlWorkBook;
        }

        ///<summary>
        ///Доступное сохранение созданной из шаблона книги
        ///</summary>
        public void SaveWorkBookAs(Excel.Workbook xlBook, string xlFileName)
        {
            // A save failure reaches the caller, which reports it.
            xlBook.SaveAs(xlFileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }
    }
}
