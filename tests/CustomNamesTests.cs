/*
 * Drives the custom-names window end to end through its private controls. Each case writes a small
 * project XML, opens FormNames on it with Open, works the tree, grid, buttons and format combo by
 * reflection through Private, and then reloads the file that OK writes to check it. Message boxes
 * and dialogs raised by a click are answered by a Modal scope, which must wrap the click that
 * raises them. After a successful OK the zizes.txt beside the executable is deleted, because a
 * later new FormNames reads its sizes back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CustomNames;
using Xunit;

namespace Tests
{
    public class CustomNamesTests
    {
        /// <summary>
        /// Two families: Project holds Client, which carries a full Number format (two places,
        /// thousands separator, #,##0.00), and Amount with a numeric value and no format
        /// attributes; Dates holds one name with an empty value. Grid rows follow this order, so
        /// row 0 is Client and row 1 is Amount while Project is shown.
        /// </summary>
        const string Project =
            "<Project><Settings><CustomNames Name='CustomNames'>" +
            "<family Name='Project'><customName Name='Client' value='ACME' comment='main' formatType='Number' decimalPlaces='2' separator1000='True' negativeIndex='0' numberFormat='#,##0.00' /><customName Name='Amount' value='1234.5' comment='' /></family>" +
            "<family Name='Dates'><customName Name='Start' value='' comment='' /></family>" +
            "</CustomNames></Settings></Project>";

        /// <summary>
        /// Format type definitions that fill the window's type combo, read from the base directory
        /// of the run; Open uses them unless a caller passes another file.
        /// </summary>
        static string FormatTypes
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormatType.xml"); }
        }

        /// <summary>The main window as Main opens it, on a project XML the test writes.</summary>
        static FormNames Open(out string xmlPath, string formatTypes = null)
        {
            // The project is written to a folder from Run.NewFolder, and xmlPath is handed back so
            // the caller can reload what OK saves.
            xmlPath = Path.Combine(Run.NewFolder(), "proj.xml");
            File.WriteAllText(xmlPath, Project);
            var form = new FormNames { XmlFileName = xmlPath, XmlFormatTypePath = formatTypes ?? FormatTypes };
            // Show followed by DoEvents lets the pending load messages run, so the tree and grid
            // are filled before the first assertion reads them.
            form.Show();
            Application.DoEvents();
            return form;
        }

        static TreeNode Root(FormNames form)
        {
            // Nodes[0] is the single root above the families, so its Nodes are the families and
            // their children are the names.
            return Private.Field<TreeView>(form, "_treeViewNames").Nodes[0];
        }

        static DataGridView Grid(FormNames form)
        {
            return Private.Field<DataGridView>(form, "_dataGrid");
        }

        static XmlDocument Saved(string path)
        {
            var doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        /// <summary>Chooses a format type for the current name as a click in the combo's list does, with no Leave of the combo.</summary>
        static void SetFormat(FormNames form, string type)
        {
            var combo = Private.Field<ComboBox>(form, "_comboType");
            // Setting SelectedItem from code does not raise SelectionChangeCommitted in Windows
            // Forms, so the commit handler is called by reflection after DoEvents lets the
            // selection change settle.
            combo.SelectedItem = combo.Items.Cast<TypeComboItem>().First(i => i.Name == type);
            Application.DoEvents();
            Private.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        static string ZizesPath
        {
            // Sizes are kept beside Application.ExecutablePath, not beside the project, so they
            // outlive each project folder.
            get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "zizes.txt"); }
        }

        [Fact]
        public void FamiliesAreBrowsedAddedRenamedDeletedAndSavedOnOk()
        {
            string xml;
            FormNames form = Open(out xml);
            TreeNode root = Root(form);
            // Families and names appear in document order.
            Assert.Equal(new[] { "Project", "Dates" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Client", "Amount" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("ACME", Grid(form).Rows[0].Cells[1].Value);
            // The first name shows its own format from the start, and a start without an edit keeps it.
            Assert.Equal("Number", ((TypeComboItem)Private.Field<ComboBox>(form, "_comboType").SelectedItem).Name);

            // Add appends a family at the end: Nodes[1] is still Dates below, and the saved list
            // ends with new family after Dates is deleted.
            Private.Field<Button>(form, "_buttonAdd").PerformClick();
            // Changing the node Text directly, with no label edit, is enough to rename the saved
            // family, which keeps Client and its value.
            root.Nodes[0].Text = "Client data";
            Private.Field<TreeView>(form, "_treeViewNames").SelectedNode = root.Nodes[1];
            // Delete asks for confirmation, and the Modal scope answers Yes to the boxes shown
            // inside it.
            using (Modal.MessageBoxes(DialogResult.Yes))
                Private.Field<Button>(form, "_buttonDel").PerformClick();
            try
            {
                Private.Field<Button>(form, "_buttonOK").PerformClick();

                XmlNodeList families = Saved(xml).SelectNodes("//CustomNames[@Name='CustomNames']/family");
                Assert.Equal(new[] { "Client data", "new family" }, families.Cast<XmlElement>().Select(f => f.GetAttribute("Name")));
                Assert.Equal("ACME", ((XmlElement)families[0].SelectSingleNode("customName[@Name='Client']")).GetAttribute("value"));
                // No edit touched Client's format, so its number pattern is saved unchanged.
                Assert.Equal("#,##0.00", ((XmlElement)families[0].SelectSingleNode("customName[@Name='Client']")).GetAttribute("numberFormat"));

                // The window sizes are kept beside the program and restored by the next start.
                Assert.Equal(8, File.ReadAllLines(ZizesPath).Length);
                // Eight lines are written. They are then overwritten with known values, and a new
                // FormNames that is never shown takes its Size from the first two, 700 by 500.
                File.WriteAllLines(ZizesPath, new[] { "700", "500", "690", "460", "400", "390", "450", "120" });
                var next = new FormNames();
                Assert.Equal(new System.Drawing.Size(700, 500), next.Size);
            }
            finally
            {
                // Runs even when an assertion fails, so no later window restores these sizes.
                File.Delete(ZizesPath);
            }
        }

        [Fact]
        public void GridEditsAndTheDatePickerLandOnTheNameNodes()
        {
            string xml;
            FormNames form = Open(out xml);
            DataGridView grid = Grid(form);
            // The comment cell is made current before its value is set, so the change lands on
            // Client's element.
            grid.CurrentCell = grid.Rows[0].Cells[2];
            grid.Rows[0].Cells[2].Value = "new comment";
            // With Amount's value cell current, the picker's date becomes Amount's value; the
            // saved text is the DateTime's ToString in the current culture.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            var picker = Private.Field<DateTimePicker>(form, "_dateTimePicker");
            picker.Value = new DateTime(2024, 3, 5, 10, 30, 0);

            // Only entered, the new row's untouched name cell reported as changed makes no name;
            // under Mono the row stays, with an empty name and no node.
            int entered = grid.Rows.Add();
            grid.CurrentCell = grid.Rows[entered].Cells[0];
            // CellValueChanged is raised by hand for the untouched cell; the null Tag shows no
            // XmlElement was attached to the row.
            Private.Call(form, "_dataGrid_CellValueChanged", grid, new DataGridViewCellEventArgs(0, entered));
            Assert.Null(grid.Rows[entered].Tag);
            grid.CurrentCell = grid.Rows[0].Cells[0];
            grid.Rows[entered].Cells[0].Value = "";

            // A name typed into the new row is reported while it is still in the cell's editor.
            int added = grid.Rows.Add();
            grid.CurrentCell = grid.Rows[added].Cells[0];
            // UpdateAttrsOfXmlNode runs before EndEdit, yet the row's Tag is already an element
            // named Tax, so the typed text is taken from the editor and not from the committed
            // cell.
            grid.BeginEdit(false);
            grid.EditingControl.Text = "Tax";
            Private.Call(form, "UpdateAttrsOfXmlNode", 0);
            Assert.Equal("Tax", ((XmlElement)grid.Rows[added].Tag).GetAttribute("Name"));
            grid.EndEdit();
            // Leave is called by hand because moving focus between controls does not happen here;
            // after it the new name shows in the tree.
            Private.Call(form, "_dataGrid_Leave", grid, EventArgs.Empty);
            // The entered row makes no tree name, so the tree's Tax, chosen after the root, selects Tax's row.
            var tree = Private.Field<TreeView>(form, "_treeViewNames");
            tree.SelectedNode = Root(form);
            // Tax is the last node under Project, after Client and Amount.
            tree.SelectedNode = Root(form).Nodes[0].LastNode;
            Assert.Equal("Tax", grid.CurrentRow.Cells[0].Value);

            Private.Field<Button>(form, "_buttonOK").PerformClick();
            // The sizes file written by OK is removed at once, before any assertion can fail.
            File.Delete(ZizesPath);
            XmlDocument saved = Saved(xml);
            Assert.NotNull(saved.SelectSingleNode("//customName[@Name='Tax']"));
            Assert.Equal("new comment", ((XmlElement)saved.SelectSingleNode("//customName[@Name='Client']")).GetAttribute("comment"));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0).ToString(), ((XmlElement)saved.SelectSingleNode("//customName[@Name='Amount']")).GetAttribute("value"));
        }

        [Fact]
        public void EachFormatEditorWritesItsAttributesAndNumberFormat()
        {
            string xml;
            FormNames form = Open(out xml);
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // The same element is read after every SetFormat, so each pair of assertions sees only
            // the latest type's attributes.
            var node = (XmlElement)grid.Rows[1].Tag;

            // Amount has no format attributes in the project, so these are the patterns the
            // editors write from their starting settings. Number gives 0.000, with three places
            // and no thousands separator; Date, Time and General give General; Text gives @.
            var expected = new Dictionary<string, string>
            {
                { "Number", "0.000" },
                { "Currency", "[$]#,##0.000" },
                { "Accounting", "_-[$]* #,##0.000_-;-[$]* #,##0.000_-;_-[$]* \"-\"_-;_-@_-" },
                { "Date", "General" },
                { "Time", "General" },
                { "Percentage", "0.000%" },
                { "Text", "@" },
                { "General", "General" },
            };
            foreach (var type in expected)
            {
                SetFormat(form, type.Key);
                Assert.Equal(type.Key, node.GetAttribute("formatType"));
                Assert.Equal(type.Value, node.GetAttribute("numberFormat"));
            }
            // These are read after all eight types were applied, with General last.
            Assert.Equal("en-US", node.GetAttribute("CultureInfoName"));
            Assert.NotEqual("-1", node.GetAttribute("localIndex"));
            Assert.Equal("false", node.GetAttribute("multiLines"));
        }

        [Fact]
        public void ContextMenuEditsTheFormatAndDeletesRows()
        {
            string xml;
            FormNames form = Open(out xml);
            DataGridView grid = Grid(form);
            ContextMenuStrip menu = grid.ContextMenuStrip;
            // Items[0] opens the format dialog and Items[1] deletes the selected rows.
            Assert.Equal(4, menu.Items.Count);

            // A value still being typed is the one formatted.
            grid.CurrentCell = grid.Rows[1].Cells[1];
            grid.BeginEdit(false);
            grid.EditingControl.Text = "2000";
            // Modal matches the dialog by its type name and runs the callback while it is open,
            // picking Number and pressing OK.
            using (new Modal("FormatStringForm", f =>
            {
                var combo = Private.Field<ComboBox>(f, "_comboType");
                combo.SelectedItem = combo.Items.Cast<TypeComboItem>().First(i => i.Name == "Number");
                Application.DoEvents();
                Private.Field<Button>(f, "_buttonOK").PerformClick();
            }))
                menu.Items[0].PerformClick();
            // The side panel shows what the dialog wrote, so its next Leave keeps it.
            Private.Call(form, "_comboType_Leave", null, EventArgs.Empty);
            // Amount's value cell then reads 2000.000, so the uncommitted 2000 in the editor was
            // formatted rather than the stored 1234.5.
            Assert.Equal("0.000", ((XmlElement)grid.Rows[1].Tag).GetAttribute("numberFormat"));
            Assert.Equal("2000.000", grid.Rows[1].Cells[1].Value);

            // Client is selected and deleted after a Yes, so Amount moves up to row 0.
            grid.Rows[0].Selected = true;
            using (Modal.MessageBoxes(DialogResult.Yes))
                menu.Items[1].PerformClick();
            Assert.Equal("Amount", grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void FormatTypeFileWithoutFormatTypeIsReported()
        {
            string bad = Path.Combine(Run.NewFolder(), "FormatType.xml");
            // The file has no FormatType element: Open shows a box whose first recorded text is
            // Custom Names, and the combo stays empty.
            File.WriteAllText(bad, "<Types />");
            string xml;
            using (Modal messages = Modal.MessageBoxes(DialogResult.OK))
            {
                FormNames form = Open(out xml, bad);
                Assert.Equal("Custom Names", messages.Seen.First());
                Assert.Empty(Private.Field<ComboBox>(form, "_comboType").Items);
            }
        }

        [Fact]
        public void SavedNameIsFilledIntoAReportWithItsFormat()
        {
            string xml;
            FormNames form = Open(out xml);
            Grid(form).CurrentCell = Grid(form).Rows[1].Cells[0];
            // Amount gets the Currency type and is saved with the pattern [$]#,##0.000.
            SetFormat(form, "Currency");
            Private.Field<Button>(form, "_buttonOK").PerformClick();
            File.Delete(ZizesPath);

            string dir = Path.GetDirectoryName(xml);
            // The template puts #Project.Amount#, family then name, in the second cell of the
            // first row, so the value is read back from row 0, cell 1.
            Xls.Write(Path.Combine(dir, "t.xlt"), new[] { "", "#Project.Amount#" }, new[] { "{header}" }, new[] { "{end}" });
            var doc = new XmlDocument();
            doc.Load(xml);
            new XlsReport.ReportGenerator(doc, new List<XmlNode>(), "T", "D", "S", "Q").GenerateReport(Path.Combine(dir, "t.xlt"), Path.Combine(dir, "r.xls"));

            NPOI.SS.UserModel.ICell cell = Xls.Read(Path.Combine(dir, "r.xls")).GetRow(0).GetCell(1);
            Assert.Equal(1234.5, cell.NumericCellValue);
            // The cell holds 1234.5 as a number, and the saved [$] comes back as [$$] in the
            // cell's format string.
            Assert.Equal("[$$]#,##0.000", cell.CellStyle.GetDataFormatString());
        }

        [Fact]
        public void NamesAddedUnderASelectedNameAreSavedAndAFailedSaveKeepsTheWindow()
        {
            string xml;
            FormNames form = Open(out xml);
            DataGridView grid = Grid(form);
            var tree = Private.Field<TreeView>(form, "_treeViewNames");
            tree.SelectedNode = Root(form);
            // The root is chosen first, then Amount, the second name under Project, so the new row
            // belongs to Project.
            tree.SelectedNode = Root(form).Nodes[0].Nodes[1];
            int added = grid.Rows.Add();
            grid.CurrentCell = grid.Rows[added].Cells[0];
            grid.BeginEdit(false);
            grid.EditingControl.Text = "Tax";
            Private.Call(form, "UpdateAttrsOfXmlNode", 0);
            grid.EndEdit();
            Private.Call(form, "_dataGrid_Leave", grid, EventArgs.Empty);
            Assert.Contains("Tax", Root(form).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The selection stays at name depth: root 0, family 1, name 2.
            Assert.Equal(2, tree.SelectedNode.Level);

            // A project file that cannot be written keeps the window and its edits open.
            Directory.Delete(Path.GetDirectoryName(xml), true);
            using (Modal messages = Modal.MessageBoxes(DialogResult.OK))
            {
                Private.Field<Button>(form, "_buttonOK").PerformClick();
                Assert.NotEmpty(messages.Seen);
            }
            Assert.True(form.Visible);
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            // After the folder is recreated, the same OK succeeds and saves Tax under Project.
            Private.Field<Button>(form, "_buttonOK").PerformClick();
            File.Delete(ZizesPath);
            Assert.NotNull(Saved(xml).SelectSingleNode("//family[@Name='Project']/customName[@Name='Tax']"));
        }

        [Fact]
        public void FormatEditorsKeepTheirChoicesAndSavedSettings()
        {
            var host = new Form();
            // NegativeIndex is set before the control is shown, so the later place change must
            // keep it.
            var number = new NumberUC { NegativeIndex = 2 };
            var currency = new CurrencyUC();
            host.Controls.Add(number);
            host.Controls.Add(currency);
            host.Show();
            // Each editor lists four distinct negative styles.
            Assert.Equal(4, Private.Field<ComboBox>(number, "_comboNegative").Items.Cast<object>().Distinct().Count());
            Assert.Equal(4, Private.Field<ComboBox>(currency, "_comboNegative").Items.Cast<object>().Distinct().Count());
            Private.Field<NumericUpDown>(number, "_numericPlaces").Value = 1;
            Assert.Equal(2, number.NegativeIndex);
            // With one place and no thousands separator, index 2 puts negatives in parentheses:
            // 0.0;(0.0).
            Assert.Equal("0.0;(0.0)", NumberFormatGenerator.Number(1, false, number.NegativeIndex));

            // A date editor in a culture that no location matches still lists its formats.
            var culture = Application.CurrentCulture;
            // With the invariant culture no location matches, yet the date editor still lists
            // formats.
            Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                var date = new DateUC();
                host.Controls.Add(date);
                Assert.NotEmpty(Private.Field<ComboBox>(date, "_comboType").Items);
            }
            finally
            {
                // Restored in finally so later cases run in the original culture.
                Application.CurrentCulture = culture;
            }
            host.Close();

            // A saved setting that does not read back is left as it was by OK.
            var types = new XmlDocument();
            types.Load(FormatTypes);
            var doc = new XmlDocument();
            // decimalPlaces holds many, which does not read back as a number.
            doc.LoadXml("<customName Name='Price' value='1' formatType='Number' decimalPlaces='many' />");
            var dialog = new FormatStringForm(types.GetElementsByTagName("FormatType")[0], doc.DocumentElement, doc) { StrVal = "1" };
            dialog.Show();
            var combo = Private.Field<ComboBox>(dialog, "_comboType");
            combo.SelectedItem = combo.Items.Cast<TypeComboItem>().First(i => i.Name == "Number");
            Application.DoEvents();
            Private.Field<Button>(dialog, "_buttonOK").PerformClick();
            // After OK with Number chosen, the unreadable setting is left as it was.
            Assert.Equal("many", doc.DocumentElement.GetAttribute("decimalPlaces"));
        }
    }
}
