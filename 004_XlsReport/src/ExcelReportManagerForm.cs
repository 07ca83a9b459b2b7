/*
 * Lets the user pick master nodes, an Excel template and an output file, generates the report, and
 * stores these choices as named configurations inside the settings XML. On load, the masters and
 * templates are listed first, then the saved configurations are read. Selecting one fills the
 * controls from it, so every index it holds must already exist in those lists. Creating a report
 * passes the checked masters and the four text fields to ReportGenerator. It then writes the
 * current choices back into an XlsReport child of the xlsReports node and saves the whole document
 * to a sibling file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace XlsReport
{
    public partial class ExcelReportManagerForm : Form
    {

        private string _reportName;
        private string _path;
        private string _modelPath;
        private string _templatePath;
        /// <summary>
        /// Full template paths, in the same order as the items in _comboTemplate, so a combo index
        /// maps straight back to a path.
        /// </summary>
        private string[] _templateNames;
        /// <summary>
        /// First Settings element, set by FillMastersList; FillReportConfigs appends a new
        /// xlsReports node to it, so it must be set before that call.
        /// </summary>
        private XmlNode _settingsNode;

        /// <summary>
        /// The constructor replaces this instance with the caller's document, and that document is
        /// the one edited and saved.
        /// </summary>
        private XmlDocument _document = new XmlDocument();
        private XmlNode _xlsReportsNode;

        private List<ReportConfig> _reportConfigs = new List<ReportConfig>();

        /// <summary>
        /// Default output name for a newly created configuration; _butFile_Click overwrites it, but
        /// FillReportConfigs reads it only during Load.
        /// </summary>
        private string _outFileName = "ReportARC+.xls";


        public ExcelReportManagerForm(XmlDocument document, string path, string templatePath, string reportName, string modelPath)
        {
            _reportName = reportName;
            _path = path;
            _templatePath = templatePath;
            _document = document;
            _modelPath = modelPath;
            // Fields are stored before the controls exist; nothing reads them until the Load event
            // runs FillMastersList, FillTemplateList and FillReportConfigs in that order.
            InitializeComponent();
        }


        private void ExcelReportManagerForm_Load(object sender, EventArgs e)
        {
            try
            {
                FillMastersList();
                FillTemplateList();
                FillReportConfigs();
            }
            catch (Exception ex)
            {
                // Any exception from the three fill steps ends up here, for example an index out
                // of range when a saved configuration refers to a missing template or master; the
                // form still opens with whatever was filled so far.
                MessageBox.Show(ex.Message);
            }
        }

        private void FindXlsReportsNode()
        {
            var settings = _document.GetElementsByTagName("Settings");
            // Takes the last child of the first Settings element whose Name attribute is
            // "xlsReports"; the field is left unchanged when none matches.
            foreach (XmlNode node in settings[0])
            {
                if (node.Attributes != null && node.Attributes["Name"] != null && node.Attributes["Name"].Value == "xlsReports")
                {
                    _xlsReportsNode = node;
                }
            }
        }

        private void FillReportConfigs()
        {
            FindXlsReportsNode();
            if (_xlsReportsNode == null)
            {
                // No saved configurations exist yet, so an empty xlsReports element is added and a
                // single default "report1" is offered, with master 0 checked and template 0
                // selected.
                _xlsReportsNode = _document.CreateElement("xlsReports");
                ((XmlElement)_xlsReportsNode).SetAttribute("Name", "xlsReports");
                _settingsNode.AppendChild(_xlsReportsNode);

                var config = new ReportConfig("report1");
                config.ReportIndxs.Add(0);
                config.FileName = _outFileName;
                config.TemplateIndex = 0;
                _reportConfigs.Add(config);
            }
            else
            {
                foreach (XmlNode node in _xlsReportsNode)
                {
                    var config = new ReportConfig(node.Attributes["Name"].Value);

                    if (node.Attributes != null)
                        foreach (XmlAttribute attribute in node.Attributes)
                        {
                            if (attribute.Name == "FileName")
                            {
                                config.FileName = attribute.Value;
                            }
                            else if (attribute.Name == "TemplateIndex")
                            {
                                // Attribute names are matched exactly, except ReportIndex
                                // attributes, which are matched by substring because FillAttrb
                                // suffixes each one with its index; their values, not their names,
                                // become the indices.
                                config.TemplateIndex = int.Parse(attribute.Value);
                            }
                            else if (attribute.Name.Contains("ReportIndex"))
                            {
                                config.ReportIndxs.Add(int.Parse(attribute.Value));
                            }
                            else if (attribute.Name == "Total")
                            {
                                config.Total = attribute.Value;
                            }
                            else if (attribute.Name == "Description")
                            {
                                config.Description = attribute.Value;
                            }
                            else if (attribute.Name == "Subtotal")
                            {
                                config.Subtotal = attribute.Value;
                            }
                            else if (attribute.Name == "Quantity")
                            {
                                config.Quantity = attribute.Value;
                            }
                        }

                    _reportConfigs.Add(config);
                }
            }

            foreach (var reportConfig in _reportConfigs)
            {
                _comboNameReport.Items.Add(reportConfig);
            }

            // A real report name selects the first item whose text begins with it; FindString
            // returns -1 when nothing matches, and Math.Max turns that into item 0. Setting
            // SelectedIndex raises _comboNameReport_SelectedIndexChanged, which loads that
            // configuration into the controls.
            if (_reportName.Length > 0 && _reportName != " ")
            {
                var indx = _comboNameReport.FindString(_reportName);
                _comboNameReport.SelectedIndex = Math.Max(indx, 0);
            }
            else
            {
                _comboNameReport.SelectedIndex = 0;
            }
        }

        private void FillTemplateList()
        {
            // The position of each file in this array becomes the TemplateIndex stored in
            // configurations, so adding or removing templates changes which file a saved index
            // points to.
            _templateNames = Directory.GetFiles(_templatePath, "*.xlt");

            for (var i = 0; i < _templateNames.Length; i++)
            {
                var templateName = _templateNames[i];
                _comboTemplate.Items.Add(Path.GetFileNameWithoutExtension(templateName));
            }
        }

        private void FillMastersList()
        {
            var settings = _document.GetElementsByTagName("Settings");
            if (settings.Count > 0)
            {
                _settingsNode = settings[0];

                foreach (XmlNode node in _settingsNode)
                {
                    string type = "";
                    // Only the first attribute named "type" counts; nodes without attributes, such
                    // as text or comments, keep an empty type and are skipped.
                    if (node.Attributes != null)
                        foreach (XmlAttribute attribute in node.Attributes)
                        {
                            if (attribute.Name == "type")
                            {
                                type = attribute.Value;
                                break;
                            }
                        }

                    if (type.Length > 0 && type == "master")
                    {
                        // The position among master nodes, not among all children, is the index
                        // that ReportIndxs stores and that CheckedIndices returns.
                        _listMasterNodes.Items.Add(new MasterNode(node));
                    }
                }
            }
        }

        private void _butFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog saveFileDialog = new OpenFileDialog();

            saveFileDialog.FileName = "ReportARC+";
            // An open dialog is used to choose a save target; turning off the existence check
            // allows a file name that does not exist yet.
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.Filter = "Excel document (*.xls)|*.xls|Excel document (*.xlsx)|*.xlsx";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.Title = "Select output report file";
            saveFileDialog.InitialDirectory = _modelPath;
            saveFileDialog.RestoreDirectory = false;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                _textBoxFile.Text = _outFileName = saveFileDialog.FileName;
            }
        }

        private void _butCreateReport_Click(object sender, EventArgs e)
        {
            List<XmlNode> nodesAr = new List<XmlNode>();
            // Checked masters are passed in list order, as their underlying XML nodes.
            foreach (MasterNode node in _listMasterNodes.CheckedItems)
            {
                nodesAr.Add(node.XmlNode);
            }

            var reportGenerator = new ReportGenerator(_document, nodesAr, _textBoxTotal.Text, _textBoxDescription.Text, _textBoxSubtotal.Text, _textBoxQuantity.Text);

            string templateName;
            // When no template is selected, nothing is generated or saved and the form stays open.
            if (_comboTemplate.SelectedIndex >= 0)
            {
                templateName = _templateNames[_comboTemplate.SelectedIndex];

                reportGenerator.GenerateReport(templateName, _textBoxFile.Text);

                SaveConfig();
                Close();
            }
        }

        private void SaveConfig()
        {
            ReportConfig cfg = null;
            // If the user typed a new name rather than choosing an item, SelectedItem is null, and
            // a fresh configuration is built from the typed text.
            cfg = _comboNameReport.SelectedItem as ReportConfig;
            if (cfg == null)
            {
                cfg = new ReportConfig(_comboNameReport.Text);
            }

            cfg.ReportIndxs.Clear();
            foreach (int indx in _listMasterNodes.CheckedIndices)
            {
                cfg.ReportIndxs.Add(indx);
            }

            cfg.TemplateIndex = _comboTemplate.SelectedIndex;
            cfg.FileName = _textBoxFile.Text;
            cfg.Total = _textBoxTotal.Text;
            cfg.Subtotal = _textBoxSubtotal.Text;
            cfg.Quantity = _textBoxQuantity.Text;
            cfg.Description = _textBoxDescription.Text;

            
            XmlNode currentNode = null;

            // The saved element is matched by comparing the name from ReportGenerator.GetName with
            // the combo text; the first match is reused, otherwise a new XlsReport element is
            // appended.
            foreach (XmlNode xlsReport in _xlsReportsNode)
            {
                if (ReportGenerator.GetName(xlsReport) == _comboNameReport.Text)
                {
                    currentNode = xlsReport;
                    break;
                }
            }

            if (currentNode == null)
            {
                _comboNameReport.Text.Replace(" ","_");
                currentNode = _document.CreateElement("XlsReport");
                _xlsReportsNode.AppendChild(currentNode);
            }

            // FillAttrb removes every existing attribute, including Name, which is why Name is
            // appended again right after.
            FillAttrb(ref currentNode, cfg);

            //Добавляем атрибут имени
            XmlAttribute attr = _document.CreateAttribute("Name");
            attr.Value = _comboNameReport.Text;
            currentNode.Attributes.Append(attr);

            //Записываем в файл измененную конфигурацию
            var outFile = Path.Combine(Path.GetDirectoryName(_path), Path.GetFileName(_path).Replace(".", "A."));
            _document.Save(outFile);
        }

        private void FillAttrb(ref XmlNode node, ReportConfig currentRepConfig)
        {
            // Clearing first drops ReportIndex attributes for masters that are no longer checked;
            // with checked indices 0 and 2, this writes ReportIndex0="0" and ReportIndex2="2", and
            // the distinct names keep the attributes from colliding.
            node.Attributes.RemoveAll();

            XmlAttribute attribute;

            attribute = _document.CreateAttribute("FileName");
            attribute.Value = currentRepConfig.FileName;
            node.Attributes.Append(attribute);

            attribute = _document.CreateAttribute("TemplateIndex");
            attribute.Value = currentRepConfig.TemplateIndex.ToString();
            node.Attributes.Append(attribute);

            foreach (var reportIndx in currentRepConfig.ReportIndxs)
            {
                var name = string.Format("ReportIndex{0}", reportIndx);
                attribute = _document.CreateAttribute(name);
                attribute.Value = reportIndx.ToString();
                node.Attributes.Append(attribute);
            }

            // FillReportConfigs ignores this type marker when reading, while FillMastersList only
            // lists nodes whose type is "master".
            attribute = _document.CreateAttribute("type");
            attribute.Value = "xlsReport";
            node.Attributes.Append(attribute);

            attribute = _document.CreateAttribute("Total");
            attribute.Value = currentRepConfig.Total;
            node.Attributes.Append(attribute);

            attribute = _document.CreateAttribute("Description");
            attribute.Value = currentRepConfig.Description;
            node.Attributes.Append(attribute);

            attribute = _document.CreateAttribute("Subtotal");
            attribute.Value = currentRepConfig.Subtotal;
            node.Attributes.Append(attribute);

            attribute = _document.CreateAttribute("Quantity");
            attribute.Value = currentRepConfig.Quantity;
            node.Attributes.Append(attribute);
        }

        private void _comboNameReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cfg = (ReportConfig)_comboNameReport.SelectedItem;
            _textBoxFile.Text = cfg.FileName;
            // This index refers to _comboTemplate, which FillTemplateList has already filled; with
            // no templates, setting it to 0 throws.
            _comboTemplate.SelectedIndex = cfg.TemplateIndex;

            for (int i = 0; i < _listMasterNodes.Items.Count; i++)
            {
                // Every box is cleared first, so checks left over from the previous configuration
                // do not carry over.
                _listMasterNodes.SetItemCheckState(i, CheckState.Unchecked);
            }

            foreach (var reportIndx in cfg.ReportIndxs)
            {
                _listMasterNodes.SetItemCheckState(reportIndx, CheckState.Checked);
            }

            _textBoxDescription.Text = cfg.Description;
            _textBoxQuantity.Text = cfg.Quantity;
            _textBoxSubtotal.Text = cfg.Subtotal;
            _textBoxTotal.Text = cfg.Total;

        }
    }
}
