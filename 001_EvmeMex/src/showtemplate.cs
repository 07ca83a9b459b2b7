/*
 * Shows XML text read-only in a scrolling, unwrapped, monospaced box; setting xml puts a line
 * break between adjacent tags.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeMex
{
    /// <summary>Shows a material's template XML, read-only (the material editor's debug button).</summary>
    public class showtemplate : Form
    {
        private TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9) };

        public showtemplate()
        {
            Text = "Template";
            ClientSize = new Size(600, 400);
            Controls.Add(text);
        }

        public string xml
        {
            // For example "<a><b/></a>" shows as three lines; tags with anything between them stay
            // on one line.
            set { text.Text = value.Replace("><", ">\r\n<"); }
        }
    }
}
