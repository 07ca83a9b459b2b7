/*
 * Edits a list of text lines together with a one-line versus multiline choice. The list is enabled
 * only in multiline mode. Enter appends the text box contents and Delete removes the selected
 * line. UpfateLines loads the mode and the lines from attributes of XmlNode.
 */
using System;
using System.Windows.Forms;
using CustomNames.Properties;
using System.Xml;

namespace CustomNames
{
	public partial class TextUC : UserControl
	{
		XmlNode _xmlNode;
		public System.Windows.Forms.ListBox _listBox;
		public System.Windows.Forms.RadioButton _radioMultiline;

		public System.Xml.XmlNode XmlNode
		{
			get
			{
				return _xmlNode;
			}
			set	{_xmlNode = value;}
		}

		public TextUC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Both radio handlers compute the same thing, so the list's enabled state follows the
		/// multiline choice whichever button fires.
		/// </summary>
		private void _radioMultiline_CheckedChanged(object sender, EventArgs e)
		{
			_listBox.Enabled = _radioMultiline.Checked;
		}

		private void _radioOneLine_CheckedChanged(object sender, EventArgs e)
		{
			_listBox.Enabled = _radioMultiline.Checked;
		}

		private void _buttonAdd_Click(object sender, EventArgs e)
		{
			if(_textBox.Text.Length > 0)
				_listBox.Items.Add(_textBox.Text);
		}

		private void _listBox_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete && _listBox.SelectedIndex > -1)
				_listBox.Items.RemoveAt(_listBox.SelectedIndex);
		}

		private void _textBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Empty text is ignored; the box is not cleared, and duplicates are allowed.
			if(e.KeyCode == Keys.Return && _textBox.Text.Length > 0)
				_listBox.Items.Add(_textBox.Text);
		}

		private void TextUC_Load(object sender, EventArgs e)
		{
			UpfateLines();
		}

		public void UpfateLines()
		{
			// A node without a multiLines attribute leaves the controls as they are.
			if(_xmlNode != null && _xmlNode.Attributes["multiLines"] != null)
			{
				// Only the exact string "true" selects multiline.
				_radioMultiline.Checked = _xmlNode.Attributes["multiLines"].Value == "true";
				_listBox.Items.Clear();
				// When multiLines is present, linesCount must parse as an int, and each attribute
				// from line0 to line(count-1) must exist. For example, a count of "2" reads line0
				// and line1.
				int nLinesCount = int.Parse(_xmlNode.Attributes["linesCount"].Value);
				for(int n = 0; n < nLinesCount; n++)
				{
					string attrName = "line" + n.ToString();
					_listBox.Items.Add(_xmlNode.Attributes[attrName].Value);
				}
			}
		}
	}
}
