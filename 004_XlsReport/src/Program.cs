/*
 * Starts the program in one of two modes chosen by argument count, after reading the UI language
 * from a file beside the executable. Four or more arguments load an XML file and open the report
 * form over it; one or two open an Excel template through ExcelManager and, with two, save a copy
 * first. Any other count does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using XlsReport.Properties;
using Report.ExcelManager;
using Excel = Microsoft.Office.Interop.Excel;

using System.Linq;
using System.Threading;
using System.Globalization;

using System.IO;

namespace XlsReport
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // The config path comes from replacing the executable's file name in its own path,
                // so it points at culture.cfg in the same folder.
                string fileName = Application.ExecutablePath.Replace("XlsReport.exe","culture.cfg");

                if (File.Exists(fileName))
                {
                    string[] lines = File.ReadAllLines(fileName);

                    // Only the first line is read; an empty file throws here, and the catch shows
                    // the message and lets startup go on.
                    CultureInfo ci = new CultureInfo(lines[0]);
                    // Number and date formatting stay en-US whatever the file says; only the UI
                    // culture follows it.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    Thread.CurrentThread.CurrentUICulture = ci;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
    
            //создание excel отчета в режиме отчетов
            if (args.Count() > 3)
            {
                // Arguments carry spaces as asterisks, so "My*Report" becomes "My Report".
                string xmlFileName = args[0].Replace('*', ' ');
                string reportName = args[1].Replace('*', ' ');
                string language = args[2].Replace('*', ' ');
                string templateName = args[3].Replace('*', ' ');

                // A template named without a backslash lies in the current folder.
                int index = templateName.LastIndexOf('\\');

                // For "C:\T\r.xlt" the last backslash is at index 4, so the folder "C:\T" is
                // passed on, not the file name.
                string tepmplatePath = index < 0 ? "." : templateName.Remove(index);
                
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xmlFileName);
                    ExcelReportManagerForm report = new ExcelReportManagerForm(xmlDoc, xmlFileName, tepmplatePath, reportName, Path.GetDirectoryName(xmlFileName));
                    report.ShowDialog();
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                } 
            }
            else
            //открытие шаблона excel в режиме резерва   или создания из шаблона
            if ( (args.Count() == 1) || (args.Count() == 2))
            {
                string templateFileName = args[0].Replace('*', ' ');

                Report.ExcelManager.ExcelManager excelManager = new Report.ExcelManager.ExcelManager();

                try
                {
                    Excel.Application xlApp = excelManager.OpenExcel();

                    Excel.Workbook xlWorkBook = excelManager.OpenTemplate(templateFileName);

                    if (args.Count() == 2)
                    {
                        // Every ".xlt" in the path is rewritten, e.g. "C:\T\r.xlt" becomes
                        // "C:\T\r_new.xlt".
                        string fileName = templateFileName.Replace(".xlt", "_new.xlt");
                        excelManager.SaveWorkBookAs(xlWorkBook, fileName);
                    }

                    xlApp.Visible = true;

                    // Only the COM reference is dropped; Excel is not quit, so the now-visible
                    // workbook stays open for the user.
                    excelManager.ReleaseExcel();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Creating report error Excel\n" + ex.Message, "Error of Excel");
                }
            }
        }
    }
}
