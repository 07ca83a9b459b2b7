/*
 * Edits the custom names of a project XML file, grouped into families, where each name is an
 * element with value, comment and format attributes. On load, the attributes of the first
 * FormatType element in a second file fill the type combo. The project's custom-names element is
 * then found or created and mirrored into a tree whose nodes keep their XmlNode in Tag. Selecting
 * a family copies its names into the grid, and grid edits create or update each row's XmlNode.
 * Leaving the grid or moving the selection copies the rows back into the tree, and OK rebuilds the
 * XML element from the tree, saves it and stores the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Globalization;

namespace CustomNames
{
	/// <summary>
	/// A fixed-border dialog. The caller sets XmlFileName and XmlFormatTypePath before showing it,
	/// because the Load handler reads both paths and shows a message box for each one that fails.
	/// </summary>
	public class FormNames : System.Windows.Forms.Form
	{
		#region Member variables

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Project document, loaded from XmlFileName and written back by SaveNames. An import
		/// replaces it with the imported file's document, which OK then saves under XmlFileName.
		/// </summary>
		private XmlDocument _xmlDocument = new XmlDocument();
		/// <summary>
		/// Holds the format-type list, read once in FormNames_Load from XmlFormatTypePath.
		/// </summary>
		private XmlDocument _xmlFormatType = new XmlDocument();

		private System.Windows.Forms.ContextMenuStrip _contextMenu;
		private System.Windows.Forms.ToolStripMenuItem _deleteItem;
		private ToolTip toolTip1;

		/// <summary>
		/// Name element whose format the side panel shows and edits. It is null while the root, an
		/// empty family or a row without an element is current; the format handlers then throw and
		/// their catches end them.
		/// </summary>
		private XmlNode _currentXmlNode;

		/// <summary>
		/// Top tree node. Its children (level 1) are families and theirs (level 2) are names; it
		/// stays null if the project file failed to load.
		/// </summary>
		private System.Windows.Forms.TreeNode _root;

		/// <summary>
		/// Editor control docked in the property group for the chosen type, or null for a type
		/// without one, which shows _generalLabel instead.
		/// </summary>
		private System.Windows.Forms.UserControl _currentControl;
		/// <summary>
		/// Set while CopyTreeNodeToGrid writes cells, so CellValueChanged does not treat the
		/// filling as user edits of the XML.
		/// </summary>
		private bool _gridFilling;
		// Set while a selected name's family is rebuilt, so the tree's own selection changes
		// neither flush nor refill the grid.
		private bool _treeRebuilding;
		/// <summary>
		/// Element whose child elements are the families; SaveNames rebuilds its content from the
		/// tree.
		/// </summary>
		private XmlNode _customNamesNode;
		/// <summary>
		/// First FormatType element; its attributes become the combo items and it is passed to
		/// FormatStringForm.
		/// </summary>
		private XmlNode _formatTypeNode;
		/// <summary>
		/// Value-cell text of the last entered row whose value was not empty; editors are seeded
		/// from it and the Date and Time editors write their result back into it.
		/// </summary>
		private string _strVal;
		private string _xmlFileName;
		private string _xmlFormatTypePath;

		private ToolStripMenuItem _importMenuItem;
		private ToolStripMenuItem _exportMenuItem2;

        private ToolStripMenuItem _editMenuItem;

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox _groupBoxProps;
		private System.Windows.Forms.Label _generalLabel;
		private System.Windows.Forms.ComboBox _comboType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label _preview;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Button _buttonDel;
		private System.Windows.Forms.Button _buttonAdd;
		private System.Windows.Forms.TreeView _treeViewNames;
		private System.Windows.Forms.Button _buttonCancel;
		private System.Windows.Forms.Button _buttonOK;
		private System.Windows.Forms.DateTimePicker _dateTimePicker;
		private System.Windows.Forms.DataGridView _dataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn _columnName;
		private System.Windows.Forms.DataGridViewTextBoxColumn _columnValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn _columnComment;

		#endregion

		#region Properties

		/// <summary>
		/// Plain wrapper over _currentXmlNode, used by every format reader and writer below.
		/// </summary>
		private XmlNode CurrentXmlNode
		{
			get{ return _currentXmlNode;}
			set{ _currentXmlNode = value;}
		}

		/// <summary>
		/// Path of the format-type XML read in FormNames_Load.
		/// </summary>
		public string XmlFormatTypePath
		{
			get{ return _xmlFormatTypePath;}
			set{ _xmlFormatTypePath = value;}
		}

		/// <summary>
		/// Project XML path, both loaded and saved.
		/// </summary>
		public string XmlFileName
		{
			get{ return _xmlFileName;}
			set{ _xmlFileName = value;}
		}

		#endregion

        #region Constructor
        /// <summary>Form to allow user to change customNames of a project</summary>
        public FormNames()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // files.
            _xmlDocument.XmlResolver = null;
            _xmlFormatType.XmlResolver = null;

            //
            // load size in localSettings
            //
            try
            {
                // The layout file sits beside the executable, so ...\CustomNames.exe gives
                // ...\zizes.txt.
                string localSettingsFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "zizes.txt");
                // Eight integer lines, in this order: form width and height, splitContainer1
                // width, height and splitter distance, then the same three for splitContainer2. A
                // missing line makes int.Parse(null) throw and the catch ends reading; sizes set
                // before that point stay. For example, a two-line file sets only the form size.
                using (StreamReader r = new StreamReader(localSettingsFile))
                {
                    int x = int.Parse(r.ReadLine());
                    int y = int.Parse(r.ReadLine());
                    this.Size = new Size(x, y);

                    x = int.Parse(r.ReadLine());
                    y = int.Parse(r.ReadLine());
                    this.splitContainer1.Size = new Size(x, y);

                    y = int.Parse(r.ReadLine());
                    splitContainer1.SplitterDistance = y;

                    x = int.Parse(r.ReadLine());
                    y = int.Parse(r.ReadLine());
                    this.splitContainer2.Size = new Size(x, y);

                    y = int.Parse(r.ReadLine());
                    splitContainer2.SplitterDistance = y;
                }

            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region Events
        /// <summary>
        /// OK saves first, closes, and only then writes the layout, so the layout is stored only
        /// when the names saved.
        /// </summary>
        private void _buttonOK_Click(object sender, System.EventArgs e)
		{
			// A project file that could not be saved keeps the window open with the edits.
			if (!SaveNames()) return;
            this.Close();

            // save size in localSettings

            string localSettingsFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "zizes.txt");
            // The line order here must stay in step with the reader in the constructor. Like the
            // reader, a folder that can't be written leaves the sizes as they were.
            try
            {
                // The file is overwritten each time, so only the last layout closed with OK is
                // kept.
                using (StreamWriter w = new StreamWriter(localSettingsFile))
                {
                    w.WriteLine(this.Size.Width.ToString());
                    w.WriteLine(this.Size.Height.ToString());

                    w.WriteLine(splitContainer1.Size.Width.ToString());
                    w.WriteLine(splitContainer1.Size.Height.ToString());
                    w.WriteLine(splitContainer1.SplitterDistance.ToString());

                    w.WriteLine(splitContainer2.Size.Width.ToString());
                    w.WriteLine(splitContainer2.Size.Height.ToString());
                    w.WriteLine(splitContainer2.SplitterDistance.ToString());
                }
            }
            catch (Exception)
            {
            }

        }

		/// <summary>
		/// Rebuilds the custom-names element from the tree and writes the project file, returning
		/// false after showing the error. The tree is the source of truth here: family elements are
		/// made anew, and name elements are taken from the name nodes' Tag.
		/// </summary>
		private bool SaveNames()
		{
			try
			{
				// RemoveAll drops the attributes as well as the children, so the Name attribute is
				// added again below.
				this._customNamesNode.RemoveAll();
                if (!(_customNamesNode.Attributes["Name"] != null))
                {
                    XmlAttribute att = _xmlDocument.CreateAttribute("Name");
                    att.Value = "CustomNames";
                    _customNamesNode.Attributes.Append(att); 
                }
              
                _customNamesNode.Attributes["Name"].Value = "CustomNames";

                // Each family element is new and carries only a Name taken from the tree text, so
                // a label edit renames the family and any other attributes of the old family
                // element are not kept.
                foreach (TreeNode nodeFamily in _root.Nodes)
				{
					string family = nodeFamily.Text;
					System.Xml.XmlNode familyNode  = _xmlDocument.CreateElement("family");
                    System.Xml.XmlAttribute familyNameAttribute = _xmlDocument.CreateAttribute("Name");
                    familyNameAttribute.Value = family;
                    familyNode.Attributes.Append(familyNameAttribute);
                    _customNamesNode.AppendChild(familyNode); 
                    // Only the XmlNode in Tag is written; a label edit on a name node changes its
                    // text but not the saved Name attribute. AppendChild attaches detached new
                    // elements and moves existing ones.
                    foreach (TreeNode nodeName in nodeFamily.Nodes)
					{
                        if (nodeName.Tag != null)
						    familyNode.AppendChild(nodeName.Tag as XmlNode);
					}
				}

				// Any exception from the rebuild or the save lands in the catch, and the message
				// box is the only report.
				_xmlDocument.Save(_xmlFileName);
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				return false;
			}
		}

		private void FormNames_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first FormatType element is used. If there is none, _formatTypeNode
				// stays null, FillComboType then throws, and the catch shows that message as well.
				using(StreamReader r = new StreamReader(_xmlFormatTypePath))
				{
					_xmlFormatType.Load(r);
					XmlNodeList list = _xmlFormatType.GetElementsByTagName("FormatType");
					if (list.Count > 0)
					{
						_formatTypeNode = list[0];
					}
					else
					{
						MessageBox.Show("Bad file: FormatType.xml", "Custom Names");
					}
				}
				FillComboType();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			// The names come after the format types, so the first name shown selects its own.
			try
			{
				// If this fails, the tree stays empty and _root stays null, which _buttonAdd_Click
				// checks.
				_xmlDocument.Load(_xmlFileName);
				FindCustomNamesNode();
				FillTree();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Picks, among the children of the first Settings element, the one whose Name attribute is
		/// CustomNames; with several, the last one wins since the loop does not stop. Without one,
		/// a new CustomNames element is appended. With no Settings element, list[0] is null and the
		/// loop throws, and FormNames_Load reports it.
		/// </summary>
		private void FindCustomNamesNode()
		{
			XmlNodeList list = _xmlDocument.GetElementsByTagName("Settings");
			foreach(XmlNode node in list[0])
			{
				if ((node.Attributes != null)&&(node.Attributes["Name"] != null)&&(node.Attributes["Name"].Value == "CustomNames"))
				{
					_customNamesNode = node;
				}
			}
			if (_customNamesNode == null)
			{
				_customNamesNode = _xmlDocument.CreateElement("CustomNames");
				list[0].AppendChild(_customNamesNode);
			}
		}

		/// <summary>
		/// Each child of the custom-names node becomes a family node and each grandchild becomes a
		/// name node, both keeping their XmlNode in Tag, which is what CopyTreeNodeToGrid and
		/// SaveNames read.
		/// </summary>
		private void FillTree()
		{
			_treeViewNames.Nodes.Clear();
			_root = _treeViewNames.Nodes.Add("Families");
			foreach(XmlNode family in _customNamesNode.ChildNodes)
			{
				TreeNode familyNode = _root.Nodes.Add(GetName(family));
				familyNode.Tag = family;
				foreach(XmlNode name in family.ChildNodes)
				{
					TreeNode nameNode = familyNode.Nodes.Add(GetName(name));
					nameNode.Tag = name;
				}
			}
			if (_root.Nodes.Count > 0)
			{
				// Selecting the first family raises AfterSelect, which fills the grid with that
				// family's names.
				_treeViewNames.SelectedNode = _root.FirstNode;
				_treeViewNames.Update();
			}
		}

		/// <summary>
		/// Shows the Name attribute when it is present and not empty, else the element's tag. For
		/// example, &lt;customName Name=""/&gt; shows as customName.
		/// </summary>
		private string GetName(XmlNode node)
		{
			if ((node.Attributes["Name"] != null)&&(node.Attributes["Name"].Value.Length > 0))
				return node.Attributes["Name"].Value;
			return node.Name;
		}

		private void _buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Saves _xmlDocument as it stands. Attribute edits on existing name elements are already
		/// in it, but names and families added or removed in the tree reach the document only when
		/// SaveNames rebuilds it on OK. Failures return silently.
		/// </summary>
		private void ExportMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = "Automatic Text in report tree |*.xml";
				saveFileDialog1.FilterIndex = 1;
				saveFileDialog1.RestoreDirectory = true;
				saveFileDialog1.Title = "Saving Automatic Text of report tree";
				saveFileDialog1.DefaultExt = "xml";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					_xmlDocument.Save(saveFileDialog1.FileName);
				}

			}
			catch(Exception)
			{ 
				return;
			}
		}

		/// <summary>
		/// Replaces the project document with a chosen file and rebuilds the tree from it. Because
		/// OK saves _xmlDocument under XmlFileName, confirming afterwards writes the imported
		/// content over the project file.
		/// </summary>
		private void _importMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				OpenFileDialog openFileDialog1 = new OpenFileDialog();
				openFileDialog1.Filter = "Automatic Text in report tree |*.xml";
				openFileDialog1.FilterIndex = 1;
				openFileDialog1.RestoreDirectory = true;
				openFileDialog1.Title = "Loading Automatic Text of report tree";
				openFileDialog1.DefaultExt = "xml";
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// Read into a document of its own, so a file that fails to load leaves the project
					// as it was.
					XmlDocument imported = new XmlDocument();
					imported.XmlResolver = null;
					imported.Load(openFileDialog1.FileName);
					_xmlDocument = imported;
					try
					{
						// Unlike FindCustomNamesNode, this takes the first element tagged
						// CustomNames anywhere in the file, or else appends a new one to the first
						// Settings element. If neither exists, _customNamesNode is left unchanged.
						XmlNodeList list = _xmlDocument.GetElementsByTagName("CustomNames");
						if (list.Count > 0)
						{
							_customNamesNode = list[0];
						}
						else
						{
							list = _xmlDocument.GetElementsByTagName("Settings");
							if (list.Count > 0)
							{
								_customNamesNode = _xmlDocument.CreateElement("CustomNames");
								list[0].AppendChild(_customNamesNode);
							}
						}
						FillTree();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
		}

    #endregion

		/// <summary>
		/// Removes the selected grid rows after a Yes; Cancel or No keeps them. The rows' elements
		/// leave the tree when the grid is next copied back, and leave the XML at the next save.
		/// </summary>
		private void _deleteItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_dataGrid.SelectedRows.Count > 0)
				{
					string rowStr = Resource.ResourceManager.GetString("StringDelRow");
					if (MessageBox.Show(rowStr, "Automatic Text", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
					{
						foreach(DataGridViewRow row in _dataGrid.SelectedRows)
						{
							_dataGrid.Rows.Remove(row);
						}
					}
				}
			}
			catch(Exception)
			{ 
				return;
			}
		}

		/// <summary>
		/// Opens FormatStringForm for the current row's element, starting from the value text or
		/// "0". On OK, it reformats the value cell from the element's attributes as they stand
		/// after the dialog, with the same rules as UpdateCellValues. Missing attributes or
		/// unparsable values throw, and the catch ends the handler without a message.
		/// </summary>
		private void _editMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A value still being typed is committed first, so it is the one formatted.
				_dataGrid.EndEdit();
				if(_dataGrid.CurrentRow != null)
				{
					XmlNode curXmlNodeInner = _dataGrid.CurrentRow.Tag as XmlNode;
					if(curXmlNodeInner == null)
						return;
					FormatStringForm currentFormatStringForm = new FormatStringForm(_formatTypeNode, _dataGrid.CurrentRow.Tag as XmlNode, _xmlDocument);
					if(_dataGrid.CurrentRow.Cells[_columnValue.Index].Value != null)
						currentFormatStringForm.StrVal = _dataGrid.CurrentRow.Cells[_columnValue.Index].Value.ToString();
					else
						currentFormatStringForm.StrVal = "0";
					if(currentFormatStringForm.ShowDialog() == DialogResult.OK)
					{
						// A clone, so the changed digits and separator don't alter the culture
						// object shared by the application.
						NumberFormatInfo numberFormatInfo = (NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();
						if(curXmlNodeInner.Attributes["formatType"].Value.ToString() == "Number")
						{
							int decimalPlaces = int.Parse(curXmlNodeInner.Attributes["decimalPlaces"].Value);
							bool use1000Separator = bool.Parse(curXmlNodeInner.Attributes["separator1000"].Value);
							int negativeIndex = int.Parse(curXmlNodeInner.Attributes["negativeIndex"].Value);
							numberFormatInfo.NumberDecimalDigits = decimalPlaces;
							if(!use1000Separator)
								numberFormatInfo.NumberGroupSeparator = "";
							// double.Parse accepts group separators, so a value already shown as
							// "1,234.50" can be formatted again.
							double val = double.Parse(_dataGrid.CurrentRow.Cells[_columnValue.Index].Value.ToString());
							string valStr = val.ToString("N", numberFormatInfo);
							// Writing the cell raises CellValueChanged, so the formatted text also
							// becomes the element's value attribute.
							_dataGrid.CurrentRow.Cells[_columnValue.Index].Value = valStr;
							if(val < 0)
							{
								// Negative values are red only for negativeIndex 1 or 3; every
								// other index, and every non-negative value, resets the colour to
								// black.
								if ((negativeIndex == 1)||(negativeIndex == 3))
								{
									_dataGrid.CurrentRow.Cells[_columnValue.Index].Style.ForeColor = Color.Red;
				
								}
								else
								{
									_dataGrid.CurrentRow.Cells[_columnValue.Index].Style.ForeColor = Color.Black;
								}
							}
							else
							{
								_dataGrid.CurrentRow.Cells[_columnValue.Index].Style.ForeColor = Color.Black;
							}

						}
						else if (curXmlNodeInner.Attributes["formatType"].Value.ToString() == "Date" || curXmlNodeInner.Attributes["formatType"].Value.ToString() == "Time")
						{
							// Date and Time take the dialog's text as the cell value unchanged;
							// other types leave the cell as it was.
							_dataGrid.CurrentRow.Cells[_columnValue.Index].Value = currentFormatStringForm.StrVal;
						}
						// The side panel is shown again from what the dialog wrote, so its next
						// Leave doesn't write the old settings back.
						_dataGrid_RowEnter(_dataGrid, new DataGridViewCellEventArgs(0, _dataGrid.CurrentRow.Index));

					}
				}
			}
			catch(Exception)
			{
				return;
			}
		}

		/// <summary>
		/// Turns user edits of any cell into XML, skipping changes made while the grid is being
		/// filled or when no cell is current.
		/// </summary>
		private void _dataGrid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			try
			{
				if ((!_gridFilling)&&(_dataGrid.CurrentCell != null)&&(_dataGrid.CurrentRow != null))
				{
					UpdateAttrsOfXmlNode(e.ColumnIndex);
				}
			}
			catch(Exception)
			{ 
				return;
			}
		}

		#region Private methods

		/// <summary>
		/// Creates or updates the element behind the current row from its three cells and stores it
		/// in the row's Tag. A new element stays detached from the document until SaveNames appends
		/// it under its family.
		/// </summary>
		private void UpdateAttrsOfXmlNode(int changedColumn)
		{
			XmlNode curNode;
			bool isNewNode = false;
			String curName = "newName";
			String curValue = "";
			String curComment = "";
			String curFormula = "";
			String curValType = "";

			// All three cells are read from the current row, whichever one changed. A name typed
			// into the new row may still be in the cell's editor. A row without a name gets
			// "newName".
			if(_dataGrid.CurrentRow.Cells[_columnName.Name].Value != null)
				curName = _dataGrid.CurrentRow.Cells[_columnName.Name].Value.ToString();
			else if(!string.IsNullOrEmpty(_dataGrid.CurrentRow.Cells[_columnName.Name].EditedFormattedValue as string))
				curName = (string)_dataGrid.CurrentRow.Cells[_columnName.Name].EditedFormattedValue;
			// A new row only entered, with nothing typed in it, makes no name.
			else if(_dataGrid.CurrentRow.Tag == null && string.IsNullOrEmpty(_dataGrid.CurrentRow.Cells[_columnValue.Name].EditedFormattedValue as string)
				&& string.IsNullOrEmpty(_dataGrid.CurrentRow.Cells[_columnComment.Name].EditedFormattedValue as string))
				return;

			// An empty value or comment cell is written as an empty string.
			if(_dataGrid.CurrentRow.Cells[_columnValue.Name].Value != null)
				curValue = _dataGrid.CurrentRow.Cells[_columnValue.Name].Value.ToString();

			if(_dataGrid.CurrentRow.Cells[_columnComment.Name].Value != null)
				curComment = _dataGrid.CurrentRow.Cells[_columnComment.Name].Value.ToString();

			// Tag links a row to its element: a row that has one edits it, and a row without one
			// gets a new customName element here.
			if(_dataGrid.CurrentRow.Tag != null)
			{
				curNode = _dataGrid.CurrentRow.Tag as XmlNode;
				isNewNode = false;
			}
			else
			{
				isNewNode = true;
				curNode = _xmlDocument.CreateElement("customName");
				System.Xml.XmlAttribute curNameAttribute = _xmlDocument.CreateAttribute("Name");
				curNameAttribute.Value = curName;
				curNode.Attributes.Append(curNameAttribute);
			}

			// A name edit of an existing node renames it in place, so its format attributes stay.
			if (changedColumn == _columnName.Index && !isNewNode)
			{
				((XmlElement)curNode).SetAttribute("Name", curName);
			}
			//a new node gets its attributes
			else if (changedColumn == _columnName.Index)
			{
				// A new name builds an element holding only Name, value, comment, and an empty
				// formula and valType.
				curNode = _xmlDocument.CreateElement("customName");
				System.Xml.XmlAttribute curNameAttribute = _xmlDocument.CreateAttribute("Name");
				curNameAttribute.Value = curName;
				curNode.Attributes.Append(curNameAttribute);
                
				XmlAttribute valueAttribute = _xmlDocument.CreateAttribute("value");
				valueAttribute.Value = curValue; 
				curNode.Attributes.Append(valueAttribute);
                
				XmlAttribute commentAttribute = _xmlDocument.CreateAttribute("comment");
				commentAttribute.Value = curComment; 
				curNode.Attributes.Append(commentAttribute);
                
				XmlAttribute formulaAttribute = _xmlDocument.CreateAttribute("formula");
				formulaAttribute.Value = curFormula; 
				curNode.Attributes.Append(formulaAttribute);
                
				XmlAttribute typeAttribute = _xmlDocument.CreateAttribute("valType");
				typeAttribute.Value = curValType; 
				curNode.Attributes.Append(typeAttribute);
			}
			else
			{
				// A value or comment edit rewrites both attributes from the row and adds either
				// one that is missing.
				if ((isNewNode)||(curNode.Attributes["value"] == null))
				{
					XmlAttribute valueAttribute = _xmlDocument.CreateAttribute("value");
					valueAttribute.Value = curValue; 
					curNode.Attributes.Append(valueAttribute);
				}
				else
				{
					curNode.Attributes["value"].Value = curValue;
				}
				if ((isNewNode)||(curNode.Attributes["comment"] == null))
				{
					XmlAttribute attComment = _xmlDocument.CreateAttribute("comment");
					attComment.Value = curComment; 
					curNode.Attributes.Append(attComment);
				}
				else
				{
					curNode.Attributes["comment"].Value = curComment;
				}
			}
			// Making the edited element current means the next write from the format editors goes
			// to it.
			CurrentXmlNode = curNode;
			_dataGrid.CurrentRow.Tag = curNode;
		}

		/// <summary>
		/// Writes the picker's value, as DateTime text in the current culture, into the current
		/// row. This raises CellValueChanged, so the text also reaches the element.
		/// </summary>
		private void _dateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			_dataGrid.CurrentRow.Cells[_columnValue.Index].Value = _dateTimePicker.Value.ToString();
		}

		/// <summary>
		/// Adds one combo item per attribute of the FormatType element, built from the attribute's
		/// name and value. The item's Name is what the editor switch and the formatType attribute
		/// are compared against. Items are never cleared, so this runs once, from FormNames_Load.
		/// </summary>
		private void FillComboType()
		{
			foreach (XmlAttribute att in _formatTypeNode.Attributes)
			{
				TypeComboItem item = new TypeComboItem(att.Name, att.Value);
				_comboType.Items.Add(item);
			}
		}

		/// <summary>
		/// Swaps the editor in the property group for the one matching the chosen type, seeding it
		/// from CurrentXmlNode's attributes where present and from _strVal. Types without a case
		/// show only the preview. With CurrentXmlNode null, the first attribute read throws and the
		/// catch ends the handler.
		/// </summary>
		private void _comboType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (_currentControl != null)
				{
					// The old editor is detached before a new one is made, so only one editor is
					// docked at a time.
					_groupBoxProps.Controls.Remove(_currentControl);
					this.Controls.Remove(_currentControl);
					_currentControl = null;
				}
				if (_comboType.SelectedItem != null)
				{
					string name = (_comboType.SelectedItem as TypeComboItem).Name;
					switch(name)
					{
						case "Number":
							NumberUC myUC = new NumberUC();
                            _currentControl = myUC;
							_currentControl.Dock = DockStyle.Fill;
							if (CurrentXmlNode.Attributes["decimalPlaces"] != null)
							{
								myUC.DecimalPlaces = Convert.ToInt16(CurrentXmlNode.Attributes["decimalPlaces"].Value);
							}
                            if (CurrentXmlNode.Attributes["separator1000"] != null)
                            {
                                myUC.Use1000Separator = bool.Parse(CurrentXmlNode.Attributes["separator1000"].Value);
                            }
                            if (CurrentXmlNode.Attributes["negativeIndex"] != null)
                            {
                                myUC.NegativeIndex = Convert.ToInt16(CurrentXmlNode.Attributes["negativeIndex"].Value);
                            }
							myUC.StrVal = _strVal;
							_groupBoxProps.Controls.Add(_currentControl);
							break;

                        case "Currency":
                            CurrencyUC currencyUC = new CurrencyUC();
                            _currentControl = currencyUC;
                            _currentControl.Dock = DockStyle.Fill;
                            if (CurrentXmlNode.Attributes["decimalPlaces"] != null)
                            {
                                currencyUC.DecimalPlaces = Convert.ToInt16(CurrentXmlNode.Attributes["decimalPlaces"].Value);
                            }
                            if (CurrentXmlNode.Attributes["currencyIndex"] != null)
                            {
                                currencyUC.CurrencyIndex = int.Parse(CurrentXmlNode.Attributes["currencyIndex"].Value);
                            }
                            if (CurrentXmlNode.Attributes["negativeIndex"] != null)
                            {
                                currencyUC.NegativeIndex = int.Parse(CurrentXmlNode.Attributes["negativeIndex"].Value);
                            }
                            currencyUC.StrVal = _strVal;
                            _groupBoxProps.Controls.Add(_currentControl);
                            break;

                        case "Accounting":
                            AccountingUC accountingUC = new AccountingUC();
                            _currentControl = accountingUC;
                            _currentControl.Dock = DockStyle.Fill;
                            if (CurrentXmlNode.Attributes["decimalPlaces"] != null)
                            {
                                accountingUC.DecimalPlaces = int.Parse(CurrentXmlNode.Attributes["decimalPlaces"].Value);
                            }
                            if (CurrentXmlNode.Attributes["currencyIndex"] != null)
                            {
                                accountingUC.CurrencyIndex = int.Parse(CurrentXmlNode.Attributes["currencyIndex"].Value);
                            }
                            accountingUC.StrVal = _strVal;
                            _groupBoxProps.Controls.Add(_currentControl);
                            break;

                        case "Date":
                            _currentControl = new DateUC();
                            DateUC dateUC = _currentControl as DateUC;
                            _currentControl.Dock = DockStyle.Fill;
                            if (CurrentXmlNode.Attributes["localIndex"] != null)
                            {
                                dateUC.LocalIndex = int.Parse(CurrentXmlNode.Attributes["localIndex"].Value);
                            }
                            if (CurrentXmlNode.Attributes["formatIndex"] != null)
                            {
                                dateUC.FormatIndex = int.Parse(CurrentXmlNode.Attributes["formatIndex"].Value);
                            }
                            dateUC.StrVal = _strVal;
                            _groupBoxProps.Controls.Add(_currentControl);
                            break;

                        case "Time":
                            _currentControl = new TimeUC();
                            TimeUC timeUC = _currentControl as TimeUC;
                            _currentControl.Dock = DockStyle.Fill;
                            if (CurrentXmlNode.Attributes["localIndex"] != null)
                            {
                                timeUC.LocalIndex = int.Parse(CurrentXmlNode.Attributes["localIndex"].Value);
                            }
                            if (CurrentXmlNode.Attributes["formatIndex"] != null)
                            {
                                timeUC.FormatIndex = int.Parse(CurrentXmlNode.Attributes["formatIndex"].Value);
                            }
                            timeUC.StrVal = _strVal;
                            _groupBoxProps.Controls.Add(_currentControl);
                            break;

                        case "Percentage":
                            _currentControl = new PercentageUC();
                            _currentControl.Dock = DockStyle.Fill;
                            if (CurrentXmlNode.Attributes["decimalPlaces"] != null)
                            {
                                (_currentControl as PercentageUC).DecimalPlaces = Convert.ToInt16(CurrentXmlNode.Attributes["decimalPlaces"].Value);
                            }
                            (_currentControl as PercentageUC).StrVal = _strVal;
                            _groupBoxProps.Controls.Add(_currentControl);
                            break;

                        case "Text":
                            _currentControl = new TextUC();
                            _currentControl.Dock = DockStyle.Fill;
                            (_currentControl as TextUC).XmlNode = CurrentXmlNode;
                            _groupBoxProps.Controls.Add(_currentControl);
                            UpdatePreview(_strVal);
                            break;

						default:
							UpdatePreview(_strVal);
							break;

					}
				}
				// The general label fills the group only when no editor is docked.
				if (_currentControl == null)
					_generalLabel.Visible = true;
				else
					_generalLabel.Visible = false;
			}
			catch(Exception)
			{ 
				return;
			}
		}

        /// <summary>
        /// Shows the given text in the preview label.
        /// </summary>
        public void UpdatePreview(string strVal)
	    {
		    _preview.Text = strVal;
	    }

        /// <summary>RowEnter event</summary>
        private void _dataGrid_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Loads the entered row's state. A row with an element becomes current and selects its
            // type in the combo; a row without one clears CurrentXmlNode but leaves the combo as
            // it was. An empty value cell keeps the previous row's _strVal.
            if (e.RowIndex > -1)
            {
                DataGridViewRow row = _dataGrid.Rows[e.RowIndex];
                if (row.Cells[_columnValue.Index].Value != null)
                    _strVal = row.Cells[_columnValue.Index].Value.ToString();
                if (row.Tag != null)
                {
                    CurrentXmlNode = row.Tag as XmlNode;
                    SelectFormatType(row.Tag as XmlNode);
                }
                else
                {
                    CurrentXmlNode = null;
                }
            }
        }

		/// <summary>
		/// The new node has no Tag; SaveNames names its element from the text, "new family" unless
		/// the label is edited. Selecting it first flushes the grid into the old family, then shows
		/// an empty grid.
		/// </summary>
		private void _buttonAdd_Click(object sender, System.EventArgs e)
		{
			if(_root != null)
			{
				_treeViewNames.SelectedNode = _root.Nodes.Add("new family");
			}
		}

		/// <summary>
		/// Copies grid edits into the tree before the selection moves, because AfterSelect will
		/// refill the grid from the tree.
		/// </summary>
		private void _treeViewNames_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if (_treeRebuilding) return;
			UpdateTreeNode();
		}

        /// <summary>
        /// Replaces a family's name nodes with one node per named row that has an element, with the
        /// label taken from the name cell.
        /// </summary>
        private void CopyGridContentToTreeNode(TreeNode treeNode)
	    {
		    treeNode.Nodes.Clear();
		    foreach (DataGridViewRow row in _dataGrid.Rows)
		    {
			    // The new-row placeholder, rows without a name and rows never edited (Tag null) are
			    // skipped, so each name node's index is its row's index in CopyTreeNodeToGrid.
			    if (row.Cells[_columnName.Name].Value != null && row.Tag != null)
			    {
				    TreeNode nodeName = treeNode.Nodes.Add(row.Cells[_columnName.Name].Value.ToString());
				    nodeName.Tag = row.Tag;
			    }
		    }
	    }

		/// <summary>
		/// Fills the grid for the new selection. The root clears and disables the grid. A family
		/// shows its names and makes the first one current. A name shows its family with that
		/// name's row made current.
		/// </summary>
		private void _treeViewNames_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (_treeRebuilding) return;
			try
			{
				if (_treeViewNames.SelectedNode != null)
				{
					if (_treeViewNames.SelectedNode == _root)
					{
						//nothing to do
						CurrentXmlNode = null;
						_dataGrid.Rows.Clear();
						_dataGrid.Enabled = false;
					}
				
					else
						if (_treeViewNames.SelectedNode.Level == 1)
					{
						_dataGrid.Enabled = true;
						CopyTreeNodeToGrid(_treeViewNames.SelectedNode);
						if (_treeViewNames.SelectedNode.Nodes.Count > 0)
						{
							CurrentXmlNode = _treeViewNames.SelectedNode.Nodes[0].Tag as XmlNode;
							SelectFormatType(_treeViewNames.SelectedNode.Nodes[0].Tag as XmlNode);
						}
						else
						{
							CurrentXmlNode = null;
						}
					}
					else if (_treeViewNames.SelectedNode.Level == 2)
					{
						_dataGrid.Enabled = true;
						CopyTreeNodeToGrid(_treeViewNames.SelectedNode.Parent);
						// The row index equals the node index, because every name node carries a
						// Tag and CopyTreeNodeToGrid skips only nodes without one. Setting
						// CurrentCell also raises RowEnter.
						_dataGrid.CurrentCell = _dataGrid.Rows[_treeViewNames.SelectedNode.Index].Cells[0];
						CurrentXmlNode = _treeViewNames.SelectedNode.Tag as XmlNode;
						SelectFormatType(_treeViewNames.SelectedNode.Tag as XmlNode);
					}
				}
			}
			catch(Exception ex)
			{ 
				MessageBox.Show(ex.Message);
	
			}
		}

		/// <summary>
		/// Rebuilds the grid rows from a family's name nodes, copying the display name, value and
		/// comment, and keeping the element in the row's Tag.
		/// </summary>
		private void CopyTreeNodeToGrid(TreeNode treeNode)
		{
			// Set before Clear, so neither the removal nor the cell writes reach CellValueChanged
			// as edits.
			_gridFilling = true;
			_dataGrid.Rows.Clear();
			foreach(TreeNode node in treeNode.Nodes)
			{
				if (node.Tag != null)
				{
					XmlNode xmlNode = (XmlNode)node.Tag;
					int i = _dataGrid.Rows.Add();
					DataGridViewRow row = _dataGrid.Rows[i];
					row.Cells[_columnName.Name].Value = GetName(xmlNode);
					if (xmlNode.Attributes["value"] != null)
					{
						row.Cells[_columnValue.Name].Value = xmlNode.Attributes["value"].Value;
					}
					if (xmlNode.Attributes["comment"] != null)
					{
						row.Cells[_columnComment.Name].Value = xmlNode.Attributes["comment"].Value;
					}
					row.Tag = xmlNode;
				}
			}
			_gridFilling = false;
			// The first row was entered before its cells were filled, so it is entered again.
			if (_dataGrid.CurrentRow != null) _dataGrid_RowEnter(_dataGrid, new DataGridViewCellEventArgs(0, _dataGrid.CurrentRow.Index));
		}

		/// <summary>
		/// Flushes the grid into the tree whenever focus leaves it, for example on a click on OK or
		/// on the tree.
		/// </summary>
		private void _dataGrid_Leave(object sender, System.EventArgs e)
		{
			UpdateTreeNode();
		}

		/// <summary>
		/// Copies the grid into the tree node it was filled from.
		/// </summary>
		private void UpdateTreeNode()
		{
			// The family shown in the grid is rewritten: the selected family, or the family of a
			// selected name. With the root selected, nothing is copied.
			if ((_treeViewNames.SelectedNode != null)&&(_treeViewNames.SelectedNode.Parent == _root))
			{
				CopyGridContentToTreeNode(_treeViewNames.SelectedNode);
			}
			else if ((_treeViewNames.SelectedNode != null)&&(_treeViewNames.SelectedNode.Level == 2))
			{
				// The selected name is rebuilt too, so the name at its index is selected again.
				TreeNode family = _treeViewNames.SelectedNode.Parent;
				int index = _treeViewNames.SelectedNode.Index;
				// While the flag is set, BeforeSelect and AfterSelect return at once, so moving
				// the selection to the rebuilt node neither flushes nor refills the grid. For
				// example, with name index 2 selected and a row deleted, leaving two names, index
				// 2 is no longer valid and the family is selected instead.
				_treeRebuilding = true;
				CopyGridContentToTreeNode(family);
				_treeViewNames.SelectedNode = index < family.Nodes.Count ? family.Nodes[index] : family;
				_treeRebuilding = false;
			}
		}

		/// <summary>
		/// Sets or appends an attribute on CurrentXmlNode; the int overload writes the number's
		/// text.
		/// </summary>
		private void SetAttrb(string attrName, int attrValue)
		{
			if (CurrentXmlNode.Attributes[attrName] != null)
			{
				CurrentXmlNode.Attributes[attrName].Value = attrValue.ToString();
			}
			else
			{
				XmlAttribute attribute = _xmlDocument.CreateAttribute(attrName);
				attribute.Value = attrValue.ToString();
				CurrentXmlNode.Attributes.Append(attribute);
			}
		}

		private void SetAttrb(string attrName, string attrValue)
		{
			if (CurrentXmlNode.Attributes[attrName] != null)
			{
				CurrentXmlNode.Attributes[attrName].Value = attrValue;
			}
			else
			{
				XmlAttribute attribute = _xmlDocument.CreateAttribute(attrName);
				attribute.Value = attrValue;
				CurrentXmlNode.Attributes.Append(attribute);
			}
		}

		/// <summary>
		/// Writes formatType and the active editor's settings to CurrentXmlNode, then refreshes the
		/// current cell. It runs when a type is chosen in the combo and when focus leaves the combo
		/// or the property group, so other editor changes reach the XML only then.
		/// </summary>
		private void UpdateFormatType()
		{
			try
			{
				if (_comboType.SelectedItem != null)
				{
					if (CurrentXmlNode.Attributes["formatType"] != null)
					{
						CurrentXmlNode.Attributes["formatType"].Value = (_comboType.SelectedItem as TypeComboItem).Name;
					}
					else
					{
						XmlAttribute attribute = _xmlDocument.CreateAttribute("formatType");
						attribute.Value = (_comboType.SelectedItem as TypeComboItem).Name;
						CurrentXmlNode.Attributes.Append(attribute);
					}
				}
				if (_currentControl != null)
				{
                    if (_currentControl is NumberUC)
                    {
                        NumberUC numberUC = _currentControl as NumberUC;
                        SetAttrb("decimalPlaces", numberUC.DecimalPlaces);
                        SetAttrb("separator1000", numberUC.Use1000Separator.ToString());
                        SetAttrb("negativeIndex", numberUC.NegativeIndex);
                        SetAttrb("numberFormat", NumberFormatGenerator.Number(numberUC.DecimalPlaces, numberUC.Use1000Separator, numberUC.NegativeIndex));
                    }
                    else if (_currentControl is CurrencyUC)
                    {
                        CurrencyUC currencyUC = _currentControl as CurrencyUC;
                        SetAttrb("decimalPlaces", currencyUC.DecimalPlaces);
                        SetAttrb("currencyIndex", currencyUC.CurrencyIndex);
                        SetAttrb("CultureInfoName", currencyUC.CultureInfoName);
                        SetAttrb("negativeIndex", currencyUC.NegativeIndex);
                        SetAttrb("numberFormat", NumberFormatGenerator.Currency(currencyUC.DecimalPlaces, currencyUC.Symbol, currencyUC.NegativeIndex));
                    }
                    else if (_currentControl is AccountingUC)
                    {
                        AccountingUC accountingUC = _currentControl as AccountingUC;
                        SetAttrb("decimalPlaces", accountingUC.DecimalPlaces);
                        SetAttrb("currencyIndex", accountingUC.CurrencyIndex);
                        SetAttrb("CultureInfoName", accountingUC.CultureInfoName);
                        SetAttrb("numberFormat", NumberFormatGenerator.Accounting(accountingUC.DecimalPlaces, accountingUC.Symbol));
                    }
                    else if (_currentControl is DateUC)
                    {
                        DateUC dateUC = _currentControl as DateUC;
                        SetAttrb("localIndex", dateUC.LocalIndex);
                        SetAttrb("formatIndex", dateUC.FormatIndex);
                        SetAttrb("numberFormat", "General");
                        // The editor's text becomes _strVal, which UpdateCellValues then puts into
                        // the cell.
                        _strVal = dateUC.StrVal;
                    }
                    else if (_currentControl is TimeUC)
                    {
                        TimeUC timeUC = _currentControl as TimeUC;
                        SetAttrb("localIndex", timeUC.LocalIndex);
                        SetAttrb("formatIndex", timeUC.FormatIndex);
                        SetAttrb("numberFormat", "General");
                        _strVal = timeUC.StrVal;
                    }
                    else if (_currentControl is PercentageUC)
                    {
                        PercentageUC percentageUC = _currentControl as PercentageUC;
                        SetAttrb("decimalPlaces", percentageUC.DecimalPlaces);
                        SetAttrb("numberFormat", NumberFormatGenerator.Percentage(percentageUC.DecimalPlaces));
                    }
                    else if (_currentControl is TextUC)
                    {
                        SetAttrb("numberFormat", "@");
                        TextUC textUC = _currentControl as TextUC;
                        string multiLines = ((textUC._radioMultiline.Checked == true)? "true" : "false");
                        SetAttrb("multiLines", multiLines);
                        // Lines are stored as line0 to line(N-1) with linesCount N. If the list
                        // shrinks from three to two, line2 is left on the element while linesCount
                        // says 2.
                        SetAttrb("linesCount", textUC._listBox.Items.Count);
                        for (int index = 0; index < textUC._listBox.Items.Count; index ++)
                        {
                            string idx = "line" + index.ToString(); 
                            SetAttrb(idx , textUC._listBox.Items[index].ToString());
                        }
                    }
                }
                else
                {
                    SetAttrb("numberFormat", "General");
                }
                // Reformats the current cell to match the settings just written.
                UpdateCellValues(CurrentXmlNode);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Reformats the current row's value cell for the element's type. For Number, the value is
        /// formatted with "N" and the stored digits and separator. For example, -1234.5 with
        /// decimalPlaces 1, separator1000 true and negativeIndex 1 gives "-1,234.5" in red under
        /// en-US. Date and Time take _strVal; other types leave the cell. Missing attributes throw,
        /// and the caller's catch ends it.
        /// </summary>
        private void UpdateCellValues(XmlNode node)
        {
            NumberFormatInfo numberFormatInfo = (NumberFormatInfo)Application.CurrentCulture.NumberFormat.Clone();
            if (node.Attributes["formatType"].Value.ToString() == "Number")
            {
                int decimalPlaces = int.Parse(node.Attributes["decimalPlaces"].Value);
                bool use1000Separator = bool.Parse(node.Attributes["separator1000"].Value);
                int negativeIndex = int.Parse(node.Attributes["negativeIndex"].Value);
                numberFormatInfo.NumberDecimalDigits = decimalPlaces;
                if (!use1000Separator)
                    numberFormatInfo.NumberGroupSeparator = "";
                double val = double.Parse(_dataGrid.CurrentRow.Cells[_columnValue.Index].Value.ToString());
                string valStr = val.ToString("N", numberFormatInfo);
                // Writing the cell raises CellValueChanged, so the value attribute follows the
                // formatted text.
                _dataGrid.CurrentRow.Cells[_columnValue.Index].Value = valStr;
                if (val < 0)
                {
                    if ((negativeIndex == 1) || (negativeIndex == 3))
                    {
                        _dataGrid.CurrentRow.Cells[_columnValue.Index].Style.ForeColor = Color.Red;

                    }
                    else
                    {
                        _dataGrid.CurrentRow.Cells[_columnValue.Index].Style.ForeColor = Color.Black;
                    }
                }
                else
                {
                    _dataGrid.CurrentRow.Cells[_columnValue.Index].Style.ForeColor = Color.Black;
                }
            }
            else if (node.Attributes["formatType"].Value.ToString() == "Date" || node.Attributes["formatType"].Value.ToString() == "Time")
            {
                _dataGrid.CurrentRow.Cells[_columnValue.Index].Value = _strVal;
            }
        }


        /// <summary>
        /// Selects the combo item matching the element's formatType, or the first item when the
        /// attribute is missing or matches none.
        /// </summary>
        private void SelectFormatType(XmlNode xmlNode)
		{
			try
			{
				TypeComboItem item = _comboType.Items[0] as TypeComboItem;
				if (xmlNode.Attributes["formatType"] != null)
				{
					foreach(TypeComboItem it in _comboType.Items)
					{
						if (xmlNode.Attributes["formatType"].Value == it.Name)
						{
							item = it;
							break;
						}
					}
					// Setting SelectedItem to the item already shown raises no
					// SelectedIndexChanged, so the editor is rebuilt here first for the newly
					// current element. When the item does change, the handler runs a second time
					// from the assignment.
					_comboType_SelectedIndexChanged(null, null);
				}
				// A programmatic selection raises no SelectionChangeCommitted, so entering a row
				// never writes format settings back.
				_comboType.SelectedItem = item;
			}
			catch(Exception)
			{ 
				return;
			}
		}

		/// <summary>
		/// Also wired to SelectionChangeCommitted, so a type chosen by the user is written at once,
		/// not only when focus leaves.
		/// </summary>
		private void _comboType_Leave(object sender, System.EventArgs e)
		{
			UpdateFormatType();
		}

		/// <summary>
		/// Settings changed in an editor reach the XML when focus leaves the group.
		/// </summary>
		private void _groupBoxProps_Leave(object sender, System.EventArgs e)
		{
			UpdateFormatType();			
		}

		/// <summary>
		/// After a Yes, the root clears every family and adds one fresh "new family", selecting it;
		/// any other node, family or name, is removed from its parent. The XML changes only when
		/// SaveNames rebuilds it.
		/// </summary>
		private void _buttonDel_Click(object sender, System.EventArgs e)
		{
			if (_treeViewNames.SelectedNode != null)
			{
				string str = Resource.ResourceManager.GetString("StringDelete");
				if (MessageBox.Show(str + _treeViewNames.SelectedNode.Text + " ?", "Automatic Text", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					if (_treeViewNames.SelectedNode == _root)
					{
						_root.Nodes.Clear();
						_treeViewNames.SelectedNode = _root.Nodes.Add("new family");
					}
					else
						_treeViewNames.SelectedNode.Parent.Nodes.Remove(_treeViewNames.SelectedNode);
				}
			}
		}

        #endregion

        #region Designer Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout. The grid's context menu holds the edit, delete, import and export
        /// items, and the names tree allows label edits, which rename families on save.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNames));
            _contextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            _editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            _deleteItem = new System.Windows.Forms.ToolStripMenuItem();
            _importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            _exportMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            _buttonDel = new System.Windows.Forms.Button();
            _buttonAdd = new System.Windows.Forms.Button();
            _treeViewNames = new System.Windows.Forms.TreeView();
            _buttonCancel = new System.Windows.Forms.Button();
            _buttonOK = new System.Windows.Forms.Button();
            _dateTimePicker = new System.Windows.Forms.DateTimePicker();
            _dataGrid = new System.Windows.Forms.DataGridView();
            _columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _columnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            _preview = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            _groupBoxProps = new System.Windows.Forms.GroupBox();
            _generalLabel = new System.Windows.Forms.Label();
            _comboType = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            _contextMenu.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_dataGrid)).BeginInit();
            _groupBoxProps.SuspendLayout();
            this.SuspendLayout();
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._editMenuItem,
            this._deleteItem,
            this._importMenuItem,
            this._exportMenuItem2});
            this._contextMenu.Name = "_contextMenu";
            resources.ApplyResources(this._contextMenu, "_contextMenu");
            // 
            // _editMenuItem
            // 
            this._editMenuItem.Name = "_editMenuItem";
            resources.ApplyResources(this._editMenuItem, "_editMenuItem");
            this._editMenuItem.Click += new System.EventHandler(this._editMenuItem_Click);
            // 
            // _deleteItem
            // 
            this._deleteItem.Name = "_deleteItem";
            resources.ApplyResources(this._deleteItem, "_deleteItem");
            this._deleteItem.Click += new System.EventHandler(this._deleteItem_Click);
            // 
            // _importMenuItem
            // 
            this._importMenuItem.Name = "_importMenuItem";
            resources.ApplyResources(this._importMenuItem, "_importMenuItem");
            this._importMenuItem.Click += new System.EventHandler(this._importMenuItem_Click);
            // 
            // _exportMenuItem2
            // 
            this._exportMenuItem2.Name = "_exportMenuItem2";
            resources.ApplyResources(this._exportMenuItem2, "_exportMenuItem2");
            this._exportMenuItem2.Click += new System.EventHandler(this.ExportMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.MinimumSize = new System.Drawing.Size(220, 220);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this._preview);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this._groupBoxProps);
            this.splitContainer1.Panel2.Controls.Add(this._comboType);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this._buttonDel);
            this.splitContainer2.Panel1.Controls.Add(this._buttonAdd);
            this.splitContainer2.Panel1.Controls.Add(this._treeViewNames);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this._buttonCancel);
            this.splitContainer2.Panel2.Controls.Add(this._buttonOK);
            this.splitContainer2.Panel2.Controls.Add(this._dateTimePicker);
            this.splitContainer2.Panel2.Controls.Add(this._dataGrid);
            // 
            // _buttonDel
            // 
            resources.ApplyResources(this._buttonDel, "_buttonDel");
            this._buttonDel.Name = "_buttonDel";
            this._buttonDel.UseVisualStyleBackColor = true;
            this._buttonDel.Click += new System.EventHandler(this._buttonDel_Click);
            // 
            // _buttonAdd
            // 
            resources.ApplyResources(this._buttonAdd, "_buttonAdd");
            this._buttonAdd.Name = "_buttonAdd";
            this._buttonAdd.UseVisualStyleBackColor = true;
            this._buttonAdd.Click += new System.EventHandler(this._buttonAdd_Click);
            // 
            // _treeViewNames
            // 
            resources.ApplyResources(this._treeViewNames, "_treeViewNames");
            this._treeViewNames.FullRowSelect = true;
            this._treeViewNames.HideSelection = false;
            this._treeViewNames.LabelEdit = true;
            this._treeViewNames.Name = "_treeViewNames";
            this._treeViewNames.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this._treeViewNames_AfterSelect);
            this._treeViewNames.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this._treeViewNames_BeforeSelect);
            // 
            // _buttonCancel
            // 
            resources.ApplyResources(this._buttonCancel, "_buttonCancel");
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.UseVisualStyleBackColor = true;
            this._buttonCancel.Click += new System.EventHandler(this._buttonCancel_Click);
            // 
            // _buttonOK
            // 
            resources.ApplyResources(this._buttonOK, "_buttonOK");
            this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonOK.Name = "_buttonOK";
            this._buttonOK.UseVisualStyleBackColor = true;
            this._buttonOK.Click += new System.EventHandler(this._buttonOK_Click);
            // 
            // _dateTimePicker
            // 
            resources.ApplyResources(this._dateTimePicker, "_dateTimePicker");
            this._dateTimePicker.Name = "_dateTimePicker";
            this._dateTimePicker.ValueChanged += new System.EventHandler(this._dateTimePicker_ValueChanged);
            // 
            // _dataGrid
            // 
            resources.ApplyResources(this._dataGrid, "_dataGrid");
            this._dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._columnName,
            this._columnValue,
            this._columnComment});
            this._dataGrid.Name = "_dataGrid";
            this._dataGrid.ContextMenuStrip = this._contextMenu;
            this._dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGrid_CellValueChanged);
            this._dataGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGrid_RowEnter);
            this._dataGrid.Leave += new System.EventHandler(this._dataGrid_Leave);
            // 
            // _columnName
            // 
            this._columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this._columnName, "_columnName");
            this._columnName.Name = "_columnName";
            // 
            // _columnValue
            // 
            this._columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this._columnValue, "_columnValue");
            this._columnValue.Name = "_columnValue";
            // 
            // _columnComment
            // 
            this._columnComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._columnComment, "_columnComment");
            this._columnComment.Name = "_columnComment";
            // 
            // _preview
            // 
            resources.ApplyResources(this._preview, "_preview");
            this._preview.Name = "_preview";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _groupBoxProps
            // 
            resources.ApplyResources(this._groupBoxProps, "_groupBoxProps");
            this._groupBoxProps.Controls.Add(this._generalLabel);
            this._groupBoxProps.Name = "_groupBoxProps";
            this._groupBoxProps.TabStop = false;
            this._groupBoxProps.Leave += new System.EventHandler(this._groupBoxProps_Leave);
            // 
            // _generalLabel
            // 
            resources.ApplyResources(this._generalLabel, "_generalLabel");
            this._generalLabel.Name = "_generalLabel";
            // 
            // _comboType
            // 
            this._comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboType.FormattingEnabled = true;
            resources.ApplyResources(this._comboType, "_comboType");
            this._comboType.Name = "_comboType";
            this._comboType.SelectedIndexChanged += new System.EventHandler(this._comboType_SelectedIndexChanged);
            this._comboType.Leave += new System.EventHandler(this._comboType_Leave);
            this._comboType.SelectionChangeCommitted += new System.EventHandler(this._comboType_Leave);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // FormNames
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNames";
            this.Load += new System.EventHandler(this.FormNames_Load);
            this._contextMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGrid)).EndInit();
            this._groupBoxProps.ResumeLayout(false);
            this._groupBoxProps.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
