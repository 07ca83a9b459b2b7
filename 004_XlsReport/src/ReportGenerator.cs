/*
 * Builds an Excel report by copying marker rows of a template worksheet and filling them from an
 * XML tree. GenerateReport opens the template. PrepareCustomNames then gathers replacement texts
 * from the XML Settings. FillWorksheet scans column A for brace markers, records their rows in
 * _sampleLines, and passes each master node through AddMasterTable, FillContent and FillLevel.
 * Each emitted row is a copy of a sample row whose #...# placeholders become node names, values,
 * localized headings or custom names, and any placeholders left over are stripped. Output goes
 * below the template block, which is deleted last, so _sampleLines and _currRow must stay in step
 * with the sheet while rows are inserted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Xml;

using Report;

namespace XlsReport
{
    public class ReportGenerator
    {
        Dictionary<String, TemplateSample> _cellSamples = new Dictionary<string, TemplateSample>();
        /// <summary>
        /// Maps each placeholder, such as #Description# or #Group.Item#, to its replacement text;
        /// PrepareCustomNames fills it before any row is written.
        /// </summary>
        Dictionary<String, String> _customNames = new Dictionary<string, string>();
        /// <summary>
        /// Maps a #Group.Item# key to the XML item it came from, so SetCustomNameValue can read
        /// that item's multi-line and number-format attributes; the fixed heading keys have no
        /// entry here.
        /// </summary>
        Dictionary<String, XmlNode> _nameOnXmlNode = new Dictionary<string, XmlNode>();
        List<XmlNode> _masterNodeList;
        XmlDocument _xmlDocument;
        XmlNode _customNamesNode;
        /// <summary>
        /// Template marker text mapped to its row number, found by the column-A scan in
        /// FillWorksheet; every later copy reads its sample row from here, and a marker appearing
        /// twice makes Dictionary.Add throw.
        /// </summary>
        Dictionary<String, int> _sampleLines = new Dictionary<string, int>();
        Worksheet _repSheet;


        const string _startColumn = "A";
        const string _endColumn = "Z";

        string _Total = "Total";
        string _Description = "Description";
        string _Subtotal = "Subtotal";
        string _Quantity = "Quantity";
        /// <summary>
        /// Output row cursor: AddMasterTable and FillLevel advance it before writing, so after each
        /// write it holds the row just written.
        /// </summary>
        int _currRow = 1;
        /// <summary>
        /// Running line number written into #ln# cells; it restarts at 1 for each master table and
        /// grows with every row FillLevel emits.
        /// </summary>
        int _ln = 1;

        /// <summary>
        /// Constructor for ReportGenerator
        /// </summary>
        /// <param name="xmlDocument">Xml document. Contain all data which we will insert in excel file.</param>
        /// <param name="masterNodeList">List of xml master node.</param>
        /// <param name="total">Localization text for all template sheet.</param>
        /// <param name="d">Localization text for all template sheet.</param>
        /// <param name="s">Localization text for all template sheet.</param>
        /// <param name="q">Localization text for all template sheet.</param>
        public ReportGenerator(XmlDocument xmlDocument, List<XmlNode> masterNodeList, string total, string d, string s, string q)
        {
            _masterNodeList = masterNodeList;
            _xmlDocument = xmlDocument;

            _Total = total;
            _Description = d;
            _Subtotal = s;
            _Quantity = q;
        }

        /// <summary>
        /// Generating estimat. I should mention three things
        /// 1. If you make Excel visible - make it in this method, don't make it in Excel manager.
        /// 2. Don't release Excel too then. 
        /// 3. And, maybe, you wiil need quiet mode in Excel. Set Visible = False then (set this property in this method too).
        /// </summary>
        /// <param name="templFileName">Path to estimat template</param>
        /// <param name="resultFileName">Path where to save report</param>
        public void GenerateReport(string templFileName, string resultFileName)
        {
            //This code for settings of thred locale in .net code - bug 366
            var temp = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US"); //bug #1599, +2 lines

            Report.ExcelManager.ExcelManager excelManager = new Report.ExcelManager.ExcelManager();
            Application app;
            Workbook repWb;
            try
            {

                app = excelManager.OpenExcel();
                repWb = excelManager.CreateWorkBook(templFileName);
                _repSheet = (Worksheet)repWb.Sheets[1];
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Creating report error Excel\n" + exc.Message, "Error of Excel");
                // If Excel or the workbook could not be opened, nothing after this can run, so the
                // method returns early, closing the hidden Excel and restoring the thread culture.
                excelManager.CloseExcel();
                System.Threading.Thread.CurrentThread.CurrentCulture = temp;
                return;
            }
            try
            {
                // Custom names must be ready before FillWorksheet, because every filled row,
                // including the static rows above the header and below the template block, passes
                // through SetCustomNameValues.
                PrepareCustomNames();
                FillWorksheet();
            }
            catch (Exception exc)
            {
                // A filling error is only reported; the save below still runs, so a partly filled
                // workbook is written to resultFileName.
                System.Windows.Forms.MessageBox.Show("Filling report error Excel\n" + exc.Message, "Error of Excel");
            }
            try
            {
                excelManager.SaveWorkBookAs(repWb, resultFileName);

                // Excel is shown only after the save succeeds, so the user sees the saved report.
                app.Visible = true;
                excelManager.ReleaseExcel();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Saving report error\n" + exc.Message, "Error of Excel");
            }
            //This code for settings of thred locale in .net code - bug 366
            System.Threading.Thread.CurrentThread.CurrentCulture = temp;
        }

        /// <summary>
        /// Fills worksheet with data from xml
        /// </summary>
        private void FillWorksheet()
        {
            // Defaults apply when the template lacks {end}, {header} or {EndOfTemplate}: output
            // then starts at row 50, the template block spans rows 1 to 30, and the scan covers
            // rows 1 to 299.
            int endTable = 50;
            int headerLine = 1;
            int footer = 30;
            int maxLine = 300;

            // Scans column A for markers. For example, {header} on row 5 and {end} on row 20 give
            // headerLine 5, footer 20 and endTable 21. Every trimmed brace-enclosed mark, those
            // two included, is stored in _sampleLines, while {EndOfTemplate} ends the scan and is
            // cleared from the sheet.
            for (int k = 1; k < maxLine; k++)
            {
                Range row = _repSheet.get_Range("A" + k.ToString(), "Z" + k.ToString());
                Range markColumn = (Range)row.Cells[1, 1];
                if (markColumn.Value2 != null)
                {
                    String mark = markColumn.Value2.ToString();
                    mark = mark.Trim();
                    if (mark == "{header}") headerLine = k;
                    if (mark == "{end}")
                    {
                        endTable = k + 1;
                        footer = k;
                    }
                    if (mark == "{EndOfTemplate}")
                    {
                        maxLine = k;
                        markColumn.Value2 = "";
                        break;
                    }
                    if (mark.StartsWith("{") && mark.EndsWith("}"))
                    {
                        _sampleLines.Add(mark, k);
                    }
                }
            }

            // Rows above the header and rows between the template block and {EndOfTemplate} are
            // static page content, so only their custom-name placeholders are filled.
            for (int k = 1; k < headerLine; k++)
            {
                SetCustomNameValues(_repSheet, k);
            }

            for (int k = footer + 1; k < maxLine; k++)
            {
                SetCustomNameValues(_repSheet, k);
            }
            // Generation starts after the {end} row; AddMasterTable advances once more before its
            // header is written.
            _currRow = endTable;

            foreach (XmlNode node in _masterNodeList)
            {
                AddMasterTable(node);
            }

            Range curRow = _repSheet.get_Range("A" + _currRow.ToString(), "Z" + _currRow.ToString());
            curRow.Delete(XlDeleteShiftDirection.xlShiftUp);
            // The template block is deleted only after all copies are made, because FillLevel
            // copies from the stored sample row numbers. New rows are inserted below footer, so
            // those numbers stay valid until here, and deleting the block shifts the output up
            // into place.
            Range prepRow = _repSheet.get_Range("A" + headerLine.ToString(), "Z" + footer.ToString());
            prepRow.Delete(XlDeleteShiftDirection.xlShiftUp);
        }

       
        /// <summary>
        /// Replace markers by values for all cells in this row.
        /// </summary>
        private void SetCustomNameValues(Worksheet repSheet, int k)
        {
            Range row = repSheet.get_Range("A" + k.ToString(), "Z" + k.ToString());

            // Visits cells 1 to 25 of the A:Z row. The cell text is read once, so each key is
            // tested against the original text, while each replacement works on the cell's current
            // value.
            for (int i = 1; i < row.Columns.Count; i++)
            {
                Range currentColumn = (Range)row.Cells[1, i];
                if (currentColumn.Value2 != null)
                {
                    string cell = currentColumn.Value2.ToString().Trim();
                    foreach (string key in _customNames.Keys)
                    {
                        if (cell.IndexOf(key) >= 0)
                        {
                            SetCustomNameValue(currentColumn, key);
                        }
                    }
                    // Any #...# left after replacement, for example a custom name with no value,
                    // is stripped from the cell.
                    RemoveUnusedNames(currentColumn);
                }
            }
        }
        /// <summary>
        /// Remove unused custom names (#CustomName.customName# or #Levelx#).
        /// </summary>
        /// <param name="templateCell"></param>
        private void RemoveUnusedNames(Range templateCell)
        {
            int start = -1;
            int end = -1;
            if (templateCell.Value2 != null)
            {
                string text = templateCell.Value2.ToString();
                // Removes one #...# pair per pass: 'Tel #A.B# ext #X#' becomes 'Tel  ext #X#',
                // then 'Tel  ext '. The loop stops when no closing '#' is found, so a lone '#'
                // stays.
                do
                {
                    start = -1;
                    end = -1;
                    start = text.IndexOf('#');
                    if (start >= 0)
                    {
                        end = text.IndexOf('#', start + 1);
                    }
                    if (start >= 0 && end > start)
                    {
                        text = text.Remove(start, end - start + 1);
                    }
                } while (end > 0);
                templateCell.Value2 = text;
            }
        }
        /// <summary>
        /// Fill one master table.
        /// </summary>
        /// <param name="node">Xml node to get data from.</param>
        private void AddMasterTable(XmlNode node)
        {
            try
            {
                // _ln restarts for every master table, and _currRow moves past the previous
                // table's last row to the row that FillHeader writes.
                _ln = 1;
                _currRow++;

                FillHeader();

                // Sections follow a fixed order: the level-1 start row, the nested content, up to
                // twenty blank rows, the level-1 end row and up to twenty footer rows; FillLevel
                // skips any marker the template lacks.
                FillLevel("{start_l1}", node);
                FillContent(1, node);

                for (int i = 1; i < 21; i++)
                {
                    string mark = "{blank" + i.ToString() + "-20}";
                    FillLevel(mark, node);
                }

                FillLevel("{end_l1}", node);

                for (int i = 1; i < 21; i++)
                {
                    string mark = "{footer" + i.ToString() + "-20}";
                    FillLevel(mark, node);
                }

            }
            catch (Exception exc)
            {
                // Any failure is rethrown with only its message kept, which ends the whole fill in
                // GenerateReport.
                throw new Exception("Error. Getting copy range\n" + exc.Message);
            }
        }
        /// <summary>
        /// Finds {header} in template, copy it and replace marker by real values in new place.
        /// </summary>
        private void FillHeader()
        {
            Range copyRange;
            int sampleLine = 1;
            if (_sampleLines.ContainsKey("{header}")) //Bug #2109. If NO tag - do nothing. It can be in estimate settings (but it is optional).
            {
            sampleLine = _sampleLines["{header}"];

            // The header copy overwrites row _currRow in place instead of inserting a new row, and
            // the marker in column A of the copy is blanked.
            copyRange = _repSheet.get_Range("A" + sampleLine.ToString(), "Z" + sampleLine.ToString());
            Range range1 = _repSheet.get_Range("A" + _currRow.ToString(), "Z" + _currRow.ToString());
            copyRange.Copy(range1);
            ((Range)range1.Cells[1, 1]).Value2 = "";

            // Columns B to X are checked; only a cell whose whole trimmed text is one of these
            // three placeholders gets the localized heading, and other text is left as copied.
            for (int i = 2; i < 25; i++)
            {
                Range dataCell = (Range)range1.Cells[1, i];
                if (dataCell.Value2 != null)
                {
                    string markValue = dataCell.Value2.ToString().Trim();
                    switch (markValue)
                    {
                        case "#Description#":
                            dataCell.Value2 = _Description;
                            break;
                       case "#Quantity#":
                            dataCell.Value2 = _Quantity;
                            break;
                       case "#Subtotal#":
                            dataCell.Value2 = _Subtotal;
                            break;
                    }
                }
            }
        }
        }
        /// <summary>
        /// Finds appropriate tag in template, copy it and replace marker by real values in new place.
        /// </summary>
        /// <param name="mark">Tag in template.</param>
        /// <param name="node">Xml node to get data from.</param>
        private void FillLevel(string mark, XmlNode node)
        {
            Range copyRange;
            int sampleLine = 1;

            // A marker missing from the template emits nothing and leaves _currRow and _ln
            // unchanged.
            if (_sampleLines.ContainsKey(mark))
            {
                _currRow++;
                sampleLine = _sampleLines[mark];

                copyRange = _repSheet.get_Range("A" + sampleLine.ToString(), "Z" + sampleLine.ToString());
                ((Range)_repSheet.Cells[_currRow, 1]).EntireRow.Insert(Microsoft.Office.Interop.Excel.XlInsertShiftDirection.xlShiftDown, false);
                // A new row is inserted at _currRow before copying, so the copy pushes later rows
                // down instead of overwriting them; the sample row lies above, so its stored
                // number stays correct.
                Range workRange = _repSheet.get_Range("A" + _currRow.ToString(), "Z" + _currRow.ToString());
                copyRange.Copy(workRange);
                ((Range)workRange.Cells[1, 1]).Value2 = "";
                for (int i = 2; i < 25; i++)
                {
                    Range dataCell = (Range)workRange.Cells[1, i];
                    if (dataCell.Value2 != null)
                    {
                        string markValue = dataCell.Value2.ToString().Trim();
                        // Matching is case-insensitive after lower-casing: #LN# gives the line
                        // number, #Level... and #Data... give the node name from GetName,
                        // #QLevel... and #QData... give the formatted value from GetVal, and
                        // #Total# gives the localized total.
                        markValue = markValue.ToLower();
                        if (markValue == "#ln#")
                        {
                            dataCell.Value2 = _ln;
                        }
                        else if (markValue.StartsWith("#level") || markValue.StartsWith("#data"))
                        {
                            dataCell.Value2 = GetName(node);
                        }
                        else if (markValue.StartsWith("#qlevel") || markValue.StartsWith("#qdata"))
                        {
                            dataCell.Value2 = GetVal(node);
                        }
                        else if (markValue == "#total#")
                        {
                            dataCell.Value2 = _Total;
                        }
                    }
                }
                // Custom names elsewhere in the copied row are filled next, and leftover
                // placeholders are stripped.
                SetCustomNameValues(_repSheet, _currRow);
                _ln++;
            }
        }

        /// <summary>
        /// Getting value from xml node.
        /// </summary>
        private string GetVal(XmlNode node)
        {
            // The unit comes from the parent's unit attribute, then from the node's own, and
            // otherwise defaults to "m".
            string unit = "m";
            if (node.ParentNode.Attributes["unit"] != null)//Bug #2715  Wrong unit in report
            {
                unit = node.ParentNode.Attributes["unit"].Value;
            }
            else if (node.Attributes["unit"] != null) //Intermediate Leaf mode with leaf props. Bug #2601
            {
                unit = node.Attributes["unit"].Value;
            }
            string value = "";
            int _decimal = GetDecimal(node);
            if (node.Attributes["value"] != null)
            {
                value = node.Attributes["value"].Value;
            }
            // With a Decimal setting the value is parsed and rounded: value "3.14159" with Decimal
            // 2 uses the format "{0, 1:f2}" and yields "3.14 m". An empty or non-numeric value
            // throws FormatException here.
            if (_decimal >= 0)
            {
                double val = Convert.ToDouble(value);
                string s = "{0, 1:f" + string.Format("{0}", _decimal) + "}";
                var rounded_val = string.Format(s, val);
                return rounded_val + " " + unit;
            }
            else
            {
                // Without a Decimal setting (-1) the raw attribute text is used, which is empty
                // when the node has no value attribute, giving just " m".
                return value + " " + unit;
            }
        }

        /// <summary>
        /// Recursive function. Find in xml tag with type=leaf or zone. 
        /// If no - call FillContent recursively for next node.
        /// </summary>
        private void FillContent(int level, XmlNode parentNode)
        {
            // ch counts typed children only, while each position is judged against the full
            // ChildNodes.Count.
            int ch = 0;
            foreach (XmlNode node in parentNode)
            {
                string type = "";
                if (node.Attributes != null && node.Attributes["type"] != null)
                {
                    type = node.Attributes["type"].Value;
                }
                if (type.Length > 0)
                {
                    string markData = "{data_l1s";
                    string markEmptyLeaf = "{data_lXs";
                    string markEndNode = "{end_l2}";
                    string markEmptyEndNode = "{end_lX}";
                    // A zone is a single data row whose marker encodes its level and position. At
                    // level 2 with three children, ch 0, 1 and 2 give {data_l2s}, {data_l2m} and
                    // {data_l2e}. A sole child is tested as last first, so it gets the e suffix.
                    if (type == "zone")
                    {
                        markEmptyLeaf = "{data_lX";
                        markData = "{data_l" + (level).ToString();
                        if (ch == parentNode.ChildNodes.Count - 1)
                        {
                            markData += "e}";
                            markEmptyLeaf += "e}";
                        }
                        else if (ch == 0)
                        {
                            markData += "s}";
                            markEmptyLeaf += "s}";
                        }
                        else if (ch < parentNode.ChildNodes.Count - 1)
                        {
                            markData += "m}";
                            markEmptyLeaf += "m}";
                        }
                        else
                        {
                            markData += "e}";
                            markEmptyLeaf += "e}";
                        }
                    }
                    else
                    {
                        // Any other type opens a nested group: a start row {start_l<level+1>},
                        // then its children one level deeper, then an end row.
                        markEmptyLeaf = "{start_lX}";
                        markData = "{start_l" + (level + 1).ToString() + "}";
                        markEndNode = "{end_l" + (level + 1).ToString() + "}";
                    }
                    // Level-specific markers fall back to the generic X forms, so a template can
                    // define {data_lXs}, {start_lX} or {end_lX} once for all levels.
                    if (!_sampleLines.ContainsKey(markData))
                    {
                        markData = markEmptyLeaf;
                    }
                    if (!_sampleLines.ContainsKey(markEndNode))
                    {
                        markEndNode = markEmptyEndNode;
                    }
                    FillLevel(markData, node);
                    if (type != "zone")
                    {
                        if (ch == parentNode.ChildNodes.Count - 1 && level == 1)
                        {
                            // The last child at level 1 uses {end_l2end} even when that marker is
                            // absent, in which case no end row is written.
                            markEndNode = "{end_l2end}";
                        }

                        FillContent(level + 1, node);
                        FillLevel(markEndNode, node);
                    }
                    ch++;
                }
            }
        }
       
        /// <summary>
        /// Finds in xml subtree with custom names.
        /// </summary>
        private void FindCustomNamesNode()
        {
            // Searches only the children of the first Settings element; when several carry
            // Name="CustomNames", the last one wins.
            XmlNodeList settingsNodes = _xmlDocument.GetElementsByTagName("Settings");
            foreach (XmlNode childNode in settingsNodes[0])
            {
                if (childNode.Attributes != null)
                {
                    if (childNode.Attributes["Name"] != null && childNode.Attributes["Name"].Value == "CustomNames")
                    {
                        _customNamesNode = childNode;
                    }
                }
            }
            if (_customNamesNode == null)
            {
                // When no such child exists, an empty CustomNames element is created and appended
                // to the in-memory document, so the loops in PrepareCustomNames have a node to
                // read.
                _customNamesNode = _xmlDocument.CreateElement("CustomNames");
                ((XmlElement)_customNamesNode).SetAttribute("Name", "CustomNames");
                settingsNodes[0].AppendChild(_customNamesNode);
            }
        }
        /// <summary>
        ///Find in Xml user custmom names(not levels)
        /// </summary>
        private void PrepareCustomNames()
        {
            FindCustomNamesNode();
            _customNames.Clear();
            // The three fixed headings go in first; since they have no entry in _nameOnXmlNode,
            // SetCustomNameValue replaces the whole cell with them.
            _customNames.Add("#Description#", _Description);
            _customNames.Add("#Subtotal#", _Subtotal);
            _customNames.Add("#Quantity#", _Quantity);

            foreach (XmlNode parentChildNode in _customNamesNode.ChildNodes)
            {
                foreach (XmlNode childNode in parentChildNode.ChildNodes)
                {
                    // The key joins the group and item names: a group named Company holding an
                    // item Phone with value 555 gives #Company.Phone# mapped to 555. A repeated
                    // group and item pair makes Add throw.
                    string key = "#" + GetName(parentChildNode) + "." + GetName(childNode) + "#";
                    _nameOnXmlNode.Add(key, childNode);
                    string value = "";
                    // An item without a value attribute (such as a multi-line item) gets no
                    // custom name.
                    if ((value = childNode.Attributes["value"]?.Value) != null)
                    {
                        _customNames.Add(key, value);
                    }
                }
            }
        }
        /// <summary>
        /// Set custom name value to appropriate node in the xml tree
        /// </summary>
        private void SetCustomNameValue(Range templateCell, string key)
        {
            string strVal = "";

            // Keys taken from the XML keep the cell's surrounding text and substitute only the
            // placeholder; the fixed heading keys take the else branch and overwrite the whole
            // cell.
            if (_nameOnXmlNode.Keys.Contains(key))
            {
                XmlNode node = _nameOnXmlNode[key];

                if (node != null)
                {
                    if (node.Attributes["multiLines"] != null)
                    {
                        switch (node.Attributes["multiLines"].Value)
                        {
                            case "true":
                                {
                                    templateCell.WrapText = true;
                                    // Attributes line0 to line<n-1> are joined, each followed by a
                                    // newline: linesCount 2 with lines A and B gives A, newline,
                                    // B, newline. Wrapping shows them as separate lines.
                                    int linesCount = int.Parse(node.Attributes["linesCount"].Value);
                                    for (int i = 0; i < linesCount; i++)
                                    {
                                        string lineName = "line" + i.ToString();
                                        strVal += node.Attributes[lineName].Value + "\n";
                                    }
                                }
                                break;
                            default:
                                strVal = _customNames[key];
                                break;
                        }
                    }
                    else
                    {
                        strVal = _customNames[key];
                    }

                    //Set DateFormat and CurrencySymbolPlace by Settings panel
                    if (node.Attributes["numberFormat"] != null && node.Attributes["numberFormat"].Value.Length > 0) //Bug #2075
                    {
                        var format = node.Attributes["numberFormat"].Value;
                        if (node.Attributes["CultureInfoName"] != null && node.Attributes["CultureInfoName"].Value.Length > 0) //Save backward compatibility
                        {
                            // RegionInfo turns the culture name into a region whose currency
                            // symbol fills the empty [$] slot, so with de-DE the format's [$]
                            // becomes [$€].
                            var rg = new System.Globalization.RegionInfo(node.Attributes["CultureInfoName"].Value);
                            var symbol = "[$" + rg.CurrencySymbol + "]";
                            format = format.Replace("[$]", symbol);
                        }
                        templateCell.NumberFormat = format;
                    }

                    // The cell's current text is read here, so when several keys share one cell
                    // they are replaced one after another.
                    string tes = templateCell.Value2.ToString();
                    templateCell.Value2 = tes.Replace(key, strVal);
                }
            }
            else
            {
                if (_customNames.ContainsKey(key))
                {
                    templateCell.Value2 = _customNames[key];
                }
            }
        }

        /// <summary>
        /// Getting name of xml node. Attrubute Name has the highest priority.
        /// </summary>
        public static string GetName(XmlNode node)
        {
            // A non-empty Name attribute wins; otherwise the element name is used with underscores
            // turned into spaces, so Unit_Price becomes Unit Price.
            if (node.Attributes["Name"] != null && node.Attributes["Name"].Value.Length > 0)
            {
                return node.Attributes["Name"].Value;
            }
            else
            {
                return node.Name.Replace("_", " ");
            }
        }
        /// <summary>
        ///Find in Xml Decimal attribute of the master node above the given node.
        /// </summary>
        private int GetDecimal(XmlNode node)
        {
            int _decimal = -1;
            XmlNode currentNode = node;
            try
            {
                // Walks up from the node itself to the nearest node whose type is master and reads
                // its Decimal as a number. Any exception on the way, such as an ancestor without a
                // type attribute or a missing Decimal, leaves -1, meaning no rounding.
                while(currentNode.Attributes["type"].Value != "master" && currentNode != null) //Bug 2650
                {
                    currentNode = currentNode.ParentNode;
                }
                if(currentNode.Attributes["type"].Value == "master" && currentNode != null)
                {
                    _decimal = Convert.ToInt16(currentNode.Attributes["Decimal"].Value);
                }
            }
            catch (Exception)
            {

            }
            return _decimal;
        }
    }
}
