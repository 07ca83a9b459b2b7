/*
 * Exercises the XlsReport tool. ExcelReportManagerForm fills an .xlt template from a project XML
 * and saves its choices into a new project file, which a second run reads back. A missing template
 * or cancel writes nothing, and ReportGenerator leaves out custom names without a value. The
 * executable's template modes open the template or save a copy. Each test builds its own folder
 * with Folder, and sheets are read back through Xls to check cell text, numeric values and
 * formats.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using XlsReport;

namespace Tests
{
    public class XlsReportTests
    {
        /// <summary>
        /// The first column of each row holds its tag in braces, used as it stands; the other
        /// columns hold #name# tokens to fill. Custom names are written as #Project.Name#.
        /// </summary>
        static readonly string[][] Template =
        {
            new[] { "", "Report for #Project.Client#", "#Project.Code#", "#Project.Note#" },
            new[] { "{header}", "#Description#", "#Quantity#" },
            new[] { "{start_l1}", "#Level1#", "#QLevel1#" },
            new[] { "{data_l1s}", "#ln#", "#Data#", "#QData#" },
            new[] { "{data_l1m}", "#ln#", "#Data#", "#QData#" },
            new[] { "{data_l1e}", "#ln#", "#Data#", "#QData#" },
            new[] { "{end_l1}", "#Total#", "#Project.Amount#" },
            new[] { "{footer1-20}" },
            new[] { "{end}" },
            new[] { "{EndOfTemplate}" },
        };

        /// <summary>
        /// Walls has Decimal 2 and unit m2, so its zone 12.346 shows as "12.35 m2" and 7 as "7.00
        /// m2". Code "1,2,3" and Note "NaN" look numeric but must stay text, and Amount carries its
        /// own #,##0.00 format.
        /// </summary>
        const string Project =
            "<Project><Settings>" +
            "<CustomNames Name='CustomNames'><Project><Client value='ACME' /><Amount value='1234.5' numberFormat='#,##0.00' /><Code value='1,2,3' /><Note value='NaN' /></Project></CustomNames>" +
            "<Walls type='master' Decimal='2' unit='m2' value='10'><Kitchen type='zone' value='12.346' /><Hall type='zone' value='7' /><Store type='zone' value='1' /></Walls>" +
            "<Doors type='master' value='3'><D1 type='zone' value='1' /></Doors>" +
            "</Settings></Project>";

        /// <summary>A folder with the template and the project XML; returns the XML's path.</summary>
        static string Folder(string xml = Project, bool template = true)
        {
            string dir = Run.NewFolder();
            // With template false the folder gets no estimate.xlt, for the no-template test.
            if (template) Xls.Write(Path.Combine(dir, "estimate.xlt"), Template);
            File.WriteAllText(Path.Combine(dir, "proj.xml"), xml);
            return Path.Combine(dir, "proj.xml");
        }

        /// <summary>The report dialog as Program opens it for `XlsReport.exe xml reportName language dir\template.xlt`.</summary>
        static ExcelReportManagerForm Dialog(string xmlPath, string reportName = "report1")
        {
            var doc = new XmlDocument();
            doc.Load(xmlPath);
            string dir = Path.GetDirectoryName(xmlPath);
            var form = new ExcelReportManagerForm(doc, xmlPath, dir, reportName, dir);
            // The form is shown so that Visible can later tell whether a create closed it, and so
            // its buttons can be clicked.
            form.Show();
            return form;
        }

        static void Click(Form form, string button)
        {
            Private.Field<Button>(form, button).PerformClick();
        }

        [Fact]
        public void CreateReportFillsTheTemplateAndSavesTheConfig()
        {
            string xml = Folder();
            string output = Path.Combine(Path.GetDirectoryName(xml), "out.xls");
            ExcelReportManagerForm form = Dialog(xml);
            // The list holds the two master nodes in document order; their zone nodes are not
            // listed.
            Assert.Equal(new[] { "Walls", "Doors" }, Private.Field<CheckedListBox>(form, "_listMasterNodes").Items.Cast<object>().Select(m => m.ToString()));
            Private.Field<TextBox>(form, "_textBoxFile").Text = output;
            Click(form, "_butCreateReport");

            // A successful create hides the form.
            Assert.False(form.Visible);
            var sheet = Xls.Read(output);
            // Text that only looks like a number stays text.
            Assert.Equal(new[] { "", "Report for ACME", "1,2,3", "NaN" }, Xls.Row(sheet, 0));
            // The output's second row is blank and the header follows on the third row.
            Assert.DoesNotContain(Xls.Row(sheet, 1), c => c != "");
            Assert.Equal(new[] { "", "Description", "Quantity" }, Xls.Row(sheet, 2));
            Assert.Equal(new[] { "", "Walls", "10.00 m2" }, Xls.Row(sheet, 3));
            // #ln# counts on from the master row, giving 2, 3 and 4 for the three zones.
            Assert.Equal(new[] { "", "2", "Kitchen", "12.35 m2" }, Xls.Row(sheet, 4));
            Assert.Equal(new[] { "", "3", "Hall", "7.00 m2" }, Xls.Row(sheet, 5));
            Assert.Equal(new[] { "", "4", "Store", "1.00 m2" }, Xls.Row(sheet, 6));
            // #Total# takes the dialog's total text, here "Total". Amount 1234.5 with its
            // numberFormat #,##0.00 shows as "1,234.50".
            Assert.Equal(new[] { "", "Total", "1,234.50" }, Xls.Row(sheet, 7));
            Assert.Equal("#,##0.00", sheet.GetRow(7).GetCell(2).CellStyle.GetDataFormatString());
            // Numbers written as text are stored as numbers, so their formats apply.
            Assert.Equal(1234.5, sheet.GetRow(7).GetCell(2).NumericCellValue);
            Assert.Equal(2, sheet.GetRow(4).GetCell(1).NumericCellValue);
            // Every row after the level end is blank: the footer and end rows leave no text.
            for (int i = 8; i <= sheet.LastRowNum; i++)
                Assert.DoesNotContain(Xls.Row(sheet, i), c => c != "");

            var saved = new XmlDocument();
            // The config goes to a new file named by adding "A" before the extension (proj.xml
            // gives projA.xml), and proj.xml is kept as it was.
            saved.Load(Path.Combine(Path.GetDirectoryName(xml), "projA.xml"));
            XmlElement config = (XmlElement)saved.SelectSingleNode("//xlsReports[@Name='xlsReports']/XlsReport");
            Assert.Equal("report1", config.GetAttribute("Name"));
            Assert.Equal(output, config.GetAttribute("FileName"));
            // Only Walls appears in the sheet, and ReportIndex0 holds its index "0".
            Assert.Equal("0", config.GetAttribute("ReportIndex0"));
        }

        [Fact]
        public void SavedConfigIsReadBackByTheNextRun()
        {
            string xml = Folder();
            string dir = Path.GetDirectoryName(xml);
            ExcelReportManagerForm first = Dialog(xml);
            var masters = Private.Field<CheckedListBox>(first, "_listMasterNodes");
            // Doors alone, the total text "Sum" and a new file name give the second run three
            // changed values to read back.
            masters.SetItemChecked(0, false);
            masters.SetItemChecked(1, true);
            Private.Field<TextBox>(first, "_textBoxTotal").Text = "Sum";
            Private.Field<TextBox>(first, "_textBoxFile").Text = Path.Combine(dir, "doors.xls");
            Click(first, "_butCreateReport");

            // The second run loads projA.xml, the file the first run saved.
            ExcelReportManagerForm second = Dialog(Path.Combine(dir, "projA.xml"));
            Assert.Equal(Path.Combine(dir, "doors.xls"), Private.Field<TextBox>(second, "_textBoxFile").Text);
            Assert.Equal("Sum", Private.Field<TextBox>(second, "_textBoxTotal").Text);
            Assert.Equal(new[] { 1 }, Private.Field<CheckedListBox>(second, "_listMasterNodes").CheckedIndices.Cast<int>());
            Click(second, "_butCreateReport");

            var saved = new XmlDocument();
            saved.Load(Path.Combine(dir, "projAA.xml"));
            // projAA.xml still holds one xlsReports node, so saving again does not add a second
            // config.
            Assert.Equal(1, saved.SelectNodes("//xlsReports").Count);
            // Row 5 of doors.xls is the level end: header at 2, Doors at 3 and its one zone D1 at
            // 4. Its first two cells show that the saved "Sum" was used.
            Assert.Equal(new[] { "", "Sum" }, Xls.Row(Xls.Read(Path.Combine(dir, "doors.xls")), 5).Take(2));
        }

        [Fact]
        public void NoTemplateOrCancelWritesNothing()
        {
            string xml = Folder(template: false);
            string dir = Path.GetDirectoryName(xml);
            ExcelReportManagerForm form;
            // The load that finds no template says so.
            using (Modal messages = Modal.MessageBoxes(DialogResult.OK))
            {
                form = Dialog(xml);
                // The message comes during the load itself, before any button is clicked.
                Assert.NotEmpty(messages.Seen);
            }
            Private.Field<TextBox>(form, "_textBoxFile").Text = Path.Combine(dir, "out.xls");
            Click(form, "_butCreateReport");
            // With no template the create fails and the form stays shown.
            Assert.True(form.Visible);
            Click(form, "_butCancel");
            // Only proj.xml remains: no sheet and no saved config were written.
            Assert.Equal(new[] { "proj.xml" }, Directory.GetFiles(dir).Select(Path.GetFileName));
        }

        [Fact]
        public void CustomNameWithoutValueIsLeftOutAndTheOthersStay()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Settings><CustomNames Name='CustomNames'><Project><Client /><Budget value='100' /></Project></CustomNames></Settings>");
            // The master list is empty and the four strings are passed as they stand; only
            // PrepareCustomNames is run.
            var generator = new ReportGenerator(doc, new System.Collections.Generic.List<XmlNode>(), "T", "D", "S", "Q");
            Private.Call(generator, "PrepareCustomNames");
            var names = Private.Field<System.Collections.Generic.Dictionary<string, string>>(generator, "_customNames");
            // Client has no value attribute and gets no key, while Budget is still keyed as
            // #Project.Budget#.
            Assert.False(names.ContainsKey("#Project.Client#"));
            Assert.Equal("100", names["#Project.Budget#"]);
        }

        [Fact]
        public void TemplateModesOpenTheTemplateAndSaveANewOne()
        {
            string dir = Path.GetDirectoryName(Folder());
            string template = Path.Combine(dir, "estimate.xlt");
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "XlsReport.exe");

            // With the template path alone, no estimate_new.xlt appears.
            Run.Mono(exe, template, "none");
            Assert.False(File.Exists(Path.Combine(dir, "estimate_new.xlt")));

            // An extra argument after the template saves estimate_new.xlt, whose second row keeps
            // the template's header tokens unfilled.
            Run.Mono(exe, template + " x", "none");
            Assert.Equal(new[] { "{header}", "#Description#", "#Quantity#" }, Xls.Row(Xls.Read(Path.Combine(dir, "estimate_new.xlt")), 1));
        }
    }
}
